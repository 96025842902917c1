// The main menu's match set-up (SetUpMatch): the maps, heroes and items panels with their lists and card templates,
// the line-up slots, the real-money store, the play buttons, and the services they look up; only what the scripts
// look up or have wired. Also the Resources assets the set-up reads (hero stats, items, store images).
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// The heroes, in the order of Resources "HeroesStats" (and "Heroes" for the match): the card's AutoID, saved as
		/// PLAYER_HERO_1..3, is the place in this list. Three are playable from the start, two are bought.
		public static readonly (string id, string name, bool playable, int gold, int crystals)[] SetUpHeroes =
		{
			("01Orc", "Ravager", true, 0, 0),
			("02Paladin", "Crusader", true, 0, 0),
			("03Soultaker", "Soultaker", true, 0, 0),
			("04Phoenix", "Sunbird", false, 1500, 0),
			("05Pillbug", "Pill Bug", false, 0, Constants.HERO_PRICE_CRYSTAL),
		};

		/// The items, in the order of Resources "Items" (ItemAutoID, and Strings.ITEM_DESCRIPTION's order); a gold price
		/// or else a crystal price.
		public static readonly (string id, string name, int gold, int crystals)[] SetUpItems =
		{
			("01FineArmor", "Fine Armor", 100, 0), ("02SuperiorArmor", "Superior Armor", 0, 5),
			("04MinorHealingPotion", "Minor Healing Potion", 50, 0), ("05HealingPotion", "Healing Potion", 0, 3),
			("07FineWeapon", "Fine Weapon", 100, 0), ("08SuperiorWeapon", "Superior Weapon", 0, 5),
			("10FineBoots", "Fine Boots", 100, 0), ("11SuperiorBoots", "Superior Boots", 0, 5),
			("13MinorFocusPotion", "Minor Focus Potion", 150, 0), ("14FocusPotion", "Focus Potion", 0, 6),
			("16Towngate", "Towngate", 80, 0), ("17TeleportEngine", "Teleport Engine", 0, 4),
			("20SymbolOfCaution", "Symbol of Caution", 200, 0), ("21SymbolOfLife", "Symbol of Life", 0, 8),
			("22SymbolOfWrath", "Symbol of Wrath", 200, 0), ("23SymbolOfSpeed", "Symbol of Speed", 200, 0),
			("24SymbolOfFocus", "Symbol of Focus", 0, 8), ("33AcidLevel1", "Corrosive Potion", 150, 0),
			("35EarthquakeLevel1", "Orb of Tremor", 0, 10), ("37ConcussionBomb1", "Dwarven Bomb", 250, 0),
		};

		/// Registers the hero stats under "HeroesStats", the items under "Items" and the store's images, each set only
		/// if none is there yet (a test may register its own first).
		public static void SetUpAssets() { UnityHost.Build(RegisterSetUpAssets); }
		/// <summary>
		/// The hero check looks at the whole folder, so one hero already under HeroesStats stops
		/// all five defaults; the store images are checked one by one, so only missing ones are
		/// added.
		/// </summary>
		static void RegisterSetUpAssets()
		{
			if (Resources.LoadAll("HeroesStats").Length == 0)
				foreach (var h in SetUpHeroes)
				{
					HeroStats s = new GameObject(h.id).AddComponent<HeroStats>();
					// premiumGold copies gold, and every hero gets the same base stats: for
					// example hpMax and hpCurrent 200 at level 1, plus 20 hpMax per level.
					s.sName = h.name; s.playable = h.playable; s.gold = h.gold; s.premiumGold = h.gold; s.crystals = h.crystals;
					s.levelCurrent = 1; s.hpMax = s.hpCurrent = 200; s.hpMaxIncreasePerLevel = 20; s.damage = 20; s.damageIncreasePerLevel = 3;
					s.movement = 100; s.movementIncreasePerLevel = 5; s.armor = 4; s.armorIncreasePerLevel = 1; s.attackRange = 2;
					// The picture and both icons share one 64 by 64 texture named after the id;
					// skillPicture holds four blank textures.
					s.picture = s.iconSmall = s.iconBig = new Texture2D(64, 64) { name = h.id };
					s.skillPicture = new[] { new Texture2D(), new Texture2D(), new Texture2D(), new Texture2D() };
					UnityHost.RegisterResource("HeroesStats/" + h.id, s.gameObject);
				}
			SkillsScene.RegisterItems();
			foreach (string image in new[] { "crystals", "gold", "conversion", "offers" })
				if (Resources.Load("IAP/" + image) == null) UnityHost.RegisterResource("IAP/" + image, new Texture2D(64, 64) { name = image });
		}

		/// An item: a Skill with the parts a Skill looks up when it is made in a match.
		public static Skill Item(string id, string name, int gold, int crystals)
		{
			Skill item = Make<Skill>(id);
			// Both gold fields take the same price: ("05HealingPotion", "Healing Potion", 0, 3)
			// gives gold 0 and crystals 3; sounds has one empty slot and both team lists start
			// empty.
			item.sName = name; item.itemGold = item.itemPremiumGold = gold; item.itemCrystal = crystals; item.isItem = true;
			item.picture = new Texture2D(32, 32) { name = id }; item.itemCardImage = new Texture2D(64, 64);
			item.sounds = new AudioClip[1]; item.redTeam = new List<GameObject>(); item.blueTeam = new List<GameObject>();
			Make<SkillTargets>("Targets", item.transform);
			Make<SkillPosition>("Position", item.transform);
			Make("Effects", item.transform);
			return item;
		}

		/// Something drawn: an object with a renderer that has its own material.
		static GameObject Drawn(string name, Transform parent)
		{
			GameObject go = Make(name, parent);
			// Each drawn object gets a new material of its own, named after the object, so no two
			// share one.
			go.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = name };
			return go;
		}
		static T Drawn<T>(string name, Transform parent) where T : Component { return Drawn(name, parent).AddComponent<T>(); }

		static UIButton Button(string name, Transform parent, MonoBehaviour target, string method)
		{
			// Same wiring as the generic Button in MenuScene.cs, but this button also gets a
			// renderer through Drawn.
			UIButton b = Drawn<UIButton>(name, parent);
			b.scriptWithMethodToInvoke = target;
			b.methodToInvoke = method;
			return b;
		}

		/// A button that sends a message with an int, as the scene's slot buttons do.
		static UIButton SendButton(string name, Transform parent, GameObject target, string method, int param)
		{
			UIButton b = Drawn<UIButton>(name, parent);
			// The UIButton names SendParameters on the added component, which carries the target
			// object, method and int: the loops below give "_PlayerSlot1" the value 0 but
			// "Item01Slot" the value 1.
			EZButtonParameters p = b.gameObject.AddComponent<EZButtonParameters>();
			p.Target = target; p.methodToInvoke = method; p.parameterType = EZButtonParameters.ParameterType._int; p.paramInt = param;
			b.scriptWithMethodToInvoke = p;
			b.methodToInvoke = "SendParameters";
			return b;
		}

		/// A control's size on the screen, which the interface tutorial's mask is scaled by.
		static T Sized<T>(T sprite, float width, float height) where T : SpriteRoot
		{
			sprite.width = width;
			sprite.height = height;
			return sprite;
		}

		static UIPanel Panel(string name, Transform parent) { return Make<UIPanel>(name, parent); }

		static GameObject Prefab(GameObject go) { return UnityHost.MarkAsset(go); }

		/// A card brought in by the menu's pop-up manager, with the close button its CreatePopUp lays out, hung under the
		/// set-up's own pop-ups.
		static PopUpFrame PopUp(string name, UIPanelManager popUps, UIPanelManager setUpPopUps, params string[] buttons)
		{
			// Frame gets an empty pivot, so there is no Pivot child and no camera lookup; the
			// frame is then moved under setUpPopUps, while frame.PanelManager still holds popUps,
			// the manager it was made under.
			PopUpFrame frame = Frame(name, popUps, "", buttons);
			frame.transform.parent = setUpPopUps.transform;
			Drawn<UIButton>("SelectButton", frame.transform);
			return frame;
		}

		static partial void BuildSetUpMatch()
		{
			// Assets go first because Pack below loads "Items/" resources by path; this method
			// also relies on BuildMenu having run, since PopUpManager and Options are found by
			// name below.
			SetUpAssets();

			// The main menu's panels: "MainMenu" with the play buttons, and "SetUpMatchManager".
			UIPanelManager mainMenu = Make<UIPanelManager>("MainMenuPanelManager");
			mainMenu.initialPanel = Panel("MainMenu", mainMenu.transform);
			Transform menuPanel = mainMenu.initialPanel.transform;

			// The object name "SetUpMatchManager" is the panel name the two play buttons switch
			// to, so the two must stay equal.
			SetUpMatch setUp = Make<SetUpMatch>("SetUpMatchManager", mainMenu.transform);
			setUp.gameObject.AddComponent<UIPanel>();
			Transform root = setUp.transform;
			setUp.mainMenuPanelManager = mainMenu;
			setUp.notInPremium = new GameObject[0];
			setUp.level = Label("Level", root);
			setUp.gold = Label("Gold", root);
			setUp.crystals = Label("Crystals", root);
			setUp.storeButton = Make("StoreButton", root).transform;
			setUp.storeButtonBack = Make("StoreButtonBack", root).transform;
			// The shop caption is a SpriteText on the ShopButton object itself, not a child label.
			setUp.storeBtnText = Button("ShopButton", root, setUp, "ShowStore").gameObject.AddComponent<SpriteText>();

			// The play buttons on the main menu.
			UIBtnChangePanel campaign = Drawn<UIBtnChangePanel>("CampaignButton", menuPanel);
			// Campaign and quick match switch to the same panel; they differ only in the method
			// they name on SetUpMatch, ShowBanner or OnPlayNow.
			campaign.panelManager = mainMenu; campaign.panel = "SetUpMatchManager";
			campaign.scriptWithMethodToInvoke = setUp; campaign.methodToInvoke = "ShowBanner";
			UIBtnChangePanel quick = Drawn<UIBtnChangePanel>("QuickMatchButton", menuPanel);
			quick.panelManager = mainMenu; quick.panel = "SetUpMatchManager";
			quick.scriptWithMethodToInvoke = setUp; quick.methodToInvoke = "OnPlayNow";
			setUp.quickMatchButton = quick;
			setUp.quickMatchLocker = Drawn("Locker", quick.transform).renderer;
			setUp.quickMatchLockText = Label("LockText", quick.transform);
			Button("TutorialButton", menuPanel, setUp, "OnTutorial");

			// Set-up or real-money store.
			setUp.storePanelManager = Make<UIPanelManager>("StorePanels", root);
			// SetupPanel is the store manager's initial panel and StorePanel its second; the maps,
			// heroes and items panels live inside SetupPanel under a manager of their own.
			UIPanel setupPanel = Panel("SetupPanel", setUp.storePanelManager.transform);
			setUp.storePanelManager.initialPanel = setupPanel;
			Transform store = Panel("StorePanel", setUp.storePanelManager.transform).transform;

			setUp.panelManager = Make<UIPanelManager>("Panels", setupPanel.transform);
			UIScrollList maps = Make<UIScrollList>("MapScroller", Panel("MapsPanel", setUp.panelManager.transform).transform);
			// "HeroScrollList" is also the object name the unlock cards' buy buttons send to.
			UIScrollList heroes = Make<UIScrollList>("HeroScrollList", Panel("HeroesPanel", setUp.panelManager.transform).transform);
			UIScrollList items = Make<UIScrollList>("ItemScrollList", Panel("ItemsPanel", setUp.panelManager.transform).transform);
			Transform setupRoot = setupPanel.transform;
			setUp.playNowTex = Label("PlayNowText", Button("NextButton", setupRoot, setUp, "Next").transform);
			Button("BackButton", setupRoot, setUp, "Back");
			setUp.scrollRightArrow = Button("ScrollRight", setupRoot, setUp, "MoveActiveScrollRight").gameObject;
			setUp.scrollLeftArrow = Button("ScrollLeft", setupRoot, setUp, "MoveActiveScrollLeft").gameObject;
			// These labels and bars are kept in no field; only their names and their place under
			// SetupPanel identify them.
			foreach (string name in new[] { "HeroHUDHP", "HeroHUDName", "HeroHUDXP" }) Label(name, setupRoot);
			Make<UIProgressBar>("XPBar", setupRoot);
			Make<UIProgressBar>("HPBar", setupRoot);

			// The line-up: map, hero and item slots.
			UIPanelManager slots = Make<UIPanelManager>("SlotsPanelManager", setupRoot);
			Panel("MapSlotsPanel", slots.transform);
			Transform heroSlots = Drawn("HeroSlots", Panel("HeroSlotsPanel", slots.transform).transform).transform;
			// The SimpleSprite is added to the HeroSlots object itself, which already has a
			// renderer from Drawn, and its 360 by 120 size is what tutorial.heroesHud carries.
			SimpleSprite heroesHud = Sized(heroSlots.gameObject.AddComponent<SimpleSprite>(), 360f, 120f);
			Transform arrows = Button("HeroButtonPanel", heroSlots, setUp, "ShowHeroesPanel").transform;
			Drawn("Up", arrows);
			Drawn("Down", arrows);
			Drawn("Selected", heroSlots);
			// Three hero slots, _PlayerSlot1 to _PlayerSlot3, send 0 to 2 to
			// OnSelectCharacterSlot; the item slots below send i + 1, so Item01Slot to Item05Slot
			// send 1 to 5.
			for (int i = 0; i < 3; i++)
			{
				Transform slot = SendButton("_PlayerSlot" + (i + 1), heroSlots, setUp.gameObject, "OnSelectCharacterSlot", i).transform;
				Drawn("HeroIcon", slot);
				Label("HeroLevel", Make("BackgroundLevel", slot).transform);
			}
			Transform itemSlots = Panel("ItemSlotsPanel", slots.transform).transform;
			UIButton[] itemSlot = new UIButton[5];
			for (int i = 0; i < 5; i++)
			{
				itemSlot[i] = Sized(SendButton("Item0" + (i + 1) + "Slot", itemSlots, setUp.gameObject, "OnSelectItemSlot", i + 1), 80f, 80f);
				Drawn("Icon", itemSlot[i].transform);
				Label("QuantityText", itemSlot[i].transform);
			}
			Drawn("SelectedItemSprite", itemSlots);

			// Pop-ups on the menu's pop-up manager: the skills' descriptions and the not-enough-cash card.
			UIPanelManager popUps = GameObject.Find("PopUpManager").GetComponent<UIPanelManager>();
			// They hang under a panel manager of their own, made after SetUpMatch: it hides them at start, once SetUpMatch
			// has found them by name.
			UIPanelManager setUpPopUps = Make<UIPanelManager>("SetUpPopUps", popUps.transform);
			setUpPopUps.deactivateAllButInitialAtStart = true;
			UIButton[] skillSlot = new UIButton[4];
			// Pop-up i is built before slot i so the slot can target it: Skill03Slot names
			// OnSelect on SkillPopUp2, since pop-ups count from 0 and slot names from 1. The slots
			// hang under HeroSlots.
			for (int i = 0; i < 4; i++)
			{
				PopUpFrame skillPopUp = PopUp("SkillPopUp" + i, popUps, setUpPopUps);
				skillSlot[i] = Sized(Button("Skill0" + (i + 1) + "Slot", heroSlots, skillPopUp, "OnSelect"), 64f, 64f);
				Drawn("Icon", skillSlot[i].transform);
				Make<UIProgressBar>("SkillLevelBar", skillSlot[i].transform);
			}
			// NotEnoughCash gets no buttons from specs, only the SelectButton that PopUp adds.
			PopUp("NotEnoughCash", popUps, setUpPopUps);

			// The set-up's empty line-up entries.
			setUp.emptyPlayer = Prefab(Make("EmptyPlayer")).AddComponent<HeroStats>();
			setUp.emptyPlayer.sName = "Empty";
			setUp.emptyItem = Item("EmptyItem", "Empty", 0, 0);
			// The Skill itself is kept on SetUpMatch, so MarkAsset's return value is not used
			// here.
			Prefab(setUp.emptyItem.gameObject);

			// One ListEnd object is the lastItem of all three lists.
			GameObject listEnd = Prefab(Make("ListEnd"));

			MapInformation mapInfo = maps.gameObject.AddComponent<MapInformation>();
			// Both map file fields point at one Maps.xml read now, and the list's full-version
			// card comes from MenuScene.cs.
			mapInfo.mapsFile = mapInfo.mapsPremiumFile = Text("Maps.xml");
			mapInfo.mapTemplate = MapCard();
			mapInfo.lastItem = listEnd;
			mapInfo.buyFullVersionListObject = FullVersionCard();

			HeroInformation heroInfo = heroes.gameObject.AddComponent<HeroInformation>();
			heroInfo.heroTemplate = HeroCard();
			heroInfo.lastItem = listEnd;
			heroInfo.enableUnlockAllHeroes = true;
			heroInfo.unlockAllHeroesTemplate = UnlockCard("UnlockAllHeroesCard", false, "UnlockAllHeroes");
			// The Pill Bug card is the single-hero variant; both cards send their method name to
			// HeroScrollList.
			heroInfo.pillbugUnlockCard = UnlockCard("PillbugCard", true, "Unlockbillbug");

			ItemInformation itemInfo = items.gameObject.AddComponent<ItemInformation>();
			itemInfo.template = ItemCard();
			itemInfo.lastItem = listEnd;
			// Each pack pairs items with counts by position: the ATTACKER pack, an object named
			// "ATTACKERPack", holds 3 Fine Weapon and 2 Superior Weapon.
			itemInfo.powerUpPacks = new[]
			{
				Pack(ItemPackage.Kind.ATTACKER, "07FineWeapon", 3, "08SuperiorWeapon", 2),
				Pack(ItemPackage.Kind.HEALER, "04MinorHealingPotion", 3, "05HealingPotion", 2),
				Pack(ItemPackage.Kind.LEADER, "21SymbolOfLife", 2, "24SymbolOfFocus", 2),
			};

			IAPItemInformation storeInfo = Make<UIScrollList>("IAPScrollList", store).gameObject.AddComponent<IAPItemInformation>();
			// All three store file fields share one IAPItems.xml asset.
			storeInfo.textItemsFile = storeInfo.textItemsFilePremium = storeInfo.textItemsFilePremiumMoveEnd = Text("IAPItems.xml");
			storeInfo.iapItemTemplate = StoreRow();

			ListsReferences lists = Make<ListsReferences>("ListsReferences");
			lists.heroScrollList = heroes.gameObject;
			lists.itemScrollList = items.gameObject;
			// Find returns null if BuildMenu has not made the Options object yet.
			lists.optionsAnchor = GameObject.Find("Options");

			InterfaceTutorial tutorial = Make<InterfaceTutorial>("InterfaceTutorial");
			tutorial.interfaceHighLights = Make("InterfaceHighlights").transform;
			Drawn("Mask", tutorial.interfaceHighLights);
			tutorial.tutorialPopUp = PopUp("TutorialPopUp", popUps, setUpPopUps, "Next:NextPass");
			// Frame named this button "Next" under its "Buttons" row and targeted the frame; this
			// retargets it so NextPass goes to InterfaceTutorial. The path holds only because the
			// pop-up has no Pivot child.
			tutorial.tutorialPopUp.transform.Find("Buttons/Next").GetComponent<UIButton>().scriptWithMethodToInvoke = tutorial;
			tutorial.mapScrollList = maps;
			tutorial.heroesHud = heroesHud;
			// The tutorial's skill and item highlights use the first slot of each row, sized 64 by
			// 64 and 80 by 80 above.
			tutorial.skillHud = skillSlot[0];
			tutorial.itemHud = itemSlot[0];
		}

		/// A card's select button: a UIButton and the GUIButtonState it calls, with its caption.
		static GUIButtonState SelectButton(Transform card)
		{
			// The GUIButtonState sits on a drawn UIButton named SelectButton, with its caption as
			// a child named Text; callers keep the state, not the button.
			GUIButtonState state = Drawn<UIButton>("SelectButton", card).gameObject.AddComponent<GUIButtonState>();
			state.text = Label("Text", state.transform);
			return state;
		}

		static GameObject MapCard()
		{
			// A map template with three badge bars, two objective ticks, a 256 by 128 image and
			// three 128 by 128 textures named source, timeAttack and survival.
			MapSelectionTemplate card = Make<MapSelectionTemplate>("MapCard");
			Transform t = card.transform;
			card.mapName = Label("Name", t);
			card.objective1 = Label("Objectives", t);
			card.subMissions = Label("SubMissions", t);
			card.image = Sized(Drawn<SimpleSprite>("Image", t), 256f, 128f);
			card.badge0 = Make<UIProgressBar>("Badge0", t);
			card.badge1 = Make<UIProgressBar>("Badge1", t);
			card.badge2 = Make<UIProgressBar>("Badge2", t);
			card.objectiveTick1 = Make<UIProgressBar>("Tick1", t);
			card.objectiveTick2 = Make<UIProgressBar>("Tick2", t);
			card.selectButton = SelectButton(t);
			card.secondaryObjectives = Sized(Drawn<UIButton>("SecondaryObjectives", t), 200f, 40f);
			card.sourceImage = new Texture2D(128, 128) { name = "source" };
			card.timeAttackImage = new Texture2D(128, 128) { name = "timeAttack" };
			card.survivalImage = new Texture2D(128, 128) { name = "survival" };
			card.locked = Drawn("Locked", t).transform;
			return Prefab(card.gameObject);
		}

		static GameObject HeroCard()
		{
			HeroSelectionTemplate card = Make<HeroSelectionTemplate>("HeroCard");
			Transform t = card.transform;
			card.movementBar = Make<UIProgressBar>("MovementBar", t);
			card.armorBar = Make<UIProgressBar>("ArmorBar", t);
			card.hpBar = Make<UIProgressBar>("HPBar", t);
			card.damageBar = Make<UIProgressBar>("DamageBar", t);
			card.rangeBar = Make<UIProgressBar>("RangeBar", t);
			card.heroName = Label("Name", t);
			card.heroLevel = Label("Level", t);
			card.heroHP = Label("HP", t);
			card.heroMovement = Label("Movement", t);
			card.heroDamage = Label("Damage", t);
			card.heroArmor = Label("Armor", t);
			card.heroRange = Label("Range", t);
			card.heroIcon = Drawn<SimpleSprite>("Icon", t);
			card.buttonState = SelectButton(t);
			card.gold = Drawn("GoldIcon", t).transform;
			card.crystal = Drawn("CrystalIcon", t).transform;
			card.price = Label("Price", t);
			card.levelUpHeroButton = Drawn<UIButton>("LevelUpButton", t).transform;
			// The level-up price and text hang under the level-up button, and the featured text
			// under Featured.
			card.levelUpPrice = Label("LevelUpPrice", card.levelUpHeroButton);
			card.levelUpText = Label("LevelUpText", card.levelUpHeroButton);
			card.locked = Drawn<UIButton>("Locked", t);
			card.featured = Drawn("Featured", t).transform;
			card.featuredText = Label("FeaturedText", card.featured);
			return Prefab(card.gameObject);
		}

		/// The unlock-all or Pill Bug card; its button sends the purchase to the hero list by name.
		static GameObject UnlockCard(string name, bool singleHero, string method)
		{
			UnlockHeroesTemplate card = Make<UnlockHeroesTemplate>(name);
			card.singleHero = singleHero;
			card.title = Label("Title", card.transform);
			card.price = Label("Price", card.transform);
			UIButton buy = Drawn<UIButton>("BuyButton", card.transform);
			EZButtonParameters send = buy.gameObject.AddComponent<EZButtonParameters>();
			// The buy button targets the parameters component, which sends the method by name to
			// the object called "HeroScrollList", the hero list made in BuildSetUpMatch; renaming
			// that list leaves the card with no receiver.
			send.gameObjectName = "HeroScrollList";
			send.methodToInvoke = method;
			buy.scriptWithMethodToInvoke = send;
			buy.methodToInvoke = "SendParameters";
			return Prefab(card.gameObject);
		}

		static GameObject ItemCard()
		{
			ItemTemplate card = Make<ItemTemplate>("ItemCard");
			Transform t = card.transform;
			card.itemName = Label("Name", t);
			card.itemDescription = Label("Description", t);
			card.quantity = Label("Quantity", t);
			card.price = Label("Price", t);
			card.icon = Drawn<SimpleSprite>("Icon", t);
			card.image = Drawn<SimpleSprite>("Image", t);
			card.crystalIcon = Drawn("CrystalIcon", t).transform;
			card.goldIcon = Drawn("GoldIcon", t).transform;
			card.featuredItem = Drawn("Featured", t).transform;
			card.featuredText = Label("FeaturedText", card.featuredItem);
			card.buttonState = SelectButton(t);
			return Prefab(card.gameObject);
		}

		static ItemPackage Pack(ItemPackage.Kind kind, string item1, int quantity1, string item2, int quantity2)
		{
			ItemPackage pack = Make<ItemPackage>(kind + "Pack");
			pack.packKind = kind;
			// Each id is loaded by path from "Items/", so it must be registered before Pack runs.
			pack.itemsInPack = new[] { Resources.Load<GameObject>("Items/" + item1).GetComponent<Skill>(), Resources.Load<GameObject>("Items/" + item2).GetComponent<Skill>() };
			pack.packQuantity = new[] { quantity1, quantity2 };
			pack.labels = new[] { Label("Label1", pack.transform), Label("Label2", pack.transform) };
			pack.title = Label("Title", pack.transform);
			pack.text = Label("Text", Button("BuyButton", pack.transform, pack, "BuyPackage").transform);
			// The pack object is marked through Prefab, and its BuyPackage button targets the pack
			// itself.
			Prefab(pack.gameObject);
			return pack;
		}

		/// A row of the real-money store: two offers, each with its text, image, button and free-offer label.
		static GameObject StoreRow()
		{
			IAPItemTemplate row = Make<IAPItemTemplate>("StoreRow");
			Transform t = row.transform;
			row.iDescription1 = Label("Description1", t);
			row.iImage1 = Drawn<SimpleSprite>("Image1", t);
			row.button1 = Drawn<UIButton>("Button1", t);
			// The button captions are children named Text and are kept in no field, unlike the
			// descriptions and free-offer labels.
			Label("Text", row.button1.transform);
			row.freeText1 = Label("FreeText1", t);
			row.iDescription2 = Label("Description2", t);
			row.iImage2 = Drawn<SimpleSprite>("Image2", t);
			row.button2 = Drawn<UIButton>("Button2", t);
			Label("Text", row.button2.transform);
			row.freeText2 = Label("FreeText2", t);
			return Prefab(row.gameObject);
		}
	}
}
