/*
 * Plays the game through the Play base as scripted input lines: click lines name a script type and
 * member such as Mainmeu.Setting, and other lines move sliders, hold or release keys, tilt the
 * device or advance the engine with "run N". The results are read from outside: which named
 * objects are active, the text of UI labels, PlayerPrefs, the loaded level, console output
 * captured in screen, and static fields. Setup comes from seeding PlayerPrefs or statics before
 * entering a scene, and Restart is what makes saved choices be read again.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a feature, played as a player plays it.
public class GameplayTests : Play
{
	[Fact]
	public void MainMenuShowsEarningsSwitchesPanelsAndKeepsTheControlScheme ()
	{
		PlayerPrefs.SetInt ("Score", 1200);
		Restart ();
		// The label keeps the menu's exact spelling and spacing, and 1200 is the Score seeded
		// before Restart reloaded the menu.
		Assert.Equal ("eArning :1200", Text ("Earning"));
		Do ("click Mainmeu.Setting");
		Assert.True (Shown ("SettingPanel") && !Shown ("MenuPanel"));
		Do ("click Mainmeu.Controls");
		Assert.True (Shown ("ControlsPanel") && !Shown ("SettingPanel"));
		Do ("click Mainmeu.Back");
		Assert.True (Shown ("MenuPanel") && !Shown ("ControlsPanel"));
		// The chosen scheme must survive Restart, which saves PlayerPrefs and reloads the menu,
		// and choosing one scheme clears the other.
		Do ("click Mainmeu.Tilt");
		Restart ();
		Assert.True (Mainmeu.tiltController && !Mainmeu.touchController);
		Do ("click Mainmeu.Touch");
		Restart ();
		Assert.True (Mainmeu.touchController && !Mainmeu.tiltController);
		// Reset overrides the 4 and 5 just slid: the slider shows 2 and both saved sensitivities
		// are 2.
		Do ("click Mainmeu.Setting", "slide TiltSensitivity 4", "slide TouchSensitivity 5", "click Mainmeu.ResetControls");
		Assert.Equal (2, GameObject.Find ("TouchSensitivity").GetComponent<Slider> ().value);
		Assert.Equal (new[] { 2f, 2f }, new[] { PlayerPrefs.GetFloat ("tiltValue", 0), PlayerPrefs.GetFloat ("touchValue", 0) });
		Do ("click Mainmeu.MoreGames", "click Mainmeu.ShareGames");
		// Both store buttons print an open line that screen captures from the console, hence
		// exactly two matches.
		Assert.Equal (2, Regex.Matches (screen.ToString (), "open https://play.google.com/store/apps/").Count);
		Do ("click Mainmeu.Play");
		Assert.Equal ("Plane_Selector", Application.loadedLevelName);
	}

	[Fact]
	public void SlidersSaveTheSensitivitiesAndSetTheSpeed ()
	{
		Do ("click Mainmeu.Setting", "slide TiltSensitivity 3", "click Slider_Tilt.TiltSensitivity", "slide TouchSensitivity 1.5", "click Slider_Tilt.TouchSensitivity");
		Assert.Equal (new[] { 3f, 1.5f }, new[] { PlayerPrefs.GetFloat ("tiltValue", 0), PlayerPrefs.GetFloat ("touchValue", 0) });
		Do ("click Mainmeu.Controls", "slide Speed 2", "click Slider_Script.SensitivityAndSpeed");
		Assert.Equal (2, Slider_Script.speedControler);
	}

	[Fact]
	public void PlaneSelectionShowsThePlaneItsLockAndPriceAndOpensMissions ()
	{
		Do ("click Mainmeu.Play", "click Plane_SelectionScript.SHADOW_Button");
		// A locked plane shows its model and lock but hides its price until the player tries to go
		// on to missions.
		Assert.True (Shown ("Shadow") && Shown ("ShadowPanel") && Shown ("ShadowLock") && !Shown ("Falcon") && !Shown ("ShadowPrice"));
		Do ("click Plane_SelectionScript.MissionSelection");
		Assert.True (Shown ("ShadowPrice"));
		// After 61 steps the price hides again and the scene has not changed, so the locked plane
		// did not lead to mission selection.
		Do ("run 61");
		Assert.False (Shown ("ShadowPrice"));
		Assert.Equal ("Plane_Selector", Application.loadedLevelName);
		// Escape on plane selection goes back to the main menu.
		Do ("key Escape");
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
		Do ("click Mainmeu.Play", "click Plane_SelectionScript.FALCON_Button", "click Plane_SelectionScript.MissionSelection");
		Assert.Equal ("Mission_Selector", Application.loadedLevelName);
		// Falcon is stored as plane 1 once mission selection opens.
		Assert.Equal (1, PlayerPrefs.GetInt ("Plane_Selected"));
	}

	[Fact]
	public void MissionSelectionShowsUnlockedLevelsAndOpensThem ()
	{
		PlayerPrefs.SetInt ("Level3", 1);
		Do ("click Mainmeu.Play", "click Plane_SelectionScript.MissionSelection");
		// Only Level3 is seeded and Level2 still shows locked, so each level reads its own unlock
		// key rather than a highest-level count.
		Assert.True (Shown ("Level3Unlocked") && !Shown ("Level3Locked") && Shown ("Level2Locked") && !Shown ("Level2Unlocked"));
		Do ("click LevelSelection_Script.Back");
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
		Enter ("FALCON", 3);
		Assert.Equal ("Fighter3", Application.loadedLevelName);
		// SelectLevel is one less than the level number: entering level 3 stores 2 and loads
		// Fighter3.
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectLevel"));
	}

	[Fact]
	public void LevelStartsWithTheChosenPlaneBehindTheDialogThenShowsTheHud ()
	{
		// Swat must be owned first, or MissionSelection would keep the player on plane selection,
		// as with Shadow above.
		PlayerPrefs.SetInt ("Swat", 1);
		Enter ("SWAT", 3);
		Assert.True (Shown ("Swat") && !Shown ("Falcon") && !Shown ("Shadow") && Shown ("StartDialog"));
		// Before Play is pressed the plane stays put: 40 steps leave z within 0 to 0.1.
		Do ("run 40");
		Assert.InRange (Find<PlayerController> ().transform.position.z, 0, 0.1f);
		Do ("click GamePlayUIButtonManager.PlayButton");
		Assert.False (Shown ("StartDialog"));
		// Start values of the HUD for level 3: two bases, full armor and 4 rounds of the missile,
		// the weapon selected first.
		Assert.Equal (new[] { "Red Point :0", "Kills 0", "Score 0", "Base :2", "ARMOR 100", "4" },
			new[] { "RedPoints", "Kills", "Score", "Bases", "Armor", "Ammo" }.Select (Text));
		Assert.Equal ("missile", GameObject.Find ("WeaponIcon").GetComponent<Image> ().sprite.name);
	}

	[Fact]
	public void InLevelButtonsPauseResumeRestartGoOnAndLeave ()
	{
		Enter ("FALCON", 1);
		Do ("click GamePlayUIButtonManager.PlayButton", "click GamePlayUIButtonManager.PausedButton");
		// Pausing stops time and pictures only the flown plane.
		Assert.True (Shown ("PausedPanel") && Shown ("FalconPicture") && !Shown ("SwatPicture") && Time.timeScale == 0);
		Do ("click GamePlayUIButtonManager.Resume");
		Assert.True (!Shown ("PausedPanel") && Time.timeScale == 1);
		// Escape also pauses, but only once a step has run to read the key.
		Do ("key Escape", "run 1");
		Assert.True (Shown ("PausedPanel"));
		Do ("click GamePlayUIButtonManager.GameRestart");
		Assert.True (Shown ("StartDialog") && !Shown ("PausedPanel"));
		Do ("click GamePlayUIButtonManager.PlayButton");
		// Setting the static counter to 2, level 1's goal in RuleTests, wins the level within 25
		// steps without flying the route.
		WavePointsTrigger.counter = 2;
		Do ("run 25", "click GamePlayUIButtonManager.NextButton");
		Assert.Equal ("Fighter2", Application.loadedLevelName);
		// Next goes from level 1 to Fighter2, storing SelectLevel 1 and unlocking Level2.
		Assert.Equal (new[] { 1, 1 }, new[] { PlayerPrefs.GetInt ("SelectLevel"), PlayerPrefs.GetInt ("Level2") });
		Do ("click GamePlayUIButtonManager.MainMenu");
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void ChangeWeaponAndCameraWorkOnlyInPlay ()
	{
		Enter ("FALCON", 1);
		Do ("click GamePlayUIButtonManager.ChangeWeapon", "click GamePlayUIButtonManager.ChangeCamera");
		// Before Play both buttons do nothing: weapon 0 stays selected and the main camera stays
		// active.
		Assert.True (Find<WeaponController> ().CurrentWeapon == 0 && Shown ("MainCamera") && !Shown ("FalconCockpit"));
		Do ("click GamePlayUIButtonManager.PlayButton", "click GamePlayUIButtonManager.ChangeWeapon");
		// One press switches from the missile to the gun.
		Assert.Equal ("gun", GameObject.Find ("WeaponIcon").GetComponent<Image> ().sprite.name);
		Do ("click GamePlayUIButtonManager.ChangeCamera");
		Assert.True (Shown ("FalconCockpit") && !Shown ("MainCamera"));
		// The camera button toggles between the main and the cockpit camera.
		Do ("click GamePlayUIButtonManager.ChangeCamera");
		Assert.True (Shown ("MainCamera") && !Shown ("FalconCockpit"));
	}

	[Fact]
	public void PlaneFliesAtTheSliderSpeedSteersWithTheSavedSensitivityAndFires ()
	{
		// Tilt control, sensitivity 1 and speed 1 are saved in the menu first, so the level reads
		// them on entry.
		Do ("click Mainmeu.Tilt", "click Mainmeu.Setting", "slide TiltSensitivity 1", "click Slider_Tilt.TiltSensitivity", "click Mainmeu.Controls", "slide Speed 1",
			"click Slider_Script.SensitivityAndSpeed");
		Enter ("FALCON", 1);
		Do ("click GamePlayUIButtonManager.PlayButton");
		Transform plane = Find<PlayerController> ().transform;
		float z = plane.position.z;
		Do ("run 20");
		// At speed 1 the plane covers 80 units in 20 steps, 4 a step.
		Assert.InRange (plane.position.z - z, 79.9f, 80.1f);
		Do ("tilt 1 0", "run 10");
		// Ten steps of full right tilt at sensitivity 1 turn the nose so that forward.x lands
		// between 0.25 and 0.27.
		Assert.InRange (plane.forward.x, 0.25f, 0.27f);
		// Holding fire for 40 steps spends all 4 missiles and starts a reload, which after 60 idle
		// steps has refilled them.
		Do ("hold Space", "run 40");
		Assert.StartsWith ("Reloading", Text ("Ammo"));
		Do ("release Space", "run 60");
		Assert.Equal ("4", Text ("Ammo"));
	}

	[Fact]
	public void WaypointLevelIsWonByFlyingThroughItsRedPoints ()
	{
		Enter ("FALCON", 2);
		// Level 2 counts red points flown through; the first is reached within 60 steps and the
		// label shows it.
		Do ("click GamePlayUIButtonManager.PlayButton", "run 60");
		Assert.Equal ("Red Point :1", Text ("RedPoints"));
		// With no further input, 240 more steps pass all 5 red points, level 2's goal, and the
		// level is won.
		Do ("run 240");
		Assert.True (WavePointsTrigger.counter == 5 && Shown ("MissionCompletePanel"));
	}

	[Fact]
	public void CombatLevelIsWonByShootingDownItsEnemiesAndBases ()
	{
		Enter ("FALCON", 3);
		// Holding fire for 34 steps on level 3 downs two enemies at 25 points each and destroys
		// both bases.
		Do ("click GamePlayUIButtonManager.PlayButton", "hold Space", "run 34");
		Assert.Equal (new[] { "Kills 2", "Score 50", "Base :0" }, new[] { "Kills", "Score", "Bases" }.Select (Text));
		// The complete panel comes only after a delay, within 25 more steps.
		Do ("run 25");
		Assert.True (Shown ("MissionCompletePanel"));
	}

	[Fact]
	public void WinShowsTheRaisedEarningsStopsTimeAndUnlocksTheNextLevel ()
	{
		PlayerPrefs.SetInt ("Score", 1000);
		Enter ("FALCON", 1);
		// Level 1 is not yet won after 95 steps but is by 115.
		Do ("click GamePlayUIButtonManager.PlayButton", "run 95");
		Assert.False (Shown ("MissionCompletePanel"));
		// Earnings grow from the seeded 1000 by level 1's reward of 500 plus a game score of 0,
		// giving 1500, and time stops.
		Do ("run 20");
		Assert.Equal ("eArning :1500", Text ("MissionCompleteEarning"));
		Assert.True (Time.timeScale == 0 && PlayerPrefs.GetInt ("Level2") == 1);
	}

	[Fact]
	public void ShotDownShowsGameOverWithTheRaisedEarnings ()
	{
		PlayerPrefs.SetInt ("Score", 100);
		Enter ("FALCON", 3);
		// Firing for 22 steps downs one enemy, then 100 steps without firing let the enemies wear
		// the armor down.
		Do ("click GamePlayUIButtonManager.PlayButton", "hold Space", "run 22", "release Space", "run 100");
		Assert.Equal ("Kills 1", Text ("Kills"));
		Assert.NotEqual ("ARMOR 100", Text ("Armor"));
		// Game over also banks the game score but no reward: 100 seeded plus 25 for the kill gives
		// 125.
		Do ("run 200");
		Assert.Equal ("eArning :125", Text ("GameOverEarning"));
	}

	[Fact]
	public void PausingRightAfterTheShotDownStillEndsInGameOver ()
	{
		Enter ("FALCON", 3);
		Do ("click GamePlayUIButtonManager.PlayButton");
		// Steps one at a time, up to 2000, until the PlayerController is gone, so the pause below
		// falls right after the shot down.
		for (int frame = 0; frame < 2000 && Find<PlayerController> (); frame++)
			Do ("run 1");
		Do ("click GamePlayUIButtonManager.PausedButton", "click GamePlayUIButtonManager.Resume", "run 40");
		Assert.True (Shown ("GameOverPanel") && !Shown ("GamePlayPanel"));
	}

	[Fact]
	public void LeavingThePlayAreaWarnsAndEndsTheMatchAfterTenSeconds ()
	{
		Enter ("FALCON", 1);
		Do ("click GamePlayUIButtonManager.PlayButton");
		Transform plane = Find<PlayerController> ().transform;
		// 1500 on x is outside the play area and 500 inside; 100 steps outside bring the warning.
		plane.position = new Vector3 (1500, 0, 0);
		Do ("run 100");
		Assert.True (Shown ("OutOfBoundary"));
		// Coming back for one step hides the warning and resets the countdown to 10.
		plane.position = new Vector3 (500, 0, 0);
		Do ("run 1");
		Assert.True (!Shown ("OutOfBoundary") && Timer_csharp.seconds == 10);
		plane.position = new Vector3 (1500, 0, 0);
		// Out again, the match is not over after 170 steps but is by 220, so the countdown runs
		// from 10 afresh.
		Do ("run 170");
		Assert.False (Shown ("GameOverPanel"));
		Do ("run 50");
		Assert.True (Shown ("GameOverPanel"));
	}

	[Fact]
	public void DeathLeavesAnExplosionThatSoundsPushesAndClearsAway ()
	{
		Enter ("FALCON", 3);
		Do ("click GamePlayUIButtonManager.PlayButton");
		Transform player = Find<PlayerController> ().transform;
		GameObject enemy = GameObject.Find ("Enemy1");
		// Enemy1 is placed 10 units ahead and killed by the player so the blast lands next to the
		// plane.
		enemy.transform.position = player.position + new Vector3 (0, 0, 10);
		enemy.GetComponent<DamageManager> ().ApplyDamage (50, player.gameObject);
		// Two steps on, the explosion sound is logged, the player is pushed backward, and five
		// debris pieces fly with scales from 1 up to 3.
		Do ("run 2");
		Assert.Contains ("sound explosion at", screen.ToString ());
		Assert.True (player.rigidbody.velocity.z < 0);
		GameObject[] debris = Engine.Objects.Where (g => g.name == "Debris(Clone)").ToArray ();
		Assert.Equal (5, debris.Length);
		Assert.All (debris, d => Assert.True (d.transform.localScale.x >= 1 && d.transform.localScale.x < 3 && d.rigidbody.velocity.magnitude > 0));
		// Debris is gone after 45 more steps while the explosion lasts, and that too is gone 20
		// steps later.
		Do ("run 45");
		Assert.True (!Shown ("Debris(Clone)") && Shown ("Explosion(Clone)"));
		Do ("run 20");
		Assert.False (Shown ("Explosion(Clone)"));
	}

	[Fact]
	public void RadarShowsTheEnemiesInRangeOnlyDuringPlay ()
	{
		Enter ("FALCON", 3);
		// Enemy1 is moved 5000 units away, leaving one drawn mark during play and none once
		// paused.
		GameObject.Find ("Enemy1").transform.position = new Vector3 (0, 0, 5000);
		Do ("click GamePlayUIButtonManager.PlayButton");
		Assert.Single (GUI.Drawn);
		Do ("click GamePlayUIButtonManager.PausedButton");
		Assert.Empty (GUI.Drawn);
	}

	[Fact]
	public void CockpitCamerasOfTheFlownPlaneJoinTheCameraRig ()
	{
		PlayerPrefs.SetInt ("Shadow", 1);
		Enter ("SHADOW", 1);
		// Only the main camera and the Shadow cockpit are listed, not the cockpits of other
		// planes.
		Assert.Equal (new[] { "MainCamera", "ShadowCockpit" }, Find<FlightView> ().Cameras.Select (c => c.name));
	}
}
