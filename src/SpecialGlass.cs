/*
 * Each frame, hides one entry of GalssesAvail chosen by the shared static hitCount. The values 1,
 * 2 and 3 deactivate elements 0, 1 and 2, and Awake resets the count to 0.
 */
using UnityEngine;

public class SpecialGlass : MonoBehaviour
{
	
	public static int hitCount=0;
	
	public Animator GirlAnim;
	
	
	public GameObject[] GalssesAvail;
	void Awake()
	{
		hitCount=0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(hitCount==1)
		{
			if (GalssesAvail[0])
			{
				GalssesAvail[0].SetActive(false);
			}
		}
		
		if(hitCount==2)
		{
			if (GalssesAvail[1])
			{
				GalssesAvail[1].SetActive(false);
			}
		}
		if(hitCount==3)
		{
			if (GalssesAvail[2])
			{
				GalssesAvail[2].SetActive(false);
			}
		}
	}
}
