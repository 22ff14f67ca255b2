/*
 * Represents a pet unit with its config index and owning player, and applies the player's
 * visibility settings to it. Start sets visibility and, for config index 6, spawns a guard object
 * that follows the pet. HidePet and CloseEffect toggle the pet, its guard and its particle
 * effects.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class PetEntity : UnitEntity, IAwake, IStart
    {
        public long ConfigIndex { get; set; }

        public long BelongPlayerUUID { get; set; }

        public GameObject GuardGo;

        public void Awake()
        {
        }

        public void Start()
        {
            // Visibility is applied before the guard is spawned, so this pass does not touch the
            // guard created below.
            RefreshHiddenPet();
            if (ConfigIndex == 6)
            {
                GuardGo = ResourcesComponent.Instance.LoadGameObject("longnv_Guard".ToABExtension(), "longnv_Guard");
                GuardGo.GetComponent<FollowGameObject>().SetFollowGameObject(GameObject, 3f);
            }
        }

        public void OnEnable()
        {

        }

        void RefreshHiddenPet()
        {
            // Pets owned by other players follow the hide-pet and hide-other settings. The local
            // player's own pet is always shown with its effects playing.
            if (BelongPlayerUUID != GlobalDataManager.LocalRoleUID)
            {
                HidePet(GameSetInfoTools.IsHidePet);
                CloseEffect(GameSetInfoTools.IsHideOther);
            }
            else
            {
                HidePet(false);
                CloseEffect(false);
            }
        }

        /// <summary>
        /// 隐藏灵宠
        /// </summary>
        /// <param name="isHide"></param>
        public void HidePet(bool isHide)
        {
            GameObject.SetActive(!isHide);
            if(!object.Equals(GuardGo,null))
            GuardGo.SetActive(!isHide);
        }

        /// <summary>
        /// 隐藏他人灵宠特效
        /// </summary>
        /// <param name="isClose"></param>
        public void CloseEffect(bool isClose)
        {
            // GetComponentsInChildren finds only particle systems on active objects, so a pet
            // deactivated by HidePet has none to stop or play.
            ParticleSystem[] effetcts = GameObject.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < effetcts.Length; i++)
            {
                ParticleSystem particle = effetcts[i];
                if (isClose)
                {
                    particle.Stop();
                }
                else
                {
                    particle.Play();
                }
            }
        }


        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // The guard is returned to the resource pool only after the base cleanup.
            if(!object.Equals(GuardGo,null))
            ResourcesComponent.Instance.RecycleGameObject(GuardGo);
            
        }
    }
}
