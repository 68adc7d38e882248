/*
 * Checks game rules by setting state directly, through GameManager fields, the static waypoint
 * counter and DamageManager.ApplyDamage, then running a few steps to see the outcome. Restart
 * between loop passes saves PlayerPrefs and reloads the menu, so earnings and unlocks carry from
 * one level to the next.
 */
using UnityEngine;
using Xunit;

// The rules behind play: level goals and rewards, plane prices, scoring and weapons.
public class RuleTests : Play
{
	[Fact]
	public void EachLevelIsWonAtItsCountWithNoBaseLeftAndPaysItsReward ()
	{
		// Index 0 is level 1: levels 1 and 2 are won by red points, the rest by kills, and both
		// kinds also need every base gone.
		int[] goal = { 2, 5, 2, 5, 8, 10, 12, 15 };
		int[] reward = { 500, 1500, 2000, 2500, 2750, 3000, 3500, 4000 };
		for (int level = 0; level < 8; level++)
		{
			Restart ();
			Enter ("FALCON", level + 1);
			Do ("click GamePlayUIButtonManager.PlayButton");
			GameManager game = Find<GameManager> ();
			game.Score = 10;
			// On kill levels the kill goal is met at once and only the bases hold the win back,
			// while on levels 1 and 2 one red point is still missing.
			game.Killed = level < 2 ? 0 : goal[level];
			WavePointsTrigger.counter = level < 2 ? goal[level] - 1 : 0;
			Do ("run 1");
			// Mode 0 is play: one short of the goal, or with bases standing, nothing ends.
			Assert.Equal (0, Find<GameUI> ().Mode);
			WavePointsTrigger.counter++;
			// Every Envoriment_Enable target takes 50 damage with no attacker, clearing the bases
			// without adding kills or score.
			foreach (Envoriment_Enable target in Object.FindObjectsOfType (typeof (Envoriment_Enable)))
				target.GetComponent<DamageManager> ().ApplyDamage (50, null);
			int earnings = PlayerPrefs.GetInt ("Score");
			Do ("run 22");
			Assert.Equal (3, Find<GameUI> ().Mode);
			// Earnings rise by the set game score of 10 plus the level's reward, for example 10 +
			// 500 on level 1, and the next level unlocks.
			Assert.Equal (earnings + 10 + reward[level], PlayerPrefs.GetInt ("Score"));
			Assert.Equal (1, PlayerPrefs.GetInt ("Level" + (level + 2)));
		}
	}

	[Fact]
	public void PlanesAreBoughtOnlyWithEnoughEarningsAndCongratulatedOnce ()
	{
		// 9000 is short of the Shadow, which stays unowned with earnings untouched, but buys the
		// Swat for 7500, leaving 1500.
		PlayerPrefs.SetInt ("Score", 9000);
		Do ("click Mainmeu.Play", "click Plane_SelectionScript.SHADOW_Button", "click Plane_SelectionScript.MissionSelection");
		Assert.Equal (new[] { 0, 9000 }, new[] { PlayerPrefs.GetInt ("Shadow"), PlayerPrefs.GetInt ("Score") });
		Do ("click Plane_SelectionScript.SWAT_Button", "click Plane_SelectionScript.MissionSelection");
		Assert.Equal (new[] { 1, 1500 }, new[] { PlayerPrefs.GetInt ("Swat"), PlayerPrefs.GetInt ("Score") });
		Assert.True (Shown ("SwatCongratulation") && !Shown ("SwatLocked"));
		Restart ();
		Do ("click Mainmeu.Play", "click Plane_SelectionScript.SWAT_Button");
		// An owned plane shows neither congratulation nor lock again.
		Assert.False (Shown ("SwatCongratulation") || Shown ("SwatLock"));
		Do ("click Plane_SelectionScript.MissionSelection");
		Assert.Equal ("Mission_Selector", Application.loadedLevelName);
		// Swat is stored as plane 2.
		Assert.Equal (2, PlayerPrefs.GetInt ("Plane_Selected"));
	}

	[Fact]
	public void OnlyThePlayersKillsScoreAndAPlaneDiesOnce ()
	{
		Enter ("FALCON", 4);
		GameObject player = Find<PlayerController> ().gameObject;
		GameManager game = Find<GameManager> ();
		// Kills by another enemy or by no attacker add nothing.
		GameObject.Find ("Enemy1").GetComponent<DamageManager> ().ApplyDamage (50, GameObject.Find ("Enemy2"));
		GameObject.Find ("Enemy2").GetComponent<DamageManager> ().ApplyDamage (50, null);
		Assert.Equal (new[] { 0, 0 }, new[] { game.Score, game.Killed });
		DamageManager third = GameObject.Find ("Enemy3").GetComponent<DamageManager> ();
		third.ApplyDamage (60, player);
		// The second hit lands on a plane already down and counts nothing, so one player kill
		// gives 25 points.
		third.ApplyDamage (60, player);
		Assert.Equal (new[] { 25, 1 }, new[] { game.Score, game.Killed });
	}

	[Fact]
	public void GunsNeverRunOutAndWeaponsSwitchRound ()
	{
		Enter ("FALCON", 1);
		Do ("click GamePlayUIButtonManager.PlayButton", "click GamePlayUIButtonManager.ChangeWeapon", "hold Space", "run 40");
		WeaponController weapons = Find<WeaponController> ();
		// Slot 1, the gun after one ChangeWeapon, still holds 4 with no reload after 40 steps of
		// firing, and a second press wraps back to slot 0.
		Assert.True (weapons.WeaponLists[1].Ammo == 4 && weapons.WeaponLists[1].ReloadingProcess == 0);
		Do ("click GamePlayUIButtonManager.ChangeWeapon");
		Assert.Equal (0, weapons.CurrentWeapon);
	}
}
