/*
 * Shows a small panel with the player's summon name and an HP bar, driven by the
 * SUMMON_DATA_REFRESH event. Awake finds "SummonPanel", hides it and subscribes UpdateHP. On each
 * event the panel is hidden if GlobalDataManager.mysunmmon is null; otherwise ShowPanel runs and
 * the bar is set to current HP over max HP. Dispose removes the handler.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class MainCanvasSummonPanel : Component, IAwake
    {
        private MonoReference monoReference;
        private Text petNameText;
        private Image petBarImg;

        public void Awake()
        {
            monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("SummonPanel").GetMonoReference();
            SetActive(false);
            petNameText = monoReference.GetText("petname");
            petBarImg = monoReference.GetImage("petBar");
            Game.EventManager.AddEventHandler("SUMMON_DATA_REFRESH", UpdateHP);
        }

        public void ShowPanel()
        {
            //召唤兽
            UnitEntity summonEntity = UnitEntityComponent.Instance.Get(GlobalDataManager.mysunmmon.Id);
            if (summonEntity != null)
            {
                SummonEntity summon = summonEntity as SummonEntity;
                if (summon != null)
                {
                    Config_Monster cmInfo = ConfigComponent.Instance.GetItem<Config_Monster>(summon.ConfigIndex);
                    if (cmInfo != null)
                    {
                        // The panel is shown only when the id resolves to a SummonEntity that has
                        // a Config_Monster entry. The bar is reset to full here and then corrected
                        // by UpdateHP.
                        SetActive(true);
                        petNameText.text = cmInfo.Name;
                        this.petBarImg.fillAmount = 1;
                    }
                }
            }
        }

        public void UpdateHP()
        {
            if (GlobalDataManager.mysunmmon != null)
            {
                ShowPanel();
                //召唤兽
                UnitEntity summonEntity = UnitEntityComponent.Instance.Get(GlobalDataManager.mysunmmon.Id);
                if (summonEntity != null)
                {
                    // The 1f factor forces float division, so integer HP such as 350 of 700 gives
                    // 0.5 rather than 0.
                    this.petBarImg.fillAmount = summonEntity.Property.ENTITY_PROP_HP * 1f / summonEntity.Property.ENTITY_PROP_HP_MAX;
                }
            }
            else
            {
                this.HiddenPanel();
            }
        }

        public void HiddenPanel()
        {
            SetActive(false);
        }

        private void SetActive(bool b)
        {
            monoReference.gameObject.SetActive(b);            
        }

        public override void Dispose()
        {
            // Removes the same method group that Awake registered, before base disposal.
            Game.EventManager.RemoveEventHandler("SUMMON_DATA_REFRESH", UpdateHP);
            base.Dispose();
        }
    }
}
