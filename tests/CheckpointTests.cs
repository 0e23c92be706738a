/*
 * Builds small race scenes and checks how checkpoint and fork triggers hand a new target to the
 * cars that enter them, and how the opponent AI then moves. Each test inherits Game, so it starts
 * on a freshly reset engine. Objects made inside Race.Build are captured into locals declared
 * outside it, so the assertions can reach them after the build.
 */
using UnityEngine;
using Xunit;
using static Traki.Scenes;

namespace Traki.Tests
{
    public class CheckpointTests : Game
    {
        [Fact]
        public void CheckpointSetsTargetsAndRespawnAndTheOpponentDrivesOn()
        {
            // The waypoints setting is written before Race.Build, so it is already in PlayerPrefs
            // while the scene is built; the fork test below writes 1 instead.
            PlayerPrefs.SetInt("waypoints", 0);
            GameObject checkpoint = null, next = null, opponent = null, pace = null;
            Race.Build(() =>
            {
                next = Make("waypoint2");
                next.transform.position = new Vector3(0, 0, 100);
                checkpoint = Make("checkpoint1", null, null, true, typeof(BoxCollider), typeof(checkpoint1));
                checkpoint.GetComponent<checkpoint1>().hova = next.transform;
                opponent = Make("ellenfel1", null, "ellenfel1", true, typeof(BoxCollider), typeof(enemi_traktors));
                // With the waypoint at z=100 and the opponent at x=20, the opponent starts about
                // 102 units away (the square root of 20² + 100²). The check after 50 frames
                // therefore wants it closer than about 92.
                opponent.transform.position = new Vector3(20, 0, 0);
                pace = Make("dummy", null, "dummy", true, typeof(BoxCollider), typeof(dummy));
            });

            // The opponent, the pace dummy and the player are entered in that order, each with
            // "OnTriggerStay" passed to Race.Enter. Every one of them must come out aiming at the
            // same next waypoint.
            foreach (var car in new[] { opponent, pace, Race.Player }) Race.Enter(checkpoint, car, "OnTriggerStay");

            var ai = opponent.GetComponent<enemi_traktors>();
            Assert.Same(next.transform, ai.target);
            Assert.Same(checkpoint.transform, ai.lastcheckpoint);
            // The opponent's Anomaly may have any x from -5 to 4, but its z must be exactly 2.
            Assert.InRange(ai.Anomaly.x, -5, 4);
            Assert.Equal(2, ai.Anomaly.z);
            Assert.Same(next.transform, pace.GetComponent<dummy>().target);
            var player = Race.Player.GetComponent<new_traki_control>();
            Assert.Same(next.transform, player.target);
            Assert.Same(checkpoint.transform, player.lastcheckpoint);

            float before = Vector3.Distance(opponent.transform.position, next.transform.position);
            Frames(50);
            Assert.True(Vector3.Distance(opponent.transform.position, next.transform.position) < before - 10);
            // The pace dummy must end past z=10, on its way to the waypoint at z=100.
            Assert.True(pace.transform.position.z > 10);
        }

        [Fact]
        public void ABranchIsChosenOnceAndTheMarkerShowsIt()
        {
            PlayerPrefs.SetInt("waypoints", 1);
            GameObject fork = null;
            Race.Build(() =>
            {
                fork = Make("fork", null, null, true, typeof(BoxCollider), typeof(checkpoint_elagazas));
                var branches = fork.GetComponent<checkpoint_elagazas>();
                // The two branches mirror each other at x=±50, so either one is a valid pick. The
                // test checks only that the target moved off the fork and then stayed on that
                // pick.
                branches.hova1 = Make("left").transform; branches.hova1.position = new Vector3(-50, 0, 50);
                branches.hova2 = Make("right").transform; branches.hova2.position = new Vector3(50, 0, 50);
                // The marker is tagged so that FindWithTag can reach it in the last assertion.
                var marker = Engine.Prefab("marker"); marker.tag = "waypointmarker";
                branches.waypointmarkerobject = marker.transform;
            });
            // Aiming at the fork itself makes any branch choice visible as a change of target.
            Race.Control.target = fork.transform;
            Race.Enter(fork, Race.Player);
            var chosen = Race.Control.target;
            Assert.NotSame(fork.transform, chosen);
            // Twenty more stays, each followed by a frame, must not switch branches, and the
            // marker must end at the chosen branch's position.
            for (int i = 0; i < 20; i++) { Race.Enter(fork, Race.Player, "OnTriggerStay"); Frames(1); }
            Assert.Same(chosen, Race.Control.target);
            Assert.Equal(chosen.position, GameObject.FindWithTag("waypointmarker").transform.position);
        }

        [Fact]
        public void AStoppedOrWreckedOpponentStaysPut()
        {
            // No race is built here: the opponents are bare objects. After 20 frames, the one with
            // atlagspeed 0 and the one with health 0 must both still be at the origin.
            var target = new GameObject("target").transform;
            target.position = new Vector3(0, 0, 50);
            var stopped = new GameObject("ellenfel1").AddComponent<enemi_traktors>();
            var wrecked = new GameObject("ellenfel2").AddComponent<enemi_traktors>();
            stopped.target = wrecked.target = target;
            stopped.atlagspeed = 0;
            wrecked.health = 0;
            Frames(20);
            Assert.Equal(Vector3.zero, stopped.transform.position);
            Assert.Equal(Vector3.zero, wrecked.transform.position);
        }
    }
}
