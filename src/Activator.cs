using UnityEngine;

/// <summary>
/// Shows only the current mission's parking marker. The markers are the child objects, in hierarchy
/// order.
/// </summary>
public class Activator : MonoBehaviour
{
    GameController main;

    public GameObject [] Parkings;
    // Start is called before the first frame update
    void Start()
    {
        main = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();

        // Fills Parkings from the children in order, so the inspector length must not exceed the
        // child count or GetChild throws.
        for (int i = 0; i < Parkings.Length; i++)
            Parkings[i] = gameObject.transform.GetChild(i).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame. While this level's TargetTime is above zero, only the marker at
        // ParkingCounter is active. At zero or below, all markers are hidden.
        for (int i = 0; i < Parkings.Length; i++)
        {
            //Player Reached To the Current Target
            if (main.TargetTime[StaticVariables.levelId - 1] > 0)
            {
                //Check Active Parking
                if (i == StaticVariables.ParkingCounter)
                {
                    Parkings[i].SetActive(true);
                }
                else
                {
                    Parkings[i].SetActive(false);
                }
            }
            else
            {
                Parkings[i].SetActive(false);
            }
        }
    }
}
