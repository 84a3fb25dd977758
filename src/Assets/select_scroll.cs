using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Drives the player select screen. It fades in from black, scrolls the character list, slides the
/// info and random popups in and out, sets button sprites by ownership, and decodes ownership from
/// Game_manager.player_data_1 to 3. It runs until the start transition disables it.
/// </summary>
public class select_scroll : MonoBehaviour {

	public static float drag_point_y;//드래그 시작 위치
	public static float drag_move_y;// 드래그 한 거리

	public GameObject scroll_obj;//스크롤 하는 오브젝트
	public GameObject black_bg ;// 배경 화면 검은 오브젝트
	public GameObject black_bg_pop ;// 배경 화면 검은 오브젝트 팝업용

	public GameObject black_bg_full;
	public GameObject select_pop_obj;//팝업창
	public GameObject random_pop_obj;//팝업창
	public GameObject select_player;
	public GameObject star_skill;

	public static bool scroll_mouse_down;//스크롤 마우스 클릭 확인
	public static bool select_pop_up;//팝업창 하강
	public static bool start_btn_click;//start 버튼을 누름
	/// <summary>
	/// Eased scroll position on y, nominally kept between 0 and 4.8.
	/// </summary>
	private float scroll_y;//스크롤 오브젝트 Y위치값
	
	private float alpha_num;//검은 화면 알파 값
	public static float alpha_target;//검은 화면 알파값 타겟

	string player_data_1_string;
	string player_data_2_string;
	string player_data_3_string;

	public GameObject dog_btn;
	public GameObject cat_btn;
	public GameObject fox_btn;
	public GameObject chicken_btn;
	public GameObject duck_btn;
	public GameObject mouse_btn;
	public GameObject chipmunk_btn;
	public GameObject rabbit_btn;
	public GameObject cow_btn;
	public GameObject pig_btn;
	public GameObject sheep_btn;
	public GameObject deer_btn;
	public GameObject lion_btn;
	public GameObject tiger_btn;
	public GameObject bear_btn;
	public GameObject panda_btn;
	public GameObject hippo_btn;
	public GameObject elephant_btn;
	public GameObject wildpig_btn;
	public GameObject men_btn;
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

	SpriteRenderer black_bg_SpriteRenderer ;
	SpriteRenderer black_bg_pop_SpriteRenderer ;
	
	pop_star_skill_script star_skill_pop_star_skill_script;
	BoxCollider2D black_bg_pop_BoxCollider2D;

	select_scroll this_select_scroll;
	
	SpriteRenderer lion_btn_SpriteRenderer;
	player_select_btn lion_btn_player_select_btn;
	SpriteRenderer get_new_lion_SpriteRenderer;
	
	SpriteRenderer tiger_btn_SpriteRenderer;
	player_select_btn tiger_btn_player_select_btn;
	SpriteRenderer get_new_tiger_SpriteRenderer;

	SpriteRenderer bear_btn_SpriteRenderer;
	player_select_btn bear_btn_player_select_btn;
	SpriteRenderer get_new_bear_SpriteRenderer;

	SpriteRenderer panda_btn_SpriteRenderer;
	player_select_btn panda_btn_player_select_btn;
	SpriteRenderer get_new_panda_SpriteRenderer;

	SpriteRenderer hippo_btn_SpriteRenderer;
	player_select_btn hippo_btn_player_select_btn;
	SpriteRenderer get_new_hippo_SpriteRenderer;

	SpriteRenderer elephant_btn_SpriteRenderer;
	player_select_btn elephant_btn_player_select_btn;
	SpriteRenderer get_new_elephant_SpriteRenderer;

	SpriteRenderer dog_btn_SpriteRenderer;
	player_select_btn dog_btn_player_select_btn;
	SpriteRenderer get_new_dog_SpriteRenderer;

	SpriteRenderer cat_btn_SpriteRenderer;
	player_select_btn cat_btn_player_select_btn;
	SpriteRenderer get_new_cat_SpriteRenderer;

	SpriteRenderer fox_btn_SpriteRenderer;
	player_select_btn fox_btn_player_select_btn;
	SpriteRenderer get_new_fox_SpriteRenderer;

	SpriteRenderer chicken_btn_SpriteRenderer;
	player_select_btn chicken_btn_player_select_btn;
	SpriteRenderer get_new_chicken_SpriteRenderer;

	SpriteRenderer duck_btn_SpriteRenderer;
	player_select_btn duck_btn_player_select_btn;
	SpriteRenderer get_new_duck_SpriteRenderer;

	SpriteRenderer mouse_btn_SpriteRenderer;
	player_select_btn mouse_btn_player_select_btn;
	SpriteRenderer get_new_mouse_SpriteRenderer;

	SpriteRenderer chipmunk_btn_SpriteRenderer;
	player_select_btn chipmunk_btn_player_select_btn;
	SpriteRenderer get_new_chipmunk_SpriteRenderer;

	SpriteRenderer rabbit_btn_SpriteRenderer;
	player_select_btn rabbit_btn_player_select_btn;
	SpriteRenderer get_new_rabbit_SpriteRenderer;

	SpriteRenderer cow_btn_SpriteRenderer;
	player_select_btn cow_btn_player_select_btn;
	SpriteRenderer get_new_cow_SpriteRenderer;

	SpriteRenderer pig_btn_SpriteRenderer;
	player_select_btn pig_btn_player_select_btn;
	SpriteRenderer get_new_pig_SpriteRenderer;

	SpriteRenderer sheep_btn_SpriteRenderer;
	player_select_btn sheep_btn_player_select_btn;
	SpriteRenderer get_new_sheep_SpriteRenderer;

	SpriteRenderer deer_btn_SpriteRenderer;
	player_select_btn deer_btn_player_select_btn;
	SpriteRenderer get_new_deer_SpriteRenderer;

	SpriteRenderer wildpig_btn_SpriteRenderer;
	player_select_btn wildpig_btn_player_select_btn;
	SpriteRenderer get_new_wildpig_SpriteRenderer;

	SpriteRenderer men_btn_SpriteRenderer;
	player_select_btn men_btn_player_select_btn;
	SpriteRenderer get_new_men_SpriteRenderer;

	void Start () {


		//버튼관련

		black_bg_SpriteRenderer = black_bg.GetComponent<SpriteRenderer>();
		black_bg_pop_SpriteRenderer = black_bg_pop.GetComponent<SpriteRenderer>();
		
		star_skill_pop_star_skill_script = star_skill.GetComponent<pop_star_skill_script>();
		black_bg_pop_BoxCollider2D = black_bg_pop.GetComponent<BoxCollider2D>();

		// GetComponent returns the first select_scroll on this object, which is this instance when
		// only one is attached.
		this_select_scroll = GetComponent<select_scroll>();
		
		lion_btn_SpriteRenderer = lion_btn.GetComponent<SpriteRenderer>();
		lion_btn_player_select_btn = lion_btn.GetComponent<player_select_btn>();
		// GameObject.Find returns only active objects with this exact name. If none is found,
		// GetComponent on null throws, Start stops, and every reference after this one stays
		// unassigned.
		get_new_lion_SpriteRenderer = GameObject.Find("get_new_lion").GetComponent<SpriteRenderer>();

		tiger_btn_SpriteRenderer = tiger_btn.GetComponent<SpriteRenderer>();
		tiger_btn_player_select_btn = tiger_btn.GetComponent<player_select_btn>();
		get_new_tiger_SpriteRenderer = GameObject.Find("get_new_tiger").GetComponent<SpriteRenderer>();

		bear_btn_SpriteRenderer = bear_btn.GetComponent<SpriteRenderer>();
		bear_btn_player_select_btn = bear_btn.GetComponent<player_select_btn>();
		get_new_bear_SpriteRenderer = GameObject.Find("get_new_bear").GetComponent<SpriteRenderer>();

		panda_btn_SpriteRenderer = panda_btn.GetComponent<SpriteRenderer>();
		panda_btn_player_select_btn = panda_btn.GetComponent<player_select_btn>();
		get_new_panda_SpriteRenderer = GameObject.Find("get_new_panda").GetComponent<SpriteRenderer>();

		hippo_btn_SpriteRenderer = hippo_btn.GetComponent<SpriteRenderer>();
		hippo_btn_player_select_btn = hippo_btn.GetComponent<player_select_btn>();
		get_new_hippo_SpriteRenderer = GameObject.Find("get_new_hippo").GetComponent<SpriteRenderer>();

		elephant_btn_SpriteRenderer = elephant_btn.GetComponent<SpriteRenderer>();
		elephant_btn_player_select_btn = elephant_btn.GetComponent<player_select_btn>();
		get_new_elephant_SpriteRenderer = GameObject.Find("get_new_elephant").GetComponent<SpriteRenderer>();

		dog_btn_SpriteRenderer = dog_btn.GetComponent<SpriteRenderer>();
		dog_btn_player_select_btn = dog_btn.GetComponent<player_select_btn>();
		get_new_dog_SpriteRenderer = GameObject.Find("get_new_dog").GetComponent<SpriteRenderer>();

		cat_btn_SpriteRenderer = cat_btn.GetComponent<SpriteRenderer>();
		cat_btn_player_select_btn = cat_btn.GetComponent<player_select_btn>();
		get_new_cat_SpriteRenderer = GameObject.Find("get_new_cat").GetComponent<SpriteRenderer>();

		fox_btn_SpriteRenderer = fox_btn.GetComponent<SpriteRenderer>();
		fox_btn_player_select_btn = fox_btn.GetComponent<player_select_btn>();
		get_new_fox_SpriteRenderer = GameObject.Find("get_new_fox").GetComponent<SpriteRenderer>();

		chicken_btn_SpriteRenderer = chicken_btn.GetComponent<SpriteRenderer>();
		chicken_btn_player_select_btn = chicken_btn.GetComponent<player_select_btn>();
		get_new_chicken_SpriteRenderer = GameObject.Find("get_new_chicken").GetComponent<SpriteRenderer>();

		duck_btn_SpriteRenderer = duck_btn.GetComponent<SpriteRenderer>();
		duck_btn_player_select_btn = duck_btn.GetComponent<player_select_btn>();
		get_new_duck_SpriteRenderer = GameObject.Find("get_new_duck").GetComponent<SpriteRenderer>();

		mouse_btn_SpriteRenderer = mouse_btn.GetComponent<SpriteRenderer>();
		mouse_btn_player_select_btn = mouse_btn.GetComponent<player_select_btn>();
		get_new_mouse_SpriteRenderer = GameObject.Find("get_new_mouse").GetComponent<SpriteRenderer>();

		chipmunk_btn_SpriteRenderer = chipmunk_btn.GetComponent<SpriteRenderer>();
		chipmunk_btn_player_select_btn = chipmunk_btn.GetComponent<player_select_btn>();
		get_new_chipmunk_SpriteRenderer = GameObject.Find("get_new_chipmunk").GetComponent<SpriteRenderer>();

		rabbit_btn_SpriteRenderer = rabbit_btn.GetComponent<SpriteRenderer>();
		rabbit_btn_player_select_btn = rabbit_btn.GetComponent<player_select_btn>();
		get_new_rabbit_SpriteRenderer = GameObject.Find("get_new_rabbit").GetComponent<SpriteRenderer>();

		cow_btn_SpriteRenderer = cow_btn.GetComponent<SpriteRenderer>();
		cow_btn_player_select_btn = cow_btn.GetComponent<player_select_btn>();
		get_new_cow_SpriteRenderer = GameObject.Find("get_new_cow").GetComponent<SpriteRenderer>();

		pig_btn_SpriteRenderer = pig_btn.GetComponent<SpriteRenderer>();
		pig_btn_player_select_btn = pig_btn.GetComponent<player_select_btn>();
		get_new_pig_SpriteRenderer = GameObject.Find("get_new_pig").GetComponent<SpriteRenderer>();

		sheep_btn_SpriteRenderer = sheep_btn.GetComponent<SpriteRenderer>();
		sheep_btn_player_select_btn = sheep_btn.GetComponent<player_select_btn>();
		get_new_sheep_SpriteRenderer = GameObject.Find("get_new_sheep").GetComponent<SpriteRenderer>();

		deer_btn_SpriteRenderer = deer_btn.GetComponent<SpriteRenderer>();
		deer_btn_player_select_btn = deer_btn.GetComponent<player_select_btn>();
		get_new_deer_SpriteRenderer = GameObject.Find("get_new_deer").GetComponent<SpriteRenderer>();

		wildpig_btn_SpriteRenderer = wildpig_btn.GetComponent<SpriteRenderer>();
		wildpig_btn_player_select_btn = wildpig_btn.GetComponent<player_select_btn>();
		get_new_wildpig_SpriteRenderer = GameObject.Find("get_new_wildpig").GetComponent<SpriteRenderer>();

		men_btn_SpriteRenderer = men_btn.GetComponent<SpriteRenderer>();
		men_btn_player_select_btn = men_btn.GetComponent<player_select_btn>();
		get_new_men_SpriteRenderer = GameObject.Find("get_new_men").GetComponent<SpriteRenderer>();
		
		
		 //======= 변수 초기화 ======//
		alpha_num = 1;//검은 백그라운드(게임 시작용) 알피값 초기화.
		// These flags are static and keep their values across scene loads; resetting them here
		// makes each visit start with the popup closed, the start not yet pressed, and a fade in
		// from black.
		alpha_target =0;//검은 백그라운드(게임 시작용) 알피값 초기화. ⓑ
		select_pop_up = false;//팝업창이 내려가 있음.
		start_btn_click = false; //scroll영역에서 사용하는 변수, start버튼을 클릭하면 true값이 되어 object.setActive(false)가 됨.
		
		// The object is activated here so the fade from alpha 1 is visible even if it is left
		// inactive in the scene.
		black_bg.SetActive(true);// 배경 화면 검은 오브젝트
	}



	void Update () {
		// The value is clamped to 0..1 before the easing step, so a value pushed out of range
		// starts from the nearest bound.
		if (alpha_num>1){
			alpha_num = 1;
		}
		if(alpha_num<0){
			alpha_num = 0;
		}
		////게임시작후 페이드아웃효과 처리////
		alpha_num += (alpha_target - alpha_num) * 0.1f;//ⓑ
		// alpha_num moves a tenth of the remaining way to alpha_target each frame, so from 1
		// toward 0 it goes 0.9, 0.81, 0.729 and so on. The fade speed depends on frame rate, not
		// elapsed time.
		black_bg_SpriteRenderer.color = new Color(0, 0, 0, alpha_num);//배경 검은 화면의 알파값
		
		////플레이어 선택 화면에서 게임화면으로 전환할때 일어나는 일들////
		if(start_btn_click == true && Game_manager.alpha_full_chk == 1){
			// This block runs once. The start button must have been pressed and alpha_full_chk
			// must equal 1, and the component disables itself at the end of the block.
			Game_manager.game_playing = true;//게임이 시작된것을 알림, 스킬,게임 오버 화면 활성화
			// Objects are pushed far off-screen rather than deactivated; nothing here moves them
			// back once this script is off.
			select_player.transform.position= new Vector3(-100,select_player.transform.position.y,select_player.transform.position.z);//플레이어 선택 화면에 있는 플레이어를 화면 밖으로 보냄
			
			
			select_pop_obj.transform.position= new Vector3(-100,select_pop_obj.transform.position.y,select_pop_obj.transform.position.z);//선택한 플레이어정보를 보여주는 팝업을 화면 밖으로 보냄
			random_pop_obj.transform.position= new Vector3(100,random_pop_obj.transform.position.y,random_pop_obj.transform.position.z);//선택한 플레이어정보를 보여주는 팝업을 화면 밖으로 보냄
			
			Game_manager.alpha_target_full = 0;//게임이 실행되면 여태까지 까맣던 백그라운드를 서서히 밝게함.
			
			star_skill_pop_star_skill_script.enabled = false;//스킬, 게임 오버 활성화
			
			// Disabling this component stops every later Update call, including the ownership
			// parsing below; the rest of this frame still runs. The popups stay where they were
			// just pushed because the Lerps that pull them back no longer run.
			this_select_scroll.enabled = false;
		}//if end
		
		////플레이어선택 페이지에서 팝업창을 올리는 역할 및 팝업창 내에서 BACK기능////
		if(select_pop_up == true && start_btn_click == false && Game_manager.player_random_chk == false){ //player_random_chk를 통하여 팝업이 플레이어 정보팝업인지 무작위 플레이어 선택 팝업인지 구분함.
			// The backdrop collider is on only while a popup is up, and the closing block switches
			// it off again, so taps reach the backdrop only then.
			black_bg_pop_BoxCollider2D.enabled = true;//백드라운드 클릭하여 팝업창 내릴수 있음
			
			//팝업을 원래 위치로
			select_pop_obj.transform.position = new Vector3(Mathf.Lerp(select_pop_obj.transform.position.x,  0, Time.deltaTime*10), select_pop_obj.transform.position.y, select_pop_obj.transform.position.z);
			
			//팝업뒤에 있는 백그라운드 어둡게.
			black_bg_pop_SpriteRenderer.color = new Color(1, 1, 1, Mathf.Lerp(black_bg_pop_SpriteRenderer.color.a,  0.8f, Time.smoothDeltaTime*10));
			
			//esc 키를 눌러 팝업창을 닫는 역할
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// Clearing the flag here lets the closing block below start sliding the popup out
				// in the same frame.
				select_pop_up = false;
			}
			
		}
		
		////무작위 플레이어 선택 팝업창을 올리는 역할 및 팝업창 내에서 BACK기능////
		if(select_pop_up == true && start_btn_click == false && Game_manager.player_random_chk == true){ //player_random_chk를 통하여 팝업이 플레이어 정보팝업인지 무작위 플레이어 선택 팝업인지 구분함.
			
			black_bg_pop_BoxCollider2D.enabled = true;//백드라운드 클릭하여 팝업창 내릴수 있음
			
			//무작위 플레이어 팝업을 원래 위치로
			random_pop_obj.transform.position = new Vector3(Mathf.Lerp(random_pop_obj.transform.position.x,  0, Time.deltaTime*10), random_pop_obj.transform.position.y, random_pop_obj.transform.position.z);
			
			//팝업뒤에 있는 백그라운드 어둡게.
			black_bg_pop_SpriteRenderer.color = new Color(1, 1, 1, Mathf.Lerp(black_bg_pop_SpriteRenderer.color.a,  0.8f, Time.smoothDeltaTime*10));
			
			//esc 키를 눌러 팝업창을 닫는 역할
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				select_pop_up = false;
			}
			
		}


		// The list scrolls only while no popup is shown, but the snap-back below still runs with a
		// popup open.
		if(select_pop_up == false){
			//위의 if문과 같은 역할을 함.
			select_pop_obj.transform.position = new Vector3(Mathf.Lerp(select_pop_obj.transform.position.x,  -6, Time.deltaTime*10), select_pop_obj.transform.position.y, select_pop_obj.transform.position.z);
			// While closed, the info popup rests at x = -6 and the random popup at x = 6. Lerp
			// with Time.deltaTime*10 covers about a sixth of the remaining gap per frame at 60
			// fps, and because Lerp clamps t at 1, a frame longer than 0.1 s snaps straight to the
			// target.
			random_pop_obj.transform.position = new Vector3(Mathf.Lerp(random_pop_obj.transform.position.x,  6, Time.deltaTime*10), random_pop_obj.transform.position.y, random_pop_obj.transform.position.z);
			
			black_bg_pop_SpriteRenderer.color = new Color(1, 1, 1, Mathf.Lerp(black_bg_pop_SpriteRenderer.color.a,  0, Time.smoothDeltaTime*10));
			
			// Off while no popup is shown, so the backdrop does not take taps meant for the list.
			black_bg_pop_BoxCollider2D.enabled = false;
			
			//드래그한 스피드가 빠르기 때문에 lerp 값에 차이를 주어 빠르게 드래그 했을때 반응을 잘해줌
			if(drag_move_y*0.5f < -50  || drag_move_y*0.5f > 170){
				// Drag values below -100 or above 340 (half of them past -50 or 170) ease at 0.02
				// per frame instead of 0.3, so scrolling past the ends lags behind the finger.
				// Example: scroll_y 4.8 and drag_move_y 400 give a target of 8, and the step is
				// 0.064 instead of 0.96.
				scroll_y += ((drag_move_y * 0.02f) - scroll_y) * 0.02f;
			}else{
				scroll_y += ((drag_move_y * 0.02f) - scroll_y) * 0.3f;
			}
			// drag_move_y is scaled by 0.02 into world units, so the resting range 0 to 240 maps
			// to y from 0 to 4.8, the same bounds the snap-back below uses.
			scroll_obj.transform.position = new Vector3(scroll_obj.transform.position.x ,scroll_y , scroll_obj.transform.position.z);
			
		}

		//드래그 끝인지 확인
		if(scroll_mouse_down == false){
			
			//위의 영역을 넘가서 드래그를 한 경우 원래의 위치로
			if(scroll_obj.transform.position.y < 0){
				
				// Resetting drag_move_y to 0 makes scroll_y ease toward the same bound; otherwise
				// the scroll block above would keep pulling the object past the top every frame.
				drag_move_y = 0;
				scroll_obj.transform.position = new Vector3 (scroll_obj.transform.position.x, Mathf.Lerp (scroll_obj.transform.position.y, 0, Time.smoothDeltaTime * 20), scroll_obj.transform.position.z);
				
			}
			//아래의 영역을 넘어가서 드래그를 한 경우 원래의 위치로
			else if(scroll_obj.transform.position.y > 4.8f){
				// 240 * 0.02 = 4.8, so the drag value and the position agree on the lower bound.
				drag_move_y = 240;
				scroll_obj.transform.position = new Vector3 (scroll_obj.transform.position.x, Mathf.Lerp (scroll_obj.transform.position.y, 4.8f, Time.smoothDeltaTime * 20), scroll_obj.transform.position.z);
			}

			// These flags are written by the parsing at the end of Update, so the buttons show
			// ownership as it stood one frame earlier.
			if(Game_manager.lion_get == true){
				lion_btn_SpriteRenderer.sprite = lion_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				// The owned branch never touches the get_new renderer, so once this script makes
				// it transparent, it does not make it visible again.
				get_new_lion_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				lion_btn_SpriteRenderer.sprite = lion_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.tiger_get == true){
				tiger_btn_SpriteRenderer.sprite = tiger_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_tiger_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				tiger_btn_SpriteRenderer.sprite = tiger_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.bear_get == true){
				bear_btn_SpriteRenderer.sprite = bear_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_bear_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				bear_btn_SpriteRenderer.sprite = bear_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.panda_get == true){
				panda_btn_SpriteRenderer.sprite = panda_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_panda_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				panda_btn_SpriteRenderer.sprite = panda_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.hippo_get == true){
				hippo_btn_SpriteRenderer.sprite = hippo_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_hippo_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				hippo_btn_SpriteRenderer.sprite = hippo_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.elephant_get == true){
				elephant_btn_SpriteRenderer.sprite = elephant_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_elephant_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				elephant_btn_SpriteRenderer.sprite = elephant_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.dog_get == true){
				dog_btn_SpriteRenderer.sprite = dog_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_dog_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				dog_btn_SpriteRenderer.sprite = dog_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.cat_get == true){
				cat_btn_SpriteRenderer.sprite = cat_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_cat_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				cat_btn_SpriteRenderer.sprite = cat_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.fox_get == true){
				fox_btn_SpriteRenderer.sprite = fox_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_fox_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				fox_btn_SpriteRenderer.sprite = fox_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.chicken_get == true){
				chicken_btn_SpriteRenderer.sprite = chicken_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_chicken_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				chicken_btn_SpriteRenderer.sprite = chicken_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.duck_get == true){
				duck_btn_SpriteRenderer.sprite = duck_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_duck_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				duck_btn_SpriteRenderer.sprite = duck_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.mouse_get == true){
				mouse_btn_SpriteRenderer.sprite = mouse_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_mouse_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				mouse_btn_SpriteRenderer.sprite = mouse_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.chipmunk_get == true){
				chipmunk_btn_SpriteRenderer.sprite = chipmunk_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_chipmunk_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				chipmunk_btn_SpriteRenderer.sprite = chipmunk_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.rabbit_get == true){
				rabbit_btn_SpriteRenderer.sprite = rabbit_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_rabbit_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				rabbit_btn_SpriteRenderer.sprite = rabbit_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.cow_get == true){
				cow_btn_SpriteRenderer.sprite = cow_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_cow_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				cow_btn_SpriteRenderer.sprite = cow_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.pig_get == true){
				pig_btn_SpriteRenderer.sprite = pig_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_pig_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				pig_btn_SpriteRenderer.sprite = pig_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.sheep_get == true){
				sheep_btn_SpriteRenderer.sprite = sheep_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_sheep_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				sheep_btn_SpriteRenderer.sprite = sheep_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.deer_get == true){
				deer_btn_SpriteRenderer.sprite = deer_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_deer_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				deer_btn_SpriteRenderer.sprite = deer_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.wildpig_get == true){
				wildpig_btn_SpriteRenderer.sprite = wildpig_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_wildpig_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				wildpig_btn_SpriteRenderer.sprite = wildpig_btn_player_select_btn.btn_img[0];//버튼이 흰색으로 변경됨
			}

			if(Game_manager.men_get == true){
				men_btn_SpriteRenderer.sprite = men_btn_player_select_btn.btn_img[Game_manager.sysLanguage];//플레이어선택 버튼에 캐릭터 이름이 한글로 변경
			}else{
				get_new_men_SpriteRenderer.color = new Color(0, 0, 0, 0);//create new 를 제거
				// Unlike the other buttons, the unowned men button uses btn_img[sysLanguage + 6]
				// instead of index 0, so its btn_img must hold at least sysLanguage + 7 entries.
				men_btn_SpriteRenderer.sprite = men_btn_player_select_btn.btn_img[Game_manager.sysLanguage+6];//버튼이 흰색으로 변경됨
			}


		}//드래그 끝인지 확인

		////플레이어의 사용자 획득 여부에따라 영향을 받음.
		player_data_1_string = Game_manager.player_data_1.ToString();
		player_data_2_string = Game_manager.player_data_2.ToString();
		player_data_3_string = Game_manager.player_data_3.ToString();

		// Each player_data value is read as decimal text, and the digit at index 1 to 7 marks one
		// character. Only a digit 2 counts as owned, and index 0 is never read. For example,
		// 12000000 gives "12000000", so only the lion is owned. The text must be at least 8
		// characters long, or Substring throws ArgumentOutOfRangeException.
		if(player_data_1_string.Substring(1,1) == "2"){
			Game_manager.lion_get = true;
		}else{
			Game_manager.lion_get = false;
		}

		if(player_data_1_string.Substring(2,1) == "2"){
			Game_manager.tiger_get = true;
		}else{
			Game_manager.tiger_get = false;
		}

		if(player_data_1_string.Substring(3,1) == "2"){
			Game_manager.bear_get = true;
		}else{
			Game_manager.bear_get = false;
		}

		if(player_data_1_string.Substring(4,1) == "2"){
			Game_manager.panda_get = true;
		}else{
			Game_manager.panda_get = false;
		}

		if(player_data_1_string.Substring(5,1) == "2"){
			Game_manager.hippo_get = true;
		}else{
			Game_manager.hippo_get = false;
		}

		if(player_data_1_string.Substring(6,1) == "2"){
			Game_manager.elephant_get = true;
		}else{
			Game_manager.elephant_get = false;
		}

		if(player_data_1_string.Substring(7,1) == "2"){
			Game_manager.dog_get = true;
		}else{
			Game_manager.dog_get = false;
		}

		if(player_data_2_string.Substring(1,1) == "2"){
			Game_manager.cat_get = true;
		}else{
			Game_manager.cat_get = false;
		}

		if(player_data_2_string.Substring(2,1) == "2"){
			Game_manager.fox_get = true;
		}else{
			Game_manager.fox_get = false;
		}

		if(player_data_2_string.Substring(3,1) == "2"){
			Game_manager.chicken_get = true;
		}else{
			Game_manager.chicken_get = false;
		}

		if(player_data_2_string.Substring(4,1) == "2"){
			Game_manager.duck_get = true;
		}else{
			Game_manager.duck_get = false;
		}

		if(player_data_2_string.Substring(5,1) == "2"){
			Game_manager.mouse_get = true;
		}else{
			Game_manager.mouse_get = false;
		}

		if(player_data_2_string.Substring(6,1) == "2"){
			Game_manager.chipmunk_get = true;
		}else{
			Game_manager.chipmunk_get = false;
		}

		if(player_data_2_string.Substring(7,1) == "2"){
			Game_manager.rabbit_get = true;
		}else{
			Game_manager.rabbit_get = false;
		}

		// player_data_3 carries only six characters, at index 1 to 6, so its text needs at least 7
		// characters.
		if(player_data_3_string.Substring(1,1) == "2"){
			Game_manager.cow_get = true;
		}else{
			Game_manager.cow_get = false;
		}

		if(player_data_3_string.Substring(2,1) == "2"){
			Game_manager.pig_get = true;
		}else{
			Game_manager.pig_get = false;
		}

		if(player_data_3_string.Substring(3,1) == "2"){
			Game_manager.sheep_get = true;
		}else{
			Game_manager.sheep_get = false;
		}

		if(player_data_3_string.Substring(4,1) == "2"){
			Game_manager.deer_get = true;
		}else{
			Game_manager.deer_get = false;
		}

		if(player_data_3_string.Substring(5,1) == "2"){
			Game_manager.wildpig_get = true;
		}else{
			Game_manager.wildpig_get = false;
		}

		if(player_data_3_string.Substring(6,1) == "2"){
			Game_manager.men_get = true;
		}else{
			Game_manager.men_get = false;
		}
	}//Update end
}//class selectscroll end
