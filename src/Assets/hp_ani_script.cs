/*
 * Draws Game_manager.hp_num as five health-bar segments that fill one after another. Start caches
 * each segment's SpriteRenderer and hp_script. Each frame, Update truncates hp_num to an int and
 * picks one frame per segment from its hp_img. Segments before the active one show frame 119 and
 * segments after it show frame 0. The active segment shows hp_num minus 120 times the number of
 * segments before it.
 */
using UnityEngine;

public class hp_ani_script : MonoBehaviour {

	/// <summary>
	/// Each segment object needs a SpriteRenderer and an hp_script, and Update uses the cached
	/// components, so it depends on Start having run.
	/// </summary>
	public GameObject hp_1_obj;
	private SpriteRenderer hp_1_compo_spriterenderer;
	private hp_script hp_1_compo_script;
	public GameObject hp_2_obj;
	private SpriteRenderer hp_2_compo_spriterenderer;
	private hp_script hp_2_compo_script;
	public GameObject hp_3_obj;
	private SpriteRenderer hp_3_compo_spriterenderer;
	private hp_script hp_3_compo_script;
	public GameObject hp_4_obj;
	private SpriteRenderer hp_4_compo_spriterenderer;
	private hp_script hp_4_compo_script;
	public GameObject hp_5_obj;
	private SpriteRenderer hp_5_compo_spriterenderer;
	private hp_script hp_5_compo_script;

	private int hp_img_count = 0;

	void Start () {

		hp_1_compo_spriterenderer = hp_1_obj.GetComponent<SpriteRenderer>();
		hp_2_compo_spriterenderer = hp_2_obj.GetComponent<SpriteRenderer>();
		hp_3_compo_spriterenderer = hp_3_obj.GetComponent<SpriteRenderer>();
		hp_4_compo_spriterenderer = hp_4_obj.GetComponent<SpriteRenderer>();
		hp_5_compo_spriterenderer = hp_5_obj.GetComponent<SpriteRenderer>();

		hp_1_compo_script = hp_1_obj.GetComponent<hp_script>();
		hp_2_compo_script = hp_2_obj.GetComponent<hp_script>();
		hp_3_compo_script = hp_3_obj.GetComponent<hp_script>();
		hp_4_compo_script = hp_4_obj.GetComponent<hp_script>();
		hp_5_compo_script = hp_5_obj.GetComponent<hp_script>();
	
	}


	void Update () {

		// Only values that truncate below 0, such as -1.5, are clamped; -0.5 truncates to 0 and is
		// left as is.
		if ((int)Game_manager.hp_num < 0) {
		
			Game_manager.hp_num = 0.0f;
		}

		if ((int)Game_manager.hp_num < 121) {
		
			hp_1_compo_spriterenderer.sprite = hp_1_compo_script.hp_img [(int)Game_manager.hp_num];
			hp_2_compo_spriterenderer.sprite = hp_2_compo_script.hp_img [0];
			hp_3_compo_spriterenderer.sprite = hp_3_compo_script.hp_img [0];
			hp_4_compo_spriterenderer.sprite = hp_4_compo_script.hp_img [0];
			hp_5_compo_spriterenderer.sprite = hp_5_compo_script.hp_img [0];
		}

		// Within a segment the index runs up to 120; for example, hp_num 240 uses hp_img[120] of
		// segment 2, so each hp_img needs at least 121 sprites.
		if ((int)Game_manager.hp_num > 120 && (int)Game_manager.hp_num < 241) {
		
			hp_1_compo_spriterenderer.sprite = hp_1_compo_script.hp_img [119];
			hp_2_compo_spriterenderer.sprite = hp_2_compo_script.hp_img [(int)Game_manager.hp_num - 120];
			hp_3_compo_spriterenderer.sprite = hp_3_compo_script.hp_img [0];
			hp_4_compo_spriterenderer.sprite = hp_4_compo_script.hp_img [0];
			hp_5_compo_spriterenderer.sprite = hp_5_compo_script.hp_img [0];
		}

		// For example, hp_num 250.7 truncates to 250: segments 1 and 2 show frame 119, segment 3
		// shows frame 10, and segments 4 and 5 show frame 0.
		if ((int)Game_manager.hp_num > 240 && (int)Game_manager.hp_num < 361) {
		
			hp_1_compo_spriterenderer.sprite = hp_1_compo_script.hp_img [119];
			hp_2_compo_spriterenderer.sprite = hp_2_compo_script.hp_img [119];
			hp_3_compo_spriterenderer.sprite = hp_3_compo_script.hp_img [(int)Game_manager.hp_num - 240];
			hp_4_compo_spriterenderer.sprite = hp_4_compo_script.hp_img [0];
			hp_5_compo_spriterenderer.sprite = hp_5_compo_script.hp_img [0];
		}

		if ((int)Game_manager.hp_num > 360 && (int)Game_manager.hp_num < 481) {
		
			hp_1_compo_spriterenderer.sprite = hp_1_compo_script.hp_img [119];
			hp_2_compo_spriterenderer.sprite = hp_2_compo_script.hp_img [119];
			hp_3_compo_spriterenderer.sprite = hp_3_compo_script.hp_img [119];
			hp_4_compo_spriterenderer.sprite = hp_4_compo_script.hp_img [(int)Game_manager.hp_num - 360];
			hp_5_compo_spriterenderer.sprite = hp_5_compo_script.hp_img [0];
		}

		// Above 480 the fifth index keeps growing as hp_num - 480, and nothing here caps it, so
		// its hp_img must cover the largest hp_num reached.
		if ((int)Game_manager.hp_num > 480) {
		
			hp_1_compo_spriterenderer.sprite = hp_1_compo_script.hp_img [119];
			hp_2_compo_spriterenderer.sprite = hp_2_compo_script.hp_img [119];
			hp_3_compo_spriterenderer.sprite = hp_3_compo_script.hp_img [119];
			hp_4_compo_spriterenderer.sprite = hp_4_compo_script.hp_img [119];
			hp_5_compo_spriterenderer.sprite = hp_5_compo_script.hp_img [(int)Game_manager.hp_num - 480];
		}
	
	}
}
