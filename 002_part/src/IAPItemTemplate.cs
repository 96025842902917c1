/*
 * Fills one store row that holds up to two offers, each with its own description, image, button
 * and free-crystals label, and points each button at a handler on this component by method name.
 * SetTemplate picks the handler from the offer kind: regular offers request a store purchase
 * through IAP, conversion offers trade saved crystals for gold, and offer-wall offers open Tapjoy.
 * Conversion cost and amount are kept in per-slot fields, so ConvertA and ConvertB each read the
 * values stored for their own slot. Awake must run before any handler, because every handler plays
 * the click sound through the match manager it looks up.
 */
using UnityEngine;

public class IAPItemTemplate : MonoBehaviour {
	
	private string id1;
	public SpriteText iDescription1;
	public SimpleSprite iImage1;
	
	public UIButton button1;
	private int iCost1;
	private int iAmount1;
	public SpriteText freeText1;
	
	private string id2;
	public SpriteText iDescription2;
	public SimpleSprite iImage2;
	
	public UIButton button2;
	private int iCost2;
	private int iAmount2;
	public SpriteText freeText2;
	
	public bool destroy = false;
	
	private SetUpMatch setUpMatchManager;
	private Analytics analytics;
	private IAP iap;
	private TapJoy tapjoy;

	/// <summary>
	/// Only SetUpMatchManager is required here; analytics, IAP and Tapjoy stay null when their
	/// objects are absent. The handlers skip analytics, the buys do nothing without IAP, and the
	/// offer wall assumes Tapjoy exists.
	/// </summary>
	void Awake () {
		setUpMatchManager = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		if(GameObject.Find("Analytics") != null){
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}
		if(GameObject.Find("StoreKitManager") != null){
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		}
		if(GameObject.Find("TapjoyManager") != null){
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}
		
	}
	
	/// <summary>
	/// Slot one and slot two are filled by separate calls, chosen by secondItem. The first-slot
	/// call also clears freeText2, so the first slot has to be set before the second or a
	/// free-crystals label already written for slot two is wiped.
	/// </summary>
	public void SetTemplate(string id, string iDescription, Texture2D iImage, IAPItemInformation.Kind iapKind, int iCost, int iAmount, bool secondItem){
		if(!secondItem){
			id1 = id;
			// Descriptions wrap at 65 units, narrowed to 55 when the screen is taller than 700
			// pixels: a 768-pixel-high screen gets 55, while a 640-pixel one keeps 65.
			iDescription1.maxWidth = 65;
			if(Screen.height > 700){
				iDescription1.maxWidth = 55;
			}
			iDescription1.Text = iDescription;
			iImage1.renderer.material.SetTexture("_MainTex",iImage);
			freeText1.Text = string.Empty;
			freeText2.Text = string.Empty;
			
			// Each case sets the handler name and its target object together. A kind not listed
			// here leaves button1 with whatever handler and label it already had.
			switch(iapKind){
			case IAPItemInformation.Kind.REGULAR:
				button1.methodToInvoke = "BuyItemA";
				button1.scriptWithMethodToInvoke = this;
				button1.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.MENU_BUY_NOW;;
				break;
			// Conversion keeps the button's current label; it only swaps the handler and stores
			// the cost and amount that ConvertA reads.
			case IAPItemInformation.Kind.CONVERSION:
				SetConversion(secondItem, iCost, iAmount);
				break;
			case IAPItemInformation.Kind.VIDEOAD:
				button1.methodToInvoke = "PlayVideo";
				button1.scriptWithMethodToInvoke = this;
				button1.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.ADCOLONY_PLAYVIDEO;
				break;
			case IAPItemInformation.Kind.OFFERWALL:
				button1.methodToInvoke = "TJShowOfferWall";
				button1.scriptWithMethodToInvoke = this;
				button1.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.TAPJOY_SHOWOFFERWALL;
				// Only the offer-wall kind fills a free-crystals label; the other kinds leave it
				// empty as cleared above.
				freeText1.Text = Strings.MENU_FREE_CRYSTALS;
				break;
			}
		}else{
			// Mirrors the first-slot branch for button2, except that no free-crystals label is
			// cleared here.
			id2 = id;
			iDescription2.maxWidth = 65;
			if(Screen.height > 700){
				iDescription2.maxWidth = 55;
			}
			iDescription2.Text = iDescription;
			iImage2.renderer.material.SetTexture("_MainTex",iImage);
			switch(iapKind){
			case IAPItemInformation.Kind.REGULAR:
				button2.methodToInvoke = "BuyItemB";
				button2.scriptWithMethodToInvoke = this;
				button2.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.MENU_BUY_NOW;;
				break;
			case IAPItemInformation.Kind.CONVERSION:
				SetConversion(secondItem, iCost, iAmount);
				break;
			case IAPItemInformation.Kind.VIDEOAD:
				button2.methodToInvoke = "PlayVideo";
				button2.scriptWithMethodToInvoke = this;
				button2.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.ADCOLONY_PLAYVIDEO;
				break;
			case IAPItemInformation.Kind.OFFERWALL:
				button2.methodToInvoke = "TJShowOfferWall";
				button2.scriptWithMethodToInvoke = this;
				button2.transform.FindChild("Text").GetComponent<SpriteText>().Text = Strings.TAPJOY_SHOWOFFERWALL;
				freeText2.Text = Strings.MENU_FREE_CRYSTALS;
				break;
			}
		}
	}
	
	/// <summary>
	/// secondItem selects which button and which cost and amount pair are written, so setting slot
	/// two leaves slot one's values intact.
	/// </summary>
	public void SetConversion(bool secondItem, int iCost, int iAmount){
		if(!secondItem){
			button1.methodToInvoke = "ConvertA";
			button1.scriptWithMethodToInvoke = this;
			iCost1 = iCost;
			iAmount1 = iAmount;
		}else{
			button2.methodToInvoke = "ConvertB";
			button2.scriptWithMethodToInvoke = this;
			iCost2 = iCost;
			iAmount2 = iAmount;
		}
	}
	
	public void ConvertA(){
		setUpMatchManager.PlayClickSound();
		// Save with replace false adds the given delta, so the cost is passed negated; equal balance is enough.
		if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= iCost1){
			Profile.instance.Save(SaveKey.CRYSTALS,-iCost1, false);
			Profile.instance.Save(SaveKey.GOLD, iAmount1, false);
			setUpMatchManager.UpdateGold();
		}else{
			PopUpManager.instance.SendMessage("ShowMessage", Strings.IAP_CONVERSIONERROR);
		}
	}
	
	/// <summary>
	/// Same as ConvertA but with slot two's stored values: with iCost2 = 10, iAmount2 = 500 and a
	/// balance of 10 crystals, the player ends with 0 crystals and 500 more gold.
	/// </summary>
	public void ConvertB(){
		setUpMatchManager.PlayClickSound();
		if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= iCost2){
			Profile.instance.Save(SaveKey.CRYSTALS,-iCost2, false);
			Profile.instance.Save(SaveKey.GOLD, iAmount2, false);
			setUpMatchManager.UpdateGold();
		}else{
			PopUpManager.instance.SendMessage("ShowMessage", Strings.IAP_CONVERSIONERROR);
		}
	}
	
	/// <summary>
	/// Without the IAP manager the press only plays the click. Otherwise the click is logged when
	/// analytics exists, a waiting popup is shown, and the product id stored for slot one is
	/// requested.
	/// </summary>
	public void BuyItemA(){
		setUpMatchManager.PlayClickSound();
		if(iap == null)
			return;
		if(analytics != null){
			analytics.ClearData();
			analytics.AddData(SaveKey.FLURRY_IAP_CLICK, id1);
			analytics.SendData(SaveKey.FLURRY_PURCHASE);
		}
		PopUpManager.instance.SendMessage("WaitingPopUpIAP",Strings.IAP_WAITING);
		iap.RequestProduct(id1);
	}
	
	/// <summary>
	/// Same flow as BuyItemA, using the id stored for slot two.
	/// </summary>
	public void BuyItemB(){
		setUpMatchManager.PlayClickSound();
		if(iap == null)
			return;
		if(analytics != null){
			analytics.ClearData();
			analytics.AddData(SaveKey.FLURRY_IAP_CLICK, id2);
			analytics.SendData(SaveKey.FLURRY_PURCHASE);
		}
		PopUpManager.instance.SendMessage("WaitingPopUpIAP",Strings.IAP_WAITING);
		iap.RequestProduct(id2);
	}
	
	/// <summary>
	/// Logs the offer-wall click when analytics exists, then removes the Tapjoy banner before the
	/// wall is shown.
	/// </summary>
	public void TJShowOfferWall(){
		setUpMatchManager.PlayClickSound();
		if(analytics != null){
			analytics.ClearData();
			analytics.AddData(SaveKey.FLURRY_TAPJOY, SaveKey.FLURRY_CLICK);
			analytics.SendData(SaveKey.FLURRY_FREE_CRYSTALS);
		}
		tapjoy.DestroyBanner();
		tapjoy.ShowOfferWall();
	}
}
