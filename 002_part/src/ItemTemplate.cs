/*
 * Fills one store card from a Skill: its textures, localized name and description, saved quantity
 * and price. Owned items, those with a saved quantity above zero, are recorded in SetUpMatch's
 * alreadyBought and allItems, and the card and the Skill are linked both ways at the end. Awake
 * must have run before SetItem, since SetItem uses the SetUpMatch found there.
 */
using UnityEngine;

public class ItemTemplate : MonoBehaviour
{
	public SpriteText itemName;
	public SpriteText itemDescription;
	public SpriteText quantity;
	public SpriteText price;
	public SimpleSprite icon;
	public SimpleSprite image;
	public Transform crystalIcon;
	public Transform goldIcon;
	public Transform featuredItem;
	public GUIButtonState buttonState;
	
	private Skill attributes;
	private SetUpMatch setupMatch;
	public SpriteText featuredText;
	
	
	public Skill GetAttributes()
	{
		return attributes;
	}
	
	void Awake()
	{
		setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
	}
	
	public void SetItem(Skill attributes, bool isFeatured)
	{
		if (isFeatured == false)
		{
			// Non-featured cards push the featured badge to depth -2000; the shown price icon sits
			// at -4.
			featuredItem.localPosition = new Vector3(featuredItem.localPosition.x, featuredItem.localPosition.y, -2000.0f);
		}
		else
		{
			featuredText.Text = Strings.MENU_FEATURED;
		}
		
		icon.renderer.material.SetTexture("_MainTex",attributes.picture);
		image.renderer.material.SetTexture("_MainTex",attributes.itemCardImage);
		
		itemName.Text = Strings.ITEM_DESCRIPTION[attributes.ItemAutoID].ItemName;
		itemDescription.maxWidth = 75;
		// Screens taller than 700 pixels get a narrower description width, 65 instead of 75.
		if(Screen.height > 700)
			itemDescription.maxWidth = 65;
		itemDescription.Text = Strings.ITEM_DESCRIPTION[attributes.ItemAutoID].ItemDescription;
		// The saved quantity replaces whatever quantity the Skill held before.
		attributes.itemQuantity = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX+attributes.sName);
		
		if(attributes.itemQuantity > 0)
		{
			setupMatch.alreadyBought[attributes.sName] = attributes.itemQuantity;
		}
		
		quantity.Text = attributes.itemQuantity.ToString();
		
		buttonState.state = GUIButtonState.State.Buyable;
		
		int	itemPrice = 0;
		
		// A version other than GOLD or PREMIUM leaves itemPrice at 0, so the crystal price is
		// shown.
		switch(Constants.VERSION)
		{
		case Constants.VERSIONS.GOLD:
			itemPrice = attributes.itemGold;
			break;
		case Constants.VERSIONS.PREMIUM:
			itemPrice = attributes.itemPremiumGold;
			break;
		}
	 
		if(itemPrice > 0)
		{
			buttonState.isGold = true;
			goldIcon.localPosition = new Vector3(goldIcon.localPosition.x,goldIcon.localPosition.y,-4.0f);
			crystalIcon.localPosition = new Vector3(crystalIcon.localPosition.x,crystalIcon.localPosition.y,-2000.0f);
			price.Text = itemPrice.ToString();
		}
		else
		{
			buttonState.isGold = false;
			goldIcon.localPosition = new Vector3(goldIcon.localPosition.x,goldIcon.localPosition.y,-2000.0f);
			crystalIcon.transform.localPosition = new Vector3(crystalIcon.localPosition.x,crystalIcon.localPosition.y,-4.0f);
			price.Text = attributes.itemCrystal.ToString();
		}
		
		if(attributes.itemQuantity > 0)
		{
			setupMatch.allItems.Add(attributes);
		}
		
		// itemCard lets code that holds the Skill reach this card; GetAttributes returns the same
		// Skill.
		attributes.itemCard = this;
		this.attributes = attributes;
	}
}
