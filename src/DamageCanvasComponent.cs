/*
 * Shows floating damage numbers on a canvas. AddDamage takes a world position, text, colour and
 * optional start scale, pairs a pooled text object with a pooled status record, and queues the
 * pair. Each LateUpdate raises every queued number along an ease-out curve, mapping world to
 * screen through the main camera and back through the UI camera. It also shrinks enlarged numbers,
 * fades and grows them near the end, and recycles them once older than MaxShowTime. Both pools are
 * capped at PoolSize. The static Instance is set in Awake and cleared in Dispose.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class DamageCanvasComponent: Component,IAwake,ILateUpdate,IUGUIStatus
    {
        public const int PoolSize = 50;

        public const float MaxShowTime = 2;
        public const float ColorChangeTime = 0.5f;
        public const float ScaleTime = 0.3f;
        public const float ColorStartChangeTime = 1.5f;

        public static DamageCanvasComponent Instance;

        private Camera mainCamera;
        private Camera uiCamera;

        private MonoReference monoRef;

        private GameObject goCanvas;

        /// <summary>
        /// half is the resting scale of 0.75. DisScale is the fade-out end scale, 0.75 × 1.2 = 0.9.
        /// </summary>
        public Vector3 half = Vector3.one * 0.75f;
        public Vector3 DisScale = Vector3.one * 0.75f * 1.2f;
        private Queue<GameObject> goPool = new Queue<GameObject>();

        public Queue<object> dmgPool = new Queue<object>();

        /// <summary>
        /// Live numbers in start-time order, because each is enqueued with the current Time.time.
        /// Expired numbers therefore sit at the front.
        /// </summary>
        public Queue<object> dmgs = new Queue<object>();
        public void Awake()
        {
            Instance = this;
            monoRef = this.GetParent<UI>().Panel.GetMonoReference();
            goCanvas = GetParent<UI>().Panel;
            mainCamera = CameraComponent.Instance.MainCamera;
            uiCamera = CameraComponent.Instance.UICamera;
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            Instance = null;
            monoRef = null;
            goCanvas = null;
            goPool.Clear();
            dmgPool.Clear();
            dmgs.Clear();
            mainCamera = null;
            uiCamera = null;
        }


        public void LateUpdate()
        {
            LateUpdateDamage();
        }

        private DmgStatus FetchDmgStatus()
        {
            DmgStatus status = new DmgStatus();
            if (dmgPool.Count != 0)
            {
                status = (DmgStatus)dmgPool.Dequeue();
            } 
            else
            {
                status = new DmgStatus();
            }
            status.go = Fetch();
            status.text = status.go.GetComponent<Text>();
            return status;
        }

        private void RecycleDmgStatus(DmgStatus dmgStatus)
        {
            Recycle(dmgStatus.go);
            dmgStatus.go = null;
            dmgStatus.text = null;
            dmgStatus.startTime = 0;
            dmgStatus.position = Vector3.zero;

            // Records beyond PoolSize are dropped instead of pooled.
            if (dmgPool.Count < PoolSize)
            {
                dmgPool.Enqueue(dmgStatus);
            }
        }

        private void UpdateDmgStatus(DmgStatus status)
        {
            // Quadratic ease-out, f + g(2p − p²) with p = t/d. With g = 6 and d = 2, t = 1 gives p
            // = 0.5 and a rise of 4.5, and t = 2 gives the full 6.
            float EaseOut(float t, float f, float g, float d)
            {
                float p = t / d;
                float h = -p * p + 2 * p;
                return f + g * h;
            }

            float time = Time.time - status.startTime;

            Vector3 screenPos = mainCamera.WorldToScreenPoint(status.position + Vector3.up * EaseOut(time,0,6,2f));

            status.go.transform.position = uiCamera.ScreenToWorldPoint(screenPos);

            // Numbers added with scale above 1 shrink to half over ScaleTime. Example: scale 2 at
            // 0.15 s gives 0.75 × 1.5 = 1.125.
            if (status.scale > 1)
            {
                if (time < ScaleTime)
                {
                    status.go.transform.localScale = half * Mathf.Lerp(status.scale, 1, time / ScaleTime);
                }
                else
                {
                    status.go.transform.localScale = half;
                }
            }

            // Fading starts at 1.5 s and lasts 0.5 s. At 1.75 s the ratio is 0.5, alpha is halved
            // and scale is 0.825; Lerp clamps, so past 2 s the ratio stays 1.
            if (time > ColorStartChangeTime)
            {
                float ratio = (time - ColorStartChangeTime) / ColorChangeTime;
                status.text.color = Color.Lerp(status.startColor, status.endColor, ratio);
                status.go.transform.localScale = Vector3.Lerp(half, DisScale, ratio);
            }
            
        }

        private void LateUpdateDamage()
        {
            float time = Time.time;
            int countRemove = 0;
            foreach (DmgStatus status in dmgs)
            {
                UpdateDmgStatus(status);
                // Only a count is kept here, because the queue cannot be changed while it is being
                // enumerated. The time ordering means the counted entries are the ones at the
                // front.
                if (time - status.startTime > MaxShowTime)
                {
                    countRemove++;
                }
            }

            while (countRemove-- > 0)
            {
                RecycleDmgStatus((DmgStatus)dmgs.Dequeue());
            }
        }

        public void AddDamage(Vector3 pos,string text, Color color,float scale =1)
        {
            DmgStatus status = FetchDmgStatus();
            status.text.text = text;
            status.text.color = color;

            // Moved last among its siblings so the newest number draws on top.
            status.go.transform.SetAsLastSibling();

            status.position = pos;
            status.startTime = Time.time;
            status.startColor = color;
            status.endColor = color;
            // The end colour keeps the start RGB with alpha 0, so the number fades out in place.
            status.endColor.a = 0;
            status.scale = scale;
            status.go.transform.localScale = half * scale;

            dmgs.Enqueue(status);
        }

        private GameObject Fetch()
        {
            if (goPool.Count != 0)
            {
                GameObject g = goPool.Dequeue();
                g.SetActive(true);

                return g;
            }
           // New objects are cloned from the panel's "Damage" text template under the canvas.
           GameObject go = UnityEngine.Object.Instantiate<GameObject>(monoRef.GetText("Damage").gameObject, goCanvas.transform);
            go.SetActive(true);
            return go;
        }

        private void Recycle(GameObject go)
        {
            // Objects beyond PoolSize are destroyed instead of kept.
            if (goPool.Count < PoolSize)
            {
                go.SetActive(false);
                goPool.Enqueue(go);
            }
            else
            {
                UnityEngine.Object.Destroy(go);
            }
        }

        public void OnVisible()
        {
        }

        public void OnVisible(object[] data)
        {
        }

        public void OnInVisibility()
        {
        }

        /// <summary>
        /// Per-number state: world anchor, pooled text object, start time, fade colours and start
        /// scale.
        /// </summary>
        public class DmgStatus
        {
            public Vector3 position;
            public GameObject go;
            public Text text;
            public float startTime;
            public Color startColor;
            public Color endColor;
            public float scale;
        }


    }
}
