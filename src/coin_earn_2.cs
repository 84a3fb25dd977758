/*
 * Runs the same flag-driven sprite sequence as coin_earn, but over 30 frames and without box
 * animations. Because it clears the shared flag at frame 30, it also ends coin_earn's 50-frame
 * sequence early.
 */
using UnityEngine;

public class coin_earn_2 : MonoBehaviour
{
    
    int                     ani_num;
    public Sprite[]         ani_img;
    private SpriteRenderer  this_SpriteRenderer;
	void Start ()
    {
        this_SpriteRenderer = this.GetComponent<SpriteRenderer>();
    }
    void Update ()
    {
        if (unity_ads_chk.earn_coin_start == true)
        {
            this_SpriteRenderer.color = new Color(1, 1, 1, 1);
            // Frames 1 to 29 of ani_img are shown, so the array needs at least 30 sprites.
            ani_num += 1;

            if(ani_num < 30)
            {
                this_SpriteRenderer.sprite = ani_img[ani_num];
            }
            if(ani_num >= 30)
            {
                unity_ads_chk.earn_coin_start = false;
            }
        }
        else
        {
            ani_num = 0;
            this_SpriteRenderer.color = new Color(0, 0, 0, 0);
        }
    }
}
