/*
 * Sizes four GUITextures for the current screen, slides three buttons to y 0.15 with staggered
 * delays, and pulses SettingMore with a looping scale tween. A click inside SettingMore plays the
 * click sound unless mute.mute1 is set, then opens a store search. Escape loads the menu.
 */
using UnityEngine;

public class settingPage : MonoBehaviour
{
	public GUITexture settingBg,SettingMore,SettingSound,SettingMusic;
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;


	// Use this for initialization
	void Start () 
	{
		GuiTextureSizerAnchorMidle(settingBg,868,596);
		GuiTextureSizerAnchorMidle(SettingMore,128,128);
		GuiTextureSizerAnchorMidle(SettingSound,128,128);
		GuiTextureSizerAnchorMidle(SettingMusic, 128, 128);
		iTween.MoveTo (SettingMusic.gameObject, iTween.Hash ("y",.15f, "time",1,"delay",.2f));
		iTween.MoveTo (SettingMore.gameObject, iTween.Hash ("y", .15f, "time", 1, "delay", .4f));
		iTween.MoveTo (SettingSound.gameObject, iTween.Hash ("y", .15f, "time", 1, "delay", .2f));
		iTween.ScaleTo (SettingMore.gameObject, iTween.Hash ("x", -.01, "y", -.01, "time",.4f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0))
		{

			if (SettingMore.GetScreenRect ().Contains (Input.mousePosition)) 
			{
				if (!mute.mute1) {
					AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
				}

				Application.OpenURL ("market://search?q=pub:Sample Studio");
			} 
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			Application.LoadLevel("Menu");
			
		}
	}
	
	/// <summary>
	/// Converts a size given in 1280x800 layout pixels to screen pixels and centres it with a
	/// negative half-size inset. The 868x596 background on a 1920x1080 screen becomes 1302x804.6
	/// with an inset of -651, -402.3.
	/// </summary>
	void GuiTextureSizerAnchorMidle(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(
			-(Screen.width * (textureWidth / buildTexPageWidth)) / 2,
			-(Screen.height * (textureHeight / buildTexPageHeight)) / 2,
			Screen.width * (textureWidth / buildTexPageWidth),
			Screen.height * (textureHeight / buildTexPageHeight)
			);
	}
}
