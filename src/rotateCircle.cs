using UnityEngine;

public class rotateCircle : MonoBehaviour {
	public float varySpeed;
	// Use this for initialization
	void Start () {
		// Rocks to -30 degrees on z and back forever; varySpeed is the duration of one swing in
		// seconds, so larger values are slower.
		iTween.RotateTo(gameObject,iTween.Hash("z",-30,"time",varySpeed,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong)); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
