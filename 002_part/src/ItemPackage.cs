/*
 * Represents one purchasable item pack. InitializePack fills the title and per-item labels,
 * collects each item's store template, sums the pack's crystal value and stores the slot index.
 * UpdatePrice compares a store price with that value to show a discount, BuyPackage asks IAP for
 * the product matching the pack kind, and PackagePurchased hands each item and quantity to
 * SetUpMatch. InitializePack must run first, because the other methods read what it fills.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ItemPackage : MonoBehaviour 
{
	public enum Kind { HEALER, ATTACKER, LEADER };
	
	public Kind packKind;
	public Skill[] itemsInPack;
	private List<ItemTemplate> itemInPackTemplates;

	public int[] packQuantity;

	public SpriteText[] labels;
	public SpriteText title;
	public SpriteText text;
	
	private SetUpMatch	setupMatch;
	private IAP			iap;
	
	/// <summary>
	/// Sum of quantity times crystal cost over the pack's items; reset to zero on each
	/// InitializePack.
	/// </summary>
	private float totalCrystals;
	private int	index;
	
	public void Awake () 
	{
		itemInPackTemplates = new List<ItemTemplate>();
	}
	
	public void InitializePack(ItemInformation itemInfo, int index)
	{
		// The IAP component exists only when a StoreKitManager object is in the scene; without it
		// iap stays null and BuyPackage does nothing.
		if(GameObject.Find("StoreKitManager") != null)
		{
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		}
		setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		
		switch(packKind)
		{
		case Kind.ATTACKER:
			title.Text = Strings.ITEMPACKAGE_ATTACKERS_PACK.ToUpper();	
			break;
		case Kind.HEALER:
			title.Text = Strings.ITEMPACKAGE_HEALERS_KIT.ToUpper();
			break;
		case Kind.LEADER:
			title.Text = Strings.ITEMPACKAGE_LEADER_REGALIA.ToUpper();
			break;
		}
		
		text.Text = Strings.MENU_BUY;
		totalCrystals = 0;
		
		// itemsInPack, packQuantity and labels are read at the same index i, so the last two need
		// at least as many entries as itemsInPack.
		for(int i = 0; i<itemsInPack.Length; i++)
		{
			labels[i].Text = packQuantity[i].ToString()+" "+Strings.ITEM_DESCRIPTION[itemsInPack[i].ItemAutoID].ItemName;
			itemInPackTemplates.Add( itemInfo.templateDict[itemsInPack[i].gameObject.name] ); 
			totalCrystals += packQuantity[i] * itemsInPack[i].itemCrystal;
		}
		
		this.index = index;
	}
	
	public void UpdatePrice(float price, string currencySymbol)
	{
		if(price != 0.0f)
		{
			float normalPrice = totalCrystals*Constants.crystalCurrency;
			// Percentage saved against the crystal value: with normalPrice 5.0 and price 3.0,
			// (5-3)/5*100 rounds to 40.
			int discount = Mathf.RoundToInt(((normalPrice-price)/normalPrice)*100);
			
			Constants.itemPackCrystalCurrency[index] = currencySymbol+price.ToString()
										+"  ("+discount.ToString()+Strings.IAP_DISCOUNT+")";
				
			text.Text = Constants.itemPackCrystalCurrency[index] + Constants.itemPackDiscountString[index];
		}
	}
	
	public void BuyPackage()
	{
		if(iap == null)
			return;
		
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		
		switch(packKind)
		{
		case Kind.ATTACKER:
			iap.RequestProduct("lh_pack_attacker");
			break;
		case Kind.HEALER:
			iap.RequestProduct("lh_pack_healer");
			break;
		case Kind.LEADER:
			iap.RequestProduct("lh_pack_leader_regalia");
			break;
		}
	}
	
	public void PackagePurchased()
	{
		for(int i = 0; i < itemsInPack.Length; i++)
		{
			setupMatch.BuyItemPack(itemsInPack[i], packQuantity[i]);
			
			if(setupMatch.allItems.Contains(itemsInPack[i]) == false) // It was not already unlocked
			{
				// The added Skill is the one the matching ItemTemplate received in its SetItem
				// call.
				setupMatch.allItems.Add(itemInPackTemplates[i].GetAttributes());
			}
		}
		
		// Sorted once, after every item in the pack has been added.
		setupMatch.SortItemsList();
	}
}
