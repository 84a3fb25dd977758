/*
 * Plays one_alert_img as a looping animation, one sprite per frame. With 4 sprites the indices run
 * 1, 2, 3, 0, 1, so the first frame drawn is index 1.
 */
using UnityEngine;

public class one_alert : MonoBehaviour {
	
	public Sprite[] one_alert_img;

	private SpriteRenderer this_SpriteRenderer;
	private one_alert this_onealert;
	
	private int ani_count = 0;

	void Start () {
		
		this_SpriteRenderer = GetComponent<SpriteRenderer>();
		this_onealert = GetComponent<one_alert>();
	}

	void Update () {
		
		if(ani_count >= this_onealert.one_alert_img.Length - 1)
		{
			ani_count = 0;
		}
		else
		{
			ani_count += 1;
		}
		
		this_SpriteRenderer.sprite = this_onealert.one_alert_img[ani_count];
	}
}
