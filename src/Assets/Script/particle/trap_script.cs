/*
 * Plays a trap animation over the player while hp_num is at least 600 and water_dead is false,
 * with sounds at fixed frames. Otherwise the counter rewinds and the trap waits 10 units to the
 * player's left.
 */
using UnityEngine;

public class trap_script : MonoBehaviour {

	public Sprite [] trap_img;
	/// <summary>
	/// The counter is static, so every trap_script instance shares and advances it.
	/// </summary>
	public static int ani_play;
	public GameObject player;
	public GameObject audio_manager_obj;

	private int voice_ran;

	private SpriteRenderer this_SpriteRenderer;

	void Start () {
		this_SpriteRenderer = GetComponent<SpriteRenderer> ();
	}

	void Update () {
		if(Game_manager.hp_num >= 600 && !Game_manager.water_dead){
			ani_play++;
			transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1.2f, transform.position.z);
			// The counter is incremented before drawing, so frames 1 to 28 play and index 29
			// holds, which needs at least 30 sprites.
			if(ani_play < 29){
				this_SpriteRenderer.sprite = trap_img [ani_play];
			}else{
				this_SpriteRenderer.sprite = trap_img [29];
			}
		}else{
			ani_play = 0;
			transform.position = new Vector3(player.transform.position.x - 10, player.transform.position.y + 1.2f, transform.position.z);
		}
		// At 20, trap_1_sound plays with one of four death voices, since Range(1,5) yields 1 to 4.
		if(ani_play == 20){
			Game_manager.audio_manager__AudioSource.PlayOneShot (Game_manager.audio_manager_audio_manager.trap_1_sound);
			voice_ran = Random.Range(1,5);
			if(voice_ran == 1){
				Game_manager.audio_manager__AudioSource.PlayOneShot (Game_manager.audio_manager_audio_manager.death_1_sound);
			}
			if(voice_ran == 2){
				Game_manager.audio_manager__AudioSource.PlayOneShot (Game_manager.audio_manager_audio_manager.death_2_sound);
			}
			if(voice_ran == 3){
				Game_manager.audio_manager__AudioSource.PlayOneShot (Game_manager.audio_manager_audio_manager.death_3_sound);
			}
			if(voice_ran == 4){
				Game_manager.audio_manager__AudioSource.PlayOneShot (Game_manager.audio_manager_audio_manager.death_4_sound);
			}
		}
		if(ani_play == 15){
			Game_manager.audio_manager__AudioSource.PlayOneShot (Game_manager.audio_manager_audio_manager.trap_2_sound);
		}
	}
}
