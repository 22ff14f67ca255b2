/*
 * Shows the local pet's name and health bar on the main screen. Awake hides the panel and
 * subscribes UpdateHP to LOCALPET_SET_PROPERTY. ShowPanel fills in the name, shows the panel and
 * draws the bar, and HiddenPanel hides it.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// 主界面宠物面板
    /// </summary>
    public class MainCanvasPetPanel : Component, IAwake
    {
        private MonoReference monoReference;
        private Text petNameText;
        private Image petBarImg;

        public void Awake()
        {
            monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("PetPanel").GetMonoReference();
            SetActive(false);
            petNameText = monoReference.GetText("petname");
            petBarImg = monoReference.GetImage("petBar");
            Game.EventManager.AddEventHandler("LOCALPET_SET_PROPERTY", UpdateHP);
        }

        /// <summary>
        /// The panel opens only if the UUID resolves to a PetEntity and its Config_Pet exists;
        /// otherwise it stays as it was.
        /// </summary>
        public void ShowPanel(PetInfo petInfo)
        {
            UnitEntity unit = UnitEntityComponent.Instance.Get(petInfo.UUID);
            if (unit != null && unit is PetEntity)
            {
                Config_Pet config_Pet = ConfigComponent.Instance.GetItem<Config_Pet>(petInfo.ConfigIndex);
                if (config_Pet != null)
                {
                    SetActive(true);
                    petNameText.text = config_Pet.PetName;
                    UpdateHP();
                }
            }
        }

        /// <summary>
        /// 更新血量
        /// </summary>
        public void UpdateHP()
        {
            // Skips updates while the panel is hidden. The bar reads LocalPetInfo rather than the
            // info passed to ShowPanel; HP 30 of a maximum of 120 fills 0.25.
            if (monoReference.gameObject.activeSelf)
            {
                PetInfo localPetInfo = UnitEntityComponent.Instance.LocalPetInfo;
                if (localPetInfo != null)
                {
                    UnitEntity petEntity = UnitEntityComponent.Instance.Get(localPetInfo.UUID);
                    if (petEntity != null)
                    {
                        petBarImg.fillAmount = (float)petEntity.Property.ENTITY_PROP_HP / (float)petEntity.Property.ENTITY_PROP_HP_MAX;
                    }
                }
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
    }
}
