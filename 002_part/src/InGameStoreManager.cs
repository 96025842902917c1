/*
 * Runs the in-game store panel as a single instance reached through the static instance field.
 * StartStore has to run before the store is opened: it broadcasts StartInGameItems to children
 * and, through AdjustLayout, fills itemSlotsQuantity and stretches the frames to the screen width.
 * OpenStore refreshes the cash, slot and button displays, hides the HUD and pauses time after a
 * short delay. CloseStore undoes this and copies saved quantities and icons back into
 * ItemManager's per-slot lists. The isGold flag, set by the not-enough popups, decides which
 * currency pack ConfirmPurchase requests.
 */
using UnityEngine;
using System.Collections.Generic;

public class InGameStoreManager : MonoBehaviour {
	public static InGameStoreManager instance;
	
	public AudioClip audioClick;
	public AudioClip audioBack;
	
	public List<Transform> itemSlots = new List<Transform>();
	public List<SpriteText> itemSlotsQuantity = new List<SpriteText>();
	public List<Renderer> itemSlotIcons = new List<Renderer>();
	public List<GameObject> inGameStoreItems = new List<GameObject>();
	
	public PopUpFrame notEnoughCash;
	
	public Transform selectedSlotMark;
	
	public int iSelectedSlot;
	private Vector3 selectedOffset;
	
	public SpriteText crystalAmount;
	public SpriteText goldAmount;
	public SpriteText playerLevel;
	public SpriteText resumeText;
	
	public Transform background;
	
	public Transform upperFrame;
	public Transform bottomFrame;
	public Transform upperFrameDetail;
	public Transform bottomFrameDetail;
	
	// To get the size of the shadow
	public Transform leftShadow;
	public Transform rightShadow;
	
	private UIPanelManager panelManager;
	private bool isGold;
	
	private ItemInformationInGame itemInformation;
	
	private Analytics analytics;
	private IAP iap; // This manager is optional and should not break the game as a maintenance
	private Options options;
	
	// For premium version
	public GameObject[] notInPremium;
	
	private SpriteText shopText;
	
	public void PlayClickSound(){
		AudioManager.instance.Play(audioClick);
	}
	
	public void PlayBackSound(){
		AudioManager.instance.Play(audioBack);
	}
	
	void Awake(){
		// A second instance destroys its own game object, and OnDestroy clears the static field
		// only when the live instance goes, so the first instance stays reachable.
		if(instance == null) {
			// Remove from notInPremium gameobject - This can be tested for a complete version (without ads)
			if(Constants.VERSION == Constants.VERSIONS.PREMIUM){
				foreach(GameObject g in notInPremium){
					Destroy(g);
				}
			}
			if(resumeText != null)
				resumeText.Text = Strings.MENU_RESUME;
			
			shopText = GameObject.Find("GUICamera/HUDPanel/GameStore/BtnStore/Text").GetComponent<SpriteText>();
			shopText.Text = Strings.INGAME_STORE;
			
			instance = this;
			
			panelManager = GetComponent<UIPanelManager>();
			itemInformation = GetComponentInChildren<ItemInformationInGame>();
			
			// These lookups by name and path expect the objects to exist when the store wakes; a
			// missing one makes GetComponent run on null and throw.
			notEnoughCash = GameObject.Find("NotEnoughCash").GetComponent<PopUpFrame>();
			
			options = GameObject.Find("Pause").GetComponent<Options>();
			if(GameObject.Find("Analytics") != null){
				analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
			}
			
			// Puts the selection mark one unit lower on z than the slot it marks.
			selectedOffset = new Vector3(0,0,-1.0f);
			
			if(GameObject.Find("StoreKitManager") != null){
				iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
			}
			
			foreach (EZScreenPlacement ez in GetComponentsInChildren<EZScreenPlacement>())
			{
				ez.SetCamera(GameObject.Find("GUICamera").camera);
			}
			
		} else {
			Destroy(gameObject);	
		}
	}
	
	/// <summary>
	/// Must run once: each call appends another quantity label per slot, and UpdateStoreSlots reads
	/// itemSlotsQuantity by item index from the start of the list.
	/// </summary>
	private void AdjustLayout(){
		// Fix text position
		foreach (Transform slot in itemSlots)
		{
			itemSlotsQuantity.Add(slot.FindChild("QuantityText").GetComponent<SpriteText>());
		}
		
		// Adjust width
		SimpleSprite b = background.GetComponent<SimpleSprite>();
		
		// The camera-facing plane gives the depth of the frame detail, and unitSize is the world
		// length of one screen pixel at that depth, measured between screen points (0,0) and
		// (0,1).
		Plane plane = new Plane(b.renderCamera.transform.forward, b.renderCamera.transform.position);
		float distance = plane.GetDistanceToPoint(bottomFrameDetail.position); 
		
		float unitSize = Vector3.Distance(b.renderCamera.ScreenToWorldPoint(new Vector3(0, 1, distance)), b.renderCamera.ScreenToWorldPoint(new Vector3(0, 0, distance)));
		
		// Widths are divided by the parent's x scale so the sprites cover the whole screen once
		// scaled: with a parent scale of 0.5 and a 960-pixel screen, the pixel width set is 1920.
		b.SetPixelDimensions(new Vector2(1/background.parent.localScale.x*Screen.width, b.pixelDimensions.y));
		
		SimpleSprite u = upperFrame.GetComponent<SimpleSprite>();
		u.SetPixelDimensions(new Vector2(1/background.parent.localScale.x*Screen.width, u.pixelDimensions.y));
		SimpleSprite bf = bottomFrame.GetComponent<SimpleSprite>();
		bf.SetPixelDimensions(new Vector2(1/background.parent.localScale.x*Screen.width,bf.pixelDimensions.y));
		
		// Both frame details go to the left screen edge, half the screen width times unitSize left
		// of the background center. Screen.width / 2 is integer division, so a 961-pixel screen
		// uses 480.
		bottomFrameDetail.position = new Vector3(background.position.x - Screen.width / 2 * unitSize, bottomFrameDetail.position.y, bottomFrameDetail.position.z);
		upperFrameDetail.position = new Vector3(background.position.x - Screen.width / 2 * unitSize, upperFrameDetail.position.y, upperFrameDetail.position.z);
		
		// Shadows sit the same half width away on each side, rounded up to whole world units.
		leftShadow.position = new Vector3(background.position.x - Mathf.CeilToInt(Screen.width / 2 * unitSize), leftShadow.position.y, leftShadow.position.z);
		rightShadow.position = new Vector3(background.position.x + Mathf.CeilToInt(Screen.width / 2 * unitSize), rightShadow.position.y, rightShadow.position.z);
	}

	// Use this for initialization
	public void StartStore () {
		
		gameObject.BroadcastMessage("StartInGameItems", SendMessageOptions.DontRequireReceiver);
		
		AdjustLayout();
		
	}
	
	public void OpenStore(){
		UpdateCash();
		UpdateStoreSlots();
		UpdateButtons();
		
		options.HideHUD();
		
		panelManager.BringIn(0);
		
		// RefreshItemList runs 0.2 seconds later, once the panel has started coming in, and that
		// call is what freezes time.
		Invoke("RefreshItemList", 0.2F);
	}
	
	private void RefreshItemList() {
		// timeScale 0 pauses the game while the store is open, and CloseStore sets it back to 1.
		// Turning the information object off and on again re-runs its disable and enable handling.
		Time.timeScale = 0;
		itemInformation.gameObject.active = false;	
		itemInformation.gameObject.active = true;
		
		SceneInitializer.instance.HideMessage(true);
	}
	
	public void CloseStore(){
		// Cancelling first stops a close within 0.2 seconds of opening from being followed by a
		// refresh that sets timeScale back to 0.
		CancelInvoke("RefreshItemList");
		
		PlayClickSound();
		
		options.ShowHUD();
		
		Time.timeScale = 1;
		
		UpdateItemSlots();
		UpdateStoreSlots();
		
		panelManager.Dismiss();
	}
	
	/// <summary>
	/// For item index i, the slot is found by the name Item0 plus i+1 plus Slot, so index 0 finds
	/// Item01Slot and index 2 finds Item03Slot. ItemManager's quantity, cooldown, normal-icon and
	/// gray-icon lists run parallel to lstItens: an entry is appended when a list is shorter than
	/// i+1 and overwritten otherwise.
	/// </summary>
	private void UpdateItemSlots(){
		if (ItemManager.instance.lstItens.Count > 0)
		{
			for(int i = 0; i < ItemManager.instance.lstItens.Count; i++){
				Transform slot = GameObject.Find("Item0" + (i + 1) + "Slot").transform;
				Renderer slotIcon = slot.FindChild("Icon").renderer;
				slotIcon.material.mainTexture = ItemManager.instance.lstItens[i].GetComponent<Skill>().picture;
				// To make the item normal after buying it
				if(ItemManager.instance.itemQuantity.Count <= i){
					ItemManager.instance.itemQuantity.Add(Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + ItemManager.instance.lstItens[i].GetComponent<Skill>().sName));
				}else{
					ItemManager.instance.itemQuantity[i] = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + ItemManager.instance.lstItens[i].GetComponent<Skill>().sName);
				}
				// Only an item without a cooldown entry gets a zero cooldown and the StartMe
				// message; an item that already has an entry keeps its running cooldown.
				if(ItemManager.instance.cooldownLst.Count <= i){
					ItemManager.instance.cooldownLst.Add(0.0f);
					ItemManager.instance.lstItens[i].SendMessage("StartMe", SendMessageOptions.DontRequireReceiver);
				}
				// To make the slot normal after buying it
				if(ItemManager.instance.normalIcons.Count <= i){
					ItemManager.instance.normalIcons.Add(ItemManager.instance.lstItens[i].GetComponent<Skill>().picture);
				}else{
					ItemManager.instance.normalIcons[i] = ItemManager.instance.lstItens[i].GetComponent<Skill>().picture;
				}
				if(ItemManager.instance.grayIcons.Count <= i){
					ItemManager.instance.grayIcons.Add(ItemManager.instance.lstItens[i].GetComponent<Skill>().grayPicture);
				}else{
					ItemManager.instance.grayIcons[i] = ItemManager.instance.lstItens[i].GetComponent<Skill>().grayPicture;
				}
				// A running cooldown shows the gray icon; otherwise the normal icon is shown.
				if(ItemManager.instance.cooldownLst[i] > 0){
					ItemManager.instance.ItemIcons[i].mainTexture = ItemManager.instance.grayIcons[i];
				}else{
					ItemManager.instance.ItemIcons[i].mainTexture = ItemManager.instance.normalIcons[i];
				}
				SpriteText qText = slot.FindChild ("Quantity").GetComponent<SpriteText>();
				qText.Text = ItemManager.instance.itemQuantity[i].ToString();
			}
		}
	}
	
	/// <summary>
	/// Pads cooldownLst the same way UpdateItemSlots does, so an item without an entry reads as
	/// ready. itemSlotIcons and itemSlotsQuantity need an entry for each item in lstItens.
	/// </summary>
	public void UpdateStoreSlots(){
		// Update quantity
		if (ItemManager.instance.lstItens.Count > 0)
		{
			for(int i = 0; i < ItemManager.instance.lstItens.Count; i++){
				// To deal with the cooldown
				if(ItemManager.instance.cooldownLst.Count <= i){
					ItemManager.instance.cooldownLst.Add(0.0f);
				}
				if(ItemManager.instance.cooldownLst[i] <= 0){
					itemSlotIcons[i].material.mainTexture = ItemManager.instance.lstItens[i].GetComponent<Skill>().picture;
				}else{
					itemSlotIcons[i].material.mainTexture = ItemManager.instance.lstItens[i].GetComponent<Skill>().grayPicture;
				}
				itemSlotsQuantity[i].Text = Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + ItemManager.instance.lstItens[i].GetComponent<Skill>().sName).ToString();
			}
		}
		
		// The label shows the highest current level among the player's heroes, or Level 0 when
		// there are none.
		int highestLevel = 0;
		foreach(AttributesController ac in InputController.instance.myHeroes)
		{
			if(ac.levelCurrent > highestLevel)
				highestLevel = ac.levelCurrent;
		}
		playerLevel.Text = "Level " + highestLevel;
	}
	
	public void UpdateCash(){
		goldAmount.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
		// The crystal label is optional, but the gold label must be assigned.
		if(crystalAmount != null){
			crystalAmount.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
		}
	}
	
	public void NotEnoughGoldPopUp(){
		PopUpManager.instance.ShowMessage(Strings.GOLD_NOTENOUGH);
		// isGold records which shortage popup was shown last, so that ConfirmPurchase buys the
		// matching currency.
		isGold = true;
	}
	
	public void NotEnoughCrystalsPopUp(){
		PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
		isGold = false;
	}
	
	/// <summary>
	/// Without the IAP manager nothing happens. Otherwise the waiting popup is shown and the
	/// purchase is requested straight away, with no separate confirmation step.
	/// </summary>
	public void AskConfirmation(){
		if(iap == null)
			return;
		PopUpManager.instance.SendMessage("WaitingPopUpIAP",Strings.IAP_WAITING);
		ConfirmPurchase();
	}
	
	public void ConfirmPurchase(){
		// isGold starts false, so a purchase made before either popup requests the crystal pack.
		// For gold the product id depends on the IAP build, and a build matching neither checked
		// value requests nothing.
		if(!isGold){
			iap.RequestProduct("lh_cristal_pack01");
		}else{
			if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.GAMEKEEPER){
				iap.RequestProduct("lh_gold_pack01");
			}else if(Constants.IAP_VERSION == Constants.IAP_VERSIONS.INAPPPURCHASE){
				iap.RequestProduct("1040163");
			}
		}
	}
	
	public void UpdateButtons(){
		itemInformation.UpdateButtons();
	}
	
	public void OnSelectItemSlot(int slot){	
		PlayClickSound();
		
		// Slots arrive numbered from 1, so slot 1 maps to index 0 in itemSlots.
		iSelectedSlot = slot - 1;
		
		selectedSlotMark.position = itemSlots[iSelectedSlot].position + selectedOffset;
	}
	
	void OnDestroy(){
		if(instance == this){
			instance = null;
		}	
	}
}
