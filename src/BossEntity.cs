/*
 * Marks a monster as a boss, so MonsterAnimatorComponent fires skill-specific animation triggers
 * for it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class BossEntity : MonsterEntity
    {
        public BossEntity()
        {
        }
    }
}
