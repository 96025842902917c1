/*
 * Runs the interface tutorial. Each Show method sets the pass counter, opens the pop-up with its
 * text and places a fading highlight mask over one HUD element. NextPass only raises a flag and
 * bumps the pass; the next FixedUpdate acts on it, showing the second map step on pass 1 and
 * otherwise dismissing the pop-up. SetMaskSize runs 0.13 s after Start and caches the mask's
 * reference size and material, which every highlight needs first. Only the first instance is kept
 * through the static field; later ones destroy themselves.
 */
using UnityEngine;

public class InterfaceTutorial : MonoBehaviour 
{
	private const int TUTORIAL_MAP_PASS = 1; 
	private const int TUTORIAL_HEROES_PASS = 3; 
	
	public AudioClip audioClick;
	public AudioClip audioBack;

	public Transform interfaceHighLights;

	public PopUpFrame tutorialPopUp;
	
	public UIScrollList mapScrollList;
	private MapSelectionTemplate map1;

	public SimpleSprite heroesHud;
	public UIButton skillHud;
	public UIButton itemHud;
	
	public static InterfaceTutorial instance;
	
	private bool doNextPass;
	private int currPass;
	
	/// <summary>
	/// Far below the view; HideHighlights parks the mask here instead of disabling it.
	/// </summary>
	private Vector3 disposePosition;
	
	//MASK
	private Material maskMaterial;
	/// <summary>
	/// Fade state for the mask: maskWidth and maskHeight are the reference size for scale ratios,
	/// and maskActive lets FixedUpdate animate the alpha.
	/// </summary>
	private Color maskColor;
	private float maskWidth;
	private float maskHeight;
	private Vector2 maskSize = new Vector2();
	private float maskAlpha;
	private bool maskActive;
	
	
	private bool showingTutorial;
	
	public void PlayClickSound()
	{
		AudioManager.instance.Play(audioClick);
	}
	
	public void PlayBackSound()
	{
		AudioManager.instance.Play(audioBack);
	}
	
	/// <summary>
	/// Clears the static reference so a later instance can register; a destroyed duplicate leaves it.
	/// </summary>
	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	// Use this for initialization
	void Start () 
	{
		if (instance == null)
		{
			instance = this;
		}
		else
		{
			Destroy(gameObject);
			return;
		}
		
		currPass = 0;
		doNextPass = false;
		
		// Assumes the scroll list has an entry at index 1; its template supplies both map-step
		// targets.
		map1 = mapScrollList.GetItem(1).gameObject.GetComponent<MapSelectionTemplate>();
		
		// The mask stays inactive until the first highlight switches it on.
		interfaceHighLights.gameObject.SetActiveRecursively(false);
		
		disposePosition = new Vector3(0, -20000, 0);
		
		Invoke("SetMaskSize", 0.13f);
	}
	
	public void SetMaskSize()
	{
		maskWidth = itemHud.width;
		maskHeight = itemHud.height;
		
		// Writing renderer.material gives this renderer its own material instance, so the fade
		// changes only the mask.
		maskMaterial = interfaceHighLights.GetChild(0).renderer.material;
		maskColor = Color.white;		
	}
	
	public void ShowMapTutorial()
	{
		// Starting at 0 means one NextPass gives TUTORIAL_MAP_PASS.
		currPass = 0;
		PopUp(Strings.TUTO_INTERFACE_MAP1);
		tutorialPopUp.OnSelect();
		HighlightInterfaceObject(map1.image);
		showingTutorial = true;
	}
	
	public void ShowHeroesTutorial()
	{
		// From 2, one NextPass gives 3, which falls to the default case and closes the tutorial.
		currPass = 2;
		PopUp(Strings.TUTO_INTERFACE_HEROES1);
		tutorialPopUp.OnSelect();
		// rescale false keeps the full-size ratio even on screens under 600 px tall.
		HighlightInterfaceObject(heroesHud, false);
		showingTutorial = true;
	}
	public void ShowSkillsTutorial()
	{
		// Leaves currPass unchanged and clears the previous highlight before reattaching the mask
		// to skillHud.
		HideHighlights();
		PopUp(Strings.TUTO_INTERFACE_HEROES2);
		tutorialPopUp.OnSelect();
		HighlightInterfaceObject(skillHud);
		showingTutorial = true;
	}
	
	public void ShowItemTutorial()
	{
		currPass = 3;
		PopUp(Strings.TUTO_INTERFACE_ITEM1);
		tutorialPopUp.OnSelect();
		HighlightInterfaceObject(itemHud);
		showingTutorial = true;
	}
	
	
	
	private void NextPass()
	{
		// Calls while no tutorial is showing are ignored.
		if (showingTutorial)
		{
			PlayClickSound();
			doNextPass = true;	
			currPass ++;
		}
	}
	
	public void PopUp(string text)
	{
		// Width is 85% of screen width, doubled below 360 px height: 480x320 gives 816, and
		// 1280x720 gives 1088.
		tutorialPopUp.CreatePopUpButtons("", text, Screen.height < 360 ? Screen.width * 2 * 0.85f : Screen.width * 0.85f,0);
	}
	
	public void FixedUpdate()
	{
		if (doNextPass)
		{
			// Only pass 1 advances to the second map step; any other pass closes the pop-up and
			// hides the mask.
			switch(currPass)
			{
			case TUTORIAL_MAP_PASS:
				HideHighlights();
				PopUp(Strings.TUTO_INTERFACE_MAP2);
				
				HighlightInterfaceObject(map1.secondaryObjectives);
				break;
			
			default:
				tutorialPopUp.OnDismiss();
				HideHighlights();
				break;
			}
			doNextPass = false;
		}
		
		if (maskActive)
		{
			// Eases toward 0.8: with 0.02 s steps the factor is 0.04, so from 0 the first step
			// reaches 0.032, and each later step closes 4% of the remaining gap.
			maskAlpha = Mathf.Lerp(maskAlpha, 0.8f, 2f * Time.smoothDeltaTime);
			maskColor.a = maskAlpha;
			maskMaterial.color = maskColor;
		}
	}
	
	public void HighlightInterfaceObject(UIButton target)
	{
		interfaceHighLights.gameObject.SetActiveRecursively(true);
		
		// Screens under 600 px tall halve the scale: a 100-wide target with maskWidth 50 gets 1
		// instead of 2.
		if (Screen.height < 600)
		{
			maskSize.x = target.width/(maskWidth * 2);
			maskSize.y = target.height/(maskHeight * 2);
		}
		else
		{
			maskSize.x = target.width/maskWidth;
			maskSize.y = target.height/maskHeight;
		}
		// Keeps the target's x and y and uses a fixed z of -170.
		interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170);
		interfaceHighLights.localScale = maskSize;
		// Parenting makes the mask follow the target, for example while the map list scrolls;
		// HideHighlights detaches it.
		interfaceHighLights.parent = target.transform;
		
		// Each highlight restarts the fade from fully transparent.
		maskAlpha = 0f;
		maskColor.a = maskAlpha;
		maskMaterial.color = maskColor;
		
		maskActive = true;
		
	}
	public void HighlightInterfaceObject(SimpleSprite target)
	{
		interfaceHighLights.gameObject.SetActiveRecursively(true);
		
		if (Screen.height < 600)
		{
			maskSize.x = target.width/(maskWidth * 2);
			maskSize.y = target.height/(maskHeight * 2);
		}
		else
		{
			maskSize.x = target.width/maskWidth;
			maskSize.y = target.height/maskHeight;
		}
		interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170);
		interfaceHighLights.localScale = maskSize;
		interfaceHighLights.parent = target.transform;
		
		maskAlpha = 0f;
		maskColor.a = maskAlpha;
		maskMaterial.color = maskColor;
		
		maskActive = true;	
	}
	public void HighlightInterfaceObject(SimpleSprite target, bool rescale)
	{
		interfaceHighLights.gameObject.SetActiveRecursively(true);
		
		if (rescale && Screen.height < 600)
		{
			maskSize.x = target.width/(maskWidth * 2);
			maskSize.y = target.height/(maskHeight * 2);
		}
		else
		{
			maskSize.x = target.width/maskWidth;
			maskSize.y = target.height/maskHeight;
		}
		interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170);
		interfaceHighLights.localScale = maskSize;
		interfaceHighLights.parent = target.transform;
		
		maskAlpha = 0f;
		maskColor.a = maskAlpha;
		maskMaterial.color = maskColor;
		
		maskActive = true;
	}
	
	
	public void HighlightInterfaceObject(UIButton target, int offsetX, int offsetY)
	{
		
		
		
	}
	
	public void HideHighlights()
	{
		// The mask is detached first, so the disposal position is in world space and no longer
		// tracks the old target.
		interfaceHighLights.parent = null;
		interfaceHighLights.position = disposePosition;
		interfaceHighLights.localScale = Vector3.one;
		
		maskActive = false;
	}
	
	
}
