/*
 * Clears and hides alliance data on the local role when its alliance is disbanded. Unlike the
 * leave handler, it does not call LocalPlayerLeaveWarAlliance. A missing role or component only
 * produces an error log.
 */
using ETModel;

namespace ETHotfix
{
    using ETHotfix.WarAllianceMsg;

    [MessageHandlerAttribute]
    public class G2C_TheWarAllianceIsDisbandedHandler : AMHandler<G2C_TheWarAllianceIsDisbanded>
    {
        protected override void Run(ETModel.Session session, G2C_TheWarAllianceIsDisbanded message)
        {
            RoleEntity role = UnitEntityComponent.Instance.LocalRole;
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

            // Clear runs before HideWarAllianceInfo, the same order the leave handler uses.
            roleWarAllianceCom.Clear();
            roleWarAllianceCom.HideWarAllianceInfo();
        }
    }
}
