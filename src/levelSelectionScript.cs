/*
 * Runs the level selection screen. On start it resets the static levelNum, slides the unlock and
 * home buttons in, and hides the unlock button once the saved progress keys for all three themes
 * reach 10. Each frame, Escape returns to theme selection. A click casts a ray from the camera
 * through the pointer and acts on every collider it hits, by name: the unlock button starts a
 * purchase of the sixth SKU and the home button loads the menu. Both play a click sound unless
 * mute.mute1 is set.
 */
using UnityEngine;

public class levelSelectionScript : MonoBehaviour
{
	public static int levelNum = 0;
	public GameObject unlockLevels,HomeBtn;
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;

	void Start ()
	{
		levelNum = 0;
		Debug.Log("T2 Unlocked" + PlayerPrefs.GetInt("LevelsUnlocked2"));
		
		iTween.MoveTo(unlockLevels.gameObject,iTween.Hash("x",6.5f,"time",0.5f,"delay",0.0f));
		iTween.MoveTo(HomeBtn.gameObject,iTween.Hash("x",-6.5f,"time",0.5f,"delay",0.0f));
		CheckDummy();
	}

	void CheckDummy()
	{
		if(PlayerPrefs.GetInt("LevelsUnlocked1")>=10 && PlayerPrefs.GetInt("LevelsUnlocked2")>=10 && PlayerPrefs.GetInt("LevelsUnlocked3")>=10)
		{
			unlockLevels.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Scales a texture laid out for 1280x800 to the current screen and offsets it by half its
	/// size, so it is centred on its position; a 128-wide texture on a 640-wide screen becomes 64
	/// wide with x inset -32.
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

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{

			Application.LoadLevel("themeSelection");

		}
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit[] hits;
			// RaycastAll returns every collider along the ray, so overlapping buttons each respond
			// to one click.
			hits = Physics.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition),Camera.main.transform.forward);
			for(int i=0;i<hits.Length;i++)
			{
				if(hits[i].collider.name=="unlockAllLevels" && hits[i].collider.gameObject.activeInHierarchy)
				{
					if(!mute.mute1)
					{
						AudioSource.PlayClipAtPoint( Resources.Load("BUTTON") as AudioClip,GameObject.Find("BGMusic").transform.position);
					}
					GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[5]);
				}
				
				if(hits[i].collider.name=="LevelsHome")
				{
					
					if(!mute.mute1)
					{
						AudioSource.PlayClipAtPoint( Resources.Load("BUTTON") as AudioClip,GameObject.Find("BGMusic").transform.position);
					}
					Application.LoadLevel("Menu");
				}
			}
		}
	}
}
