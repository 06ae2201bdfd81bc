/*
 * Drives the example's scenes through text command lines passed to Program.Do, then checks two
 * things: what the commands printed to the console, and the state of objects found by name in
 * Host.objects. Run captures the printed text, Named and Get reach scene objects and their
 * components, and GunLines filters the printed text down to the gun and sound lines. Every fact
 * loads a scene, advances time with "wait", then asserts. Parallel runs are turned off because the
 * scene, PlayerPrefs and the mute flags are shared static state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test a job, run as the example runs it, then the rules the jobs rest on. The engine stand-in's state
// is static, so each test starts from an empty scene, no PlayerPrefs and sound and music on.
public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for every fact, so this reset runs before each one.
	/// </summary>
	public JobTests ()
	{
		Host.Clear ();
		PlayerPrefs.DeleteAll ();
		mute.mute1 = mute.mute2 = false;
	}

	// The example's command lines; returns what they printed.
	static string Run (params string[] lines)
	{
		StringWriter output = new StringWriter ();
		// A fresh writer is set on each call, so the returned text holds only what these lines
		// printed, and an empty call returns "". Because of this, facts can compare one call's
		// whole output exactly.
		Console.SetOut (output);
		foreach (string line in lines)
			Program.Do (line);
		return output.ToString ();
	}

	static GameObject Named (string name)
	{
		// Returns the first object with that name, or null; Get then fails with a
		// NullReferenceException on a name that is not in the scene.
		return Host.objects.Find (o => o.name == name);
	}

	static T Get<T> (string name)
	{
		return Named (name).GetComponent<T> ();
	}

	// The gun's lines and the sounds, without the girl's animation cycle.
	static string GunLines (string output)
	{
		// Drops every line mentioning neither Gun0 nor PlayClipAtPoint, including the empty piece
		// after the final newline. For example, "CrossFade Girl Idle\nCrossFade Gun0 Idle\n"
		// becomes "CrossFade Gun0 Idle\n".
		return string.Concat (output.Split ('\n').Where (l => l.Contains ("Gun0") || l.Contains ("PlayClipAtPoint")).Select (l => l + "\n"));
	}

	[Fact]
	public void SettingsPageSizesButtonsOpensStoreAndGoesBack ()
	{
		Run ("load settings", "wait 2");
		// The inset's offset is minus half its size on both axes (434 of 868, 298 of 596), so the
		// background is centred.
		Assert.Equal (new Rect (-434, -298, 868, 596), Get<GUITexture> ("settingBg").pixelInset);
		Assert.Equal (0.15f, Named ("SettingMore").transform.position.y, 3);
		Assert.Equal ("", Run ("click 100 700"));
		// The button sound is printed before the store link; a click at 100 700 hits nothing and
		// prints nothing.
		Assert.Equal ("PlayClipAtPoint BUTTON\nOpenURL market://search?q=pub:Sample Studio\n", Run ("click 832 120"));
		Assert.Equal ("LoadLevel Menu\n", Run ("key Escape"));
	}

	[Fact]
	public void SoundAndMusicButtonsFlipTheirFlagsAndIcons ()
	{
		Run ("load settings", "wait 2");
		// The click sound is still printed even though this click turns sound off.
		Assert.Equal ("PlayClipAtPoint BUTTON\n", Run ("click 640 120"));
		Assert.True (mute.mute1);
		Assert.Equal ("muteTex", Get<GUITexture> ("SettingSound").texture.name);
		// Nothing is printed here because sound is already off. The later store click prints no
		// BUTTON line for the same reason.
		Assert.Equal ("", Run ("click 448 120"));
		Assert.True (mute.mute2);
		Assert.Equal ("musicOffTex", Get<GUITexture> ("SettingMusic").texture.name);
		Assert.Equal ("OpenURL market://search?q=pub:Sample Studio\n", Run ("click 832 120"));
		Run ("click 640 120", "click 448 120");
		Assert.False (mute.mute1 || mute.mute2);
		Assert.Equal ("unMuteTex", Get<GUITexture> ("SettingSound").texture.name);
		Assert.Equal ("musicOnTex", Get<GUITexture> ("SettingMusic").texture.name);
	}

	[Fact]
	public void ThemeArrowsSlideTheStripAndEnlargeTheTheme ()
	{
		Run ("load themeSelection", "wait 1", "click 1200 89", "wait 1.2");
		Assert.Equal (1, Get<themeSelectionScript> ("Themes").index);
		// One step right moves the strip to x -10; the 1.2 second waits leave time for the slide
		// to finish.
		Assert.Equal (-10, Named ("Themes").transform.position.x, 3);
		Assert.Equal (1.55f, Named ("theme2").transform.localScale.y, 3);
		Assert.Equal (1.18f, Named ("theme1").transform.localScale.y, 3);
		Assert.Equal (1, Get<SpriteRenderer> ("left").color.a);
		Assert.Equal (1, PlayerPrefs.GetInt ("ThemesUnlocked"));
		Run ("click 80 89", "wait 1.2");
		Assert.Equal (0, Named ("Themes").transform.position.x, 3);
		Assert.Equal (1.55f, Named ("theme1").transform.localScale.y, 3);
		Assert.Equal (0.3f, Get<SpriteRenderer> ("left").color.a);
		Assert.Contains ("LoadLevel Menu", Run ("click 80 681"));
		Assert.Contains ("LoadLevel GunSelection", Run ("key Escape"));
	}

	[Fact]
	public void ThemeArrowsDoNothingAtTheEnds ()
	{
		Run ("load themeSelection", "wait 1");
		Assert.Equal ("", Run ("click 80 89"));
		// Index 3 is set directly rather than clicked there; the short wait lets an update run
		// before the click.
		Run ("set Themes themeSelectionScript index 3", "wait 0.1");
		Assert.Equal ("", Run ("click 1200 89"));
		Assert.Equal (3, Get<themeSelectionScript> ("Themes").index);
		Assert.Equal (0.3f, Get<SpriteRenderer> ("right").color.a);
	}

	[Fact]
	public void UnlockAllAsksTheStoreWhichLeavesItUnpaid ()
	{
		Run ("load levelSelection", "wait 1");
		Assert.Contains ("purchaseProduct unlock_all_levels: not paid", Run ("click 1160 80"));
		Assert.True (Named ("unlockAllLevels").activeSelf);
		// GetInt returns 0 for a missing key, and the cleared prefs mean the failed purchase wrote
		// nothing.
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelsUnlocked1"));
		Assert.Contains ("LoadLevel Menu", Run ("click 120 80"));
		Assert.Contains ("LoadLevel themeSelection", Run ("key Escape"));
	}

	[Fact]
	public void UnlockAllHidesOnlyWhenAllThreeThemesHaveTenLevels ()
	{
		// All three themes must reach 10; 10, 10 and 9 still leave the button showing.
		Run ("pref LevelsUnlocked1 10", "pref LevelsUnlocked2 10", "pref LevelsUnlocked3 9", "load levelSelection", "wait 0.1");
		Assert.True (Named ("unlockAllLevels").activeSelf);
		Run ("pref LevelsUnlocked3 10", "load levelSelection", "wait 0.1");
		Assert.False (Named ("unlockAllLevels").activeSelf);
	}

	[Fact]
	public void OnlyTheSavedGunIsActiveAndTheDailyChallengeTakesGunSeven ()
	{
		Run ("pref SelectedGun 3", "load level", "wait 0.1");
		Assert.Equal (new[] { "Gun3" }, Get<GunHandler> ("Player").Gun.Where (g => g.gameObject.activeSelf).Select (g => g.name));
		Run ("pref isDailyChallenge Yes", "load level", "wait 0.1");
		Assert.True (Named ("Gun7").activeSelf);
		Assert.False (Named ("Gun3").activeSelf);
	}

	[Fact]
	public void DraggingTheSliderZoomsAndIndexZeroZoomsBack ()
	{
		// Dragging the thumb from y 170 to 400 selects zoom index 3 and a 20 degree view. Index 0
		// restores 60 degrees, shows the crosshair and shows the gun model again.
		Run ("pref SelectedGun 3", "load level", "wait 0.1", "touch 1190 170 Began", "touch 1190 400 Moved", "touch 1190 400 Ended", "wait 1");
		Assert.Equal (3, Get<Gun> ("Gun3").IndexZoom);
		Assert.Equal (20, Get<Camera> ("Main Camera").fieldOfView, 0);
		Assert.True (Get<GUITexture> ("ZoomScope").enabled);
		Assert.False (Get<GUITexture> ("CrossHair").enabled);
		Assert.False (Get<Renderer> ("Gun3Model").enabled);
		Run ("touch 1190 410 Began", "touch 1190 100 Moved", "touch 1190 100 Ended", "wait 1");
		Assert.Equal (0, Get<Gun> ("Gun3").IndexZoom);
		Assert.Equal (60, Get<Camera> ("Main Camera").fieldOfView, 0);
		Assert.True (Get<GUITexture> ("CrossHair").enabled);
		Assert.True (Get<Renderer> ("Gun3Model").enabled);
		// The thumb's finger stays followed when a finger put down before it lifts.
		string moved = Run ("touch 100 100 Began 0 1190 170 Began 1", "touch 100 100 Ended 0 1190 300 Moved 1", "touch 1190 400 Moved 1", "touch 1190 400 Ended 1");
		Assert.DoesNotContain ("Exception", moved);
		Assert.Equal (0.5, Named ("SliderThumb").transform.position.y, 2);
	}

	[Fact]
	public void SliderIsHiddenForGunsBelowTwo ()
	{
		Run ("pref SelectedGun 1", "load level", "wait 0.1");
		Assert.False (Named ("SliderBG").activeSelf || Named ("SliderThumb").activeSelf);
		Run ("pref SelectedGun 2", "load level", "wait 0.1");
		Assert.True (Named ("SliderBG").activeSelf && Named ("SliderThumb").activeSelf);
		// Switching guns hides the slider and shows it again.
		Run ("set Player GunHandler CurrentGun 0", "wait 0.1", "set Player GunHandler CurrentGun 3", "wait 0.1");
		Assert.True (Named ("SliderBG").activeSelf && Named ("SliderThumb").activeSelf);
	}

	[Fact]
	public void ShotMakesABulletSpendsItAndReloads ()
	{
		// A reload cross-fade already plays in the first four seconds after loading.
		Assert.Contains ("CrossFade Gun0 Reload", Run ("load level", "wait 4"));
		string shot = Run ("fire");
		Assert.Contains ("PlayClipAtPoint Sniper_Shoot", shot);
		Assert.Contains ("CrossFade Gun0 Shoot", shot);
		Assert.Equal (new Vector3 (0, 1, 0), Named ("AS_Bullet(Clone)").transform.position);
		// One shot leaves 9 bullets.
		Assert.Equal (9, Get<GameManagerScript> ("GameManager").NumofBullets);
		// About four seconds after the shot the gun idles, then plays the reload sound and
		// cross-fade. It is still reloading at that point and stops one second later.
		Assert.Equal ("CrossFade Gun0 Idle\nPlayClipAtPoint RELOAD\nCrossFade Gun0 Reload\n", GunLines (Run ("wait 4")));
		Assert.True (Get<Gun> ("Gun0").reloading);
		Run ("wait 1");
		Assert.False (Get<Gun> ("Gun0").reloading);
	}

	[Fact]
	public void BonusShotSkipsTheReloadAndAMutedOneIsSilent ()
	{
		Run ("load level", "wait 4", "set GameManager GameManagerScript isBonusLevel true");
		mute.mute1 = true;
		// With sound off, no clip line is printed. On a bonus level the wait after the shot
		// reaches idle with no reload.
		Assert.Equal ("CrossFade Gun0 Shoot\n", GunLines (Run ("fire")));
		Assert.Equal ("CrossFade Gun0 Idle\n", GunLines (Run ("wait 5")));
		Assert.False (Get<Gun> ("Gun0").reloading);
	}

	[Fact]
	public void FpsCounterShowsTheRateInItsColour ()
	{
		Run ("load level", "wait 0.6");
		GUIText text = Get<GUIText> ("FPS");
		// 50.00 matches frames of 0.02 seconds. After "wait 1 0.2" the reading is 5.00, which is 1
		// / 0.2 and shows red. With 0.05 second frames it is 20 and shows white.
		Assert.Equal ("50.00 FPS", text.text);
		Assert.Equal (Color.green, text.material.color);
		Run ("wait 1 0.2");
		Assert.Equal ("5.00 FPS", text.text);
		Assert.Equal (Color.red, text.material.color);
		Run ("wait 1 0.05");
		Assert.Equal (Color.white, text.material.color);
	}

	[Fact]
	public void FpsCounterWithoutTextLogsAndTurnsOff ()
	{
		// The "nofps" load gives the counter no GUIText; it logs this message and disables itself.
		Assert.Contains ("UtilityFramesPerSecond needs a GUIText component!", Run ("load level nofps", "wait 0.1"));
		Assert.False (Get<FPSHUD> ("FPS").enabled);
	}

	[Fact]
	public void TargetsShowOneEveryFiveSecondsWithoutRepeatsThenTheSecondSet ()
	{
		Run ("load level", "wait 0.1");
		randomizeTargets targets = Get<randomizeTargets> ("Targets");
		Assert.Single (targets.targets, t => t.activeSelf);
		Run ("wait 10");
		// Three targets shown five seconds apart cover the indices 0, 1 and 2 with no repeat
		// within ten seconds.
		Assert.Equal (new[] { 0, 1, 2 }, targets.SelectedNums.OrderBy (n => n));
		Assert.All (targets.targets, t => Assert.True (t.activeSelf));
		Assert.False (targets.Targetset2.activeSelf);
		// Ten seconds later the second set appears with its left arrow, and the arrow is hidden
		// two seconds after that.
		Run ("wait 10");
		Assert.True (targets.Targetset2.activeSelf && targets.leftArrow.enabled);
		Run ("wait 2");
		Assert.False (targets.leftArrow.enabled);
	}

	[Fact]
	public void PopUpTargetRisesThenSinks ()
	{
		Run ("load level", "wait 1.2");
		Transform first = Get<randomizeTargets> ("Targets").targets.First (t => t.activeSelf).transform;
		// The first target has risen to y 3 after 1.2 seconds and has sunk to -3 nine seconds
		// later.
		Assert.Equal (3, first.position.y, 2);
		Run ("wait 9");
		Assert.Equal (-3, first.position.y, 2);
	}

	[Fact]
	public void HitTargetStaysUp ()
	{
		Run ("load level", "wait 1.2");
		GameObject first = Get<randomizeTargets> ("Targets").targets.First (t => t.activeSelf);
		// Marking the target as hit keeps it at y 3 through the same nine seconds.
		Run ("set " + first.name + " moveUpOnce bulletHitted true", "wait 9");
		Assert.Equal (3, first.transform.position.y, 2);
	}

	[Fact]
	public void WalkersWalkTurnBackAndStopAtDeath ()
	{
		Run ("load level", "wait 2");
		Assert.Equal (-7, Named ("Walker").transform.position.x, 2);
		// After two seconds Walker is at x -7 facing 90 degrees. Twelve seconds later it heads
		// back to WalkerFrom facing 270, a half turn.
		Assert.Equal (90, Named ("Walker").transform.eulerAngles.y, 2);
		Assert.Equal ("Place3", Get<walkingChar1> ("Guard").Target.name);
		Assert.Equal (-2, Named ("Walker3").transform.position.x, 2);
		Run ("wait 12");
		Assert.Equal ("WalkerFrom", Get<walkingChar> ("Walker").Target.name);
		Assert.Equal (270, Named ("Walker").transform.eulerAngles.y, 2);
		Run ("set Walker Animator death true", "set Walker3 Animator death true", "wait 0.1");
		float x = Named ("Walker").transform.position.x, x3 = Named ("Walker3").transform.position.x;
		// Even with canMove set true, a dead walker keeps its x.
		Run ("set Walker walkingChar canMove true", "wait 1");
		Assert.Equal (x, Named ("Walker").transform.position.x);
		Assert.Equal (x3, Named ("Walker3").transform.position.x);
	}

	[Fact]
	public void GirlPlaysHerPoseClipOrCycle ()
	{
		Assert.Contains ("CrossFade Girl Tpos", Run ("load level", "set Girl CharacterCont posName Tpose", "wait 0.1"));
		string cycle = Run ("load level", "wait 3.1");
		Assert.Equal (new[] { "Idle", "LeftHand", "Idle", "RightHand", "Idle" },
			cycle.Split ('\n').Where (l => l.StartsWith ("CrossFade Girl ")).Select (l => l.Substring (15)));
	}

	[Fact]
	public void UnknownPoseStartsNothing ()
	{
		// A pose name that no case matches prints no Girl line at all, not even the idle cycle.
		Assert.DoesNotContain ("Girl", Run ("load level", "set Girl CharacterCont posName Dance", "wait 3"));
	}

	[Fact]
	public void GlassHitCountHidesThatGlass ()
	{
		Run ("load level", "wait 0.1", "set Glasses SpecialGlass hitCount 2", "wait 0.1");
		// hitCount counts from one: 2 hides the second glass, 1 hides Glass1 and 3 hides Glass3.
		Assert.Equal (new[] { true, false, true }, Get<SpecialGlass> ("Glasses").GalssesAvail.Select (g => g.activeSelf));
		Run ("set Glasses SpecialGlass hitCount 1", "wait 0.1");
		Assert.False (Named ("Glass1").activeSelf);
		Run ("set Glasses SpecialGlass hitCount 3", "wait 0.1");
		Assert.False (Named ("Glass3").activeSelf);
	}

	[Fact]
	public void DancerWaitsAndSleeperPauses ()
	{
		Run ("load level", "wait 1");
		Animator dancer = Get<Animator> ("Dancer"), sleeper = Get<Animator> ("Sleeper");
		// The dancer is frozen for about the first two seconds and plays by 3.1. The sleeper is
		// enabled at 1, disabled at 2.1 and enabled again at 4.1.
		Assert.Equal (0, dancer.speed);
		Assert.True (sleeper.enabled);
		Run ("wait 1.1");
		Assert.False (sleeper.enabled);
		Run ("wait 1");
		Assert.Equal (1, dancer.speed);
		Run ("wait 1");
		Assert.True (sleeper.enabled);
	}

	[Fact]
	public void SceneryTurnsAndBobs ()
	{
		Run ("load level", "set Platform movingUpDown isTreasure true", "wait 1");
		// One second in, the fan has turned 50 degrees on z, the mortar -30 on y (read as 330) and
		// the table 20. Precision is the number of decimal places compared, so 0 means whole
		// numbers.
		Assert.Equal (50, Named ("Fan").transform.eulerAngles.z, 1);
		Assert.Equal (330, Named ("Motar").transform.eulerAngles.y, 1);
		Assert.Equal (20, Named ("Table").transform.eulerAngles.y, 1);
		Run ("wait 1");
		Assert.Equal (330, Named ("Wheel").transform.eulerAngles.z, 0);
		Assert.Equal (4, Named ("Balloon").transform.position.y, 1);
		Assert.Equal (-3, Named ("Platform").transform.position.y, 0);
		Run ("wait 2");
		// rotation.z is a quaternion component, not an angle. It is 0 when the wheel's z turn is
		// back at 0 or a full 360.
		Assert.Equal (0, Named ("Wheel").transform.rotation.z, 2);
		Assert.Equal (5, Named ("Balloon").transform.position.y, 1);
		// The platform only moves because isTreasure was set true: at y -3 after two seconds and
		// at 5 after four.
		Assert.Equal (5, Named ("Platform").transform.position.y, 0);
	}
}
