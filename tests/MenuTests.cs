/*
 * These checks drive the menus only through Program.Command, via Run. They judge by printed lines,
 * saved PlayerPrefs and Engine state, starting each time from a freshly booted MainMenu with no
 * saved progress.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Play_opens_mode_selection()
	{
		Assert.Contains("scene: ModeSelection", Run("press Play Button", "show"));
	}

	[Fact]
	public void Sound_buttons_save_the_choice_and_switch_the_music()
	{
		AudioSource music = GameObject.Find("MainMenu").GetComponent<AudioSource>();
		// Only the sound button for the current state is active, so the pair swap after each
		// press. Off saves 2 and on saves 1.
		Assert.Contains("buttons: Play Button, Share Button, Sound Off Button, More Games Button", Run("show"));
		Run("press Sound Off Button");
		Assert.Equal(2, PlayerPrefs.GetInt("Sound"));
		Assert.False(music.enabled);
		Assert.Contains("buttons: Play Button, Share Button, Sound On Button, More Games Button", Run("show"));
		Assert.Contains("Sound: music", Run("press Sound On Button"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(music.enabled);
	}

	[Fact]
	public void More_games_opens_the_store_and_share_asks_facebook()
	{
		string output = Run("press More Games Button", "press RateUs Button", "press Share Button");
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=ExampleStudio", output);
		// RateUs belongs to the exit dialog, so here it only prints a notice, and the commands
		// after it still run.
		Assert.Contains("RateUs Button is not on screen", output);
		Assert.Contains("Facebook: share asked for", output);
	}

	[Fact]
	public void Back_opens_the_exit_dialog_where_rate_us_no_and_yes_work()
	{
		// On the main menu the back key opens the exit dialog rather than quitting, and ExitNo
		// closes it.
		string dialog = Run("back", "show", "press RateUs Button", "press ExitNo button", "show");
		Assert.Contains("buttons: RateUs Button, ExitYes button, ExitNo button", dialog);
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.desert.sniper.shooting3d", dialog);
		Assert.Contains("buttons: Play Button, Share Button", dialog);
		Assert.Contains("Quit", Run("back", "press ExitYes button"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Interstitials_and_analytics_come_where_the_scripts_ask()
	{
		// The interstitial comes on entering a level list, not on opening mode selection.
		Assert.DoesNotContain("show interstitial", Run("press Play Button"));
		string output = Run("press Arcade Button");
		Assert.Contains("AdMob: show interstitial", output);
		Assert.Contains("Presage: serve interstitial", output);
		// Two backs go from the level list to mode selection, then to the main menu, which logs
		// its screen.
		Assert.Contains("Analytics: screen Main Menu", Run("back", "back"));
	}

	[Theory]
	[InlineData("Arcade Button", 1, "ArcadeLevelSelection", "Arcade")]
	[InlineData("Time Trial Button", 2, "TimeTrialLevelSelection", "TimeTrial")]
	public void Level_lists_open_level_one_and_saved_levels_only(string mode, int modeValue, string list, string suffix)
	{
		// Level 1 is open with no saved progress and level 3 through this pref. Pressing a locked
		// level does nothing.
		PlayerPrefs.SetInt("Level3" + suffix, 1);
		string screen = Run("press Play Button", "press " + mode, "show");
		Assert.Equal(modeValue, PlayerPrefs.GetInt("Mode"));
		Assert.Contains("scene: " + list, screen);
		Assert.Contains("buttons: Level1UnLocked, Level2Locked, Level3UnLocked, Level4Locked", screen);
		Assert.Contains("scene: " + list, Run("press Level2Locked", "show"));
		Assert.Contains("scene: GamePlay", Run("press Level3UnLocked", "show"));
		Assert.Equal(3, PlayerPrefs.GetInt("Current" + suffix));
	}

	[Fact]
	public void Back_walks_from_a_level_list_to_the_main_menu()
	{
		Run("press Play Button", "press Arcade Button");
		Assert.Contains("scene: ModeSelection", Run("back", "show"));
		Assert.Contains("scene: MainMenu", Run("back", "show"));
	}
}
