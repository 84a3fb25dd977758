/*
 * While Game_manager.water_dead is set, the water follows player_head and steps through water_img
 * up to index 44, so it needs at least 45 sprites. Clearing the flag rewinds the counter to 0.
 */
using UnityEngine;

public class water_script : MonoBehaviour {

	private int ani_play;
	public Sprite [] water_img;
	public GameObject player_head;
	private SpriteRenderer this_SpriteRenderer;

	void Start () {
		this_SpriteRenderer = GetComponent<SpriteRenderer> ();
	}

	void Update () {
		if(Game_manager.water_dead){
			
			transform.position = new Vector3 (player_head.transform.position.x, player_head.transform.position.y, transform.position.z);
			if(ani_play < 44){
				ani_play++;
				this_SpriteRenderer.sprite = water_img [ani_play];
			}else{
				this_SpriteRenderer.sprite = water_img [43];
			}
		}else{
			ani_play = 0;
		}
	}
}
