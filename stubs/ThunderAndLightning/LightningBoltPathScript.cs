/*
 * Stand-in for the ThunderAndLightning package (third-party, not served by any registry): the
 * bolt component only holds the path of objects it would be drawn through. Nothing is drawn.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
    public class LightningBoltPathScript : MonoBehaviour
    {
        public List<GameObject> LightningPath = new List<GameObject>();
    }
}
