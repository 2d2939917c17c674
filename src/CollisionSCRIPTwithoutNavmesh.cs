using UnityEngine;
using System.Collections;

public class CollisionSCRIPTwithoutNavmesh : MonoBehaviour
{

	private UnityEngine.AI.NavMeshAgent mNavMeshAgent;
	public bool CollidedWithPoliceCar;


	// Use this for initialization
	void Start()
	{
		mNavMeshAgent = gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	// Update is called once per frame
	void Update()
	{
		// The agent is fetched at Start and again every frame.
		mNavMeshAgent = gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>();
	}

	/// <summary>
	/// Stops the agent for 0.2 s, then restores speed 30 and acceleration 15 whatever the values
	/// were before.
	/// </summary>
	public void PoliceCarAgentSuspension()
	{
		mNavMeshAgent.enabled = false;
		mNavMeshAgent.speed = 0;
		mNavMeshAgent.acceleration = 0;
		StartCoroutine(Wait());
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.2f);
		print("come");
		mNavMeshAgent.enabled = true;
		mNavMeshAgent.speed = 30;
		mNavMeshAgent.acceleration = 15;
	}

}
