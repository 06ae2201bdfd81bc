/*
 * Turns on one gun at startup: every gun is deactivated, then the saved selection is activated.
 */
using UnityEngine;

public class GunHandler : MonoBehaviour {
	public Gun[] Gun;
	public int CurrentGun;
	// Use this for initialization
	void Awake () {
		DisableGuns();
        CurrentGun = PlayerPrefs.GetInt("SelectedGun");
        if (PlayerPrefs.GetString("isDailyChallenge") == "Yes")
        {
            // Daily challenges always use the gun at index 7.
            CurrentGun = 7;
        }
		Gun [CurrentGun].gameObject.SetActive(true);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void DisableGuns()
	{
		for (int i = 0; i < Gun.Length; i ++)
		{
			Gun[i].gameObject.SetActive(false);
		}
	}
}
