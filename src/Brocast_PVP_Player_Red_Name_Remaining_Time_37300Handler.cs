/*
 * Applies a red-name remaining time to a loaded role. When the role is not loaded, it caches a
 * deep copy of the message in CacheRedRoleDict keyed by entity, so the latest value for each
 * entity replaces earlier ones.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Brocast_PVP_Player_Red_Name_Remaining_Time_37300Handler : AMHandler<Brocast_PVP_Player_Red_Name_Remaining_Time_37300>
	{
		protected override void Run(ETModel.Session session, Brocast_PVP_Player_Red_Name_Remaining_Time_37300 message)
		{
			RoleEntity roleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(message.EntityUUID);
			if (!object.Equals(roleEntity, null))
			{
				roleEntity.redNameTime = message.TimeLeft;
			}
			else
			{
				var data = message.DeepClone();
				if (GlobalDataManager.CacheRedRoleDict.ContainsKey(data.EntityUUID))
				{
					GlobalDataManager.CacheRedRoleDict[data.EntityUUID] = data;
				}
				else
				{
					GlobalDataManager.CacheRedRoleDict.Add(data.EntityUUID, data);
				}
			}
		}
	}

}
