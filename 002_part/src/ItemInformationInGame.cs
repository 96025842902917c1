using UnityEngine;

/// <summary>
/// Builds the in-battle store list, with one empty spacer entry at each end.
/// </summary>
public class ItemInformationInGame : MonoBehaviour {
	public UIScrollList lstStoreItems;
	public GameObject itemTemplate;
	public GameObject emptySpace;
	
	void StartInGameItems()
	{
		lstStoreItems.CreateItem(emptySpace);
				
		// Parcours the default items (first 4) for them to appear on the store. They should be already on the slots.
		foreach(GameObject obj in ItemManager.instance.lstItens)
		{	
			Skill pickedItem = obj.GetComponent<Skill>();
			// Equipped items are registered first so the name check below skips them.
			InGameStoreManager.instance.inGameStoreItems.Add(obj);
			
			IUIListObject newObject = lstStoreItems.CreateItem(itemTemplate);
			newObject.gameObject.GetComponent<ItemTemplateInGame>().SetTemplate(obj);
		}
		
		// Creates the unlocked items buttons. Doesn't create duplicates, so that the default items from the first script aren't placed on the list twice.
		foreach(string item in Constants.IN_GAME_STORE_ITEMS)
		{
			GameObject skillPrefab = Resources.Load ("Items/" + item, typeof(GameObject)) as GameObject;
			Skill skillTemp = skillPrefab.GetComponent<Skill>();
			
			// Uses the ID the shop saved for this name. The value is written onto the loaded
			// prefab's component.
			skillTemp.ItemAutoID = Profile.instance.RestoreInt(skillTemp.sName + SaveKey.ITEM_TEMP_AUTOID);
			
			// alreadyInStore becomes true when an item with the same sName is already in the store, and
			// only then is creation skipped.
			bool alreadyInStore = false;
			foreach(GameObject skill in InGameStoreManager.instance.inGameStoreItems)
			{
				if(skillTemp.sName == skill.GetComponent<Skill>().sName)
				{
					alreadyInStore = true;
					break;
				}
			}
			
			if(!alreadyInStore){
				// Placed far off-screen so the copy is never seen.
				GameObject tempSkillPrefab = (GameObject)Object.Instantiate(skillPrefab, new Vector3(-5000f,-5000f,-5000f),Quaternion.identity);
				InGameStoreManager.instance.inGameStoreItems.Add(tempSkillPrefab);
				
				IUIListObject newObject = lstStoreItems.CreateItem(itemTemplate);
				newObject.gameObject.GetComponent<ItemTemplateInGame>().SetTemplate(tempSkillPrefab);
			}
		}
		
		lstStoreItems.CreateItem(emptySpace);
	}
	
	public void UpdateButtons()
	{
		for (int i = 0; i < lstStoreItems.Count; i++)
		{
			// Spacer entries have no ItemTemplateInGame and are skipped.
			if (lstStoreItems.GetItem(i).gameObject.GetComponent<ItemTemplateInGame>() != null)
			{
				lstStoreItems.GetItem(i).gameObject.GetComponent<ItemTemplateInGame>().UpdateButton();
			}
		}
	}
}
