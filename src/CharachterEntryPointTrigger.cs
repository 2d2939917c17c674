/*
 * Handles the player's arrival at a trigger collider tagged PickupPoint or WashRoom. On arrival it
 * hides the timer, cash display and common controls, clears StaticVariables.startTime and hides
 * the trigger's marker, then runs a fade coroutine. Both coroutines hide the joystick images, fade
 * the screen, hide the player meshes and hand view and sound to MainCamera. The pickup path then
 * shows InstCharInCar. The washroom path moves the camera to the current level's final position,
 * plays a sound, adds a level-based cash reward to PlayerPrefs and shows CashAddedPopOver.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
 
public class CharachterEntryPointTrigger : MonoBehaviour
{
    public GameObject MainCamera;
    public GameObject PlayerCamera;
    public GameObject DirectionArrow;
    /// <summary>
    /// This field is private and nothing in this class assigns it, so the null checks in
    /// OnTriggerEnter are what stop the hide calls from throwing while it stays unset.
    /// </summary>
    GameObject DirectionArrowChar;


    public GameObject PlayerCar;
    public GameObject [] PlayerMesh;

	public GameObject InstLevelStart;
    public GameObject InstCharInCar;
    public GameObject CarControls;
    public GameObject JoystickBackGround;
    public GameObject JoyStickKnob;
    public GameObject JumpStick;
    public GameObject CommonControls;
    public GameObject CashAddedPopOver;

    /// <summary>
    /// This array is indexed by StaticVariables.levelId - 1, so level 1 uses element 0 and the
    /// array needs one entry for each level that can reach a washroom.
    /// </summary>
    public GameObject[] FinalCameraPositions;
    public GameObject WashRoomSoundObject;

    public GameObject Timer;
    public GameObject CashDisplay;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Unity calls this when a collider enters this object's trigger. A collider has one tag, so at
    /// most one of the two branches runs per contact.
    /// </summary>
    public void OnTriggerEnter(Collider Trigger)
    {

        if (Trigger.gameObject.CompareTag("PickupPoint"))
        {
            Timer.SetActive(false);
            CashDisplay.SetActive(false);

            CommonControls.SetActive(false);
              StaticVariables.startTime = false;

              if (Trigger != null)
            {
                // This hides the first child of the touched object, so that object must have at
                // least one child or GetChild throws.
                Trigger.transform.GetChild(0).gameObject.SetActive(false);
            }

            if (DirectionArrowChar != null)
            {
                DirectionArrowChar.SetActive(false);
            }

            StartCoroutine(ScreenFading());
            
        }


        if (Trigger.gameObject.CompareTag("WashRoom"))
        {

              StaticVariables.startTime = false;
              Timer.SetActive(false);
            CashDisplay.SetActive(false);

            CommonControls.SetActive(false);
              if (Trigger != null)
            {
                Trigger.transform.GetChild(0).gameObject.SetActive(false);
            }

            if (DirectionArrowChar != null)
            {
                DirectionArrowChar.SetActive(false);
            }

            StartCoroutine(ScreenFadingFinal());

        }

    }


    /// <summary>
    /// The timeline is a 0.2 s pause, fade, 1.6 s wait, camera and mesh swap, then the reverse
    /// fade. The in-car instruction appears 1.0 s later, about 2.8 s after contact.
    /// </summary>
    IEnumerator ScreenFading()
    {
         yield return new WaitForSeconds(0.2f);

        JoystickBackGround.GetComponent<Image>().enabled = false;
        JoyStickKnob.GetComponent<Image>().enabled = false;
        JumpStick.GetComponent<Image>().enabled = false;

        // The camera is looked up by name, so a scene object called "Main Camera" with a Fading
        // component must exist. The later call passes -1, the opposite sign.
        GameObject.Find("Main Camera").GetComponent<Fading>().BeginFade(1);
		
		yield return new WaitForSeconds(1.6f);

        for (int a = 0; a < PlayerMesh.Length; a++)
        {
            PlayerMesh[a].SetActive(false);
        }

        Debug.Log("Player Mesh Length : " + PlayerMesh.Length);

        // Rendering and audio move to MainCamera: its Camera and AudioListener are enabled and
        // PlayerCamera is deactivated.
        MainCamera.GetComponent<Camera>().enabled = true;

        PlayerCamera.SetActive(false);

        MainCamera.GetComponent<AudioListener>().enabled = true;

        GameObject.Find("Main Camera").GetComponent<Fading>().BeginFade(-1);
        yield return new WaitForSeconds(1.0f);
        InstCharInCar.SetActive(true);


    }

    IEnumerator ScreenFadingFinal()
    {
         yield return new WaitForSeconds(0.2f);

        JoystickBackGround.GetComponent<Image>().enabled = false;
        JoyStickKnob.GetComponent<Image>().enabled = false;
        JumpStick.GetComponent<Image>().enabled = false;

        GameObject.Find("Main Camera").GetComponent<Fading>().BeginFade(1);
		
		yield return new WaitForSeconds(1.6f);

        for (int a = 0; a < PlayerMesh.Length; a++)
        {
            PlayerMesh[a].SetActive(false);
        }

        // For levelId 3 the camera takes the position and rotation of FinalCameraPositions[2], and
        // the washroom sound is placed at the same spot.
        MainCamera.transform.position = FinalCameraPositions[StaticVariables.levelId - 1].transform.position;
        MainCamera.transform.rotation = FinalCameraPositions[StaticVariables.levelId - 1].transform.rotation;

        WashRoomSoundObject.transform.position = FinalCameraPositions[StaticVariables.levelId - 1].transform.position;


        MainCamera.GetComponent<Camera>().enabled = true;

        PlayerCamera.SetActive(false);

        MainCamera.GetComponent<AudioListener>().enabled = true;

        GameObject.Find("Main Camera").GetComponent<Fading>().BeginFade(-1);
        yield return new WaitForSeconds(1.0f);
        WashRoomSoundObject.SetActive(true);

        yield return new WaitForSeconds(4.0f);

        // The reward rises by 25 per level from 50 at level 1 to 200 at level 7, then by 10 from
        // 220 at level 8 to 280 at level 14, and is 300 at level 15. For example, level 9 turns
        // 500 saved cash into 730. Any other levelId adds nothing.
        switch (StaticVariables.levelId)
        {
            case 1:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 50);
                break;

            case 2:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 75);
                break;

            case 3:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 100);
                break;

            case 4:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 125);
                break;

            case 5:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 150);
                break;

            case 6:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 175);
                break;

            case 7:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 200);
                break;

            case 8:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 220);
                break;

            case 9:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 230);
                break;

            case 10:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 240);
                break;

             case 11:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 250);
                break;

            case 12:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 260);
                break;

             case 13:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 270);
                break;
            
            case 14:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 280);
                break;

            case 15:
                PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 300);
                break;

        }

        // The popover is shown after the switch whichever case matched, including when none did.
        CashAddedPopOver.SetActive(true);
    }
}
