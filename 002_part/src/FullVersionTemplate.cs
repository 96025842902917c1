/*
 * Fills the title and button with Strings texts at Start; GoToFullVersionLink opens a fixed web
 * address in the browser.
 */
using UnityEngine;

public class FullVersionTemplate : MonoBehaviour 
{
	public SpriteText titleText;
	public SpriteText buttonText;
	
	void Start()
	{
		titleText.Text = Strings.BUY_FULL_VERSION_TITLE;
		buttonText.Text = Strings.BUY_FULL_VERSION_BUTTON;
	}
	void GoToFullVersionLink()
	{
		Application.OpenURL("http://www.fullversion.example");
	}
}
