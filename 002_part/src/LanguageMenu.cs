/*
 * Fills the language menu's title, OK and cancel labels with localized strings when the scene
 * starts.
 */
using UnityEngine;

public class LanguageMenu : MonoBehaviour 
{	
	public SpriteText	tittleText;
	public SpriteText	okText;
	public SpriteText	cancelText;
	
	// Use this for initialization
	void Start () 
	{	
		tittleText.Text = Strings.MENU_CHANGE_LANGUAGE;
		okText.Text = Strings.POPUP_OK;
		cancelText.Text = Strings.POPUP_CANCEL;
	}
}
