// The main menu's objects (options, the About list, the language picker, the pop-ups and the sound) and the persistent
// services the menus reach by name, as the engine would load them: only what the scripts look up or have wired.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// The persistent services, made in the first scene; each keeps itself across loads.
		public static void BootServices()
		{
			// Each service is a root object of its own, created under the name passed here; code
			// that reaches a service by name matches these strings, so a renamed object is no
			// longer found even though its component is unchanged.
			Make<IAP>("StoreKitManager");
			Make<Etcetera>("Etcetera");
			Make<SocialNetworking>("SocialNetworking");
			Make<TapJoy>("TapjoyManager");
			Make<Analytics>("Analytics");
		}

		/// <summary>
		/// Menu in Scenes.cs calls this before BuildSetUpMatch, which finds the "PopUpManager" and
		/// "Options" objects made here with GameObject.Find; if the two calls were swapped, those
		/// lookups would find nothing.
		/// </summary>
		static partial void BuildMenu()
		{
			Camera gui = Make<Camera>("GUICamera");
			gui.orthographic = true;
			// An orthographic size is half the visible height, so half the screen height gives one
			// world unit per pixel: on a 640-pixel-high screen the size is 320 and the view spans
			// y from -320 to 320.
			gui.orthographicSize = Screen.height / 2f;
			// The camera looks along +z from z = -1000, so anything at a lower z, such as the
			// language picker parked at -2000, lies behind it and is out of view.
			gui.transform.position = new Vector3(0f, 0f, -1000f);
			Make<UIManager>("UIManager");
			AudioManager audio = Make<AudioManager>("AudioManager");
			// The music source is a child of the AudioManager object; it loops its clip but has
			// playOnAwake off, so it does not start on its own.
			audio.music = Make<AudioSource>("Music", audio.transform);
			audio.music.clip = new AudioClip("MenuTheme", 0f);
			audio.music.loop = true;
			audio.music.playOnAwake = false;
			AudioClip click = new AudioClip("Click", 0.2f), back = new AudioClip("Back", 0.2f);
			BuildOptions(gui, click, back);
			PopUps(gui, click, back);
		}

		/// <summary>
		/// Builds the "Options" object and hangs its buttons, labels, About panel and language rows
		/// under it; each Button call only stores a target script and a method name on the button,
		/// and most targets are o.
		/// </summary>
		static void BuildOptions(Camera gui, AudioClip click, AudioClip back)
		{
			Options o = Make<Options>("Options");
			Transform t = o.transform;
			o.audioClick = click;
			o.audioBack = back;
			(o.spriteSoundFXOn, o.spriteSoundFXOff) = Switch(Button<UIButton>("SoundFX", t, o, "SetSoundFx"));
			(o.spriteMusicOn, o.spriteMusicOff) = Switch(Button<UIButton>("Music", t, o, "SetMusic"));
			(o.notificationOn, o.notificationOff) = Switch(Button<UIButton>("Notification", t, o, "ChangeNotification"));
			o.resetDataButton = Button<UIButton>("ResetData", t, o, "DeleteSave").gameObject;
			// Each of these buttons is named after the Options method it names, so "Website" names
			// Website; the "Quit" child is also looked up by name further down for its label.
			foreach (string link in new[] { "Website", "Twitter", "Facebook", "Email", "GetAchievements", "Quit" }) Button<UIButton>(link, t, o, link);
			// The leaderboards button takes its method from ChangeButton, which drops the Game Center icon.
			ChangeButton leaderboards = Button<UIButton>("Leaderboards", t, o, "").gameObject.AddComponent<ChangeButton>();
			// Both platform fields name GetLeaderBoards, and the button itself was made with an
			// empty method; the icon child is listed only for iPhone, and the Android list is
			// empty.
			leaderboards.MethodToInvokeIphone = leaderboards.MethodToInvokeAndroid = "GetLeaderBoards";
			leaderboards.IphoneButtonSprites = new[] { Make("GameCenterIcon", leaderboards.transform) };
			leaderboards.AndroidButtonSprites = new GameObject[0];
			o.disableAds = Button<UIButton>("NoAds", t, o, "DisableBanner").gameObject;
			o.noAdsText = Label("Text", o.disableAds.transform);
			UIBtnWWW moreGames = Button<UIBtnWWW>("MoreGames", t, null, "");
			moreGames.URL = "http://www.sample-studio.example/games";
			o.moreGames = moreGames.gameObject;
			o.moreGamesWebsiteText = Label("Text", moreGames.transform);
			o.languageButton = Button<UIButton>("Language", t, o, "AskChangeLanguage").gameObject;
			// The picker is opened by a button that sends Options its message.
			EZButtonParameters opener = Button<UIButton>("ChangeLanguage", t, null, "SendParameters").gameObject.AddComponent<EZButtonParameters>();
			// The button is retargeted from null to the parameters component, so it names
			// SendParameters, which holds the object name "Options" and AskChangeLanguage, the
			// method the Language button above names directly.
			opener.GetComponent<UIButton>().scriptWithMethodToInvoke = opener;
			opener.gameObjectName = "Options";
			opener.methodToInvoke = "AskChangeLanguage";
			o.languageText = Label("Text", opener.transform);
			// Find depends on the "Quit" button made in the loop above; if it were missing, Find
			// would return null and Make would leave the label at the scene root.
			o.websiteQuitText = Label("Text", t.Find("Quit"));

			Transform labels = Make("Labels", t).transform;
			o.campaignText = Label("Campaign", labels);
			o.quickMatchText = Label("QuickMatch", labels);
			o.tutorialText = Label("Tutorial", labels);
			o.optionsText = Label("OptionsTitle", labels);
			o.musicText = Label("MusicText", labels);
			o.soundText = Label("SoundText", labels);
			o.notificationText = Label("NotificationText", labels);
			o.optionsBackText = Label("OptionsBack", labels);
			// The selector sits on Labels but lists its labels explicitly, so it also covers
			// labels under other buttons; NotificationText and OptionsBack, made just above, are
			// not in the list.
			Fonts(labels, FontSelector.FONT_STYLE.BUTTON, o.campaignText, o.quickMatchText, o.tutorialText, o.optionsText, o.musicText, o.soundText,
				o.websiteQuitText, o.languageText, o.noAdsText, o.moreGamesWebsiteText);

			// The About panel: its button toggles it; the text goes into the list once laid out.
			ToggleObject toggle = Button<UIButton>("About", t, null, "Toggle").gameObject.AddComponent<ToggleObject>();
			// The component becomes the button's target, and its gameObjectName must equal the
			// name of the panel made a few lines below.
			toggle.GetComponent<UIButton>().scriptWithMethodToInvoke = toggle;
			toggle.gameObjectName = "AboutPanel";
			o.aboutSpriteText = Label("Text", toggle.transform);
			Transform about = Make("AboutPanel", t).transform;
			o.aboutList = Make<UIScrollList>("AboutList", about);
			o.aboutList.gameObject.AddComponent<BoxCollider>();
			AbstractScreenPlacement area = o.aboutList.gameObject.AddComponent<AbstractScreenPlacement>();
			area.GUICamera = gui;
			area.AdjustScrollArea = true;
			area.scrollViewArea = new Vector2(0.5f, 0.6f);
			o.aboutText = Label("AboutText", Make<UIListItemContainer>("AboutItem", about).transform);
			o.aboutText.maxWidth = 800f;
			FontResolutionManager resolution = o.aboutText.gameObject.AddComponent<FontResolutionManager>();
			resolution.Label = new[] { o.aboutText };
			// All three resolutions share one font file and one material; Text reads the file from
			// disk here, so a missing Fonts/english.txt throws while the menu is built.
			resolution.standardFontAsset = resolution.wvgaFontAsset = resolution.hDFontAsset = Text("Fonts/english.txt");
			resolution.standardFontMaterial = resolution.wvgaFontMaterial = resolution.hDFontMaterial = new Material { name = "about" };
			Button<UIActionBtn>("ScrollBack", about, o, "ScrollBackAbout");
			Button<UIActionBtn>("Reactivate", about, o, "ReactivateAbout");
			o.aboutThisGameText = Label("AboutThisGame", about);
			o.backText = new[] { Label("Back", about) };

			// The language picker, parked behind the camera until asked for.
			LanguageMenu picker = Make<LanguageMenu>("LanguagePopUp");
			picker.transform.position = new Vector3(0f, 0f, -2000f);
			o.languagePopUp = picker.transform;
			picker.tittleText = Label("Title", picker.transform);
			picker.okText = Label("Text", Button<UIButton>("OK", picker.transform, o, "ChangeLanguage").transform);
			picker.cancelText = Label("Text", Button<UIButton>("Cancel", picker.transform, o, "BackFromLanguage").transform);
			Fonts(picker.transform, FontSelector.FONT_STYLE.POPUP, picker.tittleText, picker.okText, picker.cancelText);
			o.languagePopUpScrollList = Make<UIScrollList>("Languages", picker.transform);
			// Row i gets (Constants.LANGUAGES)i, so this order is bound to the enum's values:
			// English is row 0 and value 0, Russian row 2 and value 2; reordering the names
			// mislabels the rows.
			string[] names = { "English", "Portuguese", "Russian" };
			for (int i = 0; i < names.Length; i++)
			{
				LanguageOption row = Make<LanguageOption>(names[i], o.languagePopUpScrollList.transform);
				row.gameObject.AddComponent<UIListItemContainer>();
				// Each row's own button targets the row with SelectLanguage; the row knows its
				// list and index, and the container added above is what AddItem receives.
				row.gameObject.AddComponent<UIButton>().scriptWithMethodToInvoke = row;
				row.GetComponent<UIButton>().methodToInvoke = "SelectLanguage";
				row.languagesList = o.languagePopUpScrollList;
				row.myIndex = i;
				row.language = (Constants.LANGUAGES)i;
				row.switchOn = Make("On", row.transform).transform;
				row.switchOff = Make("Off", row.transform).transform;
				o.languagePopUpScrollList.AddItem(row.GetComponent<UIListItemContainer>());
			}
		}

		/// The card the maps, heroes and items lists end with in the demo: a prefab.
		public static GameObject FullVersionCard()
		{
			// The card's button targets the card itself; the object goes through MarkAsset and
			// serves as a template, here for MapInformation in SetUpMatchScene.cs.
			FullVersionTemplate card = Make<FullVersionTemplate>("FullVersion");
			card.gameObject.AddComponent<UIListItemContainer>();
			card.titleText = Label("Title", card.transform);
			card.buttonText = Label("Text", Button<UIButton>("Button", card.transform, card, "GoToFullVersionLink").transform);
			return UnityHost.MarkAsset(card.gameObject);
		}

		/// PopUpManager and its waiting, message and confirmation frames, drawn by the GUI camera.
		public static PopUpManager PopUps(Camera gui, AudioClip click, AudioClip back)
		{
			// The panel manager sits on the same object as PopUpManager, and GUICamera is set
			// before the frames are built, because a frame with a pivot reads the camera back
			// through GetComponent<PopUpManager>() on that object.
			PopUpManager manager = Make<PopUpManager>("PopUpManager");
			UIPanelManager panels = manager.gameObject.AddComponent<UIPanelManager>();
			panels.deactivateAllButInitialAtStart = true;
			manager.GUICamera = gui;
			manager.audioClick = click;
			manager.audioBack = back;
			// Button specs are "name:method"; the confirmation frame passes an empty pivot, so its
			// contents hang directly under the frame instead of under a centred Pivot child.
			Frame("WaitingPopUp", panels, "Pivot/");
			Frame("MessagePopUp", panels, "Pivot/", "OK:OnDismissClickSound");
			Frame("ConfirmationPopUp", panels, "", "01Cancel:OnDismissBackSound", "02OK:Confirm");
			return manager;
		}

		static PopUpFrame Frame(string name, UIPanelManager panels, string pivot, params string[] buttons)
		{
			PopUpFrame frame = Make<PopUpFrame>(name, panels.transform);
			frame.PopUpPanel = frame.gameObject.AddComponent<UIPanel>();
			frame.PanelManager = panels;
			frame.Pivot = pivot;
			frame.notInPremium = new GameObject[0];
			Transform t = frame.transform;
			// The child is always named "Pivot", whatever the pivot string holds, and t is
			// switched to it so the labels, card and buttons are built inside it.
			if (pivot != "")
			{
				AbstractScreenPlacement place = Make<AbstractScreenPlacement>("Pivot", t);
				// This works only when panels sits on an object that also has a PopUpManager;
				// otherwise the lookup yields null and reading GUICamera throws.
				place.GUICamera = panels.GetComponent<PopUpManager>().GUICamera;
				place.AdjustPosition = true;
				place.horizontalAlignment = AbstractScreenPlacement.HorizontalAlignment.CENTER;
				place.verticalAlignment = AbstractScreenPlacement.VerticalAlignment.CENTER;
				place.AbstractPosition = new Vector3(0f, 0f, 100f);
				t = place.transform;
			}
			SpriteText title = Label("Name", t), text = Label("Text", t);
			Fonts(t, FontSelector.FONT_STYLE.POPUP, title, text);
			Transform card = Make("Card", t).transform;
			SimpleSprite background = Make<SimpleSprite>("Background", card);
			UIButton blackScreen = Make<UIButton>("BlackScreen", background.transform);
			blackScreen.pixelDimensions = new Vector2(16f, 16f);
			blackScreen.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Black", mainTexture = new Texture2D(16, 16) };
			foreach (string corner in new[] { "UpperLeft", "UpperRight", "BottomLeft", "BottomRight" }) Make<UIButton>(corner, card);
			foreach (string edge in new[] { "Upper", "Bottom", "Left", "Right" }) Make<SimpleSprite>(edge, card).pixelDimensions = new Vector2(32f, 32f);
			Transform row = Make("Buttons", t).transform;
			foreach (string b in buttons)
			{
				// The spec is split at ':': "02OK:Confirm" makes a button named 02OK naming
				// Confirm on the frame; a spec without a colon throws IndexOutOfRangeException,
				// and anything after a second colon is ignored.
				UIButton button = Button<UIButton>(b.Split(':')[0], row, frame, b.Split(':')[1]);
				button.width = 100f;
				button.height = 40f;
			}
			return frame;
		}

		/// <summary>
		/// Unlike the non-generic Button in SetUpMatchScene.cs, this adds no renderer; it only
		/// stores the target and method name, either of which may be null or empty.
		/// </summary>
		static T Button<T>(string name, Transform parent, MonoBehaviour target, string method) where T : UIButton
		{
			T b = Make<T>(name, parent);
			b.scriptWithMethodToInvoke = target;
			b.methodToInvoke = method;
			return b;
		}

		/// A switch button's On and Off sprites.
		static (Renderer, Renderer) Switch(UIButton button)
		{
			// The tuple is (On, Off), the order in which the callers deconstruct it into their On
			// and Off fields.
			return (Make<MeshRenderer>("On", button.transform), Make<MeshRenderer>("Off", button.transform));
		}

		static void Fonts(Transform at, FontSelector.FONT_STYLE style, params SpriteText[] labels)
		{
			FontSelector fonts = at.gameObject.AddComponent<FontSelector>();
			fonts.Label = labels;
			fonts.fontStyle = style;
		}
	}
}
