/*
 * Moves a CharacterController along the waypoint transforms in order. Each frame it turns toward
 * the current waypoint and moves at patrolSpeed. Within 0.3 units it plays HumanoidIdle, waits
 * pauseDuration seconds, then targets the next waypoint. After the last waypoint it restarts from
 * the first if loop is set, and otherwise stays idle.
 */
using UnityEngine;

public class CharacterMovement : MonoBehaviour
{
    public Transform[] waypoint;
    public float patrolSpeed = 2.0f;
    public bool loop = true;
    public float dampingLook = 6.0f;
    public float gravity = 20.0f;
    public float pauseDuration;
    /// <summary>
    /// This is the time the current pause began, and 0 means no pause is running, which is why it
    /// is reset when advancing.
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
        
        // The target's height is flattened to the character's own, so this test measures
        // horizontal distance only.
        if (patrolTarget.magnitude < 0.3f)
        {
            if (curTime == 0)
            {
                curTime = Time.time;
                gameObject.GetComponent<Animator>().Play("HumanoidIdle");
            }
            if (Time.time - curTime >= pauseDuration)
            {
                currentWaypoint++;
                curTime = 0;
            }
        }
        else
        {
            gameObject.GetComponent<Animator>().Play("HumanoidWalk");
            // Look towards waypoint when moving
            Quaternion rotation = Quaternion.LookRotation(targetPoint - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * dampingLook);
            character.Move(patrolTarget.normalized * patrolSpeed * Time.deltaTime);
        }
    }
}
