// Stand-in for the Unity engine's Component and Behaviour: plain holders, not the real engine.

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, live, started;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }

        // Unity 4 shortcut properties.
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

        // Whether the component itself is switched on, and what it does when it starts or stops
        // running (its object active, itself enabled).
        internal virtual bool IsOn { get { return true; } }
        internal virtual void Live(bool on) { }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool enabledValue = true;
        public bool enabled
        {
            get { return enabledValue; }
            set { if (enabledValue == value) return; enabledValue = value; Host.Sync(this); }
        }
        public bool isActiveAndEnabled { get { return enabledValue && gameObject.activeInHierarchy; } }
        internal override bool IsOn { get { return enabledValue; } }
    }
}
