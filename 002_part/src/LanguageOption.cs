/*
 * Drives one row of the language list as an on/off switch, shown by moving switchOn and switchOff
 * between depth -1 and -2000. The static fields are shared by every row. Start records the row
 * matching the current language, and SelectLanguage turns that recorded row off, turns itself on
 * and notes whether the pick differs from Constants.LANGUAGE.
 */
using UnityEngine;

public class LanguageOption : MonoBehaviour 
{
	/// <summary>
	/// True while the selected row's language differs from Constants.LANGUAGE.
	/// </summary>
	public static bool changedLanguage = false;
	/// <summary>
	/// Index into languagesList of the row currently switched on.
	/// </summary>
	public static int indexOfActiveLanguage = 0;	
	
	public UIScrollList languagesList;
	
	public int myIndex;
	public Constants.LANGUAGES language;
	
	public Transform switchOn;
	public Transform switchOff;
	
	// Use this for initialization
	void Start () 
	{
		// Every row starts off; only the one matching Constants.LANGUAGE is switched on below.
		switchOn.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -2000.0f);
		switchOff.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -1.0f);
	
		switch(language)
		{
		case Constants.LANGUAGES.ENGLISH:
			{
				if(Constants.LANGUAGE == Constants.LANGUAGES.ENGLISH)
				{
					switchOn.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -1.0f);
					switchOff.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -2000.0f);
					indexOfActiveLanguage = myIndex;
				}
			}break;
		case Constants.LANGUAGES.PTBR:
			{
				if(Constants.LANGUAGE == Constants.LANGUAGES.PTBR)
				{
					switchOn.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -1.0f);
					switchOff.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -2000.0f);
					indexOfActiveLanguage = myIndex;
				}
			}break;
		case Constants.LANGUAGES.RUSSIAN:
			{
				if(Constants.LANGUAGE == Constants.LANGUAGES.RUSSIAN)
				{
					switchOn.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -1.0f);
					switchOff.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -2000.0f);
					indexOfActiveLanguage = myIndex;
				}
			}break;
		}
	}
	
	void SelectLanguage()
	{
		// Selecting the row that is already active turns it off here and straight back on below.
		languagesList.GetItem(indexOfActiveLanguage).gameObject.GetComponent<LanguageOption>().UnselectLanguage();
		
		indexOfActiveLanguage = myIndex;
		switchOn.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -1.0f);
		switchOff.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -2000.0f);
	
		if(language == Constants.LANGUAGE)
		{
			changedLanguage = false;
		}
		else
		{
			changedLanguage = true;
		}	
	}
	
	public void UnselectLanguage()
	{	
		switchOn.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -2000.0f);
		switchOff.localPosition = new Vector3(switchOn.localPosition.x, switchOn.localPosition.y, -1.0f);
	}
}
