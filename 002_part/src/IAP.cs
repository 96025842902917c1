using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The game's side of the app store, on the persistent object "StoreKitManager". It asks the
/// store for the prices the menus show and for the purchases the player starts, and hands what
/// was bought to the game through ListsReferences, the Profile and the store screens. Every
/// purchase shows its answer in a message pop-up, which also closes the waiting pop-up.
/// </summary>
public class IAP : MonoBehaviour
{
	/// <summary>
	/// An item pack's price, sent to ItemInformation's UpdatePrice; index is the pack's place in
	/// ItemInformation.powerUpPacks.
	/// </summary>
	public class PackageInfo
	{
		public int index;
		public float price;
		public string currencySymbol;
		
		public PackageInfo(int index, float price, string currencySymbol)
		{
			this.index = index;
			this.price = price;
			this.currencySymbol = currencySymbol;
		}
	}
	
	public static IAP instance;
	
	// Set while a purchase waits for the store's answer; PopUpManager's time-out clears it.
	public bool tryingToConnect;
	
	// Crystals and gold each product gives. The in-game store packs are the ones its confirmation
	// texts name (IAP_PACK_CRYSTAL_1, IAP_PACK_GOLD_1); the store XML may add or change amounts.
	private Dictionary<string, int> crystalAmounts = new Dictionary<string, int>();
	private Dictionary<string, int> goldAmounts = new Dictionary<string, int>();
	
	// Products whose price the store gave this session.
	private Dictionary<string, AppStoreProduct> products = new Dictionary<string, AppStoreProduct>();
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
			return;
		}
		
		crystalAmounts[Constants.IN_GAME_STORE_IAP_PACKAGE_CRYSTAL] = 300;
		goldAmounts[Constants.IN_GAME_STORE_IAP_PACKAGE_GOLD] = 10000;
		goldAmounts[Constants.IN_GAME_STORE_IAP_PACKAGE_GOLD_MOVEND] = 10000;
	}
	
	/// <summary>
	/// Called by the menu (SetUpMatch) as it opens. The prices are asked once a session (the
	/// flags SplashScreen clears at launch) and sent to the menu's lists every time.
	/// </summary>
	public void StartMe()
	{
		StartCoroutine(RequestPrices());
	}
	
	IEnumerator RequestPrices()
	{
		// The lists fill themselves in their Awake; the prices go to them from the next frame.
		yield return null;
		
		List<string> ids = new List<string>();
		foreach(string id in new string[] { Constants.IAP_FIRST_PACKAGE, Constants.IAP_UNLOCK_HEROES, Constants.IAP_UNLOCK_HERO_PILLBUG,
			Constants.IAP_ITEMPACK_ATTACKER, Constants.IAP_ITEMPACK_HEALER, Constants.IAP_ITEMPACK_REGALIA })
		{
			if(Profile.instance.RestoreInt(DataReceivedKey(id)) != 1 || !products.ContainsKey(id))
				ids.Add(id);
		}
		
		if(ids.Count > 0)
			AppStoreService.RequestProducts(ids.ToArray(), ProductsReceived);
		else
			SendPrices();
	}
	
	private static string DataReceivedKey(string id)
	{
		switch(id)
		{
			case Constants.IAP_FIRST_PACKAGE: return SaveKey.CONFIG_GET_CRYSTAL_CURRENCY;
			case Constants.IAP_UNLOCK_HEROES: return SaveKey.UNLOCKED_HEROES_DATA_RECEIVED;
			case Constants.IAP_UNLOCK_HERO_PILLBUG: return SaveKey.UNLOCKED_SINGLE_HERO_DATA_RECEIVED;
			case Constants.IAP_ITEMPACK_ATTACKER: return SaveKey.ITEMSPACK_DATA_RECEIVED_ATTACKER;
			case Constants.IAP_ITEMPACK_HEALER: return SaveKey.ITEMSPACK_DATA_RECEIVED_HEALER;
			default: return SaveKey.ITEMSPACK_DATA_RECEIVED_REGALIA;
		}
	}
	
	/// <summary>
	/// A product the store does not hold is left out of the answer, keeps its flag clear and is
	/// asked again next time.
	/// </summary>
	private void ProductsReceived(List<AppStoreProduct> found)
	{
		foreach(AppStoreProduct product in found)
		{
			products[product.id] = product;
			Profile.instance.Save(DataReceivedKey(product.id), 1, true);
			
			if(product.id == Constants.IAP_UNLOCK_HEROES)
				Constants.unlockHeroesPriceText = product.currencySymbol + product.price.ToString();
			else if(product.id == Constants.IAP_UNLOCK_HERO_PILLBUG)
				Constants.unlockSingleHero = product.currencySymbol + product.price.ToString();
		}
		
		// The price of one crystal, from the first crystal pack: the item packs' discounts are
		// reckoned against it.
		AppStoreProduct firstPackage;
		int crystals;
		if(products.TryGetValue(Constants.IAP_FIRST_PACKAGE, out firstPackage) && crystalAmounts.TryGetValue(Constants.IAP_FIRST_PACKAGE, out crystals) && crystals > 0)
			Constants.crystalCurrency = firstPackage.price / crystals;
		
		SendPrices();
	}
	
	/// <summary>
	/// Sends the known prices to the menu's hero and item lists, if this scene has them. Pack
	/// prices wait for the crystal price, which their discount needs.
	/// </summary>
	private void SendPrices()
	{
		ListsReferences lists = (ListsReferences) FindObjectOfType(typeof(ListsReferences));
		if(lists == null)
			return;
		
		if(lists.heroScrollList != null)
		{
			if(products.ContainsKey(Constants.IAP_UNLOCK_HEROES))
				lists.heroScrollList.SendMessage("UpdatePriceAllHeroes", SendMessageOptions.DontRequireReceiver);
			if(products.ContainsKey(Constants.IAP_UNLOCK_HERO_PILLBUG))
				lists.heroScrollList.SendMessage("UpdatePillbugPrice", SendMessageOptions.DontRequireReceiver);
		}
		
		// ItemInformation makes the packs only in the full version.
		if(lists.itemScrollList == null || Constants.VERSION != Constants.VERSIONS.FULL || Constants.crystalCurrency <= 0.0f)
			return;
		
		foreach(string id in new string[] { Constants.IAP_ITEMPACK_ATTACKER, Constants.IAP_ITEMPACK_HEALER, Constants.IAP_ITEMPACK_REGALIA })
		{
			AppStoreProduct product;
			int index = PackIndex(lists, id);
			if(index >= 0 && products.TryGetValue(id, out product))
				lists.itemScrollList.SendMessage("UpdatePrice", new PackageInfo(index, product.price, product.currencySymbol), SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// The pack's place among ItemInformation's powerUpPacks, found by its kind; -1 if the list
	/// has no such pack.
	/// </summary>
	private static int PackIndex(ListsReferences lists, string id)
	{
		ItemInformation itemInformation = lists.itemScrollList.GetComponent<ItemInformation>();
		if(itemInformation == null || itemInformation.powerUpPacks == null)
			return -1;
		
		ItemPackage.Kind kind = ItemPackage.Kind.LEADER;
		if(id == Constants.IAP_ITEMPACK_ATTACKER)
			kind = ItemPackage.Kind.ATTACKER;
		else if(id == Constants.IAP_ITEMPACK_HEALER)
			kind = ItemPackage.Kind.HEALER;
		
		for(int i = 0; i < itemInformation.powerUpPacks.Length; i++)
		{
			if(itemInformation.powerUpPacks[i] != null && itemInformation.powerUpPacks[i].packKind == kind)
				return i;
		}
		return -1;
	}
	
	/// <summary>
	/// The real-money store list (IAPItemInformation) sends its XML. An item may name what it gives
	/// with the attributes CRYSTAL_AMOUNT or GOLD_AMOUNT.
	/// </summary>
	void SetXmlDoc(XmlDocument doc)
	{
		foreach(XmlNode item in doc.ChildNodes[0].ChildNodes)
		{
			if(item.Attributes == null || item.Attributes["ID"] == null)
				continue;
			
			string id = item.Attributes["ID"].Value;
			if(item.Attributes["CRYSTAL_AMOUNT"] != null)
				crystalAmounts[id] = int.Parse(item.Attributes["CRYSTAL_AMOUNT"].Value);
			if(item.Attributes["GOLD_AMOUNT"] != null)
				goldAmounts[id] = int.Parse(item.Attributes["GOLD_AMOUNT"].Value);
		}
	}
	
	/// <summary>
	/// Asks the store to sell the product, first fetching its data if this session has not. The
	/// caller has put up the waiting pop-up; if the store does not answer, PopUpManager's time-out
	/// shows the failure and clears tryingToConnect.
	/// </summary>
	public void RequestProduct(string id)
	{
		tryingToConnect = true;
		
		if(products.ContainsKey(id))
		{
			AppStoreService.Purchase(id, PurchaseAnswered);
			return;
		}
		
		AppStoreService.RequestProducts(new string[] { id }, delegate(List<AppStoreProduct> found)
		{
			if(found.Count == 0)
			{
				tryingToConnect = false;
				ShowMessage(Strings.IAP_RETRIEVING_DATA_ERROR);
				return;
			}
			
			products[id] = found[0];
			AppStoreService.Purchase(id, PurchaseAnswered);
		});
	}
	
	/// <summary>
	/// Only a paid answer gives anything.
	/// </summary>
	private void PurchaseAnswered(string id, AppStoreAnswer answer)
	{
		tryingToConnect = false;
		
		switch(answer)
		{
			case AppStoreAnswer.Paid:
				Deliver(id);
				ShowMessage(Strings.IAP_SUCCESS);
				break;
			case AppStoreAnswer.Cancelled:
				ShowMessage(Strings.IAP_CANCEL);
				break;
			default:
				ShowMessage(Strings.IAP_PURCHASE_FAIL);
				break;
		}
	}
	
	private void Deliver(string id)
	{
		ListsReferences lists = (ListsReferences) FindObjectOfType(typeof(ListsReferences));
		
		switch(id)
		{
			case Constants.IAP_NO_ADS:
				// Options saves the choice and drops the banner; with no menu here it is saved
				// for the next one.
				if(lists != null)
					lists.SendMessage("BannerDisabled");
				else
					Profile.instance.Save(SaveKey.TAPJOY_BANNER_DISABLED, 1, true);
				return;
			case Constants.IAP_UNLOCK_HEROES:
				if(lists != null)
					lists.SendMessage("AllHeroesUnlocked");
				return;
			case Constants.IAP_UNLOCK_HERO_PILLBUG:
				if(lists != null)
					lists.SendMessage("PillbugUnlocked");
				return;
			case Constants.IAP_ITEMPACK_ATTACKER:
			case Constants.IAP_ITEMPACK_HEALER:
			case Constants.IAP_ITEMPACK_REGALIA:
				int index = lists != null && lists.itemScrollList != null ? PackIndex(lists, id) : -1;
				if(index >= 0)
					lists.SendMessage("PurchasedItemPack", index);
				return;
		}
		
		int amount;
		if(crystalAmounts.TryGetValue(id, out amount))
			Profile.instance.AddCrystals(amount);
		if(goldAmounts.TryGetValue(id, out amount))
			Profile.instance.Save(SaveKey.GOLD, amount, false);
		
		// The menu and the in-match store show the new balance.
		GameObject setUpMatch = GameObject.Find("SetUpMatchManager");
		if(setUpMatch != null)
			setUpMatch.SendMessage("UpdateGold", SendMessageOptions.DontRequireReceiver);
		
		if(InGameStoreManager.instance != null)
		{
			InGameStoreManager.instance.UpdateCash();
			InGameStoreManager.instance.UpdateButtons();
		}
	}
	
	private void ShowMessage(string message)
	{
		if(PopUpManager.instance != null)
			PopUpManager.instance.ShowMessage(message);
	}
}
