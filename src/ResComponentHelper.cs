/*
 * Loads an equipment model for a config and level, preferring a "_10" variant from level 7 up for
 * slots other than necklace, ring, belt and ornaments, and falling back to the base asset when
 * that variant is missing.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
    public class ResComponentHelper
    {
        public static GameObject LoadMyEquipObject(Config_Equipment config, int level)
        {
            // A null config or empty ResName yields the Weapon_BoRenJian model instead of failing.
            if (config == null || string.IsNullOrEmpty(config.ResName))
            {
                return ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("Weapon_BoRenJian"), 
                    "Weapon_BoRenJian");
            }
            string resName = config.ResName;
            bool isLevelTenEquip = false;
            if (level >= 7 && config.Slot != (int)ItemPosType.IPT_NECKLACE  //项链
                && config.Slot != (int)ItemPosType.IPT_RING             //戒指
                && config.Slot != (int)ItemPosType.IPT_BELT
                && config.Slot != (int)ItemPosType.IPT_ORNAMENTS)
            {
                // For example, ResName "Sword" at level 8 becomes "Sword_10"; a name already
                // containing "_10" is left unchanged.
                if(!resName.Contains("_10"))
                {
                    resName += "_10";
                }
                isLevelTenEquip = true;
            }
            GameObject res = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(resName), resName);

            Log.DebugGreen($"{resName}  {res == null}");

            // When the variant fails to load, the original ResName is loaded instead.
            if (isLevelTenEquip && res == null)
            {
                res = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(config.ResName), config.ResName);
            }

            try
            {
                // The check uses the loaded object's name, so the base fallback gets the particle
                // cap only if its own name contains "_10".
                if (res != null && res.name.Contains("_10"))
                {
                    SetParticls(res);
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            // && binds tighter than ||, so this reads as (res non-null and weapon) or wing or
            // mount or guard; the inner test re-checks res for those last three slots.
            if (res != null && config.Slot == (int)ItemPosType.IPT_WEAPON||
                (config.Slot == (int)ItemPosType.IPT_WING ||
                config.Slot == (int)ItemPosType.IPT_MOUNT ||
                config.Slot == (int)ItemPosType.IPT_GUARD 
                ))
            {
                if (res != null && res.GetComponentsInChildren<Renderer>().Length>0)
                {
                    foreach (var render in res.GetComponentsInChildren<Renderer>())
                    {
                        render.sortingOrder = 100;
                    }
                }
            }



            return res;
        }
        /// <summary>
        /// Caps each child ParticleSystem at one live particle through its main module.
        /// </summary>
        static void SetParticls(GameObject obj)
        {
            ParticleSystem[] l_particles = obj.GetComponentsInChildren<ParticleSystem>();
            if (l_particles == null) return;
            for (int i = 0; i < l_particles.Length; i++)
            {
                ParticleSystem.MainModule mainModule = l_particles[i].main;
                mainModule.maxParticles = 1;
            }
        }
    }
}
