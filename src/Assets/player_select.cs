/*
 * Plays a looping sprite animation for the character named in Game_manager.player_select_name,
 * stepping one sprite per Update. Each character has its own inspector-set sprite array, and the
 * name is checked against twenty fixed strings. At most one block matches, and an unmatched name
 * leaves the current sprite unchanged. The frame index ani_play is static, so it is shared across
 * characters and across every instance of this component, and Start resets it to 0.
 */
using UnityEngine;

public class player_select : MonoBehaviour
{
    /// <summary>
    /// One array per character, filled in the inspector. The selected array needs at least one
    /// sprite, because index 0 is read on the first frame.
    /// </summary>
    public Sprite[] cow_img;        //소
    public Sprite[] rabbit_img;     //토끼
    public Sprite[] pig_img;        //돼지
    public Sprite[] tiger_img;      //호랑이
    public Sprite[] lion_img;       //사자
    public Sprite[] fox_img;        //여우
    public Sprite[] chicken_img;    //닭
    public Sprite[] duck_img;       //오리
    public Sprite[] bear_img;       //곰
    public Sprite[] panda_img;      //팬더
    public Sprite[] hippo_img;      //하마
    public Sprite[] elephant_img;   //코끼리
    public Sprite[] dog_img;        //개
    public Sprite[] cat_img;        //고양이
    public Sprite[] mouse_img;      //쥐
    public Sprite[] chipmunk_img;   //다람쥐
    public Sprite[] sheep_img;      //양
    public Sprite[] deer_img;       //사슴
    public Sprite[] wildpig_img;    //멧돼지
    public Sprite[] men_img;        //사람

    /// <summary>
    /// Static, so every instance of this component advances the same counter; two instances in a
    /// scene would step it twice per frame.
    /// </summary>
    public static int ani_play; //현재 프레임information

    private SpriteRenderer this_SpriteRenderer;

    void Start()
    {
        // Resets the shared index, so each scene starts the animation at its first sprite.
        ani_play = 0;

        this_SpriteRenderer = GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// Advances one sprite per rendered frame, so loop speed follows the frame rate. A 4-sprite
    /// array at 60 fps repeats 15 times a second.
    /// </summary>
    void Update()
    {
        // The checks are separate ifs rather than else-ifs. Because all the names differ, at most
        // one of them runs per frame.
        if (Game_manager.player_select_name == "rabbit")
        {
            this_SpriteRenderer.sprite = rabbit_img[ani_play];
            ani_play++;
            // Wraps after the last sprite. With 6 sprites the index runs 0 to 5 and then returns
            // to 0.
            if (ani_play >= rabbit_img.Length)
            {
                ani_play = 0;
            }
        }
        // The order of checks does not match the field order, which has no effect because only one
        // name can match.
        if (Game_manager.player_select_name == "cow")
        {
            this_SpriteRenderer.sprite = cow_img[ani_play];
            ani_play++;
            if (ani_play >= cow_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "pig")
        {
            this_SpriteRenderer.sprite = pig_img[ani_play];
            ani_play++;
            if (ani_play >= pig_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "tiger")
        {
            this_SpriteRenderer.sprite = tiger_img[ani_play];
            ani_play++;
            if (ani_play >= tiger_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "lion")
        {
            this_SpriteRenderer.sprite = lion_img[ani_play];
            ani_play++;
            if (ani_play >= lion_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "fox")
        {
            this_SpriteRenderer.sprite = fox_img[ani_play];
            ani_play++;
            if (ani_play >= fox_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "chicken")
        {
            this_SpriteRenderer.sprite = chicken_img[ani_play];
            ani_play++;
            if (ani_play >= chicken_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "duck")
        {
            this_SpriteRenderer.sprite = duck_img[ani_play];
            ani_play++;
            if (ani_play >= duck_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "bear")
        {
            this_SpriteRenderer.sprite = bear_img[ani_play];
            ani_play++;
            if (ani_play >= bear_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "panda")
        {
            this_SpriteRenderer.sprite = panda_img[ani_play];
            ani_play++;
            if (ani_play >= panda_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "hippo")
        {
            this_SpriteRenderer.sprite = hippo_img[ani_play];
            ani_play++;
            if (ani_play >= hippo_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "elephant")
        {
            this_SpriteRenderer.sprite = elephant_img[ani_play];
            ani_play++;
            if (ani_play >= elephant_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "dog")
        {
            this_SpriteRenderer.sprite = dog_img[ani_play];
            ani_play++;
            if (ani_play >= dog_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "cat")
        {
            this_SpriteRenderer.sprite = cat_img[ani_play];
            ani_play++;
            if (ani_play >= cat_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "mouse")
        {
            this_SpriteRenderer.sprite = mouse_img[ani_play];
            ani_play++;
            if (ani_play >= mouse_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "chipmunk")
        {
            this_SpriteRenderer.sprite = chipmunk_img[ani_play];
            ani_play++;
            if (ani_play >= chipmunk_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "sheep")
        {
            this_SpriteRenderer.sprite = sheep_img[ani_play];
            ani_play++;
            if (ani_play >= sheep_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "deer")
        {
            this_SpriteRenderer.sprite = deer_img[ani_play];
            ani_play++;
            if (ani_play >= deer_img.Length)
            {
                ani_play = 0;
            }
        }
        if (Game_manager.player_select_name == "wildpig")
        {
            this_SpriteRenderer.sprite = wildpig_img[ani_play];
            ani_play++;
            if (ani_play >= wildpig_img.Length)
            {
                ani_play = 0;
            }
        }
        // Names are compared case-sensitively, so "Men" matches nothing and the sprite stays as it
        // was.
        if (Game_manager.player_select_name == "men")
        {
            this_SpriteRenderer.sprite = men_img[ani_play];
            ani_play++;
            if (ani_play >= men_img.Length)
            {
                ani_play = 0;
            }
        }
    }
}
