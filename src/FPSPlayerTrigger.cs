/*
 * Handles the first-person player's triggers. Doors play their Animator states Open on entry and
 * Close on exit. A SwitchToThirdPerson trigger disables itself, increments
 * StaticVariables.ParkingCounter and starts a 2 s fade. Behind it, GameController turns the FPS
 * controls and player off, GUIClone-tagged objects are hidden and the third-person objective for
 * the level is set. A FinishPoint trigger hides the FPS objective panel, freezes the back-switch
 * player's Rigidbody and marks the level complete 1.5 s later.
 */
using UnityEngine;
using System.Collections;

public class FPSPlayerTrigger : MonoBehaviour
{
	private GameController main;
	public GameObject[] FPSGUIObjects;

	public Transform Level02EndPos;

	public RuntimeAnimatorController UseTerminal;
	private bool OnlyOnceInWait;
	private int i;
	// Use this for initialization
	void Start ()
	{
		main = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnTriggerExit (Collider other)
	{
		if (other.tag == "Door") {
			other.GetComponent<Animator> ().Play ("Close");
		}
	}

	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Door") {
			other.GetComponent<Animator> ().Play ("Open");
		}

		if (other.tag == "SwitchToThirdPerson") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			StartCoroutine (SwitchToThirdPersonCoRoutine ());
		}
		if (other.tag == "FinishPoint") {
			other.gameObject.SetActive (false);
			StaticVariables.ParkingCounter++;
			main.ObjectivePanelFPS.SetActive (false);
			StartCoroutine (FinishCoRoutine ());
		}
	}

	IEnumerator FinishCoRoutine ()
	{
		// Making the body kinematic stops physics from moving the player during the wait before
		// completion.
		main.FPSPlayerForBackSwitch.GetComponent<Rigidbody> ().isKinematic = true;
		yield return new WaitForSeconds (1.5f);
		StaticVariables.LevelComplete = true;
	}

	IEnumerator SwitchToThirdPersonCoRoutine ()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (2f);
		main.FPSControlsOFF ();
		main.FPSCombinedObjects.SetActive (true);
		main.FPSPlayerOFF ();
		// FindGameObjectsWithTag returns only active objects, so GUI clones that are already
		// inactive are not collected.
		FPSGUIObjects = GameObject.FindGameObjectsWithTag ("GUIClone");
		for (int a = 0; a < FPSGUIObjects.Length; a++) {
			FPSGUIObjects [a].SetActive (false);
		}

		// These are separate ifs on levelId, so only one matches; a level outside 1 to 10 keeps
		// the previous text.
		if (StaticVariables.levelId == 1) {
			main.ObjectiveText.text = "WellDone! Now Get In the Gang Car To Steal it ...";
		}
		if (StaticVariables.levelId == 2) {
			main.ObjectiveText.text = "Now Get In the Weapon Loaded Gang Truck ...";
		}
		if (StaticVariables.levelId == 3) {
			main.ObjectiveText.text = "Pick Up The Dealer's BrifCase ...";
		}
		if (StaticVariables.levelId == 4) {
			main.ObjectiveText.text = "Now Get In The '4X4 Hummer' ...";
		}
		if (StaticVariables.levelId == 5) {
			main.ObjectiveText.text = "Now Get In The Boss's Limousine ...";
		}

		if (StaticVariables.levelId == 6) {
			main.ObjectiveText.text = "Now Get In The Prison Bus to Help Prisoners Escape...";
		}

		if (StaticVariables.levelId == 7) {
			main.ObjectiveText.text = "Pick Up The Briefcase Containing Important Information...";
		}
		if (StaticVariables.levelId == 8) {
			main.ObjectiveText.text = "Now Get In The Sports Car...";
		}

		if (StaticVariables.levelId == 9) {
			main.ObjectiveText.text = "Now Reach To The Ground Floor...";
		}

		if (StaticVariables.levelId == 10) {
			main.ObjectiveText.text = "Now Pick Up The Dealer's BrifCase ...";
		}

		main.Fade.BeginFade (-1);
	}

	IEnumerator GetInCarCoRoutine ()
	{
		main.Fade.BeginFade (1);
		yield return new WaitForSeconds (1.5f);
		if (StaticVariables.levelId == 1) {
			main.ObjectiveText.text = "Drive To The Directed Location For The Job Interview ..";
		}

		main.Fade.BeginFade (-1);
	}
}
