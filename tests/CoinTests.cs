/*
 * Tests the coin economy by writing prefs, playing a command script through Host and checking the
 * echoed answers, the state dump and the prefs dump. In these scripts a draw costs 1000 coins and
 * adds one animal from a list that depends on what is owned, the zookeeper costs 5000, and a
 * watched ad adds 500 up to 9999. A popup counts as open when its X reads -2, and as shut when it
 * stays at 30, 25 or similar. Owned and Data pull the owned list and the three data numbers out of
 * a state answer.
 */
using System.Text.RegularExpressions;
using Xunit;

// Jobs 11 to 13: drawing a new animal, buying the zookeeper, the rewarded ad for 500 coins.
public class CoinTests
{
	/// <summary>
	/// With these nineteen animals a draw still costs 1000 but adds nothing, and buying the
	/// zookeeper leaves 2000 and turns the last digit of DATA_3 from 1 to 2.
	/// </summary>
	const string AllButMen = "GAME_PLAYER_NUM 19;GAME_COIN 7000;GAME_PLAYER_DATA_1 92222222;GAME_PLAYER_DATA_2 92222222;GAME_PLAYER_DATA_3 9222221";
	static readonly string[] first_draw = { "dog", "cat", "chicken", "mouse", "pig" };
	static readonly string[] second_draw = { "fox", "deer", "bear", "cow", "wildpig", "rabbit" };

	/// <summary>
	/// The dot never matches a newline, so the group stops at the end of the owned line; with no
	/// such line the result is an empty string.
	/// </summary>
	static string Owned (string state) { return Regex.Match (state, @"owned (.*)\n").Groups [1].Value; }

	static string Data (string state)
	{
		// Rebuilds the state's data line as three prefs lines, so the prefs dump can be checked
		// whichever animal the random draw gave.
		Match m = Regex.Match (state, @"data (\d+) (\d+) (\d+)");
		return "GAME_PLAYER_DATA_1 " + m.Groups [1] + "\nGAME_PLAYER_DATA_2 " + m.Groups [2] + "\nGAME_PLAYER_DATA_3 " + m.Groups [3];
	}

	[Fact]
	public void DrawingTakes1000CoinsAndBringsAnAnimal ()
	{
		// The second tap on get_start_btn still leaves 500 coins, so a draw under way is charged
		// once; with no prefs written the game starts at 1500, since 1500 - 1000 = 500.
		string output = new Host ().Play ("tap get_btn;show get_pop;tap get_start_btn;tap get_start_btn;state;wait 6;state;prefs;" +
			"show get_new_dog;show get_new_cat;show get_new_chicken;show get_new_mouse;show get_new_pig;show get_trap;tap btn_get_ok;wait 1;show get_pop;show Main Camera");

		Assert.Equal (-2, Host.X (Host.Answer (output, "show get_pop")));
		Assert.Contains ("coins 500", Host.Answer (output, "state"));
		string state = Host.Answer (output, "state", 1);
		string animal = Owned (state);
		Assert.Contains (animal, first_draw);
		Assert.Contains ("animals 1 ", state);
		Assert.Contains ("sound: helico_sound\nsound: drap_trap_sound\nsound: get_player_sound", Host.Answer (output, "wait 6"));
		Assert.Contains ("Animation:stopped", Host.Answer (output, "show get_trap"));
		// The expected text lists the keys alphabetically, so this assert depends on the dump
		// keeping that order.
		Assert.Contains ("GAME_COIN 500\n" + Data (state) + "\nGAME_PLAYER_NUM 1", Host.Answer (output, "prefs"));
		// Only the drawn animal's image is opaque; the other four names of the first list stay
		// fully transparent.
		foreach (string other in first_draw)
			Assert.Contains (other == animal ? "color=(1, 1, 1, 1)" : "color=(0, 0, 0, 0)", Host.Answer (output, "show get_new_" + other));
		Assert.Equal (30, Host.X (Host.Answer (output, "show get_pop", 1)));
		Assert.Contains ("position=(0, 0, -20)", Host.Answer (output, "show Main Camera"));
	}

	[Fact]
	public void SecondDrawComesFromItsListAndIsSavedToTheCloud ()
	{
		string output = new Host ().Prefs ("GAME_PLAYER_NUM 1;GAME_COIN 2000;GAME_PLAYER_DATA_1 91111112;GAME_PLAYER_DATA_2 91111111;GAME_PLAYER_DATA_3 9111111")
			.Play ("tap get_btn;tap get_start_btn;wait 6;state");

		string state = Host.Answer (output, "state");
		Assert.Contains ("animals 2 ", state);
		// These prefs already own dog, so stripping it from either end of the list leaves only the
		// new animal, which must come from second_draw.
		Assert.Contains (Owned (state).Replace (",dog", "").Replace ("dog,", ""), second_draw);
		Assert.Contains ("play games: saved game Africa written", output);
	}

	[Fact]
	public void RepeatDrawAddsNothing ()
	{
		string output = new Host ().Prefs (AllButMen).Play ("tap get_btn;tap get_start_btn;wait 6;state;show get_new_img");

		// 7000 - 1000 = 6000 is charged even though the count stays 19 and the data digits do not
		// change.
		Assert.Contains ("coins 6000", Host.Answer (output, "state"));
		Assert.Contains ("data 92222222 92222222 9222221\nanimals 19 ", Host.Answer (output, "state"));
		Assert.Contains ("color=(0, 0, 0, 0)", Host.Answer (output, "show get_new_img"));
	}

	[Fact]
	public void TooFewCoinsOpenTheNoCoinPopup ()
	{
		// 999 is one short of a draw and 4999 one short of the zookeeper, so each shop popup stays
		// shut and get_no_coin opens instead.
		string draw = new Host ().Prefs ("GAME_PLAYER_NUM 1;GAME_COIN 999;GAME_PLAYER_DATA_1 91111112;GAME_PLAYER_DATA_2 91111111;GAME_PLAYER_DATA_3 9111111").Play ("tap get_btn;show get_pop;show get_no_coin");
		string men = new Host ().Prefs (AllButMen + ";GAME_COIN 4999").Play ("tap men;show get_zookeeper_pop;show get_no_coin");

		Assert.Equal (30, Host.X (Host.Answer (draw, "show get_pop")));
		Assert.Equal (-2, Host.X (Host.Answer (draw, "show get_no_coin")));
		Assert.Equal (25, Host.X (Host.Answer (men, "show get_zookeeper_pop")));
		Assert.Equal (-2, Host.X (Host.Answer (men, "show get_no_coin")));
	}

	[Fact]
	public void BuyingTheZookeeper ()
	{
		string output = new Host ().Prefs (AllButMen).Play ("tap men;show get_zookeeper_pop;tap btn_get_zookeeper;wait 2;state;prefs;show get_new_men");

		Assert.Equal (-2, Host.X (Host.Answer (output, "show get_zookeeper_pop")));
		Assert.Contains ("coins 2000", Host.Answer (output, "state"));
		Assert.Contains ("data 92222222 92222222 9222222\n", Host.Answer (output, "state"));
		Assert.Contains ("owned cow,rabbit,pig,tiger,lion,fox,chicken,duck,bear,panda,hippo,elephant,dog,cat,mouse,chipmunk,sheep,deer,wildpig,men\n", Host.Answer (output, "state"));
		Assert.Contains ("GAME_COIN 2000\nGAME_PLAYER_DATA_1 92222222\nGAME_PLAYER_DATA_2 92222222\nGAME_PLAYER_DATA_3 9222222", Host.Answer (output, "prefs"));
		Assert.Contains ("play games: achievement ACHIEVEMENT_ID_PLACEHOLDER 100", output);
		Assert.Contains ("color=(1, 1, 1, 1)", Host.Answer (output, "show get_new_men"));
	}

	[Fact]
	public void RewardedAdGives500Coins ()
	{
		// The ad box starts shut, opens a frame after the ad reports it was watched, and is shut
		// again on the end screen after the run ends on the jeep.
		string output = new Host ().Prefs (Host.TwoAnimals + ";GAME_COIN 1500").Play (
			"show ad_box;tap unity_ad_btn;frames 1;show ad_box;show get_500_btn;tap get_500_btn;frames 5;state;show get_500_btn;show coin_earn;show box_open;" +
			"wait 1;tap lion;frames 30;tap pop_play;wait 2;hit zeep mom;wait 2;show ad_box");

		Assert.Contains ("active=False", Host.Answer (output, "show ad_box"));
		Assert.Contains ("ad shown: rewardedVideo\nThe ad was successfully shown.", Host.Answer (output, "tap unity_ad_btn"));
		Assert.Contains ("active=True", Host.Answer (output, "show ad_box", 1));
		Assert.Contains ("color=(1, 1, 1, 1) collider=on", Host.Answer (output, "show get_500_btn"));
		Assert.Contains ("sound: get_500_sound", Host.Answer (output, "tap get_500_btn"));
		// The reward is added once: 1500 from the prefs plus 500 gives 2000.
		Assert.Contains ("coins 2000", Host.Answer (output, "state"));
		Assert.Contains ("color=(0, 0, 0, 0) collider=off", Host.Answer (output, "show get_500_btn", 1));
		Assert.Contains ("sprite=ani_img_5 color=(1, 1, 1, 1)", Host.Answer (output, "show coin_earn"));
		Assert.Contains ("Animation:playing", Host.Answer (output, "show box_open"));
		Assert.Contains ("active=False", Host.Answer (output, "show ad_box", 2));
	}

	[Fact]
	public void AdRewardStopsAt9999 ()
	{
		// 9800 + 500 = 10300 is held at 9999.
		string output = new Host ().Prefs (Host.TwoAnimals + ";GAME_COIN 9800").Play ("tap unity_ad_btn;frames 1;tap get_500_btn;state");

		Assert.Contains ("coins 9999", Host.Answer (output, "state"));
	}
}
