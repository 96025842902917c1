/*
 * Shows one in-match store entry for an item object and handles buying it. SetTemplate reads the
 * item's Skill, fixes whether it costs gold or crystals and sets the price. BuyProduct then checks
 * the equipped list ItemManager.lstItens and the saved balance, equips or restocks the item, and
 * finally refreshes store slots, cash and buttons through InGameStoreManager. SetTemplate must run
 * before BuyProduct, because sName, iPrice, isGold and the item object come from it.
 */
using UnityEngine;
using System;

public class ItemTemplateInGame : MonoBehaviour 
{	
	public SpriteText		stName;
	public SpriteText		price;
	public SpriteText		itemQuantity;
	public Renderer 		icon;
	public UIButton			crystalIcon;
	public UIButton			goldIcon;
	public string 			sName;
	public int				iPrice;
	public bool 			isGold;
	public InGameItemStoreButton button;
	
	private GameObject instantiatedItem;
	
		
	public void SetTemplate(GameObject item)
	{
		Skill 	skill = item.GetComponent<Skill>();
		
		sName = skill.sName;
		// The display name is looked up through an item id saved in the profile under sName plus
		// ITEM_TEMP_AUTOID.
		stName.Text = Strings.ITEM_DESCRIPTION[Profile.instance.RestoreInt(skill.sName + SaveKey.ITEM_TEMP_AUTOID)].ItemName;
		icon.material.mainTexture = skill.picture;
		
		// The PREMIUM version always prices in gold; otherwise gold applies only when itemGold is
		// above zero.
		isGold = Constants.VERSION == Constants.VERSIONS.PREMIUM ? true : skill.itemGold > 0;
		this.instantiatedItem = item;
		this.instantiatedItem.SendMessage("StartMe", SendMessageOptions.DontRequireReceiver);

		itemQuantity.Text = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName).ToString();
		
		if(isGold)
		{
			// The unused currency icon is moved another 200000 along z on each call.
			crystalIcon.transform.position += new Vector3(0,0,200000);
			iPrice = Constants.VERSION == Constants.VERSIONS.PREMIUM ? skill.itemPremiumGold : skill.itemGold;
		}
		else
		{
			goldIcon.transform.position += new Vector3(0,0,200000);
			iPrice = skill.itemCrystal;
		}
		price.Text = iPrice.ToString();
		button.UpdateButton();
	}

	public void BuyProduct()
	{
		InGameStoreManager.instance.PlayClickSound();
		
		bool alreadyHave = false;
		
		// Matches by sName, so any equipped object whose Skill has the same name counts as owned.
		foreach(GameObject g in ItemManager.instance.lstItens)
		{
			if(g.GetComponent<Skill>().sName == sName)
			{
				alreadyHave = true;
				break;
			}
		}
		
		if(!isGold)
		{
			// Already equipped: a purchase adds one to the saved quantity and deducts iPrice.
			if(alreadyHave)
			{
				if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) < iPrice)
				{
					InGameStoreManager.instance.NotEnoughCrystalsPopUp();
				}
				else
				{
					Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX+sName, 1, false);
					Profile.instance.Save(SaveKey.CRYSTALS, -iPrice, false);	
				}	
			}
			else if(ItemManager.instance.lstItens.Count < 5)
			{
				// Fewer than five items equipped: the item joins the list and is charged only when
				// its saved quantity is zero or less, so stock on hand equips it for free.
				if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) < iPrice)
				{
					InGameStoreManager.instance.NotEnoughCrystalsPopUp();
				}
				else
				{
					ItemManager.instance.lstItens.Add(instantiatedItem);
					if(Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName) <= 0)
					{
						Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX+sName, 1, true);
						Profile.instance.Save(SaveKey.CRYSTALS, -iPrice, false);	
					}
				}
			}
			else
			{	
				// Five or more items equipped: the selected slot can be replaced only once its
				// cooldown has reached zero.
				if(ItemManager.instance.cooldownLst[InGameStoreManager.instance.iSelectedSlot] <= 0.0f)
				{
					// Refused only when funds are short and there is no stock: with 10 crystals,
					// price 20 and quantity 2, the slot is swapped without charge.
					if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) < iPrice && Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName) <= 0)
					{
						InGameStoreManager.instance.NotEnoughCrystalsPopUp();
					}
					else
					{
						ItemManager.instance.lstItens[InGameStoreManager.instance.iSelectedSlot] = instantiatedItem;
						if(Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName) <= 0)
						{
							Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX+sName, 1, true);
							Profile.instance.Save(SaveKey.CRYSTALS, -iPrice, false);
						}
					}
				}	
				else
				{
					PopUpManager.instance.ShowMessage(Strings.CANT_SWITCH_ITEM);
				}
			}
		}
		else
		{
			// Gold purchases follow the same three cases against the GOLD balance and the gold
			// pop-up.
			if(alreadyHave)
			{
				if(Profile.instance.RestoreInt(SaveKey.GOLD) < iPrice)
				{
					InGameStoreManager.instance.NotEnoughGoldPopUp();
				}
				else
				{
					Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX+sName, 1, false);
					Profile.instance.Save(SaveKey.GOLD, -iPrice, false);	
				}	
			}
			else if(ItemManager.instance.lstItens.Count < 5)
			{
				if(Profile.instance.RestoreInt(SaveKey.GOLD) < iPrice)
				{
					InGameStoreManager.instance.NotEnoughGoldPopUp();
				}
				else
				{
					ItemManager.instance.lstItens.Add(instantiatedItem);
					if(Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName) <= 0)
					{
						Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX+sName, 1, true);
						Profile.instance.Save(SaveKey.GOLD, -iPrice, false);	
					}
				}
			}
			else
			{
				if(ItemManager.instance.cooldownLst[InGameStoreManager.instance.iSelectedSlot] <= 0.0f)
				{
					if(Profile.instance.RestoreInt(SaveKey.GOLD) < iPrice && Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName) <= 0)
					{
						InGameStoreManager.instance.NotEnoughGoldPopUp();
					}
					else
					{
						ItemManager.instance.lstItens[InGameStoreManager.instance.iSelectedSlot] = instantiatedItem;
						if(Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName) <= 0)
						{
							Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX+sName, 1, true);
							Profile.instance.Save(SaveKey.GOLD, -iPrice, false);
						}
					}
				}	
				else
				{
					PopUpManager.instance.ShowMessage(Strings.CANT_SWITCH_ITEM);
				}
			}
		}
			
		// These refreshes run after every outcome, refusals included.
		InGameStoreManager.instance.UpdateStoreSlots();
		InGameStoreManager.instance.UpdateCash();
		InGameStoreManager.instance.UpdateButtons();
	}
	
	/// <summary>
	/// Re-reads the saved quantity into the label and refreshes the button state.
	/// </summary>
	public void UpdateButton()
	{
		itemQuantity.Text = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+sName).ToString();
		button.UpdateButton();	
	}
}
