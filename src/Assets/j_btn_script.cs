/*
 * Fades a button sprite and its background by alpha while player_get_num is below 10 and a game is
 * playing, and otherwise leaves them alone. When hp_num is below 600, both fade out once mom_obj
 * rises above y 100. Otherwise the background stays at 0.7 and the button shows only while the
 * pointer is above the bottom fifth of the screen. At 600 or more, both fade out.
 */
using UnityEngine;

public class j_btn_script : MonoBehaviour {

	public GameObject j_btn;
	public GameObject j_bg;
	private float x_pos;
	private SpriteRenderer j_bg_SpriteRenderer;
	private SpriteRenderer j_btn_SpriteRenderer;

	public GameObject mom_obj;

	void Start () {

		j_bg_SpriteRenderer = j_bg.GetComponent<SpriteRenderer> ();
		j_btn_SpriteRenderer = j_btn.GetComponent<SpriteRenderer> ();
	
	}

	void Update () {

		if (Game_manager.player_get_num < 10 && Game_manager.game_playing == true) {

			if (Game_manager.hp_num < 600) {

				if (mom_obj.transform.position.y > 100.0f && Game_manager.game_playing == true) {

					// Each Lerp moves alpha a share of the remaining gap per frame. For example,
					// deltaTime 0.02 with factor 5 closes 10 percent, so fades ease out. Every
					// assignment also resets the colour to white.
					j_btn_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (j_btn_SpriteRenderer.color.a, 0f, Time.deltaTime * 1f));
					j_bg_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (j_bg_SpriteRenderer.color.a, 0f, Time.deltaTime * 1f));					
				} else {

					if (Input.mousePosition.y > Screen.height * 0.2f) {
						j_btn_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (j_btn_SpriteRenderer.color.a, 1f, Time.deltaTime * 5f));
						
					} else {
						j_btn_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (j_btn_SpriteRenderer.color.a, 0f, Time.deltaTime * 5f));
					
					}

					j_bg_SpriteRenderer.color = new Color (1f, 1f, 1f, 0.7f);


				}
		} else {

				j_btn_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (j_btn_SpriteRenderer.color.a, 0f, Time.deltaTime * 5f));
				j_bg_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (j_bg_SpriteRenderer.color.a, 0f, Time.deltaTime * 5f));
			}
		}
	
	}
}
