/*
 * Reads the saved count of unlocked levels on start, seeding it with 1 the first time, then hides
 * that many lock images from the front and fills each level name text from the matching name
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLockControl : MonoBehaviour {

	public GameObject[] LockImages;

    public string[] LevelNames;
    public Text[] LevelNameTexts;

	int UnlockedLevels = 1;
	// Use this for initialization
	void Start ()
	{
        Time.timeScale = 1f;
        AdNetwork.showAdMob();
		if (!PlayerPrefs.HasKey(StaticVariables.LevelPrefs))
		{
			PlayerPrefs.SetInt(StaticVariables.LevelPrefs, UnlockedLevels);
		}
		UnlockedLevels = PlayerPrefs.GetInt(StaticVariables.LevelPrefs);

		// With 3 saved, lock images 0 to 2 are hidden and the rest stay shown.
		for (int i = 0; i < UnlockedLevels; i++)
		{
			LockImages[i].SetActive(false);
		}

		if (UnlockedLevels > 1)
		{
			AdNetwork.ShowChartBoost();
		}

        for(int i=0; i< LevelNameTexts.Length; i++)
        {
            LevelNameTexts[i].text = LevelNames[i];
        }
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
