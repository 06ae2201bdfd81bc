/*
 * Loops a walker through Place1, Place2, Place3 and Place4 and back to Place1, starting toward
 * Place2. While canMove is set it moves toward Target at Speed units per second. Coming within 1
 * unit of a place selects the next place and faces it. A true death bool on the Animator clears
 * canMove.
 */
using UnityEngine;

public class walkingChar1 : MonoBehaviour
{
	public float Speed = 2.5f;
	
	public Transform Place1;
	public Transform Place2;
	public Transform Place3;
	public Transform Place4;
	public Transform Target;
	public bool canMove;
	Animator charAnim;
	// Use this for initialization
	void Start ()
	{
		Target = Place2;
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
		// These checks run in order each frame, so if two places lie within 1 unit of the walker,
		// the later check decides the target.
		if(Vector3.Distance(transform.position,Place1.position)<1)
		{
			Target = Place2;
			transform.LookAt(Target);
		}
		if(Vector3.Distance(transform.position,Place2.position)<1)
		{
			Target = Place3;
			transform.LookAt(Target);
			
		}
		if(Vector3.Distance(transform.position,Place3.position)<1)
		{
			Target = Place4;
			transform.LookAt(Target);
			
		}
		if(Vector3.Distance(transform.position,Place4.position)<1)
		{
			Target = Place1;
			transform.LookAt(Target);
			
		}
		
	}
}
