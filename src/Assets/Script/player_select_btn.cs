/*
 * Handles taps on the buttons of a scrolling character-selection list, telling a tap from a scroll
 * drag by how far the shared select_scroll offset moved between press and release. Press and drag
 * write select_scroll's drag fields so the list follows the pointer. On release, a tap on an owned
 * character writes its index, stats and name into Game_manager and raises
 * select_scroll.select_pop_up. A tap on the locked "men" button shows a purchase or no-coin popup
 * instead, and "random" draws one owned character.
 */
using UnityEngine;
using System.Collections;

public class player_select_btn : MonoBehaviour {

	/// <summary>
	/// Compared against the same lowercase names that Game_manager.player_select_name holds; "men"
	/// and "random" get extra handling below.
	/// </summary>
	public string btn_name;
	public Sprite[] btn_img;
	
	/// <summary>
	/// Scroll offset captured at press time; OnMouseUp compares against it to decide tap versus
	/// drag.
	/// </summary>
	private float btn_click_chk;
	/// <summary>
	/// Set by a successful pick; nothing in this class sets it back to false, so it stays true for
	/// this button afterwards.
	/// </summary>
	private bool chk_get;
	
	private int player_random_int;
	private int player_random_int_max;
	/// <summary>
	/// Candidate names for the random draw, with a placeholder at index 0; rebuilt on each random
	/// tap and cleared right after.
	/// </summary>
	private ArrayList player_random_array = new ArrayList ();

    void Start () {
	
	}
	
	void OnMouseDown () {
		
		btn_click_chk = select_scroll.drag_move_y;
		select_scroll.scroll_mouse_down = true;
		// Chosen so that OnMouseDrag's formula gives back the current offset at this pointer
		// position, so the list does not jump; pointer y is halved, so the list moves half as far
		// as the pointer. Example: offset 300 at mouse y 400 gives drag_point_y 100, and dragging
		// to y 440 yields offset 320.
		select_scroll.drag_point_y = select_scroll.drag_move_y - Input.mousePosition.y/2;
		
	}	
	
	void OnMouseDrag () {
		select_scroll.drag_move_y = select_scroll.drag_point_y + Input.mousePosition.y/2;
	}
    void OnMouseUp() {		
		// A release counts as a tap only when the offset moved strictly less than 5 either way:
		// pressed at 100 and released at 104.9 is a tap, while 105 is a drag and selects nothing.
		bool click_chk = (select_scroll.drag_move_y - btn_click_chk) < 5 && (select_scroll.drag_move_y - btn_click_chk) > -5;
		// Each owned character sets its index (lion 0 through men 19, the same order as the sprite
		// lookup in player_pop_view) plus speed and physical ratings from 1 to 5, which
		// pop_star_skill_script shows as pips. A tap on an unowned character does nothing.
		if(btn_name == "lion" && Game_manager.lion_get && click_chk){
			Game_manager.player_select_name_num = 0;
			chk_get = true;
            Game_manager.star_speed = 4;
            Game_manager.star_physical = 4;
        }
		if(btn_name == "tiger" && Game_manager.tiger_get && click_chk){
			Game_manager.player_select_name_num = 1;
			chk_get = true;
            Game_manager.star_speed = 5;
            Game_manager.star_physical = 3;
        }	
		if(btn_name == "bear" && Game_manager.bear_get && click_chk){
			Game_manager.player_select_name_num = 2;
			chk_get = true;
            Game_manager.star_speed = 1;
            Game_manager.star_physical = 5;
        }	
		if(btn_name == "panda" && Game_manager.panda_get && click_chk){
			Game_manager.player_select_name_num = 3;
			chk_get = true;
            Game_manager.star_speed = 3;
            Game_manager.star_physical = 4;            
        }	
		if(btn_name == "hippo" && Game_manager.hippo_get && click_chk){
			Game_manager.player_select_name_num = 4;
			chk_get = true;
            Game_manager.star_speed = 1;
            Game_manager.star_physical = 3;
        }	
		if(btn_name == "elephant" && Game_manager.elephant_get && click_chk){
			Game_manager.player_select_name_num = 5;
			chk_get = true;
            Game_manager.star_speed = 2;
            Game_manager.star_physical = 5;
        }	
		if(btn_name == "dog" && Game_manager.dog_get && click_chk){
			Game_manager.player_select_name_num = 6;
			chk_get = true;
            Game_manager.star_speed = 1;
            Game_manager.star_physical = 2;
        }	
		if(btn_name == "cat" && Game_manager.cat_get && click_chk){
			Game_manager.player_select_name_num = 7;
			chk_get = true;
            Game_manager.star_speed = 2;
            Game_manager.star_physical = 1;
        }	
		if(btn_name == "fox" && Game_manager.fox_get && click_chk){
			Game_manager.player_select_name_num = 8;
			chk_get = true;
            Game_manager.star_speed = 4;
            Game_manager.star_physical = 2;
        }	
		if(btn_name == "chicken" && Game_manager.chicken_get && click_chk){
			Game_manager.player_select_name_num = 9;
			chk_get = true;
            Game_manager.star_speed = 2;
            Game_manager.star_physical = 1;
        }	        
		if(btn_name == "duck" && Game_manager.duck_get && click_chk){
			Game_manager.player_select_name_num = 10;
			chk_get = true;
            Game_manager.star_speed = 2;
            Game_manager.star_physical = 2;
        }	
		if(btn_name == "mouse" && Game_manager.mouse_get && click_chk){
			Game_manager.player_select_name_num = 11;
			chk_get = true;
            Game_manager.star_speed = 2;
            Game_manager.star_physical = 1;
        }	
		if(btn_name == "chipmunk" && Game_manager.chipmunk_get && click_chk){
			Game_manager.player_select_name_num = 12;
			chk_get = true;
            Game_manager.star_speed = 3;
            Game_manager.star_physical = 1;
        }	
		if(btn_name == "rabbit" && Game_manager.rabbit_get && click_chk){
			Game_manager.player_select_name_num = 13;
			chk_get = true;
            Game_manager.star_speed = 4;
            Game_manager.star_physical = 1;
        }	
		if(btn_name == "cow" && Game_manager.cow_get && click_chk){
			Game_manager.player_select_name_num = 14;
			chk_get = true;
            Game_manager.star_speed = 2;
            Game_manager.star_physical = 3;
        }	
		if(btn_name == "pig" && Game_manager.pig_get && click_chk){
			Game_manager.player_select_name_num = 15;
			chk_get = true;
            Game_manager.star_speed = 1;
            Game_manager.star_physical = 2;
        }	
		if(btn_name == "sheep" && Game_manager.sheep_get && click_chk){
			Game_manager.player_select_name_num = 16;
			chk_get = true;
            Game_manager.star_speed = 2;
            Game_manager.star_physical = 2;
        }	
		if(btn_name == "deer" && Game_manager.deer_get && click_chk){
			Game_manager.player_select_name_num = 17;
			chk_get = true;
            Game_manager.star_speed = 3;
            Game_manager.star_physical = 3;
        }	
		if(btn_name == "wildpig" && Game_manager.wildpig_get && click_chk){
			Game_manager.player_select_name_num = 18;
			chk_get = true;
            Game_manager.star_speed = 3;
            Game_manager.star_physical = 2;
        }	
		if(btn_name == "men" && Game_manager.men_get && click_chk){
			Game_manager.player_select_name_num = 19;
			chk_get = true;
            Game_manager.star_speed = 5;
            Game_manager.star_physical = 5;
        }
	
		// For the locked "men" button, at least 5000 coins brings up the purchase popup, and fewer
		// brings up the no-coin popup. This branch does not set chk_get, so the selection popup
		// stays closed.
		if(btn_name == "men" && !Game_manager.men_get){

			if (Game_manager.game_coin >= 5000 && click_chk){
				// Popups go to x -2 and 2.2 units below the camera's y, keeping their own z, so
				// they appear on screen however far the list has scrolled. Both are found by
				// object name, so the scene must contain objects with these names.
				GameObject.Find("get_zookeeper_pop").transform.position = new Vector3(-2f,Camera.main.transform.position.y - 2.2f,GameObject.Find("get_zookeeper_pop").transform.position.z);			
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
			}
			if(Game_manager.game_coin < 5000 && click_chk){
			GameObject.Find("get_no_coin").transform.position = new Vector3(-2f,Camera.main.transform.position.y - 2.2f,GameObject.Find("get_no_coin").transform.position.z);
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
			}

		}

		// Random needs a nonzero player_get_num; afterwards the list and count are cleared so the
		// next random tap rebuilds them instead of appending duplicates.
		if(btn_name == "random" && Game_manager.player_get_num != 0 && click_chk){
			chk_get = true;					
			player_select_random();			
			player_random_array.Clear();
			player_random_int_max = 0;
		}
		
		// Cleared on every release, tap or drag, so the list stops following the pointer.
		select_scroll.scroll_mouse_down = false;

		// Only a tap on a button that picked opens the popup. The random path has already written
		// player_select_name and set player_random_chk, so only direct picks write the button name
		// and clear that flag.
		if(chk_get && click_chk){		
			if(btn_name != "random"){
				Game_manager.player_select_name = btn_name;
				Game_manager.player_random_chk = false;
			}
			
			select_scroll.select_pop_up = true;
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.pop_open_sound);
		}
    }
	
	/// <summary>
	/// Builds the list of owned names, draws one, then writes the same index and ratings a direct
	/// tap on that character would.
	/// </summary>
	void player_select_random(){

		// Placeholder keeps owned names at indices 1 to player_random_int_max so the draw below
		// lines up with the count.
		player_random_array.Add("null");

		if(Game_manager.lion_get){player_random_array.Add("lion");player_random_int_max ++;}	
		if(Game_manager.tiger_get){player_random_array.Add("tiger");player_random_int_max ++;}	
		if(Game_manager.bear_get){player_random_array.Add("bear");player_random_int_max ++;}	
		if(Game_manager.panda_get){player_random_array.Add("panda");player_random_int_max ++;}	
		if(Game_manager.hippo_get){player_random_array.Add("hippo");player_random_int_max ++;}	
		if(Game_manager.elephant_get){player_random_array.Add("elephant");player_random_int_max ++;}	
		if(Game_manager.dog_get){player_random_array.Add("dog");player_random_int_max ++;}	
		if(Game_manager.cat_get){player_random_array.Add("cat");player_random_int_max ++;}	
		if(Game_manager.fox_get){player_random_array.Add("fox");player_random_int_max ++;}	
		if(Game_manager.chicken_get){player_random_array.Add("chicken");player_random_int_max ++;}	
		if(Game_manager.duck_get){player_random_array.Add("duck");player_random_int_max ++;}	
		if(Game_manager.mouse_get){player_random_array.Add("mouse");player_random_int_max ++;}	
		if(Game_manager.rabbit_get){player_random_array.Add("rabbit");player_random_int_max ++;}	
		if(Game_manager.chipmunk_get){player_random_array.Add("chipmunk");player_random_int_max ++;}	
		if(Game_manager.cow_get){player_random_array.Add("cow");player_random_int_max ++;}	
		if(Game_manager.pig_get){player_random_array.Add("pig");player_random_int_max ++;}	
		if(Game_manager.sheep_get){player_random_array.Add("sheep");player_random_int_max ++;}					
		if(Game_manager.deer_get){player_random_array.Add("deer");player_random_int_max ++;}	
		if(Game_manager.wildpig_get){player_random_array.Add("wildpig");player_random_int_max ++;}	
		if(Game_manager.men_get){player_random_array.Add("men");player_random_int_max ++;}	

		// Unity's integer Random.Range excludes its upper bound, so this yields 1 to the owned
		// count. Example: with only lion and cat owned the list is null, lion, cat, the count is
		// 2, and Range(1, 3) returns 1 or 2.
		player_random_int = Random.Range(1,player_random_int_max+1);
		Game_manager.player_select_name = player_random_array[player_random_int].ToString();
		
		// Marks the current choice as random; direct picks in OnMouseUp clear it.
		Game_manager.player_random_chk = true;

        // These values repeat the ones in OnMouseUp; a change to a character's index or ratings
        // has to be made in both places.
        if (Game_manager.player_select_name == "lion") {Game_manager.player_select_name_num = 0;Game_manager.star_speed = 4;Game_manager.star_physical = 4;}
        if (Game_manager.player_select_name == "tiger") {Game_manager.player_select_name_num = 1;Game_manager.star_speed = 5;Game_manager.star_physical = 3;}
        if (Game_manager.player_select_name == "bear") {Game_manager.player_select_name_num = 2;Game_manager.star_speed = 1;Game_manager.star_physical = 5;}
        if (Game_manager.player_select_name == "panda") {Game_manager.player_select_name_num = 3;Game_manager.star_speed = 3;Game_manager.star_physical = 4;}
        if (Game_manager.player_select_name == "hippo") {Game_manager.player_select_name_num = 4;Game_manager.star_speed = 1;Game_manager.star_physical = 3;}
        if (Game_manager.player_select_name == "elephant") {Game_manager.player_select_name_num = 5;Game_manager.star_speed = 2;Game_manager.star_physical = 5;}
        if (Game_manager.player_select_name == "dog") {Game_manager.player_select_name_num = 6;Game_manager.star_speed = 1;Game_manager.star_physical = 2;}
        if (Game_manager.player_select_name == "cat") {Game_manager.player_select_name_num = 7;Game_manager.star_speed = 2;Game_manager.star_physical = 1;}
        if (Game_manager.player_select_name == "fox") {Game_manager.player_select_name_num = 8;Game_manager.star_speed = 4;Game_manager.star_physical = 2;}
        if (Game_manager.player_select_name == "chicken") {Game_manager.player_select_name_num = 9;Game_manager.star_speed = 2;Game_manager.star_physical = 1;}
        if (Game_manager.player_select_name == "duck") {Game_manager.player_select_name_num = 10;Game_manager.star_speed = 2;Game_manager.star_physical = 2;}
        if (Game_manager.player_select_name == "mouse") {Game_manager.player_select_name_num = 11;Game_manager.star_speed = 2;Game_manager.star_physical = 1;}
        if (Game_manager.player_select_name == "chipmunk") {Game_manager.player_select_name_num = 12;Game_manager.star_speed = 3;Game_manager.star_physical = 1;}
        if (Game_manager.player_select_name == "rabbit") {Game_manager.player_select_name_num = 13;Game_manager.star_speed = 4;Game_manager.star_physical = 1;}
        if (Game_manager.player_select_name == "cow") {Game_manager.player_select_name_num = 14;Game_manager.star_speed = 2;Game_manager.star_physical = 3;}
        if (Game_manager.player_select_name == "pig") {Game_manager.player_select_name_num = 15;Game_manager.star_speed = 1;Game_manager.star_physical = 2;}
        if (Game_manager.player_select_name == "sheep") {Game_manager.player_select_name_num = 16;Game_manager.star_speed = 2;Game_manager.star_physical = 2;}
        if (Game_manager.player_select_name == "deer") {Game_manager.player_select_name_num = 17;Game_manager.star_speed = 3;Game_manager.star_physical = 3;}
        if (Game_manager.player_select_name == "wildpig") {Game_manager.player_select_name_num = 18;Game_manager.star_speed = 3;Game_manager.star_physical = 2;}
        if (Game_manager.player_select_name == "men") {Game_manager.player_select_name_num = 19;Game_manager.star_speed = 5;Game_manager.star_physical = 5;}
	}
}
