// Stand-in for the Unity engine: components, behaviours and the 2D transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>Scripts; the engine sends them their messages by reflection.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls this script's own parameterless method after that many scaled seconds.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Engine.clock + time });
        }

        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(p => p.target == this);
        }
    }

    /// <summary>Position follows the parent's; rotation is about z only.</summary>
    public class Transform : Component
    {
        internal Vector3 localPosition;
        internal float angle;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // The parent's position is simply added: unlike Unity, the parent's rotation and scale
            // neither turn nor scale the child.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 localEulerAngles
        {
            get { return new Vector3(0, 0, ((angle % 360) + 360) % 360); }
            set { angle = value.z; }
        }

        public Quaternion rotation
        {
            get { return Quaternion.AngleAxis(angle, Vector3.forward); }
            // The setter takes the quaternion's z as an angle in degrees, unlike Unity, where
            // setting rotation applies the whole quaternion.
            set { angle = value.z; }
        }

        public Vector3 up
        {
            get
            {
                double radians = angle * Math.PI / 180;
                return new Vector3((float)-Math.Sin(radians), (float)Math.Cos(radians), 0);
            }
        }
    }
}
