/*
 * Stand-in for the Trail2D sprite trail (third-party, not served by any registry): it keeps the
 * positions its object passed through and can clear them. Nothing is drawn.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Trail2D
{
    public class SpriteTrail : MonoBehaviour
    {
        readonly List<Vector3> points = new List<Vector3>();

        void LateUpdate()
        {
            points.Add(transform.position);
        }

        public void RemoveAll()
        {
            points.Clear();
        }
    }
}
