/*
 * Drives one skill button. Awake caches the button, its cooldown mask image and a copy of its
 * sprite. SetSkillIcon loads a skill's cost, range, cooldown and icon from config, and ReSetIcon
 * returns the slot to an empty "+" state. Mask starts a cooldown overlay that Update drains over
 * time. Update also fires the hook action when the bound key is pressed.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ETHotfix
{
    public class UISkillBtnEntity : Entity, IAwake<Button>, IUpdate
    {
        public int skillType = 1;
        public UnityAction hookEvent;
        public int currSkillIndex;
        public int currSkillRange;
        public int expendAg;
        public float skillcd;
        public KeyCode skillKeyCode;

        public Func<int, bool> CheackIsCanUserSkill;

        public Button Button { get; private set; }

        public bool IsMasking { get; private set; }

        public Image MaskImage
        {
            get { return mask; }
        }

        private Image mask;

        private Sprite addSpr;

        private float curTimer = 0f;

        public float maskTime = 0f;

        public void Awake(Button btn)
        {
            Button = btn;
            // The mask must be the button's first child and carry an Image component, because its
            // fillAmount shows how much cooldown is left.
            mask = btn.transform.GetChild(0).GetComponent<Image>();
            addSpr = GameObject.Instantiate(btn.GetComponent<Image>().sprite);
            mask.gameObject.SetActive(false);
            IsMasking = false;
        }

        public void AddSingleListener(UnityAction action)
        {
            Button.onClick.AddSingleListener(action);
        }

        public void AddHookSingleListener(UnityAction action)
        {
            // Setting a new hook replaces the previous one rather than adding to it.
            this.hookEvent = action;
        }

        public void Update()
        {
            if (IsMasking)
            {
                curTimer += Time.deltaTime;
                // The fill drains linearly. For example, with maskTime 2 after 0.5 s, the fill is
                // 1 - 0.25 = 0.75.
                mask.fillAmount = 1f - (curTimer / maskTime);
                if (curTimer >= maskTime)
                {
                    mask.gameObject.SetActive(false);
                    IsMasking = false;
                }
            }

            // The key press invokes hookEvent, not the button's onClick, and it fires whether or
            // not a cooldown is running.
            if (Input.GetKeyDown(this.skillKeyCode))
            {
                this.hookEvent?.Invoke();
            }
        }

        public void Mask(float time)
        {
            // A call during a running cooldown is ignored, so an active cooldown is never
            // restarted or extended.
            if (!IsMasking)
            {
                maskTime = time;
                curTimer = 0f;
                mask.gameObject.SetActive(true);
                mask.fillAmount = 1f;
                IsMasking = true;
            }
        }

        public void Mask()
        {
            if (!IsMasking)
            {
                // skillcd is read as milliseconds, so a CoolTime of 1500 gives a 1.5-second mask.
                maskTime = this.skillcd / 1000;
                curTimer = 0f;
                mask.gameObject.SetActive(true);
                mask.fillAmount = 1f;
                IsMasking = true;
            }
        }

        public void ReSetIcon()
        {
            var addIcon = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite("+");
            Button.GetComponent<Image>().sprite = addIcon;

            this.currSkillIndex = 0;
            // Index 0 and range -1 mark the slot as holding no skill.
            this.currSkillRange = -1;
        }

        public void SetSkillIcon(int skillIndex)
        {
            var skillConfig = ConfigComponent.Instance.GetItem<Config_Skill>(skillIndex);
            var serverSkillConfig = ConfigComponent.Instance.GetItem<Config_Server_SkillInfo>(skillIndex);
            // Both the client and server configs are required; if either is missing, the button
            // keeps its previous skill data.
            if (skillConfig == null || serverSkillConfig == null)
            {
                Log.Error("Skill not found:" + skillIndex);
                return;
            }

            skillType = skillConfig.subType;
            this.expendAg = serverSkillConfig.AG;
            this.currSkillIndex = skillIndex;
            // The configured range is doubled, so Range 5 becomes 10. A range of zero or less
            // falls back to 13.
            this.currSkillRange = serverSkillConfig.Range > 0 ? serverSkillConfig.Range * 2 : 13;
            var skillIcon = skillConfig.Icon;
            
            this.skillcd = skillConfig.CoolTime;
            var atlas = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(skillIcon);
            Button.GetComponent<Image>().sprite = atlas;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            this.mask = null;
            IsMasking = false;
        }
    }
}
