/*
 * Runs the in-battle item bar: up to five slots, each with an icon, a cooldown bar, a cancel
 * marker and a quantity text, kept in parallel lists indexed by slot. AwakeMe must run first to
 * find the slot objects and give each per-slot list five entries. StartMe or SetTutorial then
 * fills the item lists, and FixedUpdate does nothing until Initialize is called. A tap goes
 * through UseItem, which selects the skill. SetGlobalCooldown, ConfirmItemActivation and
 * SetCooldown then consume the item, save the count and start the cooldowns that FixedUpdate
 * counts down and displays.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemManager : MonoBehaviour {
	public List<GameObject> lstItens = new List<GameObject>();
	private List<GameObject> ItemSlot = new List<GameObject>();
	public List<Material> ItemIcons = new List<Material>();
	public List<Texture2D> normalIcons = new List<Texture2D>();
	public List<Texture2D> grayIcons = new List<Texture2D>();
	private List<UIProgressBar> cooldownBar = new List<UIProgressBar>();
	public List<SpriteText> quantityText = new List<SpriteText>();
	
	public List<float> cooldownLst = new List<float>();
	private List<bool> isItemActive = new List<bool>();
	private List<float> cooldownComparer = new List<float>();
	public List<int> itemQuantity = new List<int>();
	private List<bool> isIconChanged = new List<bool>();
	private List<Renderer> cancelIcons = new List<Renderer>();
	
	private bool bInstance;
	/// <summary>
	/// Set by the first Awake; a later copy destroys itself. OnDestroy clears it only for an object
	/// that ran AwakeMe.
	/// </summary>
	public static ItemManager instance;
	private int redSide;
	private int blueSide;
	public bool isSecondTap = false;
	/// <summary>
	/// Remaining global cooldown in seconds; globalCooldownComparer keeps its starting value so the
	/// ratio of the two gives the bar fill.
	/// </summary>
	private float globalCooldown;
	private float globalCooldownComparer;
	private Vector3 disposePosition;
	public AttributesController playerHero;
	
	private Analytics analytics;
	private bool itensEnabled = true;
	private bool bInitialized = false;
	/// <summary>
	/// Records whether icons were last switched to gray, so FixedUpdate swaps textures only when
	/// usage flips between blocked and allowed.
	/// </summary>
	private bool isGray = true;
	private Skill checkingSkill;
	public bool bSelectedItem = false;
	
	public GameObject tutorialItem;
	
	private const string USE_SKILL = "UseSkill";
	
	private bool isUsingItem()
	{
		return globalCooldown > 0;
	}
	
	/// <summary>
	/// Slots without an item have no cooldownLst entry and count as idle, which lets loops over all
	/// five bars run when fewer items are equipped.
	/// </summary>
	private bool isUsingItemIndex(int itemIndex)
	{
		if (itemIndex >= cooldownLst.Count)
		{
			return false;
		}
		return cooldownLst[itemIndex] > 0 || isItemActive[itemIndex];
	}
	
	void Awake()
	{
		if (instance == null) {
			instance = this;
		} else {
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Each per-slot list gets five entries in slot order, and later code indexes them with the
	/// same slot number as lstItens.
	/// </summary>
	public void AwakeMe()
	{ 
		
		if(GameObject.Find("Analytics") != null)
		{
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}
		
		bInstance = true;
		redSide = LayerMask.NameToLayer("RedSide");
		blueSide = LayerMask.NameToLayer("BlueSide");
		
		// Get all item slots (a.k.a. the items)
		ItemSlot.Add(GameObject.Find("Item01Slot"));
		ItemSlot.Add(GameObject.Find("Item02Slot"));
		ItemSlot.Add(GameObject.Find("Item03Slot"));
		ItemSlot.Add(GameObject.Find("Item04Slot"));
		ItemSlot.Add(GameObject.Find("Item05Slot"));
		
		// Get its material (for icons)
		ItemIcons.Add(GameObject.Find("Item01Slot/Icon").renderer.material);
		ItemIcons.Add(GameObject.Find("Item02Slot/Icon").renderer.material);
		ItemIcons.Add(GameObject.Find("Item03Slot/Icon").renderer.material);
		ItemIcons.Add(GameObject.Find("Item04Slot/Icon").renderer.material);
		ItemIcons.Add(GameObject.Find("Item05Slot/Icon").renderer.material);
		
		
		// Initialize Cooldown bar
		cooldownBar.Add(GameObject.Find("Item01Slot/Cooldown").GetComponent<UIProgressBar>());
		cooldownBar.Add(GameObject.Find("Item02Slot/Cooldown").GetComponent<UIProgressBar>());
		cooldownBar.Add(GameObject.Find("Item03Slot/Cooldown").GetComponent<UIProgressBar>());
		cooldownBar.Add(GameObject.Find("Item04Slot/Cooldown").GetComponent<UIProgressBar>());
		cooldownBar.Add(GameObject.Find("Item05Slot/Cooldown").GetComponent<UIProgressBar>());
		
		cancelIcons.Add(GameObject.Find("Item01Slot/Cancel").renderer);
		cancelIcons.Add(GameObject.Find("Item02Slot/Cancel").renderer);
		cancelIcons.Add(GameObject.Find("Item03Slot/Cancel").renderer);
		cancelIcons.Add(GameObject.Find("Item04Slot/Cancel").renderer);
		cancelIcons.Add(GameObject.Find("Item05Slot/Cancel").renderer);
		
		quantityText.Add(GameObject.Find("Item01Slot/Quantity").GetComponent<SpriteText>());
		quantityText.Add(GameObject.Find("Item02Slot/Quantity").GetComponent<SpriteText>());
		quantityText.Add(GameObject.Find("Item03Slot/Quantity").GetComponent<SpriteText>());
		quantityText.Add(GameObject.Find("Item04Slot/Quantity").GetComponent<SpriteText>());
		quantityText.Add(GameObject.Find("Item05Slot/Quantity").GetComponent<SpriteText>());
		
		foreach (Renderer cancelIcon in cancelIcons)
		{
			cancelIcon.enabled = false;
		}
		
		// Setup each slot bar value
		foreach(UIProgressBar cB in cooldownBar)
		{
			cB.Value = 1.0f;
		}
		
		// Initialize Cooldown
		cooldownComparer.Add(0.0f);
		cooldownComparer.Add(0.0f);
		cooldownComparer.Add(0.0f);
		cooldownComparer.Add(0.0f);
		cooldownComparer.Add(0.0f);
		
		// Initialize item activity
		isItemActive.Add(false);
		isItemActive.Add(false);
		isItemActive.Add(false);
		isItemActive.Add(false);
		isItemActive.Add(false);
		
		// Initialize icon change
		isIconChanged.Add(false);
		isIconChanged.Add(false);
		isIconChanged.Add(false);
		isIconChanged.Add(false);
		isIconChanged.Add(false);
		
		// Hides item slots. If needed, StartMe() will show them.
		foreach(GameObject itemSlot in ItemSlot)
		{
			itemSlot.SetActiveRecursively(false);
		}
	}
	
	public void StartMe()
	{ 
		Object[] itemPrefabs = Resources.LoadAll ("Items", typeof(GameObject));
		
		// Resets lists
		lstItens = new List<GameObject>();
		lstItens.Clear();
		lstItens.TrimExcess();
		
		itemQuantity = new List<int>();
		
		normalIcons.Clear();
		grayIcons.Clear();
		
		for(int i = 0; i < 5; i++)
		{
			// A saved -1 marks an empty slot and ends the scan, so equipped items must fill slots
			// from 0 with no gaps. The saved number indexes this same LoadAll array, so it follows
			// the prefab load order.
			if(Profile.instance.RestoreInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i) != -1)
			{
				// This will show item slots only if they are unlocked, as in they have a save on equip.
				ItemSlot[i].SetActiveRecursively(true);
				
				lstItens.Add(itemPrefabs[Profile.instance.RestoreInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i)] as GameObject);
				// lstItens[i] lines up with slot i only because the loop stops at the first gap.
				itemQuantity.Add(Profile.instance.RestoreInt(SaveKey.ITEM_QUANTITY_PREFIX + lstItens[i].GetComponent<Skill>().sName));
				
				quantityText[i].Text = itemQuantity[i].ToString();
			}
			else
			{
				break;
			}
		}

		disposePosition = new Vector3(-2000f, -10000f, -3000f);
		for (int i = 0; i < lstItens.Count; i++)
		{
			// Each equipped prefab is replaced by a live copy parked at disposePosition, and the
			// copy receives StartMe.
			lstItens[i] = (GameObject)Object.Instantiate(lstItens[i], disposePosition, Quaternion.identity);
			lstItens[i].SendMessage("StartMe", SendMessageOptions.DontRequireReceiver);
			
			normalIcons.Add(lstItens[i].GetComponent<Skill>().picture);
			
			// One cooldown entry per equipped item; empty slots have none.
			cooldownLst.Add (0.0f);
		}
		
		foreach (GameObject skill in lstItens)
		{
			grayIcons.Add(skill.GetComponent<Skill>().grayPicture);
		}
		
		if (normalIcons.Count > 0)
		{
			for (int i = 0; i < normalIcons.Count; i++)
			{
				ItemIcons[i].mainTexture = normalIcons[i];
			}
		}
		
		InGameStoreManager.instance.StartStore();
	}
	
	// It enables the skill usage
	void FixedUpdate()
	{
		if(!bInitialized) return;
		
		if(playerHero == null)
		{
			return;
		}
		
		// Usage is blocked while items are disabled, a global cooldown runs, or the hero is in a
		// skill state. The isGray check makes each switch happen once per change.
		if (!itensEnabled || isUsingItem() || playerHero.behavior.ActiveStateName == "Skill" || 
			playerHero.behavior.ActiveStateName == "Skill Anticipation")
		{
			if (!isGray)
			{
				for (int i = 0; i< lstItens.Count; i++)
				{
					// A slot without a gray picture keeps its icon.
					if (grayIcons[i] == null)
					{
						continue;
					}
					
					ItemIcons[i].mainTexture = grayIcons[i];
				}
				
				isGray = true;
			}
		}
		else if (isGray)
		{
			for (int i = 0; i< lstItens.Count; i++)
			{
				// A slot gets its color back only if it is idle, off cooldown, has a non-empty bar
				// and at least one item left.
				if(!isItemActive[i] && cooldownLst[i] <= 0 && cooldownBar[i].Value > 0 && itemQuantity[i] > 0)
				{
					ItemIcons[i].mainTexture = normalIcons[i];
				}
			}	
			
			isGray = false;
		}
		        
		
		
		// Countdown for the cooldown bar and buffs/debuffs' cooldown
		for(int i = 0; i < lstItens.Count; i++)
		{
			if(cooldownLst[i] > 0)
			{
				// Example: with a comparer of 4, a step that leaves 1 second sets the bar to (4 -
				// 1) / 4 = 0.75.
				cooldownLst[i] -= Time.fixedDeltaTime;
				
				// The slot's bar has to be filled as the cooldown depletes the amount
				cooldownBar[i].Value = (cooldownComparer[i] - cooldownLst[i]) / cooldownComparer[i];
			}
			else
			{	
				// Some skills require a cooldown even when they aren't buff/debuff, this is used when they have nothing to stop after the cooldown.
				if(isItemActive[i] && cooldownBar[i].Value > 0)
				{
					{
						// An active item whose time is up gets its color back only if any are
						// left; either way it stops counting as active.
						if (itemQuantity[i] > 0)
						{	
							ItemIcons[i].mainTexture = normalIcons[i];
							isIconChanged[i] = false;
						}
						
						isItemActive[i] = false;
					}
				}
			}
		}
				
		// Cooldown Globalization
		if(globalCooldown > 0)
		{
			// Idle slots show the shared cooldown, while slots with their own cooldown or an
			// active item keep their own bar.
			globalCooldown -= Time.fixedDeltaTime;
			
			// Same as before, but also resetting the icons, since the time when all the items have the same cooldown, all their icons should be identical
			for (int i = 0; i < cooldownBar.Count; i++)
			{				
				if (!isUsingItemIndex(i))
				{	
					cooldownBar[i].Value = (globalCooldownComparer - globalCooldown)/ globalCooldownComparer;
				}
			}
		}
		else
		{
			for (int i = 0; i < ItemIcons.Count; i++)
			{
				// Once the global cooldown is over, idle slots drop their changed-icon mark.
				if (!isUsingItemIndex(i) && isIconChanged[i])
				{
					isIconChanged[i] = false;
				}
			}
		}
	}
	
	public void UseItem(int index, GameObject hero)
	{
		if (itensEnabled)
		{
			// A slot that is still cooling ignores taps, including a cancel.
			if (cooldownLst[index] > 0)
			{
				return;
			}
			
			// A tap while a skill is selected cancels it: every item's skill fails, but only the
			// tapped slot's cancel marker and bar are reset.
			if (bSelectedItem) // Cancels skill use
			{				
				foreach (GameObject skill in lstItens)
				{
					checkingSkill = skill.GetComponent<Skill>();
					checkingSkill.FailSKill();
				}
				
				bSelectedItem = false;
				
				cancelIcons[index].enabled = false;
				cooldownBar[index].Value = 1.0f;
				
				return;
			}
			
			//Check the team
			if (hero.layer == blueSide && itemQuantity[index] > 0)
			{
				// Only a BlueSide hero with stock gets this far, and SetHero runs even when the
				// slot turns out to be busy.
				lstItens[index].GetComponent<Skill>().SetHero(hero);
				
				// Selecting does not consume; the quantity drops only in SetGlobalCooldown or
				// ConfirmItemActivation.
				if (!isUsingItem() && !isUsingItemIndex(index))
				{
					bSelectedItem = true;
					cancelIcons[index].enabled = true;
					
					cooldownBar[index].Value = 0.0f;
					lstItens[index].GetComponent<Skill>().UseItem(1, index, hero);
					if (lstItens[index].GetComponent<Skill>().sounds[0] != null && lstItens[index].GetComponent<Skill>().positionType != Skill.typePosition.Local)
					{
						AudioManager.instance.Play(lstItens[index].GetComponent<Skill>().audio);
					}
				}
			}
		}
	}
	
	// It also sets the global cooldown if any skill has it
	public void SetGlobalCooldown(int team, float CooldownValue, int itemIndex)
	{
		// Only team 1 changes the bar.
		if (team == 1)
		{
			globalCooldown = CooldownValue;
			globalCooldownComparer = CooldownValue;
			
			// This is from the buff if it has a cooldown for the effect itself
			isItemActive[itemIndex] = true;		
			cooldownBar[itemIndex].Value = 0;
			
			// Stops at the first hidden slot, relying on items filling slots from 0. Every shown
			// slot, the used one included, gets the full cooldown, but only the others are flagged
			// as changed.
			for (int i = 0; i < ItemIcons.Count; i++)
			{
				//Do not gray out icons that player don't have yet
				if (!ItemSlot[i].active)
				{
					break;
				}
				
				if (i != itemIndex)
				{
					isIconChanged[i] = true;
				}
				
				cooldownLst[i] = CooldownValue;
				cooldownComparer[i] = CooldownValue;
				
				cancelIcons[i].enabled = false;
			}
			
			bSelectedItem = false;
			
			// Item consume
			itemQuantity[itemIndex]--;
			// The count can reach zero here, after which UseItem refuses the slot and FixedUpdate
			// keeps it gray.
			quantityText[itemIndex].Text = itemQuantity[itemIndex].ToString();
			
			// Analytics
			if (MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL) {
				if (analytics != null) {
					analytics.ClearData();
					analytics.AddData(SaveKey.FLURRY_USAGE, lstItens[itemIndex].GetComponent<Skill>().sName);
					analytics.SendData(SaveKey.FLURRY_ITEMS);
				}
				Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + lstItens[itemIndex].GetComponent<Skill>().sName, itemQuantity[itemIndex], true);
			}
		}
	}
	
	public void ConfirmItemActivation(int team, int itemIndex)
	{
		if (team == 1)
		{
			// Activation without a shared cooldown: the icon turns gray at once, every cancel
			// marker is hidden, and one item is consumed as in SetGlobalCooldown.
			isItemActive[itemIndex] = true;		
			cooldownBar[itemIndex].Value = 0;
			
			ItemIcons[itemIndex].mainTexture = grayIcons[itemIndex];
			for (int i = 0; i < cancelIcons.Count; i++)
			{
				cancelIcons[i].enabled = false;
			}
			
			bSelectedItem = false;
			
			// Item consume
			itemQuantity[itemIndex]--;
			quantityText[itemIndex].Text = itemQuantity[itemIndex].ToString();
			
			// Analytics
			if (MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL) {
				if (analytics != null) {
					analytics.ClearData();
					analytics.AddData(SaveKey.FLURRY_USAGE, lstItens[itemIndex].GetComponent<Skill>().sName);
					analytics.SendData(SaveKey.FLURRY_ITEMS);
				}
				Profile.instance.Save(SaveKey.ITEM_QUANTITY_PREFIX + lstItens[itemIndex].GetComponent<Skill>().sName, itemQuantity[itemIndex], true);
			}
		}		
	}
	
	/// <summary>
	/// Starts a per-slot cooldown without consuming stock. FixedUpdate counts it down, fills the
	/// bar and restores the icon when it ends.
	/// </summary>
	public void SetCooldown(int team, int itemIndex, float cooldown)
	{
		if (team == 1)
		{
			cooldownLst[itemIndex] = cooldown;
			cooldownComparer[itemIndex] = cooldown;
			
			isItemActive[itemIndex] = true;
			
			cooldownBar[itemIndex].Value = 0;
			
			ItemIcons[itemIndex].mainTexture = grayIcons[itemIndex];
			
			isIconChanged[itemIndex] = true;
		}
	}
	
	/// <summary>
	/// Replaces the equipped items with tutorialItem in slot 0. Its 10 uses go down in memory but
	/// are never saved, because the consume paths skip saving in the tutorial. disposePosition is
	/// only assigned in StartMe, so without that call the copy is placed at the origin. The icon
	/// starts gray.
	/// </summary>
	public void SetTutorial(bool isTutorial)
	{
		// Resets lists
		lstItens = new List<GameObject>();
		lstItens.Clear();
		lstItens.TrimExcess();
		
		itemQuantity = new List<int>();
		
		// Uses only tutorial items and gives infinite quantity to indicate to players there's no item consume in tutorial
		lstItens.Add(tutorialItem);	
		
		for(int i = 0; i < lstItens.Count; i++)
		{
			lstItens[i] = (GameObject)Object.Instantiate(lstItens[i], disposePosition, Quaternion.identity);
			
			ItemSlot[i].SetActiveRecursively(true);
			
			lstItens[i].SendMessage("StartMe", SendMessageOptions.DontRequireReceiver);
			
			normalIcons.Add(lstItens[i].GetComponent<Skill>().picture);	
			cooldownLst.Add (0.0f);			
			itemQuantity.Add(10);
		}
		
		foreach (GameObject skill in lstItens)
		{
			grayIcons.Add(skill.GetComponent<Skill>().grayPicture);
		}
		
		for (int i = 0; i < lstItens.Count; i++)
		{
			ItemIcons[i].mainTexture = grayIcons[i];
		}


	}
	
	/// <summary>
	/// Turning usage off makes UseItem ignore taps and FixedUpdate gray every icon.
	/// </summary>
	public void EnableItemUsage(bool enableItens)
	{
		if (!enableItens)
		{
			itensEnabled = false;
		}
		else
		{
			itensEnabled = true;
		}
	}
	
	// Item slots management: a slot should remain hidden until unlocked.
	public void UpdateShowItemSlots()
	{
		// Hides slots past the last item and never shows any.
		for(int i = 0; i < 5; i++)
		{
			if(i >= lstItens.Count)
			{
				ItemSlot[i].SetActiveRecursively(false);
			}
		}
	}
	
	// While the item can still be used by dead heroes (i.e. the skills do not depend on the hero), it uses this to fix and reset everything in case there are dead heroes
	public void CheckDeadHeros()
	{		
		foreach (GameObject item in lstItens)
		{			
			Skill skill = item.GetComponent<Skill>();
			
			// An item is reset when its hero has hp of 0 or less, or when the item object is on
			// the Morto layer; both the ResetScript message and ResetScriptz run.
			if((skill.hero != null && skill.heroAttributes.hpCurrent <= 0) || (item.layer == LayerMask.NameToLayer("Morto")))
			{
				item.SendMessage("ResetScript", SendMessageOptions.DontRequireReceiver);
				skill.ResetScriptz();
			}
		}
	}
	
	public void Initialize()
	{
		bInitialized = true;
	}
	
	/// <summary>
	/// Undoes the visuals of a selection with a full bar and a hidden cancel marker; bSelectedItem
	/// is left as it is.
	/// </summary>
	public void FailedItem(int index){
		
		cooldownBar[index].Value = 1.0f;
		
		cancelIcons[index].enabled = false;
		
	}	
	
	void OnDestroy()
	{
		if(bInstance)
		{
			instance = null;
		}
	}
}
