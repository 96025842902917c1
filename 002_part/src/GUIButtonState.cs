using UnityEngine;

/// <summary>
/// The select button of a map, hero or item card; it sits on the card or on a child of it. A tap
/// on a Buyable card first pays its price in gold or crystals through Profile (a locked map is
/// unlocked, a hero bought), then hands the card to SetUpMatch's OnSelectMap, OnSelectHero or
/// OnSelectItem. SetSelected marks the card as taken into the line-up.
/// </summary>
public class GUIButtonState : MonoBehaviour
{
	/// <summary>
	/// Selected: a tap picks the card. Available: the card was taken by the automatic pick.
	/// Buyable: a tap buys the card first (items: one more unit on every tap).
	/// </summary>
	public enum State { Available, Selected, Buyable }
	
	public State state = State.Selected;
	public bool isGold; // the price is in gold, otherwise in crystals
	public SpriteText text;
	
	private bool selected;
	private bool cardFound;
	private SetUpMatch setupMatch;
	private MapSelectionTemplate map;
	private HeroSelectionTemplate hero;
	private ItemTemplate item;
	
	void Awake()
	{
		// The card's button calls OnSelect here.
		UIButton button = GetComponent<UIButton>();
		if(button != null)
		{
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = "OnSelect";
		}
	}
	
	/// <summary>
	/// Runs after the list has filled the card: a hero not yet playable and a locked map that can
	/// be unlocked start Buyable. Items are made Buyable by ItemTemplate.
	/// </summary>
	void Start()
	{
		FindCard();
		
		if(hero != null && hero.GetStats() != null && !hero.GetStats().playable && !hero.GetStats().comingSoon && HeroPrice() > 0)
		{
			state = State.Buyable;
			// The card leaves its price empty; only the icon of the currency asked stays in view.
			hero.price.Text = HeroPrice().ToString();
			Transform other = isGold ? hero.crystal : hero.gold;
			other.localPosition = new Vector3(other.localPosition.x, other.localPosition.y, -2000);
		}
		else if(map != null && map.GetAttributes() != null && map.isLocked && MapCanBeBought())
		{
			state = State.Buyable;
		}
		UpdateText();
	}
	
	public void SetSelected(bool isSelected)
	{
		selected = isSelected;
		UpdateText();
	}
	
	public void ChangeState(State newState)
	{
		state = newState;
		UpdateText();
	}
	
	/// <summary>
	/// Saves the card's hero as unlocked, the flag HeroSelectionTemplate reads on the next visit.
	/// </summary>
	public void SaveBoughtHero()
	{
		FindCard();
		Profile.instance.Save(hero.GetStats().sName + SaveKey.HERO_UNLOCKED, 1, true);
	}
	
	/// <summary>
	/// The tap. A card already in the line-up only answers when the tap buys one more.
	/// </summary>
	private void OnSelect()
	{
		FindCard();
		
		if(selected && state != State.Buyable)
			return;
		
		setupMatch.PlayClickSound();
		
		if(map != null)
		{
			MapsAttributesController attributes = map.GetAttributes();
			
			if(state == State.Buyable)
			{
				if(!Pay(isGold ? attributes.gold : attributes.crystals))
					return;
				
				// A stage is unlocked by the previous id's main objective; SetMap reads it again,
				// which drops the lock and shows the badges.
				Profile.instance.Save(SaveKey.MAP_PREFIX + (attributes.id - 1) + SaveKey.MAP_MAIN_OBJECTIVE, 1, true);
				map.SetMap(attributes);
				ChangeState(State.Selected);
			}
			else if(map.isLocked)
			{
				return;
			}
			
			setupMatch.OnSelectMap(attributes);
		}
		else if(hero != null)
		{
			if(state == State.Buyable)
			{
				if(!Pay(HeroPrice()))
					return;
				
				SaveBoughtHero();
				hero.SetPlayable();
				ChangeState(State.Selected);
			}
			
			setupMatch.OnSelectHero(hero.GetStats());
		}
		else if(item != null)
		{
			Skill attributes = item.GetAttributes();
			
			// OnSelectItem adds the unit paid for here while the card is still Buyable.
			if(state == State.Buyable && !Pay(isGold ? (Constants.VERSION == Constants.VERSIONS.PREMIUM ? attributes.itemPremiumGold : attributes.itemGold) : attributes.itemCrystal))
				return;
			
			setupMatch.OnSelectItem(attributes);
		}
	}
	
	/// <summary>
	/// Takes the price from the player's gold or crystals; when short, shows the pop-up and
	/// takes nothing.
	/// </summary>
	private bool Pay(int price)
	{
		string key = isGold ? SaveKey.GOLD : SaveKey.CRYSTALS;
		
		if(Profile.instance.RestoreInt(key) < price)
		{
			if(isGold)
				setupMatch.NotEnoughGoldPopUp();
			else
				setupMatch.NotEnoughCrystalsPopUp();
			return false;
		}
		
		Profile.instance.Save(key, -price, false);
		setupMatch.UpdateGold();
		return true;
	}
	
	private int HeroPrice()
	{
		HeroStats stats = hero.GetStats();
		if(!isGold)
			return stats.crystals;
		return Constants.VERSION == Constants.VERSIONS.PREMIUM ? stats.premiumGold : stats.gold;
	}
	
	/// <summary>
	/// A map with an unlock price; past id 2 the demo keeps it locked.
	/// </summary>
	private bool MapCanBeBought()
	{
		MapsAttributesController attributes = map.GetAttributes();
		if(Constants.VERSION == Constants.VERSIONS.DEMO && attributes.id > 2)
			return false;
		return (isGold ? attributes.gold : attributes.crystals) > 0;
	}
	
	private void UpdateText()
	{
		if(text == null)
			return;
		
		FindCard();
		
		if(selected)
			text.Text = Strings.MENU_SELECTED;
		else if(state == State.Buyable)
			text.Text = item != null ? Strings.MENU_BUY : Strings.MENU_UNLOCK;
		else if(map != null)
			text.Text = map.isLocked ? Strings.MENU_LOCKED : Strings.MENU_SELECT_MAP;
		else if(hero != null && hero.GetStats() != null && hero.GetStats().comingSoon)
			text.Text = Strings.MENU_COMING_SOON;
		else if(hero != null)
			text.Text = (hero.GetStats() != null && hero.GetStats().playable) ? Strings.MENU_SELECT_CHARACTER : Strings.MENU_LOCKED;
		else
			text.Text = Strings.MENU_SELECT_ITEM;
	}
	
	/// <summary>
	/// The card is the nearest map, hero or item template from this object up.
	/// </summary>
	private void FindCard()
	{
		if(setupMatch == null && GameObject.Find("SetUpMatchManager") != null)
			setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		
		if(cardFound)
			return;
		
		for(Transform t = transform; t != null && map == null && hero == null && item == null; t = t.parent)
		{
			map = t.GetComponent<MapSelectionTemplate>();
			hero = t.GetComponent<HeroSelectionTemplate>();
			item = t.GetComponent<ItemTemplate>();
		}
		cardFound = true;
	}
}
