/*
 * These xUnit tests drive the game's scripts through a harness and check the scene, PlayerPrefs
 * and log text they leave. Play.Run starts a script, applies commands in order (set a pref, wait,
 * swipe, trigger, click, load a scene) and returns the log. Host.Open keeps one scene live, so
 * each later host.Run continues from the state the earlier commands left. Play.Find looks up scene
 * objects by name, and most checks read their active flags, transforms and components directly.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The level, aiming, sound, timer and helper scripts, run in the host.
/// </summary>
public class ScriptTests
{
	/// <summary>
	/// Assumes the object carrying script T is named after T's class name, and returns that
	/// object's T component.
	/// </summary>
	static T Script<T> () where T : Component
	{
		return Play.Find (typeof (T).Name).GetComponent<T> ();
	}

	[Theory]
	[InlineData ("LevelInstantiaterMode2")]
	[InlineData ("LevelInstantiaterFrozenMode")]
	[InlineData ("LevelInstFrozenMode2")]
	[InlineData ("LevelInstHelicopterLevel")]
	[InlineData ("LevelInstSafariMode")]
	[InlineData ("LevelInstantiaterAngryWolf")]
	[InlineData ("LevelInstantiaterLifeSaver")]
	[InlineData ("LevelInstantiaterWaterZone")]
	[InlineData ("LevelInstantiaterkillorGetKilled")]
	[InlineData ("LevelInstiatianterMode1")]
	[InlineData ("LevelInstantiater")]
	public void LevelSetUpShowsOnlyTheLevelToPlay (string script)
	{
		// The selected level is 3 and five Mode1 levels are finished, so the expected level
		// depends on which of these two prefs the script reads.
		Play.Run (script, "pref SelectedLevelNo 3", "pref NoOfLevelsFinishedInMode1 5", "wait 0.1");

		// Most scripts should show Levels3, the selected level. LevelInstantiater should show
		// Levels5, which follows the finished count.
		int shown = script == "LevelInstantiater" ? 5 : 3;
		// Checks all twelve level objects: only the expected one may be active.
		for (int i = 0; i < 12; i++) Assert.Equal (i == shown, Play.Find ("Levels" + i).activeSelf);
	}

	[Theory]
	[InlineData ("LevelInstiatianterMode1")]
	[InlineData ("LevelInstantiater")]
	public void FreeModeSwitchesOnOneOfTheFirstFourLevels (string script)
	{
		Assert.Contains ("Free Mode", Play.Run (script, "pref SelectedFreeMode 1", "wait 0.1"));

		MonoBehaviour level = Play.Find (script).GetComponent<MonoBehaviour> ();
		// The component is typed as MonoBehaviour here, so the public RandomLevelForFreeMode field
		// is read by reflection and must lie between 0 and 3.
		Assert.InRange ((int)level.GetType ().GetField ("RandomLevelForFreeMode").GetValue (level), 0, 3);
		// In free mode no level object is hidden, so all twelve stay active.
		for (int i = 0; i < 12; i++) Assert.True (Play.Find ("Levels" + i).activeSelf);
	}

	[Fact]
	public void WhichGunToVisible ()
	{
		// Gun pref 3 should show Guns2, so the pref counts from one while the objects count from
		// zero. With the intro done, the intro gun is hidden and IntroLevelIsDone moves on to 2.
		Play.Run ("WhichGunToVisible", "pref SelectedGunNumeberIs 3", "pref IntroLevelIsDone 1", "wait 0.1");
		for (int i = 0; i < 12; i++) Assert.Equal (i == 2, Play.Find ("Guns" + i).activeSelf);
		Assert.False (Play.Find ("Introgun").activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("IntroLevelIsDone"));

		// This run sets no prefs and expects the intro gun to show with every numbered gun hidden.
		Play.Run ("WhichGunToVisible", "wait 0.1");
		for (int i = 0; i < 12; i++) Assert.False (Play.Find ("Guns" + i).activeSelf);
		Assert.True (Play.Find ("Introgun").activeSelf);
	}

	[Fact]
	public void TouchControllerAimsTheScope ()
	{
		Host host = Host.Open ("TouchController");
		// A 200-pixel swipe to the right moves the aim right of centre and turns the camera
		// between 1 and 45 degrees.
		host.Run ("swipe 200 0");
		Transform aim = Play.Find ("mainAim").transform, camera = Camera.main.transform;
		Assert.True (aim.position.x > 0.5f);
		Assert.InRange (camera.rotation.eulerAngles.y, 1, 45);
		// The net swipe is now 200 pixels to the left, and eulerAngles reports the negative yaw as
		// 315 to 359 degrees.
		host.Run ("swipe -400 0");
		Assert.True (aim.position.x < -0.5f);
		Assert.InRange (camera.rotation.eulerAngles.y, 315, 359);

		// Three large swipes drive the camera to its limit, which lies between 90 and 180 degrees.
		// A fourth swipe must not change the yaw.
		host.Run ("swipe 3000 0", "swipe 3000 0", "swipe 3000 0");
		float yaw = camera.rotation.eulerAngles.y;
		Assert.InRange (yaw, 90, 180);
		host.Run ("swipe 3000 0");
		Assert.Equal (yaw, camera.rotation.eulerAngles.y);

		host = Host.Open ("TouchController");
		// With maxLimit 40 and the scope on, after 3 seconds the scope is moving, the aim has left
		// (0, 0, 10), and sensitivity is 6.4 by 3.2.
		host.Run ("set maxLimit 40", "call ScopeBtn", "wait 3");
		TouchController touch = Camera.main.GetComponent<TouchController> ();
		Assert.True (touch.Moving);
		Assert.NotEqual (new Vector3 (0, 0, 10), Play.Find ("mainAim").transform.position);
		Assert.Equal (6.4f, touch.TouchSensitivityX, 3);
		Assert.Equal (3.2f, touch.TouchSensitivityY, 3);
		host.Run ("drag SliderThumb 0 300");
		float zoom = Play.Find ("SliderObj").GetComponent<ColorScript> ().outputValue;
		Assert.True (zoom > 0);
		// X sensitivity is (60 - rounded zoom) * 0.1 + 0.4. Zoom 0 gives 60 * 0.1 + 0.4 = 6.4,
		// which is the value before the drag. Zoom 40 would give 2.4.
		Assert.Equal ((60 - Mathf.RoundToInt (zoom)) * 0.1f + 0.4f, touch.TouchSensitivityX, 3);
		// Pressing ScopeBtn a second time leaves the scope, and sensitivity becomes 8 by 3.
		host.Run ("call ScopeBtn");
		Assert.Equal (8, touch.TouchSensitivityX);
		Assert.Equal (3, touch.TouchSensitivityY);
	}

	[Theory]
	[InlineData (100, -3000)]
	[InlineData (200, 3000)]
	public void TouchControllerStopsAtTheLimitWhereItsBoundWraps (double start, int dx)
	{
		Host host = Host.Open ("TouchController");
		// The level's camera starts turned by start degrees, looking at the aim.
		Transform aim = Play.Find ("mainAim").transform, camera = Camera.main.transform;
		// Places the aim on a circle of radius 10 about the y axis at start degrees from +z. For
		// 100 degrees that is x ≈ 9.85 and z ≈ -1.74, so after LookAt the camera yaw is 100.
		aim.position = new Vector3 ((float)(10 * Math.Sin (start * Math.PI / 180)), 0, (float)(10 * Math.Cos (start * Math.PI / 180)));
		camera.LookAt (aim);
		// Three swipes reach the limit from either start and in either direction. The fourth swipe
		// must leave the yaw exactly where it was.
		host.Run ("swipe " + dx + " 0", "swipe " + dx + " 0", "swipe " + dx + " 0");
		float yaw = camera.rotation.eulerAngles.y;
		host.Run ("swipe " + dx + " 0");
		Assert.Equal (yaw, camera.rotation.eulerAngles.y);
	}

	[Fact]
	public void ColorScriptZoomSlider ()
	{
		Host host = Host.Open ("ColorScript");
		host.Run ("set maxLimit 50", "drag SliderThumb 0 20");
		ColorScript slider = Script<ColorScript> ();
		Transform thumb = Play.Find ("SliderThumb").transform;
		// The thumb's foot follows the pointer: 37 of the 96 - 34 pixels it can rise.
		Assert.Equal (50 * 37f / 62, slider.outputValue, 3);
		// The text shows 60 minus the rounded value: 50 * 37 / 62 ≈ 29.84 rounds to 30, giving
		// "OutPut : 30".
		Assert.Equal ("OutPut : " + (60 - Mathf.RoundToInt (slider.outputValue)), slider.output.text);
		// The thumb only moves up and down, so its x stays at 1.25.
		Assert.Equal (1.25f, thumb.position.x);
		// A 300-pixel drag overshoots, and the value is clamped at maxLimit 50.
		host.Run ("drag SliderThumb 0 300");
		Assert.Equal (50, slider.outputValue);

		host = Host.Open ("ColorScript");
		// Dragging the background instead of the thumb leaves the value at 0.
		host.Run ("set maxLimit 50", "drag SliderBG 0 200");
		Assert.Equal (0, Script<ColorScript> ().outputValue);
	}

	[Fact]
	public void CameraZoomPinches ()
	{
		Host host = Host.Open ("CameraZoom");
		// Whatever the starting size, a large negative pinch ends at the upper clamp of 6.4.
		host.Run ("pinch -200");
		Assert.Equal (6.4f, Camera.main.orthographicSize);
		host.Run ("pinch 4");
		// Pinching 4 lowers the size by 2, from 6.4 to 4.4.
		Assert.Equal (4.4f, Camera.main.orthographicSize, 3);
		host.Run ("pinch 400");
		// A large pinch stops at the lower clamp of 0.1.
		Assert.Equal (0.1f, Camera.main.orthographicSize);

		// A one-finger swipe is not a pinch, so the size stays at 5.
		Play.Run ("CameraZoom", "swipe 300 0");
		Assert.Equal (5, Camera.main.orthographicSize);
	}

	[Fact]
	public void CollisionDetectionWithWolf ()
	{
		// Touching Enemy or Head loads LevelFail.
		Assert.Contains ("scene: LevelFail", Play.Run ("CollisionDetectionWithWolf", "trigger Enemy"));
		Assert.Contains ("scene: LevelFail", Play.Run ("CollisionDetectionWithWolf", "trigger Head"));
		// With CanlevelFail set to 1, an Enemy touch loads no scene. A Tree touch never loads one.
		Assert.DoesNotContain ("scene:", Play.Run ("CollisionDetectionWithWolf", "pref CanlevelFail 1", "trigger Enemy"));
		Assert.DoesNotContain ("scene:", Play.Run ("CollisionDetectionWithWolf", "trigger Tree"));
	}

	[Fact]
	public void AudioScriptForGun ()
	{
		Host host = Host.Open ("AudioScriptForGun");
		host.Run ("wait 0.1");
		AudioSource audio = Play.Find ("AudioScriptForGun").GetComponent<AudioSource> ();
		// Before any hit, PreBulletSound plays.
		Assert.Equal ("PreBulletSound", audio.clip.name);
		Assert.True (audio.isPlaying);
		// Once NofBulletsHiTTotally is 1, the clip switches to PostBulletSound.
		host.Run ("pref NofBulletsHiTTotally 1", "wait 0.1");
		Assert.Equal ("PostBulletSound", audio.clip.name);
		// Raising ForSoundBultGngToHitAnim to 1 and lowering it back to 0 leaves the source
		// stopped.
		host.Run ("pref ForSoundBultGngToHitAnim 1", "wait 0.1", "pref ForSoundBultGngToHitAnim 0", "wait 0.1");
		Assert.False (audio.isPlaying);

		// With MusicOn set to 1 the source stays silent, even after a hit.
		Play.Run ("AudioScriptForGun", "pref MusicOn 1", "wait 0.1", "pref NofBulletsHiTTotally 1", "wait 0.1");
		Assert.False (Play.Find ("AudioScriptForGun").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void AudioScript ()
	{
		Play.Run ("AudioScript", "wait 0.1");
		Assert.Equal ("MenuAudio", Script<AudioScript> ().Audio.clip.name);
		Assert.True (Script<AudioScript> ().Audio.isPlaying);

		// As with the gun sound, MusicOn 1 keeps the menu music off.
		Play.Run ("AudioScript", "pref MusicOn 1", "wait 0.1");
		Assert.False (Play.Find ("AudioScript").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void EnergyCalculatorNew ()
	{
		Host host = Host.Open ("SelectRegion");
		// With Energy at 1, a two-minute countdown starts, and 1.1 seconds later it shows 1:59.
		Assert.Contains ("TimeForNextEnergy: 1:59\n", host.Run ("pref Energy 1", "wait 1.1", "show"));
		Assert.Contains ("TimeForNextEnergy: 1:49\n", host.Run ("wait 10", "show"));
		// About 120.2 seconds in, the timer is gone and one unit of energy has been added.
		Assert.DoesNotContain ("TimeForNextEnergy", host.Run ("wait 109.1", "show"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Energy"));

		// At Energy 5 no countdown runs.
		Assert.DoesNotContain ("TimeForNextEnergy", Play.Run ("SelectRegion", "pref Energy 5", "wait 3", "show"));

		// sysString holds a DateTime in ToBinary form 250 seconds back. That covers two full
		// 120-second periods, so 4 becomes 6.
		Play.Run ("SelectRegion", "pref Energy 4", "pref sysString " + DateTime.Now.AddSeconds (-250).ToBinary (), "wait 0.1");
		Assert.Equal (6, PlayerPrefs.GetInt ("Energy"));
		// Catch-up is capped: 9 plus two periods gives 10, not 11.
		Play.Run ("SelectRegion", "pref Energy 9", "pref sysString " + DateTime.Now.AddSeconds (-250).ToBinary (), "wait 0.1");
		Assert.Equal (10, PlayerPrefs.GetInt ("Energy"));
		// Without a saved time, no energy is added.
		Play.Run ("SelectRegion", "pref Energy 3", "wait 0.1");
		Assert.Equal (3, PlayerPrefs.GetInt ("Energy"));
	}

	[Fact]
	public void FreeGiftScript ()
	{
		Host host = Host.Open ("FreeGiftScript");
		// After 2 of the 5 seconds, the gift has not been called yet.
		host.Run ("set TimeToCallTheFreeGift 5", "wait 2");
		Assert.Equal (0, PlayerPrefs.GetInt ("CallFreeGift"));

		FreeGiftScript first = global::FreeGiftScript.Instance;
		// Reloading the scene does not restart the count. At about 5.2 seconds in total,
		// CallFreeGift becomes 1.
		Assert.Contains ("scene: FreeGiftScript", host.Run ("load FreeGiftScript", "wait 3.2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CallFreeGift"));
		// Unity's bool conversion of the instance is true while it is not destroyed. The first
		// instance survives the reload, stays the only object of that name, and stays the
		// Instance.
		Assert.True (first);
		Assert.Single (EngineHost.Objects, go => go.name == "FreeGiftScript");
		Assert.Same (first, global::FreeGiftScript.Instance);
	}

	[Fact]
	public void AsyncLevelLoadingAnim ()
	{
		Host host = Host.Open ("AsyncLevelLoadingAnim");
		host.Run ("call showme");
		GameObject wheel = Play.Find ("wheel");
		Assert.True (wheel.activeSelf);
		// showme turns the wheel on at alpha 0.1.
		Assert.Equal (0.1f, wheel.GetComponent<Renderer> ().material.color.a, 3);
		Assert.Contains ("scene: Mode1", host.Run ("load Mode1", "wait 0.9"));
		Assert.True (wheel.activeInHierarchy);
		// Within 0.9 seconds of the load, the wheel is fully opaque and still active.
		Assert.Equal (1, wheel.GetComponent<Renderer> ().material.color.a);
		host.Run ("wait 1.4");
		// The expected z is 7 * 360 * 2.5 / 5 = 1260 degrees, which modulo 360 is 180.
		Assert.Equal (7 * 360 * 2.5f / 5 % 360, wheel.transform.rotation.eulerAngles.z, 1);
		// The harness calls only public methods, and it reports that Invoke is not one of them.
		Assert.Contains ("no public method Invoke", host.Run ("call Invoke hideme"));
		host.Run ("call hideme");
		Assert.False (wheel.activeSelf);
	}

	[Fact]
	public void EnterYourName ()
	{
		string output = Play.Run ("EnterYourName", "set newString", "type Hunter2024", "wait 0.1");
		// From the typed "Hunter2024", only "Hunter" is kept and logged last.
		Assert.Equal ("Hunter", Script<EnterYourName> ().newString);
		Assert.EndsWith ("Hunter\n", output);
	}

	[Fact]
	public void GEtInput ()
	{
		Assert.Contains ("Ann\n", Play.Run ("GEtInput", "call GetInput Ann"));
		Assert.Equal ("Ann", PlayerPrefs.GetString ("PlayerName"));
		// Calling GetInput without a name keeps the key but stores an empty string. The "unset"
		// default shows that the key was not deleted.
		Play.Run ("GEtInput", "pref PlayerName Bob", "call GetInput");
		Assert.True (PlayerPrefs.HasKey ("PlayerName"));
		Assert.Equal ("", PlayerPrefs.GetString ("PlayerName", "unset"));
	}

	[Theory]
	[InlineData (0, false)]
	[InlineData (1, true)]
	[InlineData (2, true)]
	public void CheckShowsCOnceTheIntroIsDone (int introLevelIsDone, bool shown)
	{
		// C is shown once IntroLevelIsDone is 1 or 2, and hidden at 0.
		Play.Run ("Check", "pref IntroLevelIsDone " + introLevelIsDone, "wait 0.1");
		Assert.Equal (shown, Play.Find ("C").activeSelf);
	}

	[Fact]
	public void TestPunchesThePlayButton ()
	{
		Host host = Host.Open ("Test");
		// The click logs a line and starts a punch on the button's scale, which returns to 1 after
		// a second.
		Assert.Contains ("Clicked The PlayBtn", host.Run ("click PLAY", "wait 0.1"));
		Transform play = Play.Find ("PLAY").transform;
		Assert.NotEqual (1, play.localScale.x);
		host.Run ("wait 1");
		Assert.Equal (1, play.localScale.x);
		Assert.Equal (1, play.localScale.y);
	}

	[Fact]
	public void ClaimBtnAction ()
	{
		Assert.Contains ("Testing", Play.Run ("ClaimBtnAction", "click Test"));
		// The ClaimBtn inset is set to 194 by 68 pixels.
		Rect inset = Play.Find ("ClaimBtn").GetComponent<GUITexture> ().pixelInset;
		Assert.Equal (194, inset.width);
		Assert.Equal (68, inset.height);
	}

	[Fact]
	public void AccessSpriteFollowsSpriteObj ()
	{
		Host host = Host.Open ("AccessSprite");
		host.Run ("wait 0.1");
		SpriteRenderer source = Play.Find ("SpriteObj").GetComponent<SpriteRenderer> ();
		UnityEngine.UI.Image image = Play.Find ("AccessSprite").GetComponent<UnityEngine.UI.Image> ();
		Assert.Same (source.sprite, image.sprite);
		// The Image re-reads the sprite, so a swap on SpriteObj shows on the Image within 0.1
		// seconds.
		source.sprite = EngineHost.NewSprite ("Other", 2, 2);
		host.Run ("wait 0.1");
		Assert.Same (source.sprite, image.sprite);
	}

	[Theory]
	[InlineData ("BgMove", 0.6f)]
	[InlineData ("WaterMove", 0.02f)]
	public void TextureOffsetScrolls (string script, float rate)
	{
		Host host = Host.Open (script);
		host.Run ("wait 0.2");
		Material material = Play.Find (script).GetComponent<Renderer> ().material;
		float start = material.mainTextureOffset.x;
		host.Run ("wait 1");
		// The offset falls by rate per second, for example 0.6 for BgMove, and wraps to stay
		// between 0 and 1.
		Assert.Equal (start - rate, material.mainTextureOffset.x, 3);
		Assert.InRange (material.mainTextureOffset.x, 0, 1);
	}

	[Fact]
	public void CamsizeSetsOnePixelAUnit ()
	{
		Play.Run ("Camsize", "wait 0.1");
		// Orthographic size is half the view height in units, so 400 means one unit per pixel on
		// an 800-pixel-high view.
		Assert.Equal (400, Camera.main.orthographicSize);
	}

	[Fact]
	public void ButtonsPoscalStretchesToTheScreen ()
	{
		Play.Run ("ButtonsPoscal", "wait 0.1");
		Assert.Equal (16, Play.Find ("ButtonsPoscal").transform.localScale.x, 3);
	}

	[Fact]
	public void CharAnimainLevelSel ()
	{
		Host host = Host.Open ("CharAnimainLevelSel");
		host.Run ("wait 0.1");
		Animator animator = Play.Find ("AnimalAnimator").GetComponent<Animator> ();
		// PresentAnim stays 0 until 2 seconds have passed, then becomes 1. It changes to 2 at 6
		// seconds.
		Assert.Equal (0, animator.GetInteger ("PresentAnim"));
		host.Run ("wait 1.8");
		Assert.Equal (0, animator.GetInteger ("PresentAnim"));
		host.Run ("wait 0.1");
		Assert.Equal (1, animator.GetInteger ("PresentAnim"));
		host.Run ("wait 3.9");
		Assert.Equal (1, animator.GetInteger ("PresentAnim"));
		host.Run ("wait 0.1");
		Assert.Equal (2, animator.GetInteger ("PresentAnim"));
	}
}
