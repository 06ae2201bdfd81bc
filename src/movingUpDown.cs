/*
 * Bobs the object with a looping ping-pong tween between its start height and 4 units below, after
 * delayTime. With isTreasure set, a second such tween toward 8 units below is also started.
 */
using UnityEngine;

public class movingUpDown : MonoBehaviour {

	// Use this for initialization
	public float delayTime;
	public bool isTreasure;
	void Start () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("y",transform.position.y-4,"time",2f,"delay",delayTime,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		if(isTreasure)
		{
			iTween.MoveTo(gameObject,iTween.Hash("y",transform.position.y-8,"time",2f,"delay",delayTime,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
