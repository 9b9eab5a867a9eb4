/*
 * These checks enter GamePlay through the menus and drive it with wait and press, where a second
 * is 16 frames of 0.0625. They judge by HUD lines, saved prefs, health and positions.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
	/// <summary>
	/// These are looked up on each use, because every scene load, Retry included, destroys all
	/// objects and builds new ones.
	/// </summary>
	static GameController Controller { get { return GameObject.Find("GeneralScripts").GetComponent<GameController>(); } }
	static PlayerScript Player { get { return GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerScript>(); } }
	static GameObject[] Enemies { get { return GameObject.FindGameObjectsWithTag("Enemy"); } }

	static string Enter(string mode)
	{
		return Run("press Play Button", "press " + mode, "press Level1UnLocked");
	}

	[Fact]
	public void Arcade_round_is_won_at_its_kill_target_and_ends_four_seconds_later()
	{
		Enter("Arcade Button");
		// Half-second waits give enemies time to spawn, and 60 tries bound the loop if kills
		// stall.
		for (int i = 0; i < 60 && Controller.enemyKilled < 5; i++) Run("wait 0.5", "press Fire button");
		Assert.Contains("  5/5\n", Run("show"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Arcade"));
		// 3.5 seconds after the win the round still plays. One more second, 4.5 in all, brings the
		// game-over box.
		Assert.Contains("buttons: Fire button, Zoom button, Pause button", Run("wait 3.5", "show"));
		string end = Run("wait 1", "show");
		Assert.Contains("buttons: GameOverBack button, GameOverRetry button, Health bar\n  [endGameBox]\n  Soldiers Killed\t\t\t\t5\n", end);
		Assert.Contains("Total Score\t\t5000", end);
		Assert.False(Controller.joyStick.activeSelf);
		// Retry rebuilds the round with a kill count of 0 and game time running again.
		Assert.Contains("  0/5\n", Run("press GameOverRetry button", "show"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Time_trial_round_shows_its_length_and_surviving_it_opens_the_next_level()
	{
		string hud = Run("press Play Button", "press Time Trial Button", "press Level1UnLocked", "wait 3", "show");
		// Three seconds in, the HUD shows 00:03 elapsed against level 1's length of 01:00.
		Assert.Contains("  [scoreBar]\n  [timeRunningBar]\n  0\n  00:03\n  [timeBar]\n  01:00\n", hud);
		// With a shot every second, health stays 100 for the whole minute.
		for (int i = 0; i < 60; i++) Run("press Fire button", "wait 1");
		string end = Run("show");
		Assert.Contains("buttons: GameOverBack button, GameOverRetry button", end);
		Assert.Contains("Time Elapsed\t\t\t\t01:00", end);
		Assert.Equal(100, Player.health);
		Assert.Contains("Level2UnLocked", Run("press GameOverBack button", "press Time Trial Button", "show"));
	}

	[Fact]
	public void Hits_cost_health_and_shake_the_camera_and_death_ends_the_round_with_no_score()
	{
		Enter("Arcade Button");
		Run("wait 3", "press Fire button");
		Transform camera = GameObject.Find("Main Camera").transform;
		// Steps one frame at a time, at most 400 frames or 25 seconds, until the first hit lands.
		for (int i = 0; i < 400 && Player.health == 100; i++) Run("wait 0.0625");
		Assert.Equal(90, Player.health);
		// One hit costs 10 health, and the bar's scale is 0.315 at 90.
		Assert.Equal(0.315f, GameObject.Find("Health bar").GetComponent<EasyButton>().Scale.x, 4);
		Assert.True(camera.GetComponent<CameraShake>().shake > 0);
		Assert.NotEqual(1, camera.position.y);
		// 0.75 seconds later the shake is over and the camera is back at height 1.
		Run("wait 0.75");
		Assert.Equal(1, camera.position.y);
		string end = Run("wait 60", "show");
		Assert.Equal(0, Player.health);
		Assert.Contains("Soldiers Killed\t\t\t\t1", end);
		// Dying scores 0 despite the kill.
		Assert.Contains("Total Score\t\t0", end);
	}

	[Fact]
	public void Pause_freezes_the_round_until_resumed_and_its_menu_button_leaves()
	{
		Enter("Arcade Button");
		Run("wait 3");
		TimerScript timer = Controller.GetComponent<TimerScript>();
		int seconds = timer.TotalSeconds;
		float walked = Enemies[0].transform.position.z;
		// Ten seconds of paused frames leave the timer and the enemy's z unchanged and add no
		// enemy.
		string paused = Run("press Pause button", "wait 10", "show");
		Assert.Contains("buttons: PauseMenu button, PauseResume button, Health bar\n  [pauseMenuBox]\n", paused);
		Assert.False(Controller.joyStick.activeSelf);
		Assert.Equal(seconds, timer.TotalSeconds);
		Assert.Equal(walked, Enemies[0].transform.position.z);
		Assert.Single(Enemies);
		Assert.Contains("buttons: Fire button, Zoom button, Pause button", Run("press PauseResume button", "wait 1", "show"));
		Assert.True(timer.TotalSeconds > seconds);
		Assert.Contains("scene: MainMenu", Run("press Pause button", "press PauseMenu button", "show"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Waves_grow_by_one_enemy_with_growing_pauses_and_enemies_walk_to_the_player()
	{
		Enter("Arcade Button");
		// The times fall between spawns, so the counts show waves growing by one with longer
		// pauses between them.
		float[] at = { 1.5f, 2.5f, 8.5f, 9.5f, 19.5f, 20.5f, 22.5f, 37.5f, 38.5f };
		List<int> counts = new List<int>();
		float now = 0;
		foreach (float time in at)
		{
			Run("wait " + (time - now).ToString(CultureInfo.InvariantCulture));
			now = time;
			counts.Add(Enemies.Length);
			// The first enemy has walked 2.5 from the spawner's z of 50.
			if (time == 2.5f) Assert.Equal(47.5f, Enemies[0].transform.position.z, 3);
		}
		Assert.Equal(new[] { 0, 1, 2, 3, 0, 1, 3, 0, 1 }, counts);
		// By 38.5 seconds six hits of 10 have landed: 100 − 60 = 40.
		Assert.Equal(40, Player.health);
	}

	[Fact]
	public void A_shot_takes_the_nearest_enemy()
	{
		Enter("Arcade Button");
		// At 9.5 seconds three enemies are out. One shot leaves two, both still beyond z 40.
		Run("wait 9.5", "press Fire button");
		Assert.Equal(1, Controller.enemyKilled);
		Assert.Equal(2, Enemies.Length);
		Assert.All(Enemies, enemy => Assert.True(enemy.transform.position.z > 40));
	}

	[Fact]
	public void Sound_off_silences_the_round_and_sound_on_gives_shots_and_ambience()
	{
		Run("press Sound Off Button");
		Assert.DoesNotContain("Sound:", Enter("Arcade Button") + Run("wait 3", "press Fire button", "wait 20"));
		Run("back", "press Sound On Button");
		string loud = Enter("Arcade Button") + Run("press Fire button");
		Assert.Contains("Sound: music", loud);
		Assert.Contains("Sound: bullet", loud);
		// The shot fired on entry finds no enemy yet, so it only sounds.
		Assert.Equal(0, Controller.enemyKilled);
		List<int> ambient = new List<int>();
		for (int frame = 0; frame < 16 * 40; frame++) if (Run("wait 0.0625").Contains("Sound: clip")) ambient.Add(frame);
		Assert.True(ambient.Count >= 3);
		// 640 frames make 40 seconds, and ambient clips must come 96 to 176 frames apart, that is
		// 6 to 11 seconds.
		for (int i = 1; i < ambient.Count; i++) Assert.InRange(ambient[i] - ambient[i - 1], 16 * 6, 16 * 11);
	}

	[Fact]
	public void Back_during_a_round_opens_the_main_menu()
	{
		Enter("Time Trial Button");
		Assert.Contains("scene: MainMenu", Run("back", "show"));
	}

	[Theory]
	[InlineData(1, 5, "01:00")]
	[InlineData(2, 10, "01:30")]
	[InlineData(3, 15, "02:00")]
	[InlineData(4, 18, "02:20")]
	[InlineData(5, 20, "02:30")]
	[InlineData(6, 22, "03:00")]
	[InlineData(7, 25, "03:20")]
	[InlineData(8, 27, "04:00")]
	[InlineData(9, 28, "05:00")]
	[InlineData(10, 30, "05:30")]
	public void Each_level_sets_its_kill_target_and_round_length(int level, int target, string length)
	{
		// Setting both prefs opens the level in either list. The arcade HUD shows 0/target and the
		// time trial HUD shows the length.
		PlayerPrefs.SetInt("Level" + level + "Arcade", 1);
		PlayerPrefs.SetInt("Level" + level + "TimeTrial", 1);
		Assert.Contains("  0/" + target + "\n", Run("press Play Button", "press Arcade Button", "press Level" + level + "UnLocked", "show"));
		Assert.Contains("  " + length + "\n", Run("back", "press Play Button", "press Time Trial Button", "press Level" + level + "UnLocked", "show"));
	}
}
