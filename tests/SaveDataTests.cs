/*
 * Checks that SaveData.ToBytes and FromBytes carry all six progress fields through a byte round
 * trip unchanged, and that FromBytes throws when given an empty array or four arbitrary bytes.
 */
using System;
using Xunit;

public class SaveDataTests
{
	[Fact]
	public void ProgressRoundTripsThroughBytes ()
	{
		var data = new SaveData { save_coin = 2345, save_best_score = 12.5f, save_player_data_1 = 92111112, save_player_data_2 = 91211111, save_player_data_3 = 9111121, save_player_get_num = 4 };

		SaveData back = SaveData.FromBytes (SaveData.ToBytes (data));

		// Comparing tuples makes one assertion report every mismatched field together.
		Assert.Equal ((2345, 12.5f, 92111112, 91211111, 9111121, 4), (back.save_coin, back.save_best_score, back.save_player_data_1, back.save_player_data_2, back.save_player_data_3, back.save_player_get_num));
	}

	[Fact]
	public void BytesThatHoldNoSaveDataThrow ()
	{
		Assert.ThrowsAny<Exception> (() => SaveData.FromBytes (new byte[0]));
		Assert.ThrowsAny<Exception> (() => SaveData.FromBytes (new byte[] { 1, 2, 3, 4 }));
	}
}
