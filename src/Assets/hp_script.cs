/*
 * Holds the frame sprites that hp_ani_script picks for one health-bar segment.
 */
using UnityEngine;

public class hp_script : MonoBehaviour {

	public Sprite[] hp_img;
}
