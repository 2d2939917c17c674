using UnityEngine;

public class CivilAnimChanger : MonoBehaviour
{

    public RuntimeAnimatorController happyAnimController;
    bool once;
    // Use this for initialization
    void Start()
    {
        once = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The first child's animator switches once to the happy controller; clearing the flag
        // later does not switch it back.
        if (!once && StaticVariables.CivilAnimHappy)
        {
            once = true;
            gameObject.transform.GetChild(0).gameObject.GetComponent<Animator>().runtimeAnimatorController = happyAnimController;
        }

    }
}
