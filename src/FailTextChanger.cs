/*
 * Fills the fail dialog's title and description once at Start, choosing them from StaticVariables
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class FailTextChanger : MonoBehaviour
{
	public Text Title;
	public Text Desc;

	private GameController main;

	// Use this for initialization
	void Start ()
	{
		main = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
		// PlayerDead takes precedence over every other failure cause.
		if (!StaticVariables.PlayerDead) {
			if (StaticVariables.LevelFailed) {
				if (StaticVariables.ShotTheSquadMember) {
					Title.text = "Wrong Target...";
					Desc.text = "You Have Shot Mr. President...";
				}
				// Checked after the wrong-target case, so with both flags set the time-over text
				// wins; with neither set, the texts keep their scene values.
				if (StaticVariables.FailedForTimeOver) {
					Title.text = "Time Over...";
					Desc.text = "You Must Complete All Objectives Before The Timer Runs Out...";
				}
			}
		} else {
			Title.text = "Wasted...";
			Desc.text = "You Have Failed to Survive To Complete the Objective... ";
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
