/*
 * Drives the game through Host with semicolon-separated scripts of commands such as frames, wait,
 * tap, show, state and prefs, then asserts on the text the game prints. Host.Answer picks the
 * reply to the nth occurrence of a command, counting from zero. Host.X, Y and Number parse values
 * out of that reply. Prefs seeds saved preferences, and Lang and Version set the environment, all
 * before the script runs. Each test builds its own Host, so no state carries from one test to
 * another.
 */
using Xunit;

// Jobs 1 to 4: boot and saved progress, logo and version check, the select screen, starting a run.
public class StartTests
{
	[Fact]
	public void FirstLaunchGives1500CoinsAndNothingOwned ()
	{
		// The three first_arrow samples are taken 8 frames apart.
		string output = new Host ().Play ("state;show first_arrow;frames 8;show first_arrow;frames 8;show first_arrow");

		Assert.Contains ("coins 1500\nhp 0\nbest 0\n", output);
		Assert.Contains ("data 91111111 91111111 9111111\nanimals 0 owned \n", output);
		// The arrow counts as moving if its height differs across either pair of samples, so a
		// single pair that happens to land at the same height still passes.
		Assert.True (Host.Y (Host.Answer (output, "show first_arrow")) != Host.Y (Host.Answer (output, "show first_arrow", 1))
			|| Host.Y (Host.Answer (output, "show first_arrow", 1)) != Host.Y (Host.Answer (output, "show first_arrow", 2)));
	}

	[Fact]
	public void LaterLaunchReadsProgressSettingsAndLanguage ()
	{
		// Besides the seeded prefs, the Korean locale is what state is expected to report as
		// language 2.
		var host = new Host { Lang = "ko_KR.UTF-8" }.Prefs (Host.TwoAnimals + ";SOUND_ON_OFF 1");

		string output = host.Run ("frames 2;show title;wait 4;state;show audio_manager;show lion;show tiger;show first_arrow");

		Assert.Contains ("sprite=img_num_1 ", Host.Answer (output, "show title"));
		Assert.Contains ("coins 3000\nhp 0\nbest 120\n", output);
		Assert.Contains ("data 92111112 91111111 9111111\nanimals 2 owned lion,dog\nplays 5\nlanguage 2\nsound 1 music 0\n", output);
		Assert.Contains ("AudioSource:off", Host.Answer (output, "show audio_manager"));
		Assert.Contains ("sprite=btn_img_2 ", Host.Answer (output, "show lion"));
		Assert.Contains ("sprite=btn_img_0 ", Host.Answer (output, "show tiger"));
		// A returning player gets no first_arrow, unlike on first launch.
		Assert.Contains ("first_arrow: no such object", output);
	}

	[Fact]
	public void NewVersionStopsTimeUntilCancelled ()
	{
		var host = new Host { Version = Host.VersionServer ("version 8") };

		// The server reply "version 8" takes the update branch: time stops and the popup is shown
		// at x 0.
		string output = host.Run ("wait 4;state;show pop_version;tap yes;wait 2;show pop_version;tap cancel;wait 2;state");

		Assert.Contains ("need update!!", output);
		Assert.Contains ("timeScale 0", Host.Answer (output, "state"));
		Assert.Contains ("position=(0, ", Host.Answer (output, "show pop_version"));
		Assert.Contains ("open url: https://play.google.com/store/apps/details?id=com.TALVOTO.Africa", output);
		Assert.Contains ("position=(0, ", Host.Answer (output, "show pop_version", 1));
		// Tapping yes only opens the store page and leaves the popup up. Coins load only after
		// cancel, and after that timeScale is back to 1.
		Assert.DoesNotContain ("GAME_COIN", Host.Answer (output, "tap yes"));
		Assert.Contains ("GAME_COIN = 1500", Host.Answer (output, "wait 2", 1));
		Assert.Contains ("timeScale 1", Host.Answer (output, "state", 1));
	}

	[Fact]
	public void SameVersionOrFailedFetchGoesOn ()
	{
		// The reply "7" takes the no-update branch, and a Host without a version server takes the
		// fetch-error branch. Both go on to load coins, and neither leaves a pop_version object.
		string same = new Host { Version = Host.VersionServer ("7") }.Play ("show pop_version");
		string failed = new Host ().Play ("show pop_version");

		Assert.Contains ("new version!!", same);
		Assert.Contains ("Error .. ", failed);
		foreach (string output in new [] { same, failed }) {
			Assert.Contains ("GAME_COIN = 1500", output);
			Assert.Contains ("pop_version: no such object", output);
		}
	}

	[Fact]
	public void SelectScreenScrollsAndShowsOwnedAnimals ()
	{
		// The drag pulls the list 200 units down. Once released, it settles back near 0 within 60
		// frames.
		string output = new Host ().Prefs (Host.TwoAnimals).Play (
			"down random;move 0 -200;frames 20;show scroll;up;frames 60;show scroll;state;" +
			"tap tiger;frames 30;show select_pop;tap lion;frames 30;show select_pop;show pop_name;show physical_4;show physical_5;show speed_4;" +
			"key escape;frames 30;show select_pop;tap random;frames 30;show random_pop;state;tap random_x;frames 30;show random_pop");

		Assert.True (Host.Y (Host.Answer (output, "show scroll")) < -1);
		Assert.InRange (Host.Y (Host.Answer (output, "show scroll", 1)), -0.01, 0);
		// Tapping tiger, which is not owned, leaves select_pop parked at x -6 and selects no
		// animal. Tapping the owned lion slides it in to about 0. Escape slides it back toward -6.
		Assert.Contains ("animal  num 0 speed 0 physical 0", Host.Answer (output, "state"));
		Assert.Equal (-6, Host.X (Host.Answer (output, "show select_pop")));
		Assert.InRange (Host.X (Host.Answer (output, "show select_pop", 1)), -0.1, 0);
		Assert.Contains ("sprite=player_img_0 ", Host.Answer (output, "show pop_name"));
		Assert.Contains ("active=True", Host.Answer (output, "show physical_4"));
		Assert.Contains ("active=False", Host.Answer (output, "show physical_5"));
		Assert.Contains ("active=True", Host.Answer (output, "show speed_4"));
		Assert.InRange (Host.X (Host.Answer (output, "show select_pop", 2)), -6, -5.9);
		Assert.InRange (Host.X (Host.Answer (output, "show random_pop")), 0, 0.1);
		// Random picks only among the owned animals, so the state must match either lion or dog
		// with their stats.
		Assert.Matches ("animal (lion num 0 speed 4 physical 4|dog num 6 speed 1 physical 2)", Host.Answer (output, "state", 1));
		Assert.InRange (Host.X (Host.Answer (output, "show random_pop", 1)), 5.9, 6);
	}

	[Fact]
	public void PlayStartsARunAtTheGate ()
	{
		// This overrides the preset's GAME_PLAYER_DATA_1 value of 92111112.
		var host = new Host ().Prefs (Host.TwoAnimals + ";GAME_PLAYER_DATA_1 92111111");
		string output = host.Play ("tap lion;frames 30;tap pop_play;frames 10;show black_bg_full;frames 20;show mom;show start_gate;wait 1;state;show black_bg_full;prefs;show get_new_lion");

		// Ten frames after play, the black overlay is more than half opaque. A second after the
		// run starts, it is fully clear.
		Assert.True (Host.Number (Host.Answer (output, "show black_bg_full"), @"color=\(0, 0, 0, ([\d.]+)\)") > 0.5);
		float gate = Host.Number (Host.Answer (output, "show start_gate"), @"position=\(([-\d.]+),");
		// Mom must stand at the gate's parsed x, at y -1.2.
		Assert.Contains ("position=(" + gate + ", -1.2, ", Host.Answer (output, "show mom"));
		Assert.Contains ("playing True\nanimal lion", Host.Answer (output, "state"));
		Assert.Contains ("color=(0, 0, 0, 0)", Host.Answer (output, "show black_bg_full", 1));
		// The preset's play count of 5 rises to 6 once the run starts.
		Assert.Contains ("GAME_PLAY_TIME 6", Host.Answer (output, "prefs"));
		Assert.Contains ("sound: go_sound", output);
		Assert.Contains ("color=(0, 0, 0, 0)", Host.Answer (output, "show get_new_lion"));
	}
}
