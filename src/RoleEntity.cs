/*
 * A player-character unit that stores its role type, name and class level. It orients hit effects,
 * syncs particles and footstep sound with game settings, and fades its name color as slaughter
 * time runs down. Awake computes the shared red-name thresholds, and Start schedules
 * FixGameOptions with a 1000 ms delay. Update decrements redNameTime about once per second and
 * recolors the name through UnitEnityTopCanvasComponent only when the tier changes.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class RoleEntity : UnitEntity, IAwake<RoleType>, IStart, IUpdate
    {
        public enum NameState
        {
            White,      //白色
            MinRed,     //浅红色
            BigRed      //大红色
        }

        public RoleType RoleType { get; private set; }
        public string RoleName;
        private MonoReference monoReference;
        public int classLevel;    //人物几转，2转 3转 4转

        //屠杀时间 减少
        public float redNameAddTime = 24f; //小红 = 1/24小时， 大红 = 1 / 12 小时;
        public float redNameTime;

        public static float bigRedNameTime;
        public static float minRedNameTime;
        private float updateDTime = 1f;
        private float updateTime = 1f;
        public NameState updateState = NameState.White;

        public void Awake(RoleType roleType)
        {
            this.RoleType = roleType;

            // With redNameAddTime at 24, the min threshold is 5*24*3600 = 432000 and the big one
            // is 864000. Both are static, so each Awake rewrites them for all roles.
            minRedNameTime = 5 * redNameAddTime * 60 * 60;
            bigRedNameTime = 10 * redNameAddTime * 60 * 60;   
        }

        public void Start()
        {
            TimerComponent.Instance.RegisterTimeCallback(1000, FixGameOptions);
        }

        public void FixGameOptions()
        {
            RefreshEffect();
            RefreshZouLuSound();
        }

        /// <summary>
        /// The role always turns toward the attacker. The effect is skipped for skill id 0, an
        /// unknown skill, an empty HitEffect, or when other players are hidden.
        /// </summary>
        public override void Hit(UnitEntity attacker, bool isLook, int hitSkillId = 0)
        {
            LookAt(attacker.Transfrom.position);

            if (hitSkillId == 0)
                return;

            Config_Skill skill = ConfigComponent.Instance.GetItem<Config_Skill>(hitSkillId);
            if (skill == null)
                return;

            if (string.IsNullOrEmpty(skill.HitEffect))
                return;

            if (GameSetInfoTools.IsHideOther)
                return;

            GameObject ef = ResourcesComponent.Instance.LoadGameObject(skill.HitEffect.ToABExtension(), skill.HitEffect);
            ef.transform.position = Transfrom.position;
            if (skill.IsSelfTowards == 0)
            {
                ef.transform.rotation = Transfrom.rotation;
            }
            else
            {
                // Atan2(x, z) gives the yaw of the attacker-to-role direction. For example, an
                // attacker directly on the role's -z side gives (0,0,1), angle 0, so the effect
                // faces +z.
                Vector3 targetPos = (Transfrom.position - attacker.Transfrom.position).normalized;
                float angle = Mathf.Atan2(targetPos.x, targetPos.z);
                ef.transform.rotation = Quaternion.Euler(0, angle * Mathf.Rad2Deg, 0);
            }
        }

        public override void Move(Vector3 v3, float speed)
        {
        }

        public void LoadCareerModel(int careerCount)
        {
            classLevel = careerCount;
        }

        /// <summary>
        /// Other roles follow the hide-others setting, while the local role's particles are always
        /// played.
        /// </summary>
        public void RefreshEffect()
        {
            if (Id != GlobalDataManager.LocalRoleUID)
            {
                CloseEffect(GameSetInfoTools.IsHideOther);
            }
            else
            {
                CloseEffect(false);
            }
        }

        public void CloseEffect(bool isClose)
        {
            // The null-conditional leaves parSyss null when there is no GameObject, and the next
            // check then skips the loop.
            var parSyss = GameObject?.GetComponentsInChildren<ParticleSystem>();
            if (!Equals(parSyss, null))
            {
                foreach (var item in parSyss)
                {
                    if (isClose)
                    {
                        item.Stop();
                    }
                    else
                    {
                        item.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Only the local role's footstep sound follows the sound setting; other roles are left as
        /// they are.
        /// </summary>
        public void RefreshZouLuSound()
        {
            if (Id == GlobalDataManager.LocalRoleUID)
            {
                EnableZouLuSound(GameSetInfoTools.IsCloseSound);
            }
        }

        public void EnableZouLuSound(bool isOn)
        {
            ZouLuSoundEvent soundComponent;
            if (GameObject != null)
            {
                soundComponent = GameObject.GetComponent<ZouLuSoundEvent>();

                if (soundComponent != null)
                {
                    soundComponent.isSoundOn = isOn;
                }
            }
        }

        /// <summary>
        /// 更新名字颜色逻辑
        /// </summary>
        public void Update()
        {
            // Counting runs only while redNameTime is at least minRedNameTime. At 432000, one tick
            // drops it to 431999, which is below bigRedNameTime, so the name turns light red. On
            // the next frame this check fails and the name returns to its normal color.
            if (this.redNameTime >= minRedNameTime)
            {
                this.updateDTime = this.updateDTime + Time.deltaTime;
                if (this.updateDTime > this.updateTime)
                {
                    this.updateDTime = 0; //浮点数--偏差，每次统一设置0
                    this.redNameTime--;
                    
                    // updateState guards each tier so that SetTextColor runs only on a tier
                    // change, not every second.
                    if (this.redNameTime >= bigRedNameTime && this.updateState != NameState.BigRed)
                    {
                        this.GetComponent<UnitEnityTopCanvasComponent>().SetTextColor(Color.red);
                        this.updateState = NameState.BigRed;
                    }
                    else if (this.redNameTime < bigRedNameTime && this.updateState != NameState.MinRed)
                    {
                        this.GetComponent<UnitEnityTopCanvasComponent>().SetTextColor(GlobalDataManager.MinRedColor);
                        this.updateState = NameState.MinRed;
                    }
                }
            }
            else if(this.updateState != NameState.White)
            {
                this.GetComponent<UnitEnityTopCanvasComponent>().SetTextColor(GlobalDataManager.RoleNameNormalColor);
                this.updateState = NameState.White;
            }
        }

        public override void Dispose()
        {
            // This guard keeps base.Dispose from running twice on the same entity.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
