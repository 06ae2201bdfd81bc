using UnityEngine;

public class motarRotation : MonoBehaviour
{
	public int rotateSpeed = 30;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins around its own local down axis, rotateSpeed degrees per second, independent of
		// frame rate.
		transform.RotateAround(transform.position,-transform.up, rotateSpeed* Time.deltaTime);
	}
}
