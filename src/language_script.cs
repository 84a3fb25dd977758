/*
 * Once at start, swaps this object's sprite for a localized one based on the device's system
 * language.
 */
using UnityEngine;

public class language_script : MonoBehaviour {
    public Sprite[] img_num;

    // Use this for initialization
    void Start () {
        string s;
        s = Application.systemLanguage.ToString();

        // Only five languages are matched, using indexes 1–5. Any other language keeps the sprite
        // the object already had, and img_num[0] is never assigned here.
        if (s == "Korean")
        {
            this.GetComponent<SpriteRenderer>().sprite = img_num[1];
        }
        if (s == "Japanese")
        {
            this.GetComponent<SpriteRenderer>().sprite = img_num[2];
        }
        if (s == "ChineseSimplified")
        {
            this.GetComponent<SpriteRenderer>().sprite = img_num[3];
        }
        if (s == "ChineseTraditional")
        {
            this.GetComponent<SpriteRenderer>().sprite = img_num[4];
        }
        if (s == "Russian")
        {
            this.GetComponent<SpriteRenderer>().sprite = img_num[5];
        }
    }
}
