/*
 * Shows a character's ratings and item levels as indicator objects switched on and off every frame
 * from Game_manager values. An instance marked "star" lights the first N of five physical pips and
 * five speed pips for star_physical and star_speed. One marked "skill" shows one of two objects
 * each for the magnet, boost and shield levels. Start hides all ten pips first, so every instance
 * needs those ten fields assigned whatever its obj_name.
 */
using UnityEngine;

public class pop_star_skill_script : MonoBehaviour {
    public string obj_name;
	
	public GameObject physical_1;
	public GameObject physical_2;
	public GameObject physical_3;
	public GameObject physical_4;
	public GameObject physical_5;

	public GameObject speed_1;
	public GameObject speed_2;
	public GameObject speed_3;
	public GameObject speed_4;
	public GameObject speed_5;

    public GameObject magnet_1;
    public GameObject magnet_2;
    public GameObject boost_1;
    public GameObject boost_2;
    public GameObject shield_1;
    public GameObject shield_2;
 
    void Start () {
		// Only the pips are hidden here; magnet, boost and shield objects keep their scene state
		// until Update reads a level of 1 or 2.
		physical_1.SetActive(false);
		physical_2.SetActive(false);
		physical_3.SetActive(false);
		physical_4.SetActive(false);
		physical_5.SetActive(false);
		
		speed_1.SetActive(false);
		speed_2.SetActive(false);
		speed_3.SetActive(false);
		speed_4.SetActive(false);
		speed_5.SetActive(false);
    }	
	
	void Update () {
		if(obj_name == "star"){
			// Each value from 0 to 5 lights that many pips in order; for example, 3 turns on
			// physical_1 to physical_3 and turns off physical_4 and physical_5. A value outside 0
			// to 5 matches no branch and leaves the pips as they were.
			if(Game_manager.star_physical == 0){
				physical_1.SetActive(false);
				physical_2.SetActive(false);
				physical_3.SetActive(false);
				physical_4.SetActive(false);
				physical_5.SetActive(false);
			}
			if(Game_manager.star_physical == 1){
				physical_1.SetActive(true);
				physical_2.SetActive(false);
				physical_3.SetActive(false);
				physical_4.SetActive(false);
				physical_5.SetActive(false);
			}
			if(Game_manager.star_physical == 2){
				physical_1.SetActive(true);
				physical_2.SetActive(true);
				physical_3.SetActive(false);
				physical_4.SetActive(false);
				physical_5.SetActive(false);
			}
			if(Game_manager.star_physical == 3){
				physical_1.SetActive(true);
				physical_2.SetActive(true);
				physical_3.SetActive(true);
				physical_4.SetActive(false);
				physical_5.SetActive(false);
			}		
			if(Game_manager.star_physical == 4){
				physical_1.SetActive(true);
				physical_2.SetActive(true);
				physical_3.SetActive(true);
				physical_4.SetActive(true);
				physical_5.SetActive(false);
			}
			if(Game_manager.star_physical == 5){
				physical_1.SetActive(true);
				physical_2.SetActive(true);
				physical_3.SetActive(true);
				physical_4.SetActive(true);
				physical_5.SetActive(true);
			}
			// Speed follows the same 0 to 5 pip rule as physical.
			if(Game_manager.star_speed == 0){
				speed_1.SetActive(false);
				speed_2.SetActive(false);
				speed_3.SetActive(false);
				speed_4.SetActive(false);
				speed_5.SetActive(false);
			}
			if(Game_manager.star_speed == 1){
				speed_1.SetActive(true);
				speed_2.SetActive(false);
				speed_3.SetActive(false);
				speed_4.SetActive(false);
				speed_5.SetActive(false);
			}
			if(Game_manager.star_speed == 2){
				speed_1.SetActive(true);
				speed_2.SetActive(true);
				speed_3.SetActive(false);
				speed_4.SetActive(false);
				speed_5.SetActive(false);
			}
			if(Game_manager.star_speed == 3){
				speed_1.SetActive(true);
				speed_2.SetActive(true);
				speed_3.SetActive(true);
				speed_4.SetActive(false);
				speed_5.SetActive(false);
			}		
			if(Game_manager.star_speed == 4){
				speed_1.SetActive(true);
				speed_2.SetActive(true);
				speed_3.SetActive(true);
				speed_4.SetActive(true);
				speed_5.SetActive(false);
			}
			if(Game_manager.star_speed == 5){
				speed_1.SetActive(true);
				speed_2.SetActive(true);
				speed_3.SetActive(true);
				speed_4.SetActive(true);
				speed_5.SetActive(true);
			}			
		}
        if (obj_name == "skill"){

            // Level 1 or 2 shows the matching object and hides the other; any other value leaves
            // both unchanged, so the display keeps its last state.
            if (Game_manager.magnet_max_time == 1){
				magnet_1.SetActive(true);
				magnet_2.SetActive(false);
			}
			
            if (Game_manager.magnet_max_time == 2){
				magnet_1.SetActive(false);
				magnet_2.SetActive(true);
			}			
			
            // Boost and shield follow the same two-level rule as the magnet, each read from its
            // own Game_manager field.
            if (Game_manager.boost_time == 1){				
                boost_1.SetActive(true);
				boost_2.SetActive(false);				
			}
			
            if (Game_manager.boost_time == 2){				
               boost_1.SetActive(false);
               boost_2.SetActive(true);				
			}			

            if (Game_manager.shield_time == 1){				
                shield_1.SetActive(true);
				shield_2.SetActive(false);				
			}
			
            if (Game_manager.shield_time == 2){				
               shield_1.SetActive(false);
               shield_2.SetActive(true);				
			}				
        }				
	}
}
