/*
 * Holds one font set per language and applies the right font and material to a SpriteText for a
 * text style and the current screen height. The first instance to run Start becomes the shared
 * instance and survives scene loads; later copies destroy their whole GameObject. Callers such as
 * FontSelector reach it through instance.
 */
using UnityEngine;

/// <summary>
/// Manager for changing the font of selected SpriteText
/// </summary>
public class FontManager : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Start, so it stays null until the first manager's Start has run.
	/// </summary>
	public static FontManager instance;
	
	public LanguageFonts englishFonts;
	public LanguageFonts portugueseFonts;
	public LanguageFonts russianFonts;

	void Start () 
	{
		if (instance == null)
		{
			DontDestroyOnLoad(gameObject);
	        instance = this;
		}
		else
		{
			// Destroys the duplicate's entire GameObject, not just this component, so nothing else
			// should live on it.
			Destroy(gameObject);
			return;
		}
	}
	
	/// <summary>
	/// Switches the font to current language and font style to use
	/// </summary>
	public void SwitchFont(SpriteText spriteText, FontSelector.FONT_STYLE fontStyle)
	{
		LanguageFonts fonts;
		
		// Chooses the font set from Constants.LANGUAGE; any language without a case here uses the
		// English set.
		switch(Constants.LANGUAGE)
		{
			case Constants.LANGUAGES.ENGLISH:
				fonts = englishFonts;
				break;
				
			case Constants.LANGUAGES.PTBR:
				fonts = portugueseFonts;
				break;
				
			case Constants.LANGUAGES.RUSSIAN:
				fonts = russianFonts;
				break;
				
			default:
				fonts = englishFonts;
				break;
		}
		
		// Within each style, screen height selects the array slot: 500 or more uses index 0, 400
		// to 499 index 1, and below 400 index 2. For example, a 480-pixel-high screen gets slot 1.
		// Each asset and material array must therefore hold at least three entries, paired by
		// index.
		switch(fontStyle)
		{
			case FontSelector.FONT_STYLE.DESCRIPTION:
				// These are the same thresholds FontResolutionManager uses, so both scripts put a
				// screen in the same size class.
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.descFontAsset[0], fonts.descFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.descFontAsset[1], fonts.descFontMaterial[1]);
				else
					spriteText.SetFont(fonts.descFontAsset[2], fonts.descFontMaterial[2]);
				break;
			
			case FontSelector.FONT_STYLE.TITLE:
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.titleFontAsset[0], fonts.titleFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.titleFontAsset[1], fonts.titleFontMaterial[1]);
				else
					spriteText.SetFont(fonts.titleFontAsset[2], fonts.titleFontMaterial[2]);
				break;		
				
			case FontSelector.FONT_STYLE.POPUP:
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.popUpFontAsset[0], fonts.popUpFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.popUpFontAsset[1], fonts.popUpFontMaterial[1]);
				else
					spriteText.SetFont(fonts.popUpFontAsset[2], fonts.popUpFontMaterial[2]);
				break;	
				
			case FontSelector.FONT_STYLE.POPUP_TITLE:
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.popUpTitleFontAsset[0], fonts.popUpTitleFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.popUpTitleFontAsset[1], fonts.popUpTitleFontMaterial[1]);
				else
					spriteText.SetFont(fonts.popUpTitleFontAsset[2], fonts.popUpTitleFontMaterial[2]);
				break;	
				
			case FontSelector.FONT_STYLE.ACHIEVEMENT:
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.achievFontAsset[0], fonts.achievFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.achievFontAsset[1], fonts.achievFontMaterial[1]);
				else
					spriteText.SetFont(fonts.achievFontAsset[2], fonts.achievFontMaterial[2]);
				break;
			
			case FontSelector.FONT_STYLE.LOADING:
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.loadingFontAsset[0], fonts.loadingFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.loadingFontAsset[1], fonts.loadingFontMaterial[1]);
				else
					spriteText.SetFont(fonts.loadingFontAsset[2], fonts.loadingFontMaterial[2]);
				break;
			
			case FontSelector.FONT_STYLE.FEEDBACK:
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.feedbackFontAsset[0], fonts.feedbackFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.feedbackFontAsset[1], fonts.feedbackFontMaterial[1]);
				else
					spriteText.SetFont(fonts.feedbackFontAsset[2], fonts.feedbackFontMaterial[2]);
				break;	
				
			// A style with no case here leaves the SpriteText's font unchanged.
			case FontSelector.FONT_STYLE.BUTTON:
				if(Screen.height >= 500)
					spriteText.SetFont(fonts.buttonFontAsset[0], fonts.buttonFontMaterial[0]);
				else if(Screen.height >= 400)
					spriteText.SetFont(fonts.buttonFontAsset[1], fonts.buttonFontMaterial[1]);
				else
					spriteText.SetFont(fonts.buttonFontAsset[2], fonts.buttonFontMaterial[2]);
				break;					
		}
	}
}
