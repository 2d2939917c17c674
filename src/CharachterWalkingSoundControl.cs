using UnityEngine;

public class CharachterWalkingSoundControl : MonoBehaviour
{

    Vector3 velocity;
   float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        velocity = gameObject.GetComponent<Rigidbody>().velocity;
        speed = velocity.magnitude;
        gameObject.GetComponent<AudioSource>().volume = speed / 10 * 2;
    }
}
