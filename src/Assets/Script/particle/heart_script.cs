/*
 * Handles a heart pickup once it is less than 7 units above the player. Touching the player
 * disables the collider, which starts a one-shot pickup animation, and a magnet can pull the heart
 * in. At the end the heart is parked at its spawn point at z -100 and the script disables itself.
 */
using UnityEngine;

public class heart_script : MonoBehaviour {

	public GameObject player_obj;
	public Sprite[] heart_images;
	public Sprite[] heart_get_images;

	private int ani_play;
	private bool magnet_act;
	private float pos_x;
	private float pos_y;

	private SpriteRenderer this_SpriteRenderer;
	private heart_script this_heart_script;
	private CircleCollider2D this_CircleCollider2D;

	void Start () {
		pos_x = transform.position.x;
		pos_y = transform.position.y;
		ani_play = Random.Range(1, 18);

		this_SpriteRenderer = GetComponent<SpriteRenderer> ();
		this_heart_script = GetComponent<heart_script> ();
		this_CircleCollider2D = GetComponent<CircleCollider2D> ();
	}
	void Update () {
		if (player_obj.transform.position.y + 7f > transform.position.y) {
			if (this_CircleCollider2D.enabled) {
				transform.position = new Vector3(transform.position.x, transform.position.y, -7f);
				this_SpriteRenderer.sprite = heart_images [0];
			}
			if (this_CircleCollider2D.enabled == false) {
				// Contact reset ani_play to 0, so frames 1 through the last play once. At the last
				// index the counter wraps to 0, the heart is parked and the script switches off.
				if (ani_play >= heart_get_images.Length - 1) {
					ani_play = 0;
					transform.position = new Vector3(pos_x, pos_y, -100);
					magnet_act = false;
					this_heart_script.enabled = false;
				} else {
					ani_play += 1;
				}
				this_SpriteRenderer.sprite = heart_get_images [ani_play];
			}
			if (magnet_act) {
				transform.position = new Vector3 (Mathf.Lerp (transform.position.x, player_obj.transform.position.x, Time.smoothDeltaTime * 7), Mathf.Lerp (transform.position.y, player_obj.transform.position.y + 0.5f, Time.smoothDeltaTime * 12), transform.position.z);
			}
		}
		// Hearts left more than 3 units below the player stop updating.
		if (player_obj.transform.position.y - 3f > transform.position.y) {
			this_heart_script.enabled = false;
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.name == "mom"){
			this_CircleCollider2D.enabled = false;
			ani_play = 0;
			// Collecting sets the static player_ctr.heart_bool flag.
			player_ctr.heart_bool = true;
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.heart_2_sound);
		}
		if (col.gameObject.name == "magnet"){
			// The magnet pulls only once Game_manager.magnet_get is true.
			if(Game_manager.magnet_get){
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.heart_1_sound);
				magnet_act = true;
			}
		}
	}
}
