/*
 * Closes a reward popup and returns to the main view. Pressing shrinks the button and releasing
 * restores it. Only a release while the pointer is still over the button stops the PRIZE_LIGHT_2
 * flag, plays a click, re-enables the music source when music_on_off is 0, and starts back_main.
 * That coroutine sets Game_manager.alpha_target_full to 1, then after half a second moves both
 * popups to x = 30, turns off get_ani playback, recenters the camera and drops the target back to
 * 0. After another 0.1 s it disables the get_ani component and re-enables the pause button
 * collider.
 */
using UnityEngine;
using System.Collections;

public class btn_get_ok : MonoBehaviour
{
    bool                            mouse_in_chk;
    public GameObject               get_black_bg_obj;
    public GameObject               get_start_obj;
    SpriteRenderer                  get_black_bg_obj_SpriteRenderer;
    float                           first_x;
    float                           first_y;
    GameObject                      get_pop_obj;
    GameObject                      get_men_get_obj;

    AudioSource                     music_manager__AudioSource;
    BoxCollider2D                   btn_pause__BoxCollider2D;

    void Start ()
    {
        get_black_bg_obj_SpriteRenderer = get_black_bg_obj.GetComponent<SpriteRenderer>();
        first_x = this.transform.position.x;
        first_y = this.transform.position.y;
        get_pop_obj                 = GameObject.Find("get_pop");
        get_men_get_obj             = GameObject.Find("get_men_get");

        btn_pause__BoxCollider2D    = GameObject.Find("btn_pause").GetComponent<BoxCollider2D>();

        music_manager__AudioSource  = GameObject.Find("music_manager").GetComponent<AudioSource>();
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
        // The pressed scale 0.63 is 90% of the resting scale 0.7 that OnMouseUp restores.
        this.transform.localScale = new Vector3(0.63f,0.63f,0.63f);
    }
    void OnMouseUp()
    {
        this.transform.localScale = new Vector3(0.7f,0.7f,0.7f);

        // OnMouseUp fires even when the pointer was dragged off after the press, so the enter/exit
        // flag limits the action to releases made over the button.
        if (mouse_in_chk == true)
        {
            btn_get_zookeeper.PRIZE_LIGHT_2_men_start   = false;
            Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
            if(Game_manager.music_on_off == 0)
            {
                music_manager__AudioSource.enabled = true;
            }
            StartCoroutine(back_main());
        }
    }
    private IEnumerator back_main()
    {
        Game_manager.alpha_target_full  = 1;

        yield return new WaitForSeconds(0.5f);
        get_pop_obj.transform.position      = new Vector3(30, get_pop_obj.transform.position.y, get_pop_obj.transform.position.z);
        get_men_get_obj.transform.position  = new Vector3(30, get_men_get_obj.transform.position.y, get_men_get_obj.transform.position.z);
        // Clearing this static makes get_ani.Update put the helicopter, trap, backgrounds, light
        // and player back in their start poses on its next frame. The component is disabled only
        // after the 0.1 s wait below, so that reset gets to run first.
        get_ani.ani_on_off              = false;
        Camera.main.transform.position  = new Vector3(0,0, Camera.main.transform.position.z);
        Game_manager.alpha_target_full  = 0;
        yield return new WaitForSeconds(0.1f);

        get_start_obj.GetComponent<get_ani>().enabled = false;
        // The pause button collider is switched back on only at the end of the sequence, after the
        // popups are gone and the camera is back at the origin.
        btn_pause__BoxCollider2D.enabled = true;

    }

}
