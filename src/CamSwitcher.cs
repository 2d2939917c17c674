/*
 * Moves this camera onto a level-fail view. Start picks the current character's camera objects by
 * StaticVariables.CharachterId, and Update calls CamTargetSet every frame.
 */
using UnityEngine;
using PixelCrushers.DialogueSystem.Examples;
using UnityStandardAssets.Utility;

public class CamSwitcher : MonoBehaviour
{
    GameController main;

    public GameObject[] PlayerCameraCams;
    public GameObject[] CarCameraCams;

    public GameObject[] PlayerCamsLevelComplete;
    public GameObject[] PlayerCamsLevelFail;

    public float [] CarsDistances;

    public float LevelFailDistance;
    public float LevelFailHeight;
    public float LevelFailDistanceInsideToilet;
    public float LevelFailHeightInsideToilet;

    GameObject CurrentPlayerCam;
    GameObject CurrentCarCam;

    GameObject CurrentPlayerCamsLevelComplete;
    GameObject CurrentPlayerCamLevelFail;
    // Start is called before the first frame update
    void Start()
    {
        main = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();

        // CharachterId must be a valid index into all three per-character arrays.
        CurrentPlayerCam = PlayerCameraCams[StaticVariables.CharachterId];

        CurrentPlayerCamsLevelComplete = PlayerCamsLevelComplete[StaticVariables.CharachterId];

        CurrentPlayerCamLevelFail = PlayerCamsLevelFail[StaticVariables.CharachterId];
    }

    // Update is called once per frame
    void Update()
    {
        CamTargetSet();
    }

    public void CamTargetSet()
    {
        // Nothing changes until LevelFailed is set; after that the follow settings are applied
        // again every frame.
        if (StaticVariables.LevelFailed)
        {
            // Only one of the two follow components stays enabled, and it is the SmoothFollowNew
            // one that is configured below.
            GetComponent<SmoothFollowNew>().enabled = true;
            GetComponent<SmoothFollow>().enabled = false;

            gameObject.GetComponent<SmoothFollowNew>().target = CurrentPlayerCamLevelFail.transform;
            gameObject.GetComponent<SmoothFollowNew>().distance = LevelFailDistanceInsideToilet;
            gameObject.GetComponent<SmoothFollowNew>().height = LevelFailHeightInsideToilet;

            // These replace the InsideToilet values set just above in the same call, so
            // LevelFailDistance and LevelFailHeight are the values that remain.
            gameObject.GetComponent<SmoothFollowNew>().distance = LevelFailDistance;
            gameObject.GetComponent<SmoothFollowNew>().height = LevelFailHeight;
        }
    }
}
