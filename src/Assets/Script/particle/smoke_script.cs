/*
 * Plays a smoke sprite sequence once at half opacity. The object is destroyed when it is over 5
 * units below or 1 unit above the player.
 */
using UnityEngine;

public class smoke_script : MonoBehaviour {

	public GameObject player_obj;
	public Sprite [] smoke_sprite;

	private int ani_play;
	private SpriteRenderer this_SpriteRenderer;
				
	void Start () {
		ani_play = 1;
		this_SpriteRenderer = GetComponent<SpriteRenderer> ();
		this_SpriteRenderer.color = new Color (1f, 1f, 1f, 0.5f);
	}
	void Update () {
		// After the last frame the smoke moves to z -100 and keeps showing that frame.
		if (ani_play >= smoke_sprite.Length - 1) {
			transform.position = new Vector3(transform.position.x, transform.position.y, -100f);
		} else {
			ani_play += 1;
		}
		this_SpriteRenderer.sprite = smoke_sprite [ani_play];
		if (transform.position.y < player_obj.transform.position.y - 5f) {
			Destroy (gameObject);
		}
		if (transform.position.y > player_obj.transform.position.y + 1 ) {
			Destroy (gameObject);
		}
	}
}
