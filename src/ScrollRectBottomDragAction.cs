/*
 * Fires a callback when the left mouse button is released while a scroll view's content has been
 * dragged to or past its bottom. Start must run before Update, because Start caches the viewport
 * height and the content RectTransform that Update reads; Clear drops every reference and the
 * callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class ScrollRectBottomDragAction
    {
        public Transform Viewport;
        public Transform Content;

        public Action BottomDragAction;

        private float viewportHeight;
        private RectTransform contentRectTransform;

        public void Clear()
        {
            Viewport = null;
            Content = null;

            BottomDragAction = null;

            viewportHeight = 0;

            contentRectTransform = null;
        }

        public void Start()
        {
            RectTransform rectTransform = Viewport.GetComponent<RectTransform>();
            // The height is read once here, so later viewport resizes are not seen by Update.
            viewportHeight = rectTransform.rect.height;

            contentRectTransform = Content.GetComponent<RectTransform>();

        }

        public void Update()
        {
            if (Input.GetMouseButtonUp(0))
            {

                if (!Viewport.gameObject.activeInHierarchy)
                {
                    return;
                }
                // Example: content height 1000, viewport 400, content y 600 gives 0, so the
                // callback runs; any further upward drag makes the value negative and still fires.
                if (contentRectTransform.rect.height - viewportHeight - contentRectTransform.localPosition.y <= 0)
                {
                    BottomDragAction?.Invoke();
                }
            }


        }

    }
}
