/*
 * Marks the object that sc01_control_class fetches as the initializer of the move mode. Only
 * sc01_init_class builds fields, so this one carries no behaviour.
 */
using UnityEngine;

public class sc01_init_move_class : MonoBehaviour {
}
