/*
 * Builds each scene in code when the engine loads it: Register maps every scene name to a builder,
 * and each builder creates the objects, components and field links that the game scripts use. The
 * eight fighter levels share one builder that adds the player planes and the game UI, then
 * waypoints or enemy planes and bases according to the level. An explosion prefab kept out of the
 * scene is handed to every target as its death effect.
 */
using UnityEngine;
using UnityEngine.UI;

// The scenes that the scripts load, built as the editor would hold them; the art is blank placeholders.
public static class Scenes
{
	public static void Register ()
	{
		Engine.Register ("Mainmenu", Mainmenu);
		Engine.Register ("Plane_Selector", PlaneSelector);
		Engine.Register ("Mission_Selector", MissionSelector);
		for (int i = 1; i <= 8; i++)
		{
			// A copy per pass is needed because the lambda would otherwise capture the single loop
			// variable, which is 9 once the loop ends, so every builder would see 9.
			int level = i;
			Engine.Register ("Fighter" + level, () => Fighter (level));
		}
	}

	/// <summary>
	/// Every new GameObject joins the scene at once; with active false, it and its children are
	/// skipped by Find and by the frame loop.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject (name);
		if (parent)
			g.transform.parent = parent.transform;
		g.SetActive (active);
		return g;
	}

	static GameObject Label (string name, GameObject parent, string text = "", bool active = true)
	{
		GameObject g = Obj (name, parent, active);
		g.AddComponent<Text> ().text = text;
		return g;
	}

	static Slider NewSlider (string name, GameObject parent, float value)
	{
		Slider slider = Obj (name, parent).AddComponent<Slider> ();
		slider.value = value;
		return slider;
	}

	static void Mainmenu ()
	{
		Mainmeu menu = Obj ("MainMenu").AddComponent<Mainmeu> ();
		menu.menuObject = Obj ("MenuPanel");
		menu.lbl_earning = Label ("Earning", menu.menuObject);
		menu.settingObject = Obj ("SettingPanel");
		Slider_Tilt sensitivity = menu.settingObject.AddComponent<Slider_Tilt> ();
		// The chained assignment gives Slider_Tilt and the menu the same two slider instances; 2
		// is also the value PlayerController falls back on when tiltValue or touchValue is unset.
		sensitivity.tilt_Slider = menu.resetTiltSlider = NewSlider ("TiltSensitivity", menu.settingObject, 2);
		sensitivity.touch_Slider = menu.resetTouchSlider = NewSlider ("TouchSensitivity", menu.settingObject, 2);
		menu.selectedControlsObject = Obj ("ControlsPanel");
		Slider speed = NewSlider ("Speed", menu.selectedControlsObject, 0);
		speed.gameObject.AddComponent<Slider_Script> ().valueSlider = speed;
		menu.PlanesSpawner = Obj ("PlanesSpawner");
	}

	static void PlaneSelector ()
	{
		Plane_SelectionScript selection = Obj ("PlaneSelection").AddComponent<Plane_SelectionScript> ();
		selection.planes = new GameObject[] { Obj ("Falcon"), Obj ("Swat"), Obj ("Shadow") };
		GameObject swat = Obj ("SwatPanel"), shadow = Obj ("ShadowPanel");
		selection.planesUI = new GameObject[] { Obj ("FalconPanel"), swat, shadow };
		selection.lockUI = new GameObject[] { Obj ("SwatLock", swat), Obj ("ShadowLock", shadow) };
		selection.labels = new GameObject[] {
			Label ("SwatLocked", swat, "LOCKED"), Label ("SwatPrice", swat, "7500"),
			Label ("ShadowLocked", shadow, "LOCKED"), Label ("ShadowPrice", shadow, "15000"),
			Label ("SwatCongratulation", swat, "SWAT unlocked", false), Label ("ShadowCongratulation", shadow, "SHADOW unlocked", false),
			Label ("SwatBuy", swat, "BUY"), Label ("ShadowBuy", shadow, "BUY") };
	}

	static void MissionSelector ()
	{
		LevelSelection_Script levels = Obj ("LevelSelection").AddComponent<LevelSelection_Script> ();
		// There are seven buttons of each kind, for levels 2 to 8: index i stands for Level i+2,
		// the same offset GameManager.MissionComplete adds to SelectLevel.
		levels.UnLockedButton = new GameObject[7];
		levels.LockedButton = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			levels.UnLockedButton[i] = Obj ("Level" + (i + 2) + "Unlocked");
			levels.LockedButton[i] = Obj ("Level" + (i + 2) + "Locked");
		}
	}

	static void Fighter (int level)
	{
		Obj ("GameManager").AddComponent<GameManager> ();
		Obj ("Boundary").AddComponent<Boundaries_Script> ();
		Obj ("Timer").AddComponent<Timer_csharp> ();
		FlightView view = Obj ("CameraRig").AddComponent<FlightView> ();
		view.Cameras.Add (Obj ("MainCamera"));
		view.Cameras[0].AddComponent<Camera> ();

		// Prefabs sit outside the scene, so their scripts never run until Instantiate copies them
		// in; each target is given this explosion as its death effect.
		GameObject debris = Engine.Prefab ("Debris");
		debris.AddComponent<Rigidbody> ();
		GameObject effect = Engine.Prefab ("Explosion");
		Explosion explosion = effect.AddComponent<Explosion> ();
		explosion.Force = 20;
		explosion.Radius = 30;
		explosion.Sounds = new AudioClip[] { new AudioClip { name = "explosion" } };
		ExplosionObject pieces = effect.AddComponent<ExplosionObject> ();
		pieces.Prefab = debris;
		pieces.Num = 5;
		pieces.RandomScale = true;
		pieces.Scale = 3;
		pieces.Force = new Vector3 (20, 20, 20);
		pieces.Sounds = new AudioClip[0];
		effect.AddComponent<DeadTime> ();

		// the chosen plane is set before the others start
		GamePlay_SelectedPlane selected = Obj ("SelectedPlane").AddComponent<GamePlay_SelectedPlane> ();
		selected.Planes = new GameObject[] { Player ("Falcon", effect), Player ("Swat", effect), Player ("Shadow", effect) };

		GameUI ui = Obj ("GameUI").AddComponent<GameUI> ();
		ui.btn_dialog = Label ("StartDialog", null, "Play");
		ui.gamePlay = Obj ("GamePlayPanel");
		ui.lbl_redPoint = Label ("RedPoints", ui.gamePlay);
		ui.lbl_kills = Label ("Kills", ui.gamePlay);
		ui.lbl_score = Label ("Score", ui.gamePlay);
		ui.lbl_base = Label ("Bases", ui.gamePlay);
		ui.lbl_playerArmor = Label ("Armor", ui.gamePlay);
		ui.lbl_noOfBullets = Label ("Ammo", ui.gamePlay);
		ui.image_weapon = Obj ("WeaponIcon", ui.gamePlay);
		ui.image_weapon.AddComponent<Image> ();
		// The icon order, missile then gun, follows Player's weapon list, which has the default
		// launcher first and the gun second.
		ui.weapon_Icons = new Sprite[] { new Sprite { name = "missile" }, new Sprite { name = "gun" } };
		ui.lbl_outofBoundary = Label ("OutOfBoundary", ui.gamePlay, "Return to the battle area", false);
		ui.gameOver = Obj ("GameOverPanel");
		ui.lbl_gameOverEaring = Label ("GameOverEarning", ui.gameOver);
		ui.missionComplete = Obj ("MissionCompletePanel");
		ui.lbl_missionCompleteEaring = Label ("MissionCompleteEarning", ui.missionComplete);
		ui.Paused = Obj ("PausedPanel");
		ui.endGamePlay = Obj ("EndBar");
		ui.planes = new GameObject[] { Obj ("FalconPicture", ui.endGamePlay), Obj ("SwatPicture", ui.endGamePlay), Obj ("ShadowPicture", ui.endGamePlay) };
		Obj ("Buttons").AddComponent<GamePlayUIButtonManager> ();

		// what GameUI.MissionCompleted asks of the level: waypoints, or enemy planes and bases
		if (level <= 2)
		{
			// Level 1 has two waypoints and level 2 has five, 100 apart along z starting at z =
			// 100, each a trigger of radius 20 carrying WavePointsTrigger.
			for (int i = 1; i <= (level == 1 ? 2 : 5); i++)
			{
				GameObject point = Obj ("WayPoint" + i);
				point.transform.position = new Vector3 (0, 0, 100 * i);
				Collider trigger = point.AddComponent<Collider> ();
				trigger.isTrigger = true;
				trigger.radius = 20;
				point.AddComponent<WavePointsTrigger> ();
			}
			return;
		}
		// Levels 3 to 8 index this table from 0, so level 3 has 2 enemies and level 8 has 15;
		// Register builds no level above 8, which would overrun the table.
		int enemies = new int[] { 2, 5, 8, 10, 12, 15 }[level - 3];
		for (int i = 0; i < enemies; i++)
		{
			// Enemies sit in a row at z = 600, spaced 60 apart and centred on x = 0: with 5
			// enemies, x runs -120, -60, 0, 60, 120.
			GameObject plane = Target<EnemyDead> ("Enemy" + (i + 1), new Vector3 (60 * i - 30 * (enemies - 1), 0, 600), effect);
			plane.AddComponent<Plane_AI> ();
			WeaponLauncher gun = plane.AddComponent<WeaponLauncher> ();
			gun.InfinityAmmo = true;
			gun.Damage = 5;
			gun.Range = 250;
			plane.AddComponent<WeaponController> ().WeaponLists = new WeaponLauncher[] { gun };
			plane.AddComponent<FlightSystem> ().Speed = 30;
		}
		for (int i = 1; i <= 2; i++)
			Target<FlightOnDead> ("Base" + i, new Vector3 (0, -20, 100 * i + 50), effect).AddComponent<Envoriment_Enable> ();
	}

	/// <summary>
	/// A player plane is a Target tagged Player, with its HP raised from 50 to 100, a cockpit
	/// camera as a child, and two weapons.
	/// </summary>
	static GameObject Player (string name, GameObject effect)
	{
		GameObject plane = Target<PlayerDead> (name, new Vector3 (0, 0, 0), effect);
		plane.tag = "Player";
		plane.AddComponent<Plane_Player> ();
		plane.AddComponent<Rigidbody> ();
		plane.GetComponent<DamageManager> ().HP = 100;
		plane.GetComponent<Indicator> ().CockpitCamera = new Camera[] { Obj (name + "Cockpit", plane).AddComponent<Camera> () };
		WeaponLauncher guns = plane.AddComponent<WeaponLauncher> ();
		guns.InfinityAmmo = true;
		guns.FireRate = 0.1f;
		guns.Damage = 10;
		guns.Range = 400;
		// WeaponLists holds a launcher with the class defaults (4 ammo, 50 damage, range 600)
		// first and the gun (0.1 s between shots) second, so CurrentWeapon 0 starts on the
		// launcher.
		plane.AddComponent<WeaponController> ().WeaponLists = new WeaponLauncher[] { plane.AddComponent<WeaponLauncher> (), guns };
		plane.AddComponent<FlightSystem> ();
		return plane;
	}

	// something that can be shot down: its hit points, its collider and its death
	static GameObject Target<T> (string name, Vector3 position, GameObject effect) where T : FlightOnDead
	{
		// Every target starts with 50 HP and a collider of radius 5; DamageManager's lookup of
		// FlightOnDead finds T, a subclass, so the target's death goes through T's OnDead.
		GameObject target = Obj (name);
		target.transform.position = position;
		target.AddComponent<DamageManager> ().HP = 50;
		target.AddComponent<Collider> ().radius = 5;
		target.AddComponent<T> ().Effect = effect;
		return target;
	}
}
