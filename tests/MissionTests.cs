/*
 * Checks the mission zones of the gameplay scene. The player, the car or the first-person player
 * enters a named trigger, and after the screen fade the objective should move on, objects should
 * move and the set of active objects should change. The command "enter X Y" or "exit X Y"
 * simulates X crossing trigger Y, and At reads a named object's world position for placement
 * checks. Most zone effects are checked only after a 1.5 second wait, because they land behind the
 * fade rather than at once.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : SceneTest
{
	/// <summary>
	/// The object is looked up by name on each call, so the position read is the one after a zone
	/// has moved it.
	/// </summary>
	static Vector3 At(string name) => GameObject.Find(name).transform.position;

	[Fact]
	public void OnlyTheCurrentMarkerShowsWhileTheLevelHasTime()
	{
		Play(1);
		Assert.True(Active("Marker1") && !Active("Marker2"));
		// Each increment hides the current marker and shows the next, and once TargetTime reaches
		// 0 no marker shows.
		Do("click ParkingCounterIncrement");
		Assert.True(Active("Marker2") && !Active("Marker1") && Active("DirectionArrow"));
		Main.TargetTime[0] = 0;
		Do("wait 0.05");
		Assert.False(Active("Marker2") || Active("Marker1"));
	}

	[Fact]
	public void OnFootZonesSetTheirTextsAndPositionsAfterTheFadeOnce()
	{
		Play(9);
		GameController main = Main;
		// The text is unchanged right after entry and replaced only after the wait, which shows
		// zone effects are applied after the fade.
		Do("enter Character GetInCar");
		Assert.Equal(main.FirstObjectives[8], main.ObjectiveText.text);
		Do("wait 1.5");
		Assert.Equal("Drive to The Sky Building & Access It's Roof Top Immediatly...", main.ObjectiveText.text);
		// After this sequence ParkingCounter is expected at 2, and the player camera must sit
		// exactly on RoofPosition.
		Do("enter Character GetInCar", "enter Character GetOnRoof", "wait 1.5");
		Assert.Equal(2, StaticVariables.ParkingCounter);
		Assert.Equal(At("RoofPosition"), At("PlayerCamera"));
		Assert.StartsWith("Roof Top Accessed!", main.ObjectiveText.text);
		Do("enter Character ReachFloor", "wait 1.5");
		Assert.Equal(At("FloorPosition"), At("PlayerCamera"));
		Assert.StartsWith("You Are On The Ground Floor..", main.ObjectiveText.text);
		Do("enter Character PickBriefCase", "wait 1.5");
		Assert.StartsWith("Now, Get Back In The Your Car", main.ObjectiveText.text);
		Do("enter Character GetInCarToSteal", "wait 1.5");
		Assert.Equal("Drive To The Service Garage & Sell Out This Car...", main.ObjectiveText.text);
		Do("enter Character SellCar", "wait 1.5");
		Assert.Equal("Car Have Been Sold... Now Pick Up The Cash..", main.ObjectiveText.text);
	}

	[Fact]
	public void ALevelOutsideAZonesTextListKeepsItsText()
	{
		Play(1);
		// Level 1 has no text in these zones' lists, so after entering them the objective keeps
		// level 1's first text.
		Do("enter Character PickBriefCase", "enter Car PickBoss", "enter Car DropAndLeaveCar", "wait 2");
		Assert.Equal(Main.FirstObjectives[0], Main.ObjectiveText.text);
	}

	[Fact]
	public void SwitchToFpsPromptsNearbyThenArmsTheGuards()
	{
		Play(4, true);
		Assert.False(Active("SwitchInst"));
		// A point 14 units along x from the SwitchToFPS zone is close enough to show the prompt
		// after one 0.05 second step.
		GameObject.Find("Character").transform.position = At("SwitchToFPS") + new Vector3(14, 0, 0);
		Do("wait 0.05");
		Assert.True(Active("SwitchInst"));
		Do("enter Character SwitchToFPS", "wait 1.5");
		GameObject guard = GameObject.Find("Guard1");
		// Switching arms each guard: its agent and damage are enabled, its box collider is off,
		// its third child is tagged Target and its second child is shown. The level 4 clock
		// restarts at 90 seconds, with up to 0.1 seconds used during the wait.
		Assert.True(guard.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled && guard.GetComponent<CharacterDamage>().enabled);
		Assert.False(guard.GetComponent<BoxCollider>().enabled);
		Assert.Equal("Target", guard.transform.GetChild(2).tag);
		Assert.True(guard.transform.GetChild(1).gameObject.activeSelf);
		Assert.InRange(Main.TargetTime[3], 89.9f, 90f);
		Assert.StartsWith("Snipe Down All Terrorists", Main.ObjectiveTextFPS.text);
		Assert.True(Active("ObjectivePanelFPS") && Active("FPSPlayer") && !Active("Civilians"));
	}

	[Theory]
	[InlineData("Character", 8.6f, false)]
	[InlineData("Character", 8.6f, true)]
	[InlineData("Car", 3.1f, false)]
	[InlineData("Car", 3.1f, true)]
	[InlineData("FPSPlayer", 1.6f, false)]
	public void FinishPointCompletesUnlessTheLevelFailed(string who, float seconds, bool failed)
	{
		Play(1, true);
		// Each mover has its own delay before completion: 8.6 seconds on foot, 3.1 by car and 1.6
		// in first person. The level must not be complete 0.2 seconds before that delay, and it
		// must be complete at the delay unless LevelFailed was set first.
		Do("set LevelFailed " + failed, "enter " + who + " FinishPoint", "wait " + (seconds - 0.2f));
		Assert.False(StaticVariables.LevelComplete);
		Do("wait 0.2");
		Assert.Equal(!failed, StaticVariables.LevelComplete);
	}

	[Fact]
	public void CarZonesMoveTheMissionOn()
	{
		Play(5, true);
		GameController main = Main;
		Do("enter Car LeaveCar", "wait 1.5");
		// Leaving the car makes the car kinematic, sets the level 5 clock to 10 seconds and starts
		// the cut scene.
		Assert.True(GameObject.Find("Car").GetComponent<Rigidbody>().isKinematic);
		Assert.StartsWith("The Convoy Seems To Be Stopped", main.ObjectiveText.text);
		Assert.Equal(10f, main.TargetTime[4]);
		Assert.True(StaticVariables.AnimationON && Active("StartAnimation5") && Active("CutSceneInst"));
		Do("enter Car PickBoss", "wait 1.5");
		Assert.False(Active("Boss"));
		Assert.StartsWith("Boss Is Very Happy", main.ObjectiveText.text);
		// StayInCar completes the level at once, with no wait.
		Do("enter Car StayInCar");
		Assert.True(StaticVariables.LevelComplete);
	}

	[Fact]
	public void DropAndLeaveCarPlacesTheGangMemberAndTheBriefcase()
	{
		Play(7);
		Do("enter Car DropAndLeaveCar", "wait 1.5");
		Assert.Equal(At("DropPoint"), At("GangMemberTaxi"));
		// The gang member stands exactly on the drop point, and the briefcase is offset from it by
		// 1, 0.3, 1.
		Assert.Equal(At("DropPoint") + new Vector3(1, 0.3f, 1), At("PickBriefCase"));
		Assert.Equal("The Gang Member Is Alert Now ... Get In Shooting Mode Quickly...", Main.ObjectiveText.text);
	}

	[Fact]
	public void RepaintCarWearsTheGoldenBody()
	{
		Play(8);
		Do("enter Car RepaintCar", "wait 1.5");
		// During the repaint the paint camera is on and the garage door collider is off. After 9
		// seconds in all, the car wears GoldenBody and both objects switch back.
		Assert.True(Active("RePaintCam") && !Active("GarageDoorCollider"));
		Do("wait 7.5");
		Assert.Equal("GoldenBody", GameObject.Find("CarBody").GetComponent<Renderer>().materials[0].name);
		Assert.True(Active("GarageDoorCollider") && !Active("RePaintCam"));
		Assert.StartsWith("PAINT JOB COMPLETED", Main.ObjectiveText.text);
	}

	[Fact]
	public void GarageDoorOpensAndClosesAndLeavingTheConvoyFails()
	{
		Play(1);
		var door = GameObject.Find("GarageDoorGate").GetComponent<Animator>();
		// The garage door swaps its animator controller on entry and on exit. Leaving
		// ConvoyPosition fails the level, while entering it does not.
		Do("enter Car GarageDoor");
		Assert.Equal("GarageDoorOpen", door.runtimeAnimatorController.name);
		Do("exit Car GarageDoor");
		Assert.Equal("GarageDoorClose", door.runtimeAnimatorController.name);
		Do("enter Car ConvoyPosition");
		Assert.False(StaticVariables.LevelFailed);
		Do("exit Car ConvoyPosition");
		Assert.True(StaticVariables.LevelFailed);
	}

	[Fact]
	public void FirstPersonDoorsAndTheSwitchBack()
	{
		Play(3, true);
		var door = GameObject.Find("Door").GetComponent<Animator>();
		// The first-person door is checked by animator state: Open on entry and Close on exit.
		Do("enter FPSPlayer Door");
		Assert.Equal("Open", door.currentState);
		Do("exit FPSPlayer Door");
		Assert.Equal("Close", door.currentState);
		Do("enter FPSPlayer SwitchToThirdPerson", "wait 2");
		Assert.False(Active("FPSControl1") || Active("FPSObject1") || Active("FPSCombinedObjects") || Active("WeaponHud1"));
		Assert.Equal("Pick Up The Dealer's BrifCase ...", Main.ObjectiveText.text);
	}

	[Fact]
	public void PickupPointHandsOverToTheCar()
	{
		Play(1, true);
		Do("enter Character PickupPoint");
		// The handover runs in stages. The HUD and marker hide at once and the joystick knob image
		// by 0.2 seconds. By 1.8 seconds the character mesh and player camera are gone and the
		// main camera is on, and the in-car prompt shows by 2.8 seconds.
		Assert.False(Active("Timer") || Active("CashDisplay") || Active("CommonControls") || Active("PickupPointMarker"));
		Do("wait 0.2");
		Assert.False(GameObject.Find("JoyStickKnob").GetComponent<Image>().enabled);
		Do("wait 1.6");
		Assert.False(Active("CharacterMesh1") || Active("PlayerCamera"));
		Assert.True(GameObject.Find("Main Camera").GetComponent<Camera>().enabled);
		Do("wait 1");
		Assert.True(Active("InstCharInCar"));
	}

	[Fact]
	public void WashRoomMovesTheCameraAndAddsTheLevelsCash()
	{
		Play(2, true);
		// The camera reaches FinalCameraPosition2 within 1.9 seconds. At 2.9 seconds the sound
		// plays and cash is still 0, and by 6.9 seconds level 2's 75 has been added.
		Do("enter Character WashRoom", "wait 1.9");
		Assert.Equal(At("FinalCameraPosition2"), At("Main Camera"));
		Do("wait 1");
		Assert.True(Active("WashRoomSound"));
		Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.Cash));
		Do("wait 4");
		Assert.Equal(75, PlayerPrefs.GetInt(StaticVariables.Cash));
		Assert.True(Active("CashAddedPopOver"));
	}

	[Fact]
	public void CutSceneCamerasShowInTurnUnderTheFade()
	{
		Play(1);
		Assert.False(Active("Civilians"));
		// Camera 1 shows at 1 second and camera 2 by 2.1 seconds, under a fade with alpha above
		// 0.9. Camera 3 arrives with the civilians by 4.1 seconds and stays.
		Do("wait 1");
		Assert.True(Active("CutSceneCam1") && !Active("CutSceneCam2"));
		Do("wait 1.1");
		Assert.True(Active("CutSceneCam2") && !Active("CutSceneCam1"));
		Assert.True(Get<Fading>().FadeImage.color.a > 0.9f);
		Do("wait 2");
		Assert.True(Active("CutSceneCam3") && !Active("CutSceneCam2") && Active("Civilians"));
		Do("wait 2");
		Assert.True(Active("CutSceneCam3"));
	}

	[Fact]
	public void ScreenFadesToBlackAndBack()
	{
		Play(1, true);
		Fading fade = Get<Fading>();
		Assert.Equal(0f, fade.FadeImage.color.a);
		// BeginFade(1) darkens the screen and BeginFade(-1) clears it. Alpha is about 0.5 at 0.5
		// seconds, so a full fade takes about one second and settles at exactly 1 or 0.
		fade.BeginFade(1);
		Do("wait 0.5");
		Assert.InRange(fade.FadeImage.color.a, 0.45f, 0.55f);
		Do("wait 0.6");
		Assert.Equal(1f, fade.FadeImage.color.a);
		fade.BeginFade(-1);
		Do("wait 1.1");
		Assert.Equal(0f, fade.FadeImage.color.a);
	}
}
