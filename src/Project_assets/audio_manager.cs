/*
 * Plays repeating sounds from per-frame counters: one draft clip whenever another script raises
 * smoke_sound_play, and a footstep clip every 19 frames while the game is playing with hp_num
 * under 600. Clips are read through Game_manager.audio_manager_audio_manager and played with
 * PlayOneShot on Game_manager.audio_manager__AudioSource, the same path the button scripts use.
 */
using UnityEngine;
using UnityEngine.UI;

public class audio_manager : MonoBehaviour {
	
	public GameObject	player;
	/// <summary>
	/// Footstep surface set by other scripts: 1 plays run_land_sound, 2 plays run_wood_sound, and
	/// any other value plays nothing; Start resets it to 1.
	/// </summary>
	public static int	foot_sound;
	
	public AudioClip	btn_click_sound;
	public AudioClip	pop_open_sound;
	public AudioClip	pop_close_sound;
	public AudioClip	coin_1_sound;
	public AudioClip	coin_2_sound;
	public AudioClip	crash_1_sound;
	public AudioClip	crash_2_sound;
	public AudioClip	water_1_sound;
	public AudioClip	water_2_sound;
	public AudioClip	heart_1_sound;
	public AudioClip	heart_2_sound;
	public AudioClip	death_1_sound;
	public AudioClip	death_2_sound;
	public AudioClip	death_3_sound;
	public AudioClip	death_4_sound;
	public AudioClip	trap_1_sound;
	public AudioClip	trap_2_sound;
	
	public AudioClip	go_sound;
	public AudioClip	go_voice_sound;
	public AudioClip	go_re_voice_sound_1;
	public AudioClip	go_re_voice_sound_2;
	public AudioClip	go_re_voice_sound_3;
	
	public AudioClip	draft_sound;
	public AudioClip	run_land_sound;
	public AudioClip	run_wood_sound;
	public AudioClip	new_record_sound;
	public AudioClip	helico_sound;
	
	public AudioClip	drap_trap_sound;
	public AudioClip	get_player_sound;
	public AudioClip	get_500_sound;
	public AudioClip	get_500_coin_sound;
	
	private int		run_sound_count;
	
	public static bool	smoke_sound_play;
	private int			smoke_sound_count;
	
	// Use this for initialization
	void Start () {
		foot_sound = 1;
	}
	
	void Update () {
		if (smoke_sound_play) {
			// The count makes the clip play only on the first frame of a request; the check below
			// clears the flag once the count passes 5, so a new request is taken after six frames.
			smoke_sound_count++;
			if ( smoke_sound_count == 1 ) {
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.draft_sound);
			}
		}
		if (smoke_sound_count > 5 ) {
			smoke_sound_count = 0;
			smoke_sound_play = false;
		}
		
		
		if ( Game_manager.hp_num < 600.0f && Game_manager.game_playing ) {
			// Counts even when foot_sound is neither 1 nor 2; for 1 or 2 the clip plays when the
			// count reaches 19 (19 > 18), then the count restarts.
			run_sound_count++;
			if ( foot_sound == 1 && run_sound_count > 18 ) {
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.run_land_sound);
				run_sound_count = 0;
			}
			if ( foot_sound == 2 && run_sound_count > 18 ) {
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.run_wood_sound);
				run_sound_count = 0;
			}
		}
	}
}
