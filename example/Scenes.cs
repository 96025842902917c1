// The scenes' objects, as the engine would load them from the game's scene files: only what the scripts look up or have wired.
using System;
using System.IO;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// The game's data folder, 002_part/Resources.
		public static string ResourcesDir = FindResources();

		/// <summary>
		/// Walks up from the program's base directory, parent by parent, to the first folder
		/// holding 002_part/Resources; if none is found, the relative path is returned and resolves
		/// against the current directory.
		/// </summary>
		static string FindResources()
		{
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "002_part", "Resources"))) return Path.Combine(d.FullName, "002_part", "Resources");
			return Path.Combine("002_part", "Resources");
		}

		public static TextAsset Text(string file)
		{
			// The asset is named after the file without folder or extension, so
			// "Fonts/english.txt" gives "english"; the whole file is read at once, and a missing
			// file throws.
			return new TextAsset(File.ReadAllText(Path.Combine(ResourcesDir, file))) { name = Path.GetFileNameWithoutExtension(file) };
		}

		public static GameObject Make(string name, Transform parent = null)
		{
			GameObject go = new GameObject(name);
			// A null parent leaves the object at the scene root.
			if (parent != null) go.transform.parent = parent;
			return go;
		}
		public static T Make<T>(string name, Transform parent = null) where T : Component
		{
			return Make(name, parent).AddComponent<T>();
		}
		public static SpriteText Label(string name, Transform parent = null) { return Make<SpriteText>(name, parent); }

		/// Registers every scene's builder with the engine.
		public static void Register()
		{
			// The names registered here are the ones LoadScene accepts; Program starts with
			// "Boot".
			UnityHost.RegisterScene("Boot", Boot);
			UnityHost.RegisterScene("SplashScene", Splash);
			UnityHost.RegisterScene("LoadingScene", Loading);
			UnityHost.RegisterScene(Constants.LEVEL_MENU, Menu);
			UnityHost.RegisterScene(Constants.LEVEL_INITIAL_SCENE, InitialScene);
		}

		/// The first scene: the persistent managers and LoadSplash.
		public static void Boot()
		{
			// LoadSplash is added last, after every other boot object and service exists.
			Make<Profile>("Profile");
			Make<GameCenter>("GameCenter");
			Make<LoadingManager>("LoadingManager");
			SceneTransitionEffect fader = Make<SceneTransitionEffect>("SceneTransitionEffect");
			MeshRenderer plane = Make<MeshRenderer>("FadePlane", fader.transform);
			plane.sharedMaterial = new Material { name = "Fade" };
			fader.blockInput = Make("BlockInput", fader.transform);
			fader.blockInput.active = false;
			FontManager fonts = Make<FontManager>("FontManager");
			fonts.englishFonts = Fonts<LanguagesFontEN>("english", fonts.transform);
			fonts.portugueseFonts = Fonts<LanguageFonts>("portuguese", fonts.transform);
			fonts.russianFonts = Fonts<LanguagesFontRU>("russian", fonts.transform);
			BootServices();
			Make<LoadSplash>("LoadSplash");
		}

		/// <summary>
		/// Fills the public fields that LanguageFonts itself declares or inherits: each TextAsset[]
		/// gets three references to one definition and each Material[] three to one material;
		/// fields declared only on T, or of other types, stay unset.
		/// </summary>
		static LanguageFonts Fonts<T>(string language, Transform parent) where T : LanguageFonts
		{
			T f = Make<T>(language + "Fonts", parent);
			TextAsset def = Text("Fonts/" + language + ".txt");
			Material mat = new Material { name = language };
			foreach (System.Reflection.FieldInfo field in typeof(LanguageFonts).GetFields())
			{
				if (field.FieldType == typeof(TextAsset[])) field.SetValue(f, new[] { def, def, def });
				else if (field.FieldType == typeof(Material[])) field.SetValue(f, new[] { mat, mat, mat });
			}
			return f;
		}

		public static void Splash()
		{
			SplashScreen splash = Make<SplashScreen>("SplashScreen");
			splash.multilanguageGroup = Make("MultilanguageGroup", splash.transform);
			splash.blackScreenMultiLanguage = Make("BlackScreen", splash.transform);
			splash.gameCenterPopUp = Make("GameCenterPopUp", splash.transform);
			splash.gameCenterPopUp.active = false;
			splash.loadingText = Label("LoadingText", splash.transform);
			splash.loadingTextFontSelector = splash.loadingText.gameObject.AddComponent<FontSelector>();
			splash.loadingTextFontSelector.Label = new[] { splash.loadingText };
			splash.loadingTextFontSelector.fontStyle = FontSelector.FONT_STYLE.LOADING;
			splash.loadingTextFontSelector.enabled = false;
		}

		public static void Loading()
		{
			KeepOnScene keep = Make<KeepOnScene>("LoadingScreen");
			Make<Camera>("loadingCamera", keep.transform);
			keep.labels = Make("Labels", keep.transform);
			keep.loadingText = Label("LoadingText", keep.labels.transform);
			keep.stageText = Label("StageText", keep.labels.transform);
			keep.items = Make("Items", keep.transform);
		}

		/// The main menu: its options, language picker and pop-ups (MenuScene.cs), and the match set-up (SetUpMatchScene.cs).
		public static void Menu()
		{
			// The menu camera carries the MainCamera tag, unlike the GUI camera made in BuildMenu.
			Make<Camera>("MenuCamera").tag = "MainCamera";
			BuildMenu();
			BuildSetUpMatch();
		}
		/// <summary>
		/// These are partial void methods: if no file implements one, C# removes its calls, so a
		/// scene would build without that part and raise no error.
		/// </summary>
		static partial void BuildMenu();
		static partial void BuildSetUpMatch();

		/// The match (MatchScene.cs).
		public static void InitialScene()
		{
			BuildMatch();
		}
		static partial void BuildMatch();
	}
}
