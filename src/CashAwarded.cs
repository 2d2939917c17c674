/*
 * Counts the current level's cash reward up on screen, one step per frame, until it reaches the
 * value in LevelAwardCash.
 */
using UnityEngine;
using UnityEngine.UI;

public class CashAwarded : MonoBehaviour
{
    GameController main;
    public Text CashAward;
    int TargetValue;
    int CurrentValue;
    public int SpeedMultiplier;
    // Start is called before the first frame update
    void Start()
    {
        main = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
        TargetValue = main.LevelAwardCash[StaticVariables.levelId - 1];
    }

    // Update is called once per frame
    void Update()
    {
        if (CurrentValue < TargetValue)
        {
            // A step of SpeedMultiplier can pass the target for one frame: with a target of 100
            // and a step of 30, the display shows 90, then 120, then 100.
            CurrentValue = CurrentValue + SpeedMultiplier;
        }
        else
        {
            CurrentValue = TargetValue;
        }

        CashAward.text = CurrentValue.ToString();
    }
}
