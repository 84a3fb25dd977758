/*
 * Plays the coin-reward box animation while the static unity_ads_chk.earn_coin_start flag is set.
 * Each frame it shows the sprite, plays the box and lock animations and advances through ani_img.
 * At frame 50 it clears the flag itself, and the else branch then hides the sprite, stops both
 * animations and resets the counter. The light object spins one degree per frame regardless of the
 * flag.
 */
using UnityEngine;

public class coin_earn : MonoBehaviour
{
    
    int                     ani_num;
    public Sprite[]         ani_img;
    public GameObject       box_open;
    public GameObject       box_open_lock;
    public GameObject       coin_earn_light;
    private SpriteRenderer  this_SpriteRenderer;
    private Animation       box_open_Animation;
    private Animation       box_open_lock_Animation;
	void Start ()
    {
        this_SpriteRenderer         = this.GetComponent<SpriteRenderer>();
        box_open_Animation          = box_open.GetComponent<Animation>();
        box_open_lock_Animation     = box_open_lock.GetComponent<Animation>();
	}
    void Update ()
    {
        coin_earn_light.transform.Rotate(0,0,-1);

        if (unity_ads_chk.earn_coin_start == true)
        {
            box_open_Animation.Play();
            box_open_lock_Animation.Play();

            this_SpriteRenderer.color = new Color(1, 1, 1, 1);
            // The counter is incremented before it is used as an index, so frames 1 to 49 of
            // ani_img are shown and element 0 is skipped. The array needs at least 50 sprites.
            ani_num += 1;

            if(ani_num < 50)
            {
                this_SpriteRenderer.sprite = ani_img[ani_num];
            }
            if(ani_num >= 50)
            {
                unity_ads_chk.earn_coin_start = false;
            }
        }
        else
        {
            ani_num = 0;
            this_SpriteRenderer.color = new Color(0, 0, 0, 0);
            box_open_Animation.Stop();
            box_open_lock_Animation.Stop();
        }
    }
}
