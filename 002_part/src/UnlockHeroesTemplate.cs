using UnityEngine;

/// <summary>
/// The real-money unlock card in the hero list: all heroes, or the single hero (Pill Bug). Its
/// button calls HeroInformation's UnlockAllHeroes or Unlockbillbug; the store's price arrives in
/// Constants and HeroInformation passes it on through UpdatePrice.
/// </summary>
public class UnlockHeroesTemplate : MonoBehaviour
{
	public bool singleHero; // the Pill Bug card, otherwise the unlock-all card
	public SpriteText title;
	public SpriteText price;
	
	void Start()
	{
		title.Text = singleHero ? Strings.MENU_UNLOCK_HERO_PILLBUG : Strings.MENU_UNLOCK_ALL_HEROES;
		UpdatePrice();
	}
	
	/// <summary>
	/// Shows the store's price; until it has arrived the label reads "buy now".
	/// </summary>
	public void UpdatePrice()
	{
		string storePrice = singleHero ? Constants.unlockSingleHero : Constants.unlockHeroesPriceText;
		price.Text = string.IsNullOrEmpty(storePrice) ? Strings.MENU_BUY_NOW : storePrice;
	}
}
