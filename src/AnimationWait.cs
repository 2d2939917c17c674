/*
 * Holds one camera's delay in seconds, which AnimationControllerNew reads in Awake.
 */
using UnityEngine;

public class AnimationWait : MonoBehaviour
{
    public float Animation_Wait;
}
