/*
 * Runs a carousel over ThemeSprites. Start clears themeNum, sizes both GUITexts from the screen
 * width, seeds ThemesUnlocked to 1 when it reads 0, and slides the arrows and home button in. Each
 * frame, the arrows are dimmed at the ends of the list. A click ray-casts through the pointer: the
 * left and right colliders step index, slide this object and re-scale the sprites, and home loads
 * the menu. Escape loads gun selection.
 */
using UnityEngine;

public class themeSelectionScript : MonoBehaviour
{
	public GameObject[] ThemeSprites;
	public int index;
	Vector3[] startPos;
	public GameObject left,right,ThemeHome;
	public static string themeNum;

	public GUIText comming1;
	public GUIText comming2;
	// Use this for initialization
	void Start ()
	{
		themeNum = string.Empty;

		// Font size is 5% of screen width, truncated to an int; a 1280-wide screen gives 64.
		comming1.fontSize = (int) (Screen.width* 0.05f);
        comming2.fontSize = (int)(Screen.width * 0.05f);

		// GetInt returns 0 for a missing key, so a first run stores 1 here.
		if(PlayerPrefs.GetInt("ThemesUnlocked") == 0)
		{
			PlayerPrefs.SetInt("ThemesUnlocked",1);
		}
		iTween.MoveTo (left.gameObject, iTween.Hash ("y", -3.89f, "time", 0.5f, "delay", 0.1f));
		iTween.MoveTo (right.gameObject, iTween.Hash ("y", -3.89f, "time", 0.5f, "delay", 0.1f));
		iTween.MoveTo (ThemeHome.gameObject, iTween.Hash ("y", 3.51f, "time", 0.5f, "delay", 0.1f));
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("GunSelection");
		}
		// The left arrow goes to alpha 0.3 at the first theme and to full alpha otherwise; the
		// right arrow below does the same at the last theme.
		if (index == 0) {
			Color col;
			col = left.GetComponent<SpriteRenderer> ().color;
			col.a = 0.3f;
			left.GetComponent<SpriteRenderer> ().color = col;
		} else if (index > 0) {
			Color col;
			col = left.GetComponent<SpriteRenderer> ().color;
			col.a = 1;
			left.GetComponent<SpriteRenderer> ().color = col;
		} 

		if (index == ThemeSprites.Length - 1) {
			Color col;
			col = right.GetComponent<SpriteRenderer> ().color;
			col.a = 0.3f;
			right.GetComponent<SpriteRenderer> ().color = col;
		} else if (index < ThemeSprites.Length - 1) {
			Color col;
			col = right.GetComponent<SpriteRenderer> ().color;
			col.a = 1;
			right.GetComponent<SpriteRenderer> ().color = col;
		}

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit[] hits;
			hits = Physics.RaycastAll (Camera.main.ScreenToWorldPoint (Input.mousePosition), Camera.main.transform.forward);
			for (int i=0; i< hits.Length; i++) {
				if (hits [i].collider.name == "left") {
					// Stepping only inside 0 to Length-1 keeps index valid for the ThemeSprites
					// lookups below.
					if (index > 0) {					

						if (!mute.mute1) {
							AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
						}
						iTween.PunchScale (hits [i].collider.gameObject, iTween.Hash ("x", 0.04, "y", 0.04, "time", 1));
						index--;
						// The carousel is spaced 10 units per theme, so stepping to index 2 tweens
						// this object to x -20.
						iTween.MoveTo (gameObject, iTween.Hash ("x", -index * 10f, "time", 1.0f, "easeType", iTween.EaseType.linear));
						// All sprites are sent back to 1.18 scale before the selected one is sent
						// to 1.24 by 1.55.
						zoomoutAll ();
						iTween.ScaleTo (ThemeSprites [index].gameObject, iTween.Hash ("x", 1.24f, "y", 1.55f, "time", 1.0f, "easeType", iTween.EaseType.linear));
						
					}
				} else if (hits [i].collider.name == "right") {
					if (index < ThemeSprites.Length - 1) {

						if (!mute.mute1) {
							AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
						}
						iTween.PunchScale (hits [i].collider.gameObject, iTween.Hash ("x", 0.04, "y", 0.04, "time", 1));
						index++;
						// Same slide as the left arrow, in the other direction.
						iTween.MoveTo (gameObject, iTween.Hash ("x", -index * 10f, "time", 1.0f, "easeType", iTween.EaseType.linear));
						zoomoutAll ();
						iTween.ScaleTo (ThemeSprites [index].gameObject, iTween.Hash ("x", 1.24f, "y", 1.55f, "time", 1.0f, "easeType", iTween.EaseType.linear));
					}
				} else if (hits [i].collider.name == "HomeSprite") {

					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
					}
					iTween.ScaleTo (ThemeHome.gameObject, iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 0.2, "delay", 0, "easetype", "easeOutQuint"));
					iTween.ScaleTo (ThemeHome.gameObject, iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 0.2, "delay", 0.1f, "easetype", "easeOutQuint"));
					Application.LoadLevel ("Menu");
				} else if (hits [i].collider.name == "theme1") {
				
				} else if (hits [i].collider.name == "theme2") {
				
				} else if (hits [i].collider.name == "theme3") {
				
				} else if (hits [i].collider.name == "theme4") {
				
				} 
					
			}

		}

	}

	/// <summary>
	/// Starts a 1 s linear tween on every theme sprite toward a uniform 1.18 scale.
	/// </summary>
	void zoomoutAll()
	{
		for(int i=0;i<ThemeSprites.Length;i++)
		{
			
			iTween.ScaleTo(ThemeSprites[i].gameObject,iTween.Hash("x",1.18f,"y",1.18f,"time",1.0f,"easeType",iTween.EaseType.linear));
		}
	}
}
