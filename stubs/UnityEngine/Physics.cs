// Stand-in for the Unity engine's physics (UnityEngine): box colliders, rigidbodies, wheel colliders
// as plain values, raycasts, and the trigger and collision messages. Nothing moves by itself: the
// host moves objects, as driving would. A box is axis-aligned around its transform's position.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    // Plain values: nothing simulates the wheel, and it takes part in no contact.
    public class WheelCollider : Collider
    {
        public float rpm;
        public float steerAngle;
        public float radius;
        public float suspensionDistance;
        public float motorTorque;
        public float brakeTorque;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 centerOfMass;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Physics
    {
        internal static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        // The nearest box along the ray within maxDistance; boxes that hold the origin are left out.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction / direction.magnitude;
            float best = maxDistance;
            foreach (BoxCollider box in Boxes())
            {
                Vector3 o = origin - box.transform.position;
                Vector3 half = box.size / 2;
                float near = float.NegativeInfinity;
                float far = float.PositiveInfinity;
                if (Slab(o.x, d.x, half.x, ref near, ref far) && Slab(o.y, d.y, half.y, ref near, ref far) && Slab(o.z, d.z, half.z, ref near, ref far)
                    && near > 0 && near <= far && near <= best)
                {
                    best = near;
                    hitInfo.point = origin + d * near;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float o, float d, float half, ref float near, ref float far)
        {
            if (Math.Abs(d) < 1e-9f)
            {
                return Math.Abs(o) <= half;
            }
            float t1 = (-half - o) / d;
            float t2 = (half - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return true;
        }

        static List<BoxCollider> Boxes()
        {
            List<BoxCollider> boxes = new List<BoxCollider>();
            foreach (GameObject go in PlayerLoop.objects)
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box != null && go.activeInHierarchy)
                {
                    boxes.Add(box);
                }
            }
            return boxes;
        }

        // Overlaps between two objects' boxes where one of them has a Rigidbody: trigger messages
        // where either is a trigger, OnCollisionEnter on first touch of two solid ones.
        internal static void Contacts()
        {
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            List<BoxCollider> boxes = Boxes();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i];
                    BoxCollider b = boxes[j];
                    if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null || !Overlap(a, b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!touching.Contains((a, b)))
                    {
                        Message(a, b, trigger ? "OnTriggerEnter" : "OnCollisionEnter");
                    }
                    else if (trigger)
                    {
                        Message(a, b, "OnTriggerStay");
                    }
                }
            }
            foreach ((BoxCollider a, BoxCollider b) in touching)
            {
                // A box that was switched off or destroyed leaves without a message, as in Unity.
                if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && a != null && b != null && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
                {
                    Message(a, b, "OnTriggerExit");
                }
            }
            touching = now;
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 gap = a.transform.position - b.transform.position;
            Vector3 reach = (a.size + b.size) / 2;
            return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
        }

        static void Message(BoxCollider a, BoxCollider b, string method)
        {
            if (method == "OnCollisionEnter")
            {
                PlayerLoop.Send(a.gameObject, method, new Collision { gameObject = b.gameObject });
                PlayerLoop.Send(b.gameObject, method, new Collision { gameObject = a.gameObject });
            }
            else
            {
                PlayerLoop.Send(a.gameObject, method, b);
                PlayerLoop.Send(b.gameObject, method, a);
            }
        }
    }
}
