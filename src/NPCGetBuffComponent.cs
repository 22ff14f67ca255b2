/*
 * Wires the NPC buff dialog: close destroys the dialog, and claim sends C2S_GetTheNoviceBuff_27460
 * only for roles below level 150.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
    public class NPCGetBuffComponent : Component, IAwake
    {
        public void Awake()
        {
            MonoReference rc = this.GetParent<UI>().Panel.GetMonoReference();
            RoleEntity roleEntity = UnitEntityComponent.Instance.LocalRole;

            //关闭
            rc.GetButton("CloseBtn").onClick.AddSingleListener(() =>
            {
                UGUIComponent.Instance.DestroyUI(UIType.NPCGetBuff);
            });

            //领取
            rc.GetButton("GetbuffBtn").onClick.AddSingleListener(() =>
            {
				// The level is read at click time from the role captured in Awake. Level 149 sends
				// the request; level 150 only shows the hint.
				if (roleEntity.Property.ENTITY_PROP_LEVEL < 150)
				{
					SessionComponent.Instance.SendMessage(new C2S_GetTheNoviceBuff_27460());
				}
				else
				{
					UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot be claimed above level 150");
				}
            });
        }
    }
}
