/*
 * Fills a shop scroll list from every item prefab under Resources/Items and chooses which items to
 * feature after a battle. Awake does all of the work in one pass. It picks two win and two lose
 * suggestions and numbers each prefab by load order, saving that number. It copies each
 * suggestion's text and icon into MapInfoLoader, then creates a list entry for each sellable item,
 * with a matching suggestion placed at the top. ItemPackage instances are kept in creation order,
 * so UpdatePrice and PurchasedItemPack can find them by pack index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemInformation : MonoBehaviour {
	private UIScrollList list;
	public GameObject template;
	public GameObject lastItem;
	public ItemPackage[] powerUpPacks;
	
	// Win/Lose message item
	private string winItemName1;
	private string winItemName2;
	private string loseItemName1;
	private string loseItemName2;
	private int tempIndex1;
	private int tempIndex2;
	/// <summary>
	/// Each flag is set when the current prefab matches a suggestion. It is cleared once that
	/// prefab is placed at the top, or by any prefab that is not listed.
	/// </summary>
	private bool foundWinItem1 = false;
	private bool foundWinItem2 = false;
	private bool foundLoseItem1 = false;
	private bool foundLoseItem2 = false;
	
	private bool isFeatured = true;
	public Dictionary<string, ItemTemplate> templateDict; // Indexed with name, points to the template script
	private List<ItemPackage> itemsPackInstances;
	public GameObject buyFullVersionListObject;
	
	void Awake() {
		templateDict = new Dictionary<string, ItemTemplate>();
		itemsPackInstances = new List<ItemPackage>();
		
		// Get scroll list
		list = GetComponent<UIScrollList>();
		
		if (buyFullVersionListObject != null) {
			list.CreateItem(buyFullVersionListObject);
		}
		
		Object[] itemPrefabs = Resources.LoadAll ("Items", typeof(GameObject));
		
		
		// Select of random win/lose items
		tempIndex1 = Random.Range(0, Constants.WIN_RANDOM_ITEMS.Length);
		// Both indices come from the win array and are reused for the lose array, so
		// LOSE_RANDOM_ITEMS needs at least as many entries. The redraw loop needs at least two win
		// entries to find a second, different index.
		tempIndex2 = Random.Range(0, Constants.WIN_RANDOM_ITEMS.Length);
		if (tempIndex2 == tempIndex1)
		{
			do
			{
				tempIndex2 = Random.Range(0, Constants.WIN_RANDOM_ITEMS.Length);
			} while(tempIndex1 == tempIndex2);
		}
		
		winItemName1  = Constants.WIN_RANDOM_ITEMS[tempIndex1];
		winItemName2  = Constants.WIN_RANDOM_ITEMS[tempIndex2];
		loseItemName1 = Constants.LOSE_RANDOM_ITEMS[tempIndex1];
		loseItemName2 = Constants.LOSE_RANDOM_ITEMS[tempIndex2];
		
		// Get all item prefabs and instantiate
		for(int i = 0; i < itemPrefabs.Length; i++) {
			Skill item = (itemPrefabs[i] as GameObject).GetComponent<Skill>();
			// The ID is the prefab's position in this LoadAll array. ItemInformationInGame reads
			// it back from the saved key, so it holds only while the folder loads in the same
			// order.
			item.ItemAutoID = i;
			Profile.instance.Save(item.sName + SaveKey.ITEM_TEMP_AUTOID, i, true);
			
			if(winItemName1 == item.sName)
			{
				MapInfoLoader.itemWinName1 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemName;
				MapInfoLoader.itemWinIcon1 = item.picture;
				MapInfoLoader.itemWinDesc1 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemHint;
				foundWinItem1 = true;
			}
			if(winItemName2 == item.sName)
			{
				MapInfoLoader.itemWinName2 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemName;
				MapInfoLoader.itemWinIcon2 = item.picture;
				MapInfoLoader.itemWinDesc2 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemHint;
				foundWinItem2 = true;
			}
			if(loseItemName1 == item.sName)
			{
				MapInfoLoader.itemLoseName1 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemName;
				MapInfoLoader.itemLoseIcon1 = item.picture;
				MapInfoLoader.itemLoseDesc1 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemHint;
				foundLoseItem1 = true;
			}
			if(loseItemName2 == item.sName)
			{
				MapInfoLoader.itemLoseName2 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemName;
				MapInfoLoader.itemLoseIcon2 = item.picture;
				MapInfoLoader.itemLoseDesc2 = Strings.ITEM_DESCRIPTION[item.ItemAutoID].ItemHint;
				foundLoseItem2 = true;
			}
			
			// FULL lists enabled items priced in gold or crystal, and LITE lists enabled items
			// with premium gold. The GO case sits on the outer OR, so for GO only a gold or
			// crystal price counts.
			if((!item.itemDisable && 
				((Constants.VERSION == Constants.VERSIONS.FULL && (item.itemGold > 0 || item.itemCrystal > 0)) || 
				 (Constants.VERSION == Constants.VERSIONS.LITE && item.itemPremiumGold > 0))) ||
				 (Constants.VERSION == Constants.VERSIONS.GO &&(item.itemGold > 0 || item.itemCrystal > 0)))
			{
				//First item || Last item || Second item
				IUIListObject newItem;
				if (Constants.VERSION != Constants.VERSIONS.GO) {
					// A saved 0 means the last battle was not lost, so win suggestions are
					// featured; any other value features lose suggestions. A featured item is
					// inserted at index 0 and its flag is cleared, so it is placed only once.
					if (Profile.instance.RestoreInt(SaveKey.GAMEFLOW_LOSE_LASTBATTLE) == 0) {
						if (foundWinItem1) {
							newItem = list.CreateItem(template, 0);
							foundWinItem1 = false;
							isFeatured = true;
						} else if (foundWinItem2) {
							newItem = list.CreateItem(template, 0);
							foundWinItem2 = false;
							isFeatured = true;
						} else {
							newItem = list.CreateItem(template);
							isFeatured = false;
						}
					} else {
						if (foundLoseItem1) {
							newItem = list.CreateItem(template, 0);
							foundLoseItem1 = false;
							isFeatured = true;
						} else if (foundLoseItem2) {
							newItem = list.CreateItem(template, 0);
							foundLoseItem2 = false;
							isFeatured = true;
						} else {
							newItem = list.CreateItem(template);
							isFeatured = false;
						}
					}
				}else{
					newItem = list.CreateItem(template);
					isFeatured = false;
				}
				
				newItem.gameObject.GetComponent<ItemTemplate>().SetItem(item, isFeatured);
				isFeatured = false;
				
				// We add it to a dictionary so we can more reliably access it later on
				templateDict.Add(itemPrefabs[i].name, newItem.gameObject.GetComponent<ItemTemplate>());
			} else {
				// A suggested item that is not listed is not featured in its place.
				foundWinItem1 = foundWinItem2 = foundLoseItem1 = foundLoseItem2 = false;
			}
			
			itemPrefabs[i] = null;
		}
		
		// The closing entry comes after all appended items; later inserts at index 0 do not move
		// it.
		list.CreateItem(lastItem);
		
		// Sets up the Power UPs packs
		if(Constants.VERSION == Constants.VERSIONS.FULL) {
			for(int i = 0; i < powerUpPacks.Length; i++) {
				// Each pack is inserted at index 0, so the last pack ends up first, above any
				// featured item. Its loop index i is passed to the pack and matches its position
				// in itemsPackInstances.
				IUIListObject newPow = list.CreateItem(powerUpPacks[i].gameObject, 0);
				newPow.gameObject.GetComponent<ItemPackage>().InitializePack(this, i);
				
				itemsPackInstances.Add(newPow.gameObject.GetComponent<ItemPackage>());
			}
		}
		
		itemPrefabs = null;
	}
	
	private void UpdatePrice(IAP.PackageInfo packInfo) {
		// packInfo.index must be a pack index from the setup loop. Packs are only created in the
		// FULL version, so otherwise the list is empty.
		itemsPackInstances[packInfo.index].UpdatePrice(packInfo.price, packInfo.currencySymbol);
	}
	
	private void PurchasedItemPack(int index) {
		itemsPackInstances[index].PackagePurchased();
	}
}
