/*
 * Keeps this object's height clamped between 1.44 and 3.5 while leaving x and z unchanged.
 */
using UnityEngine;

public class CamUp : MonoBehaviour {
	public GameObject car;
	public float DistanceUp;
	Vector3 pos;
	void Start () {
		car = GameObject.FindWithTag("Player");
	}

	void Update () {
		// DistanceUp is only stored, and Vector2 drops z, so it measures the x-y distance.
		DistanceUp = Vector2.Distance(gameObject.transform.position,car.transform.position);
		pos = new Vector3(transform.position.x, pos.y,transform.position.z);
		pos.y = Mathf.Clamp(gameObject.transform.position.y,1.44f,3.5f);
		transform.position = pos;	
	}
}
