using UnityEngine;
using UnityEngine.UI;

public class CashDisplay : MonoBehaviour
{
    public Text Cashtext;
    public Text TotalCount; 
    public Text PickedCount;

    public bool CashDisp;
    public bool KillCounter;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (CashDisp)
        {
            // Cash is the PlayerPrefs key. It is read every frame, so the display follows any
            // change, and it shows 0 when the key is absent.
            Cashtext.text = PlayerPrefs.GetInt(StaticVariables.Cash).ToString();
        }

        // Each flag needs its own Text fields assigned in the inspector.
        if (KillCounter)
        {
            TotalCount.text = StaticVariables.TotalEnemyGuards.ToString();
            PickedCount.text = StaticVariables.KilledEnemyGuards.ToString();
        }
    }
}
