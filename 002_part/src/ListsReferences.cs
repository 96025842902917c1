/*
 * Relays unlock, banner and purchase messages to the hero list, item list and options objects
 * through SendMessage; only the item-pack relay tolerates a target without a receiver.
 */
using UnityEngine;

public class ListsReferences : MonoBehaviour 
{
	public GameObject heroScrollList;
	public GameObject itemScrollList;
	public GameObject optionsAnchor;
	
	private void BannerDisabled()
	{
		optionsAnchor.SendMessage("BannerDisabled");
	}
	
	private void AllHeroesUnlocked()
	{
		heroScrollList.SendMessage("AllHeroesUnlocked");
	}
	
	private void PillbugUnlocked()
	{
		heroScrollList.SendMessage("PillbugUnlocked");	
	}
	
	private void PurchasedItemPack(int index)
	{
		itemScrollList.SendMessage("PurchasedItemPack", index, SendMessageOptions.DontRequireReceiver);
	}
}
