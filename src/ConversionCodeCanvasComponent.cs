/*
 * Drives a redemption-code panel. Awake binds the confirm, cancel and close buttons, caches the
 * reward-list objects, and hides both the list and the tip. Confirm sends the typed code to the
 * server, and cancel or close destroys the panel. ShowItems fills the rows under Content from a
 * list of reward entries, reusing rows, cloning new ones and hiding extras. Awake must run before
 * ShowItems, because it assigns every field that ShowItems reads.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ETHotfix
{
    public class ConversionCodeCanvasComponent: Component,IAwake
    {
        private InputField InputField;
        private GameObject Items;
        private GameObject Tips;
        private Transform Content;

        public void Awake()
        {
            MonoReference monoReference = this.GetParent<UI>().Panel.GetMonoReference();
            InputField = monoReference.GetInputField("InputField");

            monoReference.GetButton("SureBtn").onClick.AddSingleListener(() =>
            {
                // An empty code shows a hint and sends nothing.
                if (string.IsNullOrEmpty(this.InputField.text))
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Please enter the redemption code");
                    return;
                }

                SessionComponent.Instance.SendMessage(new C2S_CDKeyReceive_27470()
                {
                    CDKey = this.InputField.text
                });
            });

            monoReference.GetButton("CancelBtn").onClick.AddSingleListener(() =>
            {
                UGUIComponent.Instance.DestroyUI("ConversionCodeCanvas");
            });
            monoReference.GetButton("CloseBtn").onClick.AddSingleListener(() =>
            {
                UGUIComponent.Instance.DestroyUI("ConversionCodeCanvas");
            });

            Items = monoReference.GetImage("Items").gameObject;
            Content = monoReference.GetGameObject("Content").transform;
            Tips = monoReference.GetText("Tips").gameObject;
            // Both start hidden. ShowItems later sets the tip from its flag and turns the list on.
            Items.SetActive(false);
            Tips.SetActive(false);
        }

        public void ShowItems(List<stCDKeyItemData> stCDKeyItems, bool isshowTips = false)
        {
            Tips.SetActive(isshowTips);
            // size is the entry count and currentSize is the existing row count, read once before
            // any cloning. Example: with 5 rows and 3 entries, rows 3 and 4 are hidden and rows 0
            // to 2 are reused.
            int size = stCDKeyItems.Count;
            int currentSize = Content.childCount;
            if (currentSize > size)
            {
                for (int i = size; i < currentSize; i++)
                {
                    Content.GetChild(i).gameObject.SetActive(false);
                }
            }
            for (int i = 0; i < size; i++)
            {
               // Each missing row is cloned from row 0 and appended under Content, so its index
               // equals i. Example: with 2 rows and 4 entries, rows 2 and 3 are clones. Content
               // therefore needs at least one row whenever entries outnumber rows.
               Transform getItem = i >= currentSize ?
                    UnityEngine.Object.Instantiate(Content.GetChild(0), Content) :
                    Content.GetChild(i);
               getItem.gameObject.SetActive(true);

                stCDKeyItemData data = stCDKeyItems[i];
                Config_Equipment item = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);

                // If an entry has no equipment config, the row stays active but keeps the texts it
                // already had, which may be a clone's or an earlier call's.
                if (item == null)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas",$"Item {data.ConfigId} Configuration not found");
                    continue;
                }

                Log.DebugBrown("Display panel" + data.ItemQuantity.ToString());
                getItem.Find("Name").GetComponent<Text>().text = item.Name;
                getItem.Find("Lev").GetComponent<Text>().text = "Lv." + data.ItemLevel.ToString();
                getItem.Find("Count").GetComponent<Text>().text = data.ItemQuantity.ToString();
                // Each flag renders as a rich-text yellow "Yes" or as plain "None".
                getItem.Find("Suit").GetComponent<Text>().text = data.HasSet ? "<color=yellow>Yes</color>" : "None";
                getItem.Find("Skill").GetComponent<Text>().text = data.HasSkill ? "<color=yellow>Yes</color>" : "None";
                getItem.Find("Excell").GetComponent<Text>().text =  data.HasExecllentOption ? "<color=yellow>Yes</color>" : "None";
                getItem.Find("Luck").GetComponent<Text>().text = data.HasLucky ? "<color=yellow>Yes</color>" : "None";
                getItem.Find("Inlay").GetComponent<Text>().text =  data.HasIdte ? "<color=yellow>Yes</color>" : "None";
            }
            // The list is revealed only after every row has been filled.
            Items.SetActive(true);
        }
    }
}
