/*
 * Every frame, hides this object's GUITexture crosshair while the level's start or end animation
 * is active in the hierarchy, and shows it otherwise.
 */
using UnityEngine;

public class CrosshairDisplay : MonoBehaviour
{
	private GameController main;
	// Use this for initialization
	void Start ()
	{
		main = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
	}

	// Update is called once per frame
	void Update ()
	{
		if (main.CurrentLevelStartAnimation.activeInHierarchy || main.CurrentLevelEndAnimation.activeInHierarchy) {
			this.gameObject.GetComponent<GUITexture> ().enabled = false;	
		} else if (!main.CurrentLevelStartAnimation.activeInHierarchy && !main.CurrentLevelEndAnimation.activeInHierarchy) {
			this.gameObject.GetComponent<GUITexture> ().enabled = true;	
		}
	}
}
