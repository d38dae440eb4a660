/*
 * Plays the game through Program.run commands, then checks the returned screen, the lines the ad
 * stubs wrote to standard output and the saved PlayerPrefs. xUnit builds a new GameTests for each
 * test, so the constructor wipes the saved prefs and captures standard output before any Program
 * exists. play builds the Program on first use, so a test can seed PlayerPrefs beforehand. Setting
 * game to null makes the next play launch a new Program that reads back what was saved.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md, played through the host's scene, frame loop and commands, then the rules they rest on.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Only the ad stubs' lines land here; run returns the screens instead of printing them.
	/// </summary>
	StringWriter output = new StringWriter ();
	Program game;

	public GameTests ()
	{
		// Clears the static prefs and the file, so gems and unlocks from an earlier test do not
		// leak in.
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	string play (params string[] commands)
	{
		game = game ?? new Program ();
		// With no commands, play returns the current screen, such as the launch screen.
		string screen = game.screen ();
		foreach (string command in commands)
			screen = game.run (command);
		return screen;
	}

	int count (string pattern)
	{
		// Counts everything written since the test began, so totals are cumulative.
		return Regex.Matches (output.ToString (), pattern).Count;
	}

	[Fact]
	public void help_shows_at_launch_and_ok_closes_it ()
	{
		// The screen writes line breaks as backslash n, hence \\n in the expected text.
		Assert.Contains ("helptext \"1.點擊界面中的按鈕開始倒計時。\\n 2.在10秒內快速的點擊按鈕紀錄點擊次數。\\n 3.挑戰自己的點擊手速都的極限。\"", play ());
		Assert.DoesNotContain ("help", play ("ok"));
	}

	[Fact]
	public void clock_waits_for_the_first_tap_then_taps_count_and_hide_the_shop_button ()
	{
		string screen = play ("wait 3");
		Assert.Contains ("timetext \"Time \\n10.00  s\"", screen);
		Assert.Contains ("shopbutton", screen);
		screen = play ("tap 3");
		Assert.Contains ("Click_Num \"3\"", screen);
		Assert.DoesNotContain ("shopbutton", screen);
	}

	[Fact]
	public void timer_counts_down_ends_the_round_and_later_taps_do_not_count ()
	{
		// The tap's own frame plus the 50 frames of wait 1 make 51 × 0.02 = 1.02 s, and 10 - 1.02
		// = 8.98.
		Assert.Contains ("timetext \"Time \\n8.98  s\"", play ("tap", "wait 1"));
		// Together with the earlier tap this makes 10 taps, and the 9 more seconds carry the clock
		// past 10 s.
		string screen = play ("tap 9", "wait 9");
		Assert.Contains ("timetext \"Time   0  s\"", screen);
		Assert.Contains ("jiesuan", screen);
		// These taps come after the end, so the count and gems stay at 10.
		screen = play ("tap 5", "wait 1");
		Assert.Contains ("Click_Num \"10\"", screen);
		Assert.Contains ("gemText \"10\"", screen);
		Assert.Contains ("timetext \"Time   0  s\"", screen);
	}

	[Theory]
	[InlineData (59, "手速也太慢了。")]
	[InlineData (60, "速度一般般。")]
	[InlineData (90, "速度一般般。")]
	[InlineData (91, " 哎喲，不錯哦。")]
	[InlineData (119, " 哎喲，不錯哦。")]
	[InlineData (120, "鵝妹子嚶，大神定有麒麟臂。")]
	[InlineData (149, "鵝妹子嚶，大神定有麒麟臂。")]
	[InlineData (150, "......閃電俠你好。")]
	public void result_rates_the_taps_in_five_tiers_and_shows_the_gems_earned (int taps, string rating)
	{
		// N taps take N frames, and the 10 s wait that follows always passes the end of the round.
		string screen = play ("tap " + taps, "wait 10");
		Assert.Contains ("jiesuantext \"10秒內點擊了<color=red>" + taps + "</color>次\\n" + rating + "\"", screen);
		Assert.Contains ("gemText \"" + taps + "\"", screen);
	}

	[Fact]
	public void restart_resets_the_round_and_adds_the_gems_to_the_saved_balance ()
	{
		// 15 saved gems plus 85 from the round give 100.
		PlayerPrefs.SetInt ("gem", 15);
		string screen = play ("tap 85", "wait 10", "restart");
		Assert.Contains ("Click_Num \"0 \"", screen);
		Assert.Contains ("timetext \"Time \\n10.00  s\"", screen);
		Assert.Contains ("allGEMtext \"100\"", screen);
		Assert.Contains ("shopbutton", screen);
		Assert.DoesNotContain ("jiesuan", screen);
		Assert.Equal (100, PlayerPrefs.GetInt ("gem"));
		Assert.InRange (jiesuan.rewshow, 100, 199);
		// The next tap starts a fresh countdown: one frame gives 9.98.
		Assert.Contains ("Time \\n9.98  s", play ("tap"));
	}

	[Fact]
	public void gem_balance_is_loaded_at_launch ()
	{
		PlayerPrefs.SetInt ("gem", 321);
		Assert.Contains ("allGEMtext \"321\"", play ());
	}

	[Fact]
	public void shop_opens_and_closes ()
	{
		Assert.Contains ("  tog1 on", play ("shop"));
		Assert.DoesNotContain ("tog1", play ("close"));
		// The closed shop hides its buy buttons, so the click is refused.
		Assert.StartsWith ("buttontog02 isn't on screen", play ("buy 2"));
	}

	[Fact]
	public void buying_a_skin_takes_the_price_once_and_stays_bought_at_the_next_launch ()
	{
		// buy 4 costs 300, more than 250, so it fails; buy 3 costs 200, leaving 50.
		PlayerPrefs.SetInt ("gem", 250);
		string screen = play ("shop", "buy 4");
		Assert.Contains ("buttontog04", screen);
		Assert.Contains ("allGEMtext \"250\"", screen);
		screen = play ("buy 3");
		Assert.DoesNotContain ("buttontog03", screen);
		Assert.Contains ("allGEMtext \"50\"", screen);
		Assert.Equal (50, PlayerPrefs.GetInt ("gem"));
		Assert.Equal (1, PlayerPrefs.GetInt ("unlock03"));
		Assert.Equal (0, PlayerPrefs.GetInt ("unlock04"));
		game = null;
		screen = play ("shop");
		Assert.DoesNotContain ("buttontog03", screen);
		Assert.Contains ("buttontog04", screen);
		Assert.Contains ("allGEMtext \"50\"", screen);
	}

	[Fact]
	public void picked_skin_dresses_the_tap_button_and_comes_back_at_the_next_launch ()
	{
		PlayerPrefs.SetInt ("gem", 400);
		Assert.Contains ("button sprite button_up, pressed button_down", play ());
		// tog5 is not yet bought, so its buy button covers it.
		Assert.StartsWith ("buttontog05 lies over tog5", play ("shop", "skin 5"));
		Assert.Contains ("button sprite panda_01, pressed panda_09", play ("buy 5", "skin 5"));
		Assert.Equal (5f, PlayerPrefs.GetFloat ("whichbutton"));
		game = null;
		string screen = play ("shop");
		Assert.Contains ("  tog1 off", screen);
		Assert.Contains ("  tog5 on", screen);
		Assert.Contains ("button sprite panda_01, pressed panda_09", screen);
	}

	[Fact]
	public void banner_shows_once_and_one_interstitial_shows_at_the_end_of_each_round ()
	{
		// wait 12 ends each round; count is cumulative, so the second round adds one interstitial
		// and no banner.
		play ("tap", "wait 12");
		Assert.Equal (1, count ("interstitial"));
		play ("restart", "tap", "wait 12");
		Assert.Equal (2, count ("interstitial"));
		Assert.Equal (1, count ("banner"));
	}

	[Fact]
	public void reward_video_shows_past_100_and_multiplies_the_round_gems_by_ten ()
	{
		string screen = play ("tap 85", "wait 10");
		Assert.DoesNotContain ("videobt", screen);
		// 85 taps leave the video button hidden; forcing rewshow past 100 and waiting one frame
		// shows it. Then 85 × 10 = 850.
		jiesuan.rewshow = 101;
		screen = play ("wait 0.02", "video");
		Assert.Equal (1, count ("video ad"));
		Assert.Contains ("gemText \"850\"", screen);
		Assert.DoesNotContain ("videobt", screen);
		Assert.Contains ("allGEMtext \"850\"", play ("restart"));
		Assert.Equal (850, PlayerPrefs.GetInt ("gem"));
	}
}
