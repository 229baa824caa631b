// Stand-in for the Unity engine (UnityEngine): objects, components and their hierarchy, with
// Unity's null rules. Only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2 }

    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags { get; set; }

        // A destroyed object compares equal to null and converts to false, as in Unity.
        static bool Vivo(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static implicit operator bool(Object o) { return Vivo(o); }
        public static bool operator ==(Object x, Object y)
        {
            if (!Vivo(x) || !Vivo(y)) return Vivo(x) == Vivo(y);
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public override bool Equals(object o) { return o is Object u ? this == u : base.Equals(o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Destruction happens at once here, so the object equals null straight after the call.
        /// Unity defers it to the end of the current frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go) go.Destruir();
            else if (o is Component c && c.gameObject != null) { c.destroyed = true; c.gameObject.componentes.Remove(c); }
            else if (!ReferenceEquals(o, null)) o.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            // The root of the hierarchy is marked even when a child is given. Unity applies
            // DontDestroyOnLoad only to root objects.
            if (go != null) go.transform.Raiz().gameObject.persistente = true;
        }

        /// <summary>Clones the object with its children and components; references inside the copied
        /// hierarchy point at the copies.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject origem = original as GameObject ?? (original as Component).gameObject;
            var mapa = new Dictionary<Object, Object>();
            GameObject copia = GameObject.Clonar(origem, null, mapa);
            foreach (var par in mapa.ToList())
            {
                if (!(par.Value is Component c) || c is Transform) continue;
                foreach (FieldInfo f in Campos(c.GetType()))
                {
                    if (f.GetValue(c) is Object v && mapa.TryGetValue(v, out Object nova)) f.SetValue(c, nova);
                }
            }
            Engine.Acordar(copia);
            return original is GameObject ? copia as T : mapa[original] as T;
        }

        /// <summary>Enabled components of type T on active objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return GameObject.todos.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes.OfType<T>())
                .Where(c => !(c is Behaviour b) || b.enabled).ToArray();
        }

        internal static IEnumerable<FieldInfo> Campos(Type t)
        {
            for (; t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> todos = new List<GameObject>();
        internal readonly List<Component> componentes = new List<Component>();
        internal bool persistente;
        bool ativo = true;

        /// <summary>
        /// Any string is accepted here. Unity throws when a tag not defined in the project is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            componentes.Add(transform);
            todos.Add(this);
        }

        public bool activeSelf { get { return ativo; } }
        public bool activeInHierarchy { get { return ativo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool valor)
        {
            bool antes = activeInHierarchy;
            ativo = valor;
            if (!antes && activeInHierarchy) Engine.Acordar(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type tipo)
        {
            var c = (Component)Activator.CreateInstance(tipo);
            c.gameObject = this;
            componentes.Add(c);
            Engine.Acordar(this);
            return c;
        }

        public T GetComponent<T>() where T : Component { return componentes.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() where T : Component { return componentes.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false).FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
        {
            var lista = new List<T>();
            Coletar(this, includeInactive, lista);
            return lista.ToArray();
        }

        static void Coletar<T>(GameObject go, bool inativos, List<T> lista) where T : Component
        {
            if (!inativos && !go.activeInHierarchy) return;
            lista.AddRange(go.componentes.OfType<T>());
            foreach (Transform filho in go.transform.filhos) Coletar(filho.gameObject, inativos, lista);
        }

        /// <summary>Finds an active object by name; "/Name" looks only at root objects.</summary>
        public static GameObject Find(string name)
        {
            bool raiz = name.StartsWith("/");
            if (raiz) name = name.Substring(1);
            return todos.FirstOrDefault(g => g.name == name && g.activeInHierarchy && (!raiz || g.transform.parent == null));
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return todos.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

        internal void Destruir()
        {
            foreach (Transform filho in transform.filhos.ToList()) filho.gameObject.Destruir();
            destroyed = true;
            foreach (Component c in componentes) c.destroyed = true;
            transform.parent = null;
            todos.Remove(this);
        }

        internal static GameObject Clonar(GameObject origem, Transform pai, Dictionary<Object, Object> mapa)
        {
            // The copy keeps the original's name, without the "(Clone)" suffix Unity adds, and
            // localRotation is not copied. A copied root takes the original's local position
            // rather than its world position, as Unity would.
            var copia = new GameObject(origem.name) { tag = origem.tag, ativo = origem.ativo };
            mapa[origem] = copia;
            mapa[origem.transform] = copia.transform;
            copia.transform.parent = pai;
            copia.transform.localPosition = origem.transform.localPosition;
            copia.transform.localScale = origem.transform.localScale;
            foreach (Component c in origem.componentes.Where(c => !(c is Transform)))
            {
                var nova = (Component)Activator.CreateInstance(c.GetType());
                foreach (FieldInfo f in Campos(c.GetType())) f.SetValue(nova, f.GetValue(c));
                nova.gameObject = copia;
                if (nova is MonoBehaviour mb) mb.acordado = mb.iniciado = false;
                copia.componentes.Add(nova);
                mapa[c] = nova;
            }
            foreach (Transform filho in origem.transform.filhos) Clonar(filho.gameObject, copia.transform, mapa);
            return copia;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject?.transform; } }
        public override string name { get { return gameObject?.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component { return gameObject.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> filhos = new List<Transform>();
        Transform pai;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return pai; }
            set
            {
                Vector3 mundo = position;
                pai?.filhos.Remove(this);
                pai = value;
                pai?.filhos.Add(this);
                position = mundo;
            }
        }

        /// <summary>World position: the parents' positions added up (no rotation or scale).</summary>
        public Vector3 position
        {
            get { return pai == null ? localPosition : pai.position + localPosition; }
            set { localPosition = pai == null ? value : value - pai.position; }
        }

        /// <summary>
        /// Only direct children are matched, by exact name. Unity's FindChild, like Transform.Find,
        /// also takes slash-separated paths.
        /// </summary>
        public Transform FindChild(string name) { return filhos.FirstOrDefault(t => t.name == name); }
        internal Transform Raiz() { return pai == null ? this : pai.Raiz(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>Scripts; Awake, Start, FixedUpdate and Update are called by Engine.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool acordado, iniciado;
    }
}
