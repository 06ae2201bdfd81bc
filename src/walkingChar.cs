/*
 * Patrols between from and to. While canMove is set it walks toward Target at Speed units per
 * second. Within 1 unit of either end it targets the other end and turns to face it. A true death
 * bool on the Animator clears canMove.
 */
using UnityEngine;

public class walkingChar : MonoBehaviour
{
	public float Speed = 1.5f;
	
	public Transform from;
	public Transform to;
	public Transform Target;
	public bool canMove;
	Animator charAnim;
	// Use this for initialization
	void Start ()
	{
		Target = to;
		charAnim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
			if(charAnim.GetBool("death"))
			{
				canMove = false;
			}
			if(canMove)
			{
			transform.position = Vector3.MoveTowards(transform.position,Target.position,Time.deltaTime * Speed);
			
			}
			// Retargeting runs even when canMove is false, so a stopped walker near an end still
			// turns.
			if(Vector3.Distance(transform.position,from.position)<1)
			{
				Target = to;
				transform.LookAt(Target);
				
			}
			if(Vector3.Distance(transform.position,to.position)<1)
			{
				Target = from;
				transform.LookAt(Target);
				
			}
		
	}
}
