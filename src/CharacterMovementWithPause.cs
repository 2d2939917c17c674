/*
 * Moves a CharacterController along the waypoint transforms in order, playing a legacy Animation
 * clip for each state. While moving it plays Walk, turns toward the waypoint and moves at
 * patrolSpeed. On arrival it starts an idle clip chosen by the waypoint index, waits pauseDuration
 * seconds, then advances. Past the last waypoint it wraps to the first if loop is set.
 */
using UnityEngine;

public class CharacterMovementWithPause : MonoBehaviour
{
    public Transform[] waypoint;
    public float patrolSpeed = 3.0f;
    public bool loop = true;
    public float dampingLook = 6.0f;
    public float gravity = 20.0f;
    public float pauseDuration;
    /// <summary>
    /// This is the time the current pause began, and 0 means no pause is running, so it is reset to
    /// 0 whenever the index advances.
    /// </summary>
    float curTime;
    int currentWaypoint = 0;
    CharacterController character;

     // Start is called before the first frame update
    void Start()
    {
        character = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        if (currentWaypoint < waypoint.Length)
        {
            patrol();
        }
        else {
            if (loop)
            {
                currentWaypoint = 0;
            }
        }
    }

     void patrol()
    {
        Vector3 targetPoint = waypoint[currentWaypoint].position;

        // Don't want to look up or down when moving
        targetPoint.y = transform.position.y;
        Vector3 patrolTarget = targetPoint - transform.position;
        
        // Distance is horizontal because targetPoint.y was set to the character's height, and
        // within 0.3 units the character counts as arrived.
        if (patrolTarget.magnitude < 0.3f)
        {
            if (curTime == 0)
            {
                curTime = Time.time;
                // Indices 1, 3, 4, 6, 8, 9, 11 and 12 play Idle_Combat_Shoulders, and 0, 2, 5, 7
                // and 10 play Idle_Combat_Neck0. Higher indices start no idle clip. The clip is
                // chosen once per arrival, because curTime is 0 only on the first frame there.
                if (currentWaypoint == 0)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 1)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 2)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 3)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 4)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 5)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 6)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 7)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 8)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 9)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 10)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Neck0");
                }
                if (currentWaypoint == 11)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }
                if (currentWaypoint == 12)
                {
                    gameObject.GetComponent<Animation>().Play("Idle_Combat_Shoulders");
                }

            }
            // This is checked every frame at the waypoint. With pauseDuration 2 and arrival at
            // time 10, the index advances on the first frame at or after time 12.
            if (Time.time - curTime >= pauseDuration)
            {
                currentWaypoint++;
                curTime = 0;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>().Play("Walk");
            // Look towards waypoint when moving
            Quaternion rotation = Quaternion.LookRotation(targetPoint - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * dampingLook);
            // This moves patrolSpeed units per second toward the waypoint, so at 3 with a 0.02 s
            // frame the step is 0.06 units.
            character.Move(patrolTarget.normalized * patrolSpeed * Time.deltaTime);
        }
    }
}
