/*
 * Runs a scoped rifle held by the player. Start sizes the crosshair and scope textures against a
 * 1280x800 reference layout, and starts a reload. Each unpaused frame, Update shows either the
 * crosshair or the scope from IndexZoom and the reloading flag, and eases the camera's field of
 * view toward its target. Shoot spawns a bullet, uses up one of the manager's bullets and sets
 * reloading. A delayed call then clears reloading through the reload routine, or straight away on
 * bonus levels.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Gun : MonoBehaviour {
    private int BulletCount;
	public Animation GunAnim;
	public float reloadSpeed;
	public GameObject camera;
	public GameObject gunview;
    public  GameObject bulletCam;
	public bool reloading;
	private GameManagerScript Manager;
    public float reloadTime = 3f;
	public bool Zooming;
	public int[] ZoomFOVLists;
	public int IndexZoom;
	float fovTemp;
    private float buildTexPageWidth = 1280;
    private float buildTexPageHeight = 800;
    public GUITexture Croshair;
    public GUITexture ZoomScope;  
	// Use this for initialization
	void Start () {

		Manager = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		GunAnim = GetComponent<Animation>();
        StartCoroutine(ReloadBullet());
		fovTemp = camera.GetComponent<Camera>().fieldOfView;
        Croshair = GameObject.Find("CrossHair").GetComponent<GUITexture>();
        ZoomScope = GameObject.Find("ZoomScope").GetComponent<GUITexture>();
        GuiTextureSizer(ZoomScope, buildTexPageWidth, buildTexPageHeight);

        // The crosshair is 40 reference pixels scaled to the screen, and the negative half-size
        // offset centres it. On a 1920x1200 screen it is 60x60 with an inset of (-30, -30).
        Croshair.pixelInset = new Rect(-(Screen.width * (40 / buildTexPageWidth)) / 2, -(Screen.height * (40 / buildTexPageHeight)) / 2, Screen.width *(40 / buildTexPageWidth), Screen.height *(40 / buildTexPageHeight));
	}

    /// <summary>
    /// The inset starts at 0,0 and the size scales by screen-to-reference ratio, so passing
    /// 1280x800 fills the screen.
    /// </summary>
    private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(0, 0,
             Screen.width * (textureWidth / buildTexPageWidth), 
             Screen.height * (textureHeight / buildTexPageHeight));
    }
	
	// Update is called once per frame
	void Update () {
        if (Time.timeScale > 0)
        {
            // Index 0 means no zoom, and any higher index selects a zoom level.
            if (IndexZoom > 0)
            {
                Zooming = true;
                // While reloading, the scope gives way to the crosshair, and HideGun keeps the gun
                // visible.
                if (!reloading)
                {
                    ZoomScope.enabled = true;
                    Croshair.enabled = false;
                }
                else
                {
                    Croshair.enabled = true;
                    ZoomScope.enabled = false;
                }
                HideGun(Zooming);
            }
            else
            {
                Zooming = false;
                Croshair.enabled = true;
                ZoomScope.enabled = false;
                HideGun(Zooming);
            }
        }
        // When the game is paused, both overlays are hidden.
        if (Time.timeScale == 0)
        {
            Croshair.enabled = false;
            ZoomScope.enabled = false;
        }
	
		if (Zooming)
		{
			if (ZoomFOVLists.Length > 0)
			{
				// Each frame closes a tenth of the remaining gap, so 60 toward 20 gives 56, then
				// 52.4. IndexZoom must be a valid index into ZoomFOVLists.
				camera.GetComponent<Camera> ().fieldOfView += (ZoomFOVLists[IndexZoom] - camera.GetComponent<Camera> ().fieldOfView) / 10;
			}
		}
		else
		{
			// Eases back to the field of view saved in Start.
			camera.GetComponent<Camera> ().fieldOfView += (fovTemp - camera.GetComponent<Camera> ().fieldOfView) / 10;
		}
	}
	void GunIdle ()
	{
		GunAnim.CrossFade("Idle");
        StartCoroutine(ReloadBullet());
	}
	/// <summary>
	/// Clears reloading only after reloadTime plus 0.8 seconds. Counting the 0.8 second Invoke from
	/// Shoot, that is 4.6 seconds at the default of 3.
	/// </summary>
	IEnumerator ReloadBullet ()
	{
		yield return new WaitForSeconds (reloadTime);
        if (mute.mute1 == false)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("RELOAD") as AudioClip, GameObject.Find("AS_ActionCamera").transform.position);
        }
		GunAnim.CrossFade ("Reload");
		GunAnim["Reload"].speed = reloadSpeed;
		yield return new WaitForSeconds (0.8f);
		GunAnim.CrossFade ("Idle");
        reloading = false;
	}
	/// <summary>
	/// Called with a zoom index, which Update reads on the next frame.
	/// </summary>
	public void zoomMobile(int  index)
	{
		IndexZoom = index;
		SmoothMouseLook SMLScript = GameObject.Find ("Player").GetComponent<SmoothMouseLook>();
	}
	public void HideGun(bool hide)
	{
        Renderer[] renderers;

		renderers = GetComponentsInChildren<Renderer>();
        // Renderers are hidden only when zooming and not reloading.
        if (reloading == false)
        {
            if (hide == true)
            {
                for (int i = 0; i < renderers.Length; i++)
                {
                    renderers[i].enabled = false;
                }

            }
            else
            {
                for (int i = 0; i < renderers.Length; i++)
                {
                    renderers[i].enabled = true;
                }
            }
        }
        else
        {
            for (int i = 0; i < renderers.Length; i++)
            {
                renderers[i].enabled = true;
            }
        }
	}
	public void Shoot ()
	{
		GameManagerScript Manager = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		Instantiate(Resources.Load("AS_Bullet"),camera.transform.position, camera.transform.rotation);
        if (mute.mute1 == false)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("Sniper_Shoot") as AudioClip, GameObject.Find("BGMusic").transform.position);
        }
        Manager.NumofBullets--;
		BulletCount++;
		GunAnim.CrossFade ("Shoot");
		// Bonus levels skip the reload animation, but reloading is still set until justIdle clears
		// it.
		if(Manager.isBonusLevel==false)
		{
			Invoke("GunIdle", 0.8f);
			reloading = true;
		}
		else
		{
			Invoke("justIdle", 0.8f);
			reloading = true;
		}
	}
	public void justIdle ()
	{
		GunAnim.CrossFade ("Idle");
        reloading = false;
	}

}
