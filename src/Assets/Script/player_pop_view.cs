/*
 * Keeps a SpriteRenderer showing the picture of the character named in
 * Game_manager.player_select_name, re-read every frame. An object whose obj_name is "name" also
 * shifts the sprite index by a per-language offset taken from Game_manager.sysLanguage. Other
 * objects use offset 0. An object marked "face" also bobs up and down in a frame-counted loop.
 * Nothing here writes shared state; it only follows values that selection code sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class player_pop_view : MonoBehaviour {
    /// <summary>
    /// Indexed as the character's position (lion 0 through men 19) plus the language offset, so a
    /// "name" object with sysLanguage 6 reads up to index 19 + 100 = 119; "random" reads entry 20.
    /// </summary>
    public Sprite[] player_img;
    /// <summary>
    /// Offset added to the character position. It stays 0 unless obj_name is "name", and it keeps
    /// its last value when sysLanguage is outside 1 to 6.
    /// </summary>
    int player_img_plus;
    public string obj_name;

    int ani_int;
    SpriteRenderer this_SpriteRenderer;
    void Start () {
        this_SpriteRenderer = this.GetComponent<SpriteRenderer>();      
    }

    void Update () {
        // Each language step adds 20; for example, sysLanguage 3 gives offset 40, so a selected
        // tiger reads player_img[41].
        if(obj_name == "name"){
            if(Game_manager.sysLanguage == 1){
                player_img_plus = 0;
            }
            if (Game_manager.sysLanguage == 2){
                player_img_plus = 20;
            }
            if (Game_manager.sysLanguage == 3){
                player_img_plus = 40;
            }
            if (Game_manager.sysLanguage == 4){
                player_img_plus = 60;
            }
			if (Game_manager.sysLanguage == 5){
                player_img_plus = 80;
            }
			if (Game_manager.sysLanguage == 6){
                player_img_plus = 100;
            }
        }
            


        // The sprite is reassigned every frame, so a change of selection shows on the next frame;
        // a name matching none of these branches leaves the previous sprite in place.
        if (Game_manager.player_select_name == "lion"){
            this_SpriteRenderer.sprite =    player_img[0+player_img_plus];
        }
         if (Game_manager.player_select_name == "tiger"){
            this_SpriteRenderer.sprite =    player_img[1+player_img_plus];
        }
         if (Game_manager.player_select_name == "bear"){
            this_SpriteRenderer.sprite =    player_img[2+player_img_plus];
        }
         if (Game_manager.player_select_name == "panda"){
            this_SpriteRenderer.sprite =    player_img[3+player_img_plus];
        }
        if (Game_manager.player_select_name == "hippo"){
            this_SpriteRenderer.sprite =    player_img[4+player_img_plus];
        }
        if (Game_manager.player_select_name == "elephant"){
            this_SpriteRenderer.sprite =    player_img[5+player_img_plus];
        }
        if (Game_manager.player_select_name == "dog"){
            this_SpriteRenderer.sprite =    player_img[6+player_img_plus];
        }
        if (Game_manager.player_select_name == "cat"){
            this_SpriteRenderer.sprite =    player_img[7+player_img_plus];
        }
        if (Game_manager.player_select_name == "fox"){
            this_SpriteRenderer.sprite =    player_img[8+player_img_plus];
        }        
        if (Game_manager.player_select_name == "chicken"){
            this_SpriteRenderer.sprite =    player_img[9+player_img_plus];
        }
        if (Game_manager.player_select_name == "duck"){
            this_SpriteRenderer.sprite =    player_img[10+player_img_plus];
        }
        if (Game_manager.player_select_name == "mouse"){
            this_SpriteRenderer.sprite =    player_img[11+player_img_plus];
        }
        if (Game_manager.player_select_name == "chipmunk"){
            this_SpriteRenderer.sprite =    player_img[12+player_img_plus];
        }
        if (Game_manager.player_select_name == "rabbit"){
            this_SpriteRenderer.sprite =    player_img[13+player_img_plus];
        }
        if (Game_manager.player_select_name == "cow"){
            this_SpriteRenderer.sprite =    player_img[14+player_img_plus];
        }
        if (Game_manager.player_select_name == "pig"){
            this_SpriteRenderer.sprite =    player_img[15+player_img_plus];
        }
        if (Game_manager.player_select_name == "sheep"){
            this_SpriteRenderer.sprite =    player_img[16+player_img_plus];
        }        
        if (Game_manager.player_select_name == "deer"){
            this_SpriteRenderer.sprite =    player_img[17+player_img_plus];
        }
        if (Game_manager.player_select_name == "wildpig"){
            this_SpriteRenderer.sprite =    player_img[18+player_img_plus];
        }
        if (Game_manager.player_select_name == "men"){
            this_SpriteRenderer.sprite =    player_img[19+player_img_plus];
        }
        
        // Reads entry 20 directly, without the language offset.
        if (Game_manager.player_select_name == "random"){
            this_SpriteRenderer.sprite =    player_img[20];
        }

        

        // Cycle of 21 frames: counts 1 to 9 raise the object 0.005 each, 11 to 19 lower it by the
        // same amount, 10 and 20 hold still, and 21 resets the counter to 0. Net drift per cycle
        // is zero, and the speed follows frame rate because no delta time is used.
        if(obj_name == "face"){
            ani_int++;
            if (ani_int < 10){
                transform.position = new Vector3(transform.position.x,transform.position.y + 0.005f , transform.position.z);
            }
            if (ani_int > 10 && ani_int < 20){
                transform.position = new Vector3(transform.position.x,transform.position.y - 0.005f , transform.position.z);
            }
            if (ani_int > 20){
                ani_int = 0;
            }
        }
     }
}
