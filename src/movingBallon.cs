using UnityEngine;

public class movingBallon : MonoBehaviour {

	// Use this for initialization
	public float delayTime;
	void Start () {
		// Bobs 1 unit down and back forever, with delayTime staggering objects that share the
		// scene.
		iTween.MoveTo(gameObject,iTween.Hash("y",transform.position.y-1,"time",2f,"delay",delayTime,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
