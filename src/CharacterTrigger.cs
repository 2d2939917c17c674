/*
 * Drives the third-person player's level progression. Each frame Update measures the distance to
 * the level's SwitchToFPS child to show or hide the switch prompt, rebuilds EnemyGuards from the
 * current enemy container, and latches both the intro-animation coroutine start and a one-time
 * StopAllCoroutines. OnTriggerEnter reacts to tagged trigger volumes: it disables the trigger,
 * increments StaticVariables.ParkingCounter and starts a coroutine. That coroutine calls
 * BeginFade(1), waits 1.5 s, changes scene objects or objective text for StaticVariables.levelId,
 * then calls BeginFade(-1). Shared state lives in StaticVariables and in the GameController found
 * by tag in Start, so Start must run before Update or any trigger.
 */
using UnityEngine;
using System.Collections;

public class CharacterTrigger : MonoBehaviour
{
	private GameController main;

	/// <summary>
	/// Meshes of the third-person character; they are hidden on the FPS switch and at the finish
	/// point.
	/// </summary>
	public GameObject[] CharacterMesh;
	/// <summary>
	/// Replaced on every Update with the children of main.CurrentLevelEnemies, so inspector values
	/// do not survive; SwitchToFPSCoRoutine indexes it in that child order.
	/// </summary>
	public GameObject[] EnemyGuards;
	public GameObject[] PlayerSquad;
	/// <summary>
	/// Object that the roof and floor coroutines teleport to the matching marker.
	/// </summary>
	public GameObject PlayerCam;

	private GameObject GangMemberTaxi, PlayerPosOnRoof, PlayerPosOnFloor;
	private GameObject PlayerCarPosAfterSell;


	private bool OnlyOnceInWait;
	/// <summary>
	/// Latches that the intro animation coroutine has started; it is never cleared, so the
	/// coroutine starts at most once per component instance.
	/// </summary>
	private bool ForOnce;
	/// <summary>
	/// Latches the one-time StopAllCoroutines call in Update.
	/// </summary>
	private bool OnlyOnce;
	/// <summary>
	/// GetInCarCount counts GetInCar triggers entered and is read by GetInCarCoRoutine for levels 1
	/// and 9.
	/// </summary>
	private int FPSSwitchCount, GetInCarCount;

	/// <summary>
	/// Recomputed every frame as the distance to the SwitchToFPS marker.
	/// </summary>
	public float distance;

	void Start ()
	{	
		main = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
		// Only levels 4 and 9 look up the roof and floor positions, as children 2 and 3 of the
		// level prop; other levels leave them unset.
		if (StaticVariables.levelId == 4 || StaticVariables.levelId == 9) {
			PlayerPosOnRoof = main.CurrentLevelProp.transform.GetChild (2).gameObject;
			PlayerPosOnFloor = main.CurrentLevelProp.transform.GetChild (3).gameObject;
		}
	}

	void Update()
	{
		// FindChild searches by name every frame, so the current level needs a direct child named
		// SwitchToFPS for this line to work.
		distance = Vector3.Distance (this.transform.position, main.CurrentLevel.transform.FindChild ("SwitchToFPS").transform.position);
		// The prompt shows only when all of these hold: closer than 15 units (14.2 passes, 15 does
		// not), fewer guards killed than the total, and neither the fail nor the complete dialog
		// active. During the intro animation it stays hidden.
		if (distance < 15 && StaticVariables.KilledEnemyGuards < StaticVariables.TotalEnemyGuards && !main.LevelFailDialog.activeInHierarchy && !main.LevelCompleteDialog.activeInHierarchy) {
			if (!StaticVariables.AnimationON) {
				main.SwitchInst.SetActive (true);

			} else {
				main.SwitchInst.SetActive (false);
			}
		} else {
			main.SwitchInst.SetActive (false);
		}
			
		// A new array is allocated every frame, so it always matches the enemy container's current
		// children.
		EnemyGuards = new GameObject[main.CurrentLevelEnemies.transform.childCount];
		for (int a = 0; a < main.CurrentLevelEnemies.transform.childCount; a++) {
			EnemyGuards [a] = main.CurrentLevelEnemies.transform.GetChild (a).gameObject;
		}

		// Starts the intro fade sequence on the first frame AnimationON is seen true.
		if (StaticVariables.AnimationON && ForOnce == false) {
			ForOnce = true;

			StartCoroutine (AnimationCoRoutine ());
		}

		// StopAllCoroutines halts every coroutine on this component, pending trigger fades
		// included, so a sequence cut off mid-wait never reaches its BeginFade(-1).
		if (StaticVariables.CoRoutineStopped && OnlyOnce == false) {
			OnlyOnce = true;

			StopAllCoroutines ();
		}
			
	}


	public IEnumerator AnimationCoRoutine ()
	{
		// AnimationWaits is indexed levelId - 1, so level 1 reads element 0 and the array needs at
		// least levelId entries.
		yield return new WaitForSeconds (main.AnimationWaits [StaticVariables.levelId - 1]);
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		main.CurrentLevelStartAnimation.SetActive (false);
		main.CutSceneInst.SetActive (false);
		// Clearing AnimationON lets Update show the switch prompt again.
		StaticVariables.AnimationON = false;
		main.Fade.BeginFade (-1);
	}

	/// <summary>
	/// Hides the prompt and the cutscene overlay so they do not stay visible once this component is
	/// disabled.
	/// </summary>
	void OnDisable ()
	{
		main.SwitchInst.SetActive (false);
		main.CutSceneInst.SetActive (false);
	}
		
	/// <summary>
	/// The branches are separate ifs, but a collider has one tag, so each entry starts at most one
	/// coroutine. Deactivating the trigger first stops it from firing again, and ParkingCounter
	/// rises once for each handled trigger, whatever its tag.
	/// </summary>
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "GetInCar") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			// In levels 1 and 9 the first entry shows the first objective and later entries show
			// the delivery text.
			GetInCarCount++;
			StartCoroutine (GetInCarCoRoutine ());
		}
		if (other.tag == "GetInCarToSteal") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (GetInCarToStealCoRoutine ());
		}
		if (other.tag == "SwitchToFPS") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (SwitchToFPSCoRoutine ());
		}
		if (other.tag == "PickBriefCase") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (PickBriefCaseCoRoutine ());
		}
		if (other.tag == "GetOnRoof") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (GetOnRoofCoRoutine ());
		}
		if (other.tag == "ReachFloor") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (ReachFloorCoRoutine ());
		}
		if (other.tag == "SellCar") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (SellCarCoRoutine ());
		}
		if (other.tag == "FinishPoint") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (FinishCoRoutine ());
		}
	}
		
	/// <summary>
	/// Only swaps the objective text behind the fade; no scene objects change.
	/// </summary>
	IEnumerator SellCarCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		main.ObjectiveText.text = "Car Have Been Sold... Now Pick Up The Cash..";

		main.Fade.BeginFade (-1);
	}

	/// <summary>
	/// Moves PlayerCam, not this object, to the roof marker. It relies on PlayerPosOnRoof, which
	/// Start assigns only for levels 4 and 9.
	/// </summary>
	IEnumerator GetOnRoofCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		PlayerCam.transform.position = PlayerPosOnRoof.transform.position;
		main.ObjectiveText.text = "Roof Top Accessed! Now Switch To The Shooting Mode...";

		main.Fade.BeginFade (-1);
	}

	/// <summary>
	/// Same pattern as the roof case, using PlayerPosOnFloor, which is likewise assigned only for
	/// levels 4 and 9.
	/// </summary>
	IEnumerator ReachFloorCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		PlayerCam.transform.position = PlayerPosOnFloor.transform.position;
		main.ObjectiveText.text = "You Are On The Ground Floor.. Now Get In The Sports Car...";

		main.Fade.BeginFade (-1);
	}

	/// <summary>
	/// Behind the fade, turns the scene into the shooting phase. It enables the FPS objects and
	/// player and disables prop child 0. It then activates the enemy container and enables each
	/// guard's navigation, audio, AI, damage and attack components while turning its BoxCollider
	/// off.
	/// </summary>
	IEnumerator SwitchToFPSCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		if (FPSSwitchCount == 0) {
			FPSSwitchCount++;
		}
		for (int a = 0; a < CharacterMesh.Length; a++) {
			CharacterMesh [a].SetActive (false);
		}
		main.FPSCombinedObjects.SetActive (true);
		main.FPSPlayer.SetActive (true);
		main.CurrentLevelProp.transform.GetChild (0).gameObject.SetActive (false);

		main.CurrentLevelEnemies.SetActive (true);
		// The bound is the live child count, so this relies on EnemyGuards, rebuilt in Update,
		// having the same length and order.
		for (int e = 0; e < main.CurrentLevelEnemies.transform.childCount; e++) {
			
			EnemyGuards [e].GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = true;
			EnemyGuards [e].GetComponent<AudioSource> ().enabled = true;
			EnemyGuards [e].GetComponent<AI> ().enabled = true;
			EnemyGuards [e].GetComponent<CharacterDamage> ().enabled = true;
			EnemyGuards [e].GetComponent<NPCAttack> ().enabled = true;
			EnemyGuards [e].GetComponent<BoxCollider> ().enabled = false;
			// Child 2 of each guard gets the Target tag and child 1 is activated, so guards depend
			// on this child layout.
			EnemyGuards [e].transform.GetChild (2).gameObject.tag = "Target";
			EnemyGuards [e].transform.GetChild (1).gameObject.SetActive (true);

					// Only in levels 2, 5, 7 and 9 are the guard objects themselves activated
					// here; in other levels their active state is left unchanged.
					if (StaticVariables.levelId == 2 || StaticVariables.levelId == 5 || StaticVariables.levelId == 7 || StaticVariables.levelId == 9) {
				EnemyGuards [e].SetActive (true);
			}
		}

		// TargetTime is indexed levelId - 1. Level 4 writes 90 to element 3, level 9 writes 120 to
		// element 8, and level 10 writes 200 to element 9; other levels keep their value.
		if (StaticVariables.levelId == 4) {
			main.TargetTime [StaticVariables.levelId - 1] = 90;
		}

		if (StaticVariables.levelId == 9) {
			main.TargetTime [StaticVariables.levelId - 1] = 120;
		}

		if (StaticVariables.levelId == 10) {
			main.TargetTime [StaticVariables.levelId - 1] = 200;
		}
			
		// This loop runs in the same frame as the hiding loop above, so the meshes are active when
		// the coroutine ends.
		for (int f = 0; f < CharacterMesh.Length; f++) {
			CharacterMesh [f].SetActive (true);
		}
		if (StaticVariables.levelId == 1) {
			main.ObjectiveTextFPS.text = "Lead Your Squad To Eliminate All Terrorists...";
		} else if (StaticVariables.levelId == 2) {
			main.ObjectiveTextFPS.text = "Protect The Presidential Convoy By Eliminating All Terrorists...";
		} else if (StaticVariables.levelId == 3) {
			main.ObjectiveTextFPS.text = "Eliminate All Terrorists To Clear The Route For Presedential Convoy...";
		} else if (StaticVariables.levelId == 4) {
			main.ObjectiveTextFPS.text = "Snipe Down All Terrorists Before The Convoy Moves For Its Destination...";
		} else if (StaticVariables.levelId == 5) {
			main.ObjectiveTextFPS.text = "Neutralize All Terrorists Quickly...";
		} else if (StaticVariables.levelId == 6) {
			main.ObjectiveTextFPS.text = "Lead Your Squad To Eliminate All Terrorists...";
		} else if (StaticVariables.levelId == 7) {
			main.ObjectiveTextFPS.text = "Protect The Presidential Convoy By Eliminating All Terrorists...";
		} else if (StaticVariables.levelId == 8) {
			main.ObjectiveTextFPS.text = "Lead Your Squad To Neutralize The Terrorists From All Three Factions..";
		} else if (StaticVariables.levelId == 9) {
			main.ObjectiveTextFPS.text = "Snipe Down All Terrorists With in Given Time...";
		} else if (StaticVariables.levelId == 10) {
			main.ObjectiveTextFPS.text = "Neutralize All Terrorists Quickly...";
		}
		// Shown only after its text is set; FPSPlayerTrigger hides this panel again at the finish
		// point.
		main.ObjectivePanelFPS.SetActive (true);
		main.Fade.BeginFade (-1);
	}

	/// <summary>
	/// Picks the driving objective for the level. GetInCarCount is incremented in OnTriggerEnter
	/// before the 1.5 s wait, so if a second GetInCar trigger is entered during that wait, both
	/// coroutines read 2 and show the later text.
	/// </summary>
	IEnumerator GetInCarCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		if (StaticVariables.levelId == 1) {
			if (GetInCarCount == 1) {
				main.ObjectiveText.text = "Drive to & Join Your Squad.. The Squad is Waiting For You To Lead.";
			} else {
				main.ObjectiveText.text = "Now Drive & Deliver the Car to the Gang Garage Member, He is Waiting for you So Hurry Up...";
			}
		} else if (StaticVariables.levelId == 2) {
			main.ObjectiveText.text = "Drive to The CheckPoint & Join Your Squad...";
		} else if (StaticVariables.levelId == 3) {
			main.ObjectiveText.text = "Drive to The Blocked Route & Join Your Squad ...";
		} else if (StaticVariables.levelId == 4) {
			main.ObjectiveText.text = "Drive to The Sky Building & Access It's Roof Top...";
		} else if (StaticVariables.levelId == 5) {
			main.ObjectiveText.text = "Drive & Follow The Convoy... Donot Leave Your Position...";
		} else if (StaticVariables.levelId == 6) {
			main.ObjectiveText.text = "Drive to The Given Coordinates & Join Your Squad..";
		} else if (StaticVariables.levelId == 7) {
			main.ObjectiveText.text = "Drive to The CheckPoint & Join Your Squad...";
		} else if (StaticVariables.levelId == 8) {
			main.ObjectiveText.text = "Drive to & Join Your Squad.. The Squad is Waiting For You To Lead...";
		} else if (StaticVariables.levelId == 9) {
			if (GetInCarCount == 1) {
				main.ObjectiveText.text = "Drive to The Sky Building & Access It's Roof Top Immediatly...";
			} else {
				main.ObjectiveText.text = "Now Drive & Deliver the Cash To The Boss...";
			}
		} else if (StaticVariables.levelId == 10) {
			main.ObjectiveText.text = "Drive To The Convoy Location Quickly...";
		}

		// Only level 5 sets a new target time here: element 4 becomes 300.
		if (StaticVariables.levelId == 5) {
			main.TargetTime [StaticVariables.levelId - 1] = 300;
		}
		main.Fade.BeginFade (-1);
	}

	/// <summary>
	/// Chooses the objective after a steal-car trigger. For a levelId outside 1 to 10, the current
	/// text is kept but the fade still runs.
	/// </summary>
	IEnumerator GetInCarToStealCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		if (StaticVariables.levelId == 1) {
			main.ObjectiveText.text = "Now Drive & Deliver the Car to the Gang Garage Member, He is Waiting for you So Hurry Up...";
		} else if (StaticVariables.levelId == 2) {
			main.ObjectiveText.text = "Drive the Truck to the Gang Arsenal With in Time...";
		} else if (StaticVariables.levelId == 3) {
			main.ObjectiveText.text = "Drive the Police Car To The Gang Deal Location...";
			main.ObjectiveText.text = "Now Reach & Deliver The Briefcase To The Gang Leader...";
		} else if (StaticVariables.levelId == 4) {
			main.ObjectiveText.text = "Drive & Deliver The '4X4 Hummer' to The Gang Garage In Time...";
		} else if (StaticVariables.levelId == 5) {
			main.ObjectiveText.text = "Drive to & Pick Up Boss.. He Needs To Attend a Meeting...";
		} else if (StaticVariables.levelId == 6) {
			main.ObjectiveText.text = "Drive The Prisoners To The Given Location To Avoid Any Attention...";
		} else if (StaticVariables.levelId == 7) {
			main.ObjectiveText.text = "Drive To & Pick Opponent Gang Leader From His Mansion As A Taxi Driver...";
			main.ObjectiveText.text = "Now Reach & Deliver The Briefcase To The Boss...";
		} else if (StaticVariables.levelId == 8) {
			main.ObjectiveText.text = "Drive To The Service Garage & REPAINT The Car...";
		} else if (StaticVariables.levelId == 9) {
			main.ObjectiveText.text = "Drive To The Service Garage & Sell Out This Car...";
		} else if (StaticVariables.levelId == 10) {
			main.ObjectiveText.text = "Now Reach & Deliver The Briefcase To The Boss...";
		}

		main.Fade.BeginFade (-1);

	}

	/// <summary>
	/// Only levels 3, 6, 7, 9 and 10 change the text; in any other level the fade still runs and
	/// the previous objective stays.
	/// </summary>
	IEnumerator PickBriefCaseCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		if (StaticVariables.levelId == 3) {
			main.ObjectiveText.text = "Get In Police Car For Cover & Deliver The Briefcase to The Boss ...";
		} else if (StaticVariables.levelId == 6) {
			main.ObjectiveText.text = "Get In Your Car To Reach The Office Quickly...";
		} else if (StaticVariables.levelId == 7) {
			main.ObjectiveText.text = "Get Back In The Taxi...";
		} else if (StaticVariables.levelId == 9) {
			main.ObjectiveText.text = "Now, Get Back In The Your Car To Delive The Cash To the Boss...";
		} else if (StaticVariables.levelId == 10) {
			main.ObjectiveText.text = "Steal The Gang Car To Deliver The Briefcase To The Boss...";
		}
		main.Fade.BeginFade (-1);
	}
		

	/// <summary>
	/// Ends the level: it hides the direction arrow and character meshes, sets LevelCompleteAnimON,
	/// fades back, then waits 6 s plus 1 s.
	/// </summary>
	IEnumerator FinishCoRoutine()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		main.DirectionArrow.SetActive (false);

		for (int a = 0; a < CharacterMesh.Length; a++) {
			CharacterMesh [a].SetActive (false);
		}
		StaticVariables.LevelCompleteAnimON = true;
		main.Fade.BeginFade (-1);
		yield return new WaitForSeconds (6f);
		yield return new WaitForSeconds (1);
		// LevelComplete is set only if LevelFailed has not become true during those 7 s, so a
		// failure in that window takes precedence.
		if (StaticVariables.LevelFailed == false) {
			StaticVariables.LevelComplete = true;
		}
	}


}
