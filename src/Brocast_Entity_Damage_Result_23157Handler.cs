/*
 * Turns each damage broadcast into floating numbers above the target's game object, and adds the
 * local role's own outgoing damage to the hunting log. When the hide-other setting is on, messages
 * whose attacker is not the local role are dropped before anything else runs. This includes damage
 * that other attackers deal to the local role. Run chooses placement and splitting from the damage
 * type and the DOUBLE and TRIPLE flags. AddDamage then chooses the colour and the optional extra
 * argument from the same flag field, with a separate palette when the local role is the target.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Entity_Damage_Result_23157Handler : AMHandler<Brocast_Entity_Damage_Result_23157>
    {
        /// <summary>
        /// Overwritten on every Run call with the target looked up from the message, and read only
        /// within that call.
        /// </summary>
        private UnitEntity unitEntity;

        private UnitEntityHitTextComponent hitTextComponent;
        protected override void Run(ETModel.Session session, Brocast_Entity_Damage_Result_23157 message)
        {
            //UI优化屏蔽其他玩家伤害数字显示
            if (GameSetInfoTools.IsHideOther)
            {
                if (UnitEntityComponent.Instance?.LocalRole?.Id != message.AttackEntityUUID)
                {
                    return;
                }
            }

            // Only damage dealt by the local role feeds the hunting log counter, whatever the
            // target is.
            if(message.AttackEntityUUID == UnitEntityComponent.Instance?.LocalRole?.Id)
            {
                MainCanvasHuntingLog.Instance?.ChangeDemageCount(message.DamageValue);
            }

            // 找到攻击目标对象
            unitEntity = UnitEntityComponent.Instance.Get(message.TargetEntityUUID);
            // Targets that are unknown or have no GameObject show nothing, because the text is
            // anchored five units above the object's position.
            if (unitEntity != null && unitEntity.GameObject != null)
            {
                if (DamageCanvasComponent.Instance == null)
                {
                    return;
                }
                // 在这个实体身上出一个受伤害的浮空字
                Vector3 pos = unitEntity.GameObject.transform.position + Vector3.up * 5f;
                // DamageType values other than Normal, Dodge and Method match no case and show
                // nothing.
                switch (message.DamageType)
                {
                    case (int)EDamageType.Normal:
                        // DOUBLE_DAMAGE is tested before TRIPLE_DAMAGE, so a value carrying both
                        // flags is drawn as one number, not three.
                        if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.DOUBLE_DAMAGE))
                        {
                            AddDamage(pos, message.DamageValue, message);
                        }
                        else if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.TRIPLE_DAMAGE))
                        {
                            // The total is drawn as three numbers stacked 0.2 units apart, each a
                            // third of the value by integer division. For example, 100 shows 33
                            // three times, so the parts can sum to less than the total.
                            AddDamage(pos - Vector3.up * 0.4f, message.DamageValue / 3, message);
                            AddDamage(pos - Vector3.up * 0.2f, message.DamageValue / 3, message);
                            AddDamage(pos, message.DamageValue / 3, message);
                        }
                        else
                        {
                            AddDamage(pos, message.DamageValue, message);
                        }
                        break;
                    case (int)EDamageType.Dodge:
                        // A dodge shows white "Miss" text instead of a number and ignores
                        // DamageValue.
                        DamageCanvasComponent.Instance.AddDamage(pos, "Miss", Color.white);
                        break;
                    // Method damage is drawn 0.5 units higher and always in the SdDef colour,
                    // bypassing AddDamage's flag-based colouring.
                    case (int)EDamageType.Method:
                        Vector3 posb = pos + Vector3.up * 0.5f;
                        DamageCanvasComponent.Instance.AddDamage(posb, message.DamageValue.ToString(), DamageColor.SdDef);
                        break;
                }

            }


        }

        /// <summary>
        /// Chooses the colour and the optional trailing argument for one number. Flags are tested
        /// in a fixed order and the first match wins, so a hit with both DOUBLE_DAMAGE and
        /// LUCKY_HIT is drawn as a double hit.
        /// </summary>
        void AddDamage(Vector3 pos, int value, Brocast_Entity_Damage_Result_23157 message)
        {
            // When the local role is the target, only reflection and poison get their own colours.
            // Every other hit, criticals included, uses the Self colour and the call without the
            // trailing argument.
            if (UnitEntityComponent.Instance.LocalRole.Id == message.TargetEntityUUID)
            {//自己受伤颜色
                if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.REFLECTION_DAMAGE))
                {//反伤
                    DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.CounterDmg);
                }
                else if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.POISONING_DAMAGE))
                {//中毒伤害
                    DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.Poison);
                }
                else
                {
                    DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.Self);
                }
                return;
            }

            if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.DOUBLE_DAMAGE))
            {//暴击
                DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.DoubleDmg, 4);
            }
            else if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.LUCKY_HIT))
            {//幸运一击
                DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.LuckyHit, 4);
            }
            else if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.EXCELLENT_HIT))
            {//卓越一击
                DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.ExcHit, 4);
            }
            else if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.IGONRE_DEFENSE))
            {//无视防御伤害
                DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.IgnoreDef, 4);
            }
            else if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.REFLECTION_DAMAGE))
            {//反伤
                DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.CounterDmg);
            }
            else if (EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.POISONING_DAMAGE))
            {//中毒伤害
                DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.Poison);
            }
            else
            {//普通伤害
                // A triple-split part from Run that matches none of the earlier flags gets the 4f
                // form here, while a plain hit uses the default call.
                if(EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.DOUBLE_DAMAGE)|
                   EDamageValueTypeHelper.Contain((EDamageValueType)message.DamageValueType, EDamageValueType.TRIPLE_DAMAGE))
                {
                    DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.NormalHit, 4f);
                }
                else
                {
                    DamageCanvasComponent.Instance.AddDamage(pos, value.ToString(), DamageColor.NormalHit);
                }
            }
        }
    }
}
