/*
 * Shows floating damage numbers for one unit. Each ShowHitText call takes a pooled text object
 * from MainCanvasLBComponent and places it over the unit's screen position. It scales the text in,
 * fades and raises it, and returns the object to the pool when the rise ends. SetColor chooses the
 * colour for later numbers.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Floating damage text above the unit
    /// </summary>
    public class UnitEntityHitTextComponent : Component, IAwake
    {
        private const string UnitEntityTakeDamageText = "UnitEntityTakeDamageText";

        private UnitEntity unitEntity;

        private Color curColor;

        private Canvas parent;

        public void Awake()
        {
            this.unitEntity = this.GetParent<UnitEntity>();
            // Yellow is used until SetColor is called; the factories set red for roles, pets and
            // summons and yellow for monsters.
            this.curColor = Color.yellow;
            this.isLocalRole = Equals(this.unitEntity, UnitEntityComponent.Instance.LocalRole);
        }

        /// <summary>
        /// Set color
        /// </summary>
        /// <param name="color"></param>
        public void SetColor(Color color)
        {
            this.curColor = color;
        }

        /// <summary>
        ///Display damage at character head position
        /// </summary>
        public void ShowHitText(string damageValue, Vector3 textScale)
        {
            // The main canvas is looked up lazily and cached. If the canvas is missing, the call
            // only shows the name plate and draws no number.
            if (parent == null)
            {
                var mainCanvas = UGUIComponent.Instance.GetUI("MainCanvas");
                parent = mainCanvas?.Panel.GetComponent<Canvas>();
            }
            this.unitEntity.unitEnityTopCanvasComponent.Show();
            if (parent != null)
            {
                var canvasLB = MainCanvasLBComponent.instance;
                if (canvasLB == null)
                {
                    Debug.LogWarning("[HitText] MainCanvasLBComponent.instance null — skip damage float");
                    return;
                }
                GameObject go = canvasLB.ObjDequeue();
                if (go == null)
                {
                    return;
                }

                go.SetActive(true);
                // The unit's world position goes to a screen point through the main camera, then
                // back to world space through the UI camera, so the number sits over the unit on
                // the UI layer.
                Vector3 newPos = CameraComponent.Instance.MainCamera.WorldToScreenPoint(this.unitEntity.Transfrom.position);
                newPos = CameraComponent.Instance.UICamera.ScreenToWorldPoint(newPos);
                go.transform.position = newPos;
                Text text = go.GetComponent<Text>();
                if (text == null)
                    text = go.GetComponentInChildren<Text>(true);
                if (text == null)
                {
                    Debug.LogError("[HitText] No Text on damage prefab; recycling.");
                    canvasLB.Recycle(go);
                    return;
                }
                text.color = this.curColor;
                text.text = damageValue;
                // The text starts at zero scale, grows to textScale over 0.5 s and then fades over
                // 1.5 s, while it also rises 200 units over 2 s. Fade and rise both end at 2 s,
                // when the object is recycled.
                text.transform.localScale = Vector3.zero;
                // As first sibling, the number draws behind sibling UI objects.
                go.transform.SetAsFirstSibling();
                text.transform.DOScale(textScale, 0.5f).OnComplete(() =>
                {
                    text.CrossFadeAlpha(0, 1.5f, false);
                });

                text.transform.DOBlendableLocalMoveBy(Vector3.up * 200, 2, false).OnComplete(() =>
                {
                    // The pool is looked up again when the rise completes, since the instance may
                    // be null by then.
                    var canvasLB2 = MainCanvasLBComponent.instance;
                    if (canvasLB2 != null)
                        canvasLB2.Recycle(go);
                });
            }
        }

        private bool isLocalRole = true;
    }
}
