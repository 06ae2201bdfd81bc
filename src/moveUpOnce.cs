/*
 * Unless bulletHitted is set, the object rises 3 units in 1 s at start. The next Update schedules
 * a 3 s drop to 3 below the start height, 6 s later, which is skipped if bulletHitted is true by
 * then.
 */
using UnityEngine;

public class moveUpOnce : MonoBehaviour
{

	bool ismoveup;
	float yValue;
	public bool bulletHitted;
	void Start ()
	{
		yValue = transform.position.y;
		if(gameObject && !bulletHitted)
		{
		iTween.MoveTo(gameObject,iTween.Hash("y",(yValue+3),"time",1f,"easeType",iTween.EaseType.linear));
		ismoveup=true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gameObject && ismoveup)
		{
			Invoke("moveDown",6.0f);
			ismoveup=false;
		}
	}

	void moveDown()
	{
		if(!bulletHitted)
		{
			iTween.MoveTo(gameObject,iTween.Hash("y",yValue-3,"time",3f,"easeType",iTween.EaseType.linear));
		}
	}
}
