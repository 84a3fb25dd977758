/*
 * Makes this object's sprite fully transparent when the scene starts.
 */
using UnityEngine;

public class magnet_script : MonoBehaviour {

	private int ani_play;
	public Sprite[] magnet_img;


	void Start () {
		GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
	}
	
}
