// The match, as the engine would load it from the game's scene files: initialScene's objects (cameras, HUD, pause,
// post-match, pop-ups, managers), the map that SceneInitializer loads additively under MapInfoLoader.unityMap, and the
// hero and minion prefabs in Resources "Heroes" and "Minions". Only what the scripts look up or have wired; blank
// placeholders stand for art.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>
		/// Implements the partial method that Scenes declares. In C#, if no part of a partial void
		/// method has a body, calls to it are dropped, so this body is what makes Scenes reach
		/// MatchScene.Build.
		/// </summary>
		static partial void BuildMatch() { MatchScene.Build(); }
	}

	/// <summary>
	/// Builds initialScene and registers everything the match loads later. All helpers funnel
	/// through Scenes.Make and Scenes.Label, so the names passed to them are the names scripts find
	/// the objects by.
	/// </summary>
	public static class MatchScene
	{
		/// The heroes in Resources "Heroes", in the order of the heroes' AutoID (the index SetUpMatch saves).
		public static readonly string[] HeroNames = Array.ConvertAll(Scenes.SetUpHeroes, h => h.id);
		public static readonly string[] MinionNames = { "MinionBlue", "MinionRed" };

		/// initialScene: registers the prefabs and the map's scene the first time, then builds the scene's objects.
		public static void Build()
		{
			// Must come before the Heroes01 loop below, which loads the hero prefabs back through
			// Resources.Load.
			RegisterPrefabs();
			// Stores Map as the builder for the scene named by MapInfoLoader.unityMap, so the
			// map's objects are made only when that scene is loaded, not here.
			UnityHost.RegisterScene(MapInfoLoader.unityMap, Map);

			// The AudioManager and its music source sit on separate objects; the manager holds the
			// source by reference.
			Make<AudioManager>("AudioManager").music = Make<AudioSource>("Music");
			Camera main = Make<Camera>("MainCamera");
			// Unity's Camera.main returns the first enabled camera tagged "MainCamera", so this
			// tag is what makes it the main camera.
			main.tag = "MainCamera";
			main.gameObject.AddComponent<SmoothFollow>();
			Make<Camera>("MinimapCamera");
			AIStats stats = Make<AIStats>("AIStats");
			stats.goldPerHero = 20;
			stats.goldPerMinion = 2;
			stats.goldPerTower = 30;
			Make<InputController>("InputManager");
			Make<ItemManager>("ItemManager");
			// An object with no component, made only so it can be found by name.
			Make("Targets");
			Make<TutorialManager>("TutorialManager");

			Camera gui = Make<Camera>("GUICamera");
			GameObject hud = Make("HUDPanel", gui.transform);
			Hud(hud.transform);
			// The pause window exists before the pause button so the button can be wired to it.
			// Both this button and the window's own Resume button call Pause on the same Options.
			Options pause = Pause(gui.transform);
			Button("BtnPause", hud.transform, pause, "Pause");
			PopUps(gui);
			Store(gui);
			// Built before SceneInitializer so it can be handed over as init.postMatch, and so the
			// quit button can be placed inside its window.
			PostMatch post = PostMatchWindow(gui.transform);

			SceneInitializer init = Make<SceneInitializer>("SceneInitializer");
			init.hudCamera = gui.gameObject;
			init.postMatch = post;
			// Two 1×1 textures, blue first and red second.
			init.xMap = new[] { new Texture2D(1, 1) { name = "xBlue" }, new Texture2D(1, 1) { name = "xRed" } };
			init.feedbackMessagesLabel = Label("FeedbackMessages", hud.transform);
			// The editor's list holds one entry per slot; InitializeScene puts the saved heroes in them.
			for (int i = 0; i < 3; i++) init.Heroes01.Add((GameObject)Resources.Load("Heroes/" + HeroNames[i]));
			Button("BtnQuit", post.transform, init, "QuitMatch");
			SkillsScene.Build();
			TutorialScene.Build();
		}

		/// The hero and minion prefabs, registered once per run of the engine.
		public static void RegisterPrefabs()
		{
			// Checks only the first hero. If it loads, the whole set counts as registered, so a
			// later Build does not register the prefabs a second time.
			if (Resources.Load("Heroes/" + HeroNames[0]) != null) return;
			// Only "03Soultaker" is built as ranged, which gives it an Ammunition prefab.
			foreach (string name in HeroNames) UnityHost.RegisterResource("Heroes/" + name, Hero(name, name == "03Soultaker"));
			UnityHost.RegisterResource("Minions/MinionBlue", Minion("MinionBlue", AIStats.MinionSide.BLUE));
			UnityHost.RegisterResource("Minions/MinionRed", Minion("MinionRed", AIStats.MinionSide.RED));
			SkillsScene.RegisterPrefabs();
		}

		#region prefabs
		/// Builds objects as a prefab: none of them wakes, and they are kept out of the scene.
		static GameObject Prefab(Func<GameObject> make)
		{
			// go is assigned inside the lambda, so the value returned is non-null only if
			// UnityHost.Build runs the lambda before it returns. What is returned is MarkAsset's
			// result, not make's result.
			GameObject go = null;
			UnityHost.Build(() => go = UnityHost.MarkAsset(make()));
			return go;
		}

		/// A hero: what AttributesController, SkillController, HealthManager, Brain and the skills look up on it.
		/// skills: the four skill prefabs (plain ones when not given); ranged heroes shoot Ammunition.
		public static GameObject Hero(string name, bool ranged = false, GameObject[] skills = null)
		{
			// Skill and ammo prefabs are built here, outside the hero's Prefab call, so each one
			// is a separate prefab that the hero only refers to. Default skill names follow the
			// hero, for example "03SoultakerSkill0" up to "03SoultakerSkill3".
			if (skills == null)
			{
				skills = new GameObject[4];
				for (int i = 0; i < 4; i++) skills[i] = Skill(name + "Skill" + i);
			}
			GameObject ammo = ranged ? Ammo(name + "Shot") : null;
			return Prefab(() =>
			{
				// Every hero prefab is put on the BlueSide layer. SkillFeedback and SkillTargets
				// decide a side from this layer.
				GameObject hero = Character(name, "Hero", LayerMask.NameToLayer("BlueSide"), ammo);
				HeroStats stats = HeroStatsOf(name);
				AttributesController att = hero.GetComponent<AttributesController>();
				// The stats object is attached before LoadHeroStats is called.
				att.heroStats = stats;
				att.LoadHeroStats();
				// One cooldown entry per skill slot, matching the four entries in the skills
				// array.
				att.cooldownSkills = new float[4];
				att.cooldownToCast = new float[4];
				att.darkMaterial = new Material { name = "Dark" };
				// Character gives "Graphics" a SkinnedMeshRenderer. GetComponent<Renderer> finds
				// it because SkinnedMeshRenderer derives from Renderer.
				att.heroRenderer = hero.transform.Find("Graphics").GetComponent<Renderer>();
				foreach (string fx in new[] { "levelup", "stun", "altarEffect" }) Make(fx, hero.transform.Find("Graphics"));
				GameObject feedback = Make("Feedback", hero.transform);
				// Makes six children of "Feedback": SelectionRed, SelectionRedTower,
				// SelectionRedSource, then the same three for Blue.
				foreach (string side in new[] { "Red", "Blue" })
					foreach (string kind in new[] { "", "Tower", "Source" }) Make("Selection" + side + kind, feedback.transform);
				Make<AnchorPivot>("CameraTarget", hero.transform).pivotPosition = AnchorPivot.PivotPosition.cameraTarget;
				Make<AnchorPivot>("Head", hero.transform).pivotPosition = AnchorPivot.PivotPosition.head;
				hero.AddComponent<Interaction_Chase>();
				hero.AddComponent<Brain>();
				// The skill-state arrays are sized 4 to match the skills array.
				SkillController skillController = hero.AddComponent<SkillController>();
				skillController.skill = skills;
				skillController.skillLevels = new int[4];
				skillController.maxSkillLevels = new int[4];
				skillController.skillState = new SkillController.state[4];
				// The hero now carries two FSMs. GetComponent returns the first one, the one
				// Character added, and that one is named "AI"; the one just added is named
				// "Player".
				PlayMakerFSM player = hero.AddComponent<PlayMakerFSM>();
				player.FsmName = "Player";
				PlayMakerFSM ai = hero.GetComponent<PlayMakerFSM>();
				ai.FsmName = "AI";
				foreach (PlayMakerFSM fsm in new[] { ai, player })
				{
					// Both FSMs get the same respawn time and isValid flag, so the values match
					// whichever FSM is running.
					fsm.FsmVariables.GetFsmFloat("timeToRespawn").Value = 10f;
					fsm.FsmVariables.GetFsmBool("isValid").Value = true;
				}
				return hero;
			});
		}

		/// HeroStats as the hero prefab refers to it; values are placeholders of the right kind.
		static HeroStats HeroStatsOf(string name)
		{
			// Made with no parent, so the stats object is marked as an asset on its own, at the
			// end of this method. The name must be one of the SetUpHeroes ids; any other name
			// finds no entry.
			HeroStats s = Make<HeroStats>(name + "Stats");
			s.sName = Array.Find(Scenes.SetUpHeroes, h => h.id == name).name;
			// Chained assignment: hpMax and hpCurrent both become 400.
			s.hpMax = s.hpCurrent = 400;
			s.hpMaxIncreasePerLevel = 40;
			s.damage = 30;
			s.damageIncreasePerLevel = 3;
			s.armor = 5;
			s.armorIncreasePerLevel = 1;
			s.movement = 350;
			s.movementIncreasePerLevel = 5;
			s.abilityRegeneration = 1;
			s.abilityRegenerationIncreasePerLevel = 0.1f;
			s.attackRange = 2;
			s.attackIncreasePerLevel = 0.1f;
			s.viewRange = 10;
			s.chaseRange = 15;
			s.levelCurrent = 1;
			s.xpNextLevel = 100;
			// Writes into skillPicture and sepiaSkillPicture at indexes 0 to 3, so HeroStats must
			// already hold arrays of at least four entries.
			for (int i = 0; i < 4; i++)
			{
				s.skillPicture[i] = new Texture2D(1, 1) { name = name + "Skill" + i };
				s.sepiaSkillPicture[i] = new Texture2D(1, 1) { name = name + "Skill" + i + "Gray" };
			}
			s.iconSmall = new Texture2D(1, 1) { name = name + "Icon" };
			// iconBig and picture share the same texture as iconSmall.
			s.iconBig = s.picture = s.iconSmall;
			UnityHost.MarkAsset(s.gameObject);
			return s;
		}

		/// A minion of a side (its layer and minionSide).
		public static GameObject Minion(string name, AIStats.MinionSide side)
		{
			return Prefab(() =>
			{
				// Only RED maps to RedSide; any other side value gets BlueSide.
				int layer = LayerMask.NameToLayer(side == AIStats.MinionSide.RED ? "RedSide" : "BlueSide");
				GameObject minion = Character(name, "Minion", layer, null);
				AttributesController att = minion.GetComponent<AttributesController>();
				// The enum is stored in the int field by its numeric value.
				att.minionSide = (int)side;
				att.sName = "Minion";
				att.hpMax = att.hpCurrent = 60;
				att.hpMaxIncreasePerLevel = 10;
				att.damage = 8;
				att.damageIncreasePerLevel = 1;
				att.armor = 1;
				att.armorIncreasePerLevel = 0.5f;
				att.movement = 280;
				att.attackRange = 1.5f;
				att.viewRange = 6;
				att.levelCurrent = 1;
				return minion;
			});
		}

		/// What heroes and minions share: the unit's body, FSM, health bar, minimap mark, sound, ranges and target.
		static GameObject Character(string name, string tag, int layer, GameObject ammo)
		{
			GameObject unit = Make(name);
			unit.tag = tag;
			unit.layer = layer;
			// The Rigidbody also matters for skills: Unity sends trigger messages only when a
			// Rigidbody is on one side of the contact, and the skill areas carry none, so the
			// units' Rigidbody is what lets SkillTargets see them.
			unit.AddComponent<SphereCollider>();
			unit.AddComponent<Rigidbody>();
			AttributesController att = unit.AddComponent<AttributesController>();
			// Only ranged units get an entry in lstAmmunition, and that list must already exist on
			// AttributesController.
			if (ammo != null) att.lstAmmunition.Add(ammo.GetComponent<Ammunition>());
			unit.AddComponent<HealthManager>();
			unit.AddComponent<SteeringAgentComponent>();
			unit.AddComponent<ColliderAttack>();
			// The unit's first PlayMakerFSM. Hero later finds this one again and names it "AI".
			unit.AddComponent<PlayMakerFSM>().FsmVariables.GetFsmBool("isValid").Value = true;
			// The material is named after the unit, so each unit's renderer has a material of its
			// own.
			Make<Animation>("Graphics", unit.transform).gameObject.AddComponent<SkinnedMeshRenderer>().sharedMaterial = new Material { name = name };
			Sprite("x_minimap", unit.transform);
			Make<AudioSource>("SoundEffect", unit.transform);
			// Two trigger spheres as children, so the unit's attack range and view range are
			// separate colliders from its body.
			Make<SphereCollider>("AttackRange", unit.transform).isTrigger = true;
			Make<SphereCollider>("ViewRange", unit.transform).isTrigger = true;
			Make("target", unit.transform);
			HealthBarOf(unit.transform);
			return unit;
		}

		static void HealthBarOf(Transform unit)
		{
			// The health bar's renderer, progress bar and level label all sit on the "HealthBar"
			// object or under it.
			HealthBar bar = Make<HealthBar>("HealthBar", unit);
			bar.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "HealthBar" };
			bar.progressBar = bar.gameObject.AddComponent<UIProgressBar>();
			bar.levelText = Label("Level", bar.transform);
		}

		/// A skill prefab: a root holding the Skill's object, with its trigger area "TargetsPosition" and its effects
		/// under "Effects". add puts a hero's own skill script on the Skill's object.
		public static GameObject Skill(string name, Skill.typePosition position = global::Skill.typePosition.HeroLocal, Action<GameObject> add = null)
		{
			return Prefab(() =>
			{
				// The layout is root → "<name>Skill" (Skill) → "TargetsPosition" and "Effects".
				// SkillPosition walks up from its parent, so it finds the Skill one level up and
				// moves that object, carrying the area and its effects. SkillTargets walks up from
				// its own object and finds the same Skill.
				GameObject root = Make(name);
				Skill skill = Make<Skill>(name + "Skill", root.transform);
				skill.sName = name;
				skill.positionType = position;
				// The team lists start empty rather than null. SkillTargets would create them on
				// first contact anyway.
				skill.redTeam = new List<GameObject>();
				skill.blueTeam = new List<GameObject>();
				skill.sounds = new AudioClip[1];
				skill.picture = new Texture2D(1, 1) { name = name };
				skill.grayPicture = new Texture2D(1, 1) { name = name + "Gray" };
				GameObject area = Make("TargetsPosition", skill.transform);
				area.AddComponent<SkillPosition>();
				// SkillTargets' trigger callbacks fire only for a trigger collider on its own
				// object, so the collider shares the area's object.
				area.AddComponent<SphereCollider>().isTrigger = true;
				area.AddComponent<SkillTargets>();
				area.AddComponent<AudioSource>();
				// effectValue gets eight slots.
				Make<SkillEffect>("Effect", Make("Effects", skill.transform).transform).effectValue = new float[8];
				// Runs inside the Prefab build, so a component added here becomes part of the
				// prefab.
				if (add != null) add(skill.gameObject);
				return root;
			});
		}

		/// A projectile for a ranged unit or a tower.
		public static GameObject Ammo(string name)
		{
			return Prefab(() =>
			{
				Ammunition ammo = Make<Ammunition>(name);
				ammo.speed = 20;
				ammo.gameObject.AddComponent<SphereCollider>().isTrigger = true;
				return ammo.gameObject;
			});
		}
		#endregion

		#region map
		/// The map: the spawn controller with its lanes, waypoints and spawn points, the heroes' spawn points, the ground,
		/// and each side's nexus, towers and altar. Blue's base is at z -40, red's at z +40; lane A runs at x -20, lane B at x +20.
		public static void Map()
		{
			// A 1-unit-high box centred at y -0.5 puts the ground's top at y 0. That matches
			// SkillPosition.AimedPoint, which sets the aimed point's height to 0.
			BoxCollider ground = Make<BoxCollider>("Ground");
			ground.gameObject.layer = LayerMask.NameToLayer("Ground");
			ground.size = new Vector3(200, 1, 200);
			Place(ground.gameObject, new Vector3(0, -0.5f, 0));

			SpawnMinion spawn = Make<SpawnMinion>("SpawnController");
			GameObject lanes = Make("Lanes", spawn.transform);
			// Lane 1 runs at x -20 and lane 2 at x +20, each with its own waypoints.
			Lane("LaneA", 1, -20, lanes.transform);
			Lane("LaneB", 2, 20, lanes.transform);
			GameObject points = Make("SpawnPoints", spawn.transform);
			// Minion spawn points sit at z ±36, just in front of each nexus at z ±40.
			SpawnPoints("LaneBlueA", -20, -36, points.transform);
			SpawnPoints("LaneBlueB", 20, -36, points.transform);
			SpawnPoints("LaneRedA", -20, 36, points.transform);
			SpawnPoints("LaneRedB", 20, 36, points.transform);
			for (int i = 1; i <= 3; i++)
			{
				// i*2-4 gives x -2, 0 and 2 for spawns 1 to 3. That is within 6 of each altar's
				// centre at (0, 0, ±44), so heroes appear inside their altar's trigger.
				Place(Make("BlueSpawn" + i), new Vector3(i * 2 - 4, 0, -44));
				Place(Make("RedSpawn" + i), new Vector3(i * 2 - 4, 0, 44));
			}

			// Nexus at z ±40, towers at z ±16, one tower per lane and side.
			Nexus("NexusBlue", "Blue", new Vector3(0, 0, -40));
			Nexus("NexusRed", "Red", new Vector3(0, 0, 40));
			Tower("TowerBlueA", "Blue", new Vector3(-20, 0, -16));
			Tower("TowerBlueB", "Blue", new Vector3(20, 0, -16));
			Tower("TowerRedA", "Red", new Vector3(-20, 0, 16));
			Tower("TowerRedB", "Red", new Vector3(20, 0, 16));
			Altar("AltarRegenerationBlue", AltarRegeneration.AltarSide.Blue, new Vector3(0, 0, -44));
			Altar("AltarRegenerationRed", AltarRegeneration.AltarSide.Red, new Vector3(0, 0, 44));
		}

		/// waypoint0 at red's end to waypoint4 at blue's, each a trigger.
		static void Lane(string name, int number, float x, Transform parent)
		{
			GameObject lane = Make(name, parent);
			// z = 32 - i*16 gives 32, 16, 0, -16 and -32, so waypoint0 is at red's end and
			// waypoint4 at blue's.
			for (int i = 0; i < 5; i++)
			{
				LaneWaypoint waypoint = Make<LaneWaypoint>("waypoint" + i, lane.transform);
				waypoint.laneNumber = number;
				waypoint.gameObject.AddComponent<BoxCollider>().isTrigger = true;
				Place(waypoint.gameObject, new Vector3(x, 0, 32 - i * 16));
			}
			lane.AddComponent<LaneWaypointController>();
		}

		static void SpawnPoints(string name, float x, float z, Transform parent)
		{
			GameObject group = Make(name, parent);
			// Five points spaced one unit apart. For x -20 they run from -22 to -18.
			for (int i = 0; i < 5; i++) Place(Make("Point" + i, group.transform), new Vector3(x + i - 2, 0, z));
		}

		static void Nexus(string name, string side, Vector3 at)
		{
			// Nexus: 2000 HP, 0 damage.
			AttributesController att = Structure(name, "Nexus", side, at, 2000, 0);
			Nexus nexus = att.gameObject.AddComponent<Nexus>();
			nexus.sourcePivots = new List<Transform>();
			nexus.sourceStatic = Make("Static", att.transform);
			Sprite("Model", nexus.sourceStatic.transform);
			nexus.sourceAnim = Make("Destroyed", att.transform);
			Make<Animation>("Model", nexus.sourceAnim.transform).gameObject.AddComponent<MeshRenderer>();
			Make("Point", Make("Pivots", att.transform).transform);
		}

		static void Tower(string name, string side, Vector3 at)
		{
			// Tower: 800 HP, 40 damage.
			AttributesController att = Structure(name, "Tower", side, at, 800, 40);
			TowerBehaviour tower = Make<TowerBehaviour>("Radar", att.transform);
			// The radar is a child of the tower, and Place sets its world position to the tower's
			// own position, so it sits on the tower. Its layer is TriggerBlue or TriggerRed.
			Place(tower.gameObject, at);
			tower.gameObject.layer = LayerMask.NameToLayer("Trigger" + side);
			tower.gameObject.AddComponent<SphereCollider>().radius = 9;
			tower.GetComponent<SphereCollider>().isTrigger = true;
			// Each tower builds its own shot prefab, for example "TowerBlueAShot".
			tower.lstAmmunition.Add(Ammo(name + "Shot").GetComponent<Ammunition>());
			tower.Shooter = Make("Shooter", tower.transform).transform;
			tower.radial = Make<Animation>("Radial", tower.transform).gameObject;
			tower.towerStatic = Make("Static", att.transform);
			Sprite("Model", tower.towerStatic.transform);
			tower.towerAnim = Make("Destroyed", att.transform);
			Make<Animation>("Model", tower.towerAnim.transform).gameObject.AddComponent<MeshRenderer>();
		}

		static AttributesController Structure(string name, string tag, string side, Vector3 at, int hp, float damage)
		{
			GameObject go = Make(name);
			go.tag = tag;
			// For example "BlueStructures" or "RedStructures".
			go.layer = LayerMask.NameToLayer(side + "Structures");
			Place(go, at);
			go.AddComponent<BoxCollider>();
			AttributesController att = go.AddComponent<AttributesController>();
			att.sName = name;
			att.hpMax = att.hpCurrent = hp;
			att.damage = damage;
			att.armor = 5;
			att.levelCurrent = 1;
			go.AddComponent<HealthManager>();
			go.AddComponent<PlayMakerFSM>().FsmVariables.GetFsmBool("isValid").Value = true;
			Make<Animation>("Graphics", go.transform);
			Sprite("x_minimap", go.transform);
			HealthBarOf(go.transform);
			return att;
		}

		static void Altar(string name, AltarRegeneration.AltarSide side, Vector3 at)
		{
			// Restores 5 HP per tick once a second (effectFrequency 1) within a trigger of radius
			// 6.
			AltarRegeneration altar = Make<AltarRegeneration>(name);
			altar.altarTeam = side;
			altar.effectFrequency = 1;
			altar.effectHP = 5;
			altar.gameObject.AddComponent<SphereCollider>().radius = 6;
			altar.GetComponent<SphereCollider>().isTrigger = true;
			Place(altar.gameObject, at);
		}
		#endregion

		#region interface
		/// The HUD: hero slots, skill and item slots, the selected hero's name, HP and XP, the store button.
		static void Hud(Transform hud)
		{
			// Slot names follow fixed patterns: _PlayerSlot1 to 3, Skill01Slot to Skill04Slot,
			// Item01Slot to Item05Slot.
			GameObject slots = Make("HeroSlots", hud);
			Make("Selected", slots.transform);
			for (int i = 1; i <= 3; i++)
			{
				GameObject slot = Make("_PlayerSlot" + i, slots.transform);
				// A null target and an empty method give a button that is drawn but calls nothing.
				Button("HeroIcon", slot.transform, null, "");
				Label("HeroLevel", Make("BackgroundLevel", slot.transform).transform);
				Label("RespawnHero", slot.transform);
				Sprite("RespawnBlackScreen", slot.transform);
				Sprite("LevelUp", slot.transform);
				Sprite("NearDeath", slot.transform);
			}
			for (int i = 1; i <= 4; i++)
			{
				GameObject slot = Make("Skill0" + i + "Slot", hud);
				Sprite("Icon", slot.transform);
				Make<UIProgressBar>("Cooldown", slot.transform);
				Sprite("LevelUp", slot.transform);
				Make<UIProgressBar>("SkillLevelBar", slot.transform);
				Sprite("Cancel", slot.transform);
			}
			for (int i = 1; i <= 5; i++)
			{
				GameObject slot = Make("Item0" + i + "Slot", hud);
				Sprite("Icon", slot.transform);
				Make<UIProgressBar>("Cooldown", slot.transform);
				Sprite("Cancel", slot.transform);
				Label("Quantity", slot.transform);
			}
			Label("HeroHUDName", hud);
			Label("HeroHUDHP", hud);
			Label("HeroHUDXP", hud);
			Make<UIProgressBar>("HPBar", hud);
			Make<UIProgressBar>("XPBar", hud);
			Label("Text", Button("BtnStore", Make("GameStore", hud).transform, null, "").transform);
		}

		/// The pause window: Options in pause mode, with its stats, objectives and hint, Resume and Main Menu.
		static Options Pause(Transform gui)
		{
			// isPause is set here, on a window made under the GUI camera.
			Options options = Make<Options>("Pause", gui);
			options.isPause = true;
			options.spriteSoundFXOn = Sprite("SoundOn", options.transform);
			options.spriteSoundFXOff = Sprite("SoundOff", options.transform);
			options.spriteMusicOn = Sprite("MusicOn", options.transform);
			options.spriteMusicOff = Sprite("MusicOff", options.transform);
			options.languageButton = Make("BtnLanguage", options.transform);
			options.switchQualityBtn = Make("BtnQuality", options.transform);
			options.yourMissionTitle = Label("YourMissionTitle", options.transform);
			options.subMissionsTitle = Label("SubMissionsTitle", options.transform);
			options.statsTitle = Label("StatsTitle", options.transform);
			options.hintTitle = Label("HintTitle", options.transform);
			options.hint = Label("Hint", options.transform);
			options.objective0 = Label("Objective0", options.transform);
			options.objective1 = Label("Objective1", options.transform);
			options.minionsKilled = Label("MinionsKilled", options.transform);
			options.towersDestroyed = Label("TowersDestroyed", options.transform);
			options.heroesKilled = Label("HeroesKilled", options.transform);
			options.resumeText = Label("Text", Button("BtnResume", options.transform, options, "Pause").transform);
			options.mainMenuText = Label("Text", Button("BtnMainMenu", options.transform, options, "AskToMainMenu").transform);
			return options;
		}

		/// The pop-ups under their manager: waiting, confirmation, message and not-enough-cash.
		static void PopUps(Camera gui)
		{
			PopUpManager manager = Make<PopUpManager>("PopUpManager", gui.transform);
			// Hidden at start but in the tutorial, which finds its frames' buttons by name once the map is in.
			manager.gameObject.AddComponent<UIPanelManager>().deactivateAllButInitialAtStart = MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL;
			manager.GUICamera = gui;
			// The pivot "Pivot/" makes PopUp create a child named "Pivot", and that child is what
			// Find returns here.
			PopUp("WaitingPopUp", "Pivot/", manager, new string[0]).transform.Find("Pivot").gameObject.AddComponent<AbstractScreenPlacement>();
			PopUp("ConfirmationPopUp", "", manager, new[] { "01Cancel", "02OK" });
			PopUp("MessagePopUp", "Pivot/", manager, new[] { "01OK" });
			PopUp("NotEnoughCash", "", manager, new[] { "01Cancel", "02OK" });
		}

		/// A pop-up frame: its panel, name and text, buttons, and the card's border sprites.
		static PopUpFrame PopUp(string name, string pivot, PopUpManager manager, string[] buttons)
		{
			PopUpFrame frame = Make<PopUpFrame>(name, manager.transform);
			// With an empty pivot the frame's contents go directly under the frame; otherwise they
			// go under a child named after the pivot without its trailing slash.
			frame.Pivot = pivot;
			frame.notInPremium = new GameObject[0];
			frame.PanelManager = manager.GetComponent<UIPanelManager>();
			frame.PopUpPanel = frame.gameObject.AddComponent<UIPanel>();
			Transform root = pivot == "" ? frame.transform : Make(pivot.TrimEnd('/'), frame.transform).transform;
			Label("Name", root);
			Label("Text", root);
			GameObject row = Make("Buttons", root);
			foreach (string b in buttons)
			{
				// An OK button calls Confirm on ConfirmationPopUp and OnDismissClickSound on every
				// other pop-up; any other button calls OnDismissBackSound. For example,
				// NotEnoughCash's "02OK" calls OnDismissClickSound.
				UIButton button = Button(b, row.transform, frame, b.EndsWith("OK") ? (name == "ConfirmationPopUp" ? "Confirm" : "OnDismissClickSound") : "OnDismissBackSound");
				button.width = 100;
			}
			GameObject card = Make("Card", root);
			SimpleSprite background = Make<SimpleSprite>("Background", card.transform);
			background.RenderCamera = manager.GUICamera;
			// Button gives the renderer its own sharedMaterial, so setting the texture here
			// affects only this button.
			Button("BlackScreen", background.transform, null, "").GetComponent<Renderer>().sharedMaterial.mainTexture = new Texture2D(512, 512);
			foreach (string corner in new[] { "UpperLeft", "UpperRight", "BottomLeft", "BottomRight" }) Button(corner, card.transform, null, "");
			foreach (string side in new[] { "Upper", "Bottom", "Left", "Right" }) Make<SimpleSprite>(side, card.transform).pixelDimensions = new Vector2(32, 32);
			return frame;
		}

		/// The in-match store's manager, with the frame AdjustLayout sizes to the screen.
		static void Store(Camera gui)
		{
			// Each frame part is created under "Frame" and then assigned to its store field.
			InGameStoreManager store = Make<InGameStoreManager>("InGameStoreManager", gui.transform);
			store.gameObject.AddComponent<UIPanelManager>();
			GameObject frame = Make("Frame", store.transform);
			SimpleSprite background = Make<SimpleSprite>("Background", frame.transform);
			background.RenderCamera = gui;
			store.background = background.transform;
			store.upperFrame = Make<SimpleSprite>("UpperFrame", frame.transform).transform;
			store.bottomFrame = Make<SimpleSprite>("BottomFrame", frame.transform).transform;
			store.upperFrameDetail = Make("UpperFrameDetail", frame.transform).transform;
			store.bottomFrameDetail = Make("BottomFrameDetail", frame.transform).transform;
			store.leftShadow = Make("LeftShadow", frame.transform).transform;
			store.rightShadow = Make("RightShadow", frame.transform).transform;
			store.playerLevel = Label("PlayerLevel", frame.transform);
			store.goldAmount = Label("GoldAmount", frame.transform);
			store.crystalAmount = Label("CrystalAmount", frame.transform);
			store.selectedSlotMark = Make("SelectedSlot", frame.transform).transform;
		}

		/// The post-match window: heroes, gold rows, objective ticks, victory and defeat animations, the quit button.
		static PostMatch PostMatchWindow(Transform gui)
		{
			PostMatch post = Make<PostMatch>("PostMatchWindow", gui);
			Transform window = Make("PostMatch", post.transform).transform;
			Transform right = Make("RightSide", window).transform;
			post.victory = Icon("Victory", right);
			Make<SimpleSprite>("VictoryEffect", post.victory.filledIcon);
			post.defeat = Icon("Defeat", right);
			post.victory_br = Icon("VictoryBr", right);
			post.defeat_br = Icon("DefeatBr", right);
			post.badge0 = Icon("Badge0", right);
			post.badge1 = Icon("Badge1", right);
			post.badge2 = Icon("Badge2", right);
			post.objectiveTick0 = Make<UIProgressBar>("ObjectiveTick0", right);
			post.objectiveTick1 = Make<UIProgressBar>("ObjectiveTick1", right);
			post.objectiveTick2 = Make<UIProgressBar>("ObjectiveTick2", right);
			Transform left = Make("LeftSide", window).transform;
			// Three entries each, one per hero slot, matching the three heroes in Heroes01.
			post.heroIcon = new SimpleSprite[3];
			post.emptyFrame = new Transform[3];
			post.filledFrame = new Transform[3];
			post.heroName = new SpriteText[3];
			post.receivedXP = new SpriteText[3];
			post.heroLevel = new SpriteText[3];
			post.experienceEarned = new SpriteText[3];
			for (int i = 0; i < 3; i++)
			{
				Transform slot = Make("Hero" + i, left).transform;
				post.heroIcon[i] = Make<SimpleSprite>("Icon", slot);
				post.heroIcon[i].gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "HeroIcon" };
				post.emptyFrame[i] = Make("EmptyFrame", slot).transform;
				post.filledFrame[i] = Make("FilledFrame", slot).transform;
				post.heroName[i] = Label("Name", slot);
				post.receivedXP[i] = Label("XP", slot);
				post.heroLevel[i] = Label("Level", slot);
				post.experienceEarned[i] = Label("ExperienceEarned", slot);
			}
			// Fills fields by name through reflection. GetField(string) finds only public fields,
			// so each name must be a public PostMatch field that accepts a SpriteText; if a name
			// matches nothing, GetField returns null and the call throws.
			foreach (string field in new[] { "towersGold", "heroesGold", "minionsGold", "victoryGold", "objective1Gold", "objective2Gold",
				"crystalBonus", "totalGold", "totalCrystals", "rewardTitle", "allQuestsText", "victoryBonus", "objective1", "objective2",
				"minionsKilled", "towersDestroyed", "heroesKilled", "playAgain" })
				typeof(PostMatch).GetField(field).SetValue(post, Label(field, window));
			post.coinSource = Make<AudioSource>("Coins", post.transform);
			post.coinSource2 = Make<AudioSource>("Coin", post.transform);
			return post;
		}

		/// An IconAnimation with its four icons.
		static IconAnimation Icon(string name, Transform parent)
		{
			IconAnimation icon = Make<IconAnimation>(name, parent);
			icon.blackIcon = Sprite("BlackIcon", icon.transform).transform;
			icon.whiteIcon = Sprite("WhiteIcon", icon.transform).transform;
			icon.filledIcon = Sprite("FilledIcon", icon.transform).transform;
			icon.increasingIcon = Sprite("IncreasingIcon", icon.transform).transform;
			return icon;
		}
		#endregion

		#region parts
		/// <summary>
		/// Place sets the world position, even for children.
		/// </summary>
		static GameObject Make(string name, Transform parent = null) { return Scenes.Make(name, parent); }
		static T Make<T>(string name, Transform parent = null) where T : Component { return Scenes.Make<T>(name, parent); }
		static SpriteText Label(string name, Transform parent = null) { return Scenes.Label(name, parent); }
		static void Place(GameObject go, Vector3 at) { go.transform.position = at; }

		/// A placeholder that is drawn: a renderer with its own material.
		static Renderer Sprite(string name, Transform parent)
		{
			// Each drawn object gets a new material named after it.
			MeshRenderer r = Make<MeshRenderer>(name, parent);
			r.sharedMaterial = new Material { name = name };
			return r;
		}

		/// An EZGUI button that calls method on target when tapped.
		static UIButton Button(string name, Transform parent, MonoBehaviour target, string method)
		{
			// The button invokes methodToInvoke on scriptWithMethodToInvoke when tapped, and gets
			// a renderer with its own material named after it.
			UIButton button = Make<UIButton>(name, parent);
			button.scriptWithMethodToInvoke = target;
			button.methodToInvoke = method;
			button.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = name };
			return button;
		}
		#endregion
	}
}
