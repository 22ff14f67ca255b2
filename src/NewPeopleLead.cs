/*
 * Draws a guide trail toward a target point. SetTarget stores the point, and Update asks A* for a
 * path from the local role every 3 seconds. It asks on the first frame as well, because currTime
 * starts at 3. The path callback refills navQueue, and the next Update spawns a track effect at
 * every other node, 1 unit above the ground, then empties the queue. Update also bobs the optional
 * lead object up and down.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	public class NewPeopleLead:Component, IAwake ,IUpdate
	{
		/// <summary>
		/// Points to the most recently awakened instance.
		/// </summary>
		public static NewPeopleLead Instances;

		public GameObject lead;

		private float moveTime, UpTime = 3f;

		private float currTime = 3f;

		private Queue<AstarNode> navQueue = new Queue<AstarNode>();

		private Vector3 CurrenTarget,pos;

		/// <summary>
		/// The counter is never reset, so which nodes get an effect depends on how many nodes
		/// earlier paths had.
		/// </summary>
		private int i = 0;
		public void Awake()
		{
			Instances = this;
			CurrenTarget = Vector3.zero;
		}

		public void SetTarget(Vector3 tartgetPos)
		{
			CurrenTarget = tartgetPos;
		}

		public void NavTarget(Vector3 tartgetPos)
		{
			AstarComponent.Instance.FindPath(UnitEntityComponent.Instance.LocalRole.Transfrom.position, tartgetPos, (nodes) => 
			{
				navQueue.Clear();
				foreach (var item in nodes)
				{
					navQueue.Enqueue(item);
				}
			});
		}

		private void CreatLead()
		{
            foreach (var item in navQueue)
            {
                if (i % 2 != 0)
                {
                    GameObject log = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("effects_nav_track"), "effects_nav_track");

                    pos = AstarComponent.Instance.GetVectory3(item.x, item.z);

                    log.transform.position = pos + Vector3.up;
                }

                i++;
            }

			navQueue.Clear();
		}
		public void Update()
		{
			// Vector3.zero means no target, so a target exactly at the origin is never guided to.
			if (CurrenTarget == Vector3.zero)
			{
				return;
			}
			currTime += Time.deltaTime;

			if (currTime >= UpTime)
			{
				NavTarget(CurrenTarget);

				currTime = 0;
			}

			if (navQueue.Count != 0)
			{
				CreatLead();
			}

			moveTime += Time.deltaTime;

			if (lead != null)
			{
				// The lead's height moves between 8 and 12, with a period of 2π seconds.
				lead.transform.position = new Vector3(lead.transform.position.x, Mathf.Sin(moveTime) * 2 + 10, lead.transform.position.z);
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Clearing the target after disposal stops any further path requests.
			navQueue.Clear();

			CurrenTarget = Vector3.zero;
		}
	}
}
