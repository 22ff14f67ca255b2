/*
 * Applies an alliance join to the role named by TargetPlayerUid. It copies the message's alliance
 * data into that role's alliance component, shows the alliance name, fetches the badge
 * asynchronously and calls the static join hook.
 */
using ETModel;

namespace ETHotfix
{
    using ETHotfix.WarAllianceMsg;

    [MessageHandlerAttribute]
    public class G2C_JoinTheWarAllianceHandler : AMHandler<G2C_JoinTheWarAlliance>
    {
        protected override void Run(ETModel.Session session, G2C_JoinTheWarAlliance message)
        {
            RoleEntity role = UnitEntityComponent.Instance.Get<RoleEntity>(message.TargetPlayerUid);
            if (role == null)
            {
                Log.Error("Not found LocalRole");
                return;
            }

            RoleWarAllianceComponent roleWarAllianceCom = role.GetComponent<RoleWarAllianceComponent>();
            if (roleWarAllianceCom == null)
            {
                Log.Error("Not found 'RoleWarAllianceComponent'");
                return;
            }


            RoleWarAllianceComponent.WarAllianceInfo info = new RoleWarAllianceComponent.WarAllianceInfo();
            info.AllianceId = message.WarAllianceInfo.AllianceId;
            info.Name = message.WarAllianceInfo.Name;
            info.Notice = message.WarAllianceInfo.Notice;
            info.Score = message.WarAllianceInfo.Score;
            info.MaxNumberOfPeople = message.WarAllianceInfo.MaxNumberOfPeople;
            info.NumberOfPeople = message.WarAllianceInfo.NumberOfPeople;
            // The numeric job value is cast straight to Job, so server and client enum numbering
            // must agree.
            info.OwnJob = (RoleWarAllianceComponent.Job)message.WarAllianceInfo.OwnJob;
            
            // AllianceJob is set from the same value as info.OwnJob, so both copies start equal.
            roleWarAllianceCom.AllianceJob = (RoleWarAllianceComponent.Job)message.WarAllianceInfo.OwnJob;
            roleWarAllianceCom.Info = info;
            roleWarAllianceCom.ShowWarAllianceName(true);

            // The avatar request is not awaited. Its continuation runs later, so the join hook
            // below is called before the badge arrives.
            SessionComponent.Instance.Call<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceAvatar>(
                    new ETHotfix.WarAllianceMsg.C2G_GetWarAllianceAvatar() {AllianceId = message.WarAllianceInfo.AllianceId }).Then(
                    (res) => 
                    {
                        // An error reply leaves the badge hidden and logs nothing.
                        if (res.Error != 0)
                            return;
                        // The badge is applied and shown only when Parse accepts the raw avatar
                        // bytes. A failed parse is silently ignored.
                        if (roleWarAllianceCom.Avatar.Parse(res.AvatarData.ToByteArray()))
                        {
                          
                        
                            roleWarAllianceCom.Avatar.Apply();
                            roleWarAllianceCom.ShowBadge(true);

                        }

                        
                    });

            RoleWarAllianceComponent.LocalPlayerJoinWarAlliance(message.WarAllianceInfo.AllianceId);
        }  
    }
}
