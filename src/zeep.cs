/*
 * Moves an object that trails the player and records the player's path. While
 * Game_manager.game_playing is set, it enables its colliders, appends the player's x, y and
 * rotation z to three shared static lists each frame, and moves itself up 0.042 units per frame.
 * The lists and counters are cleared whenever play stops or restart is set. num trails count by
 * 150 frames, so replaying sample num puts the object where the player was 150 frames earlier;
 * this is used when it strays from the player high up and when hp_num marks the run as over.
 * Contact with "mom" raises hp_num by 600, stops play and the player's scripts, and starts
 * game_over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class zeep : MonoBehaviour
{
    public  GameObject                  pause_btn_obj;
    public  GameObject                  end_btn_obj;
    public  GameObject                  player;
    public  GameObject                  btn_ctr_game_manager;
    public  GameObject                  start_gate;
    public  GameObject                  black_full_end_ui_obj;
    int                                 count;
    int                                 num;
    public static bool                  end_ui_black_bg;
    bool                                zeep_out_road;
    float                               target_rotation;
    SpriteRenderer                      zeep_SpriteRenderer;
    SpriteRenderer                      black_full_end_ui_obj_SpriteRenderer;
    PolygonCollider2D                   zeep_PolygonCollider2D;
    CircleCollider2D                    zeep_CircleCollider2D;
    player_ctr                          player__player_ctr;
    player_select                       player__player_select;
    BoxCollider2D                       btn_ctr_game_manager__BoxCollider2D;
    SpriteRenderer                      black_full_end_ui__SpriteRenderer;
    unity_ads_chk                       unity_ad_btn__unity_ads_chk;
    public Transform target;

    /// <summary>
    /// Values are stored boxed, so reads cast back to float. Index i is the sample from the i-th
    /// playing frame since the last clear.
    /// </summary>
    public static  ArrayList arr_x = new  ArrayList();
    public static  ArrayList arr_y = new  ArrayList();
    public static  ArrayList arr_z = new  ArrayList();
    void Start ()
    {
        GetComponent<PolygonCollider2D>().enabled = false;
        zeep_SpriteRenderer     = this.GetComponent<SpriteRenderer>();
        zeep_PolygonCollider2D  = this.GetComponent<PolygonCollider2D>();
        zeep_CircleCollider2D   = this.GetComponent<CircleCollider2D>();
        black_full_end_ui_obj_SpriteRenderer = black_full_end_ui_obj.GetComponent<SpriteRenderer>();
        player__player_ctr      = player.GetComponent<player_ctr>();
        player__player_select   = player.GetComponent<player_select>();

        btn_ctr_game_manager__BoxCollider2D     = btn_ctr_game_manager.GetComponent<BoxCollider2D>();

        black_full_end_ui__SpriteRenderer       = GameObject.Find("black_full_end_ui").GetComponent<SpriteRenderer>();

        unity_ad_btn__unity_ads_chk       = GameObject.Find("unity_ad_btn").GetComponent<unity_ads_chk>();        

    }
	void Update ()
    {
        # region COUNT
        
        // Once count passes 150, num = count - 150, so at count 400 sample 250 is replayed. Before
        // that num keeps its last value, which the reset paths set to 0.
        if (count > 150)
        {
            num = count - 150;
        }

        #endregion

        # region ZEEP_CREATION_ACTION

        if (Game_manager.game_playing == true)
        {
            zeep_PolygonCollider2D.enabled  = true;
            zeep_CircleCollider2D.enabled   = true;

            // The quaternion z component is stored, and replay multiplies it by 150 to use it as
            // an Euler angle.
            arr_z.Add(player.transform.rotation.z);
            arr_x.Add(player.transform.position.x);
            arr_y.Add(player.transform.position.y);

            count += 1;

            this.transform.Translate(0.042f * Vector3.up);
        }

        if (Game_manager.game_playing == false)
        {
            zeep_PolygonCollider2D.enabled  = false;
            zeep_CircleCollider2D.enabled   = false;
            count   = 0;
            num     = 0;

            arr_x.Clear();
            arr_y.Clear();
            arr_z.Clear();
        }

        if (Game_manager.restart == true)
        {
            count   = 0;
            num     = 0;
            arr_x.Clear();
            arr_y.Clear();
            arr_z.Clear();
            zeep_out_road = false;
        }
        #endregion

        # region OUT_CHK

        // This clear runs before the distance check below. Below y = 5 the flag ends the frame
        // true only if the object is currently more than 5 units away vertically or 4
        // horizontally.
        if (player.transform.position.y < 5)
        {
            zeep_out_road = false;
        }

        #endregion

        # region HP_GAGE_END_ROTATION

        if (Game_manager.hp_num < 600)
        {
            if (Mathf.Abs(this.transform.position.y - player.transform.position.y) < 5)
            {
                // Tilt follows the player's sideways offset: a player 0.5 units to the right gives
                // -7.5°.
                target_rotation = (player.transform.position.x - this.transform.position.x) * -15;
                this.transform.rotation = Quaternion.Euler(0, 0, target_rotation);
            }
        }
        // Once set while the player is above y = 5, the flag stays set until restart or contact
        // with "mom".
        if ( ( Mathf.Abs(this.transform.position.y - player.transform.position.y) > 5) || ( Mathf.Abs(this.transform.position.x - player.transform.position.x) > 4) )
        {
            zeep_out_road = true;
        }

        # endregion        
        
        # region END_UI_DARK_BLACK

        // END_UI_DARK_BLACK

        if (end_ui_black_bg == true)
        {
            // The static flag is set by game_over and is not cleared in this class, so the alpha
            // keeps easing toward 0.5.
            this.black_full_end_ui_obj_SpriteRenderer.color = new Color(1,1,1, Mathf.Lerp(black_full_end_ui_obj_SpriteRenderer.color.a, 0.5f, Time.smoothDeltaTime * 3));
        }

        #endregion
		
        #region OUT_POSITION

        if (zeep_out_road == true)
        {
            // Replay needs the player above y = 50 and an index inside the recorded samples.
            if (player.transform.position.y > 50 && num < arr_x.Count)
            {
                this.transform.position = new Vector3 ((float)arr_x[num], (float)arr_y[num], this.transform.position.z);
                this.transform.rotation = Quaternion.Euler(0,0,(float)arr_z[num] * 150);
            }
        }

        #endregion

        #region PLAYER_POSITION_EVENT

        // Runs only while num indexes a stored sample, and the lists are emptied on any frame
        // where game_playing is false.
        if(Game_manager.hp_num >= 600 && num < arr_x.Count)
        {
            this.transform.position = new Vector3 ((float)arr_x[num], (float)arr_y[num], this.transform.position.z);
            this.transform.rotation = Quaternion.Euler(0,0,(float)arr_z[num] * 150);
        }

		#endregion
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        # region CLOSE_CHK
        if (col.gameObject.name == "mom")
        {
            count = 0;
            num = 0;
            zeep_out_road = false;
            // hp_num at 600 or more is the end-of-run state. It stops the steering above and the
            // trap animation in trap_land_script, and enables the replay check.
            Game_manager.hp_num += 600;   

            Game_manager.game_playing = false;
            player_ctr.speed = 0;

            zeep_CircleCollider2D.enabled = false;

            // END_GAME_TIME
            StartCoroutine("game_over");

            // player
            player__player_ctr.enabled = false;
            player__player_select.enabled = false;

            // UI
            // btn_ctr_game_manager
            btn_ctr_game_manager__BoxCollider2D.enabled = false;
        }
        #endregion
    }
    /// <summary>
    /// Waits one second, then shows the end button, sets the found overlay to transparent black,
    /// and sets the static flag that starts Update's alpha fade. It also sets the pause button mode
    /// and closes the ad box.
    /// </summary>
    public IEnumerator game_over()
    {
        yield return new WaitForSeconds(1);
        
        end_btn_obj.SetActive(true);

        // END_UI_DARK_BLACK
        black_full_end_ui__SpriteRenderer.color         = new Color(0,0,0,0);
        btn_pause.click_btn                             = "pause";
        end_ui_black_bg                                 = true;

        unity_ad_btn__unity_ads_chk.function_box_close  ();

    }
}
