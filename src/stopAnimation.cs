using UnityEngine;

public class stopAnimation : MonoBehaviour {

	private Animator CharAnim;
	// Use this for initialization
	void Start () 
	{
		CharAnim = GetComponent<Animator>();
		// Runs the animator for 2 seconds, then pauses it for 2 seconds before it resumes once.
		Invoke("stopAnim",2.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void stopAnim()
	{
		CharAnim.enabled = false;
		Invoke("StartAnim",2.0f);
	}

	void StartAnim()
	{
		CharAnim.enabled = true;
	}
}
