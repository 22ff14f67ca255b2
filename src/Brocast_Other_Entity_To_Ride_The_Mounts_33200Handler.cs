/*
 * Keeps per-entity mount data current and builds a mounted role's visuals. Run writes each
 * broadcast entry into GlobalDataManager.MountsInfoDict (mount index) and SockMountDict
 * (decoration id), overwriting older values, and touches no GameObject. ShowZuoQi indexes
 * SockMountDict for the role, which throws if no entry was stored first. It loads the mount and an
 * optional decoration, places the role at the mount's RolePos, and then swaps the hierarchy so the
 * mount becomes the role's child. Finally it records the mount in MountsGameObject, where
 * HiddenZuoQi later finds it.
 */
using System;
using ETModel;
using UnityEditor;
using UnityEngine;
using UnityEngineExtend = ETModel.UnityEngineExtend;

namespace ETHotfix
{
	/// <summary>
	/// Adds or overwrites each entity's mount index and its mount's decoration id, both keyed by
	/// the entity.
	/// </summary>
	[MessageHandler]
	public class Brocast_Other_Entity_To_Ride_The_Mounts_33200Handler : AMHandler<Brocast_Other_Entity_To_Ride_The_Mounts_33200>
	{
		protected override void Run(ETModel.Session session, Brocast_Other_Entity_To_Ride_The_Mounts_33200 message)
		{
			// 将接受到的坐骑数据更新
			foreach (Struct_Mounts_Status single in message.MountsState)
			{
				// Both branches write SockMountDict through the indexer, so it is added or
				// overwritten either way; only MountsInfoDict uses Add for new keys.
				if (GlobalDataManager.MountsInfoDict.ContainsKey(single.EntityUUID))
				{
					GlobalDataManager.MountsInfoDict[single.EntityUUID] = single.MountsIndex;
					GlobalDataManager.SockMountDict[single.EntityUUID] = single.SockId;
				}
				else
				{
					GlobalDataManager.MountsInfoDict.Add(single.EntityUUID, single.MountsIndex);
					GlobalDataManager.SockMountDict[single.EntityUUID] = single.SockId;
				}
			}
		}

		/// <summary>
		/// The role must already be loaded in UnitEntityComponent and have a SockMountDict entry,
		/// because both are used directly.
		/// </summary>
		public static void ShowZuoQi(long roleUUID, int mountsConfigID)
		{
			RoleEntity roleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(roleUUID);
			Config_Mounts configMounts = ConfigComponent.Instance.GetItem<Config_Mounts>(mountsConfigID);

			// A missing config or asset logs an error and returns before any state changes, so the
			// role stays unmounted.
			if (configMounts == null)
			{
				Log.Error("Mount configuration not found：" + mountsConfigID.ToString());
				return;
			}

			string assetName = configMounts.AssetName;

			GameObject sourceObj = ResourcesComponent.Instance.LoadGameObject(assetName.ToABExtension(), assetName);


			if (object.Equals(sourceObj, null))
			{
				Log.Error("Mount AB resource not found");
				return;
			}

			//若是本地玩家 切换骑乘绑定的坐骑
			if (roleEntity.Id == UnitEntityComponent.Instance.LocalRole.Id)
			{
				GlobalDataManager.currZuoJiAssetName = assetName;
			}

			//金角银角的特效
			if (roleEntity.Id == UnitEntityComponent.Instance.LocalRole.Id && (configMounts.Id == 14 || configMounts.Id == 15))
			{
				// For config ids 14 and 15 the local role gets a single ZuoqiChangeColor
				// component, started on the new mount object. Any other mount removes that
				// component so the effect does not carry over.
				if (UnitEntityComponent.Instance.LocalRole.GetComponent<ZuoqiChangeColor>() == null)
				{
					UnitEntityComponent.Instance.LocalRole.AddComponent<ZuoqiChangeColor>();
				}

				ZuoqiChangeColor.Instance.StarChange(sourceObj);
			}
			else if (roleEntity.Id == UnitEntityComponent.Instance.LocalRole.Id)
			{
				if (UnitEntityComponent.Instance.LocalRole.GetComponent<ZuoqiChangeColor>() != null)
				{
					UnitEntityComponent.Instance.LocalRole.RemoveComponent<ZuoqiChangeColor>();
				}
			}

			//加载装饰
			if (GlobalDataManager.SockMountDict[roleUUID] != 0)
			{
				var configEquip = ConfigComponent.Instance.GetItem<Config_Equipment>(GlobalDataManager.SockMountDict[roleUUID]);
				GameObject parent = ResourcesComponent.Instance.LoadGameObject(configEquip.ResName.ToABExtension(), configEquip.ResName);
				//设置不显示到世界
				UnityEngineExtend.SubWorld(parent,false);

				// A loaded object that already has FollowGameObject is reused rather than given a
				// second one; either way it follows the role's GameObject with the argument 3.
				if (parent.GetComponent<FollowGameObject>() == null)
				{
					var follow = parent.AddComponent<FollowGameObject>();
					follow.SetFollowGameObject(roleEntity.Transfrom.gameObject,3);
				}
				else
				{
					parent.GetComponent<FollowGameObject>().SetFollowGameObject(roleEntity.Transfrom.gameObject,3);
				}

				// Stored so that HiddenZuoQi can stop and hide the decoration on dismount.
				GlobalDataManager.SocketGameObject[roleUUID] = parent;
			}
			sourceObj.transform.SetParent(roleEntity.Transfrom.parent);
			var pos = roleEntity.Transfrom.position;
			try
			{
				// The mount takes the role's x and z, and its own y is clamped into the range from
				// role y to role y + 1. Example: role y 10 and mount y 12 give 11.
				sourceObj.transform.position = new Vector3(pos.x,Mathf.Clamp(sourceObj.transform.position.y,pos.y,pos.y+1),pos.z);
				sourceObj.transform.rotation = roleEntity.Transfrom.rotation;
			}
			catch (Exception)
			{
				// On an exception the mount falls back to the role's exact position, and the
				// rotation is not copied.
				sourceObj.transform.position = roleEntity.Transfrom.position;
			}
			
			// 将角色映入坐骑脚本下
			Transform parentBind = sourceObj.transform.Find("RolePos");
			// Parenting the role under RolePos and zeroing its local position moves the role onto
			// the mount's seat point.
			roleEntity.Transfrom.SetParent(parentBind);
			roleEntity.Transfrom.localPosition = Vector3.zero;

			// 重置CharacterController 的 Center
			var characterController = roleEntity.GameObject.GetComponent<CharacterController>();
			Vector3 center = characterController.center;
			// The config's RoleHeight sets the collider center while mounted; HiddenZuoQi later
			// restores the unmounted value.
			center.y = (float)configMounts.RoleHeight;
			characterController.center = center;

			// 置换Animator
			Animator zuoqiAnimator = sourceObj.GetComponentInChildren<Animator>();
			// The parents are swapped without changing world positions: the role returns to the
			// mount's former parent and the mount becomes the role's child, so moving the role
			// carries the mount along.
			roleEntity.Transfrom.SetParent(sourceObj.transform.parent);
			sourceObj.transform.SetParent(roleEntity.Transfrom);

			RoleAnimatorComponent playerAnimator = roleEntity.GetComponent<RoleAnimatorComponent>();
			playerAnimator.SetSubAnimator(zuoqiAnimator,true);

			//术士之戒坐骑时有动画 其他时 静态无动画 其他动态时 动态无动画
			if (configMounts.Id == 16)
			{
				playerAnimator.HaveZuoQi(false);
			}
			else
			{
				playerAnimator.HaveZuoQi(true);
			}

			playerAnimator.UpdateRoleIndex();

			//设置坐骑的动作和人物动作保持一致
			zuoqiAnimator.SetBool("IsMove", playerAnimator.animator.GetBool("IsMove"));

			//额外的背部italk下面的特效骨骼中含有人物动画 描边
			var italkEffect = roleEntity.GameObject.GetMonoReference().GetGameObject("ChiBangParent").transform;
			// Every child of ChiBangParent must have a World child with an Animator, and each of
			// those receives the Anim trigger.
			if (italkEffect.childCount > 0)
			{
				for (int i = 0; i < italkEffect.childCount; i++)
				{
					var child = italkEffect.GetChild(i).Find("World");
					child.GetComponent<Animator>().SetTrigger("Anim");
				}
			}

			// The mount is activated only after setup, and any earlier MountsGameObject entry for
			// the role is replaced.
			sourceObj.SetActive(true);
			if (GlobalDataManager.MountsGameObject.ContainsKey(roleUUID))
			{
				GlobalDataManager.MountsGameObject[roleUUID] = sourceObj;
			}
			else
			{
				GlobalDataManager.MountsGameObject.Add(roleUUID, sourceObj);
			}
		}
	}
}
