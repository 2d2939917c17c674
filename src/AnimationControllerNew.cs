/*
 * Plays a short camera sequence: each child of this object is one camera, shown one at a time with
 * a fade between them. Awake gathers the cameras and their per-camera delays from AnimationWait
 * components, then picks a sequence length from the child count. Start runs the matching
 * coroutine. Each step waits the current camera's delay, calls BeginFade(1), waits FadeDuration,
 * swaps the active camera, then calls BeginFade(-1).
 */
using System.Collections;
using UnityEngine;

public class AnimationControllerNew : MonoBehaviour
{
    /// <summary>
    /// Counts cuts, not cameras: One means two cameras, up to Four for five cameras.
    /// </summary>
    public enum NoOfCamChanges { One = 0, Two, Three, Four }
    GameController main;

    public Fading Fade;

    /// <summary>
    /// Seconds waited after BeginFade(1) before the cameras are swapped; every cut uses it.
    /// </summary>
    public float FadeDuration;

    /// <summary>
    /// Awake overwrites this when the child count is 2 to 5; any other count leaves the Inspector
    /// value in place.
    /// </summary>
    public NoOfCamChanges totalCamsChanges;

    [HideInInspector]
    public GameObject[] Cams;

    /// <summary>
    /// Entry i is how long camera i stays on before the cut to camera i+1, so this array has one
    /// entry fewer than Cams.
    /// </summary>
    [HideInInspector]
    public float[] WaitsPerCamChange;
    // Start is called before the first frame update

    private void Awake()
    {
        // Every child is treated as a camera, in hierarchy order.
        int Count = gameObject.transform.GetChildCount();

        Cams = new GameObject[Count];

        WaitsPerCamChange = new float[Count - 1];

        for (int i = 0; i < Count; i++)
        {
            // All cameras start hidden so that only Cams[0], enabled below, is visible when the
            // sequence begins.
            Cams[i] = gameObject.transform.GetChild(i).gameObject; Cams[i].SetActive(false);
        }

        for (int i = 0; i < Count - 1; i++)
        {
            // Each child except the last must carry an AnimationWait; the last camera has no
            // outgoing cut, so it needs no delay.
            WaitsPerCamChange[i] = gameObject.transform.GetChild(i).gameObject.GetComponent<AnimationWait>().Animation_Wait;
        }

        //Enable Camera Number 01 at the Start Of Animation

        Cams[0].SetActive(true);

        // Example: 3 children give a WaitsPerCamChange of length 2 and NoOfCamChanges.Two, so
        // Start runs CamChangeTwoCam over Cams[0..2].
        switch (Count)
        {
            case 2:
                {
                    totalCamsChanges = NoOfCamChanges.One;
                    break;
                }
            case 3:
                {
                    totalCamsChanges = NoOfCamChanges.Two;
                    break;
                }
            case 4:
                {
                    totalCamsChanges = NoOfCamChanges.Three;
                    break;
                }
            case 5:
                {
                    totalCamsChanges = NoOfCamChanges.Four;
                    break;
                }
        }
    }
    void Start()
    {
        main = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();

        // Start runs after Awake, so the enum already reflects the child count; the chosen
        // coroutine indexes Cams up to the enum value plus one.
        switch (totalCamsChanges)
        {
            case NoOfCamChanges.One:
                {
                    StartCoroutine(CamChangeOneCam());
                    break;
                }
            case NoOfCamChanges.Two:
                {
                    StartCoroutine(CamChangeTwoCam());
                    break;
                }
            case NoOfCamChanges.Three:
                {
                    StartCoroutine(CamChangeThreeCam());
                    break;
                }
            case NoOfCamChanges.Four:
                {
                    StartCoroutine(CamChangeFourCam());
                    break;
                }
        }
    }

    IEnumerator CamChangeOneCam()
    {
        yield return new WaitForSeconds(WaitsPerCamChange[0]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);

        Cams[0].SetActive(false);
        Cams[1].SetActive(true);

        Fade.BeginFade(-1);
    }

    IEnumerator CamChangeTwoCam()
    {
        yield return new WaitForSeconds(WaitsPerCamChange[0]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);

        Cams[0].SetActive(false);
        Cams[1].SetActive(true);

        Fade.BeginFade(-1);

        yield return new WaitForSeconds(WaitsPerCamChange[1]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);

        Cams[1].SetActive(false);

        // For levels 1–3, the first child of the current level prop is shown between the two fade
        // calls, just before the final camera appears.
        if (StaticVariables.levelId == 1 || StaticVariables.levelId == 2 || StaticVariables.levelId == 3)
        {
            main.CurrentLevelProp.transform.GetChild(0).gameObject.SetActive(true);
        }
        Cams[2].SetActive(true);
        Fade.BeginFade(-1);
    }

    IEnumerator CamChangeThreeCam()
    {
        yield return new WaitForSeconds(WaitsPerCamChange[0]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);

        Cams[0].SetActive(false);
        Cams[1].SetActive(true);

        Fade.BeginFade(-1);

        yield return new WaitForSeconds(WaitsPerCamChange[1]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);

        Cams[1].SetActive(false);
        Cams[2].SetActive(true);
        Fade.BeginFade(-1);

        yield return new WaitForSeconds(WaitsPerCamChange[2]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);
        Cams[2].SetActive(false);

        Cams[3].SetActive(true);

        Fade.BeginFade(-1);
    }

    IEnumerator CamChangeFourCam()
    {
        yield return new WaitForSeconds(WaitsPerCamChange[0]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);

        Cams[0].SetActive(false);
        Cams[1].SetActive(true);

        Fade.BeginFade(-1);

        yield return new WaitForSeconds(WaitsPerCamChange[1]);

        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);

        Cams[1].SetActive(false);
        Cams[2].SetActive(true);
        Fade.BeginFade(-1);

        yield return new WaitForSeconds(WaitsPerCamChange[2]);


        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);
        Cams[2].SetActive(false);

        Cams[3].SetActive(true);

        Fade.BeginFade(-1);

        yield return new WaitForSeconds(WaitsPerCamChange[3]);


        Fade.BeginFade(1);

        yield return new WaitForSeconds(FadeDuration);
        Cams[3].SetActive(false);

        Cams[4].SetActive(true);

        Fade.BeginFade(-1);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
