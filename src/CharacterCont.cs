/*
 * Plays a looping animation routine on the attached Animation component, chosen once at Start by
 * posName. Named states are cross-faded directly. Pos1 to Pos3 run coroutines that step through
 * clips with timed waits and then start themselves again, so each cycle repeats with no end
 * condition.
 */
using UnityEngine;
using System.Collections;
	
public class CharacterCont : MonoBehaviour {
	private Vector3 appleLeftPos;
	private Vector3 appleRightPos;
	private Animation anim;
	public GameObject appleRight;
	public GameObject appleLeft;
	public string posName="Pos2";
	
	// Use this for initialization
	void Start () {
		// Only appleLeft is checked, but appleRight is read too, so both must be assigned
		// together.
		if (appleLeft){
			appleLeftPos=appleLeft.transform.position;
			appleRightPos=appleRight.transform.position;
		}
		anim=GetComponent<Animation>();
		ApplyPos();
	}
	
	void ApplyPos(){
		// Names not listed here start nothing.
		switch (posName){
		case "set":
			anim.CrossFade("Set");
			break;
		case "Idle":
			anim.CrossFade("IdleState");
			break;
		case "Tpose":
			anim.CrossFade("Tpos");
			break;
		case "Pos1":
			StartCoroutine("Pos1");
			break;
		case "Pos2":
			StartCoroutine("Pos2");
			break;
		case "Pos3":
			StartCoroutine("Pos3");
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// One cycle waits 0.5+0.625+0.5+0.792 = 2.417 seconds before restarting. Without an Animation
	/// component it ends at once.
	/// </summary>
	IEnumerator Pos1(){
		if (anim){
			anim.CrossFade("CSawIdle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("Csaw");
			Debug.Log("Left Hand Playing");
			yield return new WaitForSeconds(0.625f);
			anim.CrossFade("CSawIdle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("Csaw1");
			yield return new WaitForSeconds(0.792f);
			StartCoroutine("Pos1");
		}
	}
	
	IEnumerator Pos2(){
		
		if (anim){
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("LeftHand");
			Debug.Log("Left Hand Playing");
			yield return new WaitForSeconds(1.0f);
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("RightHand");
			yield return new WaitForSeconds(1.0f);
			StartCoroutine("Pos2");
		}
	}
	
	/// <summary>
	/// A cycle here totals 5.084 seconds.
	/// </summary>
	IEnumerator Pos3(){
		if (anim){
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("singleHand");
			yield return new WaitForSeconds(1.792f);
			anim.CrossFade("IdleS2");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("singleHand2");
			yield return new WaitForSeconds(1.792f);
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			StartCoroutine("Pos3");
		}
		
	}
}
