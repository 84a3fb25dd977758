/*
 * Shows and hides the object in box_obj; hiding it also sets the static earn_coin_get_chk flag to
 * true.
 */
using UnityEngine;

public class unity_ads_chk : MonoBehaviour {
	
	public static bool			earn_coin_start;
	public static bool			earn_coin_get_chk;
	
	public GameObject			box_obj;
	
	public void function_box_open () {
		box_obj.SetActive(true);
	}
	
	public void function_box_close () {
		earn_coin_get_chk	= true;
		box_obj.SetActive(false);
	}
}
