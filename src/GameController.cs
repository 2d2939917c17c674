using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;


public class GameController : MonoBehaviour
{

	//Setting limits for level ID here.
	[Header("Testing Level ID:")]
	[Tooltip("Level Id, Only to Test in Unity Editor.")]
	[Range(1, 8)] //only to change the slider Value Here from Inspector. 
	public int TestingLevel_Id;

	public enum SelectWeapon
	{
		Gun,
		ShotGun,
		MP5,
		AK47,
		M4,
		Sniper

	};
	 
	public SelectWeapon TestingWeapon;

	public GameObject[] LevelEnvironments;


	public GameObject[] PlayerPositions;

	//Common Controls for all levels of FPS here, like FPS controls on playerprefab etc.
	public GameObject[] FPSObjects;
	public GameObject[] FPSControls;

	public GameObject FPSPlayer, FPSPlayerForBackSwitch;

	public GameObject FPSCombinedObjects, FPSWeaponObject, FirstPersonBody, ThirdPersonActor;

	public GameObject FPSCamera;

	public float[] TargetTime;

	//award cash at the time of successful mission here.
	public int[] LevelAwardCash;

	public Image HealthBar;

	public GameObject Levels, LevelProps, LevelStartAnimations, LevelEndAnimations, LevelEnemies;
	 
	[HideInInspector]
	public GameObject CurrentLevel, CurrentLevelProp, CurrentLevelStartAnimation, CurrentLevelEndAnimation, CurrentLevelEnemies, CurrentlevelCivilians;



	public GameObject LevelCompleteDialog;
	public GameObject LevelFailDialog;
	public GameObject MissionBriefPanel, CutSceneBorder;



	public GameObject MainCamera, DummyCam;
	public GameObject RateUsDialog;
	public GameObject SwitchInst;
	public GameObject CutSceneInst;

	public GameObject HackingTerminalInst;

	public GameObject PauseScreenFPS, ObjectivePanelFPS;

	public GameObject KillCounter, HealthPanel, AmmoPanel, TimePanelFPS, CashPanelFPS;
	public GameObject TimerSniperFPS;
	public GameObject LiveInstPanel;




	public Text ObjectiveText;

	public Text LiveObjText;



	public Text MissionBriefText;

	public Text CutSceneText;

	public Text LevelNo, LevelNoMissionBriefText, CarID, CharacterID, LevelID;


	public Text HealthText;

	public Text AmmoText;

	public Text ObjectiveTextFPS;

	public Text TimeTextFPS;

	public Text TimeTextSniperFPS;



	public Fading Fade;

	public string[] CutSceneTexts;

	public string[] FirstObjectives;

	public string[] AllGuardsEliminatedTexts;

	public string[] LiveObjTextsStart;

	public string[] LiveObjTextEnemyEliminated;

	bool ForOnce, ForOnceOnly;

	public GameObject[] FPSButtons;

	public GameObject DirectionArrow;
	public GameObject[] LevelGuns;

	public GameObject AnimationSkipButton;

	[Space(20)]
	public AudioSource AudioMBSource_B;

	public AudioClip[] AudioBriefings;
	public AudioClip[] AudioBriefings_B;
	AudioClip AudioMissionBriefing;
	AudioClip AudioMissionBriefing_B;

	public AudioSource BGMusic;

	public float[] AnimationWaits;

	public float[] AnimationWaitsEnd;

	//NPCs
	[Space(20)]
	public GameObject MrPresident;


	static GameController instance = null;

	public static GameController Instance
	{

		get
		{

			if (instance == null)
			{
				instance = GameObject.Find("GameController").GetComponent<GameController>();
			}
			return instance;
		}

	}



	void Awake()
	{
		for (int i = 0; i < LevelEnvironments.Length; i++)
		{
			LevelEnvironments[i].SetActive(false);


		}

		#if UNITY_EDITOR
		//only to test different levels & weapons here in Unity.
		StaticVariables.levelId = TestingLevel_Id;
		WeaponBehavior.CurrGunType = TestingWeapon.ToString();
		if (TestingWeapon == SelectWeapon.Gun)
		{
			StaticVariables.WeaponId = 0;
		}
		else if (TestingWeapon == SelectWeapon.ShotGun)
		{
			StaticVariables.WeaponId = 1;
		}
		else if (TestingWeapon == SelectWeapon.MP5)
		{
			StaticVariables.WeaponId = 2;
		}
		else if (TestingWeapon == SelectWeapon.AK47)
		{
			StaticVariables.WeaponId = 3;
		}
		else if (TestingWeapon == SelectWeapon.M4)
		{
			StaticVariables.WeaponId = 4;
		}
		else if (TestingWeapon == SelectWeapon.Sniper)
		{
			StaticVariables.WeaponId = 5;
		}
		//only to test different levels & weapons here.
		#endif

		SetAnimations();//this game Object is permanent at scene, so do not need to include in below code.
		LevelEnvironments[StaticVariables.levelId - 1].SetActive(true);

		ActivatePlayer();

		SetStartingObjectiveText();

		DummyCam.SetActive(false);
		AudioMissionBriefing = AudioBriefings[StaticVariables.levelId - 1];
		AudioMissionBriefing_B = AudioBriefings_B[StaticVariables.levelId - 1];
		StaticVariables.Reset();

		ActivateLevel();

		DirectionArrow.SetActive(false);


	}

	void Start()
	{
		Time.timeScale = 1f;
		StartCoroutine(LevelStartCoRoutine());
	}

	IEnumerator LevelStartCoRoutine()
	{
		
		ThirdPersonActorActive();

		StaticVariables.AnimationON = true;
		DirectionArrow.SetActive(false);
		CurrentLevelStartAnimation.SetActive(true);
		FPSCamera.GetComponent<SmoothMouseLook>().enabled = false;
		yield return new WaitForSeconds(1f);
		CutSceneInst.SetActive(true);
		CutSceneInst.GetComponent<AudioSource>().PlayOneShot(AudioMissionBriefing);
		yield return new WaitForSeconds(AnimationWaits[StaticVariables.levelId - 1]);

		Fade.BeginFade(1);
		yield return new WaitForSeconds(1f);
		StaticVariables.AnimationON = false;
		CurrentLevelStartAnimation.SetActive(false);
		DirectionArrow.SetActive(true);
		FPSCamera.GetComponent<SmoothMouseLook>().enabled = true;
		ThirdPersonActorDeActivate();
		CutSceneInst.SetActive(false);
		FPSCombinedObjects.SetActive(true);
		ObjectivePanelFPS.SetActive(true);
		Fade.BeginFade(-1);
	}

	public void AnimationSkipButtonPressed()
	{
		StaticVariables.CoRoutineStopped = true;
		StopAllCoroutines();
		StartCoroutine(AnimationSkipCoRoutine());
	}

	IEnumerator AnimationSkipCoRoutine()
	{
		Fade.BeginFade(1);
		yield return new WaitForSeconds(1.5f);
		CurrentLevelStartAnimation.SetActive(false);
		FPSCamera.GetComponent<SmoothMouseLook>().enabled = true;
		ThirdPersonActorDeActivate();
		CutSceneInst.SetActive(false);
		StaticVariables.AnimationON = false;
		FPSCombinedObjects.SetActive(true);
		DirectionArrow.SetActive(true);
		ObjectivePanelFPS.SetActive(true);
		Fade.BeginFade(-1);

	}

	public void ThirdPersonActorActive()
	{
		FPSWeaponObject.SetActive(false);
		FirstPersonBody.SetActive(false);
		ThirdPersonActor.SetActive(true);
	}

	public void ThirdPersonActorDeActivate()
	{
		FPSWeaponObject.SetActive(true);
		FirstPersonBody.SetActive(true);
		ThirdPersonActor.SetActive(false);
	}

	public void ActivateEnemies()
	{
		for (int i = 0; i < StaticVariables.TotalEnemyGuards; i++)
		{
			CurrentLevelEnemies.transform.GetChild(i).gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
			CurrentLevelEnemies.transform.GetChild(i).gameObject.GetComponent<AudioSource>().enabled = true;
			CurrentLevelEnemies.transform.GetChild(i).gameObject.GetComponent<AI>().enabled = true;
			CurrentLevelEnemies.transform.GetChild(i).gameObject.GetComponent<CharacterDamage>().enabled = true;
			CurrentLevelEnemies.transform.GetChild(i).gameObject.GetComponent<NPCAttack>().enabled = true;
			CurrentLevelEnemies.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(true);

		}
	}

	void Update()
	{
		DisplayRightUI();

		AllEnemyEliminatedCheck();

		LevelFailCheck();

		LevelSuccessCheck();

	}

	public void AllEnemyEliminatedCheck()
	{
		if (StaticVariables.TotalEnemyGuards == StaticVariables.KilledEnemyGuards && !ForOnce)
		{     
			ForOnce = true;
			StaticVariables.GaurdsEliminated = true;
			LiveObjText.text = LiveObjTextEnemyEliminated[StaticVariables.levelId - 1];
			ObjectiveTextFPS.text = AllGuardsEliminatedTexts[StaticVariables.levelId - 1];
			ObjectivePanelFPS.SetActive(true);
			StaticVariables.ParkingCounter++;
			StartCoroutine(PlayMissionBriefing_B());
		}
	}

	IEnumerator PlayMissionBriefing_B()
	{
		yield return new WaitForSeconds(1f);
		AudioMBSource_B.PlayOneShot(AudioMissionBriefing_B);
	}

	
	public void ParkingCounterIncrement()
	{
		StaticVariables.ParkingCounter++;
		DirectionArrow.SetActive(true);
	}

	
	IEnumerator FPSLevelCompleteSub()
	{
		yield return new WaitForSeconds(2f);

		if (!StaticVariables.LevelFailed)
		{
			StaticVariables.LevelComplete = true;
		}
	}

		public void OkButtonFPSObjectivePanel()
		{
			DirectionArrow.SetActive(true);
			ObjectivePanelFPS.SetActive(false);
		}

    
	public void FPSPlayerON()
	{

		FPSCombinedObjects.SetActive(true);
		FPSPlayer.SetActive(true);

	}

	public void FPSPlayerOFF()
	{
		for (int i = 0; i < FPSObjects.Length; i++)
		{
			FPSObjects[i].SetActive(false);
		}

		FPSCombinedObjects.SetActive(false);
	}

	public void FPSControlsON()
	{
		for (int i = 0; i < FPSControls.Length; i++)
		{
			FPSControls[i].SetActive(true);
		}
	}

	public void FPSControlsOFF()
	{
		for (int i = 0; i < FPSControls.Length; i++)
		{
			FPSControls[i].SetActive(false);
		}
	}
	public void ChangeLevelID()
	{
		if (StaticVariables.levelId == Levels.transform.GetChildCount())
		{
			StaticVariables.levelId = 1;

		}
		else
		{
			StaticVariables.levelId++;
		}
	}

	public void ChangeCharacterID()
	{
		if (StaticVariables.CharachterId == 4)
		{
			StaticVariables.CharachterId = 0;
		}
		else if (StaticVariables.CharachterId < 4)
		{
			StaticVariables.CharachterId++;
		}
	}

	public void ChangeCarID()
	{
		
	}

	public void LevelFailCheck()
	{
		if (TargetTime[StaticVariables.levelId - 1] <= 0 && !StaticVariables.LevelComplete && !StaticVariables.OneTime3)
		{
			StaticVariables.LevelFailed = true;
			StaticVariables.FailedForTimeOver = true;
			FPSPlayerForBackSwitch.GetComponent<FPSPlayer>().invulnerable = true;
			StaticVariables.OneTime3 = true;

		}

		if (StaticVariables.LevelFailed && !StaticVariables.LevelComplete && !StaticVariables.OneTime2)
		{
			StartCoroutine(LevelFailSub());
			CommonControlsFPSOFF();
			StaticVariables.OneTime2 = true;
		}

	}

	IEnumerator LevelFailSub()
	{
		Fade.BeginFade(1);
		yield return new WaitForSeconds(1.5f);
		DirectionArrow.SetActive(false);
		if (StaticVariables.PlayerDead)
		{
			FPSPlayerForBackSwitch.SetActive(false);
		}

		if (StaticVariables.FailedForTimeOver)
		{
			CurrentLevelEnemies.SetActive(false);
		}
		Fade.BeginFade(-1);
		LevelFailDialog.SetActive(true);
	}

	public void LevelSuccessCheck()
	{
		if (StaticVariables.LevelComplete && !StaticVariables.OneTime)
		{

			AwardCash();
			LevelUnlock();
			StartCoroutine(LevelCompleteSubFPS());
			StaticVariables.OneTime = true;

		}
	}

	IEnumerator LevelCompleteSubFPS()
	{

		StaticVariables.LevelCompleteInFPSMode = true;
		DirectionArrow.SetActive(false);
		
		Fade.BeginFade(1);
		yield return new WaitForSeconds(1.5f);

 		StaticVariables.CivilAnimHappy = true;

		ThirdPersonActorActive();
		ThirdPersonActor.SetActive(false);//only need to know if third person model is correct.
		HackingTerminalInst.SetActive(true);
		FPSCamera.GetComponent<SmoothMouseLook>().enabled = false;

		//level tems check here.
		if (StaticVariables.levelId == 3 || StaticVariables.levelId == 4 || StaticVariables.levelId == 5
			|| StaticVariables.levelId == 6 || StaticVariables.levelId == 7)
		{
			LevelEnvironments[StaticVariables.levelId - 1].SetActive(false);
		}


		if (StaticVariables.levelId == 8)
		{
			MrPresident.SetActive(false);
		}

		StaticVariables.AnimationON = true;
		DirectionArrow.SetActive(false);
		CurrentLevelEndAnimation.SetActive(true);

		Fade.BeginFade(-1);
		
		yield return new WaitForSeconds(AnimationWaitsEnd[StaticVariables.levelId - 1]);

		Fade.BeginFade(1);
		yield return new WaitForSeconds(1.5f);
		CurrentLevelEndAnimation.SetActive(false);
		StaticVariables.AnimationON = false;


		//level tems check here.
		if (StaticVariables.levelId == 3 || StaticVariables.levelId == 4 || StaticVariables.levelId == 5
			|| StaticVariables.levelId == 6 || StaticVariables.levelId == 7)
		{
			LevelEnvironments[StaticVariables.levelId - 1].SetActive(true);
		}

		HackingTerminalInst.SetActive(false);
		FPSCamera.GetComponent<SmoothMouseLook>().enabled = true;

		yield return new WaitForSeconds(0.5f);
		Fade.BeginFade(-1);

		LevelCompleteDialog.SetActive(true);

		RateUsDialog.SetActive(true);

	}

	public void LevelUnlock()
	{

		if (StaticVariables.levelId == PlayerPrefs.GetInt(StaticVariables.LevelPrefs) && StaticVariables.levelId < 8)
		{
			PlayerPrefs.SetInt(StaticVariables.LevelPrefs, PlayerPrefs.GetInt(StaticVariables.LevelPrefs) + 1);
		}


	}

	string ToHourseMinutesSeconds(float seconds)
	{

		float secs = seconds % 60;
		int min = (int)seconds / 60;

		return ToDualDigit(min) + ":" + ToDualDigit((int)secs);

	}

	string ToMinutesSeconds(float seconds)
	{

		float secs = seconds % 60;
		int min = (int)seconds / 60;

		if (!ToDualDigit((int)secs).Equals("00"))
		{
			return ToDualDigit(min) + "Min, " + ToDualDigit((int)secs) + "Sec";
		}
		else
		{
			return ToDualDigit(min) + "Minutes";
		}

	}

	string ToDualDigit(int value)
	{

		if (value < 10)
		{
			return "0" + value;
		}
		else
		{
			return string.Empty + value;
		}
	}


	/// <summary>
	/// Animation Related stuff Start
	/// </summary>

	public void SetAnimations()
	{
		CurrentLevelStartAnimation = LevelStartAnimations.transform.GetChild(StaticVariables.levelId - 1).gameObject;
		CurrentLevelEndAnimation = LevelEndAnimations.transform.GetChild(StaticVariables.levelId - 1).gameObject;
	}

	//Ui Display Manger (Display UI for FPS mode here).
	public void DisplayRightUI()
	{
		LevelID.text = ToDualDigit(StaticVariables.levelId);

		//For Cutscene turning on & aff stuff here.
		if (StaticVariables.AnimationON)
		{
			AnimationSkipButton.SetActive(!StaticVariables.LevelComplete);
			MainCamera.GetComponent<Camera>().farClipPlane = 1f;
		}
		else
		{
			AnimationSkipButton.SetActive(false);
			MainCamera.GetComponent<Camera>().farClipPlane = 400;
		}

		if (StaticVariables.AnimationON || ObjectivePanelFPS.activeInHierarchy)
		{
			BGMusic.volume = 0.05f;
		}
		else
		if (!StaticVariables.AnimationON && !ObjectivePanelFPS.activeInHierarchy)
		{
			BGMusic.volume = 0.2f;
		}

		//for health bar here.
		HealthBar.fillAmount = StaticVariables.PlayerHealth / 100f;
		HealthText.text = StaticVariables.PlayerHealth.ToString();
		AmmoText.text = StaticVariables.AmmoText;

		//all timers on time corresponding level
		TimeTextFPS.text = ToHourseMinutesSeconds(TargetTime[StaticVariables.levelId - 1]);
		TimeTextSniperFPS.text = ToHourseMinutesSeconds(TargetTime[StaticVariables.levelId - 1]);
		 

		if (!MissionBriefPanel.activeInHierarchy && !LevelCompleteDialog.activeInHierarchy && !LevelFailDialog.activeInHierarchy
					   && !RateUsDialog.activeInHierarchy && !CurrentLevelStartAnimation.activeInHierarchy &&
					   !CurrentLevelEndAnimation.activeInHierarchy && !PauseScreenFPS.activeInHierarchy && !ObjectivePanelFPS.activeInHierarchy)
		{
			 
			if (!StaticVariables.AnimationON && !StaticVariables.LevelFailed)
			{
				TargetTime[StaticVariables.levelId - 1] -= Time.deltaTime;
			}


			StaticVariables.Paused = false;
			AdNetwork.showAdMob();
			MainCamera.GetComponent<Camera>().enabled = true;
			if (!StaticVariables.LevelComplete && !StaticVariables.LevelFailed)
			{
				for (int i = 0; i < FPSButtons.Length; i++)
				{
					FPSButtons[i].SetActive(true);
				}
				CommonControlsFPSON();
				CutSceneBorder.SetActive(false);
			}
		}

		//else loop which means any of stuff is active so pause or no timer decrement here.
		else 

		if (MissionBriefPanel.activeInHierarchy || LevelCompleteDialog.activeInHierarchy || LevelFailDialog.activeInHierarchy
			   || RateUsDialog.activeInHierarchy || CurrentLevelStartAnimation.activeInHierarchy ||
			   CurrentLevelEndAnimation.activeInHierarchy || PauseScreenFPS.activeInHierarchy ||
			   ObjectivePanelFPS.activeInHierarchy )
		{
			
			StaticVariables.Paused = true;
			for (int i = 0; i < FPSButtons.Length; i++)
			{
				FPSButtons[i].SetActive(false);
			}

			CommonControlsFPSOFF();
			AdNetwork.stopAdMob();

			if (CurrentLevelStartAnimation.activeInHierarchy || CurrentLevelEndAnimation.activeInHierarchy ||
				LevelCompleteDialog.activeInHierarchy || LevelFailDialog.activeInHierarchy)
			{
				
				CutSceneBorder.SetActive(true);
			}
			else
			{
				CutSceneBorder.SetActive(false);
			}
			
		}
	}

	public void CommonControlsFPSON()
	{ 
		LiveInstPanel.SetActive(true);
		KillCounter.SetActive(true);
		HealthPanel.SetActive(true);
		AmmoPanel.SetActive(true);
		TimePanelFPS.SetActive(true);
		CashPanelFPS.SetActive(true);
	 
	}

	public void CommonControlsFPSOFF()
	{
		LiveInstPanel.SetActive(false);
		TimerSniperFPS.SetActive(false);
		TimePanelFPS.SetActive(false);
		CashPanelFPS.SetActive(false);
		KillCounter.SetActive(false);
		HealthPanel.SetActive(false);
		AmmoPanel.SetActive(false);
	}
	 

	public void AwardCash()
	{
		PlayerPrefs.SetInt(
	   StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) +
	   LevelAwardCash[StaticVariables.levelId - 1]);
	}


	/// <summary>
	/// Animation Related stuff ENDS.
	/// </summary>

	//hide all levels, to activate.
	public void ActivateLevel()
	{
		CurrentLevel = Levels.transform.GetChild(StaticVariables.levelId - 1).gameObject;
		CurrentLevel.SetActive(true);

		CurrentLevelProp = LevelProps.transform.GetChild(StaticVariables.levelId - 1).gameObject;
		CurrentLevelProp.SetActive(true);

		CurrentLevelEnemies = LevelEnemies.transform.GetChild(StaticVariables.levelId - 1).gameObject;
		CurrentLevelEnemies.SetActive(true);

		CurrentlevelCivilians = CurrentLevelProp.transform.GetChild(0).gameObject;

		StaticVariables.TotalEnemyGuards = CurrentLevelEnemies.transform.GetChildCount();
	}

	public void ActivatePlayer()
	{
		FPSPlayer.transform.position = PlayerPositions[StaticVariables.levelId - 1].transform.position;
		FPSPlayer.transform.rotation = PlayerPositions[StaticVariables.levelId - 1].transform.rotation;

		LevelGuns[StaticVariables.WeaponId].GetComponent<WeaponBehavior>().haveWeapon = true;
		Debug.Log("Inside Setting Player Position.");
	}

	//to show starting objective when level is loaded.
	public void SetStartingObjectiveText()
	{

		ObjectiveText.text = FirstObjectives[StaticVariables.levelId - 1];
		LiveObjText.text = LiveObjTextsStart[StaticVariables.levelId - 1];
		CutSceneText.text = CutSceneTexts[StaticVariables.levelId - 1];

		LevelNo.text = ToDualDigit(StaticVariables.levelId);
		LevelNoMissionBriefText.text = ToDualDigit(StaticVariables.levelId);
	}

	public void MissionBriefPanelOkButton()
	{
		if (DirectionArrow)
		{
			DirectionArrow.SetActive(true);
		}
		MissionBriefPanel.SetActive(false);
	}

	public void OkButton()
	{
		if (DirectionArrow)
		{
			DirectionArrow.SetActive(true);
		}
	}

	public void RateUsDialogLaterPressed()
	{ 
		RateUsDialog.SetActive(false);
	}
	public void RateUsDialogRateUSPressed()
	{
		Application.OpenURL(AdNetwork.rateUsLink());
		RateUsDialog.SetActive(false);
	}

	public void NextLevelButton()
	{
		AdNetwork.showAdMobInterstitialBackUnity();
	 
		StaticVariables.ReStarted = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("WeaponSelection");
	}

	public void PauseHomeButton()
	{
		StaticVariables.ReStarted = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
	}


	public void PauseRestartButton()
	{
		StaticVariables.ReStarted = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay");
	}

	public void LevelFailRestart()
	{
		AdNetwork.ShowChartBoost();
		StaticVariables.ReStarted = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay");
	}

	public void LevelFailHome()
	{
		StaticVariables.ReStarted = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
	}

	public void LevelSuccessRestart()
	{
		AdNetwork.ShowChartBoost();
		StaticVariables.ReStarted = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay");
	}

	public void LevelSuccessHome()
	{
		AdNetwork.ShowChartBoost();
		StaticVariables.ReStarted = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
	}

	public void PauseButtonPressed()
	{
		AdNetwork.ShowChartBoost();
		Time.timeScale = 0f;
	}

	public void PauseButtonPressedFPS()
	{
		AdNetwork.ShowChartBoost();
		Time.timeScale = 0f;
		PauseScreenFPS.SetActive(true);
	}

	public void ResumeButtonPressedFPS()
	{
		Time.timeScale = 1f;
		PauseScreenFPS.SetActive(false);
	}

	public void ResumeButtonPressed()
	{ 
		Time.timeScale = 1f;
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(2f);
	}
}
