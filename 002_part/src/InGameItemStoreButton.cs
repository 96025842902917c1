/*
 * Shows one of three store buttons for an item template by moving the chosen button to this
 * object's depth and the other two to z 5000, then placing the shared label half a unit in front
 * of it. Orange with the buy text means the item is in ItemManager's current item list. Blue with
 * the select text means its saved quantity is above zero. Green with the buy text covers every
 * other case. A press plays the click and hands off to the template's BuyProduct, whichever color
 * is showing.
 */
using UnityEngine;

public class InGameItemStoreButton : MonoBehaviour {
	
	public ItemTemplateInGame template;
	
	public Transform buttonBlue;
	public Transform buttonOrange;
	public Transform buttonGreen;
	
	public SpriteText buttonText;
	
	public void UpdateButton(){
		bool inInventory = false;
		// Items are matched only by Skill name, and a match in the list takes precedence over any
		// stored quantity.
		foreach (GameObject item in ItemManager.instance.lstItens)
		{
			if(item.GetComponent<Skill>().sName == template.sName)
			{
				inInventory = true;
				buttonOrange.transform.position = new Vector3(buttonOrange.transform.position.x, buttonOrange.transform.position.y, transform.position.z);
				buttonBlue.transform.position = new Vector3(buttonBlue.transform.position.x, buttonBlue.transform.position.y, 5000);
				buttonGreen.transform.position = new Vector3(buttonGreen.transform.position.x, buttonGreen.transform.position.y, 5000);
				buttonText.Text = Strings.MENU_BUY;
				buttonText.transform.position = buttonOrange.transform.position + new Vector3(0,0,-0.5f);
				break;
			}
		}
		
		if(!inInventory)
		{
			// A saved quantity of 1 or more gives the blue select button; 0 falls through to
			// green.
			if(Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + template.sName) > 0){
				buttonBlue.transform.position = new Vector3(buttonBlue.transform.position.x, buttonBlue.transform.position.y, transform.position.z);
				buttonOrange.transform.position = new Vector3(buttonOrange.transform.position.x, buttonOrange.transform.position.y, 5000);
				buttonGreen.transform.position = new Vector3(buttonGreen.transform.position.x, buttonGreen.transform.position.y, 5000);
				buttonText.Text = Strings.MENU_SELECT_ITEM_SHORT;
				buttonText.transform.position = buttonBlue.transform.position + new Vector3(0,0,-0.5f);
			}else{
				buttonGreen.transform.position = new Vector3(buttonGreen.transform.position.x, buttonGreen.transform.position.y, transform.position.z);
				buttonBlue.transform.position = new Vector3(buttonBlue.transform.position.x, buttonBlue.transform.position.y, 5000);
				buttonOrange.transform.position = new Vector3(buttonOrange.transform.position.x, buttonOrange.transform.position.y, 5000);
				buttonText.Text = Strings.MENU_BUY;
				buttonText.transform.position = buttonGreen.transform.position + new Vector3(0,0,-0.5f);
			}
		}
	}
	
	public void ButtonPress(){
		InGameStoreManager.instance.PlayClickSound();
		
		template.BuyProduct();
	}
}
