/*
 * Tests drive a match's item slots as a player would, through slot and store button taps, touches
 * and the "ActivateSkill" message that the hero's FSM would send. They check the slots' quantity
 * labels and icons, the saved quantities and gold, and the hero's position and invincibility. The
 * helpers read item objects from ItemManager.instance.lstItens by zero-based slot, and slot labels
 * and icons by scene paths. Each test ends by asserting that the engine logged no errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// Items in a match: the line-up's items in their slots, used through ItemManager and Skill.UseItem (the FSM
	/// activating them after "OnTapSkill"), and the in-match store.
	public class ItemTests : SkillTest
	{
		/// <summary>
		/// Item ids handed to Play as the taken items; the asserts below expect them in slots 0 and
		/// 1 in this order.
		/// </summary>
		const int Towngate = 10, Teleport = 11;
		static GameObject Item(int slot) { return ItemManager.instance.lstItens[slot]; }
		/// <summary>
		/// The zero-based slot maps to the one-based scene name by prefixing "0", so slot 0 gives
		/// "Item01Slot/Quantity"; this holds only for slots 0 to 8.
		/// </summary>
		static string Quantity(int slot) { return Text("Item0" + (slot + 1) + "Slot/Quantity"); }
		static Texture Icon(string slot) { return GameObject.Find(slot + "/Icon").renderer.material.mainTexture; }

		[Fact]
		public void SavedItemsFillTheirSlotsAndATappedTowngateTakesTheHeroToItsSpawnPoint()
		{
			// A game without the Analytics object, and a Teleport Engine without a gray picture.
			UnityHost.SceneLoaded += scene => Object.DestroyImmediate(GameObject.Find("Analytics"));
			Example.Scenes.SetUpAssets();
			// This changes the loaded prefab itself, so the Teleport slot is expected to keep its
			// normal picture while the Towngate's slot turns gray.
			Resources.Load<GameObject>("Items/17TeleportEngine").GetComponent<Skill>().grayPicture = null;
			Play(new[] { Soultaker, 0, 1 }, new[] { Towngate, Teleport });
			Assert.NotNull(GameObject.Find("Item02Slot"));
			Assert.Null(GameObject.Find("Item03Slot"));
			// Two of each item are taken, so both labels start at "2"; with only two items there
			// is no third slot.
			Assert.Equal(new[] { "2", "2" }, new[] { Quantity(0), Quantity(1) });
			Assert.Equal(Item(0).GetComponent<Skill>().picture, Icon("Item01Slot"));
			Player.transform.position = new Vector3(10, 0, 0);

			Tap("Item01Slot");
			Assert.True(GameObject.Find("Item01Slot/Cancel").renderer.enabled);
			Assert.Contains("OnTapSkill", Player.behavior.Fsm.EventsSent);
			// The FSM activates it from its Skill state and stays there until the hero has landed.
			Player.behavior.Fsm.ActiveStateName = "Skill";
			// The second argument is the slot index; one use lowers the label and the saved
			// quantity at once, from 2 to 1.
			Item(0).SendMessage("ActivateSkill", 0);
			Assert.Equal("1", Quantity(0));
			Assert.Equal(1, Saved(SaveKey.ITEM_QUANTITY_PREFIX + "Towngate"));
			Assert.True(Player.isInvincible);
			// Within 1.4 s the hero lands on BlueSpawn1 and loses invincibility, and the used slot
			// shows the gray picture.
			Run(1.4f);
			Assert.Equal(GameObject.Find("BlueSpawn1").transform.position, Player.transform.position);
			Assert.False(Player.isInvincible);
			Assert.Equal(Item(0).GetComponent<Skill>().grayPicture, Icon("Item01Slot"));
			Assert.Equal(Item(1).GetComponent<Skill>().picture, Icon("Item02Slot"));
			Player.behavior.Fsm.ActiveStateName = "Idle";
			// With the FSM back in Idle, 1.2 s more brings the used slot's normal picture back.
			Run(1.2f);
			Assert.Equal(Item(0).GetComponent<Skill>().picture, Icon("Item01Slot"));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ATapOnASelectedItemCancelsItAndTheTeleportEngineTakesTheHeroWhereThePlayerTouches()
		{
			Play(new[] { Soultaker, 0, 1 }, new[] { Towngate, Teleport });
			Tap("Item01Slot");
			// A second tap on the selected slot cancels the selection, so the quantity stays at
			// "2".
			Tap("Item01Slot");
			Assert.False(ItemManager.instance.bSelectedItem);
			Assert.False(GameObject.Find("Item01Slot/Cancel").renderer.enabled);
			Assert.Equal("2", Quantity(0));

			Vector3 aim = Player.transform.position + new Vector3(3, 0, 5);
			Tap("Item02Slot");
			Touch(aim, TouchPhase.Ended);
			Assert.Contains("Target Set", Player.behavior.Fsm.EventsSent);
			Item(1).SendMessage("ActivateSkill", 1);
			Run(1.4f);
			// Only x and z are compared, to two decimal places; the landing height is not checked.
			Assert.Equal(aim.x, Player.transform.position.x, 2);
			Assert.Equal(aim.z, Player.transform.position.z, 2);
			Assert.Equal("1", Quantity(1));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void TheStoreListsItsItemsBuysWithGoldIntoASlotRefusesWhenShortAsksForAPackUnpaidAndCloses()
		{
			Play(new[] { Soultaker, 0, 1 }, new[] { Towngate, Teleport });
			PlayerPrefs.SetInt(SaveKey.GOLD, 200);
			PlayerPrefs.SetInt(SaveKey.CRYSTALS, 0);
			AppStoreService.Requests.Clear();
			Tap("GameStore/BtnStore");
			UnityHost.Run(0.3f);
			// Opening the store pauses the match (timeScale 0) and hides the HUD panel.
			Assert.Equal(0f, Time.timeScale);
			Assert.False(GameObject.Find("GUICamera").transform.Find("HUDPanel").gameObject.active);
			Assert.Equal("200", Text("GoldAmount"));
			UIScrollList list = GameObject.Find("ItemList").GetComponent<UIScrollList>();
			ItemTemplateInGame[] cards = Enumerable.Range(0, list.Count).Select(i => list.GetItem(i).gameObject.GetComponent<ItemTemplateInGame>()).ToArray();
			// The first and tenth list entries have no ItemTemplateInGame, so the eight item cards
			// are entries 1 to 8.
			Assert.Null(cards[0]);
			Assert.Null(cards[9]);
			Assert.Equal(new[] { "Towngate", "Teleport Engine", "Healing Potion", "Orb of Tremor", "Corrosive Potion", "Dwarven Bomb", "Superior Boots", "Focus Potion" },
				cards.Skip(1).Take(8).Select(c => c.sName));
			// Each purchase taps the card's buy button and then runs one frame.
			System.Action<string> buy = name => { cards.First(c => c != null && c.sName == name).transform.Find("BtnBuy/Tap").GetComponent<UIButton>().Tap(); UnityHost.Step(); };

			buy("Corrosive Potion");
			// Gold falls from 200 to 50, so the Corrosive Potion costs 150, and it becomes the
			// third item in lstItens.
			Assert.Equal(50, Saved(SaveKey.GOLD));
			Assert.Equal("50", Text("GoldAmount"));
			Assert.Equal(1, Saved(SaveKey.ITEM_QUANTITY_PREFIX + "Corrosive Potion"));
			Assert.Equal(3, ItemManager.instance.lstItens.Count);
			buy("Dwarven Bomb");
			// With 50 gold the Dwarven Bomb is refused, a message pop-up opens, and no gold is
			// spent.
			Assert.Equal(Strings.GOLD_NOTENOUGH, Text("MessagePopUp/Pivot/Text"));
			Assert.True(GameObject.Find("GUICamera/PopUpManager/MessagePopUp").active);
			Assert.Equal(50, Saved(SaveKey.GOLD));
			// The pack asked for is of the currency last short.
			Tap("StorePanel/BtnPack");
			Assert.Equal(new[] { "products:lh_gold_pack01" }, AppStoreService.Requests);
			buy("Healing Potion");
			// With crystals at 0 the Healing Potion is refused for crystals, so the next pack
			// asked for is the crystal pack and no crystals are added.
			Assert.Equal(Strings.CRYSTALS_NOTENOUGH, Text("MessagePopUp/Pivot/Text"));
			Tap("StorePanel/BtnPack");
			Assert.Equal("products:lh_cristal_pack01", AppStoreService.Requests.Last());
			Assert.Equal(0, Saved(SaveKey.CRYSTALS));

			Tap("StorePanel/BtnResume");
			// Resuming restores time and the HUD, and the bought potion fills a third slot with
			// quantity "1"; no fourth slot is made.
			Assert.Equal(1f, Time.timeScale);
			Assert.True(GameObject.Find("HUDPanel").active);
			Assert.Equal(Item(2).GetComponent<Skill>().picture, Icon("Item03Slot"));
			Assert.Equal("1", Quantity(2));
			Assert.Null(GameObject.Find("Item04Slot"));
			Assert.Empty(UnityHost.Errors);
		}
	}
}
