/*
 * Checks world behaviours that run alongside the mission in the gameplay scene: the crosshair, the
 * cash and kill counters, patrol walking, the police car's stop and restart, footstep volume and
 * objects hidden on given levels. Each test loads a level with Play and steps simulated time
 * before reading component state.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class WorldTests : SceneTest
{
	[Fact]
	public void CrosshairHidesDuringStartAndEndAnimations()
	{
		// The crosshair stays off through the intro, shows by 7.5 seconds and hides again once
		// completion starts the end animation.
		Play(1);
		var crosshair = GameObject.Find("Crosshair").GetComponent<GUITexture>();
		Assert.False(crosshair.enabled);
		Do("wait 7.5");
		Assert.True(crosshair.enabled);
		Do("set LevelComplete true", "wait 2");
		Assert.False(crosshair.enabled);
	}

	[Fact]
	public void CashAndKillCounterDisplays()
	{
		PlayerPrefs.SetInt(StaticVariables.Cash, 250);
		Play(1, true);
		Assert.Equal("250", Text("CashText"));
		Assert.Equal("3", Text("TotalCount"));
		Assert.Equal("0", Text("PickedCount"));
		// The kill counter follows KilledEnemyGuards at once, with no wait.
		Do("set KilledEnemyGuards 1");
		Assert.Equal("1", Text("PickedCount"));
	}

	[Fact]
	public void PatrolsWalkWaypointToWaypointPauseAndLoop()
	{
		// Walker idles at x 0 for about a second, then walks to about x 3.7 to 4 and idles there,
		// and then walks back below 3.7. Patrol pauses at about x 5.7 to 6.
		Play(1);
		Transform walker = GameObject.Find("Walker").transform, patrol = GameObject.Find("Patrol").transform;
		Animator walkerAnim = walker.GetComponent<Animator>();
		Animation patrolAnim = patrol.GetComponent<Animation>();
		Assert.Equal("HumanoidIdle", walkerAnim.currentState);
		Assert.Equal("Idle_Combat_Neck0", patrolAnim.currentState);
		Do("wait 0.9");
		Assert.Equal(0f, walker.position.x);
		Do("wait 1");
		Assert.Equal("HumanoidWalk", walkerAnim.currentState);
		Assert.Equal("Walk", patrolAnim.currentState);
		Assert.InRange(walker.position.x, 1.5f, 2.1f);
		Do("wait 1.5");
		Assert.Equal("HumanoidIdle", walkerAnim.currentState);
		Assert.Equal("Idle_Combat_Shoulders", patrolAnim.currentState);
		Assert.InRange(walker.position.x, 3.7f, 4f);
		Assert.InRange(patrol.position.x, 5.7f, 6f);
		Do("wait 2");
		Assert.Equal("HumanoidWalk", walkerAnim.currentState);
		Assert.True(walker.position.x < 3.7f);
	}

	[Fact]
	public void PoliceCarStopsThenGoesAtThirty()
	{
		Play(1);
		var agent = GameObject.Find("PoliceCar").GetComponent<NavMeshAgent>();
		agent.speed = 12;
		// Suspension disables the agent at speed 0. Between 0.15 and 0.25 seconds later it
		// restarts with speed 30 and acceleration 15.
		Get<CollisionSCRIPTwithoutNavmesh>().PoliceCarAgentSuspension();
		Assert.False(agent.enabled);
		Assert.Equal(0f, agent.speed);
		Do("wait 0.15");
		Assert.False(agent.enabled);
		Do("wait 0.1");
		Assert.True(agent.enabled);
		Assert.Equal(30f, agent.speed);
		Assert.Equal(15f, agent.acceleration);
	}

	[Fact]
	public void FootstepVolumeFollowsSpeed()
	{
		Play(1);
		// A velocity of 3, 0, 4 has speed 5, which gives footstep volume 1.
		GameObject.Find("Pedestrian").GetComponent<Rigidbody>().velocity = new Vector3(3, 0, 4);
		Do("wait 0.05");
		Assert.Equal(1f, GameObject.Find("Pedestrian").GetComponent<AudioSource>().volume, 3);
	}

	[Theory]
	[InlineData(5, false)]
	[InlineData(1, true)]
	public void BusHiddenOnLevelFiveAndBriefcaseOnItsFirstFrame(int level, bool bus)
	{
		// Of the two levels checked, the bus is hidden only on level 5, and the enemy briefcase is
		// hidden on load in both.
		Play(level);
		Assert.Equal(bus, Active("TrafficBus"));
		Assert.False(Active("EnemyBriefCase"));
	}
}
