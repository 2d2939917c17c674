/*
 * Runs a character selection screen that shows one Charachters object at a time, indexed by
 * counter and mirrored into StaticVariables.CharachterId. Unlock state is kept in PlayerPrefs
 * under StaticVariables.CharPrefs plus the index, where 1 means unlocked, and it drives the Lock,
 * PriceTag and UnlockButton objects. Play loads LevelSelection only for an unlocked character. Buy
 * spends StaticVariables.CharacterPrice from the saved cash.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class CharachterSelectionUI : MonoBehaviour
{

    public GameObject Next;
	public GameObject Previous;

    public GameObject [] Charachters;
    public GameObject CharcterLockedInst;

    public GameObject Lock;
    public GameObject PriceTag;
    public GameObject UnlockButton;

    /// <summary>
    /// This is the index into Charachters of the character on screen. It is copied into
    /// StaticVariables.CharachterId on every change.
    /// </summary>
    int counter = 0;

    public GameObject NotEnoughCashInst;
    public GameObject PlayButton;
    public GameObject PauseButton;
    public GameObject UpperWatchVideoButton;
    public GameObject Loading;

    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale is static and survives scene loads, so it is reset to normal speed here.
        Time.timeScale = 1.0f;
        // Character 0 gets an unlocked flag on first run, so a fresh install has one playable
        // character.
        if (!PlayerPrefs.HasKey(StaticVariables.CharPrefs + 0))
        {
            PlayerPrefs.SetInt(StaticVariables.CharPrefs + 0, 1);
        }

        if (counter == 0)
        {
            Previous.SetActive(false);
            StaticVariables.CharachterId = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// This advances one step: it hides the current object, raises counter and shows the next. Next
    /// is hidden once counter reaches 4, which keeps the index within 0 to 4 when five characters
    /// are set up.
    /// </summary>
    public void NextButtonPressed ()
    {
        Debug.Log("InsideNext");
        Charachters[counter].SetActive(false);
        counter++;

        StaticVariables.CharachterId = counter;
        Debug.Log("Charachter ID : " + StaticVariables.CharachterId);

        Charachters[counter].SetActive(true);
        Previous.SetActive(true);

        // Only the pass where a equals the selected id does anything, so this reads that one
        // character's flag. PlayerPrefs.GetInt returns 0 for a missing key, so characters that
        // were never saved show as locked.
        for (int a = 0; a < Charachters.Length; a++)
        {
            if (a == StaticVariables.CharachterId)
            {
                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + a) == 1)
                {
                    Lock.SetActive(false);
                    PriceTag.SetActive(false);
                    UnlockButton.SetActive(false);
                }
                else
                {
                    Lock.SetActive(true);
                    PriceTag.SetActive(true);
                    UnlockButton.SetActive(true);
                }
            }
        }


        if (counter == 4)
        {
            Next.SetActive(false);
        }
    }

    /// <summary>
    /// This mirrors NextButtonPressed: it steps back one character and hides Previous at index 0,
    /// so counter cannot go below zero.
    /// </summary>
    public void PreviousButtonPressed ()
    {
        Charachters[counter].SetActive(false);
        counter--;

        StaticVariables.CharachterId = counter;
        Debug.Log("Charachter ID : " + StaticVariables.CharachterId);

        Charachters[counter].SetActive(true);
        Next.SetActive(true);

        for (int a = 0; a < Charachters.Length; a++)
        {
            if (a == StaticVariables.CharachterId)
            {
                if(PlayerPrefs.GetInt(StaticVariables.CharPrefs+a) == 1)
                {
                    Lock.SetActive(false);
                    PriceTag.SetActive(false);
                    UnlockButton.SetActive(false);
                }
                else
                {
                    Lock.SetActive(true);
                    PriceTag.SetActive(true);
                    UnlockButton.SetActive(true);
                }
            }
        }

        if (counter == 0)
        {
            Previous.SetActive(false);
			Next.SetActive(true);
        }
    }

    /// <summary>
    /// LevelSelection loads only if the selected character's flag is 1. Otherwise the
    /// locked-character panel appears, and OkButtonCharLockedInstPressed closes it.
    /// </summary>
    public void PlayButtonPressed () {

        for(int a =0; a< Charachters.Length; a++)
        {
            if (a == StaticVariables.CharachterId)
            {
                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs+a) == 1)
                {
                    Loading.SetActive(true);
                    SceneManager.LoadScene("LevelSelection");
                }
                else
                {
                    CharcterLockedInst.SetActive(true);
                }
            }
        }
        Debug.Log("Charachter ID in Level Selection : " + StaticVariables.CharachterId);
    }

    public void OkButtonCharLockedInstPressed () {
        CharcterLockedInst.SetActive(false);
    }

    public void BackButtonPressed()
    {
        Loading.SetActive(true);
        SceneManager.LoadScene("MainMenu");
    }

      /// <summary>
      /// This is the same lock, price tag and unlock button refresh as in the Next and Previous
      /// handlers. It is called after a purchase so the lock disappears at once.
      /// </summary>
      public void UnlockClearButtons () {
        for (int a = 0; a < Charachters.Length; a++)
        {
            if (a == StaticVariables.CharachterId)
            {
                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + a) == 1)
                {
                    Lock.SetActive(false);
                    PriceTag.SetActive(false);
                    UnlockButton.SetActive(false);
                }
                else
                {
                    Lock.SetActive(true);
                    PriceTag.SetActive(true);
                    UnlockButton.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// This acts only while the selected character is locked. With enough cash it deducts
    /// CharacterPrice (500 cash minus a price of 300 leaves 200), sets the flag to 1 and refreshes
    /// the lock display.
    /// </summary>
    public void BuyButtonPressed () {

        for (int a = 0; a < Charachters.Length; a++)
        {
            if (a == StaticVariables.CharachterId)
            {
				if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + a) == 0)
                {
                    if (PlayerPrefs.GetInt(StaticVariables.Cash) >= StaticVariables.CharacterPrice)
                    {
                        PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) - StaticVariables.CharacterPrice);
                        Debug.Log("Player Cash : " + PlayerPrefs.GetInt(StaticVariables.Cash));

                        PlayerPrefs.SetInt(StaticVariables.CharPrefs + a, 1);
                        UnlockClearButtons();
                        Debug.Log("Index at char prefs" + a + " : " + PlayerPrefs.GetInt(StaticVariables.CharPrefs + a));
                    }
                    else
                    {
                        // When cash is too low, the three buttons are hidden while the panel is
                        // up, and NotEnoughCashInstOkPressed shows them again.
                        PlayButton.SetActive(false);
                        PauseButton.SetActive(false);
                        UpperWatchVideoButton.SetActive(false);
                        NotEnoughCashInst.SetActive(true);
                    }
                    
                }
                
                
            }
        }
    }

    public void NotEnoughCashInstOkPressed()
    {
        PlayButton.SetActive(true);
        PauseButton.SetActive(true);
        UpperWatchVideoButton.SetActive(true);
        NotEnoughCashInst.SetActive(false);
    }

   
}
