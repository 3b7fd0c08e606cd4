// Stand-in for the Unity engine.
using System;

namespace UnityEngine;

/// <summary>
/// A point or a step in space.
/// </summary>
public struct Vector3
{
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y) : this(x, y, 0)
    {
    }

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 one { get { return new Vector3(1, 1, 1); } }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

    public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

    /// <summary>
    /// Equal when closer than the engine's tolerance.
    /// </summary>
    public static bool operator ==(Vector3 a, Vector3 b) { return Length(a - b) < 1e-5f; }

    public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

    public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }

    public override int GetHashCode() { return (x, y, z).GetHashCode(); }

    public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }

    /// <summary>
    /// Moves current towards target by at most maxDistanceDelta, landing on target when closer.
    /// </summary>
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float distance = Length(target - current);
        return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
    }

    private static float Length(Vector3 a)
    {
        return (float)Math.Sqrt(a.x * a.x + a.y * a.y + a.z * a.z);
    }
}
