/*
 * Stand-in for the ExplosionForce2D helper (outside code, not served by any registry): pushes a
 * 2D body away from a point, weaker with distance and lifted upward by the modifier.
 */
using UnityEngine;

public static class ExplosionForce2D
{
    public static void AddExplosionForce(Rigidbody2D body, float explosionForce, float explosionRadius, Vector3 explosionPosition, float upwardsModifier)
    {
        Vector2 dir = (Vector2)(body.transform.position - explosionPosition);
        float distance = dir.magnitude;
        if (distance > explosionRadius) return;
        float falloff = 1.0f - distance / explosionRadius;
        Vector2 push = (distance > 0f ? dir / distance : Vector2.up) + Vector2.up * upwardsModifier;
        body.AddForce(push.normalized * explosionForce * falloff);
    }
}
