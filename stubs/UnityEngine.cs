// Plain stand-in for the Unity engine: only what the plug-in and its host call.
using System.Collections.Generic;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new Vector3(0f, 1f, 0f);
    }

    public class Transform
    {
        public Vector3 position { get; set; }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Numerics.Vector3 offset = Numerics.Vector3.Transform(
                new Numerics.Vector3(position.x - point.x, position.y - point.y, position.z - point.z),
                Numerics.Quaternion.CreateFromAxisAngle(new Numerics.Vector3(axis.x, axis.y, axis.z), angle * System.MathF.PI / 180f)
            );
            position = new Vector3(point.x + offset.X, point.y + offset.Y, point.z + offset.Z);
        }
    }

    public class GameObject
    {
        private static readonly List<GameObject> scene = new();
        private readonly string path;

        public GameObject(string name, GameObject parent = null)
        {
            path = parent == null ? name : parent.path + "/" + name;
            scene.Add(this);
        }

        public Transform transform { get; } = new();

        /// <summary>
        /// Only an exact full path such as Environment/Lighting/Sun matches here, whereas Unity's
        /// Find also takes a bare name and skips inactive objects.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(gameObject => gameObject.path == name);
    }
}

// Plain stand-in for the game's StartOfRound, whose Awake Unity calls at round start.
public class StartOfRound : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform elevatorTransform;

    private void Awake()
    {
    }
}
