/*
 * Prepares the Lorencia main map once its event fires. It shows the three gameplay canvases, loads
 * the scene audio, places the local role and asks the server for the family list. It steers the
 * role toward an active task's point on this map and spawns two moving monster models. The models
 * go into GlobalDataManager.huolongList so that SceneComponent.LoadScene can recycle them when the
 * player leaves this map.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [Event("LoadScene_Lorencia_MainMap")]
    public class Event_LoadScene_Lorencia : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);
            AudioOptionComponent.Instance.LoadSceneAudioReference("Audio_Lorencia".ToABExtension(), "Audio_Lorencia");

            SceneComponent.Instance.CreateSceneLocalRole();

            SessionComponent.Instance.SendMessage(new Request_Family_List_28401());

            if (GlobalDataManager.currTaskId != 0)
            {
                Config_Task taskconf = ConfigComponent.Instance.GetItem<Config_Task>(GlobalDataManager.currTaskId);
                if (((MapNames)taskconf.TypeId).ToString() == SceneComponent.Instance.CurSceneName)
                {
                    UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>().NavTarget(
                        new UnityEngine.Vector3(taskconf.X, 0, taskconf.Y));
                }
            }
            UnitEntityComponent.Instance.LocalRole.GetComponent<NewPeopleLead>().SetTarget(Vector3.zero);
            // Cleared before refilling so the list ends with exactly two entries, which LoadScene
            // reads as [0] and [1] when recycling.
            GlobalDataManager.huolongList.Clear();

            // Iteration 0 uses id 222, sits at (353, 6, 240) and moves along Z to 480. Iteration 1
            // uses id 223, is turned 90 degrees about Y, sits at (240, 6, 370) and moves along X
            // to 480.
            for (int i=0;i<2;i++)
            {
                MonsterEntity huolong = ObjectFactory.CreateWithId<MonsterEntity>(222+i, true);
                GameObject model = ResourcesComponent.Instance.LoadGameObject("huolongwang_Lorencia".ToABExtension(), "huolongwang_Lorencia");
                if (i == 0)
                {
                    model.transform.localPosition = new Vector3(353, 6, 240);
                }
                else
                {
                    model.transform.localRotation = Quaternion.Euler(0, 90, 0);
                    model.transform.localPosition = new Vector3(240, 6, 370);
                }
                huolong.SetGameObject(model);
                HuoLongWangMove move= huolong.AddComponent<HuoLongWangMove, Transform>(model.transform);
                move.SetTarget(250, 480);
                if (i == 0)
                {
                    move.Move_Z(480);
                }
                else
                {
                    move.Move_X(480);
                }
                GlobalDataManager.huolongList.Add(model);
            }
        }
    }
}
