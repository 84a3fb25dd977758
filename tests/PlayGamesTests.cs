/*
 * Checks the Play Games and Android sides through the game's lines prefixed play games: and
 * android:. At boot a signed-in player is sent every achievement the prefs qualify for; the sign
 * button toggles sign-in, and saving and loading go through a cloud saved game called Africa. The
 * end screen's screenshot button writes a PNG under the device folder and shares it through a send
 * intent. EndScreenshot plays a fox run to that screen and appends the device path so tests can
 * find the file.
 */
using System.IO;
using Xunit;

// Jobs 14 to 16: Google Play sign-in, achievements and leaderboard; cloud save and load; the screenshot share.
public class PlayGamesTests
{
	/// <summary>
	/// Five animals and a best of 250 reach PLAYERS_5, PLAYERS_3, SCORE_200 and SCORE_100 but not
	/// the next steps up.
	/// </summary>
	const string FiveAnimals = "GAME_PLAYER_NUM 5;GAME_COIN 7000;GAME_SCORE 250;GAME_PLAYER_DATA_1 92222211;GAME_PLAYER_DATA_2 92111111;GAME_PLAYER_DATA_3 9111111";

	[Fact]
	public void SignInAchievementsAndLeaderboard ()
	{
		// Turning DATA_3's last digit from 1 to 2 is the change buying the zookeeper makes, and it
		// adds MEN_GET at boot.
		string output = new Host ().Prefs (FiveAnimals.Replace ("9111111", "9111112")).Play (
			"show sign_btn;tap sign_btn;show sign_btn;tap load_btn;tap sign_btn;show sign_btn;frames 1;show sign_btn;tap load_btn;tap archive_btn;frames 1;tap ranking_btn;frames 1");

		// Play starts with wait 4, so that answer holds everything printed while the game boots.
		string start = Host.Answer (output, "wait 4");
		Assert.Contains ("play games: signed in\nplay games: achievement YOUR_ACHIEVEMENT_ID_PLAYERS_5 100\nplay games: achievement YOUR_ACHIEVEMENT_ID_PLAYERS_3 100\n" +
			"play games: achievement YOUR_ACHIEVEMENT_ID_SCORE_200 100\nplay games: achievement YOUR_ACHIEVEMENT_ID_SCORE_100 100\nplay games: achievement YOUR_ACHIEVEMENT_ID_MEN_GET 100", start);
		Assert.DoesNotContain ("PLAYERS_10", start);
		Assert.DoesNotContain ("SCORE_300", start);
		Assert.Contains ("sprite=btn_img_1 ", Host.Answer (output, "show sign_btn"));
		Assert.Contains ("play games: signed out", Host.Answer (output, "tap sign_btn"));
		Assert.Contains ("sprite=btn_img_0 ", Host.Answer (output, "show sign_btn", 1));
		// A second sign-in shows no change on the same command and the signed-in sprite one frame
		// later.
		Assert.Contains ("sprite=btn_img_0 ", Host.Answer (output, "show sign_btn", 2));
		Assert.Contains ("sprite=btn_img_1 ", Host.Answer (output, "show sign_btn", 3));
		// Signed out, load prints nothing; signed in on a fresh device there is no saved game to
		// read, so it reports an error.
		Assert.DoesNotContain ("Failed to read binary data", Host.Answer (output, "tap load_btn"));
		Assert.Contains ("Failed to read binary data", Host.Answer (output, "tap load_btn", 1));
		Assert.Contains ("play games: achievements screen", Host.Answer (output, "frames 1", 1));
		// The best score of 250 is sent as 25000 before the leaderboard opens.
		Assert.Contains ("play games: score 25000 to LEADERBOARD_ID\nplay games: leaderboard screen LEADERBOARD_ID", Host.Answer (output, "frames 1", 2));
	}

	[Fact]
	public void AchievementsFollowTheAnimalsAndTheBestScore ()
	{
		string most = Host.Answer (new Host ().Prefs ("GAME_PLAYER_NUM 19;GAME_SCORE 800;GAME_PLAYER_DATA_1 92222222;GAME_PLAYER_DATA_2 92222222;GAME_PLAYER_DATA_3 9222221").Play (""), "wait 4");
		// Two animals and a score of 99 fall below every step, so no achievement is sent.
		string few = Host.Answer (new Host ().Prefs (Host.TwoAnimals.Replace ("GAME_SCORE 120", "GAME_SCORE 99")).Play (""), "wait 4");

		foreach (string id in new [] { "PLAYERS_19", "PLAYERS_15", "PLAYERS_10", "PLAYERS_5", "PLAYERS_3", "SCORE_800", "SCORE_500", "SCORE_300", "SCORE_200", "SCORE_100" })
			Assert.Contains ("achievement YOUR_ACHIEVEMENT_ID_" + id + " ", most);
		Assert.DoesNotContain ("MEN_GET", most);
		Assert.Contains ("play games: signed in", few);
		Assert.DoesNotContain ("achievement", few);
	}

	[Fact]
	public void RefusedSignInShowsSignedOutAndSavesNothing ()
	{
		// PLAY_GAMES_SIGN_IN=refuse makes sign-in fail; the draw still charges 7000 - 1000 = 6000
		// but nothing goes to the cloud.
		string output = new Host { SignIn = "refuse" }.Prefs (FiveAnimals).Play ("show sign_btn;tap get_btn;tap get_start_btn;wait 6;state");

		Assert.Contains ("play games: sign-in refused", output);
		Assert.Contains ("sprite=btn_img_0 ", Host.Answer (output, "show sign_btn"));
		Assert.Contains ("coins 6000", Host.Answer (output, "state"));
		Assert.DoesNotContain ("saved game", output);
	}

	[Fact]
	public void CloudSaveAndLoad ()
	{
		// Buying the zookeeper saves at 2000 coins; the ad then lifts the purse to 2500, and
		// loading must bring back the saved 2000.
		string output = new Host ().Prefs (FiveAnimals).Play (
			"tap load_btn;wait 6;state;tap men;frames 1;tap btn_get_zookeeper;wait 2;tap unity_ad_btn;frames 1;tap get_500_btn;key escape;frames 1;key escape;frames 1;" +
			"state;tap load_btn;state;frames 30;show black_bg_full;wait 4;prefs;wait 1;prefs;tap edit_btn");

		Assert.Contains ("error: Failed to read binary data", Host.Answer (output, "tap load_btn"));
		Assert.Contains ("coins 7000\nhp 0\nbest 250\n", Host.Answer (output, "state"));
		Assert.Contains ("play games: saved game Africa written", Host.Answer (output, "wait 2"));
		Assert.Contains ("coins 2500\n", Host.Answer (output, "state", 1));
		Assert.Contains ("coins 2000\nhp 0\nbest 250\n", Host.Answer (output, "state", 2));
		Assert.Contains ("data 92222211 92111111 9111112\nanimals 5 ", Host.Answer (output, "state", 2));
		// Thirty frames after the load the full-screen cover is over 90 percent opaque.
		Assert.True (Host.Number (Host.Answer (output, "show black_bg_full"), @"color=\(0, 0, 0, ([\d.]+)\)") > 0.9);
		// Four seconds in the prefs still hold 2500; a second later the loaded figures have been
		// written.
		Assert.Contains ("GAME_COIN 2500", Host.Answer (output, "prefs"));
		Assert.Contains ("GAME_COIN 2000\nGAME_PLAYER_DATA_1 92222211\nGAME_PLAYER_DATA_2 92111111\nGAME_PLAYER_DATA_3 9111112\nGAME_PLAYER_NUM 5\nGAME_SCORE 250", Host.Answer (output, "prefs", 1));
		Assert.Contains ("play games: saved-game screen \"Saved game\"\nplay games: saved game Africa, played 00:01:00, Saved at: ", Host.Answer (output, "tap edit_btn"));
	}

	static string EndScreenshot (string lang)
	{
		var host = new Host { Lang = lang }.Prefs ("GAME_PLAYER_NUM 1;GAME_PLAYER_DATA_1 91111111;GAME_PLAYER_DATA_2 91211111;GAME_PLAYER_DATA_3 9111111");
		string output = host.Play ("tap fox;frames 30;tap pop_play;wait 2;hit zeep mom;wait 2;tap end_screenshot;tap end_screenshot;frames 10;show pic_screen;show player_pic_body;show player_pic_face;show pic_frame_bg;wait 2;show pic_screen");
		// Appends its own file line with the device folder, so the test can rebuild the
		// screenshot's path from the output alone.
		return output + "\n> file " + host.Device;
	}

	[Fact]
	public void ScreenshotIsSavedAndShared ()
	{
		string output = EndScreenshot ("ru_RU.UTF-8");

		// The picture slides up: two seconds later pic_screen sits more than one unit higher.
		Assert.True (Host.Y (Host.Answer (output, "show pic_screen")) < Host.Y (Host.Answer (output, "show pic_screen", 1)) - 1);
		Assert.Contains ("sprite=get_player_img_8 color=(1, 1, 1, 1)", Host.Answer (output, "show player_pic_body"));
		Assert.Contains ("sprite=get_player_img_8 color=(1, 1, 1, 1)", Host.Answer (output, "show player_pic_face"));
		Assert.Contains ("color=(1, 1, 1, 1)", Host.Answer (output, "show pic_frame_bg"));
		Assert.Contains ("android: android.content.Intent.setAction(ACTION_SEND)\n", output);
		Assert.Contains ("android: android.content.Intent.putExtra(EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.TALVOTO.Africa)\n" +
			"android: android.content.Intent.putExtra(EXTRA_SUBJECT, Африка – Побег из зоопарка!)\n", output);
		Assert.Contains ("android: android.content.Intent.setType(image/png)\n", output);
		// The button is tapped twice, yet the first and last index of startActivity coincide.
		Assert.Equal (output.IndexOf ("currentActivity.startActivity"), output.LastIndexOf ("currentActivity.startActivity"));
		string path = Path.Combine (output.Substring (output.IndexOf ("> file ") + 7), "mnt/sdcard/Pictures/Screenshots/Africa_Screenshot.png");
		Assert.Contains ("android: android.net.Uri.parse(file://" + path + ")\n", output);
		byte[] png = File.ReadAllBytes (path);
		// A PNG opens with byte 0x89 and the letters PNG; bytes 16 to 23 are the IHDR width and
		// height, each a big-endian 32-bit number.
		Assert.Equal (new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png [0..4]);
		Assert.Equal (new byte[] { 0, 0, 3, 107, 0, 0, 4, 70 }, png [16..24]);
	}

	[Theory]
	[InlineData ("en_US.UTF-8", "Africa – Get out of zoo!")]
	[InlineData ("ko_KR.UTF-8", "아프리카 - 동물원을 탈출하라!")]
	[InlineData ("ja_JP.UTF-8", "アフリカ - 動物園を脱出せよ!")]
	[InlineData ("zh_CN.UTF-8", "非洲 - 逃出出动物园吧!")]
	[InlineData ("zh_TW.UTF-8", "非洲 - 逃出出動物園吧!")]
	public void ShareMessageIsInTheDevicesLanguage (string lang, string message)
	{
		Assert.Contains ("putExtra(EXTRA_SUBJECT, " + message + ")\n", EndScreenshot (lang));
	}
}
