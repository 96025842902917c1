// The tutorial's part of initialScene, as the engine would load it from the game's scene files: TutorialManager's wired
// fields (pointers, highlights, camera path timings, the tutorial minion, the HUD buttons it takes over), the objects it
// looks up by name on Map2 (camera waypoints, base walls, the OutOfBase and TowerWarning triggers, the tutorial minions'
// waypoints), and ItemManager's tutorial item. Kept under TutorialManager, so a match that is no tutorial loses them
// with it. Only what the scripts look up or have wired; blank placeholders stand for art.
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	/// Stands for the art's effect script on a tutorial highlight: the sprite starts hidden, shows on Activate and hides on Deactivate.
	public class HighlightEffect : MonoBehaviour
	{
		void Awake() { renderer.enabled = false; }
		void Activate() { renderer.enabled = true; }
		void Deactivate() { renderer.enabled = false; }
	}

	public static class TutorialScene
	{
		/// The camera's path over Map2 in the objective lesson: the blue Source, a blue tower, lane A, the first red tower
		/// (the one the tower lesson warns of) and the red Source.
		public static readonly Vector3[] CameraPath = { new Vector3(0, 0, -40), new Vector3(-20, 0, -16), new Vector3(-20, 0, 0), new Vector3(-20, 0, 16), new Vector3(0, 0, 40) };

		/// Fills TutorialManager (made by MatchScene) and the tutorial's objects; called once initialScene's HUD is built.
		public static void Build()
		{
			TutorialManager tutorial = GameObject.Find("TutorialManager").GetComponent<TutorialManager>();
			Transform t = tutorial.transform;
			tutorial.TutorialElementsPrefab = Prefab(() => { GameObject fx = Make("TutorialElements"); Make<ParticleEmitter>("Particles", fx.transform); return fx; });
			tutorial.minionPrefab = (GameObject)Resources.Load("Minions/MinionRed");
			tutorial.animatedCameraTarget = Make("AnimatedCameraTarget", t).transform;
			tutorial.directionPointer = Sprite("DirectionPointer", t).transform;
			tutorial.pointerFinger = Prefab(() => Sprite("PointerFinger", null).gameObject).transform;
			tutorial.pointerArrows = new List<Transform> { Sprite("PointerArrow1", t).transform, Sprite("PointerArrow2", t).transform };
			tutorial.interfaceHighLights = new List<Transform>();
			for (int i = 1; i <= 3; i++)
			{
				SimpleSprite highlight = Make<SimpleSprite>("InterfaceHighlight" + i, t);
				highlight.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Highlight" };
				highlight.gameObject.AddComponent<HighlightEffect>();
				tutorial.interfaceHighLights.Add(highlight.transform);
			}

			tutorial.totalPathPoints = CameraPath.Length;
			for (int i = 0; i < CameraPath.Length; i++) Place(Make("CameraWaypoint" + (i + 1), t), CameraPath[i]);
			// One more entry than waypoints: the last leg flies back to the hero.
			tutorial.cameraAnimationEventTimes = new List<float> { 2, 2, 2, 2, 2, 2 };
			tutorial.cameraAnimationEventDelays = new List<float> { 0, 0.5f, 1, 1, 1, 1 };
			tutorial.cameraAnimationEventZoom = new List<float> { 1, 1, 1, 0.5f, 0.5f, 1 };
			tutorial.cameraEasyType = iTween.EaseType.easeInOutSine;

			Wall("BaseWall", new Vector3(0, 0, -28), t);
			Wall("EnemyBaseWall", new Vector3(0, 0, 28), t);
			Trigger("OutOfBase", new Vector3(-20, 0, -24), t);
			Trigger("TowerWarning", new Vector3(-20, 0, 4), t);
			Place(Make("TutorialAttackMinionWaypoint1", t), new Vector3(-3, 0, -34));
			Place(Make("TutorialAttackMinionWaypoint2", t), new Vector3(3, 0, -34));
			Place(Make("TutorialSkillMinionWaypoint1", t), new Vector3(-2, 0, -32));
			Place(Make("TutorialSkillMinionWaypoint2", t), new Vector3(2, 0, -32));

			// The HUD's skill, level-up, item and hero buttons send InputManager their message with the slot's index; the
			// tutorial takes over those it teaches. Its skill lessons teach the second skill.
			for (int i = 1; i <= 4; i++)
			{
				Sends(GameObject.Find("Skill0" + i + "Slot"), "UseSkill", i - 1);
				tutorial.disabledButtons.Add(Sends(GameObject.Find("Skill0" + i + "Slot/LevelUp"), "IncreaseSkillLevel", i - 1).gameObject);
			}
			for (int i = 1; i <= 5; i++) Sends(GameObject.Find("Item0" + i + "Slot"), "UseItem", i - 1);
			for (int i = 1; i <= 3; i++) tutorial.changeHeroButtons.Add(Sends(GameObject.Find("_PlayerSlot" + i + "/HeroIcon"), "Switch", i - 1));
			tutorial.skillLevelUp = GameObject.Find("Skill02Slot/LevelUp").GetComponent<UIButton>();
			tutorial.useSkill = GameObject.Find("Skill02Slot").GetComponent<UIButton>();

			GameObject.Find("ItemManager").GetComponent<ItemManager>().tutorialItem = Prefab(TutorialItem);
		}

		/// The power-up the item lesson hands out: a healing potion the hero drinks where it stands.
		static GameObject TutorialItem()
		{
			Skill item = Scenes.Item("TutorialPotion", "Minor Healing Potion", 0, 0);
			item.positionType = Skill.typePosition.HeroLocal;
			item.grayPicture = new Texture2D(32, 32) { name = "TutorialPotionGray" };
			return item.gameObject;
		}

		/// A HUD control as a button that sends gameObjectName's object a message with an int (EZButtonParameters).
		static UIButton Sends(GameObject control, string method, int param)
		{
			UIButton button = control.GetComponent<UIButton>() ?? control.AddComponent<UIButton>();
			EZButtonParameters send = control.GetComponent<EZButtonParameters>() ?? control.AddComponent<EZButtonParameters>();
			send.gameObjectName = "InputManager";
			send.methodToInvoke = method;
			send.parameterType = EZButtonParameters.ParameterType._int;
			send.paramInt = param;
			button.scriptWithMethodToInvoke = send;
			button.methodToInvoke = "SendParameters";
			if (button.width == 0) button.width = button.height = 64;
			return button;
		}

		static void Wall(string name, Vector3 at, Transform parent)
		{
			BoxCollider wall = Make<BoxCollider>(name, parent);
			wall.size = new Vector3(60, 4, 1);
			Place(wall.gameObject, at);
		}

		static void Trigger(string name, Vector3 at, Transform parent)
		{
			BoxCollider trigger = Make<BoxCollider>(name, parent);
			trigger.size = new Vector3(12, 4, 2);
			trigger.isTrigger = true;
			Place(trigger.gameObject, at);
		}

		static GameObject Prefab(System.Func<GameObject> make)
		{
			GameObject go = null;
			UnityHost.Build(() => go = UnityHost.MarkAsset(make()));
			return go;
		}

		static GameObject Make(string name, Transform parent = null) { return Scenes.Make(name, parent); }
		static T Make<T>(string name, Transform parent = null) where T : Component { return Scenes.Make<T>(name, parent); }
		static void Place(GameObject go, Vector3 at) { go.transform.position = at; }

		static Renderer Sprite(string name, Transform parent)
		{
			MeshRenderer r = Make<MeshRenderer>(name, parent);
			r.sharedMaterial = new Material { name = name };
			return r;
		}
	}
}
