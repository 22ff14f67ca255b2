/*
 * Moves the transform given to Awake back and forth between two coordinates using DOTween, and
 * every 5 seconds attaches one of two randomly picked effects to it. Move_Z and Move_X each wait,
 * tween to the target over 40 seconds, then pick the other end as the next target, face it and
 * call themselves again, so the loop never stops. Both methods share currt_Z and next_Z, and
 * SetTarget changes the two ends. Update counts time and spawns the effects.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
namespace ETHotfix
{
	public class HuoLongWangMove:Component, IAwake<Transform>,IUpdate
	{
		private Transform movetr;

		/// <summary>
		/// The default ends are 250 and 480, which SetTarget can replace.
		/// </summary>
		private int star_Z = 250, end_Z = 480, currt_Z = 250,next_Z=250;

		private float atckTime = 5;

		private float curTime;

		private Vector3 effrctPos;

		public void Awake(Transform a)
		{
			movetr = a;

			effrctPos = movetr.gameObject.GetMonoReference().GetGameObject("effectPos").transform.localPosition;
		}

		public void SetTarget(int statr,int end)
		{
			star_Z = statr;

			end_Z = end;
		}

		public async void Move_Z(int target_z)
		{
			await TimerComponent.Instance.WaitAsync(4000);

			movetr.DOMoveZ(target_z, 40).OnComplete(() => 
			{
				currt_Z = target_z;

				// With ends 250 and 480, arriving at 480 makes 250 the next target, and arriving
				// anywhere else makes 480 the next target.
				next_Z = currt_Z == end_Z ? star_Z : end_Z;

				movetr.LookAt(new Vector3(movetr.position.x, movetr.position.y, next_Z));

				Move_Z(next_Z);
			});
		}

		public async void Move_X(int target_z)
		{
			await TimerComponent.Instance.WaitAsync(1000);

			movetr.DOMoveX(target_z, 40).OnComplete(() =>
			{
				currt_Z = target_z;

				next_Z = currt_Z == end_Z ? star_Z : end_Z;

				movetr.LookAt(new Vector3(next_Z, movetr.position.y, movetr.position.z));

				Move_X(next_Z);
			});
		}

		public void Update()
		{
			if (movetr == null)
			{
				return;
			}

			curTime += Time.deltaTime;

			if (curTime > atckTime)
			{
				curTime = 0;

                // The integer Range excludes its upper bound, so index is 0 or 1 with equal
                // chance.
                int index = UnityEngine.Random.Range(0, 2);

                string effectName = index == 0 ? "huolong_efffct" : "huolong_attack02_tx";

				GameObject effect = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(effectName), effectName);
				effect.transform.SetParent(movetr, false);
				effect.transform.localRotation = Quaternion.Euler(0, movetr.position.y, 0);
                if (index == 0)
                {
					// The first effect is placed 7 units below the "effectPos" child's local
					// position, and the second sits exactly on it.
					effect.transform.localPosition = effrctPos - Vector3.up * 7;
                }
                else
                {
					effect.transform.localPosition = effrctPos;
				}
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			// Setting movetr to null makes Update return early from then on.
			movetr = null;
		}
	}
}
