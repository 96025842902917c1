/*
 * Builds the hero selection scroll list once in Awake, then handles hero unlock purchases. Awake
 * adds, in order, an optional full-version item, an unlock-all card (free version, not yet
 * bought), one card per eligible hero prefab from Resources/HeroesStats, and a closing item. It
 * then inserts a pill bug offer card at position 1. A saved index moves the featured hero on each
 * run. The purchase methods start store requests through the IAP component; on success they save
 * the purchase, make locked cards playable, drop the offer cards and grant crystals, using the
 * card references Awake stored.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class HeroInformation : MonoBehaviour
{

	public GameObject heroTemplate;
	
	public GameObject lastItem;
	
	private UIScrollList scrollList;
	
	public List<HeroStats> heroStatsList;
	
	public bool enableUnlockAllHeroes;
	
	public GameObject unlockAllHeroesTemplate;
	
	public GameObject pillbugUnlockCard;
	
	private UnlockHeroesTemplate unlockTemplate;
	
	private HeroSelectionTemplate pillbugTemplate;
	
	private IUIListObject pillbugUIListObject;
	
	private IAP iap;
	
	public GameObject buyFullVersionListObject;
	
	
	void Awake ()
	{
		if(GameObject.Find("StoreKitManager") != null)
		{
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		}
		
		heroStatsList = new List<HeroStats>();
		
		scrollList = GetComponent<UIScrollList>();
		
		// Insert index for the featured card: just after the unlock-all card when it is listed,
		// so the featured hero is placed after it; otherwise 0.
		int featuredInsertIndex = 0;
		bool allUnlocked = false;
		
		if(buyFullVersionListObject != null)
			scrollList.CreateItem(buyFullVersionListObject);
		
		// The unlock-all card is added only in the free version, with the option on and no saved
		// purchase; a saved purchase instead sets allUnlocked, so each hero added below is marked
		// playable.
		if(Constants.VERSION == Constants.VERSIONS.FREE && enableUnlockAllHeroes)
		{
			if(Profile.instance.RestoreInt(SaveKey.UNLOCKED_IAP_ALL_HEROES) == 0)
			{
				IUIListObject obj = scrollList.CreateItem(unlockAllHeroesTemplate);
				unlockTemplate = obj.gameObject.GetComponent<UnlockHeroesTemplate>();
				
				featuredInsertIndex = scrollList.Count;
			}
			else
				allUnlocked = true;
		}
		
		UnityEngine.Object[] heroPrefabs = Resources.LoadAll("HeroesStats", typeof(GameObject));
		for(int i=0; i<heroPrefabs.Length; i++)
		{
			GameObject obj = heroPrefabs[i] as GameObject;
			HeroStats stats = obj.GetComponent<HeroStats>();
			// Which prefabs enter heroStatsList depends on version: free needs playable or a
			// crystal or gold price, premium needs playable or a premium gold price, and the
			// downloaded premium version also takes coming-soon heroes.
			if(Constants.VERSION == Constants.VERSIONS.FREE && (stats.playable || (stats.crystals > 0 || stats.gold > 0)) ||
			  (Constants.VERSION == Constants.VERSIONS.PREMIUM && (stats.playable || stats.premiumGold > 0)) ||
			  (Constants.VERSION == Constants.VERSIONS.PREMIUM_DOWNLOADED && (stats.crystals != 0 || stats.gold != 0 || stats.playable || stats.comingSoon)))
			{
				heroStatsList.Add(stats);
				
				if(enableUnlockAllHeroes && allUnlocked) // set heroes unlocked
					stats.playable = true;
			}
		}
		
		// The saved featured index steps down by one per run, and a stored 0 wraps to the last
		// hero: with 6 heroes, a saved 3 gives a start of 2 and a saved 0 gives 5.
		if(Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO) == 0)
			Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, heroStatsList.Count - 1);
		else
			Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO) - 1);
		
		int iFeatured = Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO);
		
		bool newFeatured = false; 
		
		// evaluate new featured card
		for(int j = iFeatured; j >= 0; j--)
		{
			// Picks the first hero, searching down from the start, that is not playable, not
			// coming soon and not unlocked in the profile. With start 2 and 6 heroes the order is
			// 2, 1, 0, then the second loop tries 5, 4, 3.
			if(!heroStatsList[j].playable && !heroStatsList[j].comingSoon && Profile.instance.RestoreInt(heroStatsList[j].sName + SaveKey.HERO_UNLOCKED) == 0)
			{
				newFeatured = true;
				
				Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, j);
				break;
			}
		}
		// If no hero qualifies, newFeatured stays false and no card is placed in the featured
		// slot.
		if(!newFeatured) // no card found, try again
		{
			for(int j = heroStatsList.Count-1; j > iFeatured; j--)
			{
				if(!heroStatsList[j].playable && !heroStatsList[j].comingSoon && Profile.instance.RestoreInt(heroStatsList[j].sName + SaveKey.HERO_UNLOCKED) == 0)
				{
					newFeatured = true;
					
					Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, j);
					break;
				}
			}
		}
		
		bool wasFeatured = false;
		foreach(HeroStats stats in heroStatsList)
		{
			int heroIndex = heroStatsList.IndexOf(stats);
			if((Constants.VERSION == Constants.VERSIONS.FREE && (stats.crystals != 0 || stats.gold != 0 || stats.playable || stats.comingSoon)) ||
			  	(Constants.VERSION == Constants.VERSIONS.PREMIUM && (stats.premiumGold != 0 || stats.playable || stats.comingSoon)) ||
			 	(Constants.VERSION == Constants.VERSIONS.PREMIUM_DOWNLOADED && (stats.crystals != 0 || stats.gold != 0 || stats.playable || stats.comingSoon)))
			{
				IUIListObject newHero;
				// The featured hero is created at featuredInsertIndex rather than appended;
				// wasFeatured is reset after SetTemplate so only that card is marked.
				if(newFeatured && Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO) == heroIndex)
				{	
					wasFeatured = true;
					newHero = scrollList.CreateItem(heroTemplate, featuredInsertIndex);
				}
				else
					newHero = scrollList.CreateItem(heroTemplate);
				
				// Kept for PillbugUnlocked; it stays null if no hero of that name is listed.
				if(stats.sName == "Pill Bug")
				{
					pillbugTemplate = newHero.gameObject.GetComponent<HeroSelectionTemplate>();
				}
				
				newHero.gameObject.GetComponent<HeroSelectionTemplate>().SetTemplate(stats, heroIndex, wasFeatured);
				wasFeatured = false;
			}
		}
		
		scrollList.CreateItem(lastItem);
		
		// Inserting at 1 after everything else places the offer second and shifts the later items
		// down.
		if(Constants.VERSION == Constants.VERSIONS.FREE && 
			Profile.instance.RestoreInt("Pill Bug" + SaveKey.HERO_UNLOCKED) != 1 && 
			Profile.instance.RestoreInt(SaveKey.UNLOCKED_IAP_SINGLE_HERO) != 1)
		{	
			pillbugUIListObject = scrollList.CreateItem(pillbugUnlockCard, 1);
		}
		
		heroPrefabs = null;
		// Cards copy their stats in SetTemplate, so the list can be emptied once all cards exist.
		heroStatsList.Clear();
	}
	
	private void UpdatePriceAllHeroes()
	{
		if(unlockTemplate != null)
			unlockTemplate.UpdatePrice();
	}
	
	private void UpdatePillbugPrice()
	{
		if(pillbugUIListObject != null)
			pillbugUIListObject.gameObject.GetComponent<UnlockHeroesTemplate>().UpdatePrice();
	}
	
	/// <summary>
	/// Returns silently when Awake found no StoreKitManager; otherwise shows the waiting popup
	/// before requesting the product.
	/// </summary>
	private void Unlockbillbug()
	{
		if(iap == null)
			return;
		
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		
		iap.RequestProduct("lh_unlock_pillbug");
	}
	
	private void PillbugUnlocked()
	{
		// save the purchase in the profile
		Profile.instance.Save(SaveKey.UNLOCKED_IAP_SINGLE_HERO, 1);
		// unlock pill bug
		if(!pillbugTemplate.GetStats().playable)
		{	
			// The offer card is removed and 100 crystals are granted even if the hero was already
			// playable.
			pillbugTemplate.buttonState.ChangeState(GUIButtonState.State.Selected);
			pillbugTemplate.buttonState.SaveBoughtHero();
			pillbugTemplate.SetPlayable();
		}
		RemovePillbugCard();
		Profile.instance.AddCrystals(100);
	}
	
	private void RemovePillbugCard()
	{
		if(pillbugUIListObject != null)
			scrollList.RemoveItem(pillbugUIListObject, true);
	}
	
	private void UnlockAllHeroes()
	{
		if(iap == null)
			return;
		
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		
		iap.RequestProduct("lh_unlock_heroes");
	}
	
	private void AllHeroesUnlocked()
	{
		Profile.instance.Save(SaveKey.UNLOCKED_IAP_ALL_HEROES, 1);
		
		// Stops before the last item, which holds lastItem; items without a HeroSelectionTemplate
		// are skipped.
		for(int i=0; i < scrollList.Count - 1; i++)
		{
			GameObject obj = scrollList.GetItem(i).gameObject;
			if(obj.GetComponent<HeroSelectionTemplate>() != null)
			{
				HeroSelectionTemplate heroTemplate = obj.GetComponent<HeroSelectionTemplate>();
				
				if(!heroTemplate.GetStats().playable)
				{	
					heroTemplate.buttonState.ChangeState(GUIButtonState.State.Selected);
					heroTemplate.buttonState.SaveBoughtHero();
					heroTemplate.SetPlayable();
				}
			}
		}
		
		RemovePillbugCard();
		// Item 0 is the unlock-all card if one was added and no full-version item precedes it.
		scrollList.RemoveItem(scrollList.GetItem(0), true);
		Profile.instance.AddCrystals(300);
	}
}
