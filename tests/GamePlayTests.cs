/*
 * Drives the gameplay scene through the SceneTest helpers and checks GameController from level
 * start to finish: which objects and texts a level loads, the intro timing, the HUD clock and its
 * pauses, failing, completing, unlocking, the menu buttons and id wrapping. Each test calls Play,
 * which sets StaticVariables.levelId and loads the scene. It then steps simulated time with
 * Do("wait ...") and reads objects back by name through Active, Get and Main. Per-level arrays on
 * GameController are read at index level minus one, so level 3 uses index 2. The base constructor
 * clears PlayerPrefs and static state, so a test that needs stored cash or unlocked levels must
 * set them before Play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Utility;
using Xunit;

public class GamePlayTests : SceneTest
{
	[Fact]
	public void LevelStartShowsOnlyItsLevelThenTheIntroThenThePanel()
	{
		// Set before Play so the value is already in place when the scene loads.
		StaticVariables.WeaponId = 2;
		Play(3);
		GameController main = Main;
		// Only level 3's four object groups should be active, and level 1's groups are checked as
		// absent.
		Assert.True(Active("Environment3") && Active("Level3") && Active("LevelProp3") && Active("LevelEnemies3"));
		Assert.False(Active("Environment1") || Active("Level1") || Active("LevelProp1") || Active("LevelEnemies1"));
		// Index 2 is level 3 minus one, and the player must spawn exactly on that level's start
		// position.
		Assert.Equal(main.PlayerPositions[2].transform.position, main.FPSPlayer.transform.position);
		Assert.True(main.LevelGuns[2].GetComponent<WeaponBehavior>().haveWeapon);
		Assert.Equal(main.FirstObjectives[2], main.ObjectiveText.text);
		Assert.Equal(main.LiveObjTextsStart[2], main.LiveObjText.text);
		Assert.Equal(main.CutSceneTexts[2], main.CutSceneText.text);
		// The level number is zero-padded to two digits.
		Assert.Equal("03", main.LevelNo.text);
		// The audio briefing is checked 1.1 seconds in, once the intro has had time to start it.
		Do("wait 1.1");
		Assert.Equal(main.AudioBriefings[2], main.CutSceneInst.GetComponent<AudioSource>().lastPlayed);
		// At 6.6 seconds the objective panel must still be hidden, and by 7.6 seconds it must
		// show, so the intro ends between those times. Play's pastIntro wait of 7.5 seconds falls
		// inside this window.
		Do("wait 5.5");
		Assert.False(Active("ObjectivePanelFPS") || Active("FPSCombinedObjects"));
		Do("wait 1");
		Assert.True(Active("ObjectivePanelFPS") && Active("FPSCombinedObjects"));
		Assert.False(Active("StartAnimation3") || Active("CutSceneInst"));
		Do("click OkButtonFPSObjectivePanel");
		// The clock is sampled after OK, so the next second of play should take about one second
		// off TargetTime[2], with 0.05 tolerance for frame steps.
		float left = main.TargetTime[2];
		Do("wait 1");
		Assert.True(Active("DirectionArrow") && !Active("ObjectivePanelFPS"));
		Assert.InRange(left - main.TargetTime[2], 0.95f, 1.05f);
	}

	[Fact]
	public void SkippingTheIntroEndsItEarly()
	{
		Play(1);
		// Skipping at 2 seconds should bring the panel up 1.6 seconds later, well before the
		// normal 6.6 to 7.6 second end.
		Do("wait 2", "click AnimationSkipButtonPressed", "wait 1.6");
		Assert.True(Active("ObjectivePanelFPS") && Active("FPSCombinedObjects") && Active("DirectionArrow"));
		Assert.False(StaticVariables.AnimationON || Active("StartAnimation1") || Active("AnimationSkipButton"));
		// Waiting past the normal intro length checks that the skipped intro does not set
		// AnimationON again.
		Do("wait 6");
		Assert.False(StaticVariables.AnimationON);
	}

	[Fact]
	public void HudShowsTheClockHealthAndAmmoAndTheClockStopsUnderPanels()
	{
		Play(1, true);
		GameController main = Main;
		// 75.5 seconds shows as 01:15: 75 whole seconds are one minute and fifteen seconds, and
		// the fraction is dropped.
		main.TargetTime[0] = 75.5f;
		Do("set PlayerHealth 40", "set AmmoText 12/30");
		Assert.Equal("01:15", main.TimeTextFPS.text);
		Assert.Equal("40", main.HealthText.text);
		// Health 40 fills 0.4 of the bar, which matches health over 100, compared to three decimal
		// places.
		Assert.Equal(0.4f, main.HealthBar.fillAmount, 3);
		Assert.Equal("12/30", main.AmmoText.text);
		Assert.Equal("01", main.LevelID.text);
		Assert.Equal(0.2f, main.BGMusic.volume);
		// While each panel is active it must freeze the clock and hide the timer panel and the FPS
		// button. Each panel is closed before the next, so only one is tested at a time.
		foreach (GameObject panel in new[] { main.MissionBriefPanel, main.RateUsDialog, main.ObjectivePanelFPS })
		{
			panel.SetActive(true);
			float left = main.TargetTime[0];
			Do("wait 2");
			Assert.Equal(left, main.TargetTime[0]);
			Assert.False(Active("TimePanelFPS") || Active("FPSButton1"));
			panel.SetActive(false);
		}
		// Once the panels have been shown, the music stays lowered at 0.05 even with all three
		// closed.
		Assert.Equal(0.05f, main.BGMusic.volume);
	}

	[Fact]
	public void PauseStopsTimeAndResumeReturnsIt()
	{
		Play(1, true);
		float left = Main.TargetTime[0];
		// Pausing must hold TargetTime still through two seconds of waiting.
		Do("click PauseButtonPressedFPS", "wait 2");
		Assert.True(Active("PauseScreenFPS"));
		Assert.Equal(left, Main.TargetTime[0]);
		Do("click ResumeButtonPressedFPS", "wait 1");
		Assert.False(Active("PauseScreenFPS"));
		// After resume the clock runs again, so one second later it is below the paused value.
		Assert.True(Main.TargetTime[0] < left);
		// Calling the handlers directly checks the global time scale: 0 while paused and 1 after
		// resume.
		Main.PauseButtonPressed();
		Assert.Equal(0f, Time.timeScale);
		Main.ResumeButtonPressed();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TimeOverFailsTheLevel()
	{
		Play(1, true);
		// With a hundredth of a second left, the clock runs out early in the two-second wait.
		Main.TargetTime[0] = 0.01f;
		Do("wait 2");
		Assert.True(StaticVariables.LevelFailed && Active("LevelFailDialog"));
		Assert.Equal("Time Over...", Get<FailTextChanger>().Title.text);
		Assert.False(Active("LevelEnemies1") || Active("DirectionArrow"));
		// On failure the camera switches from SmoothFollow to SmoothFollowNew, aimed at the
		// level's fail camera point at distance 6.
		var follow = Get<SmoothFollowNew>();
		Assert.True(follow.enabled && !Get<SmoothFollow>().enabled);
		Assert.Equal(GameObject.Find("PlayerCamLevelFail1").transform, follow.target);
		Assert.Equal(6f, follow.distance);
	}

	[Theory]
	[InlineData("PlayerDead", "Wasted...")]
	[InlineData("ShotTheSquadMember", "Wrong Target...")]
	[InlineData("FailedForTimeOver", "Time Over...")]
	public void FailTextFollowsTheCause(string cause, string title)
	{
		Play(1, true);
		// ShotTheSquadMember is true in every case except PlayerDead. For FailedForTimeOver, both
		// flags are true and the title must still read Time Over..., so the time-over cause wins.
		// The FPS player stays active unless the player died.
		Do("set ShotTheSquadMember " + (cause != "PlayerDead"), "set " + cause + " true", "set LevelFailed true", "wait 2");
		Assert.Equal(title, Get<FailTextChanger>().Title.text);
		Assert.Equal(cause != "PlayerDead", Active("FPSPlayer"));
	}

	[Fact]
	public void KillingAllGuardsMovesTheLevelOn()
	{
		Play(2, true);
		GameController main = Main;
		// Level 2 needs three kills: two leave GaurdsEliminated false, and the third sets it.
		Do("set KilledEnemyGuards 2", "wait 1");
		Assert.False(StaticVariables.GaurdsEliminated);
		Do("set KilledEnemyGuards 3", "wait 1.1");
		Assert.True(StaticVariables.GaurdsEliminated && Active("ObjectivePanelFPS"));
		Assert.Equal(main.AllGuardsEliminatedTexts[1], main.ObjectiveTextFPS.text);
		Assert.Equal(main.LiveObjTextEnemyEliminated[1], main.LiveObjText.text);
		// Eliminating the guards moves ParkingCounter to 1 and plays the level's entry from
		// AudioBriefings_B.
		Assert.Equal(1, StaticVariables.ParkingCounter);
		Assert.Equal(main.AudioBriefings_B[1], main.AudioMBSource_B.lastPlayed);
		// ActivateEnemies should enable each guard's AI and NPCAttack and show its third child,
		// checked here on Guard3.
		main.ActivateEnemies();
		GameObject guard = GameObject.Find("Guard3");
		Assert.True(guard.GetComponent<AI>().enabled && guard.GetComponent<NPCAttack>().enabled && guard.transform.GetChild(2).gameObject.activeSelf);
	}

	[Fact]
	public void CompletingAddsTheCashOnceUnlocksAndEndsWithTheDialogs()
	{
		// Level 1 unlocked and 50 cash are stored before load. Completing level 1 adds 100 and
		// unlocks level 2, giving 150 and 2.
		PlayerPrefs.SetInt(StaticVariables.LevelPrefs, 1);
		PlayerPrefs.SetInt(StaticVariables.Cash, 50);
		Play(1, true);
		Do("set LevelComplete true");
		Assert.Equal(150, PlayerPrefs.GetInt(StaticVariables.Cash));
		Assert.Equal(2, PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
		Do("wait 2");
		Assert.True(Active("EndAnimation1") && Active("HackingTerminalInst") && !Active("AnimationSkipButton"));
		Assert.Equal("Happy", GameObject.Find("Civilian").GetComponent<Animator>().runtimeAnimatorController.name);
		// The dialog has no fixed arrival time, so this polls in 0.05 second steps until it
		// appears.
		while (!Active("LevelCompleteDialog"))
			Do("wait 0.05");
		Do("wait 0.05");
		Assert.True(Active("RateUsDialog"));
		// The award counts up on screen, from 10 just after the dialog to 100 a second later.
		Assert.Equal("10", Text("CashAward"));
		Do("wait 1");
		Assert.Equal("100", Text("CashAward"));
		// Checking again after the count-up shows the cash and the unlock were stored once, not
		// again as the award counted.
		Assert.Equal(150, PlayerPrefs.GetInt(StaticVariables.Cash));
		Assert.Equal(2, PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
	}

	[Theory]
	[InlineData(1, 3, 3)]
	[InlineData(7, 7, 8)]
	[InlineData(8, 8, 8)]
	public void OnlyTheNewestLevelBelowEightUnlocks(int level, int unlocked, int after)
	{
		Play(1);
		PlayerPrefs.SetInt(StaticVariables.LevelPrefs, unlocked);
		StaticVariables.levelId = level;
		// LevelUnlock is called after levelId is overridden, so the loaded level 1 plays no part.
		// The cases show that only the newest unlocked level raises the count, and never past 8:
		// level 1 with 3 unlocked stays 3, level 7 with 7 becomes 8, and level 8 stays 8.
		Main.LevelUnlock();
		Assert.Equal(after, PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
	}

	[Fact]
	public void DialogAndMenuButtons()
	{
		Play(1);
		GameController main = Main;
		// The next level button leads to weapon selection and marks the game as restarted.
		main.NextLevelButton();
		Assert.Equal("WeaponSelection", SceneManager.requested);
		Assert.True(StaticVariables.ReStarted);
		// requested is cleared before each handler, so a value left by the previous handler cannot
		// pass the check.
		foreach (System.Action restart in new System.Action[] { main.PauseRestartButton, main.LevelFailRestart, main.LevelSuccessRestart })
		{
			SceneManager.requested = null;
			restart();
			Assert.Equal("GamePlay", SceneManager.requested);
		}
		foreach (System.Action home in new System.Action[] { main.PauseHomeButton, main.LevelFailHome, main.LevelSuccessHome })
		{
			SceneManager.requested = null;
			home();
			Assert.Equal("MainMenu", SceneManager.requested);
		}
		SceneManager.requested = null;
		main.RateUsDialog.SetActive(true);
		main.RateUsDialogRateUSPressed();
		Assert.False(main.RateUsDialog.activeSelf);
		main.RateUsDialog.SetActive(true);
		main.RateUsDialogLaterPressed();
		Assert.False(main.RateUsDialog.activeSelf);
		// OK on the mission brief closes it and shows the direction arrow, and the plain OkButton
		// also shows the arrow.
		main.MissionBriefPanel.SetActive(true);
		main.MissionBriefPanelOkButton();
		Assert.True(!main.MissionBriefPanel.activeSelf && main.DirectionArrow.activeSelf);
		main.DirectionArrow.SetActive(false);
		main.OkButton();
		Assert.True(main.DirectionArrow.activeSelf);
	}

	[Fact]
	public void RestartFromPauseRunsTheNewLevel()
	{
		Play(1, pastIntro: true);
		// Pause sets the time scale to 0, so the objective panel showing within 8 seconds proves
		// the restarted level runs in normal time.
		Do("click PauseButtonPressedFPS", "click PauseRestartButton", "wait 8");
		Assert.True(Active("ObjectivePanelFPS"));
	}

	[Fact]
	public void LevelAndCharacterIdsWrapRound()
	{
		Play(1);
		// Level ids wrap from 10 to 1 and then count on to 2. Character ids wrap from 4 to 0 and
		// then go to 1.
		StaticVariables.levelId = 10;
		Main.ChangeLevelID();
		Assert.Equal(1, StaticVariables.levelId);
		Main.ChangeLevelID();
		Assert.Equal(2, StaticVariables.levelId);
		StaticVariables.CharachterId = 4;
		Main.ChangeCharacterID();
		Assert.Equal(0, StaticVariables.CharachterId);
		Main.ChangeCharacterID();
		Assert.Equal(1, StaticVariables.CharachterId);
	}
}
