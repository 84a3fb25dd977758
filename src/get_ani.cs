/*
 * Plays a timed animation sequence controlled by the static ani_on_off flag. While the flag is
 * false, Update holds every piece in its start pose each frame: helicopter at x = 5 tilted 15°,
 * trap at its recorded height tilted 30°, backgrounds at x = -1, light half transparent at y =
 * -42, and player parked at x = 10. While it is true, ani_time accumulates seconds and selects
 * overlapping time windows. In them the light sinks, the trap shakes between 3.1 and 3.4 s and
 * falls with growing speed until 4.5 s, the light rises, the player appears after 5.3 s, and after
 * 5.5 s the light fades as the helicopter eases away. The helicopter and backgrounds are eased
 * toward fixed x targets on every animated frame.
 */
using UnityEngine;

public class get_ani : MonoBehaviour
{
    public GameObject               helico;
    public GameObject               trap;
    Animation                       trap_Animation;
    public GameObject               get_bg_1;
    public GameObject               get_bg_2;
    public GameObject               get_bg_3;
    public GameObject               particle;
    ParticleSystem                  particle_ParticleSystem;
    public GameObject               get_light_1;
    SpriteRenderer                  get_light_1_SpriteRenderer;
    public GameObject               get_player_obj;
    public GameObject               get_player_light_rotation;
    public static bool              ani_on_off;
    float                           ani_time;
    /// <summary>
    /// The trap's y is captured once in Start, and the idle pose puts the trap back at this height
    /// every frame.
    /// </summary>
    float                           trap_y;
    /// <summary>
    /// Fall step, reset to 0 while idle and decreased by 0.04 each frame during the drop window.
    /// </summary>
    float                           trap_y_drop;
    /// <summary>
    /// Grows more negative after 5.5 s and sets the helicopter's exit target at five times its
    /// value.
    /// </summary>
    float                           helico_out_x;

    void Start ()
    {
        // Statics keep their value across scene loads, so Start resets the flag to begin in the
        // idle pose.
        ani_on_off = false;
        get_light_1_SpriteRenderer  = get_light_1.GetComponent<SpriteRenderer>();
        particle_ParticleSystem     = particle.GetComponent<ParticleSystem>();
        trap_y                      = trap.transform.position.y;
        ani_time                    = 0;
        helico.transform.position   = new Vector3(5,helico.transform.position.y,helico.transform.position.z);
        helico.transform.rotation   = Quaternion.Euler(0,0,15);
        trap.transform.position     = new Vector3(5.1f,trap_y,trap.transform.position.z);
        trap_Animation              = trap.GetComponent<Animation>();
        get_bg_1.transform.position = new Vector3(-1,get_bg_1.transform.position.y,get_bg_1.transform.position.z);
        get_bg_2.transform.position = new Vector3(-1,get_bg_2.transform.position.y,get_bg_2.transform.position.z);
        get_bg_3.transform.position = new Vector3(-1,get_bg_3.transform.position.y,get_bg_3.transform.position.z);
    }


    void Update()
    {
        #region DEFAULT
        if (ani_on_off == false)
        {
            ani_time                    = 0;
            trap_y_drop                 = 0;
            helico_out_x                = 0;
            helico.transform.position   = new Vector3(5,helico.transform.position.y,helico.transform.position.z);
            helico.transform.rotation   = Quaternion.Euler(0,0,15);
            trap.transform.position     = new Vector3(5.12f,trap_y,trap.transform.position.z);
            trap.transform.rotation     = Quaternion.Euler(0,0,30);
            get_bg_1.transform.position = new Vector3(-1,get_bg_1.transform.position.y,get_bg_1.transform.position.z);
            get_bg_2.transform.position = new Vector3(-1,get_bg_2.transform.position.y,get_bg_2.transform.position.z);
            get_bg_3.transform.position = new Vector3(-1,get_bg_3.transform.position.y,get_bg_3.transform.position.z); 
            get_light_1_SpriteRenderer.color = new Color(1,1,1,0.5f);
            get_light_1.transform.position = new Vector3(0,-42,get_light_1.transform.position.z);
            get_player_obj.transform.position = new Vector3(10,get_player_obj.transform.position.y,get_player_obj.transform.position.z);
            trap_Animation.Stop();
        }
        #endregion

        #region ANIMATION

        if (ani_on_off == true)
        {
            // The trap clip is kept playing until 4.5 s and stopped during the 4.5 to 5 s window.
            if (ani_time < 4.5f)
                trap_Animation.Play();

            ani_time += Time.deltaTime;
            
            get_player_light_rotation.transform.Rotate(0,0,-1);
            // helico 
            if(helico.transform.rotation.z >= 0)
            {
                helico.transform.Rotate(0,0,-0.15f);
            }

            // animation -->
            if (ani_time < 3.1f)
            {
                // The Lerp moves the light a fixed fraction of its remaining distance each frame.
                // It slows as it nears y = -52 rather than arriving at a set time, and its x snaps
                // to this object's x.
                get_light_1.transform.position = new Vector3(this.transform.position.x,Mathf.Lerp(get_light_1.transform.position.y,-52,Time.deltaTime*1.5f),get_light_1.transform.position.z);
            }

            // These three 0.1 s windows shift the trap by -0.002, +0.004 and -0.002 per frame, a
            // small shake that nets out only if each window gets the same number of frames. The
            // bounds are strict, so a frame landing exactly on 3.1, 3.2, 3.3 or 3.4 falls in no
            // window.
            if (ani_time > 3.1f && ani_time < 3.2f)
            {
                trap.transform.rotation         = Quaternion.Euler(0,0,0);
                trap.transform.position         = new Vector3(trap.transform.position.x - 0.002f,trap.transform.position.y,trap.transform.position.z);
            }
            if (ani_time > 3.2f && ani_time < 3.3f)
            {
                trap.transform.rotation         = Quaternion.Euler(0,0,0);
                trap.transform.position         = new Vector3(trap.transform.position.x + 0.004f,trap.transform.position.y,trap.transform.position.z);
            }
            if (ani_time > 3.3f && ani_time < 3.4f)
            {
                trap.transform.rotation         = Quaternion.Euler(0,0,0);
                trap.transform.position         = new Vector3(trap.transform.position.x - 0.002f,trap.transform.position.y,trap.transform.position.z);
            }

            if (ani_time > 3.4f && ani_time < 4.5f)
            {
                // The step grows by 0.04 each frame and a fifth of it is added to y, so the trap
                // drops 0.008, 0.016, 0.024 units and so on over successive frames.
                trap_y_drop                     += -0.04f;
                trap.transform.position         = new Vector3(trap.transform.position.x,trap.transform.position.y + (trap_y_drop*0.2f),trap.transform.position.z);

                get_light_1_SpriteRenderer.color = new Color(1,1,1,1);
            }
            if (ani_time > 4.5f && ani_time < 5f)
            {
                trap_Animation.Stop();
                trap.transform.position         = new Vector3(trap.transform.position.x, trap.transform.position.y,trap.transform.position.z);
            }
            if (ani_time > 4.5f && ani_time < 5.3f)
            {
                // The same fractional easing as the earlier window, now pulling the light up
                // toward y = -17.
                get_light_1.transform.position = new Vector3(this.transform.position.x,Mathf.Lerp(get_light_1.transform.position.y,-17,Time.deltaTime*1f),get_light_1.transform.position.z);
            }
            if (ani_time > 5.3f)
            {
                get_player_obj.transform.position = new Vector3(0,get_player_obj.transform.position.y,get_player_obj.transform.position.z);
            }
            if (ani_time > 5.5f)
            {
                // The light's alpha eases toward 0 while the start of the drop window had set it
                // to full opacity.
                get_light_1_SpriteRenderer.color = new Color(1,1,1,Mathf.Lerp(get_light_1_SpriteRenderer.color.a,0,Time.deltaTime*2));
                helico_out_x += -0.02f;
                // The target x slides left by 0.1 units per frame. The unconditional ease toward x
                // = 0 further down runs in the same frame and pulls against it.
                helico.transform.position       = new Vector3(Mathf.Lerp(helico.transform.position.x,helico_out_x*5,Time.deltaTime*2),helico.transform.position.y,helico.transform.position.z);
            }

            // -------------------------------------------------------------------->
            helico.transform.position           = new Vector3(Mathf.Lerp(helico.transform.position.x,000,Time.deltaTime*2),helico.transform.position.y,helico.transform.position.z);

            // All three layers start at x = -1 and ease at the same rate toward 0, 0.5 and 1.3, so
            // they spread apart as they settle.
            get_bg_1.transform.position         = new Vector3(Mathf.Lerp(get_bg_1.transform.position.x, 000,Time.deltaTime*2),get_bg_1.transform.position.y,get_bg_1.transform.position.z);
            get_bg_2.transform.position         = new Vector3(Mathf.Lerp(get_bg_2.transform.position.x, .5f,Time.deltaTime*2),get_bg_2.transform.position.y,get_bg_2.transform.position.z);
            get_bg_3.transform.position         = new Vector3(Mathf.Lerp(get_bg_3.transform.position.x,1.3f,Time.deltaTime*2),get_bg_3.transform.position.y,get_bg_3.transform.position.z);
        
        }
        #endregion
    }
}
