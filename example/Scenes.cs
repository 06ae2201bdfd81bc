// The game's scenes as the engine would load them: objects, components and Inspector values.
using UnityEngine;

public static class Scenes
{
	// "level nofps" builds the level with no GUIText on the FPS object.
	public static void Load (string scene, string variant)
	{
		// The previous scene is destroyed and its pending invokes and coroutines are dropped
		// first, even when the scene name is unknown and the default case then throws.
		Host.Clear ();
		switch (scene)
		{
		case "settings":
			Make ("Main Camera").tag = "MainCamera";
			Make ("BGMusic");
			// GUITexture positions are viewport fractions. On the 1280 by 800 screen this rect
			// starts at 0.5 * 1280 = 640 and 0.5 * 800 = 400.
			settingPage page = Make ("settingBg", 0.5f, 0.5f).AddComponent<settingPage> ();
			page.settingBg = page.gameObject.AddComponent<GUITexture> ();
			// A y of -0.2 puts the three buttons below the bottom edge: -0.2 * 800 = -160 pixels,
			// before any pixelInset.
			page.SettingMusic = Gui ("SettingMusic", 0.35f, -0.2f);
			page.SettingSound = Gui ("SettingSound", 0.5f, -0.2f);
			page.SettingMore = Gui ("SettingMore", 0.65f, -0.2f);
			mute m = page.SettingSound.gameObject.AddComponent<mute> ();
			m.musicOn = page.SettingMusic;
			m.muteTex = Blank ("muteTex");
			m.unMuteTex = Blank ("unMuteTex");
			m.musicOnTex = Blank ("musicOnTex");
			m.musicOffTex = Blank ("musicOffTex");
			break;
		case "themeSelection":
			Camera2D ();
			themeSelectionScript s = Make ("Themes").AddComponent<themeSelectionScript> ();
			s.ThemeSprites = new GameObject[4];
			for (int i = 0; i < 4; i++)
				s.ThemeSprites[i] = Sprite ("theme" + (i + 1), i * 10, 0, 1.18f, s.gameObject);
			s.left = Sprite ("left", -7, -6, 1);
			s.right = Sprite ("right", 7, -6, 1);
			s.ThemeHome = Sprite ("HomeSprite", -7, 6, 0.6f);
			s.comming1 = Make ("comming1").AddComponent<GUIText> ();
			s.comming2 = Make ("comming2").AddComponent<GUIText> ();
			break;
		case "levelSelection":
			Camera2D ();
			levelSelectionScript l = Make ("LevelSelection").AddComponent<levelSelectionScript> ();
			// Physics.RaycastAll reports only objects with a BoxCollider. The box is the object's
			// scale around its position, so unlockAllLevels spans x 9.5 to 10.5 and y -4.5 to
			// -3.5.
			l.unlockLevels = Make ("unlockAllLevels", 10, -4);
			l.unlockLevels.AddComponent<BoxCollider> ();
			l.HomeBtn = Make ("LevelsHome", -10, -4);
			l.HomeBtn.AddComponent<BoxCollider> ();
			break;
		case "level":
			// Any variant other than "nofps", the empty one included, gives the FPS object its
			// GUIText.
			Level (variant != "nofps");
			break;
		default:
			throw new System.ArgumentException ("no scene " + scene);
		}
	}

	static void Level (bool fpsText)
	{
		Make ("GameManager").AddComponent<GameManagerScript> ().NumofBullets = 10;
		GameObject cam = Make ("Main Camera", 0, 1, 0);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ().fieldOfView = 60;
		Make ("AS_ActionCamera");
		Make ("BGMusic");
		Gui ("CrossHair", 0.5f, 0.5f);
		Gui ("ZoomScope", 0, 0);
		GameObject player = Make ("Player");
		GunHandler guns = player.AddComponent<GunHandler> ();
		player.AddComponent<SmoothMouseLook> ();
		guns.Gun = new Gun[8];
		// Eight guns are made, each a child of Player with a Gun, an Animation and a child model
		// holding a Renderer. All of them share the camera, five zoom fields of view and the same
		// reload values.
		for (int i = 0; i < 8; i++)
		{
			GameObject g = Make ("Gun" + i, 0, 0, 0, player);
			Gun gun = guns.Gun[i] = g.AddComponent<Gun> ();
			gun.camera = cam;
			gun.ZoomFOVLists = new[] { 60, 40, 30, 20, 10 };
			gun.reloadTime = 3;
			gun.reloadSpeed = 1;
			g.AddComponent<Animation> ();
			Make ("Gun" + i + "Model", 0, 0, 0, g).AddComponent<Renderer> ();
		}
		vSliderRam slider = Make ("Slider").AddComponent<vSliderRam> ();
		slider.minLimit = 0;
		slider.maxLimit = 4;
		slider.SliderBG = Gui ("SliderBG", 0.9f, 0.2f);
		slider.SliderThumb = Gui ("SliderThumb", 0.9f, 0.2f);
		slider.output = Make ("SliderValue").AddComponent<GUIText> ();
		GameObject fps = Make ("FPS");
		if (fpsText)
			fps.AddComponent<GUIText> ();
		fps.AddComponent<FPSHUD> ();

		randomizeTargets targets = Make ("Targets").AddComponent<randomizeTargets> ();
		targets.Targetset1 = Make ("Targetset1", 0, 0, 0, targets.gameObject);
		targets.targets = new GameObject[3];
		for (int i = 0; i < 3; i++)
			(targets.targets[i] = Make ("Target" + (i + 1), i * 5 - 5, 0, 20, targets.Targetset1)).AddComponent<moveUpOnce> ();
		targets.Targetset2 = Make ("Targetset2", 0, 0, 0, targets.gameObject);
		targets.Targetset2.SetActive (false);
		targets.leftArrow = Gui ("LeftArrow", 0.1f, 0.5f);

		Make ("Balloon", -5, 5, 30).AddComponent<movingBallon> ();
		Make ("Platform", 5, 5, 30).AddComponent<movingUpDown> ();
		Make ("Fan").AddComponent<Rotate> ();
		Make ("Motar").AddComponent<motarRotation> ();
		Make ("Table").AddComponent<tableRotation> ();
		Make ("Wheel").AddComponent<rotateCircle> ().varySpeed = 2;

		walkingChar walker = Person ("Walker", -10, 10).AddComponent<walkingChar> ();
		walker.from = Make ("WalkerFrom", -10, 0, 10).transform;
		walker.to = Make ("WalkerTo", 10, 0, 10).transform;
		walker.canMove = true;
		walkingChar1 guard = Person ("Guard", 0, 0).AddComponent<walkingChar1> ();
		guard.Place1 = Make ("Place1").transform;
		// With y and z left at 0, the four places are the corners of a 5-unit square: (0,0,0),
		// (5,0,0), (5,0,5) and (0,0,5).
		guard.Place2 = Make ("Place2", 5).transform;
		guard.Place3 = Make ("Place3", 5, 0, 5).transform;
		guard.Place4 = Make ("Place4", 0, 0, 5).transform;
		guard.canMove = true;
		walkingChar3 walker3 = Person ("Walker3", -5, -10).AddComponent<walkingChar3> ();
		walker3.from = Make ("Walker3From", -5, 0, -10).transform;
		walker3.to = Make ("Walker3To", 5, 0, -10).transform;
		walker3.canMove = true;

		GameObject girl = Make ("Girl");
		girl.AddComponent<Animation> ();
		girl.AddComponent<CharacterCont> ();
		SpecialGlass glasses = Make ("Glasses").AddComponent<SpecialGlass> ();
		glasses.GalssesAvail = new GameObject[3];
		for (int i = 0; i < 3; i++)
			glasses.GalssesAvail[i] = Make ("Glass" + (i + 1), 0, 0, 0, glasses.gameObject);
		Person ("Dancer", 0, 0).AddComponent<invokeAnim> ().delaytime = 3;
		Person ("Sleeper", 0, 0).AddComponent<stopAnimation> ();
	}

	/// <summary>
	/// Positions are given in world terms, and Transform does not add the parent's position to a
	/// child's. A null or destroyed parent leaves the object at the top level.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, z);
		if (parent)
			o.transform.parent = parent.transform;
		return o;
	}

	static GUITexture Gui (string name, float x, float y)
	{
		return Make (name, x, y).AddComponent<GUITexture> ();
	}

	static Texture2D Blank (string name)
	{
		return new Texture2D { name = name };
	}

	/// <summary>
	/// Sprites sit at z 0 with uniform scale, so the added BoxCollider is a cube of that side.
	/// HomeSprite at (-7, 6) with scale 0.6 spans x -7.3 to -6.7.
	/// </summary>
	static GameObject Sprite (string name, float x, float y, float scale, GameObject parent = null)
	{
		GameObject o = Make (name, x, y, 0, parent);
		o.transform.localScale = new Vector3 (scale, scale, scale);
		o.AddComponent<SpriteRenderer> ();
		o.AddComponent<BoxCollider> ();
		return o;
	}

	/// <summary>
	/// People stand on y 0 and carry an Animator, whose bool parameters the example's set command
	/// can change.
	/// </summary>
	static GameObject Person (string name, float x, float z)
	{
		GameObject o = Make (name, x, 0, z);
		o.AddComponent<Animator> ();
		return o;
	}

	static void Camera2D ()
	{
		// At z -10 with orthographicSize 5, the camera sees y from -5 to 5 and x from -8 to 8 (5 *
		// 1280 / 800). ScreenToWorldPoint maps the screen centre (640, 400) to x 0, y 0.
		GameObject cam = Make ("Main Camera", 0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ().orthographicSize = 5;
		Make ("BGMusic");
	}
}
