/*
 * Runs a top-up reward panel whose tier buttons under "btns" are named by tier index, each holding
 * a "mask" that marks the tier as claimed. The highest unlocked tier comes from
 * "RechargeAmountChange" events, or from the static temprechargeAmount on each show.
 * "Has_Received" events and the recivenum bitmask mark tiers as claimed. Clicking an unlocked,
 * unclaimed tier opens the gift chooser, and the confirm button sends the chosen gift id.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class NewYearGiftBagCanvasComponent : Component, IAwake, IUGUIStatus
	{
		private MonoReference mono;

		private MonoReference ChooseGiftmono;

		private Transform Items;

		/// <summary>
		/// Static, so the last recharge total outlives any one panel instance; OnVisible recomputes
		/// the tier from it.
		/// </summary>
		public static int temprechargeAmount = 0;

		/// <summary>
		/// Bitmask of claimed tiers applied once in Awake: bit n marks tier n, e.g. 5 (0b101) marks
		/// tiers 0 and 2.
		/// </summary>
		public static int recivenum = 0;

		private int currentGetIndex = -1;

		private int curretnChooseGiftId = -1;

		private GameObject ChooseGift;

		private Button btnYs;


		public void Awake()
		{
			mono = this.GetParent<UI>().Panel.GetMonoReference();
			mono.GetButton("CloseBtn").onClick.AddSingleListener(() =>
			  {
				  UGUIComponent.Instance.InVisibilityUI("TopUpGiftPackCanvas");
			  });
			ChooseGift = mono.GetGameObject("ChooseGift");
			ChooseGiftmono = ChooseGift.GetMonoReference();
			Items = mono.GetGameObject("btns").transform;
			foreach (Transform item in Items)
			{
				RegisterEvent(item);
			}
			ChooseGiftmono.GetButton("CloseBtn").onClick.AddSingleListener(CloseChooseGifPane);
			btnYs = ChooseGiftmono.GetButton("btnYes");
			btnYs.onClick.AddSingleListener(ReceiveTopRewards);
			Game.EventManager.AddEventHandler<int>("RechargeAmountChange", GetGiftBag);
			Game.EventManager.AddEventHandler<int>("Has_Received", Recived);
			HasRecived(recivenum);

		}

		private void HasRecived(int value)
		{
			if ((value & 0b1) == 0b1)
			{
				Recived(0);
			}
			if ((value & 0b10) == 0b10)
			{
				Recived(1);
			}
			if ((value & 0b100) == 0b100)
			{
				Recived(2);
			}
			if ((value & 0b1000) == 0b1000)
			{
				Recived(3);
			}
		}

		/// <summary>
		/// Shows the mask on the child named by the tier number, which ClickEvent then treats as
		/// already claimed.
		/// </summary>
		private void Recived(int value)
		{
			Items.Find($"{value}").Find("mask").gameObject.SetActive(true);
		}


		/// <summary>
		/// Maps a recharge total to the highest unlocked tier: below 288 → -1, 288–687 → 0, 688–997
		/// → 1, 998 and up → 2; e.g. 700 unlocks tiers 0 and 1 through IsGet.
		/// </summary>
		public void GetGiftBag(int rechargeAmount)
		{
			if (rechargeAmount < 288)
			{
				currentGetIndex = -1;
			}
			else if (rechargeAmount >= 288 && rechargeAmount < 688)
			{
				currentGetIndex = 0;
			}
			else if (rechargeAmount >= 688 && rechargeAmount < 998)
			{
				currentGetIndex = 1;
			}
			else if (rechargeAmount >= 998)
			{
				currentGetIndex = 2;
			}
		}


		private bool IsGet(int _index)
		{
			return currentGetIndex >= _index;
		}

		private void RegisterEvent(Transform items)
		{
			var uui = items.GetComponent<UGUITriggerProxy>();

			uui.OnPointerClickEvent += () => ClickEvent(items);
		}

		/// <summary>
		/// Child names must parse as integers. A claimed tier only shows a hint; a locked one shows
		/// a hint plus a preview with the confirm button disabled.
		/// </summary>
		private void ClickEvent(Transform item)
		{
			if (!item.Find("mask").gameObject.activeSelf && IsGet(int.Parse(item.name)))
			{
				ShowGifts(int.Parse(item.name));
			}
			else if (item.Find("mask").gameObject.activeSelf)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Already claimed, cannot claim again");
			}
			else
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Can be claimed only after recharging");
				ShowTempGifts(int.Parse(item.name));
			}
		}

		private void ShowGifts(int index_)
		{
			ChooseGift.SetActive(true);
			btnYs.interactable = true;
			curretnChooseGiftId = -1;
			Transform tr = ChooseGift.transform.Find($"Gift_{index_}");
			// Hides every chooser page except Gift_{index_}; pages Gift_0 to Gift_3 all have to
			// exist.
			for (int i = 0; i < 4; i++)
			{
				ChooseGift.transform.Find($"Gift_{i}").gameObject.SetActive(i == index_);
			}
			for (int i = 0; i < tr.childCount; i++)
			{
				// Each gift button's name is its gift id, and clicking it records that id as the
				// pending choice.
				int giftID = int.Parse(tr.GetChild(i).name);
				tr.GetChild(i).GetComponent<Button>().onClick.AddSingleListener(() =>
				  {
					  curretnChooseGiftId = giftID;
				  });
			}

		}

		private void ShowTempGifts(int index_)
		{
			ChooseGift.SetActive(true);
			btnYs.interactable = false;
			for (int i = 0; i < 4; i++)
			{
				ChooseGift.transform.Find($"Gift_{i}").gameObject.SetActive(i == index_);
			}
		}

		private void ReceiveTopRewards()
		{
			if (curretnChooseGiftId == -1)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Please select an item");
				return;
			}
			Request_Receive_Top_Up_Rewards_36302 message = new Request_Receive_Top_Up_Rewards_36302();
			// Num is the id's tens part by integer division: id 23 sends Num 2 and TypeId 23.
			message.Num = curretnChooseGiftId / 10;
			message.TypeId = curretnChooseGiftId;
			SessionComponent.Instance.SendMessage(message);
			// Cleared after sending, so a second confirm needs a fresh choice.
			curretnChooseGiftId = -1;
		}

		private void CloseChooseGifPane()
		{
			ChooseGift.gameObject.SetActive(false);
		}



		public void OnInVisibility()
		{
			GlobalDataManager.RoleCanMove = true;
		}

		public void OnVisible()
		{
			GlobalDataManager.RoleCanMove = false;
			GetGiftBag(temprechargeAmount);
		}

		public void OnVisible(object[] data)
		{
		}

		public override void Dispose()
		{
			Game.EventManager.RemoveEventHandler<int>("RechargeAmountChange", GetGiftBag);
			Game.EventManager.RemoveEventHandler<int>("Has_Received", Recived);
		}
	}
}
