using UnityEngine;

public class invokeAnim : MonoBehaviour
{
	
	
	private Animator  anim;
	public float delaytime;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		Invoke("invokeAnimation", delaytime);
		
		// Holds the animator frozen on its first frame until the invoke restores normal speed
		// after delaytime seconds.
		anim.speed = 0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void invokeAnimation()
	{
		anim.speed = 1f;
	}
}
