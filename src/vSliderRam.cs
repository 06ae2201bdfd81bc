/*
 * A vertical touch slider that feeds zoom to the current gun. Start finds the GameManager and the
 * Player's GunHandler, clears SliderValue's text, sizes the background and thumb from a 1280x800
 * layout, and derives the normalized range the thumb may travel. Each frame it shows or hides the
 * slider by gun index. It tracks the finger that touched the thumb and maps the thumb height to
 * outputValue between minLimit and maxLimit.
 */
using UnityEngine;

public class vSliderRam : MonoBehaviour
{
	public GUITexture SliderBG,SliderThumb;
	private Vector2 ThumbPos;
	public bool showSlide,HideSlide;
	Rect BounderyRect=new Rect();
	float minY,maxY;
	bool canMove;
	public  GUIText min,max,output;
	public float minLimit,maxLimit,outputValue;
	private int touchid;

	public Texture[] SliderThumbs;

	private GameManagerScript Manager;
	
	public GunHandler gunhandleScript;
	void Start ()
	{
		Manager= GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		if(GameObject.Find("Player"))
		{
			gunhandleScript=	GameObject.Find("Player").GetComponent<GunHandler>();
		}
		if(GameObject.Find("SliderValue"))
		{
		GameObject.Find("SliderValue").GetComponent<GUIText>().text=string.Empty;
		}
		SliderBG.pixelInset= new Rect(0f,0f,Screen.width*90/1280,Screen.height*381/800);
		SliderThumb.pixelInset = new Rect(0f,0f,Screen.width*87/1280,Screen.height*26/800);
		BounderyRect = SliderBG.GetScreenRect();
		// minY and maxY are screen-height fractions; maxY subtracts the thumb's height so the
		// thumb stays inside the background.
		minY = SliderBG.GetScreenRect().yMin/Screen.height;
		maxY = (SliderBG.GetScreenRect().yMax/Screen.height)- ((SliderThumb.GetScreenRect().yMax-SliderThumb.GetScreenRect().yMin)/Screen.height);
		
		outputValue = minLimit;
	}
	
	void Update ()
	{
		// Guns with index below 2 have no zoom, so the slider is hidden; each branch runs once
		// each time the gun crosses that line.
		if(gunhandleScript.CurrentGun< 2 && !HideSlide)
		{
			SliderBG.gameObject.SetActive(false);	
			SliderThumb.gameObject.SetActive(false);	
			HideSlide =true;
			showSlide = false;
		}		
		
		
		else if(gunhandleScript.CurrentGun >=2 && !showSlide)
		{
			SliderBG.gameObject.SetActive(true);	
			SliderThumb.gameObject.SetActive(true);	
			showSlide = true;
			HideSlide = false;
		}

		if(Input.touchCount > 0)
		{
			for(int i=0;i<Input.touchCount;i++)
			{

				// Any touch landing on the thumb claims it, replacing the stored finger id.
				if(SliderThumb.GetScreenRect().Contains(Input.GetTouch(i).position))
				{
					canMove = true;
					touchid = Input.GetTouch(i).fingerId;
				} 
				
				if(canMove && Input.GetTouch(i).fingerId == touchid)
				{
				moveThumb(new Vector2(Input.GetTouch(i).position.x/Screen.width,Input.GetTouch(i).position.y/Screen.height));
					// Lifting the tracked finger releases the thumb, so later touches must start
					// on it again.
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						canMove = false;
					}

				}
			}
		}


	}

	void moveThumb(Vector2 TouchPos)
	{
		SliderThumb.transform.position = new Vector3(SliderThumb.transform.position.x,Mathf.Clamp(TouchPos.y,minY,maxY),3);
		// Linear map from thumb height to the limits: with minY 0.2, maxY 0.6, thumb at 0.4 and
		// limits 1 to 5, the output is 1 + 0.5 × 4 = 3, which is rounded before it is passed to
		// zoomMobile.
		outputValue = minLimit + ((SliderThumb.transform.position.y - minY)/(maxY - minY) *(maxLimit - minLimit));
		gunhandleScript.Gun[gunhandleScript.CurrentGun].zoomMobile(Mathf.RoundToInt(outputValue));
	}
}
