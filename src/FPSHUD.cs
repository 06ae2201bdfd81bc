using UnityEngine;

public class FPSHUD : MonoBehaviour {
	public float updateInterval = 0.5F;
	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval

	public static FPSHUD instance;

	// Awake is called when the script instance is being loaded.
	void Awake()
	{
		// Only the first instance is kept; later copies destroy their own GameObject.
		if( instance == null )
		{
			instance = this;
		}
		else
		{
			GameObject.Destroy( this.gameObject );
		}
		
		useGUILayout = false;
		
		DontDestroyOnLoad( this.gameObject );
	}
	
	void Start()
	{

		if( GetComponent<GUIText>() == null )
		{
			Debug.Log( "UtilityFramesPerSecond needs a GUIText component!" );
			enabled = false;
			return;
		}

		timeleft = updateInterval;  
	}

	void Update()
	{
		timeleft -= Time.deltaTime;
		// Sums per-frame rates scaled by timeScale; at timeScale 1 with 0.02-second frames each
		// frame adds 50.
		accum += Time.timeScale / Time.deltaTime;
		++frames;

		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			float fps = accum/frames;
			string format = System.String.Format("{0:F2} FPS",fps);
			GetComponent<GUIText>().text = format;
			
			// Below 10 is red, 10 up to 30 white, 30 and above green.
			if( fps < 10 )
				GetComponent<GUIText>().material.color = Color.red;
			else if( fps < 30 )
				GetComponent<GUIText>().material.color = Color.white;
			else 
				GetComponent<GUIText>().material.color = Color.green;
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
