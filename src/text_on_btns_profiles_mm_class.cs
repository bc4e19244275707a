/*
 * Marks the text object that the profile and options buttons of the main menu create for their
 * label.
 */
using UnityEngine;

public class text_on_btns_profiles_mm_class : MonoBehaviour
{
}
