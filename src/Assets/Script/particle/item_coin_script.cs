/*
 * Handles a coin that starts disabled and is switched on when a trigger named btn_ctr_game_manager
 * reaches it. This works because Unity still sends trigger messages to disabled behaviours. Once
 * enabled, the coin spins within 10 units of the player. On contact it adds to the shared coin
 * counter and plays a shrinking pickup animation. It then parks at its spawn point and disables
 * itself again.
 */
using UnityEngine;

public class item_coin_script : MonoBehaviour {

	public GameObject player_obj;
	public Sprite [] coin_images;
	public Sprite [] coin_get_images;

	private int ani_play;
	private bool magnet_act;
	private SpriteRenderer this_SpriteRenderer;
	private item_coin_script this_item_coin_script;
	private CircleCollider2D this_CircleCollider2D;

	private float pos_x;
	private float pos_y;

	void Start () {
		pos_x = transform.position.x;
		pos_y = transform.position.y;
		ani_play = Random.Range(1, 18);
		this_CircleCollider2D = GetComponent<CircleCollider2D> ();
		this_SpriteRenderer = GetComponent<SpriteRenderer> ();
		this_item_coin_script = GetComponent<item_coin_script> ();
		// Update does nothing until OnTriggerEnter2D sees btn_ctr_game_manager.
		this_item_coin_script.enabled = false;
	}
	void Update () {
		if(player_obj.transform.position.y + 10f > transform.position.y){
			if (this_CircleCollider2D.enabled) {
				transform.position = new Vector3 (transform.position.x, transform.position.y, -7);
				transform.localScale = new Vector3 (0.5f,0.5f,0.5f);
				// The idle spin loops through coin_images from a random start frame of 1 to 17.
				if (ani_play >= coin_images.Length - 1) {
					ani_play = 0;
				} else {
					ani_play += 1;
				}
				this_SpriteRenderer.sprite = coin_images [ani_play];
			}
			if (this_CircleCollider2D.enabled == false) {
				if (ani_play >= coin_get_images.Length - 1) {
					ani_play = 0;
					// The collider stays off after parking, so the coin cannot be collected again.
					transform.position = new Vector3(pos_x, pos_y, -100);
					magnet_act = false;
					this_item_coin_script.enabled = false;
				} else {
					ani_play += 1;
					transform.localScale = new Vector3 (0.4f,0.4f,0.4f);
				}
				this_SpriteRenderer.sprite = coin_get_images [ani_play];
			}
			if (magnet_act) {
				transform.position = new Vector3 (Mathf.Lerp (transform.position.x, player_obj.transform.position.x, Time.smoothDeltaTime *7), Mathf.Lerp (transform.position.y, player_obj.transform.position.y + 0.2f, Time.smoothDeltaTime * 12), transform.position.z);
			}
		}
		if (player_obj.transform.position.y - 3f > transform.position.y) {
			this_item_coin_script.enabled = false;
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.name == "mom"){
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.coin_2_sound);
			ani_play = 0;
			// The counter saturates at 9999: 9998 becomes 9999, and 9999 or more is set to 9999.
			if (Game_manager.game_coin >= 9999) {
				Game_manager.game_coin = 9999;
			} else {
				Game_manager.game_coin += 1;
			}
			this_CircleCollider2D.enabled = false;
		}
		if (col.gameObject.name == "magnet"){
			if(Game_manager.magnet_get){
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.coin_1_sound);
				magnet_act = true;
			}
		}
		if (col.gameObject.name == "btn_ctr_game_manager") {
			this_item_coin_script.enabled = true;
		}
	}
}
