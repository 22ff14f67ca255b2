/*
 * Checks rules the world jobs rest on by calling the game's components directly rather than
 * through clicks: the A* path search around blocked cells, the error answer to a request the
 * server does not carry out, and the colour and count of damage numbers by kind. The path job
 * changes grid nodes every later job walks on and puts them back in a finally block, even when an
 * assertion fails. The damage job feeds made-up broadcast messages to the damage handler itself
 * and reads the numbers off DamageCanvas by their text.
 */
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The rules the world's jobs rest on.</summary>
    public partial class Jobs
    {
        /// <summary>
        /// Its Order number places it after the boss job (107) and the master job (108), so the
        /// grid is that of the map Arthur is on then.
        /// </summary>
        [Fact, Order(109)]
        public void PathSearchGoesAroundABlockedCellAndFindsNoWayIntoOne()
        {
            AstarComponent astar = AstarComponent.Instance;
            // Range(8, 5) gives z = 8, 9, 10, 11, 12: a wall five cells long across x = 10.
            List<AstarNode> wall = Enumerable.Range(8, 5).Select(z => astar.GetNode(10, z)).ToList();
            wall.ForEach(n => n.isWalkable = false);
            // The try keeps the wall from staying up if an assertion fails, which would block
            // later walking jobs.
            try
            {
                List<AstarNode> path = null;
                // From (8, 10) to (12, 10) the straight way crosses the wall at (10, 10), so the
                // path must pass round an end, at z = 7 or z = 13.
                astar.FindPath(astar.GetVectory3(8, 10), astar.GetVectory3(12, 10), p => path = p);
                // The path is read straight after FindPath, so the callback must have run by then;
                // Compare checks that its last node is the goal.
                Assert.True(path.Last().Compare(astar.GetNode(12, 10)));
                Assert.All(path, n => Assert.True(n.isWalkable));
                // Each step goes to one of the eight cells around the last.
                AstarNode last = astar.GetNode(8, 10);
                // Starting from the start node, each node must touch the one before, so a path
                // that jumps over the wall would fail.
                foreach (AstarNode n in path)
                {
                    Assert.True(System.Math.Abs(n.x - last.x) <= 1 && System.Math.Abs(n.z - last.z) <= 1);
                    last = n;
                }
                // (10, 10) is inside the wall itself, so no path can end there and the callback
                // gives an empty list.
                astar.FindPath(astar.GetVectory3(8, 10), astar.GetVectory3(10, 10), p => path = p);
                Assert.Empty(path);
            }
            finally
            {
                // Every wall cell is made walkable again, as before the job.
                wall.ForEach(n => n.isWalkable = true);
            }
        }

        [Fact, Order(111)]
        public void ARequestTheServerDoesNotCarryOutIsAnsweredWithAnError()
        {
            // The siege throne: its trigger lives in its map's scene, and the server stand-in has no siege.
            int error = -1;
            // Sends the siege throne request over the current session and stores the reply's Error
            // when it arrives.
            SessionComponentHelper.Call<ETHotfix.WarAllianceMsg.G2C_BFGSiegeCitySitThroneResponse>(SessionComponent.Instance, new ETHotfix.WarAllianceMsg.C2G_BFGSiegeCitySitThroneRequest())
                    .Then(reply => error = reply.Error);
            // The error stays -1 until the reply comes, so -1 works as the mark for no answer yet.
            Assert.True(this.client.Until(() => error != -1));
            // A request the server has no handler for is still answered, with ERROR_UNKNOWN.
            Assert.Equal((int)ETHotfix.ErrorCode.ERROR_UNKNOWN, error);
        }

        /// <summary>
        /// Finds the active damage numbers by their exact text; inactive ones are excluded, since
        /// earlier numbers can remain on the canvas inactive.
        /// </summary>
        private static List<Text> Numbers(string text) =>
                Player.Program.Find("DamageCanvas").GetComponentsInChildren<Text>().Where(t => t.text == text && t.gameObject.activeSelf).ToList();

        [Fact, Order(110)]
        public void DamageNumbersTakeTheColourAndCountOfTheirKind()
        {
            // Single fails unless exactly one boss is loaded; the boss job's Red Dragon is the one
            // expected.
            long boss = UnitEntityComponent.Instance.units.Values.OfType<BossEntity>().Single().Id;
            // The handler is called directly, so no real hit is needed for the numbers to appear.
            var handler = new Brocast_Entity_Damage_Result_23157Handler();
            // Each hit comes from Arthur, so the target decides whether the damage is another's or
            // his own.
            void Hit(long target, int value, EDamageType type, EDamageValueType kind) => handler.Handle(SessionComponent.Instance.Session_Game.session,
                    new Brocast_Entity_Damage_Result_23157 { TargetEntityUUID = target, AttackEntityUUID = this.Role.Id, DamageValue = value, DamageType = (int)type, DamageValueType = (int)kind });

            // The values 701 to 706 are all different, so each check finds only the number its own
            // hit made.
            Hit(boss, 701, EDamageType.Normal, EDamageValueType.NORMAL_DAMAGE);
            Assert.Equal(DamageColor.NormalHit, Numbers("701").Single().color);
            Hit(boss, 702, EDamageType.Normal, EDamageValueType.DOUBLE_DAMAGE);
            Assert.Equal(DamageColor.DoubleDmg, Numbers("702").Single().color);
            Hit(boss, 703, EDamageType.Normal, EDamageValueType.EXCELLENT_HIT);
            Assert.Equal(DamageColor.ExcHit, Numbers("703").Single().color);
            // A triple hit shows as three numbers of a third each.
            Hit(boss, 711 * 3, EDamageType.Normal, EDamageValueType.TRIPLE_DAMAGE);
            // The triple hit is sent as 2133 = 711 × 3 and shows as three numbers of 711.
            Assert.Equal(3, Numbers("711").Count);
            Hit(boss, 704, EDamageType.Dodge, EDamageValueType.NORMAL_DAMAGE);
            // A dodge shows "Miss" instead of the value; Last takes the newest in case an older
            // Miss is still active.
            Assert.Equal(Color.white, Numbers("Miss").Last().color);
            // Damage to oneself is red whatever its kind, but poison stays green.
            Hit(this.Role.Id, 705, EDamageType.Normal, EDamageValueType.EXCELLENT_HIT);
            // Damage to oneself takes the Self colour, even for an excellent hit, which on the
            // boss took ExcHit.
            Assert.Equal(DamageColor.Self, Numbers("705").Single().color);
            Hit(this.Role.Id, 706, EDamageType.Normal, EDamageValueType.POISONING_DAMAGE);
            // Poison on oneself keeps the Poison colour instead of Self.
            Assert.Equal(DamageColor.Poison, Numbers("706").Single().color);
        }
    }
}
