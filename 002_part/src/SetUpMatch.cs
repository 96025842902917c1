/*
 * Drives the match setup menu, where the player goes from choosing a map, to filling three hero
 * slots, to filling five item slots, then saves those choices to Profile and loads the match
 * scene. Start looks up the scene's UI objects by name and must run before any selection handler,
 * because those handlers use the arrays and text fields it fills. Next and Back move between the
 * three panels by the current panel's name, and Next auto-fills any map, hero or item slot the
 * player left empty. A hero or item slot counts as free when its sName equals that of emptyPlayer
 * or emptyItem. alreadyBought maps item names to owned counts, which are also saved to Profile.
 */
using UnityEngine;
using System.Collections;

using System;

using System.Collections.Generic;

public class SetUpMatch : MonoBehaviour 
{
	public AudioClip 					audioClick;
	public AudioClip 					audioBack;
	public UIPanelManager 				mainMenuPanelManager;
	public UIPanelManager 				panelManager;
	public UIPanelManager				storePanelManager;
	
	public SpriteText					level;
	public SpriteText					gold;
	public SpriteText					crystals;
	/// <summary>
	/// Set in Start from the highest hero level after sorting; shown in the level label and
	/// compared against 6 to lock or unlock quick match.
	/// </summary>
	public int							accountLevel;
	
	public Transform					storeButton;
	public Transform					storeButtonBack;
	
	/// <summary>
	/// Start replaces this with a placeholder whose stageName is "empty"; CheckAutoMapSelect and
	/// OnSelectMap treat that name as meaning no map was picked yet.
	/// </summary>
	public MapsAttributesController 	selectedMap;
	public MapsAttributesController		quickMatchMap;
	/// <summary>
	/// Loaded directly by OnTutorial, bypassing the map, hero and item panels.
	/// </summary>
	public MapsAttributesController 	tutorialMap;
	
	/// <summary>
	/// Marks a free hero slot. Slots are compared by sName, so any hero with this same name would
	/// also read as free.
	/// </summary>
	public HeroStats					emptyPlayer;
	
	/// <summary>
	/// After Start, holds the first three heroes of the level-sorted list; CheckAutoHeroesSelect
	/// fills empty slots from it.
	/// </summary>
	public HeroStats[]					defaultSelectedHeroes;
	/// <summary>
	/// Three hero slots; the slot at indexHero is shown in the HUD and is the one replaced when all
	/// three are full.
	/// </summary>
	private HeroStats[]					selectedHeroes;
	
	private GameObject[]				skill;
	
	private SpriteText 					ActiveHeroHP;
	private SpriteText 					ActiveHeroName;
	private SpriteText 					ActiveHeroXP;
	private UIProgressBar 				ActiveHeroXpBar;
	private UIProgressBar 				ActiveHeroHpBar;
	/// <summary>
	/// playerIcons, playerLevels, skillSlots, skillIcons and skillsBars are filled by Start, and
	/// the same index refers to the same slot in each of them.
	/// </summary>
	private Transform[]					playerIcons;
	private SpriteText[]				playerLevels;
	private GameObject[]				skillSlots;
	private Material[]					skillIcons;
	private UIProgressBar[]				skillsBars;
	
	private PopUpFrame[]				popUpSkills;
	private PopUpFrame					notEnoughCash;
	
	private Transform					heroesPanel;
	private Vector3						originalHeroesPanelPosition;
	private Renderer					heroesPanelArrowUp;
	private Renderer 					heroesPanelArrowDown;
	
	public Skill						emptyItem;
	/// <summary>
	/// Five item slots; index i matches itemSlot[i] and the PLAYER_TAKEN_ITEM_PREFIX + i save key.
	/// </summary>
	private Skill[]						selectedItems;
	/// <summary>
	/// Zero-based active item slot: the highlight sprite sits there, and OnSelectItem overwrites it
	/// when no slot is free.
	/// </summary>
	private int							itemIndex;
	private GameObject[]				itemSlot;
	
	private int 						indexHero; // active index, for changing your characters hero
	/// <summary>
	/// Scratch flag reused by several methods, each of which resets it before use.
	/// </summary>
	private bool						found;
	
	public SpriteText 					playNowTex;
	private Transform 					selectedItemSprite;
	private Transform 					selectedHeroSprite;
	
	private UIPanelManager				slotsPanelManager;
	
	private UIScrollList				mapScroller;
	private UIScrollList				heroesScroller;
	private UIScrollList				itemsScroller;
	
	/// <summary>
	/// Start raises 0 to 1, so map list item 0 is never taken as firstMap.
	/// </summary>
	public float						mapListIndex;
	/// <summary>
	/// Item name to owned count. BuyItemPack and OnSelectItem treat a missing key and a count of 0
	/// alike, as not owned.
	/// </summary>
	public IDictionary<string,int>		alreadyBought = new Dictionary<string,int>();
	/// <summary>
	/// Map that CheckAutoMapSelect picks when the player advances without choosing one.
	/// </summary>
	private MapsAttributesController	firstMap;
	
	public GameObject					cheat;
	/// <summary>
	/// Set by OnPlayNow. It makes HeroesPanel the first panel, makes Back from there leave to the
	/// main menu, and makes Next load quickMatchMap.
	/// </summary>
	private bool 						isQuickMatch = false;
	private bool						heroesPanelShowing = false;
	
	// External SDKs
	private Analytics					analytics;
	private TapJoy						tapjoy;
	private IAP							iap;
	
	public UIButton						quickMatchButton;
	public Renderer 					quickMatchLocker;
	
	/// <summary>
	/// Awake recreates this empty. SortItemsList and CheckAutoItemSelect work on whatever it holds
	/// when they run, and CheckAutoItemSelect removes each item it places.
	/// </summary>
	public List<Skill>					allItems;
	/// <summary>
	/// Destroyed in Awake when Constants.VERSION is FREE.
	/// </summary>
	public GameObject[] 				notInPremium;
	
	public SpriteText					storeBtnText;
	public SpriteText 					quickMatchLockText;
	
	public GameObject 					backgroundHeader;
	public GameObject 					backgroundHeaderNoIAP;
	
	public GameObject 					scrollRightArrow;
	public GameObject 					scrollLeftArrow;
	
	public void PlayClickSound()
	{
		AudioManager.instance.Play(audioClick);
	}
	
	public void PlayBackSound()
	{
		AudioManager.instance.Play(audioBack);
	}
	
	/// <summary>
	/// Returns 0 for a name that was never bought, so callers need no key check.
	/// </summary>
	public int GetItemsQuantity(string key)
	{
		if(alreadyBought.ContainsKey(key))
			return alreadyBought[key];
		
		return 0;
	}
	
	/// <summary>
	/// Runs before Start. Each optional object is found by name and its field stays null when
	/// absent; the IAP component has StartMe called as soon as it is found.
	/// </summary>
	void Awake()
	{
		// ShowBanner and ShowStore test storeButton and storeButtonBack for null before moving
		// them.
		Destroy(storeButton.gameObject);
		Destroy(storeButtonBack.gameObject);
		
		Destroy(backgroundHeader);
		
		// FIndout if Free or Premium version
		if(Constants.VERSION == Constants.VERSIONS.FREE)
		{
			foreach(GameObject g in notInPremium)
			{
				Destroy(g);
			}
		}
		
		allItems = new List<Skill>();
		allItems.Clear();
		
		if(GameObject.Find("TapjoyManager") != null)
		{
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}
		
		if(GameObject.Find("StoreKitManager") != null)
		{
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
			iap.StartMe();
		}
		
		if(GameObject.Find("Analytics") != null)
		{
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}
	
		// Heroes for auto hero selection; Start fills them once the hero list is sorted
		defaultSelectedHeroes = new HeroStats[] { emptyPlayer, emptyPlayer, emptyPlayer };
	}
	
	/// <summary>
	/// Order matters here: the scroller, HUD and slot lookups come first because UpdatePlayerSlots
	/// and UpdateItemSlots at the end read them. The heroes must also be sorted before
	/// defaultSelectedHeroes is copied, so that the three highest levels are taken.
	/// </summary>
	void Start () 
	{
		// Destroy Cheats if non-null
		if(cheat != null)
		{
			Destroy(cheat);
			cheat = null;
		}
		
		// Set store in-game text mesh
		if(storeBtnText != null)
		{
			storeBtnText.Text = string.Empty;
		}
		
		// Find all scroller we need
		mapScroller = GameObject.Find("MapScroller").GetComponent<UIScrollList>();
		itemsScroller = GameObject.Find("ItemScrollList").GetComponent<UIScrollList>();
		heroesScroller = GameObject.Find("HeroScrollList").GetComponent<UIScrollList>();
		
		// Resets all three lists to their first item and zero offset, and turns off touch dragging
		// so they move only through ScrollToItem calls.
		mapScroller.ScrollToItem(0, 0.0f);
		itemsScroller.ScrollToItem(0, 0.0f);
		heroesScroller.ScrollToItem(0, 0.0f);
		
		mapScroller.ScrollListTo(0.0f);
		itemsScroller.ScrollListTo(0.0f);
		heroesScroller.ScrollListTo(0.0f);
		
		mapScroller.touchScroll = false;
		heroesScroller.touchScroll = false;
		itemsScroller.touchScroll = false;
		
		// The float index is cast to int, so a value of 2.7 selects item 2. A value above 1 also
		// scrolls the list to that item over 0.1 s.
		if(mapListIndex == 0)mapListIndex++;
		firstMap = mapScroller.GetItem((int)mapListIndex).gameObject.GetComponent<MapSelectionTemplate>().GetAttributes();
		
		// Check if we need to move the to the first item
		if(mapListIndex > 1)
		mapScroller.ScrollToItem(mapScroller.GetItem((int)mapListIndex), 0.1f);
		
		selectedMap = new MapsAttributesController();
		selectedMap.stageName = "empty"; // so we know if a actual map was selected already
		
		// Every slot starts as a sentinel, so the auto-select methods see all of them as free.
		selectedHeroes = new HeroStats[]
		{ emptyPlayer, emptyPlayer, emptyPlayer };
		
		selectedItems = new Skill[]
		{ emptyItem, emptyItem, emptyItem, emptyItem, emptyItem };
		
		ActiveHeroHP = GameObject.Find("HeroHUDHP").GetComponent<SpriteText>();
		ActiveHeroHP.Text = "0/0";
		
		ActiveHeroName = GameObject.Find("HeroHUDName").GetComponent<SpriteText>();
		ActiveHeroName.Text = string.Empty;
		
		ActiveHeroXP = GameObject.Find("HeroHUDXP").GetComponent<SpriteText>();
		ActiveHeroXP.Text = "0/0";
		
		ActiveHeroXpBar = GameObject.Find("XPBar").GetComponent<UIProgressBar>();
		ActiveHeroHpBar = GameObject.Find("HPBar").GetComponent<UIProgressBar>();
		ActiveHeroHpBar.Value = 1.0f;
		ActiveHeroXpBar.Value = 1.0f;
		
		heroesPanel = GameObject.Find("HeroSlots").transform;
		heroesPanelArrowUp = GameObject.Find("HeroSlots/HeroButtonPanel/Up").renderer;
		heroesPanelArrowDown = GameObject.Find("HeroSlots/HeroButtonPanel/Down").renderer;
		heroesPanelArrowUp.enabled = false;
		// Zero means the position has not been recorded yet; ShowHeroesPanel stores the panel's
		// real position on its first call.
		originalHeroesPanelPosition = new Vector3(0,0,0);
				
		playerIcons = new Transform[] 
		{
			GameObject.Find("_PlayerSlot1/HeroIcon").transform,
			GameObject.Find("_PlayerSlot2/HeroIcon").transform,
			GameObject.Find("_PlayerSlot3/HeroIcon").transform
		};
		
		skillSlots = new GameObject[]
		{
			GameObject.Find("Skill01Slot"), 
			GameObject.Find("Skill02Slot"),
			GameObject.Find("Skill03Slot"),
			GameObject.Find("Skill04Slot")
		};
		
		playerLevels = new SpriteText[]
		{
			GameObject.Find("_PlayerSlot1/BackgroundLevel/HeroLevel").GetComponent<SpriteText>(),
			GameObject.Find("_PlayerSlot2/BackgroundLevel/HeroLevel").GetComponent<SpriteText>(),
			GameObject.Find("_PlayerSlot3/BackgroundLevel/HeroLevel").GetComponent<SpriteText>()
		};
		for(int i = 0; i < playerLevels.Length; i ++)
		{
			playerLevels[i].Text = string.Empty;
		}
		
		// Four skill slots; UpdateSkillsSlot scales index 3 by the ultimate maximum instead of the
		// normal one.
		skillIcons = new Material[4];
		skillsBars = new UIProgressBar[4];
		for(int i = 0; i < skillSlots.Length; i ++)
		{
			skillIcons[i] = skillSlots[i].transform.FindChild("Icon").renderer.material;
			skillsBars[i] = skillSlots[i].transform.FindChild("SkillLevelBar").GetComponent<UIProgressBar>();
		}
		
		itemSlot = new GameObject[]
		{
			GameObject.Find("Item01Slot"), 
			GameObject.Find("Item02Slot"),
			GameObject.Find("Item03Slot"),
			GameObject.Find("Item04Slot"),
			GameObject.Find("Item05Slot")
		};
		
		popUpSkills = new PopUpFrame[]
		{
			GameObject.Find("SkillPopUp0").GetComponent<PopUpFrame>(), 
			GameObject.Find("SkillPopUp1").GetComponent<PopUpFrame>(),
			GameObject.Find("SkillPopUp2").GetComponent<PopUpFrame>(),
			GameObject.Find("SkillPopUp3").GetComponent<PopUpFrame>()
		};
		
		notEnoughCash = GameObject.Find("NotEnoughCash").GetComponent<PopUpFrame>();
		
		selectedItemSprite = GameObject.Find("SelectedItemSprite").GetComponent<Transform>();
		selectedHeroSprite = GameObject.Find("HeroSlots/Selected").transform;
		// Both highlight sprites stay hidden until the heroes or items panel is entered.
		selectedHeroSprite.gameObject.active = false;
		selectedItemSprite.gameObject.active = false;
		playNowTex.Text = Strings.MENU_NEXT_AUTO;
		
		slotsPanelManager = GameObject.Find("SlotsPanelManager").GetComponent<UIPanelManager>();
		slotsPanelManager.BringIn("HeroSlotsPanel");
		slotsPanelManager.BringIn("ItemSlotsPanel");
		slotsPanelManager.BringIn("MapSlotsPanel");
		
		// Writes -1 to all five taken-item keys. Next only writes non-empty slots, so unused slots
		// keep -1 for the match.
		for(int i = 0; i < 5; i++)
		Profile.instance.Save(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, -1, true);
		
		// Reset to 0 here; CheckAutoHeroesSelect writes 1 when it fills a slot.
		Profile.instance.Save(SaveKey.HEROES_SELECTED_AUTOMOTIC, 0, true);
		
		slotsPanelManager.Dismiss();
		
		SortHeroesList();
		SortItemsList();

		// Copies the first three entries of the sorted list, so allHeroes needs at least three
		// entries or the index throws.
		for(int i = 0; i < defaultSelectedHeroes.Length; i++)
		{
			defaultSelectedHeroes[i] = HeroSelectionTemplate.allHeroes[i];
		}

		// After the descending sort, index 0 holds the highest levelCurrent, so the account level
		// is the best hero's level.
		accountLevel = defaultSelectedHeroes[0].levelCurrent;
				
		UpdateGold();
		UpdatePlayerSlots();	
		UpdateItemSlots(true);	
		
		// Disable the PlayNow button automatically when not in level 6
		if(accountLevel <= 6)
		{
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		else
		{
			quickMatchLocker.enabled = false;
		}
		
		// Runs after the branch above and sets the final button state from accountLevel; at
		// exactly level 6 the button ends up enabled.
		CheckEnableQuickMatch();
		
		// Checking back to map screen
		Invoke("CheckBackToMapScreen", 1.0f);
		
		// Start enabling music after finish loading, so the animation can smoothy start too
		Invoke("StartMusic", 1.0f);
	}
	/// <summary>
	/// In-place exchange sort of the shared static list, descending by levelCurrent. For each write
	/// index from the end, any earlier hero with a lower level is swapped in. Example with levels
	/// [3,7,5]: write=2 swaps with index 0, giving [5,7,3]; write=1 swaps 7 and 5, giving [7,5,3].
	/// Equal levels are never swapped.
	/// </summary>
	public void SortHeroesList()
	{
		if(HeroSelectionTemplate.allHeroes.Count > 0)
		{
			for (int write = HeroSelectionTemplate.allHeroes.Count - 1; write > 0; write--)
			{
				for (int sort = 0; sort < write; sort++)
				{
					if(HeroSelectionTemplate.allHeroes[write].levelCurrent > 
						HeroSelectionTemplate.allHeroes[sort].levelCurrent)
					{
						HeroStats itemTemp = HeroSelectionTemplate.allHeroes[write];
						HeroSelectionTemplate.allHeroes[write] = HeroSelectionTemplate.allHeroes[sort];
						HeroSelectionTemplate.allHeroes[sort] = itemTemp;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Same exchange sort as SortHeroesList, descending by itemQuantity, so CheckAutoItemSelect
	/// offers the most-owned items first.
	/// </summary>
	public void SortItemsList()
	{
		if(allItems.Count > 0)
		{
			for (int write = allItems.Count - 1; write > 0; write--)
			{
				for (int sort = 0; sort < write; sort++)
				{
					if(allItems[write].itemQuantity > 
						allItems[sort].itemQuantity)
					{
						Skill itemTemp = allItems[write];
						allItems[write] = allItems[sort];
						allItems[sort] = itemTemp;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Writes 1 to IAP_BEING_RESTORED before starting the music; it is reached through the delayed
	/// Invoke in Start.
	/// </summary>
	public void StartMusic()
	{
		Profile.instance.Save(SaveKey.IAP_BEING_RESTORED, 1, true);
		AudioManager.instance.PlayMusic();
	}
	
	/// <summary>
	/// Level 6 or above enables the quick match button and clears the lock text. Below 6 it
	/// disables the button and shows the level label followed by 6.
	/// </summary>
	public void CheckEnableQuickMatch()
	{
		if(accountLevel >= 6)
		{
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			quickMatchLocker.enabled = false;
			if(quickMatchLockText != null)
			{
				quickMatchLockText.Text = string.Empty;
			}
		}
		else
		{
			quickMatchButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			quickMatchLocker.enabled = true;
			if(quickMatchLockText != null)
			{
				quickMatchLockText.Text = Strings.HUD_LV + 6;
			}
		}
	}
	
	/// <summary>
	/// Both return flags are reset to 0 whichever one was set, so a return is handled once. Only a
	/// campaign return jumps straight to the setup screen through ShowBanner.
	/// </summary>
	public void CheckBackToMapScreen()
	{
		bool isBackingFromQuickMatch = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_QUICKMATCH) == 1;
		bool isBackingFromCampaign = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FROM_CAMPAIGN) == 1;
		
		if(isBackingFromQuickMatch || isBackingFromCampaign)
		{
			// Check if we are going back from Campaign
			if(isBackingFromCampaign)
			{
				// Goto Maps Panel, not Heroes Panel
				mainMenuPanelManager.BringInImmediate("SetUpMatchManager");
				ShowBanner();
			}
			
			Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0, true);
			Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0, true);	
		}
	}
	
	/// <summary>
	/// Decided by the current panel's name. MapsPanel, or HeroesPanel in quick match (which has no
	/// maps step), leaves to the main menu and clears the quick-match flag; the other panels step
	/// back one.
	/// </summary>
	public void Back()
	{
		PlayClickSound();
		
		if(panelManager.CurrentPanel.name == "MapsPanel" || (isQuickMatch && panelManager.CurrentPanel.name == "HeroesPanel"))
		{
			tapjoy.DestroyBanner();
			mainMenuPanelManager.BringInImmediate("MainMenu");
			isQuickMatch = false;
		}
		else if(panelManager.CurrentPanel.name == "HeroesPanel")
		{
			ChangeToPanelMaps();
		}
		else if(panelManager.CurrentPanel.name == "ItemsPanel")
		{
			ChangeToPanelHeroes();
		}
	}
	
	/// <summary>
	/// Skipped in quick match because Next loads quickMatchMap instead of selectedMap.
	/// </summary>
	public void CheckAutoMapSelect()
	{
		if(isQuickMatch) return;
		
		if(selectedMap.stageName == "empty")
		{
			selectedMap = firstMap;
			selectedMap.card.selectButton.SetSelected(true);
			selectedMap.card.selectButton.ChangeState(GUIButtonState.State.Available);
		}
	}
	
	/// <summary>
	/// For each empty slot i, takes the first item in allItems whose name is not already in slots 0
	/// to i, then removes it from allItems. Example: slots [A, empty, …] and allItems [A, B]: at
	/// i=1, A matches slot 0 and is skipped, so B fills slot 1 and leaves the list. If allItems
	/// runs out, the slot stays empty.
	/// </summary>
	public void CheckAutoItemSelect()
	{
		found = false;
		
		for(int i = 0; i < selectedItems.Length; i++)
		{
			if(selectedItems[i].sName == emptyItem.sName)
			{
				for(int j = 0; j < allItems.Count; j++)
				{
					for(int k = i; k >= 0; k--)
					{
						if(selectedItems[k].sName == allItems[j].sName)
						{
							found = true;
							break;
						}
					}
						
					if(found)
					{
						found = false;
					}
					else
					{
						selectedItems[i] = this.allItems[j];
						allItems.Remove(selectedItems[i]);
						break;
					}
				}
			}
		}
		UpdateItemSlots(true);
	}
	
	public void CheckAutoHeroesSelect()
	{
		// k is shared across slots. It starts at 0, and when that default hero is already selected
		// it moves to the first default that is not, or to the last one if all are taken. Example:
		// slot 0 holds H1 and defaults are [H1,H2,H3]: slot 1 gets H2 and slot 2 gets H3.
		found = false;
		int k = 0;
		for(int i = 0; i < selectedHeroes.Length; i++)
		{
			if(selectedHeroes[i].sName == emptyPlayer.sName)
			{	
				if(defaultSelectedHeroes[k].alreadySelected)
				{
					for(int j = 0; j < defaultSelectedHeroes.Length; j++)
					{
						k = j;
						if(!defaultSelectedHeroes[j].alreadySelected)
						{
							break;
						}
					}
				}
				
				selectedHeroes[i] = defaultSelectedHeroes[k];
				selectedHeroes[i].alreadySelected = true;
				found = true;
			}
		}
		// Once any slot has been filled, all three cards are highlighted, the auto-selection flag
		// is saved and the HUD is refreshed.
		if(found)
		{
			for(int i = 0; i < defaultSelectedHeroes.Length; i++)
			{
				selectedHeroes[i].card.buttonState.SetSelected(true);
				selectedHeroes[i].card.buttonState.ChangeState(GUIButtonState.State.Available);
			}
			
			Profile.instance.Save(SaveKey.HEROES_SELECTED_AUTOMOTIC, 1, true);
			UpdatePlayerSlots();
		}
	}
	
	/// <summary>
	/// Advances one panel. On the items panel it finalizes instead: it fills empty item slots,
	/// saves hero and item IDs, loads the chosen map's attributes, reports the picks and saves the
	/// stage name, then starts the level load.
	/// </summary>
	public void Next()
	{
		// The banner refresh runs before the main-menu check, so it happens even when the early
		// return follows.
		tapjoy.RefreshBanner();
		
		if(mainMenuPanelManager.CurrentPanel.name == "MainMenu")return;
		
		PlayClickSound();
		
		if(panelManager.CurrentPanel.name == "MapsPanel")
		{
			// Each menu tutorial is shown once; its Profile flag is set to 1 right after.
			if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_CHARACTER) != 1)
			{
				InterfaceTutorial.instance.ShowHeroesTutorial();
				Profile.instance.Save(SaveKey.TUTORIAL_MENU_CHARACTER, 1, true);
			}
			ChangeToPanelHeroes();
			CheckAutoMapSelect();
		}
		else if(panelManager.CurrentPanel.name == "HeroesPanel")
		{	
			if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_ITEMS) != 1)
			{
				InterfaceTutorial.instance.ShowItemTutorial();
				Profile.instance.Save(SaveKey.TUTORIAL_MENU_ITEMS, 1, true);
			}
			ChangeToPanelItems();
			CheckAutoMapSelect();
			CheckAutoHeroesSelect();
		}
		else
		{
			CheckAutoItemSelect();
			
			Profile.instance.Save(SaveKey.PLAYER_HERO_1, selectedHeroes[0].AutoID, true);
			Profile.instance.Save(SaveKey.PLAYER_HERO_2, selectedHeroes[1].AutoID, true);
			Profile.instance.Save(SaveKey.PLAYER_HERO_3, selectedHeroes[2].AutoID, true);
			
			// Items In Game
			for(int i = 0; i < selectedItems.Length; i++)
			{
				// Empty slots are not written and keep the -1 written in Start.
				if(selectedItems[i].sName != emptyItem.sName)
				{
					Profile.instance.Save(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, selectedItems[i].ItemAutoID, true);
				}
			}

			if(isQuickMatch)
			{
				quickMatchMap.LoadMap();
			}
			else
			{
				selectedMap.LoadMap();
			}
			
			// Sends one start-match event for each hero and one for the map; all of this is
			// skipped when Awake found no Analytics object.
			if(analytics != null)
			{
				analytics.ClearData();
				analytics.AddData("Character Chosen", selectedHeroes[0].sName);
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Character Chosen", selectedHeroes[1].sName);
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Character Chosen", selectedHeroes[2].sName);
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			
				analytics.AddData("Map Chosen", MapInfoLoader.stageName);
				analytics.SendData(SaveKey.FLURRY_START_MATCH);
			}
			
			// MapInfoLoader.stageName is read only after LoadMap has been called above.
			Profile.instance.Save(SaveKey.MAP_SELECTED, MapInfoLoader.stageName, true);
			
			LoadLevel();
		}
	}
	
	public void GoldCrystalCheat()
	{
	}
	
	/// <summary>
	/// Refreshes the level, gold and crystal labels from accountLevel and Profile; the crystals
	/// label is optional.
	/// </summary>
	public void UpdateGold()
	{
		level.Text = Strings.MENU_LEVEL + accountLevel.ToString();
		gold.Text = Profile.instance.RestoreInt(SaveKey.GOLD).ToString();
		if(crystals != null)crystals.Text = Profile.instance.RestoreInt(SaveKey.CRYSTALS).ToString();
	}
	
	/// <summary>
	/// The first pick, while the placeholder is still in place, highlights the map and advances to
	/// heroes through Next. Later picks only move the highlight. A card is deselected with
	/// SetSelected(false) plus state Selected, the same pair used for heroes and items.
	/// </summary>
	public void OnSelectMap(MapsAttributesController attributes)
	{
		if(selectedMap.stageName != "empty")
		{
			// Unselect past map
			selectedMap.card.selectButton.SetSelected(false);
			selectedMap.card.selectButton.ChangeState(GUIButtonState.State.Selected);
			
			selectedMap = attributes;
			
			selectedMap.card.selectButton.SetSelected(true);
		}
		else
		{
			selectedMap = attributes;
			selectedMap.card.selectButton.SetSelected(true);
			Next();
		}
	}
	
	/// <summary>
	/// Icons and levels are written only for filled slots, so an empty slot keeps whatever it
	/// showed before. The highlight sprite is moved to the x position of the active slot's icon.
	/// </summary>
	public void UpdatePlayerSlots()
	{
		for(int i = 0; i < playerLevels.Length; i ++)
		{
			if(selectedHeroes[i].sName != emptyPlayer.sName)
			{
				playerIcons[i].renderer.material.SetTexture("_MainTex", selectedHeroes[i].iconSmall);
				playerLevels[i].Text = Strings.HUD_LV + selectedHeroes[i].levelCurrent;
			}
		}
		
		selectedHeroSprite.position = new Vector3(playerIcons[indexHero].position.x, selectedHeroSprite.position.y, selectedHeroSprite.position.z);
		
		if(selectedHeroes[indexHero].sName != emptyPlayer.sName)
		{
			ActiveHeroName.Text = selectedHeroes[indexHero].sName.ToUpper();	
			// HP is shown as hpMax/hpMax.
			ActiveHeroHP.Text = selectedHeroes[indexHero].hpMax + "/" + selectedHeroes[indexHero].hpMax;	
			ActiveHeroXP.Text = selectedHeroes[indexHero].xpCurrent + "/" + selectedHeroes[indexHero].xpNextLevel;	
			
			// A zero xpNextLevel would mean dividing by zero, so the bar is shown full instead.
			if(selectedHeroes[indexHero].xpNextLevel != 0)
			{
				ActiveHeroXpBar.Value = selectedHeroes[indexHero].xpCurrent / selectedHeroes[indexHero].xpNextLevel;
			}
			else
			{
				ActiveHeroXpBar.Value = 1.0f;
			}
			
			// Skills Slot
			UpdateSkillsSlot();
		}
	}
	
	/// <summary>
	/// Expects four skillsDesc entries per hero card. A null picture leaves the slot's previous
	/// texture in place. The float cast keeps the ratio fractional: sLevel 2 against a maximum of 5
	/// fills the bar to 0.4.
	/// </summary>
	public void UpdateSkillsSlot()
	{
		for(int i = 0; i < skillIcons.Length; i++)
		{
			if(selectedHeroes[indexHero].card.skillsDesc[i].sPicture != null)
			{
				skillIcons[i].SetTexture("_MainTex", selectedHeroes[indexHero].card.skillsDesc[i].sPicture);
			}
			if(i < 3)
			{
				skillsBars[i].Value = (float)selectedHeroes[indexHero].card.skillsDesc[i].sLevel / Constants.MAX_SKILL_LEVEL;
			}
			else
			{
				skillsBars[i].Value = (float)selectedHeroes[indexHero].card.skillsDesc[i].sLevel / Constants.MAX_SKILL_ULTIMATE_LEVEL;
			}
			
			popUpSkills[i].CreatePopUp(selectedHeroes[indexHero].card.skillsDesc[i].sName, selectedHeroes[indexHero].card.skillsDesc[i].sDescription, 300.0f);
		}
	}
	
	/// <summary>
	/// alreadySelected is set before the state and playable checks, so it stays set even when the
	/// method returns early. The hero is placed only when its card is in the Selected state.
	/// </summary>
	public void OnSelectHero(HeroStats heroStats)
	{
		// Show skills tutorial
		if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_SKILLS) != 1)
		{
			tapjoy.DestroyBanner();
			InterfaceTutorial.instance.ShowSkillsTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_SKILLS, 1, true);
		}
		
		heroStats.alreadySelected = true;
		
		if(heroStats.card.buttonState.state == GUIButtonState.State.Selected)
		{
			// Cant Play, dummy
			if(!heroStats.playable)
			{
				return;
			}
			
			found = false;
			
			// Fills the first free slot and makes it the active one.
			for(int i = 0; i < selectedHeroes.Length; i++)
			{
				if(selectedHeroes[i].sName == emptyPlayer.sName)
				{
					selectedHeroes[i] = heroStats;
					selectedHeroes[i].card.buttonState.SetSelected(true);
					found = true;
			
					indexHero = i;
					break;
				}
			}
			
			// Adjust when choosing the skin another way
			if(!found)
			{
				selectedHeroes[indexHero].alreadySelected = false;
				selectedHeroes[indexHero].card.buttonState.SetSelected(false);
				selectedHeroes[indexHero].card.buttonState.ChangeState(GUIButtonState.State.Selected);
				
				selectedHeroes[indexHero] = heroStats;
				selectedHeroes[indexHero].card.buttonState.SetSelected(true);
			}
			UpdatePlayerSlots();
		}
	}
	
	/* Active the Hero Selection Screen */
	public void OnSelectCharacterSlot(int slot)
	{
		PlayClickSound();
		if(panelManager.CurrentPanel.name != "HeroesPanel")
		{
			CheckAutoMapSelect();
			ChangeToPanelHeroes();
			tapjoy.RefreshBanner();
		}
		else
		{
			indexHero = slot;
			UpdatePlayerSlots();
		}
	}
	
	/// <summary>
	/// With updateIcons set, filled slots read their quantity from alreadyBought by name, so each
	/// filled slot needs an entry there. Every slot, empty or not, gets its item's picture. The
	/// highlight is always re-parented to the active slot at local z -4.
	/// </summary>
	private void UpdateItemSlots(bool updateIcons)
	{
		if(updateIcons)
		{
			for(int i = 0; i < itemSlot.Length; i++)
			{
				if(selectedItems[i].sName != emptyItem.sName)
				{
					itemSlot[i].transform.Find("QuantityText").GetComponent<SpriteText>().Text = alreadyBought[selectedItems[i].sName].ToString();
					selectedItems[i].itemCard.buttonState.SetSelected(true);
				}
				itemSlot[i].transform.Find("Icon").renderer.material.SetTexture("_MainTex", selectedItems[i].picture);
			}
		}
		selectedItemSprite.parent = itemSlot[itemIndex].transform;
		selectedItemSprite.localPosition = new Vector3(0.0f, 0.0f, -4.0f);
	}
	
	/// <summary>
	/// Adds to an existing non-zero count; otherwise sets the count. Example: 3 owned plus a pack
	/// of 5 gives 8, while 0 owned or no entry gives 5. itemQuantity is kept in step, and the total
	/// is saved under ITEM_QUANTITY_PREFIX plus the name.
	/// </summary>
	public void BuyItemPack(Skill attributes, int quantity)
	{
		if(alreadyBought.ContainsKey(attributes.sName) && alreadyBought[attributes.sName] != 0)
		{
			alreadyBought[attributes.sName] += quantity;
			attributes.itemQuantity += quantity;
		}
		else
		{
			this.alreadyBought[attributes.sName] = quantity;
			attributes.itemQuantity = quantity;
		}
		
		// Change to available, selectable all time
		attributes.itemCard.buttonState.ChangeState(GUIButtonState.State.Selected);
		
		// ITEMS QUANTITY SAVE HERE
		Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName], true);
	}
	
	public void OnSelectItem(Skill attributes)
	{
		found = false;
		
		// Check buy state for future purchase
		if(alreadyBought.ContainsKey(attributes.sName) && alreadyBought[attributes.sName] != 0)
		{
			// Clicking an owned item whose card is Buyable adds one more to its count and saves
			// it.
			if(attributes.itemCard.buttonState.state == GUIButtonState.State.Buyable)
			{
				alreadyBought[attributes.sName]++;
				attributes.itemQuantity++;
			
				Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName], true);
			}
			
			// An item already in a slot just makes that slot active. Otherwise the first empty
			// slot takes it and the active index moves one past it, capped at the last slot:
			// filling slot 4 gives 5, which becomes 4.
			for(int i = 0; i < selectedItems.Length; i ++)
			{
				if(selectedItems[i].sName == attributes.sName)
				{
					selectedItems[i] = attributes;
					found = true;
			
					itemIndex = i;
					break;
				}
				else if(selectedItems[i].sName == emptyItem.sName)
				{
					selectedItems[i] = attributes;
					itemIndex = (i+1);
					found = true;
					if(itemIndex == selectedItems.Length) itemIndex -= 1;
					break;
				}
			}
		}
		else
		{
			for(int i = 0; i < selectedItems.Length; i ++)
			{
				if(selectedItems[i].sName == emptyItem.sName)
				{
					selectedItems[i] = attributes;
					itemIndex = (i+1);
					found = true;
					if(itemIndex == selectedItems.Length) itemIndex -= 1;
			
					break;
				}
			}
			
			// When the item is not owned, its count is set to 1 whether or not a free slot was
			// found.
			alreadyBought[attributes.sName] = 1;
			attributes.itemQuantity = 1;
		
			Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + attributes.sName, alreadyBought[attributes.sName], true);
		}
		
		// No free slot, replace the item in the active slot
		if(!found)
		{
			if(selectedItems[itemIndex] != emptyItem)
			{
				selectedItems[itemIndex].itemCard.buttonState.SetSelected(false);
				selectedItems[itemIndex].itemCard.buttonState.ChangeState(GUIButtonState.State.Selected);
			}
			selectedItems[itemIndex] = attributes;
		}
		
		UpdateItemSlots(true);
	}
	
	/// <summary>
	/// slot is one-based, so slot 1 selects itemIndex 0. From another panel this first switches to
	/// items and auto-fills the map and heroes. Icons are not redrawn here; only the highlight
	/// moves.
	/// </summary>
	public void OnSelectItemSlot(int slot)
	{
		PlayClickSound();
		// Check if in Main screen
		if(panelManager.CurrentPanel.name != "ItemsPanel")
		{
			ChangeToPanelItems();
			CheckAutoMapSelect();
			CheckAutoHeroesSelect();
			tapjoy.RefreshBanner();
		}
		itemIndex = slot - 1;
		UpdateItemSlots(false);
	}
	
	/// <summary>
	/// Opens the setup screen at MapsPanel, or at HeroesPanel in quick match. It shows the map
	/// tutorial once outside quick match and creates the banner. Reached from CheckBackToMapScreen
	/// and OnPlayNow.
	/// </summary>
	void ShowBanner()
	{
		PlayClickSound();
		
		if(storeButton != null)
			storeButton.localPosition = new Vector3(storeButton.localPosition.x,
			storeButton.localPosition.y, -10.0f);
		
		if(storeButtonBack != null)
			storeButtonBack.localPosition = new Vector3(storeButtonBack.localPosition.x,
			storeButtonBack.localPosition.y, -2000.0f);
		
		// Setup PanelManager
		if(!isQuickMatch)
		{
			panelManager.DismissImmediate();
			panelManager.BringInImmediate("MapsPanel");	
			
			CheckMapsScrollArrow();
		}
		else
		{
			panelManager.DismissImmediate();
			panelManager.BringInImmediate("HeroesPanel");
			
			CheckHeroesScrollArrow();
		}
		
		if(Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_MAP) != 1 && !isQuickMatch)
		{
			InterfaceTutorial.instance.ShowMapTutorial();
			Profile.instance.Save(SaveKey.TUTORIAL_MENU_MAP, 1, true);
		}
		
		tapjoy.CreateBanner(0, 3, false);	
	}
	
	// Show Store
	public void ShowStore()
	{
		PlayClickSound();
		
		if(storePanelManager.CurrentPanel.name == "SetupPanel")
		{
			if(storeButton != null)
				storeButton.localPosition = new Vector3(storeButton.localPosition.x,
				storeButton.localPosition.y, -2000.0f);
			
			if(storeButtonBack != null)
				storeButtonBack.localPosition = new Vector3(storeButtonBack.localPosition.x,
				storeButtonBack.localPosition.y, -10.0f);
			
			storePanelManager.BringIn("StorePanel");
		}
		else
		{
			if(storeButton != null)
				storeButton.localPosition = new Vector3(storeButton.localPosition.x,
				storeButton.localPosition.y, -10.0f);
			
			if(storeButtonBack != null)
				storeButtonBack.localPosition = new Vector3(storeButtonBack.localPosition.x,
				storeButtonBack.localPosition.y, -2000.0f);
			
			storePanelManager.BringIn("SetupPanel");
		}
	}
	
	/// <summary>
	/// Does nothing while a KeepOnScene instance exists.
	/// </summary>
	void OnTutorial()
	{
		if(KeepOnScene.instance != null)return;
		
		PlayClickSound();
		
		tutorialMap.LoadMap();
		LoadLevel();
	}
	
	/// <summary>
	/// The flag must be set before ShowBanner, which reads it to pick the first panel.
	/// </summary>
	void OnPlayNow()
	{
		isQuickMatch = true;
		ShowBanner();
	}
	
	public void NotEnoughGoldPopUp()
	{
		PopUpManager.instance.ShowMessage(Strings.GOLD_NOTENOUGH);
	}
	
	
	public void NotEnoughCrystalsPopUp()
	{
		PopUpManager.instance.ShowMessage(Strings.CRYSTALS_NOTENOUGH);
	}
	
	/// <summary>
	/// Toggles the hero slots between their recorded position and 17 units lower, each move taking
	/// 1 s through iTween, and swaps which arrow is visible. The position is recorded only while
	/// the stored value is still zero.
	/// </summary>
	private void ShowHeroesPanel()
	{
		PlayClickSound();
		
		if(originalHeroesPanelPosition == Vector3.zero)
		{
			originalHeroesPanelPosition = heroesPanel.position;
		}
		
		if(heroesPanelShowing)
		{
			heroesPanelArrowUp.enabled = true;
			heroesPanelArrowDown.enabled = false;
			iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y - 17.0f, originalHeroesPanelPosition.z), 1.0f);
			heroesPanelShowing = false;
		}
		else
		{
			heroesPanelArrowUp.enabled = false;
			heroesPanelArrowDown.enabled = true;
			iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y, originalHeroesPanelPosition.z), 1.0f);
			heroesPanelShowing = true;
		}
	}
	
	/// <summary>
	/// The second argument to SetLoadingLevel is false for a tutorial primary objective and true
	/// otherwise; the other arguments are the same in both cases.
	/// </summary>
	public void LoadLevel()
	{
		// Stop music
		AudioManager.instance.StopMusic();
		
		if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL)
		{
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, false, false, true);
		}
		else
		{
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, true, false, true);
		}
	}
	
	/// <summary>
	/// Clears and nulls the shared static hero list. It must be rebuilt before SortHeroesList reads
	/// it again, which happens in Start.
	/// </summary>
	void OnDestroy()
	{
		if(HeroSelectionTemplate.allHeroes != null)
		{
			HeroSelectionTemplate.allHeroes.Clear();
			HeroSelectionTemplate.allHeroes.TrimExcess();
			HeroSelectionTemplate.allHeroes = null;
		}
	}
	
	/// <summary>
	/// Jumps two items per press. The right arrow hides once the snapped index reaches Count - 2
	/// for maps and items, or Count - 1 for heroes; for example, index 18 in a 20-map list.
	/// </summary>
	private void MoveActiveScrollRight()
	{
		this.scrollLeftArrow.active = true;
		
		if(panelManager.CurrentPanel.name == "MapsPanel")
		{
			mapScroller.ScrollToItem((mapScroller.SnappedItem.Index + 2), 0.5f);
			
			// Not safe, if not 20, this will bug
			if(mapScroller.SnappedItem.Index >= (mapScroller.Count - 2))
			{
				this.scrollRightArrow.active = false;
			}
		}
		else if(panelManager.CurrentPanel.name == "HeroesPanel")
		{
			heroesScroller.ScrollToItem((heroesScroller.SnappedItem.Index + 2), 0.5f);
			
			// Not safe, if not 20, this will bug
			if(heroesScroller.SnappedItem.Index >= (heroesScroller.Count - 1))
			{
				this.scrollRightArrow.active = false;
			}
		}
		else if(panelManager.CurrentPanel.name == "ItemsPanel")
		{
			itemsScroller.ScrollToItem((itemsScroller.SnappedItem.Index + 2), 0.5f);
			
			// Not safe, if not 20, this will bug
			if(itemsScroller.SnappedItem.Index >= (itemsScroller.Count - 2))
			{
				this.scrollRightArrow.active = false;
			}
		}
	}
	
	/// <summary>
	/// Mirror of MoveActiveScrollRight: steps back two items and hides the left arrow once the
	/// snapped index is 0 or below.
	/// </summary>
	private void MoveActiveScrollLeft()
	{
		this.scrollRightArrow.active = true;
		
		if(panelManager.CurrentPanel.name == "MapsPanel")
		{
			mapScroller.ScrollToItem((mapScroller.SnappedItem.Index - 2), 0.5f);
			
			// Not safe, if not 20, this will bug
			if(mapScroller.SnappedItem.Index <= 0)
			{
				this.scrollLeftArrow.active = false;
			}
		}
		else if(panelManager.CurrentPanel.name == "HeroesPanel")
		{
			heroesScroller.ScrollToItem((heroesScroller.SnappedItem.Index - 2), 0.5f);
			
			// Not safe, if not 20, this will bug
			if(heroesScroller.SnappedItem.Index <= 0)
			{
				this.scrollLeftArrow.active = false;
			}
		}
		else if(panelManager.CurrentPanel.name == "ItemsPanel")
		{
			itemsScroller.ScrollToItem((itemsScroller.SnappedItem.Index - 2), 0.5f);
			
			// Not safe, if not 20, this will bug
			if(itemsScroller.SnappedItem.Index <= 0)
			{
				this.scrollLeftArrow.active = false;
			}
		}
	}
	
	// Auto Switches
	private void ChangeToPanelMaps()
	{
		// Hides both highlights because the maps step has no active hero or item slot.
		panelManager.BringIn("MapsPanel");
		slotsPanelManager.BringIn("MapSlotsPanel");
		selectedHeroSprite.gameObject.active = false;
		selectedItemSprite.gameObject.active = false;
		playNowTex.Text = Strings.MENU_NEXT_AUTO;	
		CheckMapsScrollArrow();
	}
	
	private void ChangeToPanelHeroes()
	{
		// Shows only the hero highlight, which UpdatePlayerSlots positions.
		panelManager.BringIn("HeroesPanel");
		slotsPanelManager.BringIn("HeroSlotsPanel");
		selectedHeroSprite.gameObject.active = true;
		selectedItemSprite.gameObject.active = false;
		playNowTex.Text = Strings.MENU_NEXT_AUTO;
		CheckHeroesScrollArrow();
	}
	
	private void ChangeToPanelItems()
	{
		selectedItemSprite.gameObject.active = true;
		selectedHeroSprite.gameObject.active = false;
		// The label changes to play now because Next on the items panel starts the match.
		playNowTex.Text = Strings.MENU_PLAY_NOW;
		panelManager.BringIn("ItemsPanel");
		slotsPanelManager.BringIn("ItemSlotsPanel");
		CheckItemsScrollArrow();
	}
	
	/// <summary>
	/// The end check runs first, so a list with two or fewer items at index 0 shows the left arrow
	/// and hides the right one.
	/// </summary>
	private void CheckMapsScrollArrow()
	{
		// Not safe, if not 20, this will bug
		if(mapScroller.SnappedItem.Index >= (mapScroller.Count - 2))
		{
			this.scrollLeftArrow.active = true;
			this.scrollRightArrow.active = false;
		}
		else if(mapScroller.SnappedItem.Index <= 0)
		{
			this.scrollLeftArrow.active = false;
			this.scrollRightArrow.active = true;
		}
		else
		{
			this.scrollLeftArrow.active = true;
			this.scrollRightArrow.active = true;
		}
	}
	
	private void CheckHeroesScrollArrow()
	{
		// Not safe, if not 20, this will bug
		if(heroesScroller.SnappedItem.Index >= (heroesScroller.Count - 1))
		{
			this.scrollLeftArrow.active = true;
			this.scrollRightArrow.active = false;
		}
		else if(heroesScroller.SnappedItem.Index <= 0)
		{
			this.scrollLeftArrow.active = false;
			this.scrollRightArrow.active = true;
		}
		else
		{
			this.scrollLeftArrow.active = true;
			this.scrollRightArrow.active = true;
		}
	}
	
	private void CheckItemsScrollArrow()
	{
		// Not safe, if not 20, this will bug
		if(itemsScroller.SnappedItem.Index >= (itemsScroller.Count - 2))
		{
			this.scrollLeftArrow.active = true;
			this.scrollRightArrow.active = false;
		}
		else if(itemsScroller.SnappedItem.Index <= 0)
		{
			this.scrollLeftArrow.active = false;
			this.scrollRightArrow.active = true;
		}
		else
		{
			this.scrollLeftArrow.active = true;
			this.scrollRightArrow.active = true;
		}
	}
}
