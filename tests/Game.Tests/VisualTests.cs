// Job 18: the visual helpers, each on an object as the engine holds it, driven by the frame loop. Animation events are
// editor data on the clips: what an event would call on the object, the host calls (SendMessage with its parameter).
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Example.Scenes;

namespace Game.Tests
{
	/// Stands in for the effect or skill scripts a relay's targets carry: it notes the messages it gets.
	public class Heard : MonoBehaviour
	{
		/// <summary>
		/// Messages land here in the order they arrive, so a test can compare the list with an
		/// exact expected sequence; SendMessage finds the handlers below by name even though they
		/// are private.
		/// </summary>
		public readonly List<string> calls = new List<string>();
		void Activate() { calls.Add("Activate"); }
		void Finish() { calls.Add("Finish"); }
		void SkillPass1() { calls.Add("SkillPass1"); }
		void SkillPass2() { calls.Add("SkillPass2"); }
	}

	/// <summary>
	/// Each test builds its objects with Make, drives the host's frame loop, checks the result, and
	/// ends by asserting that nothing was logged to UnityHost.Errors.
	/// </summary>
	public class VisualTests : EngineTest
	{
		/// <summary>
		/// Each call gets a new material named after the object, so two renderers never share one
		/// and a helper's changes stay on its own object.
		/// </summary>
		static MeshRenderer Shown(string name, Transform parent = null)
		{
			MeshRenderer r = Make<MeshRenderer>(name, parent);
			r.sharedMaterial = new Material { name = name };
			return r;
		}
		/// <summary>
		/// An orthographic size of half the screen height gives one world unit per pixel: at 320
		/// pixels high the view spans y from -160 to 160, with the screen's centre on the world
		/// origin.
		/// </summary>
		static Camera GuiCamera()
		{
			Camera cam = Make<Camera>("GUICamera");
			cam.orthographic = true;
			cam.orthographicSize = Screen.height / 2f;
			cam.transform.position = new Vector3(0f, 0f, -10f);
			return cam;
		}
		static void Near(Vector3 expected, Vector3 actual) { Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual); }
		/// <summary>
		/// Rotations are compared by what they do to the vector (1, 2, 3), so two equal rotations
		/// pass even when their quaternions or Euler angles are written differently.
		/// </summary>
		static void Turned(float x, float y, float z, Transform t) { Near(Quaternion.Euler(x, y, z) * new Vector3(1f, 2f, 3f), t.rotation * new Vector3(1f, 2f, 3f)); }

		[Fact]
		public void UvHelpersRotateAndScrollTheirMaterialsTextureMatrixByGameTime()
		{
			RotateUVs spin = Shown("Portal").gameObject.AddComponent<RotateUVs>();
			spin.rotateSpeed = 90f;
			MeshRenderer water = Shown("Water");
			water.gameObject.AddComponent<TranslateUVs>();
			// Fifty steps of 0.02 seconds: one second of game time, so a speed of 90 gives the
			// quarter turn checked below.
			UnityHost.Run(1f, 0.02f);
			Matrix4x4 uv = spin.renderer.material.GetMatrix("_TranslateRotate");
			// A quarter turn around the pivot (0.5, 0.5): the pivot stays, the right edge goes to the top.
			Near(new Vector3(0.5f, 0.5f, 0f), uv.MultiplyPoint(new Vector3(0.5f, 0.5f, 0f)));
			Near(new Vector3(0.5f, 1f, 0f), uv.MultiplyPoint(new Vector3(1f, 0.5f, 0f)));
			Near(new Vector3(0.5f, 0.5f, 0f), water.material.GetMatrix("_TranslateRotate").MultiplyPoint(Vector3.zero));
			// Hidden it keeps its offset; seen again it catches up with the time.
			water.enabled = false;
			UnityHost.Run(1f, 0.02f);
			Near(new Vector3(0.5f, 0.5f, 0f), water.material.GetMatrix("_TranslateRotate").MultiplyPoint(Vector3.zero));
			water.enabled = true;
			UnityHost.Step(0.02f);
			// The offset follows total game time, not visible frames: 0.5 after 1 second, and 0.5
			// × 2.02 = 1.01 after 2.02 seconds, including the second it spent hidden.
			Near(new Vector3(1.01f, 1.01f, 0f), water.material.GetMatrix("_TranslateRotate").MultiplyPoint(Vector3.zero));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void RotationHelpersTurnTheirTransformOrHoldItsWorldRotation()
		{
			// Time-based, so 90 degrees a second about y for 1.1 seconds gives the 99 degrees
			// checked below.
			EffectRotation turning = Make<EffectRotation>("Hero");
			turning.rotationVector = new Vector3(0f, 90f, 0f);
			turning.timeBased = true;
			// The bar is a child of the turning hero; ConstantRotation must keep the world
			// rotation it starts with, 30 degrees about x.
			Transform bar = Make("HealthBar", turning.transform).transform;
			bar.rotation = Quaternion.Euler(30f, 0f, 0f);
			bar.gameObject.AddComponent<ConstantRotation>();
			// With useInitialRotation off, the held world rotation comes from myRotation rather
			// than from the start pose.
			ConstantRotation set = Make<ConstantRotation>("Shadow", turning.transform);
			set.useInitialRotation = false;
			set.myRotation = new Vector3(90f, 0f, 0f);
			// Not time-based: one degree per frame, and 55 frames of 0.02 seconds give 55 degrees.
			EffectRotation perStep = Make<EffectRotation>("Coin");
			perStep.rotationVector = new Vector3(0f, 1f, 0f);
			PivotRotation wobble = Make<PivotRotation>("Arrow");
			wobble.rotationEuler = new Vector3(0f, 0f, 20f);
			// Checked at 1.1 seconds at -20 degrees about z, then at 2.1 seconds back at zero.
			UnityHost.Run(1.1f, 0.02f);
			Turned(0f, 99f, 0f, turning.transform);
			Turned(30f, 0f, 0f, bar);
			Turned(90f, 0f, 0f, set.transform);
			Turned(0f, 55f, 0f, perStep.transform);
			Turned(0f, 0f, -20f, wobble.transform);
			UnityHost.Run(1f, 0.02f);
			Turned(0f, 0f, 0f, wobble.transform);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ChangeTextureTakesTheIPadTextureAboveAThousandPixelsWide()
		{
			Texture2D iPhone = new Texture2D(480, 320), iPad = new Texture2D(1024, 768);
			SimpleSprite Background()
			{
				MeshRenderer r = Shown("Background");
				ChangeTexture change = r.gameObject.AddComponent<ChangeTexture>();
				change.iPhoneTexture = iPhone;
				change.iPadTexture = iPad;
				return r.gameObject.AddComponent<SimpleSprite>();
			}
			// 1024 is above the thousand-pixel threshold; 1000 below is exactly at it and must
			// still get the small texture.
			Screen.width = 1024;
			SimpleSprite big = Background();
			UnityHost.Step();
			Screen.width = 1000;
			SimpleSprite small = Background();
			UnityHost.Step();
			Assert.Same(iPad, big.renderer.material.mainTexture);
			// The sprite's pixel dimensions follow the chosen texture's size.
			Assert.Equal(new Vector2(1024f, 768f), big.pixelDimensions);
			Assert.Same(iPhone, small.renderer.material.mainTexture);
			Assert.Equal(480f, small.width);
			// Unity's == reports a destroyed component as null, while Assert.Null would still see
			// a live C# reference; the small background's ChangeTexture has removed itself.
			Assert.True(small.GetComponent<ChangeTexture>() == null);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void IconAnimationSwapsTheIconsThenFadesTheGlowAndGrowsTheRepeatIconOnce()
		{
			IconAnimation badge = Make<IconAnimation>("Badge0");
			Transform Icon(string name) { return Shown(name, badge.transform).transform; }
			badge.blackIcon = Icon("Black");
			badge.whiteIcon = Icon("White");
			badge.emptyIcon = Icon("Empty");
			badge.filledIcon = Icon("Filled");
			badge.increasingIcon = Icon("Increasing");
			// After Start: empty icon at z 5, increasing icon at z -2000.
			UnityHost.Step();
			Assert.Equal(5f, badge.emptyIcon.localPosition.z);
			Assert.Equal(-2000f, badge.increasingIcon.localPosition.z);
			// StartAnimation moves the icons at once, before any frame runs: black to 0, white to
			// 5, empty to -2000.
			badge.StartAnimation();
			Assert.Equal(0f, badge.blackIcon.localPosition.z);
			Assert.Equal(5f, badge.whiteIcon.localPosition.z);
			Assert.Equal(-2000f, badge.emptyIcon.localPosition.z);
			// One frame later the second swap happens: black goes to -2000 and filled to 5.
			UnityHost.Step();
			Assert.Equal(-2000f, badge.blackIcon.localPosition.z);
			Assert.Equal(5f, badge.filledIcon.localPosition.z);
			UnityHost.Run(1.2f);
			Assert.True(badge.whiteIcon.renderer.material.color.a < 0f);
			Assert.Equal(0f, badge.increasingIcon.localPosition.z);
			// Fifteen growth steps of 0.07 on a scale of 1 give 2.05.
			Assert.Equal(1f + 15 * 0.07f, badge.increasingIcon.localScale.x, 3);
			Assert.True(badge.increasingIcon.renderer.material.color.a <= 0f);
			// Once done nothing moves, and a second start is ignored.
			badge.StartAnimation();
			UnityHost.Step();
			Assert.Equal(-2000f, badge.blackIcon.localPosition.z);
			Assert.Equal(1f + 15 * 0.07f, badge.increasingIcon.localScale.x, 3);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void AnimationEventsAreRelayedToTheSkillsEffectsAndAnimationsTheyName()
		{
			SkillController hero = null;
			GameObject graphics = null;
			UnityHost.Build(() =>
			{
				for (int i = 1; i <= 4; i++)
				{
					GameObject slot = Make("Skill0" + i + "Slot");
					Shown("Icon", slot.transform);
					Make("Cancel", slot.transform);
				}
				hero = Make<SkillController>("Hero");
				for (int i = 0; i < 4; i++) hero.skill[i] = Make("Skill" + i, hero.transform);
				graphics = Make("Graphics", hero.transform);
				graphics.AddComponent<Animation>();
				graphics.AddComponent<AnimEvents>();
			});
			// The listener for skill 2 sits on a child of that skill; skill 0 carries one on
			// itself, to show that only the named skill hears.
			Heard skill2 = Make<Heard>("Effect", hero.skill[2].transform);
			Heard other = hero.skill[0].AddComponent<Heard>();
			// The field name objetctToFinish is used as it stands.
			AnimationEvent2 relay = graphics.AddComponent<AnimationEvent2>();
			relay.objectToActivate = Make("Burst");
			relay.objetctToFinish = Make("Smoke");
			// As with the skill, the activate listener sits on a child of Burst, while Smoke
			// carries its own.
			Heard burst = Make<Heard>("Sparks", relay.objectToActivate.transform);
			Heard smoke = relay.objetctToFinish.AddComponent<Heard>();
			AnimationEventObjects player = graphics.AddComponent<AnimationEventObjects>();
			Animation Clip(string name, string clip)
			{
				Animation a = Make<Animation>(name);
				a.AddClip(new AnimationClip(clip, 2f), clip);
				return a;
			}
			// The animations and clip names are paired by index: Door plays "open", Flag plays
			// "wave".
			player.objectToActivate = new[] { Clip("Door", "open"), Clip("Flag", "wave") };
			player.nomeDaAnimacao = new[] { "open", "wave" };
			// One frame first, so every component has started before the events arrive.
			UnityHost.Step();
			// The parameter 2 picks the skill index; the calls must reach the child of skill 2 and
			// leave skill 0 untouched.
			graphics.SendMessage("SkillPass1", 2);
			graphics.SendMessage("SkillPass2", 2);
			graphics.SendMessage("OnActivate");
			graphics.SendMessage("OnFinish");
			graphics.SendMessage("OnPlayAnimation");
			Assert.Equal(new[] { "SkillPass1", "SkillPass2" }, skill2.calls);
			Assert.Empty(other.calls);
			Assert.Equal(new[] { "Activate" }, burst.calls);
			Assert.Equal(new[] { "Finish" }, smoke.calls);
			Assert.True(player.objectToActivate[0].IsPlaying("open"));
			Assert.True(player.objectToActivate[1].IsPlaying("wave"));
			Assert.Empty(UnityHost.Errors);
		}

		[Theory]
		[InlineData(MapInfoLoader.IluminationKind.DAY, "dawn_mid")]
		[InlineData(MapInfoLoader.IluminationKind.NIGHT, "night_mid")]
		public void QualitySettingsShowsTheMapsLightingDetailsAndLoadsItsLightmap(MapInfoLoader.IluminationKind light, string lightmap)
		{
			Texture2D map = new Texture2D(1024, 1024);
			// The lightmap is registered under the folder plus the clip name for the illumination
			// kind, so a wrong name fails the Assert.Same below.
			UnityHost.RegisterResource("Lightmaps/Map1/" + lightmap, map);
			// A single lightmap slot for the loaded texture to fill.
			LightmapSettings.lightmaps = new[] { new LightmapData() };
			MapInfoLoader.illumination = light;
			QualitySettings quality = Make<QualitySettings>("Scenario");
			quality.lightmapsFolder = "Lightmaps/Map1/";
			quality.HighScenario = Make("High");
			quality.MidScenario = Make("Mid");
			quality.LowScenario = Make("Low");
			quality.dayDetails = Make("Day");
			quality.nightDetails = Make("Night");
			Make("Lamp", quality.nightDetails.transform);
			// One frame runs the set-up: details for day or night, scenario levels, and the
			// lightmap load.
			UnityHost.Step();
			bool day = light == MapInfoLoader.IluminationKind.DAY;
			Assert.Equal(day, quality.dayDetails.active);
			Assert.Equal(!day, quality.nightDetails.active);
			Assert.Equal(!day, quality.nightDetails.transform.Find("Lamp").gameObject.active);
			// At start High is off while Mid and Low are on; ChangeScenario then turns Mid off.
			Assert.False(quality.HighScenario.active);
			Assert.True(quality.MidScenario.active && quality.LowScenario.active);
			Assert.Same(map, LightmapSettings.lightmaps[0].lightmapFar);
			quality.ChangeScenario();
			Assert.False(quality.MidScenario.active);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void AbstractScreenPlacementPlacesItsUiOnTheScreenAndShrinksItOnShortScreens()
		{
			Screen.width = 480;
			Screen.height = 320;
			Camera cam = GuiCamera();
			AbstractScreenPlacement place = Make<AbstractScreenPlacement>("Pivot");
			place.GUICamera = cam;
			place.AdjustPosition = true;
			place.AutoScale = true;
			place.horizontalAlignment = AbstractScreenPlacement.HorizontalAlignment.LEFT;
			place.verticalAlignment = AbstractScreenPlacement.VerticalAlignment.TOP;
			place.AbstractPosition = new Vector3(0.25f, 0.25f, 10f);
			// 0.25 of 480 from the left edge at -240 gives -120; 0.25 of 320 down from the top at
			// 160 gives 80.
			UnityHost.Step();
			// A quarter of the width from the left, a quarter of the height down from the top.
			Near(new Vector3(-120f, 80f, 0f), place.transform.position);
			// On a 320-pixel-high screen AutoScale halves x and y and leaves z at 1.
			Near(new Vector3(0.5f, 0.5f, 1f), place.transform.localScale);
			// The placement is handed to an EZScreenPlacement that uses the same camera, and then
			// the helper removes itself.
			Assert.Equal(cam, place.GetComponent<EZScreenPlacement>().RenderCamera);
			Assert.True(place.GetComponent<AbstractScreenPlacement>() == null);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void AbstractScreenPlacementSizesAScrollListAndItsColliderForTheScreen()
		{
			Screen.width = 480;
			Screen.height = 320;
			GuiCamera();
			UIScrollList list = Make<UIScrollList>("HeroList");
			list.viewableArea = new Vector2(100f, 200f);
			BoxCollider box = list.gameObject.AddComponent<BoxCollider>();
			AbstractScreenPlacement place = list.gameObject.AddComponent<AbstractScreenPlacement>();
			place.AdjustScrollArea = true;
			place.AutoScale = true;
			place.InvokeDestroy = true;
			place.scrollViewArea = new Vector2(0.5f, 0f);
			UnityHost.Step();
			// Half the width, doubled against the halving scale; no height asked keeps the list's.
			Assert.Equal(new Vector2(480f, 200f), list.viewableArea);
			// The collider matches the new area at the list's scale: 480 × 0.5 = 240 and 200 × 0.5
			// = 100.
			Near(new Vector3(240f, 100f, 1f), box.size);
			Assert.Equal(0.5f, list.transform.localScale.x);
			// With InvokeDestroy the helper survives the first frame and is gone by 0.3 seconds.
			Assert.NotNull(list.GetComponent<AbstractScreenPlacement>());
			UnityHost.Run(0.3f);
			Assert.True(list.GetComponent<AbstractScreenPlacement>() == null);
			Assert.Empty(UnityHost.Errors);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void FullScreenSpriteGrowsUntilItReachesTheScreensEdgesAndSimpleSpriteLanguageLeavesItsSprite(bool cameraAssigned)
		{
			Camera cam = GuiCamera();
			MeshRenderer back = Shown("Background");
			SimpleSprite sprite = back.gameObject.AddComponent<SimpleSprite>();
			back.gameObject.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
			AbstractScreenPlacement place = back.gameObject.AddComponent<AbstractScreenPlacement>();
			// Without a camera assigned it takes the main camera.
			if (cameraAssigned) place.GUICamera = cam;
			else cam.tag = "MainCamera";
			place.FullScreen = true;
			Material shown = back.sharedMaterial;
			back.gameObject.AddComponent<SimpleSpriteLanguage>();
			UnityHost.Step();
			// 960 x 640 at one unit a pixel: half-extents of 480 and 320 from the centre.
			Assert.InRange(back.transform.localScale.x * 50f, 480f, 483f);
			Assert.InRange(back.transform.localScale.y * 50f, 320f, 323f);
			// The sizing collider is removed once the sprite fills the screen.
			Assert.True(back.collider == null);
			// SimpleSpriteLanguage must leave the sprite's material as it was and its width at 0.
			Assert.Same(shown, back.sharedMaterial);
			Assert.Equal(0f, sprite.width);
			Assert.Empty(UnityHost.Errors);
		}
	}
}
