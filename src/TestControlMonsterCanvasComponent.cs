/*
 * A test panel that loads a monster model under the canvas and drives its Animator from five
 * buttons. Awake wires the buttons, and the factory then calls SetTransform, which loads the
 * ShadowKnight model and keeps its Animator. The button handlers therefore depend on SetTransform
 * having run.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class TestControlMonsterCanvasComponent : Component, IAwake
	{
		private GameObject roleObj;

		private Transform Tran;

		private Animator ator;


		/// <summary>
		/// Animator parameter names: run, attack and hurt are set as bools, while die is fired as a
		/// trigger.
		/// </summary>
		private string runBtnStr = "ismove";
		private string attackBtnStr = "isattack";
		private string dieBtnStr = "isdie";
		private string hurtBtnStr = "ishurt";



		public void Awake()
		{
			var rc = this.GetParent<UI>().Panel.GetMonoReference();
			rc.GetButton("RunBtn").onClick.AddListener(RunBtn);
			rc.GetButton("AttackBtn").onClick.AddListener(AttackBtn);
			rc.GetButton("IdleBtn").onClick.AddListener(IdleBtn);
			rc.GetButton("HurtBtn").onClick.AddListener(HurtBtn);
			rc.GetButton("DieBtn").onClick.AddListener(DieBtn);


		}

		public void RunBtn()
		{
			ator.SetBool(runBtnStr, true);
		}

		public void AttackBtn()
		{
			ator.SetBool(attackBtnStr, true);
		}

		/// <summary>
		/// Idle only clears the move bool; the attack and hurt bools stay as they were.
		/// </summary>
		public void IdleBtn()
		{
			ator.SetBool(runBtnStr, false);
		}

		public void DieBtn()
		{
			ator.SetTrigger(dieBtnStr);
		}

		public void HurtBtn()
		{
			ator.SetBool(hurtBtnStr, true);
		}



		/// <summary>
		/// Fixed local pose under the canvas: y is 545 − 135 = 410, with a 60° turn around Y and 6×
		/// scale.
		/// </summary>
		private static Vector3 pos = new Vector3(495f, 545 - 135, 20f);
		private static Vector3 rotation = new Vector3(0f, 60f, 0f);
		private static float scaleOffset = 6f;

		public void SetTransform(Transform _tran)
		{
			Tran = _tran;


			ShowModel(MonsterType.CLASS_ShadowKnight);
		}

		public void ShowModel(MonsterType monsterType)
		{
			var modelName = monsterType.GetResName();
			var obj = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(modelName), modelName);
			obj.transform.SetParent(Tran);
			obj.transform.localRotation = Quaternion.Euler(rotation);
			obj.transform.localPosition = pos;
			obj.transform.localScale = Vector3.one * scaleOffset;
			ator = obj.GetComponent<Animator>();
		}

	}
}
