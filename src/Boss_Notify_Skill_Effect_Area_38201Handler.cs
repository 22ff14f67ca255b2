/*
 * Draws ground warning markers for a boss skill's circle, rectangle and ray areas. Each area gets
 * a prefab instance from ResourcesComponent, placed at the area's grid position and lifted to just
 * above the local role. The instance is then scaled or stretched to fit the area and shown. Every
 * marker is handed back through RecycleGameObject one second after the message's TimeLeft, so the
 * warning stays up a little past the skill's timing. Circles use one prefab, and rectangles and
 * rays share the other.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [MessageHandler]
    public class Boss_Notify_Skill_Effect_Area_38201Handler : AMHandler<Boss_Brocast_Skill_Effect_Area_38201>
    {
        /// <summary>
        /// Each prefab name serves both as the asset name and, through ToABExtension, as its asset
        /// bundle name.
        /// </summary>
        private const string yuanPrefab = "BossOSkillTip";
        private const string fangPrefab = "BossSkillTip";


        protected override void Run(ETModel.Session session, Boss_Brocast_Skill_Effect_Area_38201 message)
        {
            // Read once, so every marker from this message gets the same height, 0.3 above the
            // local role, whatever y the grid conversion returns.
            float roleY = UnitEntityComponent.Instance.LocalRole.Transfrom.position.y;
            //圆形
            using (var enumerator = message.AllRoundArea.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Boss_Struct_Round_Area area = enumerator.Current;
                    GameObject yuanGo =
                        ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(yuanPrefab),
                            yuanPrefab);
                    // Grid coordinates are turned into a world position by AstarComponent; only x
                    // and z are kept, because y is overwritten next.
                    Vector3 pos = AstarComponent.Instance.GetVectory3(area.PosX, area.PosY);
                    pos.y = roleY + 0.3f;
                    yuanGo.transform.position = pos;
                    // The scale is uniform on all axes, so a Radius of 4 draws the prefab four
                    // times its base size.
                    yuanGo.transform.localScale = Vector3.one * area.Radius;
                    // The animation speed is set to one over the warning time in seconds, so
                    // 3000 ms gives 1/3. A TimeLeft of 0 makes this
                    // division by zero.
                    yuanGo.GetComponentInChildren<Animator>().SetFloat("speed",
                        1f / (message.TimeLeft * 0.001f));
                    yuanGo.SetActive(true);
                    // Each marker captures its own local instance, so each timer recycles only
                    // that marker; a TimeLeft of 3000 recycles it after 4000 ms.
                    TimerComponent.Instance.RegisterTimeCallback(message.TimeLeft + 1000,
                        () => { ResourcesComponent.Instance.RecycleGameObject(yuanGo); });
                }
            }

            //长方形
            using (var enumerator = message.AllRectArea.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Boss_Struct_Rect_Area area = enumerator.Current;
                    GameObject yuanGo =
                        ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(fangPrefab),
                            fangPrefab);
                    // The anchor is the midpoint of the begin and end X but uses BeginPosY
                    // directly: X from 10 to 14 anchors at 12.
                    Vector3 pos = AstarComponent.Instance.GetVectory3((area.BeginPosX + area.EndPosX) / 2,
                        area.BeginPosY);
                    pos.y = roleY + 0.3f;
                    yuanGo.transform.position = pos;
                    // Scale and rotation are reset because a recycled instance of this shared
                    // prefab may still carry a ray's stretched images or LookAt rotation.
                    yuanGo.transform.localScale = Vector3.one;
                    yuanGo.transform.localEulerAngles = Vector3.zero;
                    Image[] imgs = yuanGo.GetComponentsInChildren<Image>();
                    foreach (Image img in imgs)
                    {
                        // Only the child Images are stretched, to the absolute extents: begin
                        // (2,3) and end (6,9) give 4 by 6 by 1, while the root stays at scale one.
                        img.transform.localScale = new Vector3(Mathf.Abs(area.BeginPosX - area.EndPosX),
                            Mathf.Abs(area.BeginPosY - area.EndPosY), 1);
                    }

                    yuanGo.SetActive(true);
                    TimerComponent.Instance.RegisterTimeCallback(message.TimeLeft + 1000,
                        () => { ResourcesComponent.Instance.RecycleGameObject(yuanGo); });
                }
            }

            //光柱
            using (var enumerator = message.AllRayArea.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Boss_Struct_Ray_Area area = enumerator.Current;
                    GameObject rayGo =
                        ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(fangPrefab),
                            fangPrefab);
                    Vector3 posBegin = AstarComponent.Instance.GetVectory3(area.BeginPosX, area.BeginPosY);
                    Vector3 posEnd = AstarComponent.Instance.GetVectory3(area.EndPosX, area.EndPosY);

                    // Both ends are put at the same height before the distance is taken, so the
                    // ray length is purely horizontal.
                    posBegin.y = roleY + 0.3f;
                    posEnd.y = roleY + 0.3f;

                    rayGo.transform.position = posBegin;
                    rayGo.transform.localScale = Vector3.one;
                    Image[] imgs = rayGo.GetComponentsInChildren<Image>();
                    foreach (Image img in imgs)
                    {
                        // Width runs across the ray and the begin-to-end distance runs along it:
                        // ends 5 apart with Width 2 give 2 by 5 by 1.
                        img.transform.localScale = new Vector3(area.Width, Vector3.Distance(posBegin, posEnd), 1);
                    }

                    // LookAt runs after the root is placed at the begin point, so the stretched
                    // images point toward the end point.
                    rayGo.transform.LookAt(posEnd);
                    rayGo.SetActive(true);
                    TimerComponent.Instance.RegisterTimeCallback(message.TimeLeft + 1000,
                        () => { ResourcesComponent.Instance.RecycleGameObject(rayGo); });
                }
            }
        }
    }
}
