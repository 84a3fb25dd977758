/*
 * Cycles a ground trap back and forth through its sprite frames while Game_manager.hp_num is below
 * 600, with its collider enabled only on frames 31 to 43. Once hp_num reaches 600 the collider is
 * switched off every frame. Start disables the script, so Update runs only after it is enabled
 * again from outside.
 */
using UnityEngine;

public class trap_land_script : MonoBehaviour
{
    public Sprite[]             trap_img;
    public bool                 trap_bool;
    int                         ani_img;
    int                         ani_play;
    BoxCollider2D               trap_land_BoxCollider2D;
    SpriteRenderer              trap_land_SpriteRenderer;
    trap_land_script            this_trap_land_script;

    void Start ()
    {
        this_trap_land_script = this.GetComponent<trap_land_script>();
        ani_play = 1;
        trap_land_BoxCollider2D = this.GetComponent<BoxCollider2D>();
        trap_land_SpriteRenderer = this.GetComponent<SpriteRenderer>();
        if (trap_bool == true)
        {
            // trap_bool makes the cycle start at the top frame 44, which is the opposite phase
            // from traps starting at 0.
            ani_img = 44;
        }
        if (trap_bool == false)
        {
            ani_img = 0;
        }

        this_trap_land_script.enabled = false;
    }
    void Update()
    {   
        if (Game_manager.hp_num < 600)
        {   
            // The counter turns only after passing 0 or 44, so it bounces from -1 to 45. Those end
            // values are drawn only if they fall inside trap_img. At exactly 30 and 44 neither
            // collider branch matches, so the collider keeps its previous state.
            ani_img += ani_play;
            if ((ani_img > 30) && (ani_img < 44))
            {
                trap_land_BoxCollider2D.enabled = true;
            }

            if (ani_img < 30)
            {
                trap_land_BoxCollider2D.enabled = false;
            }
            if (ani_img < 0)
            {
                ani_play = 1;
            }
            if (ani_img > 44)
            {
                ani_play = -1;
            }

            if ((ani_img >= 0) && (ani_img < trap_img.Length))
            {
                trap_land_SpriteRenderer.sprite = trap_img[ani_img];
            }
        }

        if (Game_manager.hp_num >= 600)
        {
            trap_land_BoxCollider2D.enabled = false;
        }  
    }
}
