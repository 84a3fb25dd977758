/*
 * Runs a paid random character draw: a release charges 1000 coins, stores a roll in get_ran and
 * starts get_start, which maps the roll to one of nineteen characters, shows its sprites and
 * records it in Game_manager if new. Players owning no character or one character roll from short
 * fixed lists instead of the full table. The coroutine then runs the reveal with timed sounds,
 * saves progress to PlayerPrefs and, at two or more characters, to the cloud, and reports
 * achievement tiers. get_start_chk blocks a second draw until the coroutine finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class get_start_btn : MonoBehaviour {
    /// <summary>
    /// The roll for the current draw, always set before get_start runs. In the full table it is
    /// 1–100; on the first two draws it is already remapped to a table value, so get_start reads
    /// one range either way. It is static, so every instance shares it and other classes can read
    /// it.
    /// </summary>
    public static int get_ran;

    /// <summary>
    /// Object whose get_ani component is enabled to start the reveal once the sprites are set.
    /// </summary>
    public GameObject get_start_obj;

    /// <summary>
    /// Overlay that turns opaque white when the drawn character is new and fully transparent when
    /// it was already owned.
    /// </summary>
    public GameObject get_new_img;
    SpriteRenderer get_new_img_SpriteRenderer;

    /// <summary>
    /// Each display object needs both a SpriteRenderer to change and a get_player_random whose
    /// get_player_img array supplies the sprites, because Start fetches both with GetComponent and
    /// later code uses them directly.
    /// </summary>
    public GameObject get_player_name;
    SpriteRenderer get_player_name_SpriteRenderer;
    get_player_random get_player_name_get_player_random;

    public GameObject get_player_face;
    SpriteRenderer get_player_face_SpriteRenderer;
    get_player_random get_player_face_get_player_random;

    public GameObject get_player_body;
    SpriteRenderer get_player_body_SpriteRenderer;
    get_player_random get_player_body_get_player_random;

    public GameObject particle;

    public GameObject trap;

    /// <summary>
    /// Offset into the name sprite array, chosen from the language setting. Name sprites come in
    /// blocks of 20 per language, while face and body sprites are shared and use the bare character
    /// index.
    /// </summary>
    int player_img_plus;

    /// <summary>
    /// True only while the pointer is over the button, so a release that ends outside it starts no
    /// draw.
    /// </summary>
    bool mouse_in_chk;

    /// <summary>
    /// True from an accepted release until the end of get_start, about five seconds later, so
    /// clicks during the reveal can neither charge coins nor start a second coroutine.
    /// </summary>
    bool get_start_chk;

    BoxCollider2D btn_pause__BoxCollider2D;

    // Use this for initialization
    void Start()
    {
        get_new_img_SpriteRenderer = get_new_img.GetComponent<SpriteRenderer>();

        get_player_name_SpriteRenderer = get_player_name.GetComponent<SpriteRenderer>();
        get_player_name_get_player_random = get_player_name.GetComponent<get_player_random>();

        get_player_face_SpriteRenderer = get_player_face.GetComponent<SpriteRenderer>();
        get_player_face_get_player_random = get_player_face.GetComponent<get_player_random>();

        get_player_body_SpriteRenderer = get_player_body.GetComponent<SpriteRenderer>();
        get_player_body_get_player_random = get_player_body.GetComponent<get_player_random>();

        // Looked up by name once; the pause button's collider is switched off when a draw starts.
        btn_pause__BoxCollider2D = GameObject.Find("btn_pause").GetComponent<BoxCollider2D>();

        // Also pushes a cloud save when the scene starts, under the same two-character threshold
        // that save_data uses.
        if (Game_manager.player_get_num >= 2)
        {
            cloudsave_script.singleton.SaveGame();
        }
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
        this.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
    }

    void OnMouseUp()
    {
        // OnMouseUp restores the 0.5 scale whether or not the release counts as a click.
        this.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        // Both guards must pass. get_start_chk is set first so the rest of the handler runs once
        // per draw.
        if (mouse_in_chk && !get_start_chk)
        {
            get_start_chk = true;
            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
            Game_manager.music_manager__AudioSource.enabled = false;
            // Takes the 1000-coin draw cost from the shared total, which save_data writes out at
            // the end of the draw.
            Game_manager.game_coin += -1000;
            // Set to 1 here and set back to 0 in get_start once the camera has moved.
            Game_manager.alpha_target_full = 1.0f;
            
            btn_pause__BoxCollider2D.enabled = false;

            // Owners of two or more characters use the full weighted table. The first two draws
            // use fixed lists, so they only hand out the characters on those lists.
            if (Game_manager.player_get_num >= 2)
            {
                // Random.Range with ints excludes its upper bound, so this yields 1–100. Each
                // character owns a contiguous slice of that range in get_start; for example, a
                // roll of 42 falls in 40–44 and gives sprite index 8.
                get_ran = Random.Range(1, 101);
                print("get_ran" + get_ran);

                StartCoroutine(get_start());

            }
            else if (Game_manager.player_get_num == 1)
            {
                // Yields 1–6, and each value is replaced by one inside a character's range: 40,
                // 91, 9, 74, 96 or 69, each with a one-in-six chance.
                get_ran = Random.Range(1, 7);
                print("get_ran" + get_ran);

                // These ifs are not chained with else, which works because every replacement value
                // is above 6, so no later test can match a value just written. Keep that true if
                // the list changes.
                if (get_ran == 1)
                {
                    get_ran = 40;
                }
                if (get_ran == 2)
                {
                    get_ran = 91;
                }
                if (get_ran == 3)
                {
                    get_ran = 9;
                }
                if (get_ran == 4)
                {
                    get_ran = 74;
                }
                if (get_ran == 5)
                {
                    get_ran = 96;
                }
                if (get_ran == 6)
                {
                    get_ran = 69;
                }
                print("get_ran_first" + get_ran);

                StartCoroutine(get_start());
            }
            else if (Game_manager.player_get_num == 0)
            {
                // Yields 1–5, mapped below to 28, 34, 45, 57 or 79, each at one-in-five. All five
                // lie in different character ranges, and all are above 5, so the unchained ifs
                // cannot match twice.
                get_ran = Random.Range(1, 6);
                print("get_ran" + get_ran);

                if (get_ran == 1)
                {
                    get_ran = 28;
                }
                if (get_ran == 2)
                {
                    get_ran = 34;
                }
                if (get_ran == 3)
                {
                    get_ran = 45;
                }
                if (get_ran == 4)
                {
                    get_ran = 57;
                }
                if (get_ran == 5)
                {
                    get_ran = 79;
                }
                print("get_ran_first" + get_ran);

                StartCoroutine(get_start());
            }
        }
    }

    IEnumerator get_start()
    {
        // Language codes 1–6 give offsets 0, 20, 40, 60, 80 and 100. Any other code keeps the
        // offset from the previous draw, which starts at 0. With code 3 and a roll of 42, the name
        // uses get_player_img[8 + 40] = [48], while face and body use [8].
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
        if (Game_manager.sysLanguage == 5)
        {
            player_img_plus = 80;
        }
        if (Game_manager.sysLanguage == 6)
        {
            player_img_plus = 100;
        }

        // Half a second passes before the sprites change, and the button stays locked meanwhile
        // because get_start_chk is already true.
        yield return new WaitForSeconds(0.5f);

        // Nineteen inclusive ranges cover 1–100 with no gaps or overlaps, sized 4 to 6: lion 1–4,
        // tiger 5–8, bear 9–13, panda 14–17, hippo 18–23, elephant 24–27, dog 28–33, cat 34–39,
        // fox 40–44, chicken 45–50, duck 51–56, mouse 57–62, chipmunk 63–68, rabbit 69–73, cow
        // 74–78, pig 79–84, sheep 85–90, deer 91–95 and wildpig 96–100. Exactly one block runs for
        // any roll in 1–100, and a character's place in this order is its sprite index, 0 to 18.
        if (get_ran >= 1 && get_ran <= 4)
        {
            // All three arrays are indexed by the same character number. The name array therefore
            // needs 119 entries to serve offset 100 with index 18.
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[0 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[0];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[0];

            // The owned flag picks one of two paths. If the character is already owned, only the
            // new overlay is hidden. On a first draw, the code sets the flag, shows both the
            // shared overlay and this character's own get_new object, adds its digit to the packed
            // data and raises the owned count. Because the flag is set here, each digit and count
            // step is added at most once.
            if (Game_manager.lion_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.lion_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_lion").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                // player_data_1 packs seven owned flags as decimal digits, from lion at 1,000,000
                // down to dog at 1; for example, owning tiger and dog gives 100001. player_data_2
                // does the same for cat through rabbit, and player_data_3 covers cow at 100,000
                // down to wildpig at 10.
                Game_manager.player_data_1 += 1000000;

                // This count drives the first-draw lists, the cloud-save threshold and the
                // achievement tiers.
                Game_manager.player_get_num += 1;
            }
        }
        // Tiger has 4 slots and sets digit 100,000 of player_data_1.
        if (get_ran >= 5 && get_ran <= 8)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[1 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[1];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[1];

            if (Game_manager.tiger_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.tiger_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_tiger").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_1 += 100000;

                Game_manager.player_get_num += 1;
            }
        }
        // Bear's 9–13 slice holds 9, a value the one-character list can hand out.
        if (get_ran >= 9 && get_ran <= 13)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[2 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[2];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[2];

            if (Game_manager.bear_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.bear_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_bear").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_1 += 10000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 14 && get_ran <= 17)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[3 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[3];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[3];

            if (Game_manager.panda_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.panda_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_panda").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_1 += 1000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 18 && get_ran <= 23)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[4 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[4];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[4];

            if (Game_manager.hippo_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.hippo_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_hippo").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_1 += 100;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 24 && get_ran <= 27)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[5 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[5];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[5];

            if (Game_manager.elephant_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.elephant_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_elephant").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_1 += 10;

                Game_manager.player_get_num += 1;
            }
        }
        // Dog's 28–33 slice holds 28, a value from the no-character list.
        if (get_ran >= 28 && get_ran <= 33)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[6 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[6];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[6];

            if (Game_manager.dog_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.dog_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_dog").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_1 += 1;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 34 && get_ran <= 39)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[7 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[7];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[7];

            if (Game_manager.cat_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.cat_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_cat").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                // Cat opens the second packed value at its top digit, 1,000,000.
                Game_manager.player_data_2 += 1000000;

                Game_manager.player_get_num += 1;
            }
        }
        // Fox's 40–44 slice holds 40, a value from the one-character list.
        if (get_ran >= 40 && get_ran <= 44)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[8 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[8];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[8];

            if (Game_manager.fox_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.fox_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_fox").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_2 += 100000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 45 && get_ran <= 50)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[9 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[9];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[9];

            if (Game_manager.chicken_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.chicken_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_chicken").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_2 += 10000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 51 && get_ran <= 56)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[10 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[10];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[10];

            if (Game_manager.duck_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.duck_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_duck").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_2 += 1000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 57 && get_ran <= 62)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[11 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[11];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[11];

            if (Game_manager.mouse_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.mouse_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_mouse").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_2 += 100;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 63 && get_ran <= 68)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[12 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[12];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[12];

            if (Game_manager.chipmunk_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.chipmunk_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_chipmunk").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_2 += 10;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 69 && get_ran <= 73)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[13 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[13];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[13];

            if (Game_manager.rabbit_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.rabbit_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_rabbit").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_2 += 1;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 74 && get_ran <= 78)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[14 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[14];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[14];

            if (Game_manager.cow_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.cow_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_cow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                // Cow opens player_data_3 at 100,000, so this value uses the digits from 100,000
                // down to 10 and its units digit stays 0.
                Game_manager.player_data_3 += 100000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 79 && get_ran <= 84)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[15 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[15];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[15];

            if (Game_manager.pig_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.pig_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_pig").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_3 += 10000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 85 && get_ran <= 90)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[16 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[16];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[16];

            if (Game_manager.sheep_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.sheep_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_sheep").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_3 += 1000;

                Game_manager.player_get_num += 1;
            }
        }
        if (get_ran >= 91 && get_ran <= 95)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[17 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[17];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[17];

            if (Game_manager.deer_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.deer_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_deer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_3 += 100;

                Game_manager.player_get_num += 1;
            }
        }
        // Wildpig's 96–100 slice ends the table at the highest roll the full draw can produce.
        if (get_ran >= 96 && get_ran <= 100)
        {
            get_player_name_SpriteRenderer.sprite = get_player_name_get_player_random.get_player_img[18 + player_img_plus];
            get_player_face_SpriteRenderer.sprite = get_player_face_get_player_random.get_player_img[18];
            get_player_body_SpriteRenderer.sprite = get_player_body_get_player_random.get_player_img[18];

            if (Game_manager.wildpig_get)
            {
                get_new_img_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                Game_manager.wildpig_get = true;

                get_new_img_SpriteRenderer.color = new Color(1, 1, 1, 1);
                GameObject.Find("get_new_wildpig").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Game_manager.player_data_3 += 10;

                Game_manager.player_get_num += 1;
            }
        }

        // The reveal starts only after the sprites are set: it enables get_ani, moves the camera
        // to y = -30 and raises get_ani's static ani_on_off flag.
        get_start_obj.GetComponent<get_ani>().enabled = true;

        Camera.main.transform.position = new Vector3(0, -30, Camera.main.transform.position.z);

        Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.helico_sound);

        get_ani.ani_on_off = true;

        // Resets the value raised to 1 on release, now that the camera has moved.
        Game_manager.alpha_target_full = 0;

        // Sound cues follow at 3 s and then a further 1.5 s, so a draw takes about five seconds
        // from release to unlock.
        yield return new WaitForSeconds(3f);

        Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.drap_trap_sound);

        yield return new WaitForSeconds(1.5f);

        Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.get_player_sound);

        // Saving waits until after the reveal's last sound, so coins and the new character are
        // written only once the coroutine gets this far.
        save_data();

        // Unlocks the button; only from now on can OnMouseUp accept another release.
        get_start_chk = false;

        // The else-if picks the highest tier reached and then also reports every lower tier. With
        // 12 characters, for example, it reports the 10, 5 and 3 goals, so a tier crossed on an
        // earlier draw is sent again. The thresholds are 3, 5, 10, 15 and 19.
        if (Game_manager.player_get_num >= 19)
        {
            // Each call reports 100 percent progress, and the empty callbacks ignore the success
            // result.
            Social.ReportProgress("ACHIEVEMENT_ID_19", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_15", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, (bool success) =>
            {
            });
        }
        else if (Game_manager.player_get_num >= 15)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_15", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, (bool success) =>
            {
            });
        }
        else if (Game_manager.player_get_num >= 10)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, (bool success) =>
            {
            });
        }
        else if (Game_manager.player_get_num >= 5)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0, (bool success) =>
            {
            });
            Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, (bool success) =>
            {
            });
        }
        else if (Game_manager.player_get_num >= 3)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, (bool success) =>
            {
            });
        }
    }

    void save_data()
    { 
        // Writes coins, the three packed values, the owned count and the best score under fixed
        // keys.
        PlayerPrefs.SetInt("GAME_COIN", Game_manager.game_coin);
        PlayerPrefs.SetInt("GAME_PLAYER_DATA_1", Game_manager.player_data_1);
        PlayerPrefs.SetInt("GAME_PLAYER_DATA_2", Game_manager.player_data_2);
        PlayerPrefs.SetInt("GAME_PLAYER_DATA_3", Game_manager.player_data_3);
        PlayerPrefs.SetInt("GAME_PLAYER_NUM", Game_manager.player_get_num);
        PlayerPrefs.SetFloat("GAME_SCORE", Game_manager.best_score);

        print("SAVE_DATA!!");
        print(Game_manager.player_data_1);
        print(Game_manager.player_data_2);
        print(Game_manager.player_data_3);

        //크라우드 세이브
        if (Game_manager.player_get_num >= 2)
        {
            // Cloud saving runs only with at least two characters owned, the same rule Start uses.
            cloudsave_script.singleton.SaveGame();
        }
    }
}
