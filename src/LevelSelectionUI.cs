/*
 * Handles the level buttons: each handler writes its own number into the shared level id, then
 * shows the loading screen and loads the gameplay scene only when that number does not exceed the
 * saved count of unlocked levels.
 */
using UnityEngine;

public class LevelSelectionUI : MonoBehaviour {

/// <summary>
/// Activated right before the scene load, and only for a level that passes the unlock check.
/// </summary>
public GameObject LoadingScreen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Level1()
	{
		// The id is written before the check, so code reading it later sees this number even when
		// the load is refused.
		StaticVariables.levelId = 1;

		// With 4 saved, ids 1 to 4 load and id 5 does nothing.
		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}
	}

	public void Level2()
	{
		StaticVariables.levelId = 2;

		// If the key was never saved, GetInt returns 0, so every level, level 1 included, is
		// refused.
		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}
	}

	public void Level3()
	{
		StaticVariables.levelId = 3;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}
	}

	public void Level4()
	{
		StaticVariables.levelId = 4;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}

	}
	public void Level5()
	{
		StaticVariables.levelId = 5;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}
	}

	public void Level6()
	{
		StaticVariables.levelId = 6;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}
	}

	public void Level7()
	{
		StaticVariables.levelId = 7;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}
	}

	public void Level8()
	{
		StaticVariables.levelId = 8;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}
	}
	/// <summary>
	/// Levels 9 and 10 pass only once the saved count reaches 9 or 10.
	/// </summary>
	public void Level9()
	{
		StaticVariables.levelId = 9;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}

	}

	public void Level10()
	{
		StaticVariables.levelId = 10;

		if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
		{
			LoadingScreen.SetActive(true);
			UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlayNew");
		}

	}
}
