// Stand-in for Unity's physics types (the Unity engine is not rebuilt): plain values that the
// scripts and the host set. There is no physics world: Physics.Raycast finds nothing.
namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeRotationZ = 64
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public Vector3 centerOfMass;
        public float maxAngularVelocity = 7f;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public float steerAngle;
        public float motorTorque;
        public float brakeTorque;
        /// <summary>Set by the host, as the physics would.</summary>
        public float rpm;
        /// <summary>Host-side: the contact that GetGroundHit gives.</summary>
        public WheelHit groundHit;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = groundHit;
            return true;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float force;
        public float forwardSlip;
        public float sidewaysSlip;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

    public struct ContactPoint
    {
        public Collider thisCollider;
    }

    public class Collision
    {
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts = new ContactPoint[0];
        /// <summary>The object that was hit.</summary>
        public GameObject gameObject;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }

    public struct LayerMask
    {
        /// <summary>The stand-in has only Unity's built-in "Default" layer.</summary>
        public static int NameToLayer(string layerName)
        {
            return layerName == "Default" ? 0 : -1;
        }
    }
}
