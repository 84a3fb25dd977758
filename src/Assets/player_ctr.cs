/*
 * Drives the player each frame: it eases speed toward Game_manager.target_speed, steers by a
 * follower point that chases the drag position, and leaves copies of the track and smoke objects
 * behind. Drag input moves from Game_manager.drag_move to pos_chk_obj_2, then to the follower
 * pos_chk, and then into difference_chk. The lag between the two both tilts the player and slows
 * it. Trigger hits set static flags on Game_manager and on this class, and the later blocks of
 * Update drain those flags over several frames by changing Game_manager.hp_num. A restart request
 * in Game_manager.restart is served by restart(), which clears the flag itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class player_ctr : MonoBehaviour
{
    public GameObject tracks_obj;
    public GameObject smoke_obj;
    public GameObject zeep;
    public GameObject coin_folder;
    public GameObject heart_folder;
    public GameObject food_folder;

    public GameObject start_gate;
    /// <summary>
    /// Frame counter for smoke that cycles from 0 to 21. One puff is spawned when it is 0, and
    /// extra puffs come only after it passes 10.
    /// </summary>
    private int smoke_count;
    private int ran;

    public GameObject head_obj;
    /// <summary>
    /// Phase of a 20-frame head bob; head_ani_2 is the offset it produces, which rises from 0 to 9
    /// and falls back.
    /// </summary>
    private int head_ani;
    private int head_ani_2;

    /// <summary>
    /// Counts frames since the last track copy and is compared against tracks_delay. The delay is 6
    /// normally and 1 while sliding.
    /// </summary>
    private int tracks_time;
    private int tracks_delay;

    public static float speed;      // 처음 갈 때 스피드
    /// <summary>
    /// Fraction of the gap to the target speed closed each frame: 0.015 after Start and 0.035 after
    /// restart().
    /// </summary>
    public static float accel_speed;// 감속 스피드
    public static float final_speed;// 최종 스피드
    public GameObject pos_chk_obj;
    public GameObject pos_chk_obj_2;

    /// <summary>
    /// Follower x that chases pos_chk_obj_2 each frame. It sets the body tilt and the sideways push
    /// while sliding.
    /// </summary>
    private float pos_chk;
    /// <summary>
    /// Drag target x minus follower x. Its size picks the effect: 2.8 or more brings smoke, 3.8 or
    /// more brings sliding, and 5 or more brings heavy smoke.
    /// </summary>
    public static float difference_chk;
    private bool damage_bool;
    private int damage_count;

    public static bool heart_bool;
    public static bool heart_2_bool;
    /// <summary>
    /// Step shared by both heart drains. It is subtracted from hp_num each frame, and a drain stops
    /// once the step passes 22.
    /// </summary>
    private int heart_count;

    private SpriteRenderer this_SpriteRenderer;
    private SpriteRenderer head_obj_SpriteRenderer;

    private GameObject cloud_1_obj;
    private GameObject cloud_2_obj;
    private GameObject cloud_3_obj;

    private CircleCollider2D zeep__CircleCollider2D;
    private zeep zeep__zeep;

    private GameObject magnet_obj;

    private int ran_sound;

    /// <summary>
    /// Places the player at (-5, -1.5) and caches renderers, components and scene objects that are
    /// found by name. The named objects must exist in the scene when Start runs.
    /// </summary>
    void Start()
    {
        damage_count = 0;
        tracks_delay = 6;

        speed = 0;// 속도를 0으로
        accel_speed = 0.015f;

        transform.position = new Vector3(-5, -1.5f, transform.position.z);

        this_SpriteRenderer = GetComponent<SpriteRenderer>();
        head_obj_SpriteRenderer = head_obj.GetComponent<SpriteRenderer>();

        cloud_1_obj = GameObject.Find("cloud_1");
        cloud_2_obj = GameObject.Find("cloud_2");
        cloud_3_obj = GameObject.Find("cloud_3");

        zeep__CircleCollider2D = zeep.GetComponent<CircleCollider2D>();
        zeep__zeep = zeep.GetComponent<zeep>();

        magnet_obj = GameObject.Find("magnet");
    }

    void Update()
    {
        // While not playing, the body and head are drawn fully transparent and the effect
        // templates are deactivated. The drag-follow code below still runs.
        if (!Game_manager.game_playing)
        {
            this_SpriteRenderer.color = new Color(0, 0, 0, 0);
            head_obj_SpriteRenderer.color = new Color(0, 0, 0, 0);
            smoke_obj.SetActive(false);
            tracks_obj.SetActive(false);
        }
        else
        {
            this_SpriteRenderer.color = new Color(1, 1, 1, 1);
            head_obj_SpriteRenderer.color = new Color(1, 1, 1, 1);
            smoke_obj.SetActive(true);
            tracks_obj.SetActive(true);

            // The head sits 0.15 above the body and is nudged sideways by 1.5% of the drag target
            // x. Its angle comes from the drag target, while the body's angle comes from the
            // follower, so the head leads turns.
            head_obj.transform.position = new Vector3(transform.position.x + pos_chk_obj_2.transform.position.x * 0.015f, transform.position.y + 0.15f, transform.position.z - 0.1f);
            head_obj.transform.rotation = Quaternion.Euler(0, 0, (pos_chk_obj_2.transform.position.x) * (-18) * 0.99f);

            // The head offset rises on phases 1 to 9, holds on 10, falls on 11 to 19 and holds on
            // 20. Phase 21 wraps to 1, so the head moves down by up to 0.09 and returns every 20
            // frames.
            head_ani += 1;
            head_obj.transform.Translate(Vector3.up * head_ani_2 * -0.01f);
            if (head_ani > 10 && head_ani < 20)
            {
                head_ani_2 += -1;
            }
            if (head_ani > 20)
            {
                head_ani = 1;
            }
            if (head_ani < 10)
            {
                head_ani_2 += 1;
            }

            // Tracks are only laid at time scale 1, so a paused or slowed game lays none.
            if (Time.timeScale == 1)
            {
                tracks_time += 1;
                if (tracks_time == tracks_delay)
                {
                    tracks_time = 0;
                    Instantiate(tracks_obj, new Vector3(transform.position.x, transform.position.y, -3), transform.rotation);

                    // A large lag with no crash pending counts as a slide. Tracks are then laid
                    // every frame, speed is pinned at 0.07, and the player is pushed sideways by
                    // pos_chk * final_speed and back along local left by 20% of final_speed.
                    if (Mathf.Abs(difference_chk) >= 3.8f && Game_manager.crash_chk == false)
                    {
                        tracks_delay = 1;
                        speed = 0.07f;
                        transform.position = new Vector3(transform.position.x + pos_chk * final_speed, transform.position.y, transform.position.z);
                        transform.Translate(Vector3.left * final_speed * 0.2f);
                    }
                    else
                    {
                        tracks_delay = 6;
                    }
                }
            }

            // When the lag first reaches 2.8 and the counter is 0, one puff is spawned and the
            // smoke sound flag is raised.
            if (Mathf.Abs(difference_chk) >= 2.8f)
            {
                if (smoke_count == 0)
                {
                    audio_manager.smoke_sound_play = true;
                    smoke_count += 1;
                    Instantiate(smoke_obj, new Vector3(transform.position.x, transform.position.y - 0.15f, -3), transform.rotation);
                }
                // In this branch smoke_count rises twice per frame. At a lag of 5 or more, an
                // extra puff at z -6 comes each frame from count 11 until the counter passes 20.
                if (Mathf.Abs(difference_chk) >= 5 && smoke_count > 10)
                {
                    smoke_count += 1;
                    Instantiate(smoke_obj, new Vector3(transform.position.x, transform.position.y - 0.15f, -6), transform.rotation);
                }
            }

            // Wraps the counter, so the single puff and its sound repeat every 22 frames while the
            // lag stays high.
            if (smoke_count > 20)
            {
                smoke_count = 0;
            }
            else
            {
                smoke_count += 1;
            }

            // Exponential ease toward the target. With target 5, speed 0 and accel_speed 0.015,
            // the first frame gives 0.075, and each later frame closes 1.5% of what is left.
            speed += (Game_manager.target_speed - speed) * accel_speed;

            // Sharp turns cost speed. For example, a lag of 4 at smoothDeltaTime 0.02 and
            // global_time_frame 60 subtracts 4 × 0.01 × 0.02 × 60 = 0.048.
            final_speed = speed - (Mathf.Abs(difference_chk * 0.01f) * Time.smoothDeltaTime * Game_manager.global_time_frame);

            transform.Translate(Vector3.up * final_speed * Time.smoothDeltaTime * Game_manager.global_time_frame);
            // The body tilts -17.82 degrees per unit of follower x, so pos_chk 1 gives about
            // -17.8°.
            transform.rotation = Quaternion.Euler(0, 0, pos_chk * (-18) * 0.99f);

            // The lag is only refreshed while speed is positive, so after a crash makes speed
            // negative it keeps its last value.
            if (speed > 0)
            {
                difference_chk = (pos_chk_obj_2.transform.position.x - pos_chk_obj.transform.position.x);
            }
        }
        // 드래그 계산 여기부터
        pos_chk += ((pos_chk_obj_2.transform.position.x - pos_chk_obj.transform.position.x) * 0.09f) * Time.smoothDeltaTime * Game_manager.global_time_frame;

        // The follower marker is placed at pos_chk after pos_chk has moved 9% of the gap, scaled
        // by frame time. That gap uses the previous frame's target, because the target marker is
        // moved next, to drag_move / 10 (a drag of 25 gives x 2.5).
        pos_chk_obj.transform.position = new Vector3(pos_chk, pos_chk_obj.transform.position.y, -7);
        pos_chk_obj_2.transform.position = new Vector3(Game_manager.drag_move / 10f, pos_chk_obj.transform.position.y, -7);
        // 드래그 계산 여기까지

        if (Game_manager.restart)
        {
            // restart() zeroes hp_num and clears the damage and water flags before the blocks
            // below read them this frame.
            restart();
        }

        if (damage_bool)
        {
            // Adds 10 to hp_num per frame until damage_count reaches Game_manager.damage. For
            // example, damage 5 adds 50 over five frames, and the sixth frame clears the flag.
            if (damage_count >= Game_manager.damage)
            {
                damage_count = 0;
                damage_bool = false;
            }
            else
            {
                damage_count += 1;
                Game_manager.hp_num += 10;
            }
        }

        if (Game_manager.water_dead)
        {
            // Adds 600 per frame until hp_num is at least 600. Starting from 0, one frame reaches
            // 600 and the next clears the flag.
            if (Game_manager.hp_num >= 600)
            {
                Game_manager.water_dead = false;
            }
            else
            {
                Game_manager.hp_num += 600;
            }
        }

        if (heart_bool && Game_manager.hp_num > 0)
        {
            // At 60 fps each step is 1, so hp_num loses 1, 2 and so on up to 23 (276 in total)
            // before the count passes 22. At deltaTime 0.05 the steps are 5 each, giving
            // 5+10+15+20+25. The drain pauses while hp_num is 0 or less.
            if (heart_count > 22)
            {
                heart_count = 0;
                heart_bool = false;
            }
            else
            {
                heart_count += Mathf.Max(1, (int)(Time.deltaTime * 100));
                Game_manager.hp_num -= (heart_count);
            }
        }

        if (heart_2_bool && Game_manager.hp_num > 0)
        {
            // Same drain for heart_2_bool. It shares heart_count with the block above.
            if (heart_count > 22)
            {
                heart_count = 0;
                heart_2_bool = false;
            }
            else
            {
                heart_count += Mathf.Max(1, (int)(Time.deltaTime * 100));
                Game_manager.hp_num -= (heart_count);
            }
        }
    }

    /// <summary>
    /// Returns the run to its starting state: shows the player, zeroes hp_num and speed, sets stage
    /// 1, clears the drag, and re-enables the coin and heart colliders.
    /// </summary>
    void restart()
    {
        this_SpriteRenderer.enabled = true;
        head_obj_SpriteRenderer.enabled = true;

        Game_manager.hp_num = 0;
        damage_count = 0;
        Game_manager.water_dead = false;
        damage_bool = false;
        audio_manager.foot_sound = 1;

        speed = 0;
        Game_manager.stage_num = 1;
        accel_speed = 0.035f;
        Game_manager.drag_move = 0;
        tracks_obj.transform.position = new Vector3(0, -1.5f, transform.position.z);
        smoke_obj.transform.position = new Vector3(0, -1.5f, transform.position.z);

        this_SpriteRenderer.color = new Color(1, 1, 1, 1);
        transform.rotation = Quaternion.Euler(0, 0, 0);

        // Integer Random.Range excludes its upper bound, so ran is -3 to 2. Turning 0 into 1
        // leaves -3, -2, -1, 1 and 2, which give start x values of -24, -16, -8, 8 and 16.
        ran = UnityEngine.Random.Range(-3, 3);

        if (ran == 0)
        {
            ran = 1;
        }

        // The player, gate and zeep share the chosen x and are stacked at y -1.2, -2.85 and -4.8.
        // The zeep takes the gate's z.
        transform.position = new Vector3(ran * 8, -1.2f, transform.position.z);
        start_gate.transform.position = new Vector3(ran * 8, -2.85f, start_gate.transform.position.z);
        zeep.transform.position = new Vector3(ran * 8, -4.8f, start_gate.transform.position.z);
        zeep.transform.rotation = Quaternion.Euler(0, 0, 0);

        zeep__CircleCollider2D.enabled = true;
        zeep__zeep.enabled = true;

        Camera.main.transform.position = new Vector3(0, 0, -20);

        // Every child of these folders needs a CircleCollider2D, and each heart child also needs a
        // heart_script, or GetComponent returns null and the loop throws.
        foreach (Transform child in coin_folder.transform)
        {
            child.GetComponent<CircleCollider2D>().enabled = true;
        }

        foreach (Transform child in heart_folder.transform)
        {
            child.GetComponent<heart_script>().enabled = true;
            child.GetComponent<CircleCollider2D>().enabled = true;
        }

        cloud_1_obj.transform.position = new Vector3(40, 0, -8);
        cloud_2_obj.transform.position = new Vector3(40, 0, -8);
        cloud_3_obj.transform.position = new Vector3(40, 0, -8);

        magnet_obj.transform.position = new Vector3(transform.position.x, transform.position.y, magnet_obj.transform.position.z);

        // Cleared last, so each request runs restart() once.
        Game_manager.restart = false;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Matching is by exact object name, so an object with any other name, such as an
        // instantiated copy ending in "(Clone)", is ignored.
        if (col.gameObject.name == "tree_7" ||
           col.gameObject.name == "tree_3_col" ||
           col.gameObject.name == "stone" ||
           col.gameObject.name == "stone_2" ||
           col.gameObject.name == "stone_3" ||
           col.gameObject.name == "stone_4" ||
           col.gameObject.name == "tree" ||
           col.gameObject.name == "tree_2" ||
           col.gameObject.name == "tree_3" ||
           col.gameObject.name == "tree_4" ||
           col.gameObject.name == "tree_5" ||
           col.gameObject.name == "tree_6" ||
           col.gameObject.name == "wall" ||
           col.gameObject.name == "rock_col" ||
           col.gameObject.name == "rock" ||
           col.gameObject.name == "trap_land" ||
           col.gameObject.name == "cactus" ||
           col.gameObject.name == "tent" ||
           col.gameObject.name == "bonus")
        {
            Game_manager.crash_chk = true;
            damage_bool = true;

            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.crash_1_sound);
            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.crash_2_sound);

            print("crash!!");
            // Speed becomes a negative fraction of final_speed, which pushes the player back. For
            // example, final_speed 5 at 0.02 and 60 gives -5.4.
            speed = final_speed * -0.9f * Time.smoothDeltaTime * Game_manager.global_time_frame;
            StartCoroutine(go_re_sound_play());
        }

        if (col.gameObject.name == "water_1" || col.gameObject.name == "water_2")
        {
            print("water!!");
            // The sprites hide on every water entry, but the sounds and water_dead fire only when
            // no water death is already in progress.
            this_SpriteRenderer.enabled = false;
            head_obj_SpriteRenderer.enabled = false;
            if (Game_manager.water_dead == false)
            {
                Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.water_1_sound);
                Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.water_2_sound);
                Game_manager.water_dead = true;
            }
        }

        if (col.gameObject.name == "heart_1")
        {
            heart_bool = true;
        }

        if (col.gameObject.name == "foot_sound_1")
        {
            audio_manager.foot_sound = 1;
        }

        if (col.gameObject.name == "foot_sound_2")
        {
            audio_manager.foot_sound = 2;
        }
    }

    IEnumerator game_over()
    {
        // Waits about one smoothed frame, restores normal time scale and sets the restart request
        // that Update serves.
        yield return new WaitForSeconds(Time.smoothDeltaTime * 1);
        Time.timeScale = 1;
        Game_manager.restart = true;
    }

    IEnumerator go_re_sound_play()
    {
        yield return new WaitForSeconds(0.1f);

        // Integer Random.Range excludes 4, so each of the three voice lines has equal odds.
        ran_sound = UnityEngine.Random.Range(1, 4);
        
        if (ran_sound == 1)
        {
            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.go_re_voice_sound_1);
        }
        if (ran_sound == 2)
        {
            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.go_re_voice_sound_2);
        }
        if (ran_sound == 3)
        {
            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.go_re_voice_sound_3);
        }
    }
}
