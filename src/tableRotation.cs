using UnityEngine;

public class tableRotation : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns about world up at a fixed 20 degrees per second.
		transform.RotateAround(transform.position,Vector3.up, 20* Time.deltaTime);
	}
}
