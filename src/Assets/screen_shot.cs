/*
 * Works as a press-and-release button that shows a photo frame and then shares a cropped
 * screenshot. On release, if the pointer is still over the button, it sets up the frame's sprites
 * and starts frame_out, which raises Game_manager.pic_frame_chk for two seconds. It then calls
 * ButtonShare. Update slides the frame panel toward the camera while that flag is set and away
 * otherwise. ShareScreenshot waits one second so the panel is in view before it reads pixels, and
 * isProcessing blocks a second share while one is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class screen_shot : MonoBehaviour
{
    /// <summary>
    /// Tracks whether the pointer is over this collider. A release outside the button only plays
    /// the sound and restores the scale.
    /// </summary>
    private bool mouse_in_chk;

    /// <summary>
    /// Set in the inspector; "end_screenshot" selects the smaller pair of scales.
    /// </summary>
    public string btn_name;

    private GameObject pic_screen_obj;
    private GameObject mom_obj;

    private SpriteRenderer pic_frame_bg_SpriteRenderer;
    private SpriteRenderer player_pic_body_SpriteRenderer;
    private SpriteRenderer player_pic_face_SpriteRenderer;

    private get_player_random player_pic_body_get_player_random;
    private get_player_random player_pic_face_get_player_random;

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
        // The button shrinks slightly while pressed: from 0.4 to 0.35 for end_screenshot and from
        // 0.7 to 0.63 otherwise.
        if (btn_name == "end_screenshot")
        {
            transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
        }
        else
        {
            transform.localScale = new Vector3(0.63f, 0.63f, 0.63f);
        }
    }

    void OnMouseUp()
    {
        Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
        if (btn_name == "end_screenshot")
        {
            transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
        }
        else
        {
            transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }

        if (mouse_in_chk)
        {
            // When mom is below y 0, the frame and player sprites are made transparent. Otherwise
            // they are shown, using the body and face sprites picked by
            // Game_manager.player_select_name_num.
            if (mom_obj.transform.position.y < 0)
            {
                pic_frame_bg_SpriteRenderer.color = new Color(0, 0, 0, 0);
                player_pic_body_SpriteRenderer.color = new Color(0, 0, 0, 0);
                player_pic_face_SpriteRenderer.color = new Color(0, 0, 0, 0);
            }
            else
            {
                pic_frame_bg_SpriteRenderer.color = new Color(1, 1, 1, 1);
                player_pic_body_SpriteRenderer.color = new Color(1, 1, 1, 1);
                player_pic_face_SpriteRenderer.color = new Color(1, 1, 1, 1);

                player_pic_body_SpriteRenderer.sprite = player_pic_body_get_player_random.get_player_img[Game_manager.player_select_name_num];
                player_pic_face_SpriteRenderer.sprite = player_pic_face_get_player_random.get_player_img[Game_manager.player_select_name_num];
            }
            StartCoroutine(frame_out());
            // The panel jumps to 10 above the camera, so Update's lerp slides it down into view.
            pic_screen_obj.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 10, pic_screen_obj.transform.position.z);
            
            ButtonShare();
        }

    }

    /// <summary>
    /// Finds the frame objects by name once. They must exist in the scene when this component
    /// starts.
    /// </summary>
    void Start()
    {
        pic_screen_obj = GameObject.Find("pic_screen");
        mom_obj = GameObject.Find("mom");

        pic_frame_bg_SpriteRenderer = GameObject.Find("pic_frame_bg").GetComponent<SpriteRenderer>();
        player_pic_body_SpriteRenderer = GameObject.Find("player_pic_body").GetComponent<SpriteRenderer>();
        player_pic_face_SpriteRenderer = GameObject.Find("player_pic_face").GetComponent<SpriteRenderer>();

        player_pic_body_get_player_random = GameObject.Find("player_pic_body").GetComponent<get_player_random>();
        player_pic_face_get_player_random = GameObject.Find("player_pic_face").GetComponent<get_player_random>();
    }

    void Update()
    {
        // Each frame closes Time.deltaTime * 5 of the gap, about 8% at 60 fps, so the panel covers
        // over 99% of the distance within the one-second wait before capture. Both the target
        // height and the scale depend on mom's y.
        if (Game_manager.pic_frame_chk)
        {
            if (mom_obj.transform.position.y < 0)
            {
                pic_screen_obj.transform.localScale = new Vector3(0.47f, 0.47f, 0.47f);
                pic_screen_obj.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Lerp(pic_screen_obj.transform.position.y, Camera.main.transform.position.y + 1.7f, Time.deltaTime * 5), pic_screen_obj.transform.position.z);
            }
            else
            {
                pic_screen_obj.transform.localScale = new Vector3(0.37f, 0.37f, 0.37f);
                pic_screen_obj.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Lerp(pic_screen_obj.transform.position.y, Camera.main.transform.position.y + 1.342f, Time.deltaTime * 5), pic_screen_obj.transform.position.z);
            }

        }
        else
        {
            pic_screen_obj.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Lerp(pic_screen_obj.transform.position.y, Camera.main.transform.position.y + 10, Time.deltaTime * 5), pic_screen_obj.transform.position.z);
        }

    }

    IEnumerator frame_out()
    {
        // Keeps the frame shown for two seconds and then lets Update slide it away.
        Game_manager.pic_frame_chk = true;
        yield return new WaitForSeconds(2f);
        Game_manager.pic_frame_chk = false;
    }

    /// <summary>
    /// True from the start of ShareScreenshot until it ends or fails. OnDisable also clears it,
    /// because deactivating the object stops its coroutines before they reset it.
    /// </summary>
    private bool isProcessing;       
    private string message;          // 공유 때 보낼 글
    private int shot_height;
    private int shot_width;

    void OnDisable()
    {
        isProcessing = false;
    }

    public void ButtonShare()
    {
        // Languages 1 to 6 each pick a share text. Any other value keeps the previous message,
        // which is null before the first match.
        if (Game_manager.sysLanguage == 1)
        {
            message = "Africa – Get out of zoo!";
        }
        if(Game_manager.sysLanguage == 2)
        {
            message = "아프리카 - 동물원을 탈출하라!";
        }
        if (Game_manager.sysLanguage == 3)
        {
            message = "アフリカ - 動物園を脱出せよ!";
        }
        if (Game_manager.sysLanguage == 4)
        {
            message = "非洲 - 逃出出动物园吧!";
        }
        if (Game_manager.sysLanguage == 5)
        {
            message = "非洲 - 逃出出動物園吧!";
        }
        if (Game_manager.sysLanguage == 6)
        {
            message = "Африка – Побег из зоопарка!";
        }
        
        // A share that is already running is not restarted, but the message is still updated.
        if (!isProcessing)
        {
            StartCoroutine(ShareScreenshot());
        }
    }

    public IEnumerator ShareScreenshot()
    {     
        isProcessing = true;
        // The one-second wait lets the frame slide in, and WaitForEndOfFrame makes ReadPixels read
        // the finished frame.
        yield return new WaitForSeconds(1f);
        yield return new WaitForEndOfFrame();
        
        // On a 1080×1920 screen the crop is round(874.8) = 875 wide and round(1094.4) = 1094 high.
        shot_height = Mathf.RoundToInt(Screen.height * 0.57f);
        shot_width = Mathf.RoundToInt(Screen.width * 0.81f);
        Texture2D screenTexture = new Texture2D(shot_width, shot_height, TextureFormat.RGB24, true);

        // Screen coordinates start at the bottom left, so the crop begins 10% in from the left
        // edge and 36.5% up from the bottom.
        screenTexture.ReadPixels(new Rect(Screen.width * 0.1f, Screen.height * 0.365f, Screen.width * 0.81f, shot_height), 0, 0);
        screenTexture.Apply();
        byte[] dataToSave = screenTexture.EncodeToPNG();
        // Destroyed right after encoding so that no texture is left behind after each share.
        Destroy(screenTexture);

        string destination = Path.Combine("mnt/sdcard/Pictures/Screenshots/", "Africa_Screenshot.png");
        try
        {
            File.WriteAllBytes(destination, dataToSave);
        }
        catch
        {
            // On a write failure, isProcessing is cleared before the exception is rethrown, so
            // later shares are not blocked.
            isProcessing = false;
            throw;
        }

        // The Android share intent is built only outside the editor, through the JNI wrapper
        // classes. It carries the PNG as a file URI, a link as the text and the language message
        // as the subject.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + Path.GetFullPath(destination));
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), ("https://play.google.com/store/apps/details?id=com.TALVOTO.Africa"));
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), string.Empty + message);
            // This second setType replaces text/plain, so the intent is sent with the type
            // image/png.
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            // Hands the intent to the system from the current Unity activity.
            currentActivity.Call("startActivity", intentObject);
        }

        // Reached only after the write succeeds, allowing the next share.
        isProcessing = false;
    }
}
