/*
 * Shows or hides a direction arrow and its guide sprite. Both sprites start invisible. They appear
 * at fixed alpha while a round is playing, fewer than 10 players are collected and the player is
 * below y 100. In every other case they fade toward zero.
 */
using UnityEngine;

public class arrow_script : MonoBehaviour {
	public GameObject player;
	public GameObject arrow;
	public GameObject head;
	public GameObject arrow_guide;

	float target_alpha;
	float xx;
	int ani_count;
	public static bool hand_view;

	private SpriteRenderer arrow_SpriteRenderer;
	private SpriteRenderer arrow_guide_SpriteRenderer;
	int ani_time;

	// Use this for initialization
	void Start () {
		target_alpha = 1;
		hand_view = false;
		arrow_SpriteRenderer = arrow.GetComponent<SpriteRenderer>();
		arrow_guide_SpriteRenderer = arrow_guide.GetComponent<SpriteRenderer>();
		// Both sprites begin fully transparent, and only Update makes them visible.
		arrow_SpriteRenderer.color = new Color (1f, 1f, 1f, 0);
		arrow_guide_SpriteRenderer.color = new Color (1f, 1f, 1f, 0);
	}
	// Update is called once per frame
	void Update () {
			if (Game_manager.player_get_num < 10 && Game_manager.game_playing == true) {
				// The arrow's z angle is recomputed each frame as the head rotation's z component
				// times 120; x and y come from the arrow's own rotation components.
				arrow.transform.rotation = Quaternion.Euler (arrow.transform.rotation.x, arrow.transform.rotation.y, head.transform.rotation.z * 120);
			if (player.transform.position.y < 100f) {
				ani_time = 0;
				arrow_SpriteRenderer.color = new Color (1f, 1f, 1f, 0.8f);
				arrow_guide_SpriteRenderer.color = new Color (1f, 1f, 1f, 0.5f);
			} else if (player.transform.position.y > 100f) {
				// Above y 100 the alpha eases toward 0 by a deltaTime-scaled fraction each frame,
				// so it fades rather than snaps. At exactly y 100 neither branch runs and the
				// alpha is left unchanged.
				arrow_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (arrow_SpriteRenderer.color.a, 0f, Time.deltaTime * 1f));
				arrow_guide_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (arrow_guide_SpriteRenderer.color.a, 0f, Time.deltaTime * 1f));
			}
			} else {
			// Outside a round, or at 10 or more players, the same fade runs five times faster.
			arrow_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (arrow_SpriteRenderer.color.a, 0f, Time.deltaTime * 5f));
			arrow_guide_SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (arrow_guide_SpriteRenderer.color.a, 0f, Time.deltaTime * 5f));
			}
	}

}
