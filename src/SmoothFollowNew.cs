using UnityEngine;

/// <summary>
/// Keeps its object distance behind and height above the target, turned toward the target.
/// </summary>
public class SmoothFollowNew : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	void Update()
	{
		if (!target)
		{
			return;
		}
		transform.position = target.position - target.rotation * new Vector3(0, 0, distance) + new Vector3(0, height, 0);
		transform.rotation = Quaternion.LookRotation(target.position - transform.position);
	}
}
