using UnityEngine;

public class Rotate : MonoBehaviour {

	public float Speed = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Speed is degrees per frame, so spin rate follows frame rate.
	    transform.Rotate(Vector3.forward * Speed);
	}
}
