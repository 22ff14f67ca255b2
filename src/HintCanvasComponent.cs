/*
 * Shows a short hint from the first show argument. When the second argument equals HintType.MALL,
 * the mall panel fades in and out; otherwise the red text scales in and out. Each hint grows or
 * fades in over 0.2 s, holds until 1 s, then shrinks or fades out by 1.2 s.
 */
using ETModel;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

namespace ETHotfix
{
	public class HintType
	{
		public const string GENERAL = "general";
		public const string MALL = "mall";//商城使用
	}

	public class HintCanvasComponent : Component, IAwake, IUGUIStatus
	{
		private Text text;
		private Transform mallTransform;//商城

		public void Awake()
		{
			text = this.GetParent<UI>().Panel.transform.Find("Text").GetComponent<Text>();
			// Zero scale keeps the text invisible while active until a hint scales it up.
			text.transform.localScale = Vector3.zero;
			text.color = Color.red;
			mallTransform = GetParent<UI>().Panel.transform.Find("Mall");
		}

		public void OnInVisibility()
		{

		}

		public void OnVisible()
		{

		}

		public void OnVisible(params object[] data)
		{
			// data[0] must be present. Any single argument, or a second value other than MALL,
			// uses the general text path.
			if (data.Length > 1) 
			{
				if (data[1].ToString()==HintType.MALL)
				{
					mallTransform.Find("Text").GetComponent<Text>().text = data[0].ToString();
					mallTransform.gameObject.SetActive(true);
					mallTransform.DOKill();
					mallTransform.GetComponent<CanvasGroup>().DOFade(1,0.2f);
					mallTransform.GetComponent<CanvasGroup>().DOFade(0, 0.2f).SetDelay(1);
				}
				else
				{
					text.text = data[0].ToString();
					text.transform.gameObject.SetActive(true);
					// Killing the transform's tweens first lets a new hint restart cleanly from
					// the current scale.
					text.transform.DOKill();
					text.transform.DOScale(1, 0.2f);
					// Both tweens start together: scale up over 0 to 0.2 s, full size until 1 s,
					// shrink over 1.0 to 1.2 s.
					text.transform.DOScale(0, 0.2f).SetDelay(1);
				}
			}
			else
			{
				text.text = data[0].ToString();
				text.transform.gameObject.SetActive(true);
				text.transform.DOKill();
				text.transform.DOScale(1, 0.2f);
				text.transform.DOScale(0, 0.2f).SetDelay(1);
			}
		}
	}
}
