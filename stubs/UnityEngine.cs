// A plain stand-in for the Unity engine, a host not rebuilt here: only what playerPlaneControl
// calls. The host (example/Program.cs or a test) sets input, screen width and frame time.
namespace UnityEngine;

public class MonoBehaviour
{
    public Transform transform = new Transform();
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public struct Vector3
{
    public float x, y, z;
}

public struct Quaternion
{
    public float z;
}

public class GameObject { }
public class AudioSource { }
public class GUITexture { }
public enum ScreenOrientation { Landscape = 1 }
public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow, A, D }

public static class Screen
{
    public static ScreenOrientation orientation;
    public static int width;
}

public static class Input
{
    public static System.Collections.Generic.HashSet<KeyCode> keys = new();
    public static Vector3 acceleration, mousePosition;
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public static class Time
{
    public static float deltaTime;
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max);

    // A critically damped spring toward target over Time.deltaTime, settling in about smoothTime,
    // the short way round the circle of degrees.
    public static float SmoothDampAngle(float current, float target, ref float velocity, float smoothTime) {
        float w = 2f / smoothTime, t = Time.deltaTime, x = current - target;
        x -= 360f * System.MathF.Round(x / 360f);
        float a = velocity + w * x, e = System.MathF.Exp(-w * t);
        velocity = (velocity - w * a * t) * e;
        return current - x + (x + a * t) * e;
    }
}

public static class Random
{
    static System.Random random = new();
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}
