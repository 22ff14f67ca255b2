/*
 * Removes alliance data from the role named by TargetPlayerUid, hides its alliance display and
 * then calls the static leave hook with the message's AllianceId.
 */
using ETModel;

namespace ETHotfix
{
    using ETHotfix.WarAllianceMsg;

    [MessageHandlerAttribute]
    public class G2C_LeaveTheWarAllianceHandler : AMHandler<G2C_LeaveTheWarAlliance>
    {
        protected override void Run(ETModel.Session session, G2C_LeaveTheWarAlliance message)
        {
            // If the role or its component is missing, the method returns before the leave hook,
            // so that hook runs only for roles found here.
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
            roleWarAllianceCom.Clear();

            roleWarAllianceCom.HideWarAllianceInfo();
            RoleWarAllianceComponent.LocalPlayerLeaveWarAlliance(message.AllianceId);
        }
    }
}
