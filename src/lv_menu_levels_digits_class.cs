/*
 * On Start, creates a new GameObject at this object's position with a SpriteRenderer showing
 * SpFullDigits.
 */
using UnityEngine;

public class lv_menu_levels_digits_class : MonoBehaviour
{
    public Sprite SpFullDigits;

    void Start()
    {
        GameObject t1 = new GameObject();
        t1.transform.position = this.transform.position;
        SpriteRenderer tsprrend = t1.AddComponent<SpriteRenderer>();
        tsprrend.sprite = SpFullDigits;
    }
}
