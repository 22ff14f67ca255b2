/*
 * Plays the level-up effect on the owning unit. Awake subscribes to the unit's property changes,
 * and OnValueChange spawns the effect at the unit's position whenever the level differs from the
 * last one seen, then recycles it after 8000 ms.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class RoleEffectComponent : Component, IAwake
    {
        const string effect_upgrade = "effect_roleupgrade";

        private UnitEntity unitEntity;
        private long curLevel = 0;

        public void Awake()
        {
            unitEntity = this.GetParent<UnitEntity>();

            curLevel = 0;

            unitEntity.OnPropertyChange += OnValueChange;
        }

        /// <summary>
        /// On non-mobile platforms a right mouse click also spawns the same effect, recycled after
        /// 10000 ms.
        /// </summary>
        public void Update()
        {
            if (!Application.isMobilePlatform && Input.GetMouseButtonDown(1))
            {
                GameObject effect = ResourcesComponent.Instance.LoadGameObject(effect_upgrade.ToABExtension(), effect_upgrade);
                effect.transform.position = unitEntity.Transfrom.position;

                TimerComponent.Instance.RegisterTimeCallback(10000, () => { ResourcesComponent.Instance.RecycleGameObject(effect); });
            }
        }
        
        private void OnValueChange()
        {
            // A curLevel of 0 means no level has been seen yet, so the first change only records
            // the level and plays nothing. For example, 0 → 5 records 5, and a later change from 5
            // to 6 plays the effect.
            if (this.curLevel == 0)
            {
                this.curLevel = unitEntity.Property.ENTITY_PROP_LEVEL;
            }
            else
            {
                if (this.curLevel != unitEntity.Property.ENTITY_PROP_LEVEL)
                {
                    this.curLevel = unitEntity.Property.ENTITY_PROP_LEVEL;

                    GameObject effect = ResourcesComponent.Instance.LoadGameObject(effect_upgrade.ToABExtension(), effect_upgrade);
                    effect.transform.position = unitEntity.Transfrom.position;

                    TimerComponent.Instance.RegisterTimeCallback(8000, () => { ResourcesComponent.Instance.RecycleGameObject(effect); });
                }
            }
        }
    }
}
