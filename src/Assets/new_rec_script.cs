/*
 * Spins the shine object one degree per frame, lowering its z angle, while this object is active.
 */
using UnityEngine;

public class new_rec_script : MonoBehaviour {

	private int ani_count_2 = 0;
	public GameObject shine;

	void Start () {

	}

	void Update () {

		if (gameObject.activeSelf) {

			ani_count_2 -= 1;
			shine.transform.rotation = Quaternion.Euler(0, 0, ani_count_2);

		}
	
	}
}
