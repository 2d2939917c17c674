using UnityEngine;
using UnityEngine.UI;

public class InfoChange : MonoBehaviour {

	public Text Name;
	
	public string[] Names;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Name.text = Names[StaticVariables.CharachterId];
		
	}
}
