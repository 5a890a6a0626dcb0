// Stand-in for Unity's UnityEngine.Collider, BoxCollider, CapsuleCollider and Rigidbody: colliders are world
// axis-aligned boxes placed by their transforms; a rigidbody falls by gravity and moves by its velocity each frame.

namespace UnityEngine
{
    /// <summary>A plain collider is a unit box; the shapes below give their own local box.</summary>
    public class Collider : Component
    {
        public Collider()
        {
            PhysicsWorld.Register();
        }

        public bool enabled { get; set; } = true;

        public bool isTrigger { get; set; }

        /// <summary>The world box, rotated shapes included as the box around them.</summary>
        public Bounds bounds => PhysicsWorld.WorldBox(transform, LocalCenter, LocalSize);

        internal Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();

        internal virtual Vector3 LocalCenter => Vector3.zero;

        internal virtual Vector3 LocalSize => Vector3.one;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;

        internal override Vector3 LocalCenter => center;

        internal override Vector3 LocalSize => size;
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }

        public float radius { get; set; } = 0.5f;

        public float height { get; set; } = 2f;

        /// <summary>The axis of the capsule's length: 0 X, 1 Y, 2 Z.</summary>
        public int direction { get; set; } = 1;

        internal override Vector3 LocalCenter => center;

        internal override Vector3 LocalSize
        {
            get
            {
                Vector3 size = Vector3.one * (2f * radius);
                size[direction] = Mathf.Max(height, 2f * radius);
                return size;
            }
        }
    }

    /// <summary>
    /// Forces change velocity (Force: force / mass * dt, Impulse: / mass, VelocityChange: as is, Acceleration: * dt);
    /// torques change angularVelocity the same way with mass for inertia, but nothing turns.
    /// </summary>
    public class Rigidbody : Component
    {
        private Vector3? movePosition;

        /// <summary>Where the body was when the physics step began.</summary>
        internal Vector3 stepStart;

        public Rigidbody()
        {
            PhysicsWorld.Register();
        }

        public Vector3 velocity { get; set; }

        public Vector3 angularVelocity { get; set; }

        public float drag { get; set; }

        public float mass { get; set; } = 1f;

        public bool isKinematic { get; set; }

        public bool useGravity { get; set; } = true;

        public RigidbodyConstraints constraints { get; set; }

        public float maxAngularVelocity { get; set; } = 7f;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        /// <summary>Takes effect at the next physics step.</summary>
        public void MovePosition(Vector3 position)
        {
            movePosition = position;
        }

        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            if (!isKinematic)
            {
                angularVelocity = Vector3.ClampMagnitude(Freeze(angularVelocity + Change(torque, mode), 16), maxAngularVelocity);
            }
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            AddTorque(transform.rotation * torque, mode);
        }

        private Vector3 Change(Vector3 amount, ForceMode mode)
        {
            float dt = Time.fixedDeltaTime;
            switch (mode)
            {
                case ForceMode.Impulse: return amount / mass;
                case ForceMode.VelocityChange: return amount;
                case ForceMode.Acceleration: return amount * dt;
                default: return amount / mass * dt;
            }
        }

        /// <summary>Zeroes the axes whose constraint bits (from firstBit: X, Y, Z) are set.</summary>
        private Vector3 Freeze(Vector3 v, int firstBit)
        {
            int bits = (int)constraints;
            for (int axis = 0; axis < 3; axis++)
            {
                if ((bits & (firstBit << axis)) != 0)
                {
                    v[axis] = 0f;
                }
            }
            return v;
        }

        internal bool IsFrozen(int axis) => ((int)constraints & (2 << axis)) != 0;

        /// <summary>Puts the body at that coordinate along axis and stops it along axis.</summary>
        internal void Push(int axis, float to)
        {
            Vector3 moved = transform.position, still = velocity;
            moved[axis] = to;
            still[axis] = 0f;
            transform.position = moved;
            velocity = still;
        }

        internal void Step(float dt)
        {
            stepStart = transform.position;
            if (movePosition.HasValue)
            {
                transform.position = movePosition.Value;
                movePosition = null;
            }
            if (!isKinematic)
            {
                velocity = Freeze(useGravity ? velocity + Physics.gravity * dt : velocity, 2) / (1f + drag * dt);
                angularVelocity = Freeze(angularVelocity, 16);
                transform.position += velocity * dt;
            }
        }
    }
}
