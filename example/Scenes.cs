// The objects each scene holds, with the scripts on them and their inspector values set, as the
// host builds them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Every behaviour of the scene built last, in the order added.</summary>
	public static readonly List<Behaviour> Behaviours = new List<Behaviour>();

	/// <summary>
	/// Five names, one for each of the objects Charachter0 to Charachter4 built below, in the same
	/// order; InfoChange gets this same array.
	/// </summary>
	public static readonly string[] CharachterNames = { "Jack", "Marco", "Viktor", "Sam", "Rico" };

	/// <summary>
	/// The list is emptied before the switch, so an unknown name returns false with nothing listed;
	/// "GamePlayNew" and "GamePlay" build the same objects.
	/// </summary>
	public static bool Build(string scene)
	{
		Behaviours.Clear();
		switch (scene)
		{
			case "CharacterSelection": CharacterSelection(); return true;
			case "LevelSelection": LevelSelection(); return true;
			case "GamePlayNew":
			case "GamePlay": GamePlay(); return true;
			default: return false;
		}
	}

	/// <summary>The trigger zones each level holds, in child order: child 8 is the briefcase, moved on a drop.</summary>
	public static readonly string[] Zones = { "GetInCar", "GetInCarToSteal", "LeaveCar", "PickBoss", "DropAndLeaveCar", "RepaintCar",
		"StayInCar", "SwitchToFPS", "PickBriefCase", "GetOnRoof", "ReachFloor", "SellCar", "SwitchToThirdPerson", "FinishPoint",
		"Door", "GarageDoor", "ConvoyPosition", "PickupPoint", "WashRoom" };

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		// Deactivating a fresh object calls no OnDisable, since no behaviour on it has woken yet;
		// without a tag argument the object stays "Untagged".
		g.SetActive(active);
		if (tag != null)
			g.tag = tag;
		return g;
	}

	static T Add<T>(GameObject g) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		// Only Behaviour components enter the list, so Transform, Rigidbody and Renderer are never
		// listed; the order of Add calls is the order that the host's click search and text
		// listing follow.
		if (c is Behaviour b)
			Behaviours.Add(b);
		return c;
	}

	static GameObject At(string name, GameObject parent, float x, float z)
	{
		GameObject g = Obj(name, parent);
		// Every placed object stands at y 0; only x and z come from the caller.
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	/// <summary>
	/// Names are numbered from 1: Objs("FPSObject", 2) gives FPSObject1 and FPSObject2, each under
	/// the given parent.
	/// </summary>
	static GameObject[] Objs(string name, int count, GameObject parent = null) =>
		Enumerable.Range(1, count).Select(i => Obj(name + i, parent)).ToArray();

	/// <summary>
	/// Ten strings, one per level, with every "#" replaced by the level number: index 2 of
	/// PerLevel("Mission #") is "Mission 3".
	/// </summary>
	static string[] PerLevel(string text) => Enumerable.Range(1, 10).Select(i => text.Replace("#", i.ToString())).ToArray();

	/// <summary>
	/// A bare named asset such as a clip, controller or material, attached to no object and never
	/// listed.
	/// </summary>
	static T Named<T>(string name) where T : Object, new() => new T { name = name };

	/// <summary>
	/// The Text is listed through Add, so Show prints it whenever its object and all its parents
	/// are active.
	/// </summary>
	static Text Label(string name, GameObject parent, string text = "")
	{
		Text t = Add<Text>(Obj(name, parent));
		t.text = text;
		return t;
	}

	/// <summary>
	/// The dialog starts inactive; its label is the child named name + "Text", which stays hidden
	/// with it until the dialog is activated.
	/// </summary>
	static GameObject Dialog(string name, string text, GameObject parent = null)
	{
		GameObject d = Obj(name, parent, false);
		Label(name + "Text", d, text);
		return d;
	}

	static void CharacterSelection()
	{
		var ui = Add<CharachterSelectionUI>(Obj("CharachterSelectionUI"));
		ui.Next = Obj("Next");
		ui.Previous = Obj("Previous");
		// Only Charachter0 starts active; the other four are built inactive.
		ui.Charachters = Enumerable.Range(0, 5).Select(i => Obj("Charachter" + i, null, i == 0)).ToArray();
		ui.CharcterLockedInst = Dialog("CharcterLockedInst", "This Charachter Is Locked... Buy It To Play.");
		ui.Lock = Obj("Lock", null, false);
		ui.PriceTag = Obj("PriceTag", null, false);
		// The price label holds CharacterPrice as text at build time, e.g. "500".
		Label("Price", ui.PriceTag, StaticVariables.CharacterPrice.ToString());
		ui.UnlockButton = Obj("UnlockButton", null, false);
		ui.NotEnoughCashInst = Dialog("NotEnoughCashInst", "Not Enough Cash... Play Levels To Earn More.");
		ui.PlayButton = Obj("PlayButton");
		ui.PauseButton = Obj("PauseButton");
		ui.UpperWatchVideoButton = Obj("UpperWatchVideoButton");
		ui.Loading = Obj("Loading", null, false);

		var info = Add<InfoChange>(Obj("InfoChange"));
		info.Name = Label("CharachterName", null);
		info.Names = CharachterNames;
	}

	static void LevelSelection()
	{
		var locks = Add<LevelLockControl>(Obj("LevelLockControl"));
		// The three arrays are parallel, with index 0 holding level 1: Lock1, "Mission 1" and
		// LevelName1.
		locks.LockImages = Enumerable.Range(1, 10).Select(i => Obj("Lock" + i)).ToArray();
		locks.LevelNames = Enumerable.Range(1, 10).Select(i => "Mission " + i).ToArray();
		locks.LevelNameTexts = Enumerable.Range(1, 10).Select(i => Label("LevelName" + i, null)).ToArray();

		var ui = Add<LevelSelectionUI>(Obj("LevelSelectionUI"));
		ui.LoadingScreen = Obj("LoadingScreen", null, false);
	}

	static void GamePlay()
	{
		GameObject canvas = Obj("Canvas");
		var mainCamera = Obj("Main Camera", null, true, "MainCamera");
		Add<Camera>(mainCamera);
		Add<AudioListener>(mainCamera);
		var fade = Add<Fading>(mainCamera);
		fade.FadeImage = Add<Image>(Obj("FadeImage", canvas));
		// The fade image starts with alpha 0, fully clear.
		fade.FadeImage.color = new Color(0, 0, 0, 0);

		// Tagged "GameController" so that a tag search finds it; its fields are all filled below,
		// before any frame runs Awake.
		var main = Add<GameController>(Obj("GameController", null, true, "GameController"));
		main.Fade = fade;
		main.MainCamera = mainCamera;
		main.DummyCam = Obj("DummyCam");
		main.LevelEnvironments = Objs("Environment", 10);
		// Level i's start point is at x = 1000 × i, e.g. level 3 at (3000, 0, 0), the same band
		// that its zones use below.
		main.PlayerPositions = Enumerable.Range(1, 10).Select(i => At("PlayerPosition" + i, null, 1000 * i, 0)).ToArray();
		// Every level gets a 120 s target time and waits of 5 s and 4 s; only the award grows with
		// the level, 100 × i, so level 10 pays 1000.
		main.TargetTime = Enumerable.Range(1, 10).Select(i => 120f).ToArray();
		main.LevelAwardCash = Enumerable.Range(1, 10).Select(i => 100 * i).ToArray();
		main.AnimationWaits = Enumerable.Range(1, 10).Select(i => 5f).ToArray();
		main.AnimationWaitsEnd = Enumerable.Range(1, 10).Select(i => 4f).ToArray();
		main.AudioBriefings = Enumerable.Range(1, 10).Select(i => Named<AudioClip>("Briefing" + i)).ToArray();
		main.AudioBriefings_B = Enumerable.Range(1, 10).Select(i => Named<AudioClip>("BriefingB" + i)).ToArray();
		main.CutSceneTexts = PerLevel("Mission #: Watch The Briefing Closely...");
		main.FirstObjectives = PerLevel("Mission #: Follow The Arrow To Your Target...");
		main.LiveObjTextsStart = PerLevel("Follow The Arrow...");
		main.AllGuardsEliminatedTexts = PerLevel("All Guards Of Mission # Eliminated... Move On To The Next Target...");
		main.LiveObjTextEnemyEliminated = PerLevel("Guards Eliminated... Move On...");

		// the first-person player, its objects and controls.
		GameObject fps = At("FPSPlayer", null, 0, 0);
		Add<FPSPlayer>(fps);
		Add<Rigidbody>(fps);
		var fpsTrigger = Add<FPSPlayerTrigger>(fps);
		fpsTrigger.Level02EndPos = At("Level02EndPos", null, 2000, 50).transform;
		fpsTrigger.UseTerminal = Named<RuntimeAnimatorController>("UseTerminal");
		// The same first-person object fills both fields.
		main.FPSPlayer = main.FPSPlayerForBackSwitch = fps;
		main.FPSCombinedObjects = Obj("FPSCombinedObjects", null, false);
		main.FPSWeaponObject = Obj("FPSWeaponObject", fps);
		main.FirstPersonBody = Obj("FirstPersonBody", fps);
		main.ThirdPersonActor = Obj("ThirdPersonActor", fps);
		main.FPSCamera = Obj("FPSCamera", fps);
		Add<SmoothMouseLook>(main.FPSCamera);
		main.FPSObjects = Objs("FPSObject", 2, main.FPSCombinedObjects);
		main.FPSControls = Objs("FPSControl", 2, canvas);
		main.FPSButtons = Objs("FPSButton", 2, canvas);
		// Six guns in this order, each a child of the weapon object with its own WeaponBehavior.
		main.LevelGuns = new[] { "Gun", "ShotGun", "MP5", "AK47", "M4", "Sniper" }.Select(n => Obj(n, main.FPSWeaponObject)).ToArray();
		foreach (GameObject gun in main.LevelGuns)
			Add<WeaponBehavior>(gun);
		// Two HUD objects tagged "GUIClone"; nothing here keeps a reference to them, so only a tag
		// search reaches them.
		for (int i = 1; i <= 2; i++)
			Obj("WeaponHud" + i, canvas, true, "GUIClone");

		// the levels: each with its zones, prop, guards and cutscenes.
		main.Levels = Obj("Levels");
		main.LevelProps = Obj("LevelProps");
		main.LevelEnemies = Obj("LevelEnemies");
		main.LevelStartAnimations = Obj("LevelStartAnimations");
		main.LevelEndAnimations = Obj("LevelEndAnimations");
		// Ten levels, each built inactive in every group, so tag and name searches, which skip
		// inactive objects, find a level's parts only after its group is activated.
		for (int i = 1; i <= 10; i++)
		{
			GameObject level = Obj("Level" + i, main.Levels, false);
			for (int z = 0; z < Zones.Length; z++)
			{
				// Zone z of level i sits at x = 1000 × i + 100 × (z + 1): in level 2,
				// PickBriefCase (index 8) is at x 2900. Its tag equals its name, so the host's
				// enter and exit commands reach the zone of the active level.
				GameObject zone = At(Zones[z], level, 1000 * i + 100 * (z + 1), 0);
				zone.tag = Zones[z];
				Add<BoxCollider>(zone);
				Obj(Zones[z] + "Marker", zone);
			}
			// FindChild looks only among direct children, so this finds the Door zone just made
			// and gives it the Animator.
			Add<Animator>(level.transform.FindChild("Door").gameObject);

			GameObject prop = Obj("LevelProp" + i, main.LevelProps, false);
			// Civilians is child 0 of the prop and is active from level 4 on; the Civilian with
			// the Animator is placed under it through GetChild(0).
			Add<CivilAnimChanger>(Obj("Civilians", prop, i > 3)).happyAnimController = Named<RuntimeAnimatorController>("Happy");
			Add<Animator>(Obj("Civilian", prop.transform.GetChild(0).gameObject));
			Obj("Boss", prop, false);
			// The roof, floor and drop points share the level's x and differ only in z: 300, 400
			// and 500.
			At("RoofPosition", prop, 1000 * i, 300);
			At("FloorPosition", prop, 1000 * i, 400);
			At("DropPoint", prop, 1000 * i, 500);

			GameObject enemies = Obj("LevelEnemies" + i, main.LevelEnemies, false);
			// Three guards for each level; their behaviours are added disabled, so the engine
			// calls Awake once their group is active, but neither Start nor Update until a script
			// enables them.
			for (int e = 1; e <= 3; e++)
			{
				GameObject guard = Obj("Guard" + e, enemies);
				Add<UnityEngine.AI.NavMeshAgent>(guard).enabled = false;
				Add<AudioSource>(guard).enabled = false;
				Add<AI>(guard).enabled = false;
				Add<CharacterDamage>(guard).enabled = false;
				Add<NPCAttack>(guard).enabled = false;
				Add<BoxCollider>(guard);
				Obj("Body", guard);
				Obj("Weapon", guard, false);
				Obj("HitBox", guard, false);
			}

			// Each level's start cut-scene: a controller that shares the camera's fade, with three
			// cameras that each carry a 1 s wait.
			GameObject intro = Obj("StartAnimation" + i, main.LevelStartAnimations, false);
			var cuts = Add<AnimationControllerNew>(intro);
			cuts.Fade = fade;
			cuts.FadeDuration = 1f;
			for (int c = 1; c <= 3; c++)
			{
				GameObject cam = Obj("CutSceneCam" + c, intro);
				Add<Camera>(cam);
				Add<AnimationWait>(cam).Animation_Wait = 1f;
			}
			Obj("EndAnimation" + i, main.LevelEndAnimations, false);
		}
		main.MrPresident = Obj("MrPresident");

		// the HUD, panels and dialogs.
		GameObject hud = Obj("HUD", canvas);
		main.ObjectiveText = Label("ObjectiveText", hud);
		main.LevelNo = Label("LevelNo", hud);
		main.LevelID = Label("LevelID", hud);
		main.DirectionArrow = Obj("DirectionArrow", hud);
		main.AnimationSkipButton = Obj("AnimationSkipButton", hud);
		main.LiveInstPanel = Obj("LiveInstPanel", hud);
		main.LiveObjText = Label("LiveObjText", main.LiveInstPanel);
		main.HealthPanel = Obj("HealthPanel", hud);
		main.HealthBar = Add<Image>(Obj("HealthBar", main.HealthPanel));
		main.HealthText = Label("HealthText", main.HealthPanel);
		main.AmmoPanel = Obj("AmmoPanel", hud);
		main.AmmoText = Label("AmmoText", main.AmmoPanel);
		main.TimePanelFPS = Obj("TimePanelFPS", hud);
		main.TimeTextFPS = Label("TimeTextFPS", main.TimePanelFPS);
		main.TimerSniperFPS = Obj("TimerSniperFPS", hud, false);
		main.TimeTextSniperFPS = Label("TimeTextSniperFPS", main.TimerSniperFPS);
		main.CashPanelFPS = Obj("CashPanelFPS", hud);
		// The two CashDisplay behaviours differ by flag: the first shows cash in CashText, the
		// second counts kills through TotalCount and PickedCount.
		var cash = Add<CashDisplay>(main.CashPanelFPS);
		cash.CashDisp = true;
		cash.Cashtext = Label("CashText", main.CashPanelFPS);
		main.KillCounter = Obj("KillCounter", hud);
		var kills = Add<CashDisplay>(main.KillCounter);
		kills.KillCounter = true;
		kills.TotalCount = Label("TotalCount", main.KillCounter);
		kills.PickedCount = Label("PickedCount", main.KillCounter);
		GameObject crosshair = Obj("Crosshair", hud);
		Add<GUITexture>(crosshair);
		Add<CrosshairDisplay>(crosshair);

		// Dialog already gives each panel a first label; MissionBriefText and
		// LevelNoMissionBriefText are added beside it.
		main.MissionBriefPanel = Dialog("MissionBriefPanel", "Mission Brief", canvas);
		main.MissionBriefText = Label("MissionBriefText", main.MissionBriefPanel, "Read The Objective And Press OK.");
		main.LevelNoMissionBriefText = Label("LevelNoMissionBriefText", main.MissionBriefPanel);
		main.ObjectivePanelFPS = Dialog("ObjectivePanelFPS", "Objective", canvas);
		main.ObjectiveTextFPS = Label("ObjectiveTextFPS", main.ObjectivePanelFPS, "Follow The Arrow And Complete The Objectives...");
		main.CutSceneInst = Obj("CutSceneInst", canvas, false);
		Add<AudioSource>(main.CutSceneInst);
		main.CutSceneText = Label("CutSceneText", main.CutSceneInst);
		main.CutSceneBorder = Obj("CutSceneBorder", canvas);
		main.SwitchInst = Dialog("SwitchInst", "Press Switch For Shooting Mode...", canvas);
		main.HackingTerminalInst = Dialog("HackingTerminalInst", "Mission Accomplished...", canvas);
		main.PauseScreenFPS = Dialog("PauseScreenFPS", "Paused", canvas);
		main.RateUsDialog = Dialog("RateUsDialog", "Enjoying The Game? Rate Us!", canvas);
		// Built with Obj rather than Dialog, so it has no default label; FailTextChanger gets the
		// title and description labels instead. It starts inactive.
		main.LevelFailDialog = Obj("LevelFailDialog", canvas, false);
		var failText = Add<FailTextChanger>(main.LevelFailDialog);
		failText.Title = Label("FailTitle", main.LevelFailDialog, "Mission Failed...");
		failText.Desc = Label("FailDesc", main.LevelFailDialog, "Try Again...");
		main.LevelCompleteDialog = Dialog("LevelCompleteDialog", "Mission Complete...", canvas);
		var award = Add<CashAwarded>(main.LevelCompleteDialog);
		award.CashAward = Label("CashAward", main.LevelCompleteDialog);
		award.SpeedMultiplier = 10;

		main.AudioMBSource_B = Add<AudioSource>(Obj("MissionBriefingB"));
		main.BGMusic = Add<AudioSource>(Obj("BGMusic"));

		// the on-foot player and the car.
		GameObject car = At("Car", null, 0, -100);
		GameObject character = At("Character", null, 0, -200);
		// The car and the character sit apart on z, at -100 and -200, outside the level band;
		// CharacterTrigger and CharachterEntryPointTrigger share the character object.
		var onFoot = Add<CharacterTrigger>(character);
		onFoot.CharacterMesh = Objs("CharacterMesh", 2, character);
		onFoot.PlayerSquad = Objs("SquadMember", 2);
		onFoot.PlayerCam = Obj("PlayerCamera", character);
		Add<Camera>(onFoot.PlayerCam);
		var entry = Add<CharachterEntryPointTrigger>(character);
		entry.MainCamera = mainCamera;
		entry.PlayerCamera = onFoot.PlayerCam;
		entry.DirectionArrow = main.DirectionArrow;
		entry.PlayerCar = car;
		entry.PlayerMesh = onFoot.CharacterMesh;
		entry.InstLevelStart = Obj("InstLevelStart", canvas, false);
		entry.InstCharInCar = Dialog("InstCharInCar", "You Are In The Car Now... Drive On...", canvas);
		entry.CarControls = Obj("CarControls", canvas);
		entry.JoystickBackGround = Obj("JoystickBackGround", canvas);
		entry.JoyStickKnob = Obj("JoyStickKnob", canvas);
		entry.JumpStick = Obj("JumpStick", canvas);
		// The three stick objects each get an Image after the trigger's fields have been pointed
		// at them.
		foreach (GameObject stick in new[] { entry.JoystickBackGround, entry.JoyStickKnob, entry.JumpStick })
			Add<Image>(stick);
		entry.CommonControls = Obj("CommonControls", canvas);
		entry.CashAddedPopOver = Dialog("CashAddedPopOver", "Cash Added...", canvas);
		entry.FinalCameraPositions = Enumerable.Range(1, 10).Select(i => At("FinalCameraPosition" + i, null, 1000 * i, 600)).ToArray();
		entry.WashRoomSoundObject = Obj("WashRoomSound", null, false);
		Add<AudioSource>(entry.WashRoomSoundObject);
		entry.Timer = Obj("Timer", canvas);
		entry.CashDisplay = Obj("CashDisplay", canvas);

		Add<Rigidbody>(car);
		var driving = Add<CarTrigger>(car);
		driving.StolenCar = true;
		driving.GarageDoor = Obj("GarageDoorGate");
		Add<Animator>(driving.GarageDoor);
		driving.GarageDoorOpen = Named<RuntimeAnimatorController>("GarageDoorOpen");
		driving.GarageDoorClose = Named<RuntimeAnimatorController>("GarageDoorClose");
		driving.CarBody = Obj("CarBody", car);
		// The car body's Renderer holds one material, CarPaint; the golden material is kept
		// separately on the CarTrigger.
		Add<Renderer>(driving.CarBody).materials = new[] { Named<Material>("CarPaint") };
		driving.RePaintCam = Obj("RePaintCam", null, false);
		driving.GarageDoorCollider = Obj("GarageDoorCollider");
		driving.CarGoldenBody = Named<Material>("GoldenBody");
		driving.GangMemberTaxi = Obj("GangMemberTaxi", null, false);

		// the follow camera, turned to the character's fail camera on a fail.
		GameObject follow = Obj("FollowCamera");
		var switcher = Add<CamSwitcher>(follow);
		// The five player cameras and the five car cameras are children of the character and of
		// the car respectively.
		switcher.PlayerCameraCams = Objs("PlayerCameraCam", 5, character);
		switcher.CarCameraCams = Objs("CarCameraCam", 5, car);
		switcher.PlayerCamsLevelComplete = Objs("PlayerCamLevelComplete", 5, character);
		// The fail cameras stand at x = 10 × i, z = -200 under the character, e.g. the third at
		// (30, 0, -200); the distances and heights below come in a normal pair and a toilet pair.
		switcher.PlayerCamsLevelFail = Enumerable.Range(1, 5).Select(i => At("PlayerCamLevelFail" + i, character, 10 * i, -200)).ToArray();
		switcher.LevelFailDistance = 6;
		switcher.LevelFailHeight = 3;
		switcher.LevelFailDistanceInsideToilet = 2;
		switcher.LevelFailHeightInsideToilet = 1;
		Add<UnityStandardAssets.Utility.SmoothFollow>(follow);
		// Two follow scripts sit on one object; SmoothFollowNew is added disabled, so it runs no
		// Update until it is enabled.
		Add<SmoothFollowNew>(follow).enabled = false;

		// the mission markers, the current one shown.
		GameObject markers = Obj("Markers");
		// Parkings starts as six null entries; the six Marker objects made next are children of
		// Markers, not entries of that array.
		Add<Activator>(markers).Parkings = new GameObject[6];
		Objs("Marker", 6, markers);

		// the world: walkers, traffic and props.
		GameObject walker = At("Walker", null, 0, 0);
		Add<CharacterController>(walker);
		Add<Animator>(walker);
		var walk = Add<CharacterMovement>(walker);
		// The walker moves between two points 4 apart with 1 s pauses; the patrol does the same
		// between points 6 apart, with an Animation component instead of an Animator.
		walk.waypoint = new[] { At("WalkerPoint1", null, 0, 0).transform, At("WalkerPoint2", null, 4, 0).transform };
		walk.pauseDuration = 1;
		GameObject patrol = At("Patrol", null, 0, 10);
		Add<CharacterController>(patrol);
		Add<Animation>(patrol);
		var pause = Add<CharacterMovementWithPause>(patrol);
		pause.waypoint = new[] { At("PatrolPoint1", null, 0, 10).transform, At("PatrolPoint2", null, 6, 10).transform };
		pause.pauseDuration = 1;
		GameObject police = Obj("PoliceCar");
		var agent = Add<UnityEngine.AI.NavMeshAgent>(police);
		agent.speed = 30;
		agent.acceleration = 15;
		Add<CollisionSCRIPTwithoutNavmesh>(police);
		GameObject pedestrian = Obj("Pedestrian");
		Add<Rigidbody>(pedestrian);
		Add<AudioSource>(pedestrian);
		Add<CharachterWalkingSoundControl>(pedestrian);
		// AutoHideObject on Traffic holds a reference to the separate TrafficBus object.
		Add<AutoHideObject>(Obj("Traffic")).TrafficBus = Obj("TrafficBus");
		Add<DisAppearEnemyBriefCase>(Obj("EnemyBriefCase"));
	}
}
