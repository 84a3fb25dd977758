/*
 * Only holds a public, serialized Sprite array named score_num; it has no behavior.
 */
using UnityEngine;

public class score_num_script : MonoBehaviour {

	public Sprite[] score_num;
}
