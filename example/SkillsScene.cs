// The heroes' skills and the items, as the game's prefabs hold them: Phoenix's, Pillbug's and Soultaker's skill prefabs
// (the Skill with the hero's own script beside it, its area "TargetsPosition", its "Effects" with their SkillEffects
// and SkillEffectManager), the bones and effects on the heroes that those scripts look up, the items in Resources
// "Items", and in the match's scene the in-match store's panel and its HUD button. Only what the scripts look up or
// have wired; blank placeholders stand for art.
using System;
using System.Collections.Generic;
using UnityEngine;
using Target = SkillEffect.typeTarget;
using Stat = SkillEffect.typeAttribute;
using Position = Skill.typePosition;

namespace Example
{
	public static class SkillsScene
	{
		/// Called once per run by MatchScene.RegisterPrefabs: the Soultaker's, Phoenix's and Pillbug's own skills and
		/// bones on their prefabs, and the items unless the set-up has registered them.
		public static void RegisterPrefabs()
		{
			Outfit("03Soultaker", SoultakerSkills(), SoultakerBones);
			Outfit("04Phoenix", PhoenixSkills(), PhoenixBones);
			Outfit("05Pillbug", PillbugSkills(), PillbugBones);
			RegisterItems();
		}

		/// The items of Scenes.SetUpItems in Resources "Items", in that order, unless some are there already.
		public static void RegisterItems()
		{
			if (Resources.LoadAll("Items").Length == 0)
				foreach (var i in Scenes.SetUpItems) UnityHost.RegisterResource("Items/" + i.id, Item(i.id, i.name, i.gold, i.crystals));
		}

		#region heroes
		/// Gives a hero's prefab its skills and the parts its skill scripts look up.
		static void Outfit(string hero, GameObject[] skills, Action<Transform> bones)
		{
			GameObject prefab = (GameObject)Resources.Load("Heroes/" + hero);
			prefab.GetComponent<SkillController>().skill = skills;
			UnityHost.Build(() => { bones(prefab.transform.Find("Graphics")); UnityHost.MarkAsset(prefab); });
		}

		static void PhoenixBones(Transform g)
		{
			Clips(g, "enflame", "firewall", "flameOfHope", "rebirth", "idle", "rebirth_to_egg");
			Path(g, "Rebirth/selfExplosion");
			Path(g, "Rebirth/rebirth_fireball");
			Path(g, "Rebirth/rebirth_yellowphoenix/phoenix/sparckles");
		}

		static void PillbugBones(Transform g)
		{
			Clips(g, "burrowin", "burrowout", "idle", "chakram", "flashbomb", "ultimatein", "ultimateout");
			Drawn(Path(g, "PillBug"));
			Transform pile = Path(g, "burrow_pile_pivot/burrow_pile");
			Clips(pile, "armorOut", "armorIn");
			Clips(Path(pile, "monte3"), "pile_moving");
			Drawn(Path(pile, "avalanche"));
			Drawn(Path(pile, "pedras"));
			Path(g, "burrow_explosion");
			Transform hole = Path(g, "burrow_hole");
			Clips(hole, "burrow_in", "burrow_out");
			Drawn(hole);
			Transform palm = Path(g, "PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm");
			Drawn(Path(palm, "pill_rang"));
			Drawn(Path(palm, "Flash_bomb"));
			Transform ball = Path(g, "ultimate_ball");
			Drawn(Path(ball, "Pillbug_UltimateBall"));
			Drawn(Path(ball, "Ultimate_BallTrail"));
			Drawn(Clips(Path(ball, "Plane001"), "arc").transform);
			Path(ball, "explosion");
			Transform rolled = Path(g, "Pillbug_UltimatePilBugBall");
			Drawn(Clips(rolled, "Ultimate_ball").transform);
			Path(rolled, "Trail").gameObject.AddComponent<TrailRenderer>();
		}

		static void SoultakerBones(Transform g)
		{
			Clips(g, "hornet nest", "rending leap_start", "rending leap_end", "attack4");
			Path(g, "AttackPivot");
			Path(g, "rending_dash_trails");
			Transform ribcage = Path(g, "Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage");
			Path(ribcage, "Base HumanTail1/thrower_spikes");
			foreach (string side in new[] { "L", "R" })
				Drawn(Clips(Path(ribcage, "Base Human" + side + "Collarbone/Base Human" + side + "Upperarm/Base Human" + side + "Forearm/Base Human" + side + "Palm/rending leap_knife"), "knife").transform);
		}
		#endregion

		#region skills
		/// Enflame, Firewall, Flame of Hope and the ultimate Rebirth.
		static GameObject[] PhoenixSkills()
		{
			return new[]
			{
				HeroSkill<PhoenixEnflame>("Enflame", Position.Opponent, (s, e) =>
				{
					e.cooldown = Same(4);
					e.speed = 0.5f;
					e.minDistance = 0.6f;
					e.overtimeDuration = 3;
					e.shot = Part(s, "Shot");
					e.trail = Part(s, "Trail");
					e.fireEffect = Clips(Part(s, "FireEffect"), "burn").transform;
					e.fireEffect.animation.clip = e.fireEffect.animation.GetClip("burn");
					e.spinningFire = Part(s, "SpinningFire");
					e.enflameHit = Part(s, "EnflameHit");
				}, (Target.EnemyTeam, Stat.hpCurrent, -20)),
				HeroSkill<PhoenixFirewall>("Firewall", Position.Rotation, (s, w) =>
				{
					w.cooldown = Same(4);
					w.duration = Same(4);
					w.speed = 15;
					w.minDistance = 0.5f;
					Transform area = s.transform.Find("TargetsPosition");
					area.localPosition = new Vector3(0, 0, 4);
					area.localScale = new Vector3(8, 2, 2);
					for (int i = 0; i < 5; i++)
					{
						Transform point = Part(s, "Target" + i);
						point.localPosition = new Vector3(i * 1.5f - 3, 0, 4);
						w.targets.Add(point);
						Transform shot = Part(s, "Shot" + i);
						Path(shot, "ShotPivot/phoenix_shot/trail");
						w.shots.Add(shot);
						w.fireplace.Add(Clips(Part(s, "Fireplace" + i), "firewall_fireplace").transform);
						w.burnFloor.Add(Drawn(Part(s, "BurnFloor" + i)).transform);
					}
				}, (Target.EnemyTeam, Stat.hpCurrent, -15)),
				HeroSkill<PhoenixFlameOfHope>("FlameOfHope", Position.HeroStay, (s, f) =>
				{
					f.cooldown = Same(4);
					f.buffDuration = Same(3);
					f.explosion = Clips(Part(s, "Explosion"), "flame");
					f.effectTexture = new Material { name = "FlameOfHope" };
				}, (Target.AllyTeam, Stat.hpCurrent, 60)),
				HeroSkill<PhoenixRebirth>("Rebirth", Position.HeroLocal, (s, r) =>
				{
					r.cooldown = Same(8);
					r.buffDuration = 3;
					r.effectMaterial = new Material { name = "Rebirth" };
					Clips(Path(s.transform, "rebirth_egg/fireeffect"), "fire");
					for (int i = 1; i <= 3; i++) Clips(Path(s.transform, "TargetsPosition/Explosions/rebirth_explosion" + i), "explosion");
					Clips(Part(s, "HitPivot"), "hit");
				}, (Target.Hero, Stat.armorBuff, 5), (Target.Hero, Stat.hpCurrent, -10), (Target.EnemyTeam, Stat.hpCurrent, -80)),
			};
		}

		/// Chakram, Flash Bomb, Burrow and the ultimate D. Firebomb.
		static GameObject[] PillbugSkills()
		{
			return new[]
			{
				HeroSkill<PillbugChakram>("Chakram", Position.Opponent, (s, c) =>
				{
					c.cooldown = Same(4);
					c.speed = 20;
					Transform pivot = Part(s, "pill_rang_pivot");
					Path(pivot, "trail");
					for (int i = 1; i <= 4; i++) Path(pivot, "chakram_hit" + i);
					Drawn(Path(pivot, "pill_rangAnimation/pill_Rang"));
				}, (Target.EnemyTeam, Stat.hpCurrent, -25)),
				HeroSkill<PillbugFlashBomb>("FlashBomb", Position.Local, (s, f) =>
				{
					f.cooldown = Same(4);
					Drawn(Part(s, "FlashBomb_pivot"));
					Clips(Path(s.transform, "TargetsPosition/explosion_pivot/FlashBomb_explosion"), "flash");
				}, (Target.EnemyTeam, Stat.stun, 2), (Target.EnemyTeam, Stat.hpCurrent, -30)),
				HeroSkill<PillbugBurrow>("Burrow", Position.HeroStay, (s, b) =>
				{
					b.cooldown = Same(4);
					b.duration = Same(3);
				}, (Target.Hero, Stat.movementBuff, 50)),
				HeroSkill<PillbugDFirebomb>("DFirebomb", Position.WaveLocal, (s, d) =>
				{
					d.cooldown = Same(8);
					s.waveSpeed = 10;
				}, (Target.EnemyTeam, Stat.hpCurrent, -20), (Target.EnemyTeam, Stat.hpCurrent, -60)),
			};
		}

		/// Hornet Nest, Rending Dash, Sacrificial Dagger and a plain ultimate.
		static GameObject[] SoultakerSkills()
		{
			return new[]
			{
				HeroSkill<SoultakerHornetNest>("HornetNest", Position.Local, (s, h) =>
				{
					h.cooldown = Same(4);
					h.hornets.Add(Prefab(() => Scenes.Make("Hornet")).transform);
					h.maximumHornets = 4;
					h.hornetNestPivot = Part(s, "HornetNestPivot");
					h.hornetNest = Path(h.hornetNestPivot, "HornetNest");
					h.explosionFX = Part(s, "ExplosionFX");
					h.effectDuration = 4;
				}, (Target.EnemyTeam, Stat.hpCurrent, -10), (Target.EnemyTeam, Stat.armorBuff, -2)),
				HeroSkill<SoultakerRendingDash>("RendingDash", Position.WaveLocal, (s, r) =>
				{
					r.cooldown = Same(4);
					s.waveSpeed = 10;
				}, (Target.EnemyTeam, Stat.hpCurrent, -40)),
				HeroSkill<SoultakerSacrificialDagger>("SacrificialDagger", Position.Opponent, (s, d) =>
				{
					d.cooldown = Same(4);
					d.shot = Part(s, "Shot");
					d.minDistance = 0.5f;
					d.effectDuration = Same(3);
					d.enemyEffect = Particles("DaggerDrain", true);
					d.casterEffect = Particles("DaggerFeed", false);
					Part(s, "Hit_Effect");
					s.gameObject.AddComponent<SkillEffectManager>();
				}, (Target.EnemyTeam, Stat.hpCurrent, -10), (Target.EnemyTeam, Stat.movementBuff, -50),
					(Target.Hero, Stat.hpCurrent, 10), (Target.Hero, Stat.damageBuff, 5)),
				MatchScene.Skill("SoultakerUltimate"),
			};
		}

		/// A hero's skill: MatchScene's skill prefab with sound slots, its effects (each level adds half the first
		/// level's value), the hero's script beside the Skill, and what that script has wired.
		static GameObject HeroSkill<T>(string name, Position position, Action<Skill, T> wire, params (Target target, Stat attribute, float value)[] effects) where T : Component
		{
			return MatchScene.Skill(name, position, go =>
			{
				Skill skill = go.GetComponent<Skill>();
				skill.sounds = new AudioClip[7];
				Transform fx = go.transform.Find("Effects");
				fx.gameObject.AddComponent<SkillEffectManager>();
				for (int i = 0; i < effects.Length; i++)
				{
					SkillEffect effect = i == 0 ? fx.Find("Effect").GetComponent<SkillEffect>() : Scenes.Make<SkillEffect>("Effect" + i, fx);
					effect.targetType = effects[i].target;
					effect.attributeType = effects[i].attribute;
					effect.effectValue = new float[8];
					for (int level = 0; level < 8; level++) effect.effectValue[level] = effects[i].value * (1 + level * 0.5f);
				}
				wire(skill, go.AddComponent<T>());
			});
		}

		/// A pooled effect prefab with its particles (and a drawn glow).
		static Transform Particles(string name, bool glow)
		{
			return Prefab(() =>
			{
				GameObject fx = Scenes.Make(name);
				Scenes.Make<ParticleEmitter>("Particles", fx.transform);
				if (glow) Drawn(Path(fx.transform, "Glow"));
				return fx;
			}).transform;
		}
		#endregion

		#region items
		/// An item: a Skill at its root with its area and effects; the Towngate and the Teleport Engine carry
		/// ItemTeleport, the Towngate to the hero's spawn point, the engine to the point the player touches.
		static GameObject Item(string id, string name, int gold, int crystals)
		{
			return Prefab(() =>
			{
				Skill item = Scenes.Make<Skill>(id);
				item.sName = name;
				item.itemGold = item.itemPremiumGold = gold;
				item.itemCrystal = crystals;
				item.isItem = true;
				item.picture = new Texture2D(32, 32) { name = id };
				item.grayPicture = new Texture2D(32, 32) { name = id + "Gray" };
				item.itemCardImage = new Texture2D(64, 64) { name = id + "Card" };
				item.sounds = new AudioClip[1];
				item.redTeam = new List<GameObject>();
				item.blueTeam = new List<GameObject>();
				item.positionType = id == "17TeleportEngine" ? Position.Local : Position.HeroLocal;
				GameObject area = Scenes.Make("TargetsPosition", item.transform);
				area.AddComponent<SkillPosition>();
				area.AddComponent<SphereCollider>().isTrigger = true;
				area.AddComponent<SkillTargets>();
				area.AddComponent<AudioSource>();
				Scenes.Make<SkillEffect>("Effect", Scenes.Make<SkillEffectManager>("Effects", item.transform).transform).effectValue = new float[8];
				if (id == "16Towngate" || id == "17TeleportEngine")
				{
					ItemTeleport teleport = item.gameObject.AddComponent<ItemTeleport>();
					teleport.isTowngate = id == "16Towngate";
					teleport.timeToFinish = 1;
					teleport.FX1 = Drawn(Part(item, "FX1")).transform;
					teleport.FX2 = Drawn(Part(item, "FX2")).transform;
					teleport.animatedFX = Clips(Part(item, "AnimatedFX"), "teleport");
					Drawn(teleport.animatedFX.transform);
				}
				return item.gameObject;
			});
		}
		#endregion

		#region scene
		/// In initialScene, once MatchScene has built it: the HUD's store button, and the in-match store's panel with its
		/// list, five slots, Resume and the currency pack.
		public static void Build()
		{
			InGameStoreManager store = GameObject.Find("InGameStoreManager").GetComponent<InGameStoreManager>();
			UIButton open = GameObject.Find("GameStore/BtnStore").GetComponent<UIButton>();
			open.scriptWithMethodToInvoke = store;
			open.methodToInvoke = "OpenStore";
			Transform panel = Scenes.Make<UIPanel>("StorePanel", store.transform).transform;
			ItemInformationInGame list = Scenes.Make<ItemInformationInGame>("ItemList", panel);
			list.lstStoreItems = list.gameObject.AddComponent<UIScrollList>();
			list.itemTemplate = StoreCard();
			list.emptySpace = Prefab(() => Scenes.Make<UIListItemContainer>("EmptySpace").gameObject);
			for (int i = 1; i <= 5; i++)
			{
				Transform slot = Scenes.Make("Slot" + i, panel).transform;
				Scenes.Label("QuantityText", slot);
				store.itemSlots.Add(slot);
				store.itemSlotIcons.Add(Drawn(Path(slot, "Icon")));
				Send(slot.gameObject, store.gameObject, "OnSelectItemSlot", i);
			}
			store.resumeText = Scenes.Label("Text", Button("BtnResume", panel, store, "CloseStore").transform);
			Button("BtnPack", panel, store, "AskConfirmation");
		}

		/// The store's card of an item: name, price, quantity, icon, currency icons and the buy button.
		static GameObject StoreCard()
		{
			return Prefab(() =>
			{
				ItemTemplateInGame card = Scenes.Make<ItemTemplateInGame>("StoreItem");
				card.gameObject.AddComponent<UIListItemContainer>();
				card.stName = Scenes.Label("Name", card.transform);
				card.price = Scenes.Label("Price", card.transform);
				card.itemQuantity = Scenes.Label("Quantity", card.transform);
				card.icon = Drawn(Path(card.transform, "Icon"));
				card.crystalIcon = Button("CrystalIcon", card.transform, null, "");
				card.goldIcon = Button("GoldIcon", card.transform, null, "");
				InGameItemStoreButton buy = Scenes.Make<InGameItemStoreButton>("BtnBuy", card.transform);
				buy.template = card;
				card.button = buy;
				buy.buttonBlue = Path(buy.transform, "Blue");
				buy.buttonOrange = Path(buy.transform, "Orange");
				buy.buttonGreen = Path(buy.transform, "Green");
				buy.buttonText = Scenes.Label("Text", buy.transform);
				Button("Tap", buy.transform, buy, "ButtonPress");
				return card.gameObject;
			});
		}
		#endregion

		#region parts
		/// Builds objects as a prefab: none of them wakes, and they are kept out of the scene.
		static GameObject Prefab(Func<GameObject> make)
		{
			GameObject go = null;
			UnityHost.Build(() => go = UnityHost.MarkAsset(make()));
			return go;
		}

		/// The child at path below root, made where missing.
		static Transform Path(Transform root, string path)
		{
			foreach (string part in path.Split('/')) root = root.Find(part) ?? Scenes.Make(part, root).transform;
			return root;
		}
		static Transform Part(Component owner, string name) { return Path(owner.transform, name); }

		static Renderer Drawn(Transform t)
		{
			MeshRenderer r = t.gameObject.AddComponent<MeshRenderer>();
			r.sharedMaterial = new Material { name = t.name };
			return r;
		}

		/// The object's Animation with a one-second clip for each name.
		static Animation Clips(Transform t, params string[] names)
		{
			Animation animation = t.GetComponent<Animation>() ?? t.gameObject.AddComponent<Animation>();
			foreach (string name in names) animation.AddClip(new AnimationClip(name, 1f), name);
			return animation;
		}

		static float[] Same(float value)
		{
			float[] levels = new float[8];
			for (int i = 0; i < 8; i++) levels[i] = value;
			return levels;
		}

		static UIButton Button(string name, Transform parent, MonoBehaviour target, string method)
		{
			UIButton button = Scenes.Make<UIButton>(name, parent);
			button.scriptWithMethodToInvoke = target;
			button.methodToInvoke = method;
			Drawn(button.transform);
			return button;
		}

		/// Makes the object a button that sends method with an int to target.
		static void Send(GameObject go, GameObject target, string method, int value)
		{
			EZButtonParameters parameters = go.AddComponent<EZButtonParameters>();
			parameters.Target = target;
			parameters.methodToInvoke = method;
			parameters.parameterType = EZButtonParameters.ParameterType._int;
			parameters.paramInt = value;
			UIButton button = go.AddComponent<UIButton>();
			button.scriptWithMethodToInvoke = parameters;
			button.methodToInvoke = "SendParameters";
		}
		#endregion
	}
}
