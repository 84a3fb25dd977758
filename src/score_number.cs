/*
 * Holds the sprite array that coin_script indexes by digit value.
 */
using UnityEngine;

public class score_number : MonoBehaviour
{
    public Sprite[]                         number;
}
