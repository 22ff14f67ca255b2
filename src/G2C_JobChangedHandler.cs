/*
 * Reacts to a job change by asking the local role's alliance component to refresh its own alliance
 * info. The message fields are not read. A missing local role or component is logged and the
 * message is otherwise ignored.
 */
using ETModel;

namespace ETHotfix
{
    using ETHotfix.WarAllianceMsg;

    [MessageHandlerAttribute]
    public class G2C_JobChangedHandler : AMHandler<G2C_JobChanged>
    {
        protected override void Run(ETModel.Session session, G2C_JobChanged message)
        {
            RoleEntity local = UnitEntityComponent.Instance.LocalRole;
            if (local == null)
            {
                Log.Error("Not found LocalRole");
                return;
            }

            RoleWarAllianceComponent roleWarAllianceCom = local.GetComponent<RoleWarAllianceComponent>();
            if (roleWarAllianceCom == null)
            {
                Log.Error("Not found 'RoleWarAllianceComponent'");
                return;
            }

            roleWarAllianceCom.UpdateSelfInWarAllianceInfo();
        }
    }
}
