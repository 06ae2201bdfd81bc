/*
 * Hides all targets, then every 5 s activates one that has not yet been picked and records its
 * index in SelectedNums. Once every index is recorded, Update schedules Targetset2 to appear 10 s
 * later, a single time, with the left arrow shown for 2 s.
 */
using UnityEngine;
using System.Collections.Generic;

public class randomizeTargets : MonoBehaviour {

	public GameObject Targetset1;
	public GameObject Targetset2;
	public GameObject[] targets;
	public List<int> SelectedNums = new List<int>();
	public static bool targetEnable;
	bool isEnable;
	int randomNum;

	public GUITexture leftArrow;
	// Use this for initialization
	void Start () 
	{
		hideAll();
		
		InvokeRepeating("PickRandom",0f,5f);
		leftArrow.enabled = false;
		
	}

	void Update()
	{
		if(SelectedNums.Count==targets.Length && !isEnable)
		{
			isEnable=true;
			Invoke("activateTargetset",10f);
		}
	}
	
	 int PickRandom()
	{

		if(SelectedNums.Count<targets.Length)
		{
		randomNum = Random.Range(0,targets.Length);
		// On a repeated index it calls itself again until it draws an unused one; the count check
		// above means one remains, since indices are only added when absent.
		if(SelectedNums.Contains(randomNum))
		{
			PickRandom();
			Debug.Log("Repeated"+randomNum);
		}
		else
		{
			Debug.Log("Picked"+randomNum);
			SelectedNums.Add(randomNum);
			targets[randomNum].SetActive(true);
		}
		}
		return randomNum;
		
	}

	void hideAll()
	{
		for(int i=0;i<targets.Length;i++)
		{
			targets[i].SetActive(false);
		}
	}

	void activateTargetset()
	{
		Targetset2.SetActive(true);
		leftArrow.enabled = true;
		Invoke("hideArrow",2.0f);
	}

	void hideArrow()
	{
		leftArrow.enabled = false;
	}
}
