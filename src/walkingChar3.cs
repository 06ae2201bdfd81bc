/*
 * Walks back and forth between from and to at Speed units per second while canMove is set, and
 * faces the new end on arriving within 1 unit of either. The Animator's death bool clears canMove.
 */
using UnityEngine;


public class walkingChar3 : MonoBehaviour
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
