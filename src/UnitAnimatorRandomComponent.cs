/*
 * Plays random animations on a unit. At wake it collects the Animator's trigger parameters whose
 * names start with random_. Update then fires one of them after a random delay drawn between
 * RANDOM_TIME_MIN and RANDOM_TIME_MAX seconds.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class UnitAnimatorRandomComponent : Component, IAwake, IUpdate
    {
        private Animator animator;
        private const int RANDOM_TIME_MIN = 5;

        private const int RANDOM_TIME_MAX = 10;

        private List<string> animations = new List<string>();

        private float targetTime;
        public void Awake()
        {
            animator = this.GetParent<UnitEntity>().Animator;
            foreach (var temp in animator.parameters)
            {
                try
                {
                    if (temp.type == AnimatorControllerParameterType.Trigger && temp.name.StartsWith("random_"))
                    {
                        animations.Add(temp.name);
                        // Reset so that no random trigger is already pending when the component
                        // starts.
                        animator.ResetTrigger(temp.name);
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
            // If there are no such triggers, targetTime stays 0; Update then only reschedules, and
            // ChangeAnimation returns early.
            if (animations.Count <= 0)
            {
                return;
            }
            targetTime = Time.time + Utility.Random.RandomNumber(RANDOM_TIME_MIN,RANDOM_TIME_MAX);
        }
        public void Update()
        {
            // The next time is set before firing. For example, at time 30 with a roll of 7, the
            // next change comes at 37.
            if (targetTime < Time.time)
            {
                targetTime = Time.time + Utility.Random.RandomNumber(RANDOM_TIME_MIN, RANDOM_TIME_MAX);
                ChangeAnimation();
            }
        }
        private void ChangeAnimation()
        {
            if (animations.Count <= 0)
            {
                return;
            }
            animator.SetTrigger(animations[Utility.Random.RandomNumber(0, animations.Count)]);
        }
        public override void Dispose()
        {
            base.Dispose();
            animator = null;
            animations.Clear();
        }
    }
}
