/*
 * Handles the broadcast that an entity left its mount. It drops the entity's entries from
 * GlobalDataManager.MountsInfoDict and SockMountDict, and removes ZuoqiChangeColor from the local
 * role when the stored mount id was 14 or 15. HiddenZuoQi is a separate call that tears down the
 * visuals: it detaches and recycles the mount GameObject kept in MountsGameObject, restores the
 * role's collider center and ground height, switches the RoleAnimatorComponent back, and hides any
 * decoration kept in SocketGameObject. Run does not call HiddenZuoQi, so the data and the visuals
 * are cleared by separate calls.
 */
using System;
using ETModel;
using UnityEditor;
using UnityEngine;
using UnityEngineExtend = ETModel.UnityEngineExtend;

namespace ETHotfix
{
	[MessageHandler]
	public class Brocast_Other_Entity_To_Leave_The_Mounts_33201Handler : AMHandler<Brocast_Other_Entity_To_Leave_The_Mounts_33201>
	{
		protected override void Run(ETModel.Session session, Brocast_Other_Entity_To_Leave_The_Mounts_33201 message)
		{
			if (GlobalDataManager.MountsInfoDict.ContainsKey(message.EntityUUID))
			{
				//金角银角的特效
				if (GlobalDataManager.MountsInfoDict[message.EntityUUID] == 14 || GlobalDataManager.MountsInfoDict[message.EntityUUID] == 15)
				{
					// The component is removed only for the local role and only if present, so a
					// broadcast about another entity leaving mount 14 or 15 leaves the local role
					// untouched.
					if (UnitEntityComponent.Instance.LocalRole.Id == message.EntityUUID && UnitEntityComponent.Instance.LocalRole.GetComponent<ZuoqiChangeColor>() != null)
					{
						UnitEntityComponent.Instance.LocalRole.RemoveComponent<ZuoqiChangeColor>();
					}
				}
				// The mount entry is removed whether or not the effect branch ran.
				GlobalDataManager.MountsInfoDict.Remove(message.EntityUUID);
			}

			// This check is separate, so the decoration entry is cleared even when no mount entry
			// existed.
			if (GlobalDataManager.SockMountDict.ContainsKey(message.EntityUUID))
			{
				GlobalDataManager.SockMountDict.Remove(message.EntityUUID);
			}
		}

		/// <summary>
		/// 卸载坐骑
		/// </summary>
		public static void HiddenZuoQi(long roleUUID)
		{
			try
			{
				// 该处执行表现，清除
				RoleEntity roleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(roleUUID);
				// Returns early when the role is not loaded, has no GameObject or has no recorded
				// mount object, so calling this for a role that is not riding does nothing.
				if (roleEntity == null || roleEntity.GameObject == null || !GlobalDataManager.MountsGameObject.ContainsKey(roleUUID))
				{
					return;
				}

				// 若是本地玩家 清空骑乘比
				if (UnitEntityComponent.Instance.LocalRole.Id == roleUUID)
				{
					GlobalDataManager.currZuoJiAssetName = string.Empty;
				}

				if (!GlobalDataManager.MountsGameObject.ContainsKey(roleUUID))
				{
					return;
				}

				// 回收坐骑GameObject
				GameObject horseObj = GlobalDataManager.MountsGameObject[roleUUID];

				// A null or destroyed mount object ends the teardown here, and its
				// MountsGameObject entry and any decoration stay as they are.
				if (horseObj == null)
				{
					return;
				}
				horseObj.SetActive(false);

				// 将坐骑脱离角色
				horseObj.transform.SetParent(roleEntity.Transfrom.parent);
				// 还原角色CharacterController 的 Center
				var characterController = roleEntity.GameObject.GetComponent<CharacterController>();
				Vector3 center = characterController.center;
				// Restores the fixed unmounted center height, replacing the RoleHeight value that
				// ShowZuoQi set while riding.
				center.y = 2.34f;
				characterController.center = center;
				//矫正人物Y轴
				Vector3 position = roleEntity.Transfrom.position;
				// Snaps the role to the ground point at its current x and z, undoing the height it
				// had while placed on the mount.
				Vector3 currPos = Utility.Coordinate.GetGroundPoint(position.x, position.z);
				roleEntity.Transfrom.position = currPos;


				// 置换Animator
				RoleAnimatorComponent playerAnimator = roleEntity.GetComponent<RoleAnimatorComponent>();
				// Passes false where ShowZuoQi passes true, then refreshes the role index.
				playerAnimator.SetSubAnimator(horseObj.GetComponentInChildren<Animator>(), false);
				playerAnimator.HaveZuoQi(false);
				playerAnimator.UpdateRoleIndex();

				// Recycling comes after the animator swap, because that swap still reads the
				// mount's child Animator.
				ResourcesComponent.Instance.RecycleGameObject(horseObj);
				if (GlobalDataManager.MountsGameObject.ContainsKey(roleUUID))
				{
					GlobalDataManager.MountsGameObject.Remove(roleUUID);
				}

				//卸载坐骑装饰
				if (GlobalDataManager.SocketGameObject.ContainsKey(roleUUID))
				{
					// StopFollow runs before hiding, so the decoration no longer tracks the role
					// that ShowZuoQi told it to follow.
					GlobalDataManager.SocketGameObject[roleUUID].GetComponent<FollowGameObject>().StopFollow();
					GlobalDataManager.SocketGameObject[roleUUID].SetActive(false);
					GlobalDataManager.SocketGameObject.Remove(roleUUID);
				}
			}
			catch (Exception e)
			{
				// Any exception is logged and not rethrown, so callers see no failure.
				Log.Error(e);
			}
		}
	}
}
