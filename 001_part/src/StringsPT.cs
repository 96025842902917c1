/// <summary>
/// Fills the static text fields of the Strings base with Portuguese interface text. This covers
/// menu labels, purchase and reward prompts, tutorial lessons, per-level skill tooltips, item
/// descriptions, match events, achievement titles and sharing messages. Creating an instance loads
/// nothing: the text arrives only when the static LoadLanguage runs. That method assigns the fields
/// in one pass and ends by building the SKILLS_DESCRIPTIONS and ITEM_DESCRIPTION tables. The skill
/// table reads the skill name and level fields assigned earlier in the same method, so those
/// assignments must come first. Calling the method again writes the same text into the same shared
/// fields.
/// </summary>
public class StringsPT : Strings
{
	/// <summary>
	/// The constructor does no work. All text lives in static members that need no instance, so an
	/// instance adds nothing until LoadLanguage is called.
	/// </summary>
	public StringsPT() {}
	
/// <summary>
/// Static, so it writes to fields shared by the whole program rather than to one object. Each call
/// creates new arrays and new description tables. Code that kept a reference to an earlier array or
/// table still holds those older objects, while code that reads the fields again sees the new ones.
/// A second call is harmless and writes identical text.
/// </summary>
public static void LoadLanguage()
	{
		// Each bracketed six-digit hex code is an inline color marker. [#FFA500] turns a heading
		// orange and [#FFFFFF] switches back to white, so every heading is wrapped in that pair
		// and the text under it stays white. The \n breaks stack the sections into a single
		// column, and the run of \n at the end adds empty lines after the last line of text.
		ABOUT = "[#FFA500]Legendary Heroes FREE[#FFFFFF] \nVersão 1.2.0\n(c) 2012 Ardent Games\nhttp://www.heroesgame.example\nEmail: contato@heroesgame.example\n\n[#FFA500]CRÉDITOS[#FFFFFF]\n\n[#FFA500]Produtor[#FFFFFF] \nPaulo Andrade\n\n[#FFA500]Designer[#FFFFFF] \nTom Hale\n\n[#FFA500]Líder de Programação[#FFFFFF] \nCaio Mendes\n\n[#FFA500]Programadores[#FFFFFF] \nErik Lang \nBruno Teles\n\n[#FFA500]Direção de Arte e Arte 2D[#FFFFFF] \nHugo Tanaka\n\n[#FFA500]Arte Conceitual[#FFFFFF] \nHugo Tanaka \nIgor Lima\n\n[#FFA500]Artistas 3D[#FFFFFF] \nMarcos Ribas \nDavi Moura \nLucas Faria\n\n[#FFA500]Animação e Efeitos Visuais[#FFFFFF] \nMarcos Ribas \nDavi Moura\n\n[#FFA500]Arte de Interface[#FFFFFF] \nHugo Tanaka \nVitor Prado\n\n[#FFA500]QA[#FFFFFF] \nSam Carter \nLia Rocha \nEnzo Duarte \nOtavio Kato\n\n[#FFA500]Audio[#FFFFFF] \nEco Som Studios\n\n[#FFA500]Tradução para Russo[#FFFFFF] \nIvan Petrov\n\n[#FFA500]Agradecimentos a[#FFFFFF] \nNossas famílias pelo seu apoio!\nJorge Nunes \nEquipe Ardent \nNuno Vale pelo Instalador Android\n\n\n[#FFA500]Obrigado por jogar![#FFFFFF]\n\n\nRevision 3285 - 06/06/2012 14:00 \n\n\n";
		// Holds only the question text. No button captions are part of it, so whatever shows it
		// supplies its own answer buttons.
		BACK_TO_MENU = "Você quer retornar ao Menu?";
		
		// The dots after "Aguarde" are a single ellipsis character, not the three periods used in
		// LOADING. A font that shows this string must include that glyph. The \n puts the
		// processing notice on its own line under the request to wait.
		IAP_WAITING = "Aguarde…\nSeu pedido está sendo processado.";
		// The \n splits the message into two lines: what went wrong, then what to check before
		// trying again. IAP_PURCHASE_FAIL further down is a separate, shorter sentence with no
		// advice, so the two can be shown in different places without sharing text.
		IAP_FAIL = "Fomos incapazes de completar seu pedido.\nPor favor confirme sua conexão à Internet e tente novamente.";
		IAP_SUCCESS = "Seu produto foi comprado com sucesso";
		// The sentence gives no number of crystals needed or held. Only the fact of the shortfall
		// reaches the player from this text alone.
		IAP_CONVERSIONERROR = "Você não tem cristais suficientes para converter em ouro.";
		// The pack size 10.000 uses a dot as the thousands separator, as Portuguese writes
		// numbers. It is fixed text, so changing the pack size means editing this sentence by
		// hand. The same holds for the 300 crystals in IAP_PACK_CRYSTAL_1 on the next line.
		IAP_PACK_GOLD_1 = "Deseja comprar um pacote de 10.000 ouro?";
		IAP_PACK_CRYSTAL_1 = "Deseja comprar um pacote de 300 cristais?";
		IAP_CANCEL = "Compra cancelada.";
		IAP_PURCHASE_FAIL = "Sua compra não pode ser completada.";
		IAP_RETRIEVING_DATA = "Recebendo dados do servidor.";
		IAP_RETRIEVING_DATA_ERROR = "Erro ao tentar conectar com o servidor.";
		// Begins with the percent sign and carries no number, so the figure must be joined in
		// front of it. For example, 20 followed by this text reads "20% des.", where "des." is the
		// shortened word for discount.
		IAP_DISCOUNT = "% des.";
		IAP_FREE = "GRÁTIS";
		
		// Title-case caption, unlike the lower-case action labels such as ADCOLONY_PLAYVIDEO and
		// TAPJOY_SHOWOFFERWALL. The case is part of the text itself, and nothing in this method
		// changes it.
		MENU_FREE_CRYSTALS = "Cristais Grátis";
		
		// A yes/no question offering crystals in return for watching a video. It names no crystal
		// amount; the amount appears only in the separate ADCOLONY_RECEIVED text.
		ADCOLONY_CONFIRMATION = "Você gostaria de assistir a um vídeo para receber cristais?";
		// ADCOLONY_NOTREADY and ADCOLONY_NOTAVAILABLE hold identical text. The player reads the
		// same apology whichever of the two fields is shown; the two states differ only in which
		// field the caller picks.
		ADCOLONY_NOTREADY = "Desculpe, essa função não está disponível nesse momento. Tente novamente mais tarde.";
		ADCOLONY_NOTAVAILABLE = "Desculpe, essa função não está disponível nesse momento. Tente novamente mais tarde.";
		// Starts with a space and no number, so a count joined in front stays separate from the
		// first word. For example, 50 followed by this text reads "50 cristais recebidos por
		// assistir esse vídeo."
		ADCOLONY_RECEIVED = " cristais recebidos por assistir esse vídeo.";
		ADCOLONY_PLAYVIDEO = "tocar vídeo";
		
		// Lower-case action label, the same style as ADCOLONY_PLAYVIDEO. The text itself sets the
		// case, so a button showing it appears in lower case unless something else changes it.
		TAPJOY_SHOWOFFERWALL = "mostrar ações";
		// Follows the same leading-space pattern as ADCOLONY_RECEIVED. A count of 15 joined in
		// front reads "15 cristais recebidos de uma ação anterior."
		TAPJOY_RECEIVEDPOINTS = " cristais recebidos de uma ação anterior.";
		// Starts with a lower-case word and carries no count. It reads as a continuation rather
		// than a standalone sentence when shown.
		TAPJOY_NOTRECEIVED = "talvez você receberá seus cristais na próxima vez que abrir o jogo.";
		
		// [#00FF00] is green and [#FFFFFF] is white. From here on, the tutorial text marks the
		// words the player should notice in green and switches back to white after each one. Here
		// only the word "Tutorial" is green.
		TUTO_WELCOME = "Bem vindo ao [#00FF00]Tutorial[#FFFFFF]!";
		
		// Sets out both goals in one message: defend your own Source and destroy the enemy's.
		// "Fonte" is the word used for the Source throughout, matching LOADING_MISSION_SOURCE,
		// EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK and the mode name in TUTO_LESSON_BASE_COMPLETED.
		// A rename there should be made here as well.
		TUTO_LESSON_SOURCE = "Em Legendary Heroes, você [#00FF00]controla os Heróis[#FFFFFF] que estão liderando um time. Você deve [#00FF00]defender sua Fonte[#FFFFFF] - essa estrutura grande - enquanto tenta [#00FF00]destruir a do inimigo.";
		// Gives the winning order as towers first and the enemy Source last.
		// TUTO_LESSON_BASE_COMPLETED repeats the same order, so the two should change together.
		TUTO_LESSON_OBJECTIVE = "Você [#00FF00]vence[#FFFFFF] defendendo suas torres, atacando as do inimigo e eventualmente [#00FF00]chegando à Fonte inimiga[#FFFFFF].";
		
		// Each lesson prompt has a matching _COMPLETED reply, such as this prompt and the short
		// praise on the next line. The pairing exists only through the field names; nothing in
		// this method ties one to the other.
		TUTO_LESSON_WALK = "[#00FF00]Clique e arraste[#FFFFFF] para mover seu Herói.";
		TUTO_LESSON_WALK_COMPLETED = "Isso mesmo!";
		
		// The word "Dois" fixes the number of enemies in the sentence. The text asks the player to
		// attack both, so showing it with a different number of minions would not match.
		TUTO_LESSON_ATTACK = "Dois [#00FF00]Minions[#FFFFFF] inimigos surgiram. Minions são [#00FF00]fracos e burros[#FFFFFF] comparados aos heróis. [#00FF00]Clique[#FFFFFF] qualquer inimigo [#00FF00]para atacá-lo[#FFFFFF]. Tente contra esses dois.";
		// Names three sources of experience: defeating minions, defeating heroes and destroying
		// structures. Green marks the level-up, the power gain and the word experience.
		TUTO_LESSON_ATTACK_COMPLETED = "Seu personagem [#00FF00]subiu de nível[#FFFFFF], se tornando [#00FF00]mais poderoso[#FFFFFF]. Você adquire [#00FF00]experiência[#FFFFFF] derrotando minions e heróis e destruindo estruturas.";
		
		// Refers to the skill by the Portuguese name "Salto", the same value given to
		// SKILL_RAVAGER_LEAP_NAME below. TUTO_LESSON_CASTSKILL and TUTO_LESSON_CASTSKILL_FAILED
		// also use that word, so renaming the skill means editing all three lessons by hand.
		TUTO_LESSON_SELECTSKILL = "Todo nível, você pode [#00FF00]escolher[#FFFFFF] uma [#00FF00]habilidade para mehorar[#FFFFFF]. Melhore seu Salto agora, clicando no [#00FF00]Sinal de Adição[#FFFFFF] ao lado do ícone da habilidade, no canto inferior-direito.";

		// Tells the player to tap the skill and then drag along the ground to aim.
		// TUTO_LESSON_CASTSKILL_COMPLETED then explains that dragging instead of tapping lets the
		// player pick targets, and that some skills fire at once without a target.
		TUTO_LESSON_CASTSKILL = "Ótimo! Agora use seu Salto para derrotar esses novos inimigos. [#00FF00]Clique na habilidade e então arraste ao longo do chão[#FFFFFF] para escolher para onde saltar. Tente atingir os dois.";
		TUTO_LESSON_CASTSKILL_COMPLETED = "Bom trabalho! Lembre-se que você pode [#00FF00]arrastar[#FFFFFF], ao invés de clicar, para [#00FF00]escolher alvos[#FFFFFF] cuidadosamente para suas habilidades. [#00FF00]Algumas habilidades[#FFFFFF] não requerem alvos, e [#00FF00]são ativadas imediatamente[#FFFFFF].";
		
		// Explains cooldown in general terms with no numbers. Per-skill cooldowns appear only
		// inside the "Recarga:" lines of the skill arrays below.
		TUTO_LESSON_COOLDOWN = "Após [#00FF00]usar uma habilidade[#FFFFFF] você tem de [#00FF00]esperar a recarga[#FFFFFF] antes de usá-lo novamente. [#00FF00]Outras habilidades[#FFFFFF] podem ser [#00FF00]usadas normalmente[#FFFFFF] enquanto uma está em recarga.";
		// The string uses the colors it describes: FF0000 red for offensive skills, 1e90FF blue
		// for defensive skills and 00FF00 green for adaptive or utility skills. Each colored label
		// is followed by a white marker, so only the category name is tinted.
		TUTO_LESSON_SKILL_COLOR = "[#00FF00]Ícones de habilidades são codificados com cores[#FFFFFF]. [#FF0000]Habilidades Ofensivas[#FFFFFF] são vermelhas, [#1e90FF]Habilidades Defensivas[#FFFFFF] são azuis, [#00FF00]Habilidades Adaptáveis ou de Utilidade[#FFFFFF] são verdes.";
		
		// A shorter retry prompt. It repeats the goal of TUTO_LESSON_CASTSKILL without the aiming
		// instructions, and names the Salto skill again.
		TUTO_LESSON_CASTSKILL_FAILED = "Use seu [#00FF00]Salto[#FFFFFF] para derrotar esses inimigos.";
		
		// Describes press-and-hold on the hero portrait to send the hero back to the Altar. The
		// Altar also appears in EVENT_FEEDBACK_RETURN_TO_ALTAR,
		// EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER and the Cura Menor item text, so the term should
		// stay the same in all of them.
		TUTO_LESSON_ALTAR = "Seu herói foi [#00FF00]ferido[#FFFFFF]. Você pode [#00FF00]retornar ao Altar[#FFFFFF] onde começou o jogo para se recuperar. [#00FF00]Pressione [#FFFFFF]e [#00FF00]segure [#FFFFFF]o [#00FF00]ícone do seu personagem [#FFFFFF]para [#00FF00]instruí-lo a retornar ao Altar[#FFFFFF].";
		TUTO_LESSON_BASE = "Essa área em que você esteve se chama [#00FF00]sua Base[#FFFFFF]. Agora você está pronto para sair dela. [#00FF00]Avance[#FFFFFF] nessa direção";
		// "Guerra das Fontes" is the same mode title used by LOADING_MISSION_SOURCE. The sentence
		// also states that minions are never under the player's control.
		TUTO_LESSON_BASE_COMPLETED = "Em partidas de Guerra das Fontes, você [#00FF00]vence seguindo ondas de minions para destruir[#FFFFFF] as estruturas do inimigo, começando com [#00FF00]Torres[#FFFFFF], e eventualmente a [#00FF00]Fonte[#FFFFFF]. Você [#00FF00]nunca controla minions[#FFFFFF].";
		
		// Tells the player to follow their minions toward the enemy tower and stay behind them.
		// TUTO_LESSON_TOWER_WARN gives the reason: towers can kill most heroes quickly.
		TUTO_LESSON_TOWER = "Seus [#00FF00]minions[#FFFFFF] estão [#00FF00]surgindo[#FFFFFF]. [#00FF00]Siga-os[#FFFFFF] até a Torre inimiga. Lembre-se de [#00FF00]ficar atrás deles[#FFFFFF], para evitar ser atacado.";
		TUTO_LESSON_TOWER_WARN = "[#00FF00]Torres[#FFFFFF] podem [#00FF00]matar[#FFFFFF] a maioria dos heróis [#00FF00]rapidamente[#FFFFFF]. Deixe seus [#00FF00]minions avançarem até elas na sua frente[#FFFFFF], e então siga para atacar.";
		
		// Tells the player that using a Power-Up uses it up permanently. TUTO_LESSON_ITEM_WARN
		// adds that Power-Ups are usually obtained between matches and can be used by all of the
		// player's heroes.
		TUTO_LESSON_ITEM = "Você recebeu um Power-Up. [#00FF00]Ative um[#FFFFFF] Power-Up [#00FF00]clicando em seu ícone[#FFFFFF] nos botões ao longo da base da tela. Ativar um Power-Up o consome permanentemente.";
		TUTO_LESSON_ITEM_WARN = "[#00FF00]Power-Ups[#FFFFFF] normalmente [#00FF00]são adquiridos entre partidas[#FFFFFF], e podem ser ativados a qualquer momento. [#00FF00]Eles são poderes que todos seus personagens podem usar.[#FFFFFF]";
		
		// Points to the bottom-left hero icons for switching, the same corner named in
		// TUTO_INTERFACE_HEROES1. A change to where that control sits would need both texts
		// updated.
		TUTO_LESSON_CHANGEHERO = "Seus outros heróis estão na sua Base agora. Você pode [#00FF00]trocar[#FFFFFF] qual [#00FF00]herói[#FFFFFF] você está controlando [#00FF00]clicando em seu ícone[#FFFFFF] no canto inferior-esquerdo. Tente agora.";
		// States that two heroes are controlled for the player while the player controls one. That
		// matches the three heroes that TUTO_INTERFACE_HEROES1 says must be taken into every
		// match.
		TUTO_LESSON_CHANGEHERO_COMPLETED = "Você está pronto para jogar!\nUse seus heróis para [#00FF00]destruir a Fonte do inimigo[#FFFFFF] e vencer. Lembre-se, [#00FF00]dois heróis são controlados para você[#FFFFFF] enquanto você controla um.";
		
		TUTO_COMPLETED = "[#00FF00]Parabéns, você completou o Tutorial![#FFFFFF]";
		
		// The interface tutorial strings describe menu screens rather than the battlefield. This
		// one and TUTO_INTERFACE_MAP2 split the primary objective from the secondary objectives,
		// which earn emblems and rewards.
		TUTO_INTERFACE_MAP1 = "Aqui é onde você escolhe qual [#00FF00]partida jogar[#FFFFFF]. Toda partida tem um [#00FF00]Objetivo Primário[#FFFFFF] - que você deve fazer para vencer.";
		TUTO_INTERFACE_MAP2 = "E [#00FF00]objetivos secundários[#FFFFFF] para ganhar [#00FF00]emblemas e recompensas[#FFFFFF].";
		// The number of heroes, three, is written into the text. It matches
		// TUTO_LESSON_CHANGEHERO_COMPLETED, and both would need editing if the team size changed.
		TUTO_INTERFACE_HEROES1 = "[#00FF00]Você tem de escolher três heróis para levar a toda partida[#FFFFFF]. Para mudar uma escolha que você fez, clique no ícone do personagem, no canto inferior-esquerdo.";
		TUTO_INTERFACE_HEROES2 = "Clique no [#00FF00]ícone de um skill[#FFFFFF] para ver seus efeitos.";
		// States a limit of up to five different Power-Ups per match. That number lives only in
		// this text, so a different limit elsewhere would not be reflected here.
		TUTO_INTERFACE_ITEM1 = "Você pode [#00FF00]comprar Power-Ups[#FFFFFF] e levar até cinco diferentes para cada partida. Power-Ups permitem que você [#00FF00]temporariamente[#FFFFFF] torne seus personagens [#00FF00]mais poderosos[#FFFFFF].";
		
		// Ends with a period and no trailing space, while BUY_MORE starts with a space. Joined in
		// that order they read "Você não tem ouro suficiente para comprar. Você gostaria de
		// comprar mais agora?"
		GOLD_NOTENOUGH = "Você não tem ouro suficiente para comprar.";
		CRYSTALS_NOTENOUGH = "Você não tem cristais suficiente para comprar.";
		// The leading space lets this question follow either GOLD_NOTENOUGH or CRYSTALS_NOTENOUGH
		// directly, with the sentences separated properly.
		BUY_MORE = " Você gostaria de comprar mais agora?";
		
		// Uses the word "cooldown" where the skill texts say "Recarga". The two words refer to the
		// same idea in different parts of the interface.
		CANT_SWITCH_ITEM = "Você não pode trocar um item que está em uso. Selecione outro item para a troca ou espere terminar o cooldown.";
		
		// Skill descriptions
		SKILL_RAVAGER_VICIOUS_SWING_NAME = "Ataque Violento";
		// `new string[8]` with an initializer must list exactly eight strings, or the code does
		// not compile. A ninth level of text needs the size changed as well. The cooldown falls by
		// one second per entry, from 15s to 8s, and the damage rises by nine each time: 25 + 9 × 7
		// = 88 in the last entry.
		SKILL_RAVAGER_VICIOUS_SWING = new string[8]
		{
			"Recarga: 15s \n Área: Retângulo - 3x4 à frente \n Dano: 25 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente",
			"Recarga: 14s \n Área: Retângulo - 3x4 à frente \n Dano: 34 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente",
			"Recarga: 13s \n Área: Retângulo - 3x4 à frente \n Dano: 43 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente",
			"Recarga: 12s \n Área: Retângulo - 3x4 à frente \n Dano: 52 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente",
			"Recarga: 11s \n Área: Retângulo - 3x4 à frente \n Dano: 61 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente",
			"Recarga: 10s \n Área: Retângulo - 3x4 à frente \n Dano: 70 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente",
			"Recarga: 9s \n Área: Retângulo - 3x4 à frente \n Dano: 79 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente",
			"Recarga: 8s \n Área: Retângulo - 3x4 à frente \n Dano: 88 \n \n O Ravager ataca com seus machados em um arco brutal, cortando todos inimigos à sua frente"
		};
		// Each _NAME field is the display title that the SkillStrings table at the end of the
		// method pairs with the array of the same stem. "Salto" is also the name the tutorial
		// lessons quote.
		SKILL_RAVAGER_LEAP_NAME = "Salto";
		// The damage runs 15, 21, 26, 32, 37, 43, 48, 54, alternating steps of six and five. The
		// stun rises from 1.3s to 2.4s in the same alternating way, by 0.2 then 0.1. The cooldown
		// drops from 18s to 8s with uneven steps. Range and area stay at 12 and 4 in every entry.
		SKILL_RAVAGER_LEAP = new string[8]
		{
			"Recarga: 18s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 15 \nAtordoar: 1.3s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento",
			"Recarga: 17s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 21 \nAtordoar: 1.5s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento",
			"Recarga: 15s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 26 \nAtordoar: 1.6s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento",
			"Recarga: 14s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 32 \nAtordoar: 1.8s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento",
			"Recarga: 12s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 37 \nAtordoar: 1.9s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento",
			"Recarga: 11s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 43 \nAtordoar: 2.1s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento",
			"Recarga: 9s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 48 \nAtordoar: 2.2s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento",
			"Recarga: 8s \nAlcance: 12 \nMovimentação: Salta ao local-alvo \nÁrea: Círculo, 4 \nDano: 54 \nAtordoar: 2.4s \n \nCom um grande salto, o Ravager cruza longas distâncias e aterrissa em um ataque violento"
		};
		SKILL_RAVAGER_REGENERATION_NAME = "Regeneração";
		// The healing rate rises by two per entry, from 5 to 19 HP per second, over a fixed 8s
		// duration. For example, the first entry heals 5 × 8 = 40 in total and the last 19 × 8 =
		// 152. The cooldown falls by one second per entry, from 14s to 7s.
		SKILL_RAVAGER_REGENERATION = new string[8]
		{
			"Recarga: 14s \nDuração: 8s \n HP: 5 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos",
			"Recarga: 13s \nDuração: 8s \n HP: 7 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos",
			"Recarga: 12s \nDuração: 8s \n HP: 9 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos",
			"Recarga: 11s \nDuração: 8s \n HP: 11 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos",
			"Recarga: 10s \nDuração: 8s \n HP: 13 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos",
			"Recarga: 9s \nDuração: 8s \n HP: 15 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos",
			"Recarga: 8s \nDuração: 8s \n HP: 17 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos",
			"Recarga: 7s \nDuração: 8s \n HP: 19 por segundo \n \nCom apenas um momento de concentração, o Ravager ativa o poder de regeneração de seu corpo, se recuperando até mesmo dos ataques mais severos"
		};
		SKILL_RAVAGER_POSSESSION_NAME = "Possessão";
		// Sized for six entries, not eight. Across the six, the cooldown drops by 5s from 65s to
		// 40s, the duration grows by one second from 6s to 11s, and movement, attack and armor
		// rise by 5, 4 and 1 per entry. The last entry therefore reads +45, +32 and +7.
		SKILL_RAVAGER_POSSESSION = new string[6]
		{
			"Recarga: 65s \nDuração: 6s \nMovimento: +20 \nAtaque: +12\nArmadura: +2 \n \nO Ravager se abre para os perigosos Espíritos da Fúria, se tornando uma máquina da destruição",
			"Recarga: 60s \nDuração: 7s \nMovimento: +25 \nAtaque: +16\nArmadura: +3 \n \nO Ravager se abre para os perigosos Espíritos da Fúria, se tornando uma máquina da destruição",
			"Recarga: 55s \nDuração: 8s \nMovimento: +30 \nAtaque: +20\nArmadura: +4 \n \nO Ravager se abre para os perigosos Espíritos da Fúria, se tornando uma máquina da destruição",
			"Recarga: 50s \nDuração: 9s \nMovimento: +35 \nAtaque: +24\nArmadura: +5 \n \nO Ravager se abre para os perigosos Espíritos da Fúria, se tornando uma máquina da destruição",
			"Recarga: 45s \nDuração: 10s \nMovimento: +40 \nAtaque: +28\nArmadura: +6 \n \nO Ravager se abre para os perigosos Espíritos da Fúria, se tornando uma máquina da destruição",
			"Recarga: 40s \nDuração: 11s \nMovimento: +45 \nAtaque: +32\nArmadura: +7 \n \nO Ravager se abre para os perigosos Espíritos da Fúria, se tornando uma máquina da destruição"
		};
		SKILL_CRUSADER_SWEEP_NAME = "Ataque Giratório";
		// Damage rises by eight per entry, 24 + 8 × 7 = 80, and the stun by 0.1s, from 0.4s to
		// 1.1s. The text writes the seventh stun as "1s" rather than "1.0s", so the numbers do not
		// share one format.
		SKILL_CRUSADER_SWEEP = new string[8]
		{
			"Recarga: 18s \nÁrea: Círculo, 4 \nDano: 24\nAtordoar: 0.4s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos",
			"Recarga: 17s \nÁrea: Círculo, 4 \nDano: 32\nAtordoar: 0.5s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos",
			"Recarga: 16s \nÁrea: Círculo, 4 \nDano: 40\nAtordoar: 0.6s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos",
			"Recarga: 14s \nÁrea: Círculo, 4 \nDano: 48\nAtordoar: 0.7s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos",
			"Recarga: 13s \nÁrea: Círculo, 4 \nDano: 56\nAtordoar: 0.8s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos",
			"Recarga: 12s \nÁrea: Círculo, 4 \nDano: 64\nAtordoar: 0.9s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos",
			"Recarga: 11s \nÁrea: Círculo, 4 \nDano: 72\nAtordoar: 1s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos",
			"Recarga: 9s \nÁrea: Círculo, 4 \nDano: 80\nAtordoar: 1.1s \n \nO Crusader canaliza poder através de sua espada e então a gira num arco largo, causando dano severo a todos inimigos"
		};
		SKILL_CRUSADER_BLINDING_LIGHT_NAME = "Luz Divina";
		// The burn lasts 10s in every entry. Total damage is therefore ten times the per-second
		// figure: 20 in the first entry and 70 in the last. The attack penalty grows unevenly,
		// from -2 to -7, with repeats at -3 and -6.
		SKILL_CRUSADER_BLINDING_LIGHT = new string[8]
		{
			"Recarga: 14s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -2 \nDano: 2 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos",
			"Recarga: 13s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -3 \nDano: 3 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos",
			"Recarga: 11s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -3 \nDano: 4 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos",
			"Recarga: 10s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -4 \nDano: 4 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos",
			"Recarga: 8s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -5 \nDano: 5 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos",
			"Recarga: 7s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -6 \nDano: 6 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos",
			"Recarga: 5s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -6 \nDano: 7 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos",
			"Recarga: 4s \nDuração: 10s \nÁrea: Círculo, 6 \nAtaque: -7 \nDano: 7 por segundo \n \nCanalizando luz sagrada através das pedras preciosas em sua espada, o Crusader cega e queima seus inimigos"
		};
		SKILL_CRUSADER_LAY_ON_HANDS_NAME = "Imposição de Mãos";
		// The ally heal in each entry is the self heal times five sixths, rounded down. For
		// example, self 50 gives 41.67, shown as 41, and self 100 gives 83.3, shown as 83. The
		// self heal rises by ten per entry, from 30 to 100.
		SKILL_CRUSADER_LAY_ON_HANDS = new string[8]
		{
			"Recarga: 18s \nÁrea: Círculo, 6 \nHP própria: 30 \nHP, aliados: 25 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados",
			"Recarga: 17s \nÁrea: Círculo, 6 \nHP própria: 40 \nHP, aliados: 33 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados",
			"Recarga: 16s \nÁrea: Círculo, 6 \nHP própria: 50 \nHP, aliados: 41 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados",
			"Recarga: 15s \nÁrea: Círculo, 6 \nHP própria: 60 \nHP, aliados: 50 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados",
			"Recarga: 14s \nÁrea: Círculo, 6 \nHP própria: 70 \nHP, aliados: 58 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados",
			"Recarga: 13s \nÁrea: Círculo, 6 \nHP própria: 80 \nHP, aliados: 66 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados",
			"Recarga: 12s \nÁrea: Círculo, 6 \nHP própria: 90 \nHP, aliados: 75 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados",
			"Recarga: 11s \nÁrea: Círculo, 6 \nHP própria: 100 \nHP, aliados: 83 \n \nChamando assistência divina, o Crusader cura a si próprio e a todos seus aliados"
		};
		SKILL_CRUSADER_EAGLE_FLIGHT_NAME = "Vôo da Águia";
		// A six-entry array. Damage rises by 26 per entry, 56 + 26 × 5 = 186, and the cooldown
		// falls by 3s, from 63s to 48s. Range 18 and stun 2.5s stay fixed.
		SKILL_CRUSADER_EAGLE_FLIGHT = new string[6]
		{
			"Recarga: 63s \nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtordoar: 2.5s \nDano: 56 \n \nCarregado pelo poder de sua devoção, o Crusader salta pelo ar e aterrisa onde quer que seu inimigo esteja, caindo com um impacto terrível",
			"Recarga: 60s \nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtordoar: 2.5s \nDano: 82 \n \nCarregado pelo poder de sua devoção, o Crusader salta pelo ar e aterrisa onde quer que seu inimigo esteja, caindo com um impacto terrível",
			"Recarga: 57s \nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtordoar: 2.5s \nDano: 108 \n \nCarregado pelo poder de sua devoção, o Crusader salta pelo ar e aterrisa onde quer que seu inimigo esteja, caindo com um impacto terrível",
			"Recarga: 54s \nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtordoar: 2.5s \nDano: 134 \n \nCarregado pelo poder de sua devoção, o Crusader salta pelo ar e aterrisa onde quer que seu inimigo esteja, caindo com um impacto terrível",
			"Recarga: 51s \nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtordoar: 2.5s \nDano: 160 \n \nCarregado pelo poder de sua devoção, o Crusader salta pelo ar e aterrisa onde quer que seu inimigo esteja, caindo com um impacto terrível",
			"Recarga: 48s \nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtordoar: 2.5s \nDano: 186 \n \nCarregado pelo poder de sua devoção, o Crusader salta pelo ar e aterrisa onde quer que seu inimigo esteja, caindo com um impacto terrível"
		};
		SKILL_SOULTAKER_CALLED_SHOT_NAME = "Tiro Certeiro";
		// The hold time grows by 0.3s per entry, from 2.1s to 4.2s. The damage column 15, 21, 26,
		// 32, 37, 43, 48, 54 is the same sequence as the Leap skill. The cooldown falls by one
		// second each entry, from 12s to 5s.
		SKILL_SOULTAKER_CALLED_SHOT = new string[8]
		{
			"Recarga: 12s \nDuração: 2.1s \nAlcance: 9 \nDano: 15 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano.",
			"Recarga: 11s \nDuração: 2.4s \nAlcance: 9 \nDano: 21 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano.",
			"Recarga: 10s \nDuração: 2.7s \nAlcance: 9 \nDano: 26 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano.",
			"Recarga: 9s \nDuração: 3s \nAlcance: 9 \nDano: 32 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano.",
			"Recarga: 8s \nDuração: 3.3s \nAlcance: 9 \nDano: 37 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano.",
			"Recarga: 7s \nDuração: 3.6s \nAlcance: 9 \nDano: 43 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano.",
			"Recarga: 6s \nDuração: 3.9s \nAlcance: 9 \nDano: 48 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano.",
			"Recarga: 5s \nDuração: 4.2s \nAlcance: 9 \nDano: 54 \nMovimento: Reduzido a 0 \n \nA soultaker mira uma adaga nas pernas do alvo, prendendo-o onde está por alguns segundos e causando dano."
		};
		SKILL_SOULTAKER_HORNET_NEST_NAME = "Ninho de Vespas";
		// Writes range as "9m" with a unit, while most other skills give a bare number. Damage per
		// second rises by two, from 6 to 20, over a fixed 5s, so the total runs from 30 to 100.
		// The slow deepens by two per entry, from -15 to -29.
		SKILL_SOULTAKER_HORNET_NEST = new string[8]
		{
			"Recarga: 20s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 6 por segundo \nMovimento: -15 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande",
			"Recarga: 18s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 8 por segundo \nMovimento: -17 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande",
			"Recarga: 17s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 10 por segundo \nMovimento: -19 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande",
			"Recarga: 15s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 12 por segundo \nMovimento: -21 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande",
			"Recarga: 14s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 14 por segundo \nMovimento: -23 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande",
			"Recarga: 12s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 16 por segundo \nMovimento: -25 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande",
			"Recarga: 11s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 18 por segundo \nMovimento: -27 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande",
			"Recarga: 9s \nDuração: 5s \nAlcance: 9m \nÁrea: Círculo, 4 \nDano: 20 por segundo \nMovimento: -29 \n \nArremessando um ninho de vespas, a Soultaker fere e distrai inimigos em uma área grande"
		};
		SKILL_SOULTAKER_RENDING_DASH_NAME = "Investida Cortante";
		// The damage steps alternate +8 and +7: 20, 28, 35, 43, 50, 58, 65, 73. The dash shape
		// stays a two-wide rectangle with 12m range in every entry.
		SKILL_SOULTAKER_RENDING_DASH = new string[8]
		{
			"Recarga: 18s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 20 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho",
			"Recarga: 16s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 28 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho",
			"Recarga: 15s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 35 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho",
			"Recarga: 14s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 43 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho",
			"Recarga: 12s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 50 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho",
			"Recarga: 11s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 58 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho",
			"Recarga: 10s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 65 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho",
			"Recarga: 8s \nAlcance: 12m \nÁrea: Retângulo, 2 de largura \nDano: 73 \n \nCom duas adagas carregadas de poder a Soultaker se lança para frente, avançando rapidamente e causando dano a todos inimigos em seu caminho"
		};
		SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME = "Adaga Sacrificial";
		// Both the duration and the drain rate grow, so the total HP drained rises faster than
		// either. The first entry gives 2 × 10 = 20 and the last 7 × 15 = 105. The attack drained
		// climbs from 5 to 13.
		SKILL_SOULTAKER_SACRIFICIAL_DAGGER = new string[6]
		{
			"Recarga: 37s \nDuração: 10s \nAlcance: 9 \nAtaque drenado: 5 \nHP drenado: 2 por segundo \n \nCarregando uma de suas adagas com magia negra, a Soultaker rouba a força de seus inimigos",
			"Recarga: 34s \nDuração: 11s \nAlcance: 9 \nAtaque drenado: 7 \nHP drenado: 3 por segundo \n \nCarregando uma de suas adagas com magia negra, a Soultaker rouba a força de seus inimigos",
			"Recarga: 31s \nDuração: 12s \nAlcance: 9 \nAtaque drenado: 8 \nHP drenado: 4 por segundo \n \nCarregando uma de suas adagas com magia negra, a Soultaker rouba a força de seus inimigos",
			"Recarga: 28s \nDuração: 13s \nAlcance: 9 \nAtaque drenado: 10 \nHP drenado: 5 por segundo \n \nCarregando uma de suas adagas com magia negra, a Soultaker rouba a força de seus inimigos",
			"Recarga: 25s \nDuração: 14s \nAlcance: 9 \nAtaque drenado: 11 \nHP drenado: 6 por segundo \n \nCarregando uma de suas adagas com magia negra, a Soultaker rouba a força de seus inimigos",
			"Recarga: 22s \nDuração: 15s \nAlcance: 9 \nAtaque drenado: 13 \nHP drenado: 7 por segundo \n \nCarregando uma de suas adagas com magia negra, a Soultaker rouba a força de seus inimigos"
		};
		SKILL_SAND_QUEEN_CLAIM_LIFE_NAME = "Tomar Vida";
		// Per the text, the self heal is a base plus the same amount again for each enemy hit. In
		// the first entry, hitting three enemies gives 6 + 6 × 3 = 24. The base rises by two per
		// entry, to 20, while the damage rises by five, from 15 to 50.
		SKILL_SAND_QUEEN_CLAIM_LIFE = new string[8]
		{
			"Recarga: 17s \nÁrea: Círculo, 4 \nDano: 15 \nHP própria: 6 + 6 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos",
			"Recarga: 16s \nÁrea: Círculo, 4 \nDano: 20 \nHP própria: 8 + 8 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos",
			"Recarga: 15s \nÁrea: Círculo, 4 \nDano: 25 \nHP própria: 10 + 10 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos",
			"Recarga: 14s \nÁrea: Círculo, 4 \nDano: 30 \nHP própria: 12 + 12 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos",
			"Recarga: 13s \nÁrea: Círculo, 4 \nDano: 35 \nHP própria: 14 + 14 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos",
			"Recarga: 12s \nÁrea: Círculo, 4 \nDano: 40 \nHP própria: 16 + 16 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos",
			"Recarga: 11s \nÁrea: Círculo, 4 \nDano: 45 \nHP própria: 18 + 18 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos",
			"Recarga: 10s \nÁrea: Círculo, 4 \nDano: 50 \nHP própria: 20 + 20 por inimigo afetado \n \nUsando a magia antiga de seu povo, a Sand Queen toma a vida de todos à sua volta, curando seus ferimentos"
		};
		SKILL_SAND_QUEEN_CURSE_NAME = "Maldição";
		// The duration grows by 0.5s per entry, from 7s to 10.5s, and the skill recharge penalty
		// by five, from -30 to -65. The armor and damage columns climb unevenly, with repeats such
		// as -3 and -5.
		SKILL_SAND_QUEEN_CURSE = new string[8]
		{
			"Recarga: 26s \nDuração: 7s \nAlcance: 12 \nArmadura: -2 \nRecarga de Habilidade: -30 \nDano: 4 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela.",
			"Recarga: 23s \nDuração: 7.5s \nAlcance: 12 \nArmadura: -3 \nRecarga de Habilidade: -35 \nDano: 6 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela.",
			"Recarga: 20s \nDuração: 8s \nAlcance: 12 \nArmadura: -3 \nRecarga de Habilidade: -40 \nDano: 7 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela.",
			"Recarga: 18s \nDuração: 8.5s \nAlcance: 12 \nArmadura: -4 \nRecarga de Habilidade: -45 \nDano: 8 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela.",
			"Recarga: 15s \nDuração: 9s \nAlcance: 12 \nArmadura: -5 \nRecarga de Habilidade: -50 \nDano: 10 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela.",
			"Recarga: 12s \nDuração: 9.5s \nAlcance: 12 \nArmadura: -5 \nRecarga de Habilidade: -55 \nDano: 11 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela.",
			"Recarga: 10s \nDuração: 10s \nAlcance: 12 \nArmadura: -6 \nRecarga de Habilidade: -60 \nDano: 12 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela.",
			"Recarga: 7s \nDuração: 10.5s \nAlcance: 12 \nArmadura: -7 \nRecarga de Habilidade: -65 \nDano: 14 por segundo \n \nA Sand Queen impõe maldições terríveis que reduzem a habilidade dos inimigos de lutar contra ela."
		};
		SKILL_SAND_QUEEN_SUMMON_NAME = "Invocar";
		// The pull damage alternates steps of +14 and +12: 36, 50, 62, 76, 88, 102, 114, 128. The
		// stun stays at 0.8s in all eight entries.
		SKILL_SAND_QUEEN_SUMMON = new string[8]
		{
			"Recarga: 22s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 36 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente",
			"Recarga: 21s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 50 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente",
			"Recarga: 20s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 62 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente",
			"Recarga: 18s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 76 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente",
			"Recarga: 17s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 88 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente",
			"Recarga: 16s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 102 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente",
			"Recarga: 14s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 114 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente",
			"Recarga: 13s \nAlcance: 12 \nMovimentação: Trás o alvo ao usuário \nDano: 128 \nAtordoar: 0.8s\n \nImpondo o poder de sua mente, a Sand Queen puxa um inimigo e então o ataca impiedosamente"
		};
		SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME = "Sopro das Dunas";
		// A six-entry array. The duration grows by one second, from 13s to 18s, and the cooldown
		// falls by 6s, from 68s to 38s. The enemy slow stays at -25 while the enemy attack penalty
		// deepens from -4 to -12. "Trás" matches the spelling used in the Summon text.
		SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS = new string[6]
		{
			"Recarga: 68s \nDuração: 13s \nAlcance: 12 \nÁrea: Círculo, 6 \nHP própria: +4 por segundo \nRecarga de Habilidade própria: +12 \nMovimento, inimigo: -25 \nAtaque, inimigo: -4 \n \nUsando magia proibida, a Sand Queen trás o deserto para si, criando uma tempestade de areia dentro da qual ela é o maior caçador.",
			"Recarga: 62s \nDuração: 14s \nAlcance: 12 \nÁrea: Círculo, 6 \nHP própria: +5 por segundo \nRecarga de Habilidade própria: +16 \nMovimento, inimigo: -25 \nAtaque, inimigo: -6 \n \nUsando magia proibida, a Sand Queen trás o deserto para si, criando uma tempestade de areia dentro da qual ela é o maior caçador.",
			"Recarga: 56s \nDuração: 15s \nAlcance: 12 \nÁrea: Círculo, 6 \nHP própria: +7 por segundo \nRecarga de Habilidade própria: +20 \nMovimento, inimigo: -25 \nAtaque, inimigo: -7 \n \nUsando magia proibida, a Sand Queen trás o deserto para si, criando uma tempestade de areia dentro da qual ela é o maior caçador.",
			"Recarga: 50s \nDuração: 16s \nAlcance: 12 \nÁrea: Círculo, 6 \nHP própria: +8 por segundo \nRecarga de Habilidade própria: +24 \nMovimento, inimigo: -25 \nAtaque, inimigo: -9 \n \nUsando magia proibida, a Sand Queen trás o deserto para si, criando uma tempestade de areia dentro da qual ela é o maior caçador.",
			"Recarga: 44s \nDuração: 17s \nAlcance: 12 \nÁrea: Círculo, 6 \nHP própria: +9 por segundo \nRecarga de Habilidade própria: +28 \nMovimento, inimigo: -25 \nAtaque, inimigo: -10 \n \nUsando magia proibida, a Sand Queen trás o deserto para si, criando uma tempestade de areia dentro da qual ela é o maior caçador.",
			"Recarga: 38s \nDuração: 18s \nAlcance: 12 \nÁrea: Círculo, 6 \nHP própria: +11 por segundo \nRecarga de Habilidade própria: +32 \nMovimento, inimigo: -25 \nAtaque, inimigo: -12 \n \nUsando magia proibida, a Sand Queen trás o deserto para si, criando uma tempestade de areia dentro da qual ela é o maior caçador."
		};
		SKILL_SUNBIRD_ENFLAME_NAME = "Incendiar";
		// The fire lasts 4s in every entry, so the total is four times the per-second figure: 7 ×
		// 4 = 28 in the first entry and 25 × 4 = 100 in the last. The text says the area follows
		// the target.
		SKILL_SUNBIRD_ENFLAME = new string[8]
		{
			"Recarga: 12s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 7 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos",
			"Recarga: 11s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 10 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos",
			"Recarga: 10s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 12 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos",
			"Recarga: 9s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 15 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos",
			"Recarga: 8s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 17 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos",
			"Recarga: 7s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 20 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos",
			"Recarga: 6s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 22 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos",
			"Recarga: 5s \nDuração: 4s \nAlcance: 12 \nÁrea: Círculo, 4. Segue o Alvo \nDano: 25 por segundo \n \nConvocando o elemental do fogo, a Sunbird ataca o inimigo, queimando-o e todos que estiverem próximos"
		};
		SKILL_SUNBIRD_FIREWALL_NAME = "Muro de Chamas";
		// The duration grows by 0.4s per entry: 5.2 + 0.4 × 7 = 8.0s. The wall shape is 2x5 and
		// the slow stays at -35 throughout, while damage per second rises from 5 to 18.
		SKILL_SUNBIRD_FIREWALL = new string[8]
		{
			"Recarga: 25s \nDuração: 5.2s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 5 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos",
			"Recarga: 23s \nDuração: 5.6s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 7 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos",
			"Recarga: 22s \nDuração: 6s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 9 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos",
			"Recarga: 20s \nDuração: 6.4s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 11 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos",
			"Recarga: 19s \nDuração: 6.8s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 12 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos",
			"Recarga: 17s \nDuração: 7.2s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 14 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos",
			"Recarga: 16s \nDuração: 7.6s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 16 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos",
			"Recarga: 14s \nDuração: 8s \nAlcance: 12 \nÁrea: Muro, 2x5 \nMovimento: -35 \n Dano: 18 por segundo \n \nA Sunbird ergue um muro de chamas que queima e retarda todos inimigos que chegarem próximos"
		};
		SKILL_SUNBIRD_FLAME_OF_HOPE_NAME = "Chama da Esperança";
		// The movement bonus rises in pairs, staying on each value for two entries: +10, +15, +15,
		// +20, +20, +25, +25, +30. The attack bonus climbs from +4 to +14 over a fixed 12s.
		SKILL_SUNBIRD_FLAME_OF_HOPE = new string[8]
		{
			"Recarga: 14s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +10 \nAtaque: +4 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade",
			"Recarga: 13s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +15 \nAtaque: +5 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade",
			"Recarga: 12s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +15 \nAtaque: +7 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade",
			"Recarga: 11s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +20 \nAtaque: +8 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade",
			"Recarga: 10s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +20 \nAtaque: +10 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade",
			"Recarga: 9s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +25 \nAtaque: +11 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade",
			"Recarga: 8s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +25 \nAtaque: +13 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade",
			"Recarga: 7s \nDuração: 12s\nÁrea: Círculo, 6 \nMovimento: +30 \nAtaque: +14 \n \nA Sunbird inspira todos aliados próximos, inspirando-os à batalha com mais força e velocidade"
		};
		SKILL_SUNBIRD_REBIRTH_NAME = "Renascimento";
		// A six-entry array. The cooldown falls by 10s, from 110s to 60s, and the heal rises by
		// seven per second over 4s, so it totals 140 to 280. The closing burst rises by 15, from
		// 45 to 120.
		SKILL_SUNBIRD_REBIRTH = new string[6]
		{
			"Recarga: 110s \nDuração: 4s \nRecarga de Habilidade: Pára pela duração \nDano: Invulnerável pela duração \nHP: +35 por segundo \nDano, ao final, em um grande círculo: 45 \n \nFechando-se em um ovo, a Sunbird se restaura e então surge em uma explosão de puro fogo mágico.",
			"Recarga: 100s \nDuração: 4s \nRecarga de Habilidade: Pára pela duração \nDano: Invulnerável pela duração \nHP: +42 por segundo \nDano, ao final, em um grande círculo: 60 \n \nFechando-se em um ovo, a Sunbird se restaura e então surge em uma explosão de puro fogo mágico.",
			"Recarga: 90s \nDuração: 4s \nRecarga de Habilidade: Pára pela duração \nDano: Invulnerável pela duração \nHP: +49 por segundo \nDano, ao final, em um grande círculo: 75 \n \nFechando-se em um ovo, a Sunbird se restaura e então surge em uma explosão de puro fogo mágico.",
			"Recarga: 80s \nDuração: 4s \nRecarga de Habilidade: Pára pela duração \nDano: Invulnerável pela duração \nHP: +56 por segundo \nDano, ao final, em um grande círculo: 90 \n \nFechando-se em um ovo, a Sunbird se restaura e então surge em uma explosão de puro fogo mágico.",
			"Recarga: 70s \nDuração: 4s \nRecarga de Habilidade: Pára pela duração \nDano: Invulnerável pela duração \nHP: +63 por segundo \nDano, ao final, em um grande círculo: 105 \n \nFechando-se em um ovo, a Sunbird se restaura e então surge em uma explosão de puro fogo mágico.",
			"Recarga: 60s \nDuração: 4s \nRecarga de Habilidade: Pára pela duração \nDano: Invulnerável pela duração \nHP: +70 por segundo \nDano, ao final, em um grande círculo: 120 \n \nFechando-se em um ovo, a Sunbird se restaura e então surge em uma explosão de puro fogo mágico."
		};
		SKILL_PILL_BUG_CHAKRAM_NAME = "Chakram";
		// Damage rises by six per entry, 16 + 6 × 7 = 58. The text states that the blade hits
		// three targets, and the stun stays at 0.1s throughout.
		SKILL_PILL_BUG_CHAKRAM = new string[8]
		{
			"Recarga: 14s \nAlcance: 12 \nDano, para três alvos: 16\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo",
			"Recarga: 13s \nAlcance: 12 \nDano, para três alvos: 22\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo",
			"Recarga: 12s \nAlcance: 12 \nDano, para três alvos: 28\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo",
			"Recarga: 11s \nAlcance: 12 \nDano, para três alvos: 34\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo",
			"Recarga: 10s \nAlcance: 12 \nDano, para três alvos: 40\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo",
			"Recarga: 9s \nAlcance: 12 \nDano, para três alvos:: 46\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo",
			"Recarga: 8s \nAlcance: 12 \nDano, para três alvos: 52\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo",
			"Recarga: 7s \nAlcance: 12 \nDano, para três alvos: 58\nAtordoar: 0.1s \n \nO Pill Bug joga uma lâmina-bumerangue que ricocheteia de um inimigo ao próximo"
		};
		SKILL_PILL_BUG_FLASH_BOMB_NAME = "Bomba de Luz";
		// The stun grows by 0.3s per entry: 2.9 + 0.3 × 7 = 5.0s. The cooldown falls from 21s to
		// 10s in alternating steps of 2s and 1s.
		SKILL_PILL_BUG_FLASH_BOMB = new string[8]
		{
			"Recarga: 21s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 2.9s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo",
			"Recarga: 19s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 3.2s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo",
			"Recarga: 18s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 3.5s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo",
			"Recarga: 16s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 3.8s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo",
			"Recarga: 15s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 4.1s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo",
			"Recarga: 13s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 4.4s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo",
			"Recarga: 12s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 4.7s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo",
			"Recarga: 10s \nAlcance: 12 \nÁrea: Círculo, 6 \nAtordoar: 5s \n \nA Bomba de Luz permite que o Pillbug atordoe um grande número de inimigos, por um tempo longo"
		};
		SKILL_PILL_BUG_BURROW_NAME = "Entocar";
		// The duration grows by 0.25s, from 3s to 4.75s, and the movement bonus by five, from +25
		// to +60. The cooldown ends at 2s in the last entry. While burrowed, the text rules out
		// skills, basic attacks and being attacked.
		SKILL_PILL_BUG_BURROW = new string[8]
		{
			"Recarga: 12s \nDuração: 3s \nMovimento: +25 \n\nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo",
			"Recarga: 11s \nDuração: 3.25s \nMovimento: +30 \nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo",
			"Recarga: 9s \nDuração: 3.5s \nMovimento: +35 \nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo",
			"Recarga: 8s \nDuração: 3.75s \nMovimento: +40 \nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo",
			"Recarga: 6s \nDuração: 4s \nMovimento: +45 \nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo",
			"Recarga: 5s \nDuração: 4.25s \nMovimento: +50 \nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo",
			"Recarga: 3s \nDuração: 4.5s \nMovimento: +55 \nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo",
			"Recarga: 2s \nDuração: 4.75s \nMovimento: +60 \nEspecial: Não pode usar Habilidades, Ataque Básico, ou ser atacado \n \nCavando por baixo do campo de batalha, o Pill Bug se move rapidamente e em segurança por um curto período de tempo"
		};
		SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME = "Dwarven Firebomb";
		// A six-entry array. The cooldown falls by 3s, from 65s to 50s, and the damage climbs 42,
		// 56, 72, 86, 102, 116. Two area lines describe a rectangle path to the target and a
		// circle at the end.
		SKILL_PILL_BUG_DWARVEN_FIREBOMB = new string[6]
		{
			"Recarga: 65s \nAlcance: 12 \nÁrea: Retângulo ao alvo, 3 \nÁrea: Círculo, 4 \nDano: 42 \n \nUsando algumas de suas máquinas mais potentes, o Pill Bug se transforma em uma bomba incendiária viva capaz de causar dano imenso",
			"Recarga: 62s \nAlcance: 12 \nÁrea: Retângulo ao alvo, 3 \nÁrea: Círculo, 4 \nDano: 56 \n \nUsando algumas de suas máquinas mais potentes, o Pill Bug se transforma em uma bomba incendiária viva capaz de causar dano imenso",
			"Recarga: 59s \nAlcance: 12 \nÁrea: Retângulo ao alvo, 3 \nÁrea: Círculo, 4 \nDano: 72 \n \nUsando algumas de suas máquinas mais potentes, o Pill Bug se transforma em uma bomba incendiária viva capaz de causar dano imenso",
			"Recarga: 56s \nAlcance: 12 \nÁrea: Retângulo ao alvo, 3 \nÁrea: Círculo, 4 \nDano: 86 \n \nUsando algumas de suas máquinas mais potentes, o Pill Bug se transforma em uma bomba incendiária viva capaz de causar dano imenso",
			"Recarga: 53s \nAlcance: 12 \nÁrea: Retângulo ao alvo, 3 \nÁrea: Círculo, 4 \nDano: 102 \n \nUsando algumas de suas máquinas mais potentes, o Pill Bug se transforma em uma bomba incendiária viva capaz de causar dano imenso",
			"Recarga: 50s \nAlcance: 12 \nÁrea: Retângulo ao alvo, 3 \nÁrea: Círculo, 4 \nDano: 116 \n \nUsando algumas de suas máquinas mais potentes, o Pill Bug se transforma em uma bomba incendiária viva capaz de causar dano imenso"
		};
		SKILL_RED_STORM_CHARGE_NAME = "Carga";
		// "Dobrado para o alvo" means the chosen target takes twice the listed damage. In the
		// first entry, enemies on the path take 16 and the target takes 32. Range 9 and both area
		// sizes stay fixed.
		SKILL_RED_STORM_CHARGE = new string[8]
		{
			"Recarga: 15s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 16, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso",
			"Recarga: 14s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 22, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso",
			"Recarga: 13s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 27, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso",
			"Recarga: 12s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 33, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso",
			"Recarga: 11s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 38, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso",
			"Recarga: 10s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 44, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso",
			"Recarga: 9s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 49, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso",
			"Recarga: 8s \nAlcance: 9 \nÁrea: Retângulo ao alvo, 2 \nÁrea: Círculo, 3 \nMovimentação: Ao alvo escolhido \nDano: 55, dobrado para o alvo \n \n Saltando para a luta, a Red Storm fere todos inimigos em seu caminho, e termina a investida com um ataque poderoso"
		};
		SKILL_RED_STORM_CALADBOLG_NAME = "Caladbolg";
		// The listed damage is a maximum that depends on the wave's speed. The cap rises by nine
		// per entry, from 24 to 78, then by ten to 88 in the last entry. The stun goes from 1.2s
		// to 2.3s.
		SKILL_RED_STORM_CALADBOLG = new string[8]
		{
			"Recarga: 22s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 24) \nAtordoar: 1.2s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos",
			"Recarga: 20s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 33) \nAtordoar: 1.4s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos",
			"Recarga: 19s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 42) \nAtordoar: 1.5s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos",
			"Recarga: 17s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 51) \nAtordoar: 1.7s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos",
			"Recarga: 16s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 60) \nAtordoar: 1.8s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos",
			"Recarga: 14s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 69) \nAtordoar: 2.0s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos",
			"Recarga: 13s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 78) \nAtordoar: 2.1s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos",
			"Recarga: 11s \nÁrea: Onda que se expande e perde velocidade \nDano: Baseado na velocidade da onda (Max 88) \nAtordoar: 2.3s \n \nChamando o antigo poder da espada Caladbolg, a Red Storm lança uma onda de poder que fere e paraliza os inimigos"
		};
		SKILL_RED_STORM_PUSH_THROUGH_NAME = "Resistir";
		// Only the duration and cooldown change. The duration grows by 0.25s, from 4.75s to 6.5s,
		// while invulnerability holds for the whole duration in every entry.
		SKILL_RED_STORM_PUSH_THROUGH = new string[8]
		{
			"Recarga: 22s \nDuração: 4.75s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo.",
			"Recarga: 20s \nDuração: 5s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo.",
			"Recarga: 19s \nDuração: 5.25s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo.",
			"Recarga: 17s \nDuração: 5.5s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo.",
			"Recarga: 16s \nDuração: 5.75s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo.",
			"Recarga: 14s \nDuração: 6s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo.",
			"Recarga: 13s \nDuração: 6.25s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo.",
			"Recarga: 11s \nDuração: 6.5s \nEspecial: Invulnerável pela duração \n \nIgnorando a dor, a Red Storm pode resistir a qualquer ferimento que sofre por períodos curtos de tempo."
		};
		SKILL_RED_STORM_SHATTER_BLOW_NAME = "Ataque Explosivo";
		// A six-entry array. Enemy damage rises by 32 per entry, 70 + 32 × 5 = 230. The self cost
		// is fixed at 15% of maximum HP, so a hero with 600 maximum HP would lose 90 in any entry.
		SKILL_RED_STORM_SHATTER_BLOW = new string[6]
		{
			"Recarga: 50s \nÁrea: Círculo, 4 \nDano, a si mesma: 15% da HP Máxima \nDano, inimigos: 70 \nAtordoar: 1.6s \n \nA Red Storm canaliza seu poder - ambos mágico e físico - em um único ataque que quebra o chão à sua volta e paralisa seus inimigos. Ele também drena a energia vital dela.",
			"Recarga: 48s \nÁrea: Círculo, 4 \nDano, a si mesma: 15% da HP Máxima \nDano, inimigos: 102 \nAtordoar: 1.6s \n \nA Red Storm canaliza seu poder - ambos mágico e físico - em um único ataque que quebra o chão à sua volta e paralisa seus inimigos. Ele também drena a energia vital dela.",
			"Recarga: 45s \nÁrea: Círculo, 4 \nDano, a si mesma: 15% da HP Máxima \nDano, inimigos: 134 \nAtordoar: 1.6s \n \nA Red Storm canaliza seu poder - ambos mágico e físico - em um único ataque que quebra o chão à sua volta e paralisa seus inimigos. Ele também drena a energia vital dela.",
			"Recarga: 43s \nÁrea: Círculo, 4 \nDano, a si mesma: 15% da HP Máxima \nDano, inimigos: 166 \nAtordoar: 1.6s \n \nA Red Storm canaliza seu poder - ambos mágico e físico - em um único ataque que quebra o chão à sua volta e paralisa seus inimigos. Ele também drena a energia vital dela.",
			"Recarga: 41s \nÁrea: Círculo, 4 \nDano, a si mesma: 15% da HP Máxima \nDano, inimigos: 198 \nAtordoar: 1.6s \n \nA Red Storm canaliza seu poder - ambos mágico e físico - em um único ataque que quebra o chão à sua volta e paralisa seus inimigos. Ele também drena a energia vital dela.",
			"Recarga: 38s \nÁrea: Círculo, 4 \nDano, a si mesma: 15% da HP Máxima \nDano, inimigos: 230 \nAtordoar: 1.6s \n \nA Red Storm canaliza seu poder - ambos mágico e físico - em um único ataque que quebra o chão à sua volta e paralisa seus inimigos. Ele também drena a energia vital dela."
		};
		SKILL_MIND_EATER_PARASITE_NAME = "Parasita";
		// The cooldown falls by one second per entry and ends at 2s. Damage per second runs 4, 6,
		// 7, 9, 10, 12, 13, 15 over a fixed 5s, so the total runs from 20 to 75. The slow stays at
		// -25.
		SKILL_MIND_EATER_PARASITE = new string[8]
		{
			"Recarga: 9s \nDuração: 5s \nAlcance: 12 \nDano: 4 por segundo \nMovimento: -25 \nAtaque: -2 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo",
			"Recarga: 8s \nDuração: 5s \nAlcance: 12 \nDano: 6 por segundo \nMovimento: -25 \nAtaque: -3 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo",
			"Recarga: 7s \nDuração: 5s \nAlcance: 12 \nDano: 7 por segundo \nMovimento: -25 \nAtaque: -4 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo",
			"Recarga: 6s \nDuração: 5s \nAlcance: 12 \nDano: 9 por segundo \nMovimento: -25 \nAtaque: -4 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo",
			"Recarga: 5s \nDuração: 5s \nAlcance: 12 \nDano: 10 por segundo \nMovimento: -25 \nAtaque: -5 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo",
			"Recarga: 4s \nDuração: 5s \nAlcance: 12 \nDano: 12 por segundo \nMovimento: -25 \nAtaque: -6 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo",
			"Recarga: 3s \nDuração: 5s \nAlcance: 12 \nDano: 13 por segundo \nMovimento: -25 \nAtaque: -6 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo",
			"Recarga: 2s \nDuração: 5s \nAlcance: 12 \nDano: 15 por segundo \nMovimento: -25 \nAtaque: -7 \n \nDisparando uma criatura de sua dimensão natal, o Mind-Eater cega e fere um inimigo"
		};
		SKILL_MIND_EATER_BLACK_HOLE_NAME = "Buraco Negro";
		// The area is a 2x5 rectangle in front in every entry. The stun grows from 1.6s to 2.7s
		// and the damage from 18 to 62 in uneven steps.
		SKILL_MIND_EATER_BLACK_HOLE = new string[8]
		{
			"Recarga: 21s \nAtordoar: 1.6s \nÁrea: Retângulo- 2x5 à frente \nDano: 18 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal",
			"Recarga: 20s \nAtordoar: 1.8s \nÁrea: Retângulo- 2x5 à frente \nDano: 25 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal",
			"Recarga: 19s \nAtordoar: 1.9s \nÁrea: Retângulo- 2x5 à frente \nDano: 31 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal",
			"Recarga: 18s \nAtordoar: 2.1s \nÁrea: Retângulo- 2x5 à frente \nDano: 38 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal",
			"Recarga: 17s \nAtordoar: 2.3s \nÁrea: Retângulo- 2x5 à frente \nDano: 42 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal",
			"Recarga: 16s \nAtordoar: 2.4s \nÁrea: Retângulo- 2x5 à frente \nDano: 49 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal",
			"Recarga: 15s \nAtordoar: 2.5s \nÁrea: Retângulo- 2x5 à frente \nDano: 55 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal",
			"Recarga: 14s \nAtordoar: 2.7s \nÁrea: Retângulo- 2x5 à frente \nDano: 62 \n \nManipulando o tempo e o espaço, o Mind-Eater atrái seus inimigos e os paralisa em uma breve distorção temporal"
		};
		SKILL_MIND_EATER_HIVE_MIND_NAME = "União de Mentes";
		// The area is a circle of 9, wider than the 6 used by most ally buffs here. The attack
		// bonus rises by one, from +3 to +10, and the recharge bonus by five, from +30 to +65. The
		// cooldown falls by 2s, from 17s to 3s.
		SKILL_MIND_EATER_HIVE_MIND = new string[8]
		{
			"Recarga: 17s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +3 \nRecarga de Habilidades: +30 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos",
			"Recarga: 15s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +4 \nRecarga de Habilidades: +35 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos",
			"Recarga: 13s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +5 \nRecarga de Habilidades: +40 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos",
			"Recarga: 11s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +6 \nRecarga de Habilidades: +45 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos",
			"Recarga: 9s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +7 \nRecarga de Habilidades: +50 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos",
			"Recarga: 7s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +8 \nRecarga de Habilidades: +55 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos",
			"Recarga: 5s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +9 \nRecarga de Habilidades: +60 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos",
			"Recarga: 3s \nDuração: 12s \nÁrea: Círculo, 9 \nAtaque: +10 \nRecarga de Habilidades: +65 \n \nUnindo todas mentes aliadas, o Mind-Eater torna todos seus aliados muito mais poderosos"
		};
		SKILL_MIND_EATER_DEVOUR_MIND_NAME = "Devorar Mente";
		// A six-entry array with an uneven cooldown drop (78, 70, 61, 53, 44, 36) and duration
		// (12, 14, 15, 17, 18, 20). The slow, armor and attack penalties grow by 5, about 1.6 and
		// 3 per entry.
		SKILL_MIND_EATER_DEVOUR_MIND = new string[6]
		{
			"Recarga: 78s \nDuração: 12s \n Área: Círculo, 9 \nMovimento: -25 \nArmadura: -4 \nAtaque: -6 \n \nO Mind-Eater traga a mente de suas vítimas, devorando seus pensamentos de forma que resisti-lo se torna um esforço imenso.",
			"Recarga: 70s \nDuração: 14s \n Área: Círculo, 9 \nMovimento: -30 \nArmadura: -6 \nAtaque: -9 \n \nO Mind-Eater traga a mente de suas vítimas, devorando seus pensamentos de forma que resisti-lo se torna um esforço imenso.",
			"Recarga: 61s \nDuração: 15s \n Área: Círculo, 9 \nMovimento: -35 \nArmadura: -7 \nAtaque: -12 \n \nO Mind-Eater traga a mente de suas vítimas, devorando seus pensamentos de forma que resisti-lo se torna um esforço imenso.",
			"Recarga: 53s \nDuração: 17s \n Área: Círculo, 9 \nMovimento: -40 \nArmadura: -9 \nAtaque: -15 \n \nO Mind-Eater traga a mente de suas vítimas, devorando seus pensamentos de forma que resisti-lo se torna um esforço imenso.",
			"Recarga: 44s \nDuração: 18s \n Área: Círculo, 9 \nMovimento: -45 \nArmadura: -10 \nAtaque: -18 \n \nO Mind-Eater traga a mente de suas vítimas, devorando seus pensamentos de forma que resisti-lo se torna um esforço imenso.",
			"Recarga: 36s \nDuração: 20s \n Área: Círculo, 9 \nMovimento: -50 \nArmadura: -12 \nAtaque: -21 \n \nO Mind-Eater traga a mente de suas vítimas, devorando seus pensamentos de forma que resisti-lo se torna um esforço imenso."
		};
		SKILL_EMPEROR_CHI_BLAST_NAME = "Ataque do Chi";
		// The total damage is twelve times (entry position + 3), dealt over time. The first entry
		// gives 12 × 3 = 36 and the last 12 × 10 = 120. The area is a 3x9 rectangle in front.
		SKILL_EMPEROR_CHI_BLAST = new string[8]
		{
			"Recarga: 16s \n Área: Retângulo - 3x9 à frente \nDano Total: 36 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos.",
			"Recarga: 15s \n Área: Retângulo - 3x9 à frente \nDano Total: 48 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos.",
			"Recarga: 14s \n Área: Retângulo - 3x9 à frente \nDano Total: 60 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos.",
			"Recarga: 13s \n Área: Retângulo - 3x9 à frente \nDano Total: 72 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos.",
			"Recarga: 12s \n Área: Retângulo - 3x9 à frente \nDano Total: 84 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos.",
			"Recarga: 11s \n Área: Retângulo - 3x9 à frente \nDano Total: 96 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos.",
			"Recarga: 10s \n Área: Retângulo - 3x9 à frente \nDano Total: 108 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos.",
			"Recarga: 9s \n Área: Retângulo - 3x9 à frente \nDano Total: 120 \nEspecial: Dano causado gradualmente\n \n Usando seu poder espiritual, o Ghost Emperor lança uma onda de destruição sobre seus inimigos."
		};
		SKILL_EMPEROR_SPIRITFORM_NAME = "Forma Espiritual";
		// The duration rises unevenly, with a 0.35s step between the second and third entries and
		// about 0.3s elsewhere. The attack bonus climbs from +4 to +15. The text states that no
		// skills can be used during the form.
		SKILL_EMPEROR_SPIRITFORM = new string[8]
		{
			"Recarga: 18s \nDuração: 6s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +4\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades.",
			"Recarga: 16s \nDuração: 6.3s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +6\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades.",
			"Recarga: 15s \nDuração: 6.65s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +7\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades.",
			"Recarga: 13s \nDuração: 6.9s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +9\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades.",
			"Recarga: 12s \nDuração: 7.2s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +10\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades.",
			"Recarga: 10s \nDuração: 7.5s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +12\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades.",
			"Recarga: 9s \nDuração: 7.8s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +13\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades.",
			"Recarga: 7s \nDuração: 8.1s \nEspecial: Invulnerável pela duração \nEspecial: Não pode usar habilidades pela duração \n Ataque: +15\n \nO Ghost Emperor se solta de sua forma corpórea e ataca seus inimigos como um espírito. A ligação tênue com o mundo físico o impede de usar Habilidades."
		};
		SKILL_EMPEROR_INSPIRE_NAME = "Inspirar";
		// Healing runs for a fixed 10s, so it totals ten times the rate: 20 HP in the first entry
		// and 70 in the last. The armor and HP columns each repeat a value once as they climb to
		// +7.
		SKILL_EMPEROR_INSPIRE = new string[8]
		{
			"Recarga: 11s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +2 \nHP: +2 por segundo \n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível.",
			"Recarga: 10s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +3 \nHP: +3 por segundo\n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível.",
			"Recarga: 9s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +3 \nHP: +4 por segundo\n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível.",
			"Recarga: 8s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +4 \nHP: +4 por segundo\n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível.",
			"Recarga: 7s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +5 \nHP: +5 por segundo\n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível.",
			"Recarga: 6s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +5 \nHP: +6 por segundo\n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível.",
			"Recarga: 5s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +6 \nHP: +7 por segundo\n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível.",
			"Recarga: 4s \nDuração: 10s\nÁrea: Círculo, 6 \nArmadura: +7 \nHP: +7 por segundo\n \nO Emperor é uma fonte de inspiração no campo de batalha, e quando ele expõe seu poder completamente, exércitos podem fazer o impossível."
		};
		SKILL_EMPEROR_ETERNAL_ARMY_NAME = "Exército Eterno";
		// A six-entry array. Damage per second rises 15, 23, 30, 39, 47, 54 over a fixed 6s, so
		// the total runs from 90 to 324. The text states that the army follows the nearest enemy.
		SKILL_EMPEROR_ETERNAL_ARMY = new string[6]
		{
			"Recarga: 80s \nDuração: 6s\nÁrea: Círculo, 3 \nEspecial: Exército segue o inimigo mais próximo\nDano: 15 por segundo \n \nO Emperor chama seu antigo exército, trazendo-os devolta para lutar mais uma vez.",
			"Recarga: 74s \nDuração: 6s\nÁrea: Círculo, 3 \nEspecial: Exército segue o inimigo mais próximo\nDano: 23 por segundo \n \nO Emperor chama seu antigo exército, trazendo-os devolta para lutar mais uma vez.",
			"Recarga: 68s \nDuração: 6s\nÁrea: Círculo, 3 \nEspecial: Exército segue o inimigo mais próximo\nDano: 30 por segundo \n \nO Emperor chama seu antigo exército, trazendo-os devolta para lutar mais uma vez.",
			"Recarga: 62s \nDuração: 6s\nÁrea: Círculo, 3 \nEspecial: Exército segue o inimigo mais próximo\nDano: 39 por segundo \n \nO Emperor chama seu antigo exército, trazendo-os devolta para lutar mais uma vez.",
			"Recarga: 56s \nDuração: 6s\nÁrea: Círculo, 3 \nEspecial: Exército segue o inimigo mais próximo\nDano: 47 por segundo \n \nO Emperor chama seu antigo exército, trazendo-os devolta para lutar mais uma vez.",
			"Recarga: 50s \nDuração: 6s\nÁrea: Círculo, 3 \nEspecial: Exército segue o inimigo mais próximo\nDano: 54 por segundo \n \nO Emperor chama seu antigo exército, trazendo-os devolta para lutar mais uma vez."
		};
		SKILL_DARK_ELF_POISON_BOLT_NAME = "Seta de Veneno";
		// The total damage is eleven times (entry position + 3), from 33 to 110, spread over a
		// fixed 6s. For example, the first entry works out to 5.5 per second. No area or range
		// line is given.
		SKILL_DARK_ELF_POISON_BOLT = new string[8]
		{
			"Recarga: 12s\nDuração: 6s \nDano Total: 33 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos.",
			"Recarga: 11s\nDuração: 6s \nDano Total: 44 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos.",
			"Recarga: 10s\nDuração: 6s \nDano Total: 55 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos.",
			"Recarga: 9s\nDuração: 6s \nDano Total: 66 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos.",
			"Recarga: 8s\nDuração: 6s \nDano Total: 77 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos.",
			"Recarga: 7s\nDuração: 6s \nDano Total: 88 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos.",
			"Recarga: 6s\nDuração: 6s \nDano Total: 99 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos.",
			"Recarga: 5s\nDuração: 6s \nDano Total: 110 \n \n Carregando seu arco com magia negra, a Shade Countess dispara setas venenosas que ferem seus inimigos."
		};
		SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME = "Chuva de Flechas";
		// Damage rises by 12, from 36 to 120, the same values as the Chi Blast totals but dealt at
		// once. The cooldown falls from 25s to 15s in uneven steps.
		SKILL_DARK_ELF_HAIL_OF_ARROWS = new string[8]
		{
			"Recarga: 25s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 36\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área.",
			"Recarga: 23s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 48\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área.",
			"Recarga: 22s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 60\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área.",
			"Recarga: 21s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 72\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área.",
			"Recarga: 19s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 84\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área.",
			"Recarga: 18s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 96\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área.",
			"Recarga: 17s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 108\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área.",
			"Recarga: 15s\nAlcance: 12\nÁrea: Círculo, 4 \nDano: 120\n \n A Shade Countess dispara uma onda de flechas encantadas, ferindo todos inimigos na área."
		};
		SKILL_DARK_ELF_GHOST_STEP_NAME = "Passo Fantasma";
		// The teleport range is 18, the same as Eagle Flight. The attack bonus after arrival rises
		// by two per entry, from +6 to +20, for a fixed 5s.
		SKILL_DARK_ELF_GHOST_STEP = new string[8]
		{
			"Recarga: 16s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +6 \n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa.",
			"Recarga: 14s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +8\n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa.",
			"Recarga: 13s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +10\n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa.",
			"Recarga: 11s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +12\n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa.",
			"Recarga: 10s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +14\n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa.",
			"Recarga: 8s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +16\n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa.",
			"Recarga: 7s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +18\n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa.",
			"Recarga: 5s \nDuração: 5s\nAlcance: 18 \nMovimentação: Teleporta ao alvo \nAtaque: +20\n \n Se envolvendo com escuridão, a Shade Countess desaparece e surge novamente em outro lugar, brevemente mais poderosa."
		};
		SKILL_DARK_ELF_VOID_PORTAL_NAME = "Portal do Vazio";
		// A six-entry array. Damage per second runs 12, 18, 24, 29, 34, 40 over 5s, so the total
		// runs from 60 to 200. The cooldown falls by 6s, from 80s to 50s.
		SKILL_DARK_ELF_VOID_PORTAL = new string[6]
		{
			"Recarga: 80s \nDuração: 5s\nÁrea: Círculo, 3 \nSpecial: Army homes in on enemies\nDano: 12 per second \n \nA Shade Countess abre um portal para o Vazio, permitindo que os seres famintos daquela dimensão ataquem um inimigo.",
			"Recarga: 74s \nDuração: 5s\nÁrea: Círculo, 3 \nSpecial: Army homes in on enemies\nDano: 18 per second \n \nA Shade Countess abre um portal para o Vazio, permitindo que os seres famintos daquela dimensão ataquem um inimigo.",
			"Recarga: 68s \nDuração: 5s\nÁrea: Círculo, 3 \nSpecial: Army homes in on enemies\nDano: 24 per second \n \nA Shade Countess abre um portal para o Vazio, permitindo que os seres famintos daquela dimensão ataquem um inimigo.",
			"Recarga: 62s \nDuração: 5s\nÁrea: Círculo, 3 \nSpecial: Army homes in on enemies\nDano: 29 per second \n \nA Shade Countess abre um portal para o Vazio, permitindo que os seres famintos daquela dimensão ataquem um inimigo.",
			"Recarga: 56s \nDuração: 5s\nÁrea: Círculo, 3 \nSpecial: Army homes in on enemies\nDano: 34 per second \n \nA Shade Countess abre um portal para o Vazio, permitindo que os seres famintos daquela dimensão ataquem um inimigo.",
			"Recarga: 50s \nDuração: 5s\nÁrea: Círculo, 3 \nSpecial: Army homes in on enemies\nDano: 40 per second \n \nA Shade Countess abre um portal para o Vazio, permitindo que os seres famintos daquela dimensão ataquem um inimigo."
		};

		// Builds the hero skill table from the fields set above. If it ran before them, it would
		// capture whatever those fields held beforehand. `new[]` infers the element types,
		// SkillsHero for the outer array and SkillStrings for each inner one. The table holds ten
		// rows with four skills each. In every row, the fourth skill is the one with six text
		// entries and the first three have eight. Hero names are string literals rather than
		// fields, so code that finds a row by position sees this order.
		SKILLS_DESCRIPTIONS = new[] 
		{
			new SkillsHero("Ravager",			new[] {new SkillStrings(SKILL_RAVAGER_VICIOUS_SWING_NAME, 							SKILL_RAVAGER_VICIOUS_SWING), 						new SkillStrings(SKILL_RAVAGER_LEAP_NAME, 							SKILL_RAVAGER_LEAP), 							new SkillStrings(SKILL_RAVAGER_REGENERATION_NAME, 							SKILL_RAVAGER_REGENERATION), 							new SkillStrings(SKILL_RAVAGER_POSSESSION_NAME, 							SKILL_RAVAGER_POSSESSION) 							}),
			new SkillsHero("Crusader", 			new[] {new SkillStrings(SKILL_CRUSADER_SWEEP_NAME, 									SKILL_CRUSADER_SWEEP), 								new SkillStrings(SKILL_CRUSADER_BLINDING_LIGHT_NAME, 								SKILL_CRUSADER_BLINDING_LIGHT), 								new SkillStrings(SKILL_CRUSADER_LAY_ON_HANDS_NAME, 									SKILL_CRUSADER_LAY_ON_HANDS), 								new SkillStrings(SKILL_CRUSADER_EAGLE_FLIGHT_NAME, 							SKILL_CRUSADER_EAGLE_FLIGHT) 						}),
			new SkillsHero("Soultaker", 		new[] {new SkillStrings(SKILL_SOULTAKER_CALLED_SHOT_NAME, 							SKILL_SOULTAKER_CALLED_SHOT), 						new SkillStrings(SKILL_SOULTAKER_HORNET_NEST_NAME, 									SKILL_SOULTAKER_HORNET_NEST), 								new SkillStrings(SKILL_SOULTAKER_RENDING_DASH_NAME, 								SKILL_SOULTAKER_RENDING_DASH), 								new SkillStrings(SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME, 							SKILL_SOULTAKER_SACRIFICIAL_DAGGER) 				}),
			new SkillsHero("Sand Queen", 		new[] {new SkillStrings(SKILL_SAND_QUEEN_CLAIM_LIFE_NAME, 							SKILL_SAND_QUEEN_CLAIM_LIFE), 						new SkillStrings(SKILL_SAND_QUEEN_CURSE_NAME, 										SKILL_SAND_QUEEN_CURSE), 									new SkillStrings(SKILL_SAND_QUEEN_SUMMON_NAME, 										SKILL_SAND_QUEEN_SUMMON), 									new SkillStrings(SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME, 						SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS)			}),
			new SkillsHero("Sunbird", 			new[] {new SkillStrings(SKILL_SUNBIRD_ENFLAME_NAME, 								SKILL_SUNBIRD_ENFLAME), 							new SkillStrings(SKILL_SUNBIRD_FIREWALL_NAME, 										SKILL_SUNBIRD_FIREWALL), 									new SkillStrings(SKILL_SUNBIRD_FLAME_OF_HOPE_NAME, 									SKILL_SUNBIRD_FLAME_OF_HOPE), 								new SkillStrings(SKILL_SUNBIRD_REBIRTH_NAME, 										SKILL_SUNBIRD_REBIRTH) 								}),
			new SkillsHero("Pill Bug", 			new[] {new SkillStrings(SKILL_PILL_BUG_CHAKRAM_NAME, 								SKILL_PILL_BUG_CHAKRAM), 							new SkillStrings(SKILL_PILL_BUG_FLASH_BOMB_NAME, 									SKILL_PILL_BUG_FLASH_BOMB), 								new SkillStrings(SKILL_PILL_BUG_BURROW_NAME, 										SKILL_PILL_BUG_BURROW), 									new SkillStrings(SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME, 								SKILL_PILL_BUG_DWARVEN_FIREBOMB) 					}),
			new SkillsHero("Red Storm", 		new[] {new SkillStrings(SKILL_RED_STORM_CHARGE_NAME, 								SKILL_RED_STORM_CHARGE), 							new SkillStrings(SKILL_RED_STORM_CALADBOLG_NAME, 									SKILL_RED_STORM_CALADBOLG), 								new SkillStrings(SKILL_RED_STORM_PUSH_THROUGH_NAME, 								SKILL_RED_STORM_PUSH_THROUGH), 								new SkillStrings(SKILL_RED_STORM_SHATTER_BLOW_NAME, 								SKILL_RED_STORM_SHATTER_BLOW) 						}),
			new SkillsHero("Mind-Eater", 		new[] {new SkillStrings(SKILL_MIND_EATER_PARASITE_NAME, 							SKILL_MIND_EATER_PARASITE), 						new SkillStrings(SKILL_MIND_EATER_BLACK_HOLE_NAME, 									SKILL_MIND_EATER_BLACK_HOLE), 								new SkillStrings(SKILL_MIND_EATER_HIVE_MIND_NAME, 									SKILL_MIND_EATER_HIVE_MIND), 								new SkillStrings(SKILL_MIND_EATER_DEVOUR_MIND_NAME, 								SKILL_MIND_EATER_DEVOUR_MIND) 						}),
			new SkillsHero("Ghost Emperor", 	new[] {new SkillStrings(SKILL_EMPEROR_CHI_BLAST_NAME, 								SKILL_EMPEROR_CHI_BLAST), 							new SkillStrings(SKILL_EMPEROR_SPIRITFORM_NAME, 									SKILL_EMPEROR_SPIRITFORM), 									new SkillStrings(SKILL_EMPEROR_INSPIRE_NAME, 										SKILL_EMPEROR_INSPIRE), 									new SkillStrings(SKILL_EMPEROR_ETERNAL_ARMY_NAME, 									SKILL_EMPEROR_ETERNAL_ARMY) 						}),
			new SkillsHero("Shade Countess", 	new[] {new SkillStrings(SKILL_DARK_ELF_POISON_BOLT_NAME, 							SKILL_DARK_ELF_POISON_BOLT), 						new SkillStrings(SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME, 								SKILL_DARK_ELF_HAIL_OF_ARROWS), 							new SkillStrings(SKILL_DARK_ELF_GHOST_STEP_NAME, 									SKILL_DARK_ELF_GHOST_STEP), 									new SkillStrings(SKILL_DARK_ELF_VOID_PORTAL_NAME, 									SKILL_DARK_ELF_VOID_PORTAL) 						})
		};
		
		// These three labels start with a space, so a count joined in front reads as, for example,
		// "12 Minions Mortos". PM_VICTORY_BONUS instead ends with a colon and no space.
		PM_MINIONS_KILLED = " Minions Mortos";
		PM_TOWERS_DESTROYED = " Torres Destruídas";
		PM_HEROES_KILLED = " Heróis Mortos";
		PM_VICTORY_BONUS = "Bônus de vitória:";
		PM_PLAY_AGAIN = "Continuar";
			
		// The trailing colon and space let a hero name follow directly, as in "Herói inimigo
		// morto: Ravager". EVENT_FEEDBACK_ALLY_HERO_KILLED uses the same pattern.
		EVENT_FEEDBACK_ENEMY_HERO_KILLED = "Herói inimigo morto: ";
		EVENT_FEEDBACK_ALLY_HERO_KILLED = "Herói aliado derrotado: ";
		// A complete sentence with nothing to join, unlike the two killed messages above it.
		EVENT_FEEDBACK_SELECTED_HERO_KILLED = "Você morreu.";
		EVENT_FEEDBACK_ENEMY_TOWER_DESTROYED = "Torre inimiga destruída.";
		EVENT_FEEDBACK_ALLY_TOWER_DESTROYED = "Torre aliada destruída.";
		EVENT_FEEDBACK_ALLY_TOWER_UNDER_ATTACK = "Sua torre está sob ataque.";
		EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK = "Sua Fonte está sob ataque!";
		// Starts with a space so a hero name goes in front: "Sunbird ganhou um Nível."
		// EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP is a standalone upper-case banner instead.
		EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP = " ganhou um Nível.";
		EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP = "SUBIU DE NÍVEL";
		
		// The seconds are written into the text. If the warning fires at another time, these
		// sentences would need editing to match.
		EVENT_FEEDBACK_TIME_RUNNING_OUT = "30 segundos restantes!";
		EVENT_FEEDBACK_TIME_RUNNING_OUT_60 = "60 segundos restantes!";
		
		// The third-person form carries no leading space or name, while the player form on the
		// next line is a standalone phrase.
		EVENT_FEEDBACK_RETURN_TO_ALTAR = "está retornando ao Altar";
		EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER = "Retornando ao Altar";
		// Starts with a space so a count goes in front: "2 Pontos de Habilidade restantes".
		EVENT_FEEDBACK_INCREASE_SKILL_LEVEL = " Pontos de Habilidade restantes";

		// The three periods here differ from the single ellipsis character in IAP_WAITING.
		LOADING = "Carregando...";
		LOADING_MISSION_TUTORIAL = "Tutorial";
		// Each mission line puts the mode name before the colon and the objective after it.
		LOADING_MISSION_SURVIVAL = "Sobrevivência: Defenda sua Fonte do inimigo";
		LOADING_MISSION_SOURCE = "Guerra das Fontes: Destrua a Fonte inimiga";
		LOADING_MISSION_TIMEATTACK = "Tempo Restrito: Apresse-se para destruir a Fonte inimiga";
		
		// Each loading objective starts with "- " and pairs with a short title among the
		// STAGES_SUBMISSION_ fields below. The two sets should stay in step.
		LOADING_SUBMISSION_SOURCENODAMAGE = "- Fonte Intacta: Não sofra dano à sua Fonte.";
		LOADING_SUBMISSION_INVENCIBILITY = "- Invencibilidade: Um herói não deve morrer durante a partida.";
		// The "4x" ratio is stated only in the text. For example, 12 defeats against 3 deaths
		// meets it.
		LOADING_SUBMISSION_DOMINANCE = "- Dominação: Derrote 4x mais inimigos do que você é derrotado.";
		LOADING_SUBMISSION_KEEPTOWERS = "- Não Perca Torres: Todas torres aliadas ainda devem permanecer ao final.";
		LOADING_SUBMISSION_ONETOWERNODAMAGE = "- Uma Torre Intacta: Uma torre deve permanecer intacta.";
		LOADING_SUBMISSION_ALLTOWERSNODAMAGE = "- Torres Intactas: Não sofra dano a nenhuma torre.";
		// A two-part pair: this field ends with a space and LOADING_SUBMISSION_KILLHERO2 starts
		// with one. Joined around a count of 3, they read "- Derrote o Chefe: Derrote 3 vezes".
		LOADING_SUBMISSION_KILLHERO1 = "- Derrote o Chefe: Derrote ";
		LOADING_SUBMISSION_KILLHERO2 = " vezes";
		// Another two-part pair. A count of 5 between the parts gives "- Massacre - 5 inimigos
		// derrotados em sequência."
		LOADING_SUBMISSION_KILLINGSPREE1 = "- Massacre - ";
		LOADING_SUBMISSION_KILLINGSPREE2 = " inimigos derrotados em sequência.";
		
		LOADING_ITEMS_TITLE = "Você pode melhorar sua performance com esses power-ups.";

		// Each ItemStrings takes three strings: a name, a block of stat lines, and a longer pitch.
		// Most item kinds come in three tiers. The healing pitches match their stats: 10 × 5 = 50
		// HP, 20 × 5 = 100 and 40 × 5 = 200. The corrosive pitch gives 8 × 8 = 64 damage and the
		// acid pitch 16 × 8 = 128. Code that looks up items by position in this array depends on
		// the order listed here.
		ITEM_DESCRIPTION = new[] 
		{
			new ItemStrings("Armadura Comum", "Duração: 45s\nArmadura: +2 usuário", "Torne seus personagens mais resistentes com uma armadura mais grossa! Dá +2 de Armadura"),
			new ItemStrings("Armadura Superior", "Duração: 80s\nArmadura: +4 usuário", "Torne seus personagens mais resistentes com uma armadura mais grossa! Dá +4 de Armadura"),
			new ItemStrings("Armadura Perfeita", "Duração: 80s\nArmadura: +7 usuário", "Torne seus personagens mais resistentes com uma armadura mais grossa! Dá +7 de Armadura"),
			
			new ItemStrings("Cura Menor", "Duração: 5s\nHP Atual: 10 por segundo", "Você não vai precisar do Altar quando pode recuperar 50 HP com uma única poção!"),
			new ItemStrings("Cura", "Duração: 5s\nHP Atual: 20 por segundo", "Você não vai precisar do Altar quando pode recuperar 100 HP com uma única poção!"),
			new ItemStrings("Cura Maior", "Duração: 5s\nHP Atual: 40 por segundo", "Você não vai precisar do Altar quando pode recuperar 200 HP com uma única poção!"),
			
			new ItemStrings("Arma Comum", "Duração: 45s\nAtaque: +3 usuário", "Ataque melhor com uma arma superior. Dá +3 de Ataque"),
			new ItemStrings("Arma Superior", "Duração: 80s\nAtaque: +6 usuário", "Ataque melhor com uma arma superior. Dá +6 de Ataque"),
			new ItemStrings("Arma Perfeita", "Duração: 80s\nAtaque: +12 usuário", "Ataque melhor com uma arma superior. Dá +12 de Ataque"),
			
			new ItemStrings("Botas Comuns", "Duração: 45s\nMovimento: +20 usuário", "Você chegará mais rápido com botas melhores! Dá +20 de Movimento"),
			new ItemStrings("Botas Superiores", "Duração: 80s\nMovimento: +35 usuário", "Você chegará mais rápido com botas melhores! Dá +35 de Movimento"),
			new ItemStrings("Botas Perfeitas", "Duração: 80s\nMovimento: +50 usuário", "Você chegará mais rápido com botas melhores! Dá +50 de Movimento"),
			
			new ItemStrings("Poção de Foco Menor", "Duração: 45s\nRecarga de Habilidades: +30", "Use todas suas habilidades com maior freqüência com +30 para Recarga de Habilidades"),
			new ItemStrings("Poção de Foco", "Duração: 80s\nRecarga de Habilidades: +55", "Use todas suas habilidades com maior freqüência com +55 para Recarga de Habilidades"),
			new ItemStrings("Poção de Foco Maior", "Duração: 80s\nRecarga de Habilidades: +80", "Use todas suas habilidades com maior freqüência com +80 para Recarga de Habilidades"),
			
			new ItemStrings("Portal da Cidade", "Tempo de Uso: 5s\nTeleporta seu herói à base.", "Não gaste seu tempo voltando para a base. Com um Portal da Cidade, você está lá"),
			new ItemStrings("Teleporte", "Tempo de Uso: 5s\nTeleporta seu herói a qualquer ponto no alcance", "Todo local está a um passo de distância quando você tem um Pergaminho de Teleporte"),
			
			new ItemStrings("Símbolo da Cautela", "Duração: 30s\nÁrea: Círculo, 6\nArmadura: +2 todos aliados", "Empurre seu time para frente com resistência a mais! Dá +2 de Armadura a todos aliados próximos"),
			new ItemStrings("Marca da Cautela", "Duração: 60s\nÁrea: Círculo, 6\nArmadura: +4 todos aliados", "Empurre seu time para frente com resistência a mais! Dá +4 de Armadura a todos aliados próximos"),
			new ItemStrings("Runa da Cautela", "Duração: 60s\nÁrea: Círculo, 6\nArmadura: +7 todos aliados", "Empurre seu time para frente com resistência a mais! Dá +7 de Armadura a todos aliados próximos"),
			
			new ItemStrings("Símbolo da Vida", "Duração: 5s\nÁrea: Círculo, 6\nHP Atual: +10 por segundos todos aliados", "Mantenha seu time na luta com rápidos 50 HP!"),
			new ItemStrings("Marca da Vida", "Duração: 5s\nÁrea: Círculo, 6\nHP Atual: +20 por segundos todos aliados", "Mantenha seu time na luta com rápidos 100 HP!"),
			new ItemStrings("Runa da Vida", "Duração: 5s\nÁrea: Círculo, 6\nHP Atual: +40 por segundos todos aliados", "Mantenha seu time na luta com rápidos 200 HP!"),
			
			new ItemStrings("Símbolo da Fúria", "Duração: 30s\nÁrea: Círculo, 6\nAtaque: +3 todos aliados", "Acabe com o dia dos seus inimigos com +3 de Ataque para todos aliados próximos"),
			new ItemStrings("Marca da Fúria", "Duração: 60s\nÁrea: Círculo, 6\nAtaque: +6 todos aliados", "Acabe com o dia dos seus inimigos com +6 de Ataque para todos aliados próximos"),
			new ItemStrings("Runa da Fúria", "Duração: 60s\nÁrea: Círculo, 6\nAtaque: +12 todos aliados", "Acabe com o dia dos seus inimigos com +12 de Ataque para todos aliados próximos"),
			
			new ItemStrings("Símbolo da Rapidez", "Duração: 30s\nÁrea: Círculo, 6\nMovimento: +20 todos aliados", "Traga todo o time com você com +20 de Movimento para todos aliados próximos"),
			new ItemStrings("Marca da Rapidez", "Duração: 60s\nÁrea: Círculo, 6\nMovimento: +35 todos aliados", "Traga todo o time com você com +35 de Movimento para todos aliados próximos"),
			new ItemStrings("Runa da Rapidez", "Duração: 60s\nÁrea: Círculo, 6\nMovimento: +50 todos aliados", "Traga todo o time com você com +50 de Movimento para todos aliados próximos"),
			
			new ItemStrings("Símbolo de Foco", "Duração: 30s\nÁrea: Círculo, 6\nRecarga de Habilidades: +30 todos aliados", "Mantenha seus aliados focados na luta com +30 para Recarga de Habilidades"),
			new ItemStrings("Marca de Foco", "Duração: 60s\nÁrea: Círculo, 6\nRecarga de Habilidades: +55 todos aliados", "Mantenha seus aliados focados na luta com +55 para Recarga de Habilidades"),
			new ItemStrings("Runa de Foco", "Duração: 60s\nÁrea: Círculo, 6\nRecarga de Habilidades: +80 todos aliados", "Mantenha seus aliados focados na luta com +80 para Recarga de Habilidades"),
			
			new ItemStrings("Poção Corrosiva", "Duração: 8s\nÁrea: Círculo, 6\nDano: 8 por segundo\nArmadura: -2", "Derreta seus inimigos com ácido! 64 de dano ao todo e -2 de armadura"),
			new ItemStrings("Poção Ácida", "Duração: 8s\nÁrea: Círculo, 6\nDano: 16 por segundo\nArmadura: -4", "Derreta seus inimigos com ácido! 128 de dano ao todo e -4 de armadura"),
			new ItemStrings("Orbe do Tremor", "Duração: 6s\nÁrea: Mapa Inteiro\nDano Total: 30 \nEspecial: Afeta Estruturas", "Derrube o inimigo com 25 de dano para todos heróis, minions e estruturas"),
			new ItemStrings("Orbe do Terremoto", "Duração: 6s\nÁrea: Mapa Inteiro\nDano Total: 60 \nEspecial: Afeta Estruturas", "Derrube o inimigo com 50 de dano para todos heróis, minions e estruturas"),
			
			new ItemStrings("Bomba Anã", "Dano: 50\nEspecial: Empurra inimigos", "Destrua a oposição com 50 de dano e ainda jogue-os longe!"),
			new ItemStrings("Bomba Gigante", "Dano: 100\nEspecial: Empurra inimigos", "Destrua a oposição com 100 de dano e ainda jogue-os longe!"),
			
			new ItemStrings("Conserto", "Duração: 60s\nÁrea: Círculo, 6\nRecarga de Habilidades: +80 todos aliados", "Recupera HP de Torres e Source aliados."),
			new ItemStrings("Entangle", "Duração: 60s\nÁrea: Círculo, 6\nRecarga de Habilidades: +80 todos aliados", "Recupera HP de Torres e Source aliados."),
			new ItemStrings("Black Hole", "Duração: 60s\nÁrea: Círculo, 6\nRecarga de Habilidades: +80 todos aliados", "Recupera HP de Torres e Source aliados.")
		};
		
		// A generic message with no detail to join in.
		ERROR = "Algo deu errado.";
		
		// The trailing space lets a number follow directly: "Nível 5". HUD_LV and MENU_LEVELUP use
		// the shorter form "Nv." instead.
		MENU_LEVEL = "Nível ";
		MENU_LEVELUP = "+ Nv.";
		// MENU_SELECT_CHARACTER, MENU_SELECT_ITEM and MENU_SELECT_MAP hold the same word, so these
		// three captions can only be told apart by their field names.
		MENU_SELECT_CHARACTER = "selecionar";
		MENU_SELECT_ITEM = "selecionar";
		MENU_SELECT_ITEM_SHORT = "equipar";
		MENU_SELECT_MAP = "selecionar";
		MENU_UNLOCK = "comprar";
		MENU_LOCKED = "bloqueado";
		MENU_COMING_SOON = "em breve";
		MENU_BUY = "compre";
		MENU_SELECTED = "selecionado";
		MENU_BUY_NOW = "comprar agora";
		
		MENU_SUBMISSIONS = "Objetivos secundários";
		// The \n puts the note about the restart on its own line. The text tells the player that
		// changing language restarts the game. LoadLanguage itself has no undo step: it only
		// overwrites.
		MENU_CHANGE_LANGUAGE = "Selecione um idioma e aperte OK para mudar.\n(O jogo será reinicializado para efetuar a troca de idioma)";
		MENU_UNLOCK_ALL_HEROES = "Libere todos os herois\n+ cristais bônus!";
		MENU_UNLOCK_HERO_PILLBUG = "Libere o Pill Bug\n+ cristais bônus";
		MENU_MORE_GAMES = "MAIS JOGOS";
		
		MENU_CAMPAIGN = "Campanha";
		MENU_QUICKMATCH = "Jogo Rápido";
		MENU_OPTIONS = "Options";
		MENU_WEBSITE = "Website";
		MENU_QUIT = "Sair";
		MENU_ABOUT = "Sobre";
		
		MENU_BACK = "Voltar";
		MENU_LANGUAGE = "Idioma";
		MENU_SOUND = "Som";
		MENU_MUSIC = "Música";
		MENU_NOTIFICATION = "Notificação";
		MENU_ABOUT_THIS_GAME = "Sobre o Jogo";
		MENU_PLAY_NOW = "Jogar";
		MENU_NEXT_AUTO = "Continuar";
		MENU_FEATURED = "DESTAQUE";
		// The \n splits the label over two lines to fit a narrow button.
		MENU_NO_ADS = "SEM\nANÚNCIO";
		// The # and @ characters are kept as written. This method performs no replacement on them,
		// so any substitution has to happen wherever the text is displayed.
		MENU_GET_MORE = "Mais\n# @";
		MENU_GET_MORE_PREMIUM = "Mais\n#";
		MENU_RESUME = "Continuar";
		MENU_MENU = "Menu";
		
		HUD_LV = "Nv.";
		
		// Short titles matching the longer LOADING_SUBMISSION_ lines above, without the dash
		// prefix or the explanation.
		STAGES_SUBMISSION_SOURCENODAMAGE = "Fonte Intacta";
		STAGES_SUBMISSION_INVENCIBILITY = "Invencibilidade";
		STAGES_SUBMISSION_DOMINANCE = "Dominação";
		STAGES_SUBMISSION_KEEPTOWERS = "Não Perca Torres";
		STAGES_SUBMISSION_ONETOWERNODAMAGE = "Uma Torre Intacta";
		STAGES_SUBMISSION_ALLTOWERSNODAMAGE = "Torres Intactas";
		// Ends with a colon and space so a boss name and count can follow, closed by
		// STAGES_SUBMISSION_KILLHERO2.
		STAGES_SUBMISSION_KILLHERO1 = "Derrote o Chefe: ";
		STAGES_SUBMISSION_KILLHERO2 = " vezes";
		STAGES_SUBMISSION_KILLINGSPREE = "Massacre: ";
		
		// Lower-case tab captions for the pause screen; PAUSE_TUTORIAL_HINT is a full sentence
		// shown as a hint.
		PAUSE_YOUR_MISSION = "sua missão";
		PAUSE_HINT = "dica";
		PAUSE_STATS = "dados";
		PAUSE_TUTORIAL_HINT = "Aprenda como jogar o jogo com o Tutorial.";
		
		// Both reward lines end with a colon so the amounts can follow on the same line or the
		// next.
		POSTMATCH_REWARDS = "Essas são suas recompensas:";
		POSTMATCH_ALL_QUESTS = "Bônus por todos objetivos:";
		POSTMATCH_EXPERIENCE_EARNED = "Experiência ganha";
		
		// The title has a \n line break and the iOS message is empty. The Android title and
		// message on the following lines are full sentences instead.
		ETCETERA_ASK_REVIEW_TITLE = "Gostando de LH?\nPor favor avalie o jogo!";
		// Set to an empty string rather than left as null, so reading its Length or joining it
		// with other text works without a null check.
		ETECETERA_ASK_REVIEW_MESSAGE = string.Empty;
		ETCETERA_ASK_REVIEW_TITLE_ANDROID = "Gostando de Legendary Heroes?";
		ETECETERA_ASK_REVIEW_MESSAGE_ANDROID = "Por favor avalie o jogo para que possamos continuar adicionando novos heróis e funcionalidades para você!\nObrigado pelo seu suporte!";
		
		// The trailing space lets an achievement title follow: "Proeza: Aprendiz".
		ACHIEVEMENT = "Proeza: ";
		ACHIEVEMENT_BLITZKRIEG = "Blitzkrieg";
		ACHIEVEMENT_TUTORIAL = "Aprendiz";
		// BOSSMAP_1 to 8 use "Vitória:" and BOSSMAP_ALL_1 to 8 use "Mestre:" with the same eight
		// subtitles in the same order. A rename in one list should be mirrored in the other.
		ACHIEVEMENT_BOSSMAP_1 = "Vitória: Corrida";
		ACHIEVEMENT_BOSSMAP_2 = "Vitória: Devastação";
		ACHIEVEMENT_BOSSMAP_3 = "Vitória: Revolução";
		ACHIEVEMENT_BOSSMAP_4 = "Vitória: A Caçadora";
		ACHIEVEMENT_BOSSMAP_5 = "Vitória: Penumbra";
		ACHIEVEMENT_BOSSMAP_6 = "Vitória: Sem Defesa";
		ACHIEVEMENT_BOSSMAP_7 = "Vitória: O Imperador";
		ACHIEVEMENT_BOSSMAP_8 = "Vitória: A Condessa";
		ACHIEVEMENT_BOSSMAP_ALL_1 = "Mestre: Corrida";
		ACHIEVEMENT_BOSSMAP_ALL_2 = "Mestre: Devastação";
		ACHIEVEMENT_BOSSMAP_ALL_3 = "Mestre: Revolução";
		ACHIEVEMENT_BOSSMAP_ALL_4 = "Mestre: A Caçadora";
		ACHIEVEMENT_BOSSMAP_ALL_5 = "Mestre: Penumbra";
		ACHIEVEMENT_BOSSMAP_ALL_6 = "Mestre: Sem Defesa";
		ACHIEVEMENT_BOSSMAP_ALL_7 = "Mestre: O Imperador";
		ACHIEVEMENT_BOSSMAP_ALL_8 = "Mestre: A Condessa";
		// The MINIONS, HEROES and TOWERS groups each hold four titles, numbered 1 to 4. The
		// numbers come from the field names only.
		ACHIEVEMENT_MINIONS_1 = "Legionário";
		ACHIEVEMENT_MINIONS_2 = "Centurião";
		ACHIEVEMENT_MINIONS_3 = "Legado";
		ACHIEVEMENT_MINIONS_4 = "General";
		ACHIEVEMENT_HEROES_1 = "Primeiro de Muitos";
		ACHIEVEMENT_HEROES_2 = "Perfeição";
		ACHIEVEMENT_HEROES_3 = "Morte, O Multiverso e Tudo";
		ACHIEVEMENT_HEROES_4 = "Os 300";
		ACHIEVEMENT_TOWERS_1 = "Ludita";
		ACHIEVEMENT_TOWERS_2 = "Demolidor";
		ACHIEVEMENT_TOWERS_3 = "Arruinador";
		ACHIEVEMENT_TOWERS_4 = "Destruidor";
		ACHIEVEMENT_GOLD_1 = "Rico";
		ACHIEVEMENT_GOLD_2 = "Milionário";
		ACHIEVEMENT_INVINCIBILITY = "Intocável";
		ACHIEVEMENT_DOMINANCE = "A Arte da Guerra";
		// Each unlock title names a hero by an epithet rather than its name.
		ACHIEVEMENT_UNLOCK_SUNBIRD = "A Chama Original";
		ACHIEVEMENT_UNLOCK_REDSTORM = "A Rainha Bárbara";
		ACHIEVEMENT_UNLOCK_PILLBUG = "O Mestre Engenheiro";
		ACHIEVEMENT_UNLOCK_GHOSTEMPEROR = "O Grande Líder";
		ACHIEVEMENT_UNLOCK_SHADECOUNTESS = "A Condessa Corrupta";

		// Names of the three item packages.
		ITEMPACKAGE_HEALERS_KIT = "Kit do Curandeiro";
		ITEMPACKAGE_ATTACKERS_PACK = "Pacote do Atacante";
		ITEMPACKAGE_LEADER_REGALIA = "Relíquias do Líder";
		
		MAIL_SUBJECT = "Jogue Legendary Heroes no seu telefone!";
		// MAIL_MESSAGE and FACEBOOK_MESSAGE hold identical text. An edit to one is not carried
		// over to the other and must be repeated by hand.
		MAIL_MESSAGE = "Estou gostando muito do Legendary Heroes! Confira o jogo, é grátis!\n\nDisponível para iOS e Android: http://www.heroesgame.example";
		FACEBOOK_MESSAGE = "Estou gostando muito do Legendary Heroes! Confira o jogo, é grátis!\n\nDisponível para iOS e Android: http://www.heroesgame.example";
		// Asks the player to log in through the system app before achievements and leaderboards
		// can be shown.
		GAMECENTER_ASK_LOGIN = "Faça o login no aplicativo do Game Center para poder ver as Proezas e Placares."; 
			
		// The @ is kept as written, as in MENU_GET_MORE. POPUP_OK, POPUP_CANCEL and POPUP_BUY are
		// plain captions with nothing to join.
		POPUP_FREE_CRYSTAL = "Grátis @";
		POPUP_OK = "Ok";
		POPUP_CANCEL = "Cancelar";
		POPUP_BUY = "Comprar";
		INGAME_STORE = "loja";
		
		// The \n puts the offer on a second line under the completion notice.
		// BUY_FULL_VERSION_TITLE lists the platforms and BUY_FULL_VERSION_BUTTON is the button
		// caption.
		BUY_FULL_VERSION = "Você completou a versão de demonstrção!\nGostaria de comprar a versão completa?";
		BUY_FULL_VERSION_TITLE = "iOS, Android e Mac";
		BUY_FULL_VERSION_BUTTON = "Versão Completa";
		
	}
}
