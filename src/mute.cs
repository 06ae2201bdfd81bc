/*
 * Toggles two static flags that other scripts read. A click inside this object's GUITexture flips
 * mute1 and swaps its texture between muteTex and unMuteTex. A click inside musicOn flips mute2
 * and swaps between musicOffTex and musicOnTex.
 */
using UnityEngine;

public class mute : MonoBehaviour
{

	public static bool mute1;
	public static bool mute2;
	public GUITexture musicOn;
	public Texture2D muteTex, unMuteTex,musicOnTex,musicOffTex;

	void Start ()
	{
		Debug.Log("mute scrpt");
	}
	
	void OnMouseDown()
	{
	
	}

	void Update ()
	{

		if (Input.GetMouseButtonDown (0)) {

			if (GetComponent<GUITexture> ().GetScreenRect ().Contains (Input.mousePosition))
			{
				// This click sound plays before mute1 is flipped and is not gated by it, so it
				// sounds on every tap of this button.
				AudioSource.PlayClipAtPoint( Resources.Load("BUTTON") as AudioClip,GameObject.FindGameObjectWithTag("MainCamera").transform.position);
				
				if (!mute1)
				{
					transform.GetComponent<GUITexture>().texture=muteTex;
					mute1 = true;
				
				}
				else{
					transform.GetComponent<GUITexture>().texture=unMuteTex;
					mute1 = false;
				}

				
			}
		if (musicOn.GetComponent<GUITexture> ().GetScreenRect ().Contains (Input.mousePosition)) {


		// Unlike the sound button, the music button's click sound is skipped while mute1 is set.
		if (!mute1)
				{
					AudioSource.PlayClipAtPoint( Resources.Load("BUTTON") as AudioClip,GameObject.FindGameObjectWithTag("MainCamera").transform.position);
				}
			
				
				if (!mute2)
				{
					musicOn.transform.GetComponent<GUITexture>().texture=musicOffTex;
					mute2 = true;
					
				}
				else{
					musicOn.transform.GetComponent<GUITexture>().texture=musicOnTex;
					mute2 = false;
				}
			
		}
				
		}
		
	}
}
