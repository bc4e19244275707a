/*
 * Stand-in for the spot filter of the camera filter pack (third-party, not served by any
 * registry; its other filters ship in src/): it keeps the spot radius that the map camera fades.
 * Nothing is drawn.
 */
using UnityEngine;

public class CameraFilterPack_FX_Spot : MonoBehaviour
{
    static public float ChangeRadius = 0.66f;
}
