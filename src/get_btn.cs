/*
 * Handles a press-and-release button. Pressing shrinks it, and releasing restores its size. If the
 * pointer is still over it on release, it moves one of two scene popups into view below the camera
 * and plays a click, picking the popup by whether the shared coin count is at least 1000.
 */
using UnityEngine;

public class get_btn : MonoBehaviour {
    /// <summary>
    /// Set and cleared by the enter and exit callbacks, so a release only counts while the pointer
    /// is over this collider.
    /// </summary>
    private bool mouse_in_chk;
    private GameObject get_pop_obj;
    private GameObject get_no_coin_obj;

    // Use this for initialization
    void Start()
    {
        get_pop_obj = GameObject.Find("get_pop");
        get_no_coin_obj = GameObject.Find("get_no_coin");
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
        this.transform.localScale = new Vector3(0.41f, 0.41f, 0.41f);
    }

    void OnMouseUp()
    {
        this.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);

        if (mouse_in_chk)
        {
            if (Game_manager.game_coin >= 1000)
            {
                get_pop_obj.transform.position = new Vector3(-2, Camera.main.transform.position.y - 2.2f, get_pop_obj.transform.position.z);
                Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
            }
            else
            {
                get_no_coin_obj.transform.position = new Vector3(-2, Camera.main.transform.position.y - 2.2f, get_no_coin_obj.transform.position.z);
                Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
            }
        }
    }
}
