/*
 * Drives a summon's Animator, effects and sounds from its monster config. Awake caches the parent
 * SummonEntity, its Animator and the Config_Monster row chosen by ConfigIndex, and every other
 * method relies on these. Animator calls are skipped when there is no Animator, but effects and
 * sounds still play. SummonMoveComponent uses Move, SetMoveSpeed and GetMoveOneGridTime to keep
 * the walk animation in step with movement.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class SummonAnimatorComponent : Component, IAwake
	{
		private SummonEntity unitEntity;
		private Animator animator;
		private Config_Monster configP;

		public void Awake()
		{
			this.unitEntity = this.GetParent<SummonEntity>();
			this.animator = this.unitEntity.Animator;
			this.configP = ConfigComponent.Instance.GetItem<Config_Monster>(this.unitEntity.ConfigIndex);
		}

		/// <summary>
		/// The argument is written to the "move" bool as is: SummonMoveComponent passes true when a
		/// move starts and false when its queue runs out.
		/// </summary>
		public void Move(bool isStop = false)
		{
			if (this.animator != null)
				this.animator.SetBool("move", isStop);
		}

		public void SetMoveSpeed(float num)
		{
			if (this.animator != null)
			{
				this.animator.SetFloat("move_speed", num);
			}
		}

		/// <summary>
		/// Returns the config MoveSpeed only when an Animator exists and the value is positive.
		/// Otherwise it returns 1000, the same default SummonMoveComponent uses.
		/// </summary>
		public float GetMoveOneGridTime()
		{
			if (this.animator != null)
			{
				float realMoveTime = this.configP.MoveSpeed;
				if (realMoveTime > 0)
				{
					return realMoveTime;
				}
			}
			return 1000;
		}

		public void PlaySkill(int skillIndex, UnitEntity hitEntity)
		{
			Config_Skill configS = ConfigComponent.Instance.GetItem<Config_Skill>(skillIndex);
			if (configS == null)
				return;

			if (hitEntity != null)
				this.unitEntity.LookAt(hitEntity.Transfrom.position);

			if (this.animator != null)
			{
				this.animator.SetTrigger("skill");
			}

			// 处理技能特效
			if (!string.IsNullOrEmpty(configS.AttackEffect))
			{
				GameObject effectObj = ResourcesComponent.Instance.LoadGameObject(
						AssetBundleHelper.ToABExtension(configS.AttackEffect),
						configS.AttackEffect);
				// Skill 1002 places its attack effect at the target when there is one. Every other
				// skill places it at the summon.
				if (configS.Id == 1002 && hitEntity != null)
				{
					effectObj.transform.position = hitEntity.Transfrom.position;
					effectObj.transform.rotation = hitEntity.Transfrom.rotation;
				}
				else
				{
					effectObj.transform.position = this.unitEntity.Transfrom.position;
					effectObj.transform.rotation = this.unitEntity.Transfrom.rotation;
				}
			}
			// Hit effects need a target, so they are skipped when hitEntity is null, while the
			// attack effect and sound still play.
			if (!string.IsNullOrEmpty(configS.HitEffect) && hitEntity != null)
			{
				GameObject hitEffectObj = ResourcesComponent.Instance.LoadGameObject(
						AssetBundleHelper.ToABExtension(configS.HitEffect),
						configS.HitEffect);
				hitEffectObj.transform.position = hitEntity.Transfrom.position;
				hitEffectObj.transform.rotation = hitEntity.Transfrom.rotation;
			}

			// 处理技能声音
			if (!string.IsNullOrEmpty(configS.Sound))
			{
				AudioOptionComponent.Instance.PlaySkill(configS.Sound, 1f);
			}
		}

		/// <summary>
		/// An unknown id returns before anything plays, unlike the other overload, which accepts a
		/// null target.
		/// </summary>
		public void PlaySkill(int skillIndex, long hitEntityId)
		{
			UnitEntity hitEntity = UnitEntityComponent.Instance.Get(hitEntityId);
			if (hitEntity == null)
				return;
			this.PlaySkill(skillIndex, hitEntity);
		}

		public void Attack(UnitEntity unitEntity)
		{
			this.unitEntity.LookAt(unitEntity.Transfrom.position);

			if (this.animator != null)
			{
				this.animator.SetTrigger("attack");
			}

			if (!string.IsNullOrEmpty(this.configP.Sound_Attack))
				AudioOptionComponent.Instance.PlaySG(this.configP.Sound_Attack);
		}

		public void Hit()
		{
			if (this.animator != null)
				this.animator.SetTrigger("hit");
		}

		public void Die()
		{
			if (this.animator != null)
				this.animator.SetTrigger("die");

			// 处理对象死亡声音
			if (!string.IsNullOrEmpty(this.configP.Sound_Die))
				AudioOptionComponent.Instance.PlaySG(this.configP.Sound_Die);
		}
	}
}
