using UnityEngine;

public class AutoHideObject :MonoBehaviour
{
    public GameObject TrafficBus;
    // Start is called before the first frame update
    void Start()
    {
        // Checked once at start. The bus is hidden only on level 5.
        if(StaticVariables.levelId == 5)
        {
            TrafficBus.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
