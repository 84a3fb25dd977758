/*
 * Draws Game_manager.game_coin every frame as four digit sprites for ones, tens, hundreds and
 * thousands. Each sprite is looked up in the score_number array on the matching digit object. The
 * coin count is converted to a string, and depending on its range each digit is parsed back from
 * its character position. Places above the number's length are set to sprite 0.
 */
using UnityEngine;

public class coin_script : MonoBehaviour
{
    public GameObject       num_0;
    public GameObject       num_10;
    public GameObject       num_100;
    public GameObject       num_1000;
    string                  gamecoin;
    SpriteRenderer          num_0_SpriteRenderer;
    SpriteRenderer          num_10_SpriteRenderer;
    SpriteRenderer          num_100_SpriteRenderer;
    SpriteRenderer          num_1000_SpriteRenderer;
    score_number            num_0_score_number;
    score_number            num_10_score_number;
    score_number            num_100_score_number;
    score_number            num_1000_score_number;
    void Start ()
    {
        num_0_SpriteRenderer    = num_0.GetComponent<SpriteRenderer>();
        num_10_SpriteRenderer   = num_10.GetComponent<SpriteRenderer>();
        num_100_SpriteRenderer  = num_100.GetComponent<SpriteRenderer>();
        num_1000_SpriteRenderer = num_1000.GetComponent<SpriteRenderer>();

        num_0_score_number      = num_0.GetComponent<score_number>();
        num_10_score_number     = num_10.GetComponent<score_number>();
        num_100_score_number    = num_100.GetComponent<score_number>();
        num_1000_score_number   = num_1000.GetComponent<score_number>();
    }
    void Update ()
    {
        gamecoin = Game_manager.game_coin.ToString();

        # region COIN_VIEW

        if (Game_manager.game_coin < 10)
        {
            // Below 10 the value itself is the index, so this branch expects game_coin from 0 to
            // 9.
            num_0_SpriteRenderer.sprite     = num_0_score_number.number[Game_manager.game_coin];
            num_10_SpriteRenderer.sprite    = num_10_score_number.number[0];
            num_100_SpriteRenderer.sprite   = num_100_score_number.number[0];
            num_1000_SpriteRenderer.sprite  = num_1000_score_number.number[0];
        }

        if ((Game_manager.game_coin >= 10) && (Game_manager.game_coin < 100))
        {
            // Digits are read from the left of the string. For 47, position 1 gives 7 for the ones
            // sprite and position 0 gives 4 for the tens.
            num_0_SpriteRenderer.sprite     = num_0_score_number.number     [int.Parse(gamecoin.Substring(1, 1))];
            num_10_SpriteRenderer.sprite    = num_10_score_number.number    [int.Parse(gamecoin.Substring(0, 1))];
            num_100_SpriteRenderer.sprite   = num_100_score_number.number   [0];
            num_1000_SpriteRenderer.sprite  = num_1000_score_number.number  [0];
        }

        if ((Game_manager.game_coin >= 100) && (Game_manager.game_coin < 1000))
        {
            num_0_SpriteRenderer.sprite     = num_0_score_number.number     [int.Parse(gamecoin.Substring(2, 1))];
            num_10_SpriteRenderer.sprite    = num_10_score_number.number    [int.Parse(gamecoin.Substring(1, 1))];
            num_100_SpriteRenderer.sprite   = num_100_score_number.number   [int.Parse(gamecoin.Substring(0, 1))];
            num_1000_SpriteRenderer.sprite  = num_1000_score_number.number  [0];
        }

        if (Game_manager.game_coin >= 1000)
        {
            // The first four characters are used as they stand. For 2345 the sprites show 2, 3, 4,
            // 5 from thousands down to ones. For 12345 they show 1, 2, 3, 4.
            num_0_SpriteRenderer.sprite     = num_0_score_number.number     [int.Parse(gamecoin.Substring(3, 1))];
            num_10_SpriteRenderer.sprite    = num_10_score_number.number    [int.Parse(gamecoin.Substring(2, 1))];
            num_100_SpriteRenderer.sprite   = num_100_score_number.number   [int.Parse(gamecoin.Substring(1, 1))];
            num_1000_SpriteRenderer.sprite  = num_1000_score_number.number  [int.Parse(gamecoin.Substring(0, 1))];
        }

        #endregion

    }
}
