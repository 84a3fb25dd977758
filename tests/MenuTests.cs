/*
 * Tests the pause screen, the back key, focus loss and the settings panel, each Play starting a
 * fresh game process through Host. In a run the pause button, the back key and focus loss all stop
 * play, open the pause screen and switch the runner's, control's and jeep's scripts off; resume
 * brings play back after a countdown. On the menu the same button opens settings, and the back key
 * closes an open popup or else toggles the exit popup.
 */
using Xunit;

// Jobs 8 to 10: pause, resume, retry and quit; the exit popup; the settings.
public class MenuTests
{
	/// <summary>
	/// Opens the lion's popup, gives it 30 frames, starts the run and lets two seconds pass.
	/// </summary>
	const string PlayLion = "tap lion;frames 30;tap pop_play;wait 2;";

	[Fact]
	public void PauseResumeRetryAndQuit ()
	{
		// Pauses with the button, resumes through the countdown, pauses with the back key and
		// retries, then loses focus and quits to the menu.
		string output = new Host ().Prefs (Host.TwoAnimals).Play (PlayLion + "show btn_pause;tap btn_pause;frames 1;state;show pause_ui;show mom;show btn_ctr_game_manager;show zeep;" +
			"tap resume;frames 2;show resume_3;wait 1;show resume_2;wait 1;show resume_1;wait 1;state;show pause_ui;" +
			"key escape;frames 1;tap retry;wait 1;state;prefs;focus off;frames 1;tap quit;wait 1;state;show select_player;show select_scroll;show btn_pause;show magnet;show mom");

		Assert.Contains ("sprite=btn_img_1 ", Host.Answer (output, "show btn_pause"));
		Assert.Contains ("playing False", Host.Answer (output, "state"));
		Assert.Contains ("active=True", Host.Answer (output, "show pause_ui"));
		Assert.Contains ("player_ctr:off,player_select:off", Host.Answer (output, "show mom"));
		Assert.Contains ("collider=off", Host.Answer (output, "show btn_ctr_game_manager"));
		Assert.Contains ("zeep:off", Host.Answer (output, "show zeep"));
		// Each countdown digit has moved off X 50 during its own second.
		Assert.NotEqual (50, Host.X (Host.Answer (output, "show resume_3")));
		Assert.NotEqual (50, Host.X (Host.Answer (output, "show resume_2")));
		Assert.NotEqual (50, Host.X (Host.Answer (output, "show resume_1")));
		Assert.Contains ("playing True", Host.Answer (output, "state", 1));
		Assert.Contains ("active=False", Host.Answer (output, "show pause_ui", 1));
		// The go sound may come on the tap or within the second after it, so both answers are
		// joined; this is the fourth wait 1 in the script.
		Assert.Contains ("sound: go_sound", Host.Answer (output, "tap retry") + Host.Answer (output, "wait 1", 3));
		Assert.Contains ("playing True\nanimal lion", Host.Answer (output, "state", 2));
		// TwoAnimals stores 5, which reads 7 after the first run and the retry.
		Assert.Contains ("GAME_PLAY_TIME 7", Host.Answer (output, "prefs"));
		Assert.Contains ("playing False", Host.Answer (output, "state", 3));
		Assert.Contains ("position=(0, 0, -9)", Host.Answer (output, "show select_player"));
		Assert.Contains ("select_scroll:on", Host.Answer (output, "show select_scroll"));
		Assert.Contains ("sprite=btn_img_0 ", Host.Answer (output, "show btn_pause", 1));
		// Back on the menu the magnet sits at the runner's height.
		Assert.Equal (Host.Y (Host.Answer (output, "show mom", 1)), Host.Y (Host.Answer (output, "show magnet")));
	}

	[Fact]
	public void BackKeyPausesARunUnlessItIsOver ()
	{
		string paused = new Host ().Prefs (Host.TwoAnimals).Play (PlayLion + "key escape;frames 1;state;show pause_ui");
		// This run ends in water first; after that neither the back key nor the pause button
		// pauses it, and playing stays True.
		string over = new Host ().Prefs (Host.TwoAnimals).Play (PlayLion + "hit mom water_1;frames 2;key escape;frames 1;tap btn_pause;frames 1;state;show pause_ui");

		Assert.Contains ("playing False", Host.Answer (paused, "state"));
		Assert.Contains ("active=True", Host.Answer (paused, "show pause_ui"));
		Assert.Contains ("playing True", Host.Answer (over, "state"));
		Assert.Contains ("active=False", Host.Answer (over, "show pause_ui"));
	}

	[Fact]
	public void FocusLossPausesOnlyARun ()
	{
		string menu = new Host ().Prefs (Host.TwoAnimals).Play ("focus off;frames 1;show pause_ui");
		string run = new Host ().Prefs (Host.TwoAnimals).Play (PlayLion + "focus off;frames 1;state;show pause_ui");

		Assert.Contains ("active=False", Host.Answer (menu, "show pause_ui"));
		Assert.Contains ("playing False", Host.Answer (run, "state"));
		Assert.Contains ("active=True", Host.Answer (run, "show pause_ui"));
	}

	[Fact]
	public void BackKeyOnTheMenuOpensAndClosesPopups ()
	{
		// The back key shuts the shop and settings popups without opening the exit popup, and
		// toggles the exit popup only on the bare menu.
		string output = new Host ().Prefs (Host.TwoAnimals + ";GAME_COIN 6000").Play (
			"key escape;frames 1;show exit_pop;key escape;frames 1;show exit_pop;" +
			"tap get_btn;key escape;frames 1;show get_pop;show exit_pop;" +
			"tap men;key escape;frames 1;show get_zookeeper_pop;show exit_pop;" +
			"tap btn_pause;frames 1;show setup_ui;key escape;frames 1;show setup_ui;show exit_pop");

		Assert.Equal (-2, Host.X (Host.Answer (output, "show exit_pop")));
		Assert.Equal (50, Host.X (Host.Answer (output, "show exit_pop", 1)));
		Assert.Equal (30, Host.X (Host.Answer (output, "show get_pop")));
		Assert.Equal (50, Host.X (Host.Answer (output, "show exit_pop", 2)));
		Assert.Equal (29, Host.X (Host.Answer (output, "show get_zookeeper_pop")));
		Assert.Equal (50, Host.X (Host.Answer (output, "show exit_pop", 3)));
		Assert.Equal (-2, Host.X (Host.Answer (output, "show setup_ui")));
		Assert.Equal (-50, Host.X (Host.Answer (output, "show setup_ui", 1)));
		Assert.Equal (50, Host.X (Host.Answer (output, "show exit_pop", 4)));
	}

	[Fact]
	public void RandomRetryNumbersTheFoxAsEverywhereElse ()
	{
		// These are the prefs the screenshot test uses to run the fox; after a random pick and a
		// retry the state must give it num 8.
		string output = new Host ().Prefs ("GAME_PLAYER_NUM 1;GAME_PLAYER_DATA_1 91111111;GAME_PLAYER_DATA_2 91211111;GAME_PLAYER_DATA_3 9111111")
			.Play ("tap random;frames 30;tap random_play;wait 2;tap btn_pause;frames 1;tap retry;wait 1;state");

		Assert.Contains ("animal fox num 8 ", Host.Answer (output, "state"));
	}

	[Fact]
	public void ExitPopupCancelsOrQuits ()
	{
		var host = new Host ().Prefs ("GAME_PLAYER_NUM 1;GAME_COIN 500;GAME_PLAYER_DATA_1 92111111;GAME_PLAYER_DATA_2 91111111;GAME_PLAYER_DATA_3 9111111");
		// 500 coins cannot pay for a draw, so get_btn opens get_no_coin.
		string output = host.Play ("tap get_btn;key escape;frames 1;tap cancel;show exit_pop;show get_no_coin;key escape;frames 1;tap yes;state");

		Assert.Equal (20, Host.X (Host.Answer (output, "show exit_pop")));
		Assert.Equal (35, Host.X (Host.Answer (output, "show get_no_coin")));
		Assert.Contains ("app_quit\napplication quit", Host.Answer (output, "tap yes"));
		// Yes ends the process, so the state command after it is never read or echoed.
		Assert.DoesNotContain ("> state", output);
	}

	[Fact]
	public void SoundAndMusicSettingsAreSavedAndApplied ()
	{
		var host = new Host ();
		// Both Play calls share this Host's device folder, so the second launch reads the settings
		// the first one saved.
		string output = host.Play ("tap btn_pause;frames 1;show setup_ui;tap sound_1;tap music_1;show sound_1;show audio_manager;show music_manager;prefs;tap setup_close;show setup_ui;show option_btn");
		string next = host.Play ("state;show sound_1;tap get_btn");

		Assert.Equal (-2, Host.X (Host.Answer (output, "show setup_ui")));
		Assert.Contains ("sprite=btn_img_1 ", Host.Answer (output, "show sound_1"));
		Assert.Contains ("AudioSource:off", Host.Answer (output, "show audio_manager"));
		Assert.Contains ("AudioSource:off", Host.Answer (output, "show music_manager"));
		// One tap on each toggle stores 1 for both keys and switches both audio sources off.
		Assert.Contains ("MUSIC_ON_OFF 1\nSOUND_ON_OFF 1", Host.Answer (output, "prefs"));
		Assert.Equal (-50, Host.X (Host.Answer (output, "show setup_ui", 1)));
		Assert.Equal (-56, Host.X (Host.Answer (output, "show option_btn")));
		Assert.Contains ("sound 1 music 1", Host.Answer (next, "state"));
		Assert.Contains ("sprite=btn_img_1 ", Host.Answer (next, "show sound_1"));
		// With the saved settings applied at launch, even the get_btn tap plays no sound.
		Assert.DoesNotContain ("sound: ", next);
	}
}
