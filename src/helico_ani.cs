/*
 * Flips this object's sprite between the first two entries of helico_img on a frame counter.
 */
using UnityEngine;

public class helico_ani : MonoBehaviour {
    public Sprite[] helico_img;
    SpriteRenderer helico_SpriteRenderer;
    int ani_time;

    void Start()
    {
        ani_time = 0;
        helico_SpriteRenderer = this.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update () {
        // Counts 1–2 show sprite 0 and 4–5 show sprite 1. Counts 3 and 6 keep the current sprite,
        // and 7 resets, giving a seven-frame cycle.
        ani_time += 1;

        if (ani_time < 3)
        {
            helico_SpriteRenderer.sprite = helico_img[0];
        }
        if (ani_time > 3 && ani_time < 6)
        {
            helico_SpriteRenderer.sprite = helico_img[1];
        }
        if (ani_time > 6)
        {
            ani_time = 0;
        }
    }
}
