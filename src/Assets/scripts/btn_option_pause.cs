/*
 * Swaps its own sprite by game state. It shows btn_img[1] while a round is playing and btn_img[0]
 * once play stops with the player below y 0; otherwise it keeps the last sprite.
 */
using UnityEngine;

public class btn_option_pause : MonoBehaviour {
	public Sprite[] btn_img;
	public GameObject player_obj;
	private SpriteRenderer this_SpriteRenderer;
	// Use this for initialization
	void Start () {
		this_SpriteRenderer = GetComponent<SpriteRenderer> ();
		this_SpriteRenderer.sprite = btn_img [0];
	}
	
	// Update is called once per frame
	void Update () {
		if (Game_manager.game_playing == true) {
			this_SpriteRenderer.sprite = btn_img [1];
		}
		if (Game_manager.game_playing == false) {
			if (player_obj.transform.position.y < 0f) {
				this_SpriteRenderer.sprite = btn_img [0];
			}
		}
	}
}
