/*
 * Replaces the local role's stored alliance info with the fields from the change message.
 */
using ETModel;

namespace ETHotfix
{
    using ETHotfix.WarAllianceMsg;

    [MessageHandlerAttribute]
    public class G2C_WarAllianceInfoChangeHandler : AMHandler<G2C_WarAllianceInfoChange>
    {
        protected override void Run(ETModel.Session session, G2C_WarAllianceInfoChange message)
        {
            RoleEntity role = UnitEntityComponent.Instance.LocalRole;
            if (role == null)
            {
                // A missing local role is dropped without logging, unlike the other alliance
                // handlers.
                return;
            }

            RoleWarAllianceComponent.WarAllianceInfo info = new RoleWarAllianceComponent.WarAllianceInfo();
            info.AllianceId = message.WarAllianceInfo.AllianceId;
            info.Name = message.WarAllianceInfo.Name;
            info.Notice = message.WarAllianceInfo.Notice;
            info.Score = message.WarAllianceInfo.Score;
            info.MaxNumberOfPeople = message.WarAllianceInfo.MaxNumberOfPeople;
            info.NumberOfPeople = message.WarAllianceInfo.NumberOfPeople;
            info.OwnJob = (RoleWarAllianceComponent.Job)message.WarAllianceInfo.OwnJob;
            
            // Only Info is replaced. Unlike the join handler, AllianceJob is not updated and no
            // display method is called.
            role.GetComponent<RoleWarAllianceComponent>().Info = info;
        }
    }
}
