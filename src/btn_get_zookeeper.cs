/*
 * Handles a 5000-coin purchase button. A release over the button deducts the coins, plays a sound
 * and starts get_men_start. That coroutine launches a light sprite upward and, one second later,
 * moves the purchase popup aside, lifts get_men_get by 30 units, increments player_data_3 and sets
 * men_get. It then reports an achievement, writes coins, player data and best score to
 * PlayerPrefs, and calls a cloud save when player_get_num is at least 2. Update spins the first
 * light while get_men_get is above y = -1, and uses the static PRIZE_LIGHT_2_men_start flag, which
 * btn_get_ok clears, to either raise the second light or park it.
 */
using UnityEngine;
using System.Collections;

public class btn_get_zookeeper : MonoBehaviour
{
    bool                            mouse_in_chk;
    int                             player_img_plus;
    GameObject                      get_zookeeper_pop;

    GameObject                      PRIZE_LIGHT_1_men;

    GameObject                      get_men_get;

    GameObject                      PRIZE_LIGHT_2_men;

    /// <summary>
    /// Static so that btn_get_ok can end the rising-light effect when its popup closes.
    /// </summary>
    public static bool                     PRIZE_LIGHT_2_men_start;


    void Start ()
    {
        
        get_zookeeper_pop   = GameObject.Find("get_zookeeper_pop");

        PRIZE_LIGHT_1_men   = GameObject.Find("PRIZE_LIGHT_1_men");

        get_men_get         = GameObject.Find("get_men_get");

        PRIZE_LIGHT_2_men   = GameObject.Find("PRIZE_LIGHT_2_men");
    }

    void OnMouseEnter()
    {
        mouse_in_chk = true;
    }
    void OnMouseExit()
    {
        mouse_in_chk = false;
    }

    void OnMouseDown()
    {
        this.transform.localScale= new Vector3(0.45f,0.45f,0.45f);
    }
    void OnMouseUp()
    {
        // sysLanguage 1 to 4 map to offsets 0, 20, 40 and 60. Any other value leaves the offset
        // from the previous release unchanged.
        if (Game_manager.sysLanguage == 1)
        {
            player_img_plus = 0;
        }
        if (Game_manager.sysLanguage == 2)
        {
            player_img_plus = 20;
        }
        if (Game_manager.sysLanguage == 3)
        {
            player_img_plus = 40;
        }
        if (Game_manager.sysLanguage == 4)
        {
            player_img_plus = 60;
        }

        this.transform.localScale= new Vector3(0.5f,0.5f,0.5f);
        
        if(mouse_in_chk == true)
        {

            // Coins are deducted at once on release, but the new balance reaches PlayerPrefs only
            // after the one-second wait in get_men_start.
            Game_manager.game_coin -= 5000;  
            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.get_player_sound);
            StartCoroutine(get_men_start());
        }
    }

    void Update()
    {
        // Once get_men_get has been raised above y = -1, the first light turns one degree
        // clockwise every frame.
        if (get_men_get.transform.position.y > -1)
        {
            PRIZE_LIGHT_1_men.transform.Rotate(0,0,-1);
        }
        if (PRIZE_LIGHT_2_men_start == true)
        {
            // The climb is per frame, not per second: 0.5 units a frame is 30 units a second at 60
            // fps.
            PRIZE_LIGHT_2_men.transform.position = new Vector3(0, PRIZE_LIGHT_2_men.transform.position.y + 0.5f , PRIZE_LIGHT_2_men.transform.position.z);
        }
        if (PRIZE_LIGHT_2_men_start == false)
        {
            // While the flag is false the light is held at (-20, -40) every frame, so the start
            // position set in get_men_start takes effect only together with setting the flag.
            PRIZE_LIGHT_2_men.transform.position = new Vector3(- 20, - 40 , PRIZE_LIGHT_2_men.transform.position.z);
        }
    }

    private IEnumerator get_men_start()
    {
        
        // The light starts at y = -30 for its climb, and Update moves it from there.
        PRIZE_LIGHT_2_men.transform.position = new Vector3(0, -30 , PRIZE_LIGHT_2_men.transform.position.z);
        PRIZE_LIGHT_2_men_start = true;

        yield return new WaitForSeconds(1f);
        
        get_zookeeper_pop.transform.position    = new Vector3(20       , -7           , get_zookeeper_pop.transform.position.z);

        // This raise is what lets Update's y > -1 check start rotating PRIZE_LIGHT_1_men.
        get_men_get.transform.position          = new Vector3(0        , get_men_get.transform.position.y + 30, get_men_get.transform.position.z);
        Game_manager.player_data_3++;
        Game_manager.men_get                    = true;
        GameObject.Find("get_new_men").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);

                
        Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {});
        
        PlayerPrefs.SetInt  ("GAME_COIN",               Game_manager.game_coin);
        PlayerPrefs.SetInt  ("GAME_PLAYER_DATA_1",      Game_manager.player_data_1);
        PlayerPrefs.SetInt  ("GAME_PLAYER_DATA_2",      Game_manager.player_data_2);
        PlayerPrefs.SetInt  ("GAME_PLAYER_DATA_3",      Game_manager.player_data_3);
        PlayerPrefs.SetInt  ("GAME_PLAYER_NUM",         Game_manager.player_get_num);
        PlayerPrefs.SetFloat("GAME_SCORE",              Game_manager.best_score);
        print("SAVE_DATA!!");
        print(Game_manager.player_data_1);
        print(Game_manager.player_data_2);
        print(Game_manager.player_data_3);

        // The local PlayerPrefs writes above happen on every purchase, while the cloud save runs
        // only when player_get_num is 2 or more.
        if (Game_manager.player_get_num >= 2)
        {
            cloudsave_script.singleton.SaveGame();
        }
    }
}
