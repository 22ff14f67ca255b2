/*
 * Handler for "LoadScene_ChooseRole": moves the main camera to a fixed position and angle,
 * destroys ChooseServerCanvas and calls VisibleUI for ChooseRoleCanvas; no local role is created
 * here.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [Event("LoadScene_ChooseRole")]
    public class Event_LoadScene_ChooseRole : AEvent
    {
        public override void Run()
        {
            CameraComponent.Instance.MainCamera.transform.position = new Vector3(-5f, 8f, 25f);
            CameraComponent.Instance.MainCamera.transform.eulerAngles = new Vector3(4f, 180f, 0f);
            UGUIComponent.Instance.DestroyUI("ChooseServerCanvas");
            UGUIComponent.Instance.VisibleUI("ChooseRoleCanvas");
        }
    }
}
