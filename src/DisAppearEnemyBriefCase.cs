using UnityEngine;

public class DisAppearEnemyBriefCase : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns the object off on its first Update after being enabled.
		gameObject.SetActive (false);
	}
}
