/*
 * Marks a seedling object of the minigame; rassada_place is the cell it stands on.
 */
using UnityEngine;

public class sc01_rassada_class : MonoBehaviour
{
    public int rassada_place;
}
