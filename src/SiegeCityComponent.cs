using ETModel;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Handles the local role entering and leaving the siege-city throne trigger, checking alliance
    /// role and war state before asking the server.
    /// </summary>
    public class SiegeCityComponent: Component,IAwake
    {
        private Transform roelTrs;
        public RoleWarAllianceComponent warAllianceComponent;
        private RoleEntity role;
        public void Awake()
        {          
            // Registers with a shared trigger event singleton, so the handlers must be removed on
            // dispose to stop calls on a dead component.
            SimpleSingleton<TriggerEvent>.Instance.AddEnteraction(SiegeCitySitThrone);
            SimpleSingleton<TriggerEvent>.Instance.AddLeaveaction(SiegeCityLeaveThrone);
        
            role = this.GetParent<RoleEntity>();
            roelTrs = role.GameObject.transform;
            warAllianceComponent = role.GetComponent<RoleWarAllianceComponent>();
        }

        /// <summary>
        /// Checks run in a fixed order: dead role, not a leader, occupied, not started, ended,
        /// about to start; only a state other than 0, 1, 3 or 5 reaches the server request.
        /// </summary>
        private void SiegeCitySitThrone(Transform transform)
        {
            // Only alliance leader can sit on the throne
            if (role.IsDie) {
                return;
            }
            if (warAllianceComponent.Info.AllianceId == 0 ||
                warAllianceComponent.Info.OwnJob != RoleWarAllianceComponent.Job.Leader)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Only alliance leader can sit on the throne");
                return;
            }
        
            // Throne is already occupied by <<XXX>>
            if (GlobalDataManager.SiegeCityStates.statusid == 3)
            {
                // If anyone else is sitting
                // Gets the character corresponding to the current throne ID
                RoleEntity roleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(GlobalDataManager.SiegeCityStates.curid);
                // If the occupant is not loaded on this client, the attempt is refused without any
                // hint.
                if (roleEntity != null)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Throne is already occupied by <<{roleEntity.RoleName}>>");
                }
                return;
            }
            
            // Siege war has not yet started
            if (GlobalDataManager.SiegeCityStates.statusid == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,"Siege war has not started yet");
                return;
            }
            
            // war has ended
            if (GlobalDataManager.SiegeCityStates.statusid == 5)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,"Siege war has already ended");
                return;
            }
            // battle is about to start
            if (GlobalDataManager.SiegeCityStates.statusid == 1)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,"Siege war is about to start");
                return;
            }
        
            // Send a request to the server to sit on the Throne
            SessionComponentHelper.Call<WarAllianceMsg.G2C_BFGSiegeCitySitThroneResponse>
                (SessionComponent.Instance, new WarAllianceMsg.C2G_BFGSiegeCitySitThroneRequest() ).Then
            (res =>
            {
                if (res.Error != 0)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,res.Message);
                    return;
                }
                // The sit pose is applied only after the server accepts, so a refused request
                // leaves the role where it is.
                SetRoleSitState();
            });
        }

        private void SiegeCityLeaveThrone(Transform transform)
        {
            // Only the character sitting on the throne can leave the Throne
            if (GlobalDataManager.SiegeCityStates.curid != role.Id)
            {
                return;
            }
            
            // Send a request to the server to leave the Throne
            SessionComponentHelper.Call<WarAllianceMsg.G2C_BFGSiegeCityLeaveThroneResponse>
                (SessionComponent.Instance, new WarAllianceMsg.C2G_BFGSiegeCityLeaveThroneRequest() ).Then
            (res =>
            {
                if (res.Error != 0)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,res.Message);
                    return;
                }
                SetRoleLeaveState();
            });
        }

        public void SetRoleSitState()
        {
            roelTrs.localRotation = Quaternion.Euler(0, 90, 0);
            // Places the role at a fixed local position facing 90 degrees, which assumes the
            // throne's position in the scene.
            roelTrs.transform.localPosition = new Vector3(48, 3.3f, 707);
        }

        public void SetRoleLeaveState()
        {
          
        }
        
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Both handlers are removed through RenoveEnteraction, which takes an action off
            // either list.
            SimpleSingleton<TriggerEvent>.Instance.RenoveEnteraction(SiegeCitySitThrone);
            SimpleSingleton<TriggerEvent>.Instance.RenoveEnteraction(SiegeCityLeaveThrone);
        }
    }
}
