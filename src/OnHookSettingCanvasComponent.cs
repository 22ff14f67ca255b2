/*
 * Drives the auto-hook settings panel. Awake caches the three page references, wires the close and
 * save buttons, and loads the stored config under "OnHookInfo", creating it if needed. It then
 * calls LoadConfigValue, which pushes the static OnHookSetInfoTools values into the toggles,
 * slider, input field and steppers and binds listeners that write changes straight back to those
 * statics. The hook, pick-up and origin ranges are each held inside 5..40 and shown as text; the
 * hook and origin ranges also refresh the role's return-position circle. Settings persist through
 * OnHookSetInfoTools.Save on save, on close and on each stepper click, while visibility changes
 * lock and release role movement.
 */
using ETModel;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class OnHookSettingCanvasComponent : Component, IAwake, IUGUIStatus
    {
        /// <summary>
        /// Refers to this component once Awake has run; it is null before that.
        /// </summary>
        public OnHookSettingCanvasComponent instance = null;

        /// <summary>
        /// Stored config read in Awake. Its flags are written only by ChangeDis and the Is*
        /// handlers below, apart from the OnHookSetInfoTools statics that the controls bind to.
        /// </summary>
        OnHookConfigInfo config;
        MonoReference monoReference;

        /// <summary>
        /// Page lookups: page1 holds the treat, skill, attack, return and range controls, page2 the
        /// pick-up toggles and custom name field, and page3 the two accept toggles.
        /// </summary>
        MonoReference page1Mono;
        MonoReference page2Mono;
        MonoReference page3Mono;
        Transform panel;

        InputField input;
        Text disvalue;
        Text hookRangeValueText;
        /// <summary>
        /// Guard flags so each stepper pair is looked up and bound only on the first
        /// LoadConfigValue call, even though OnVisible calls it again.
        /// </summary>
        bool hookRangeUiBound = false;

        Text pickRangeValueText;
        bool pickRangeUiBound = false;

        Text originRangeValueText;
        bool originRangeUiBound = false;

        /// <summary>
        /// Inclusive bounds; every assignment to Range, PickUpRange and OriginRange in this class
        /// goes through Mathf.Clamp with these limits.
        /// </summary>
        const int HookRangeMin = 5;
        const int HookRangeMax = 40;
        const int PickRangeMin = 5;
        const int PickRangeMax = 40;
        const int OriginRangeMin = 5;
        const int OriginRangeMax = 40;

        public void Awake()
        {
            instance = this;

            // The parent UI's panel is the root whose MonoReference resolves the named pages and
            // buttons.
            Transform transform = this.GetParent<UI>().Panel.transform;
            monoReference = transform.gameObject.GetMonoReference();

            page1Mono = monoReference.GetGameObject("Page1").GetMonoReference();
            page2Mono = monoReference.GetGameObject("Page2").GetMonoReference();
            page3Mono = monoReference.GetGameObject("Page3").GetMonoReference();

            panel = transform;
            // Both CloseButton and CloseBtn route to OnCloseBtn, which saves before hiding.
            UGUIExtend.AddSingleListener(monoReference.GetButton("CloseButton").onClick, OnCloseBtn);
            UGUIExtend.AddSingleListener(monoReference.GetButton("CloseBtn").onClick, OnCloseBtn);
            UGUIExtend.AddSingleListener(monoReference.GetButton("SaveBtn").onClick, OnSaveBtn);

            // A missing record yields null. A default config is then created and written at once,
            // as an object plus its JSON text, so later reads find it.
            config = LocalDataComponent.Instance.ReadBinaryDataObject<OnHookConfigInfo>("OnHookInfo");
            if (config == null)
            {
                config = new OnHookConfigInfo();
                LocalDataComponent.Instance.WriteBinaryDataObject("OnHookInfo", config, JsonMapper.ToJson(config), true);
            }

            LoadConfigValue();
        }

        /// <summary>
        /// Copies the current static settings into the controls and binds their handlers. It runs
        /// from Awake and again from each OnVisible, so reopening the panel reflects any changes
        /// made elsewhere.
        /// </summary>
        void LoadConfigValue()
        {

            // Each toggle mirrors one OnHookSetInfoTools flag: isOn is set from the flag first,
            // then its change handler writes later edits back to that flag.
            page1Mono.GetToggle("autoTreat").isOn = OnHookSetInfoTools.IsAuto_30;
            UGUIExtend.AddSingleListener(page1Mono.GetToggle("autoTreat").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsAuto_30 = value;
            });
            page1Mono.GetToggle("autoTreat50").isOn = OnHookSetInfoTools.IsAuto_50;
            UGUIExtend.AddSingleListener(page1Mono.GetToggle("autoTreat50").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsAuto_50 = value;
            });
            page1Mono.GetToggle("autoTreat80").isOn = OnHookSetInfoTools.IsAuto_80;
            UGUIExtend.AddSingleListener(page1Mono.GetToggle("autoTreat80").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsAuto_80 = value;
            });
            page1Mono.GetToggle("useSkill").isOn = OnHookSetInfoTools.IsUseSkill;
            UGUIExtend.AddSingleListener(page1Mono.GetToggle("useSkill").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsUseSkill = value;
            });
            page1Mono.GetToggle("backPos").isOn = OnHookSetInfoTools.IsReturnOrigin;
            UGUIExtend.AddSingleListener(page1Mono.GetToggle("backPos").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsReturnOrigin = value;
            });
            page1Mono.GetToggle("InSituOnHook").isOn = OnHookSetInfoTools.InSituOnHook;
            UGUIExtend.AddSingleListener(page1Mono.GetToggle("InSituOnHook").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.InSituOnHook = value;
            });
            page1Mono.GetToggle("useAtk").isOn = OnHookSetInfoTools.IsUseAttack;
            UGUIExtend.AddSingleListener(page1Mono.GetToggle("useAtk").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsUseAttack = value;
            });


            disvalue = page1Mono.GetText("disvalue");
            var slider = page1Mono.GetGameObject("SliderDis").GetComponent<Slider>();
            // Range is clamped to 5..40, then clamped again to the slider's own min/max for
            // display only. For example, with a 1..30 slider and Range 40, the slider shows 30
            // while Range stays 40. SetValueWithoutNotify keeps the handler below from firing.
            OnHookSetInfoTools.Range = Mathf.Clamp(OnHookSetInfoTools.Range, HookRangeMin, HookRangeMax);
            slider.SetValueWithoutNotify(Mathf.Clamp((float)OnHookSetInfoTools.Range, slider.minValue, slider.maxValue));
            UGUIExtend.AddSingleListener(slider.onValueChanged, (value) =>
            {
                // Slider values are truncated to int and then clamped, so 12.7 gives 12 and 3
                // gives 5. The label, stepper text and return circle then follow the new value.
                OnHookSetInfoTools.Range = Mathf.Clamp((int)value, HookRangeMin, HookRangeMax);
                disvalue.text = $"{OnHookSetInfoTools.Range}";
                RefreshHookRangeText();
                RoleOnHookComponent.instance?.RefreshBackPosCircleScale();
            });
            disvalue.text = $"{OnHookSetInfoTools.Range}";

            // Binding comes before the refresh because the refresh skips the text while it is
            // still null.
            BindHookRangeUiOnce();
            RefreshHookRangeText();

            OnHookSetInfoTools.PickUpRange = Mathf.Clamp(OnHookSetInfoTools.PickUpRange, PickRangeMin, PickRangeMax);
            BindPickRangeUiOnce();
            RefreshPickRangeText();

            OnHookSetInfoTools.OriginRange = Mathf.Clamp(OnHookSetInfoTools.OriginRange, OriginRangeMin, OriginRangeMax);
            BindOriginRangeUiOnce();
            RefreshOriginRangeText();
            // Rescale the circle once both the hook range and the origin range have been clamped.
            RoleOnHookComponent.instance?.RefreshBackPosCircleScale();

            page2Mono.GetToggle("autorepair").isOn = OnHookSetInfoTools.IsAutoRepair;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("autorepair").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsAutoRepair = value;
            });
            page2Mono.GetToggle("PickWeaponOrGem").isOn = OnHookSetInfoTools.IsPickUpGems;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("PickWeaponOrGem").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsPickUpGems = value;
            });
            page2Mono.GetToggle("pickUpProp").isOn = OnHookSetInfoTools.IsPickUpAllEquip;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("pickUpProp").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsPickUpAllEquip = value;
            });
            page2Mono.GetToggle("pickUpTaoZhuang").isOn = OnHookSetInfoTools.IsPickUpSuitEquip;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("pickUpTaoZhuang").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsPickUpSuitEquip = value;
            });
            page2Mono.GetToggle("pickUpZuoQiItem").isOn = OnHookSetInfoTools.IsPickUpMountMat;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("pickUpZuoQiItem").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsPickUpMountMat = value;
            });
            page2Mono.GetToggle("PickFireOrCang").isOn = OnHookSetInfoTools.IsPickUpHuoZhong;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("PickFireOrCang").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsPickUpHuoZhong = value;
            });
            page2Mono.GetToggle("pickUpYuMao").isOn = OnHookSetInfoTools.IsPickUpYuMao;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("pickUpYuMao").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsPickUpYuMao = value;
            });
            page2Mono.GetToggle("pickUpZen").isOn = OnHookSetInfoTools.IsPickUpZen;
            UGUIExtend.AddSingleListener(page2Mono.GetToggle("pickUpZen").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsPickUpZen = value;
            });
            // Each edit to the custom pick-up field is written to DiyPickUpName as it is typed.
            input = page2Mono.GetInputField("DiyInputField");
            input.text = OnHookSetInfoTools.DiyPickUpName;
            input.onValueChanged.AddListener((value) =>
            {
                OnHookSetInfoTools.DiyPickUpName = value;
            });
            page3Mono.GetToggle("IsAutoAccepetTream").isOn = OnHookSetInfoTools.IsAutoAccpet;
            UGUIExtend.AddSingleListener(page3Mono.GetToggle("IsAutoAccepetTream").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsAutoAccpet = value;
            });
            page3Mono.GetToggle("2").isOn = OnHookSetInfoTools.IsAutoAccpetTeam;
            UGUIExtend.AddSingleListener(page3Mono.GetToggle("2").onValueChanged, (value) =>
            {
                OnHookSetInfoTools.IsAutoAccpetTeam = value;
            });

            // Reconciles the stored config: when any of the four specific pick-up flags is set
            // along with pick-all, pick-all is turned off. Setting isOn raises the toggle's
            // handler, which clears IsPickUpAllEquip, and IsPickUpProp(false) then clears the
            // config flag.
            if (config.IsPickWeaponOrGem || config.IsPickUpTaoZhuang || config.IsPickUpZuoQiItem || config.IsPickFireOrCang)
            {
                if (config.IsPickUpProp)
                {
                    page2Mono.GetToggle("pickUpProp").isOn = false;
                    IsPickUpProp(false);
                }
            }
        }

        /// <summary>
        /// Shows the raw value and stores it truncated; for example, 7.9 is stored as CheckDis 7.
        /// </summary>
        void ChangeDis(float value)
        {
            disvalue.text = value.ToString();
            config.CheckDis = (int)value;
        }

        /// <summary>
        /// Looks up the hook-range text and binds the minus/plus buttons, once per component.
        /// </summary>
        private void BindHookRangeUiOnce()
        {
            if (hookRangeUiBound) return;

            hookRangeValueText = page1Mono.GetText("HookRangeValueText");
            UGUIExtend.AddSingleListener(page1Mono.GetButton("HookRangeMinusBtn").onClick, OnClickHookRangeMinus);
            UGUIExtend.AddSingleListener(page1Mono.GetButton("HookRangePlusBtn").onClick, OnClickHookRangePlus);
            hookRangeUiBound = true;
        }

        /// <summary>
        /// The text is null until BindHookRangeUiOnce has run, so before that this does nothing.
        /// </summary>
        private void RefreshHookRangeText()
        {
            if (hookRangeValueText != null)
            {
                hookRangeValueText.text = OnHookSetInfoTools.Range.ToString();
            }
        }

        /// <summary>
        /// Resyncs every hook-range display after a stepper click. SetValueWithoutNotify stops the
        /// slider's handler from clamping and refreshing a second time.
        /// </summary>
        private void ApplyHookRangeToUi()
        {
            disvalue.text = $"{OnHookSetInfoTools.Range}";
            RefreshHookRangeText();
            var slider = page1Mono.GetGameObject("SliderDis").GetComponent<Slider>();
            slider.SetValueWithoutNotify(Mathf.Clamp((float)OnHookSetInfoTools.Range, slider.minValue, slider.maxValue));
            RoleOnHookComponent.instance?.RefreshBackPosCircleScale();
        }

        /// <summary>
        /// Steps down by one and saves. At the floor, Range 5 gives Clamp(4, 5, 40) = 5, so the
        /// value stays put.
        /// </summary>
        private void OnClickHookRangeMinus()
        {
            OnHookSetInfoTools.Range = Mathf.Clamp(OnHookSetInfoTools.Range - 1, HookRangeMin, HookRangeMax);
            ApplyHookRangeToUi();
            OnHookSetInfoTools.Save();
        }

        private void OnClickHookRangePlus()
        {
            // At the ceiling, Range 40 gives Clamp(41, 5, 40) = 40.
            OnHookSetInfoTools.Range = Mathf.Clamp(OnHookSetInfoTools.Range + 1, HookRangeMin, HookRangeMax);
            ApplyHookRangeToUi();
            OnHookSetInfoTools.Save();
        }

        /// <summary>
        /// Same once-only lookup and binding as the hook range, for the pick-up range buttons.
        /// </summary>
        private void BindPickRangeUiOnce()
        {
            if (pickRangeUiBound) return;
            pickRangeValueText = page1Mono.GetText("PickRangeValueText");
            UGUIExtend.AddSingleListener(page1Mono.GetButton("PickRangeMinusBtn").onClick, OnClickPickRangeMinus);
            UGUIExtend.AddSingleListener(page1Mono.GetButton("PickRangePlusBtn").onClick, OnClickPickRangePlus);
            pickRangeUiBound = true;
        }

        private void RefreshPickRangeText()
        {
            if (pickRangeValueText != null)
            {
                pickRangeValueText.text = OnHookSetInfoTools.PickUpRange.ToString();
            }
        }

        /// <summary>
        /// The pick-up range has no slider or circle, so only its text is refreshed before saving.
        /// </summary>
        private void OnClickPickRangeMinus()
        {
            OnHookSetInfoTools.PickUpRange = Mathf.Clamp(OnHookSetInfoTools.PickUpRange - 1, PickRangeMin, PickRangeMax);
            RefreshPickRangeText();
            OnHookSetInfoTools.Save();
        }

        private void OnClickPickRangePlus()
        {
            OnHookSetInfoTools.PickUpRange = Mathf.Clamp(OnHookSetInfoTools.PickUpRange + 1, PickRangeMin, PickRangeMax);
            RefreshPickRangeText();
            OnHookSetInfoTools.Save();
        }

        private void BindOriginRangeUiOnce()
        {
            if (originRangeUiBound) return;
            originRangeValueText = page1Mono.GetText("OriginRangeValueText");
            UGUIExtend.AddSingleListener(page1Mono.GetButton("OriginRangeMinusBtn").onClick, OnClickOriginRangeMinus);
            UGUIExtend.AddSingleListener(page1Mono.GetButton("OriginRangePlusBtn").onClick, OnClickOriginRangePlus);
            originRangeUiBound = true;
        }

        private void RefreshOriginRangeText()
        {
            if (originRangeValueText != null)
            {
                originRangeValueText.text = OnHookSetInfoTools.OriginRange.ToString();
            }
        }

        /// <summary>
        /// Changes to the origin range also rescale the return-position circle, which happens after
        /// saving.
        /// </summary>
        private void OnClickOriginRangeMinus()
        {
            OnHookSetInfoTools.OriginRange = Mathf.Clamp(OnHookSetInfoTools.OriginRange - 1, OriginRangeMin, OriginRangeMax);
            RefreshOriginRangeText();
            OnHookSetInfoTools.Save();
            RoleOnHookComponent.instance?.RefreshBackPosCircleScale();
        }

        private void OnClickOriginRangePlus()
        {
            OnHookSetInfoTools.OriginRange = Mathf.Clamp(OnHookSetInfoTools.OriginRange + 1, OriginRangeMin, OriginRangeMax);
            RefreshOriginRangeText();
            OnHookSetInfoTools.Save();
            RoleOnHookComponent.instance?.RefreshBackPosCircleScale();
        }


        void IsAutoAccepetTream(bool isOn)
        {
            config.IsAutoAccepetFriendTeam = isOn;
        }

        void IsAutoRepair(bool isOn)
        {
            config.IsAutoRepair = isOn;
        }

        void IsRepairPet(bool isOn)
        {
            config.IsRepairPet = isOn;
        }
        /// <summary>
        /// Turning this on clears pick-all, both its toggle and its config flag.
        /// </summary>
        void IsPickFireOrCang(bool isOn)
        {
            config.IsPickFireOrCang = isOn;
            if (isOn)
            {
                page2Mono.GetToggle("pickUpProp").isOn = false;
                IsPickUpProp(false);

            }
        }

        void IsPickYuMao(bool isOn)
        {
            config.IsPickYuMao = isOn;
        }

        /// <summary>
        /// The three treat thresholds exclude each other in config: turning one on clears the other
        /// two toggles and flags. The cleared handlers get false, which skips their own clearing
        /// branch, so the calls never loop back.
        /// </summary>
        void IsAutoTreat80(bool isOn)
        {
            config.IsAutoTreat80 = isOn;
            if (isOn == true)
            {
                page1Mono.GetToggle("autoTreat50").isOn = false;
                IsAutoTreat50(false);
                page1Mono.GetToggle("autoTreat").isOn = false;
                IsAutoTreat(false);
            }
        }

        /// <summary>
        /// Same exclusion as IsAutoTreat80, from the 50 threshold.
        /// </summary>
        void IsAutoTreat50(bool isOn)
        {
            config.IsAutoTreat50 = isOn;
            if (isOn == true)
            {
                page1Mono.GetToggle("autoTreat").isOn = false;
                IsAutoTreat(false);
                page1Mono.GetToggle("autoTreat80").isOn = false;
                IsAutoTreat80(false);
            }
        }

        /// <summary>
        /// Same exclusion, from the base treat option.
        /// </summary>
        void IsAutoTreat(bool isOn)
        {
            config.IsAutoTreat = isOn;
            if (isOn == true)
            {
                page1Mono.GetToggle("autoTreat50").isOn = false;
                IsAutoTreat50(false);
                page1Mono.GetToggle("autoTreat80").isOn = false;
                IsAutoTreat80(false);
            }
        }

        void IsPickUpZuoQiItem(bool isOn)
        {
            config.IsPickUpZuoQiItem = isOn;
            if (isOn)
            {
                page2Mono.GetToggle("pickUpProp").isOn = false;
                IsPickUpProp(false);

            }
        }

        void IsPickUpTaoZhuang(bool isOn)
        {
            config.IsPickUpTaoZhuang = isOn;
            if (isOn)
            {
                page2Mono.GetToggle("pickUpProp").isOn = false;
                IsPickUpProp(false);

            }
        }


        void IsPickWeaponOrGem(bool isOn)
        {
            config.IsPickWeaponOrGem = isOn;
            if (isOn)
            {
                page2Mono.GetToggle("pickUpProp").isOn = false;
                IsPickUpProp(false);

            }

        }

        /// <summary>
        /// Pick-all and the four specific pick-ups exclude each other. Turning pick-all on clears
        /// all four, and turning any of them on clears pick-all. The calls made with false end the
        /// chain.
        /// </summary>
        void IsPickUpProp(bool isOn)
        {
            config.IsPickUpProp = isOn;
            if (isOn)
            {
                page2Mono.GetToggle("PickWeaponOrGem").isOn = false;
                IsPickWeaponOrGem(false);
                page2Mono.GetToggle("pickUpTaoZhuang").isOn = false;
                IsPickUpTaoZhuang(false);
                page2Mono.GetToggle("pickUpZuoQiItem").isOn = false;
                IsPickUpZuoQiItem(false);
                page2Mono.GetToggle("PickFireOrCang").isOn = false;
                IsPickFireOrCang(false);
            }
        }

        /// <summary>
        /// Only stores the flag; unlike the pick-up handlers, no other option is cleared.
        /// </summary>
        void IsBackPos(bool isOn)
        {
            //回到最初地方
            config.IsReturnOrigin = isOn;
        }

        void IsAttack(bool isOn)
        {
            config.IsAttack = isOn;
        }

        void IsSkill(bool isOn)
        {
            config.IsSkill = isOn;
        }


        /// <summary>
        /// 保存
        /// </summary>
        void OnSaveBtn()
        {
            // Persists the static settings without closing the panel.
            OnHookSetInfoTools.Save();
        }
        /// <summary>
        /// Saves first, so edits are persisted before the panel is hidden.
        /// </summary>
        void OnCloseBtn()
        {
            OnHookSetInfoTools.Save();
            UGUIComponent.Instance.InVisibilityUI(UIType.OnHookSettingCanvas);
        }

        /// <summary>
        /// Locks role movement while the panel is shown and reloads the controls from the statics.
        /// </summary>
        public void OnVisible()
        {
            GlobalDataManager.RoleCanMove = false;
            LoadConfigValue();
        }
        /// <summary>
        /// This overload locks movement but leaves the controls as they are.
        /// </summary>
        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
        }
        /// <summary>
        /// Lets the role move again once the panel is hidden.
        /// </summary>
        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
        }
    }
}
