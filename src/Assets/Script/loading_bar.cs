/*
 * Holds the loading bar frame sprites that logo_loading picks by progress.
 */
using UnityEngine;

public class loading_bar : MonoBehaviour {

	public Sprite[] loading_bar_img;

	
}
