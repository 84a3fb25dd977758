/*
 * Plays runs with the lion or the dog and checks them by positions, hp and sprites. Hp counts up
 * here: it rises about 10 a second, jumps when an obstacle or water is hit and falls on a heart,
 * and at 600 the runner stops while the jeep closes in. Steering follows the pointer's total
 * offset from the press, clamped to ±4.5, and the camera tracks the runner. Coin pickups add one,
 * stop at 9999 and show on four digit sprites.
 */
using Xunit;

// Jobs 5 to 7: steering, speed and HP; obstacles and pickups; the jeep and game over.
public class RunTests
{
	// Two animals owned: lion (speed 4, physical 4) and dog (speed 1, physical 2); a run with the one tapped.
	static string Run (string animal, string commands, string prefs = "")
	{
		// Extra prefs come after TwoAnimals and the later value of a key wins: GAME_COIN 1234
		// replaces 3000, as the 1235 after one coin shows.
		return new Host ().Prefs (Host.TwoAnimals + prefs).Play ("tap " + animal + ";frames 30;tap pop_play;wait 2;" + commands);
	}

	[Fact]
	public void DragTurnsTheRunnerAndTheCameraFollows ()
	{
		// The drag nets +300 pixels (300 - 600 + 600), which puts pos_chk_2 at the 4.5 clamp.
		string output = Run ("lion", "show mom;state;down btn_ctr_game_manager;move 300 0;frames 11;move -600 0;frames 11;move 600 0;frames 11;up;" +
			"show mom;show Main Camera;show pos_chk_2;show tracks(Clone);show smoke(Clone);frames 1;show mom;state;show hp_1;wait 1;state");

		string before = Host.Answer (output, "show mom"), after = Host.Answer (output, "show mom", 1);
		Assert.Contains ("rotation=0 ", before);
		Assert.DoesNotContain ("rotation=0 ", after);
		Assert.NotEqual (Host.X (before), Host.X (after));
		Assert.True (Host.Y (after) > Host.Y (before));
		string camera = Host.Answer (output, "show Main Camera");
		Assert.Equal (Host.X (after), Host.X (camera), 2);
		// The camera's X matches the runner's and its Y sits 1.6 above.
		Assert.Equal (Host.Y (after) + 1.6, Host.Y (camera), 2);
		Assert.Equal (4.5, Host.X (Host.Answer (output, "show pos_chk_2")), 2);
		Assert.Contains ("scripts=tracks:on", output);
		Assert.Contains ("scripts=smoke_script:on", output);
		float hp = Host.Number (Host.Answer (output, "state", 1), @"hp ([\d.]+)");
		Assert.Contains ("sprite=hp_img_" + (int)hp + " ", Host.Answer (output, "show hp_1"));
		// One second adds 10 to hp, give or take 0.1.
		Assert.InRange (Host.Number (Host.Answer (output, "state", 2), @"hp ([\d.]+)") - hp, 9.9, 10.1);
		// The lion's frame number changes between shows, so its run animation is playing.
		Assert.NotEqual (Host.Number (after, @"sprite=lion_img_(\d+)"), Host.Number (Host.Answer (output, "show mom", 2), @"sprite=lion_img_(\d+)"));
	}

	[Fact]
	public void DragIsClampedAtBothSides ()
	{
		// Offsets add up from the press: -2000 clamps to -4.5, then +1940 nets -60 pixels, giving
		// -1.8 at 0.03 units a pixel, then +2000 nets 1940 and clamps to 4.5. Were steps added to
		// the clamped position, the second check would read 4.5.
		string output = Run ("lion", "down btn_ctr_game_manager;move -2000 0;frames 2;show pos_chk_2;move 1940 0;frames 2;show pos_chk_2;move 2000 0;frames 2;show pos_chk_2;up");

		Assert.Equal (-4.5, Host.X (Host.Answer (output, "show pos_chk_2")), 2);
		Assert.Equal (-1.8, Host.X (Host.Answer (output, "show pos_chk_2", 1)), 2);
		Assert.Equal (4.5, Host.X (Host.Answer (output, "show pos_chk_2", 2)), 2);
	}

	[Fact]
	public void SpeedStarsSetHowFastTheRunnerGoes ()
	{
		float lion = Distance (Run ("lion", "wait 2;show mom;wait 1;show mom"));
		float dog = Distance (Run ("dog", "wait 2;show mom;wait 1;show mom"));

		// 0.086 × 55 = 4.73 units for the lion and 0.065 × 55 = 3.575 for the dog, each allowed 3
		// percent below and 1 percent above.
		Assert.InRange (lion, 0.086 * 55 * 0.97, 0.086 * 55 * 1.01);
		Assert.InRange (dog, 0.065 * 55 * 0.97, 0.065 * 55 * 1.01);
	}

	static float Distance (string output)
	{
		return Host.Y (Host.Answer (output, "show mom", 1)) - Host.Y (Host.Answer (output, "show mom"));
	}

	[Fact]
	public void ObstaclesAndPickups ()
	{
		string output = Run ("lion", "hit mom stone;state;frames 40;state;show hp_2;show Main Camera;" +
			"hit mom heart_1;frames 30;state;hit coin_1 mom;hit coin_1 mom;state;" +
			"hit btn_ctr_game_manager coin_3;hit coin_3 magnet;show coin_3;frames 10;show coin_3;show mom;" +
			"hit btn_ctr_game_manager wood_moving;hit btn_ctr_game_manager trap_land;show wood_moving;show trap_land;" +
			"hit mom foot_sound_2;frames 20;show arrow;show j_bg;hit mom water_1;frames 3;state;show water;show hp_4;show hp_5",
			";GAME_COIN 1234");

		Assert.Contains ("sound: crash_1_sound\nsound: crash_2_sound\ncrash!!", Host.Answer (output, "hit mom stone"));
		float crashed = Host.Number (Host.Answer (output, "state"), @"hp ([\d.]+)");
		float hurt = Host.Number (Host.Answer (output, "state", 1), @"hp ([\d.]+)");
		// The stone adds 200 for the lion, plus 6 to 8 from the steady rise over 40 frames.
		Assert.InRange (hurt - crashed, 200 + 6, 200 + 8);
		Assert.Matches ("sound: go_re_voice_sound_[123]", Host.Answer (output, "frames 40"));
		// Bar piece k shows hp - 120 × (k - 1): piece 2 reads hp - 120 and piece 5 hp - 480.
		Assert.Contains ("sprite=hp_img_" + ((int)hurt - 120) + " ", Host.Answer (output, "show hp_2"));
		Assert.True (Host.Number (Host.Answer (output, "state", 2), @"hp ([\d.]+)") < hurt - 50);
		Assert.Contains ("sound: heart_2_sound", Host.Answer (output, "hit mom heart_1"));
		// 1234 + 1 = 1235: the second hit on the same coin adds nothing and prints not touchable.
		Assert.Contains ("coins 1235\n", Host.Answer (output, "state", 3));
		Assert.Contains ("coin_1: not touchable", output);
		Assert.Contains ("scripts=item_coin_script:on", Host.Answer (output, "show coin_3"));
		float mom = Host.Y (Host.Answer (output, "show mom"));
		// Ten frames after the magnet catches coin_3 it is closer to the runner in Y than before.
		Assert.True (Host.Y (Host.Answer (output, "show coin_3", 1)) - mom < Host.Y (Host.Answer (output, "show coin_3")) - mom);
		Assert.Contains ("scripts=wood_move:on", output);
		Assert.Contains ("scripts=trap_land_script:on", output);
		Assert.Contains ("sound: run_wood_sound", Host.Answer (output, "frames 20"));
		Assert.Contains ("color=(1, 1, 1, 0.8)", Host.Answer (output, "show arrow"));
		Assert.Contains ("color=(1, 1, 1, 0.7)", Host.Answer (output, "show j_bg"));
		Assert.Contains ("water!!\nsound: water_1_sound\nsound: water_2_sound", Host.Answer (output, "hit mom water_1"));
		float drowned = Host.Number (Host.Answer (output, "state", 4), @"hp ([\d.]+)");
		// Water sends hp to 600 or more at once.
		Assert.True (drowned >= 600);
		Assert.Contains ("sprite=water_img_3 ", Host.Answer (output, "show water"));
		Assert.Contains ("sprite=hp_img_119 ", Host.Answer (output, "show hp_4"));
		Assert.Contains ("sprite=hp_img_" + ((int)drowned - 480) + " ", Host.Answer (output, "show hp_5"));
	}

	[Fact]
	public void DamageFollowsThePhysicalStars ()
	{
		string output = Run ("dog", "hit mom tree;state;frames 40;state");

		// The tree costs the dog 260, plus the same 6 to 8 of steady rise.
		Assert.InRange (Host.Number (Host.Answer (output, "state", 1), @"hp ([\d.]+)") - Host.Number (Host.Answer (output, "state"), @"hp ([\d.]+)"), 260 + 6, 260 + 8);
	}

	[Fact]
	public void CoinsStopAt9999AndShowFourDigits ()
	{
		// 9998 shows 9, 9, 9, 8 across the four digit sprites; two coins would make 10000 but stop
		// at 9999.
		string output = Run ("lion", "frames 1;show coin_num_1000;show coin_num_100;show coin_num_10;show coin_num_0;hit coin_1 mom;hit coin_2 mom;state;frames 1;show coin_num_0", ";GAME_COIN 9998");

		Assert.Contains ("sprite=number_9 ", Host.Answer (output, "show coin_num_1000"));
		Assert.Contains ("sprite=number_9 ", Host.Answer (output, "show coin_num_100"));
		Assert.Contains ("sprite=number_9 ", Host.Answer (output, "show coin_num_10"));
		Assert.Contains ("sprite=number_8 ", Host.Answer (output, "show coin_num_0"));
		Assert.Contains ("coins 9999\n", output);
		Assert.Contains ("sprite=number_9 ", Host.Answer (output, "show coin_num_0", 1));
	}

	[Fact]
	public void TheJeepEndsTheRun ()
	{
		string output = Run ("lion", "wait 1;hit zeep mom;state;show mom;frames 50;show end_ui;wait 1;show end_ui;show black_full_end_ui;show trap;show ad_box");

		// The jeep puts hp between 610 and 629 and stops play at once; the end screen opens only
		// after the trap and death sounds.
		Assert.Matches (@"hp 6[12]\d.*\n.*\nplaying False", Host.Answer (output, "state"));
		Assert.Contains ("scripts=player_ctr:off,player_select:off", Host.Answer (output, "show mom"));
		Assert.Contains ("active=False", Host.Answer (output, "show end_ui"));
		Assert.Matches (@"sound: trap_1_sound\nsound: death_[1234]_sound", Host.Answer (output, "frames 50"));
		Assert.Contains ("active=True", Host.Answer (output, "show end_ui", 1));
		Assert.True (Host.Number (Host.Answer (output, "show black_full_end_ui"), @"color=\(1, 1, 1, ([\d.]+)\)") > 0.3);
		Assert.Contains ("sprite=trap_img_29 ", Host.Answer (output, "show trap"));
		Assert.Contains ("active=False", Host.Answer (output, "show ad_box"));
	}

	[Fact]
	public void HpAt600StopsTheRunnerAndTheJeepFollowsItsPath ()
	{
		// Another 60 seconds at about 10 a second takes hp past 600, so the runner has stopped and
		// its Y holds still.
		string output = Run ("lion", "wait 60;show mom;frames 30;show mom;show zeep;frames 60;show zeep");

		string mom = Host.Answer (output, "show mom");
		Assert.Contains ("scripts=player_ctr:off", mom);
		Assert.Equal (Host.Y (mom), Host.Y (Host.Answer (output, "show mom", 1)));
		float zeep = Host.Y (Host.Answer (output, "show zeep")), later = Host.Y (Host.Answer (output, "show zeep", 1));
		// The jeep moves up toward the runner but is not past it by the later show.
		Assert.True (zeep < later && later <= Host.Y (mom));
	}
}
