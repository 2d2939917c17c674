/*
 * Drives the player car's mission checkpoints through trigger colliders. OnTriggerEnter matches a
 * checkpoint tag, then hides that trigger, advances StaticVariables.ParkingCounter, hides the
 * direction arrow, makes the car's Rigidbody kinematic and starts a coroutine. That coroutine,
 * mostly behind a fade, updates the objective text and level props. OnTriggerStay and
 * OnTriggerExit open and close the garage door for a stolen car, and leaving a ConvoyPosition
 * trigger fails the level. Level-specific choices depend on StaticVariables.levelId, which must be
 * at least 1 where it indexes main.TargetTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CarTrigger : MonoBehaviour
{
    GameController main;

    /// <summary>
    /// Placed at prop child 4 and activated by DropAndLeaveCarCoRoutine.
    /// </summary>
    public GameObject GangMemberTaxi;

    /// <summary>
    /// The car operates the garage door on entering or leaving its trigger only when this is set.
    /// </summary>
    public bool StolenCar;
    public GameObject GarageDoor;

    public RuntimeAnimatorController GarageDoorOpen;
    public RuntimeAnimatorController GarageDoorClose;
    public GameObject CarBody;
    public GameObject RePaintCam;
    public GameObject GarageDoorCollider;

    /// <summary>
    /// Replaces the first material slot of CarBody during the repaint sequence.
    /// </summary>
    public Material CarGoldenBody;

    int LeaveCarCount;
    // Start is called before the first frame update
    void Start()
    {
        main = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Assigns the open controller again on every physics step while the car stays inside the door
    /// trigger.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        if (StolenCar)
        {
            if (other.tag == "GarageDoor")
            {
                GarageDoor.GetComponent<Animator>().runtimeAnimatorController = GarageDoorOpen;
            }
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (StolenCar)
        {
            if (other.tag == "GarageDoor")
            {
                GarageDoor.GetComponent<Animator>().runtimeAnimatorController = GarageDoorClose;
            }
        }

        // Leaving a ConvoyPosition volume fails the level at once, whatever the value of
        // StolenCar.
        if (other.tag == "ConvoyPosition")
        {
            StaticVariables.LevelFailed = true;
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        // The checkpoint blocks below follow one pattern. Deactivating the trigger object stops it
        // firing again, and incrementing ParkingCounter makes Activator show the next parking
        // object.
        if (other.tag == "LeaveCar")
        {
            other.gameObject.SetActive(false);
            StaticVariables.ParkingCounter++;
            LeaveCarCount++;
            main.DirectionArrow.SetActive(false);
            // A kinematic Rigidbody is no longer moved by physics forces, so the car stays put
            // while the sequence plays.
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine(LeaveCarCoRoutine());
        }

        if (other.tag == "StayInCar")
        {
            other.gameObject.SetActive(false);
            StaticVariables.ParkingCounter++;
            main.DirectionArrow.SetActive(false);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            // Completion is recorded only if the level has not already failed, so an earlier
            // failure takes priority.
            if (!StaticVariables.LevelFailed)
            {
                StaticVariables.LevelComplete = true;
            }
            StartCoroutine(StayInCarCoRoutine());
        }

        if (other.tag == "PickBoss")
        {
            other.gameObject.SetActive(false);
            StaticVariables.ParkingCounter++;
            main.DirectionArrow.SetActive(false);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine(PickBossCoRoutine());
        }

        if (other.tag == "DropAndLeaveCar")
        {
            other.gameObject.SetActive(false);
            StaticVariables.ParkingCounter++;
            main.DirectionArrow.SetActive(false);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine(DropAndLeaveCarCoRoutine());
        }

        if (other.tag == "RepaintCar")
        {
            other.gameObject.SetActive(false);
            StaticVariables.ParkingCounter++;
            main.DirectionArrow.SetActive(false);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine(RepaintCarCoRoutine());
        }

        if (other.tag == "FinishPoint")
        {
            other.gameObject.SetActive(false);
            StaticVariables.ParkingCounter++;
            main.DirectionArrow.SetActive(false);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine(FinishInCarCoRoutine());
        }
    }

    IEnumerator RepaintCarCoRoutine()
    {
        // The fade and the 1.5 s wait hide the swap to the repaint camera and the door closing.
        main.Fade.BeginFade(1);

        yield return new WaitForSeconds(1.5f);

        GarageDoorCollider.SetActive(false);

        RePaintCam.SetActive(true);
        GarageDoor.GetComponent<Animator>().runtimeAnimatorController = GarageDoorClose;

        main.Fade.BeginFade(-1);

        // The repaint camera stays on for 6 s with the screen visible before the material swap.
        yield return new WaitForSeconds(6f);

        Renderer Rend = CarBody.GetComponent<Renderer>();
        // The edited array must be assigned back to Rend.materials for the golden paint to take
        // effect.
        Material[] Mats = Rend.materials;

        Mats[0] = CarGoldenBody;
        Rend.materials = Mats;

        main.Fade.BeginFade(1);
        
        yield return new WaitForSeconds(1.5f);
        RePaintCam.SetActive(false);
        // Restores the collider that was disabled at the start of this sequence.
        GarageDoorCollider.SetActive(true);

        if (StaticVariables.levelId == 8)
        {
            main.ObjectiveText.text = "PAINT JOB COMPLETED, Dealers Would'nt Recongnise it Now, Deliver The Car To The Gang Garage!";
        }
        main.Fade.BeginFade(-1);
    }

    IEnumerator PickBossCoRoutine()
    {
        main.Fade.BeginFade(1);

        yield return new WaitForSeconds(1.5f);

        // Hides prop child 1, the same object that LeaveCarCoRoutine shows for levels 2, 7 and 9.
        main.CurrentLevelProp.transform.GetChild(1).gameObject.SetActive(false);

        if (StaticVariables.levelId == 5)
        {
            main.ObjectiveText.text = "Boss Is Very Happy To See His Limo Back... Now Drop The Boss To The Meeting Place...";
        }
        else if (StaticVariables.levelId == 7)
        {
            main.ObjectiveText.text = "The Gang Leader Has Entered The Taxi... Play Smooth, But Take Him To The Wrong Location...";
        }

        main.Fade.BeginFade(-1);
    }

    IEnumerator LeaveCarCoRoutine()
    {
        main.Fade.BeginFade(1);

        yield return new WaitForSeconds(1.5f);

        if (StaticVariables.levelId == 1)
        {
            main.ObjectiveText.text = "Switch to Shooting Mode & Lead Your Squad To Eliminate All Terrorists..";
        }
        else if (StaticVariables.levelId == 2)
        {
            main.ObjectiveText.text = "The Convoy Seems To Be Stopped By Terrorist Vehicles.. Switch to Shooting Mode Immediately..";
        }
        else if (StaticVariables.levelId == 3)
        {
            main.ObjectiveText.text = "The Route Has Been Blocked By The Terrorists... Switch to Shooting Mode Immediatly";
        }
        else if (StaticVariables.levelId == 4)
        {
            main.ObjectiveText.text = "Gain Access To The Roof Top...";
        }
        else if (StaticVariables.levelId == 5)
        {
            main.ObjectiveText.text = "The Convoy Seems To Be Stopped By Terrorist Vehicles... Switch to Shooting Mode Immediately...";
        }
        else if (StaticVariables.levelId == 6)
        {
            main.ObjectiveText.text = "Switch to Shooting Mode & Lead Your Squad To Eliminate All Terrorists..";
        }
        else if (StaticVariables.levelId == 7)
        {
            main.ObjectiveText.text = "The Convoy Seems To Be Stopped By Terrorist Vehicles.. Switch to Shooting Mode Immediately..";
        }
        else if (StaticVariables.levelId == 8)
        {
            main.ObjectiveText.text = "Switch to Shooting Mode & Lead Your Squad To Eliminate All Three Terrorists Faction Members..";
        }
        else if (StaticVariables.levelId == 9)
        {
            if (StolenCar)
            {
                main.ObjectiveText.text = "Gain Access To The Roof Top...";
            }
            else //If Player Didnt Steal The Car From The Lawn
            {
                main.ObjectiveText.text = "Gain Access To The Roof Top...";
            }
        }
        else if (StaticVariables.levelId == 10)
        {
            main.ObjectiveText.text = "Switch to Shooting Mode Quickly & Lead Your Squad To Eliminate All Terrorists...";
        }

        StaticVariables.AnimationON = true;

        if (StaticVariables.levelId == 2 || StaticVariables.levelId == 7 || StaticVariables.levelId == 9)
        {
            main.CurrentLevelProp.transform.GetChild(1).gameObject.SetActive(true);
        }

        // Setting this level's TargetTime to a positive value (20 s on level 9, 10 s otherwise)
        // lets Activator show a parking again, because Activator hides every parking while the
        // value is 0 or less.
        if (StaticVariables.levelId == 9)
        {
            main.TargetTime[StaticVariables.levelId - 1] = 20f;
        }
        else
        {
            main.TargetTime[StaticVariables.levelId - 1] = 10f;
        }
        // The level's start animation and cut-scene object are enabled before BeginFade(-1).
        main.CurrentLevelStartAnimation.SetActive(true);
        main.CutSceneInst.SetActive(true);

        main.Fade.BeginFade(-1);
    }

    /// <summary>
    /// Only fades out and back in; OnTriggerEnter has already flagged completion.
    /// </summary>
    IEnumerator StayInCarCoRoutine()
    {
        main.Fade.BeginFade(1);

        yield return new WaitForSeconds(1.5f);
        main.Fade.BeginFade(-1);
    }

    IEnumerator DropAndLeaveCarCoRoutine()
    {
        main.Fade.BeginFade(1);

        yield return new WaitForSeconds(1.5f);
        // Child 8 of the current level is moved next to prop child 4, offset by (1, 0.3, 1), and
        // the taxi takes that child's position and rotation.
        GameObject PickBriefCase = main.CurrentLevel.transform.GetChild(8).gameObject;
        PickBriefCase.transform.position = main.CurrentLevelProp.transform.GetChild(4).gameObject.transform.position + new Vector3(1, 0.3f, 1);

        GangMemberTaxi.transform.position = main.CurrentLevelProp.transform.GetChild(4).gameObject.transform.position;
        GangMemberTaxi.transform.rotation = main.CurrentLevelProp.transform.GetChild(4).gameObject.transform.rotation;

        if (StaticVariables.levelId == 7)
        {
            main.ObjectiveText.text = "The Gang Member Is Alert Now ... Get In Shooting Mode Quickly...";
        }

        GangMemberTaxi.SetActive(true);

        main.Fade.BeginFade(-1);
    }

    IEnumerator FinishInCarCoRoutine()
    {
        // The two 1.5 s waits give 3 s in total before completion is set, with no fade.
        yield return new WaitForSeconds(1.5f);

        yield return new WaitForSeconds(1.5f);

        if (!StaticVariables.LevelFailed)
        {
            StaticVariables.LevelComplete = true;
        }
    }
}
