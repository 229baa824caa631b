// Stand-in for the Unity engine's player loop and scene loading (UnityEngine.Application and
// friends). Engine is the stand-in's own hook for the host program: it registers a builder per
// scene name, loads scenes and runs frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<string, Action> construtores = new Dictionary<string, Action>();
        static string pendente;
        static bool construindo;

        /// <summary>Name of the scene on screen.</summary>
        public static string CenaAtual { get; private set; }

        /// <summary>Exceptions thrown by scripts; like Unity, the engine logs them and goes on.</summary>
        public static readonly List<Exception> Erros = new List<Exception>();

        public static void Registrar(string cena, Action construtor) { construtores[cena] = construtor; }

        /// <summary>Destroys every object, persistent ones too (a fresh start).</summary>
        public static void Reiniciar()
        {
            foreach (GameObject go in GameObject.todos.Where(g => g.transform.parent == null).ToList()) go.Destruir();
            pendente = null;
            CenaAtual = null;
            Erros.Clear();
        }

        internal static void Pedir(string cena) { pendente = cena; }

        /// <summary>Loads the scene at once, then any scene that its scripts asked for meanwhile.</summary>
        public static void Carregar(string cena)
        {
            pendente = cena;
            TrocarPendente();
        }

        /// <summary>Carries out a LoadLevel asked for by the code that has just run.</summary>
        public static void TrocarPendente()
        {
            for (int voltas = 0; pendente != null && voltas < 100; voltas++)
            {
                string cena = pendente;
                pendente = null;
                if (!construtores.TryGetValue(cena, out Action construtor))
                {
                    Debug.LogError("Cena desconhecida: " + cena);
                    continue;
                }
                foreach (GameObject go in GameObject.todos.Where(g => g.transform.parent == null && !g.persistente).ToList()) go.Destruir();
                CenaAtual = cena;
                construindo = true;
                try { construtor(); } finally { construindo = false; }
                foreach (GameObject go in GameObject.todos.ToList()) Acordar(go);
                foreach (MonoBehaviour mb in Scripts()) Iniciar(mb);
            }
        }

        /// <summary>Runs n frames: FixedUpdate then Update of every active script.</summary>
        public static void Quadros(int n)
        {
            for (int i = 0; i < n; i++)
            {
                foreach (MonoBehaviour mb in Scripts()) Iniciar(mb);
                foreach (string metodo in new[] { "FixedUpdate", "Update" })
                    foreach (MonoBehaviour mb in Scripts())
                        if (Vivo(mb) && mb.iniciado) Chamar(mb, metodo);
                TrocarPendente();
            }
        }

        /// <summary>Calls a public method of a script as a button would, then any scene switch it asked for.</summary>
        public static void Pressionar(MonoBehaviour mb, string metodo)
        {
            Chamar(mb, metodo);
            TrocarPendente();
        }

        static bool Vivo(MonoBehaviour mb) { return mb && mb.enabled && mb.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Scripts() { return GameObject.todos.SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList(); }

        internal static void Acordar(GameObject go)
        {
            if (construindo || !go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in go.componentes.OfType<MonoBehaviour>().ToList())
            {
                if (mb.acordado || !go.activeInHierarchy || mb.destroyed) continue;
                mb.acordado = true;
                Chamar(mb, "Awake");
            }
            foreach (Transform filho in go.transform.filhos.ToList()) Acordar(filho.gameObject);
        }

        static void Iniciar(MonoBehaviour mb)
        {
            if (!mb.acordado || mb.iniciado || !Vivo(mb)) return;
            mb.iniciado = true;
            Chamar(mb, "Start");
        }

        static void Chamar(MonoBehaviour mb, string metodo)
        {
            MethodInfo m = null;
            for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m == null) return;
            try { m.Invoke(mb, null); }
            catch (TargetInvocationException e)
            {
                Erros.Add(e.InnerException);
                Debug.LogError(mb.GetType().Name + "." + metodo + ": " + e.InnerException);
            }
        }
    }

    public static class Application
    {
        static string pasta;

        public static void LoadLevel(string name) { Engine.Pedir(name); }

        /// <summary>Folder for saves; the host and the tests may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (pasta == null) persistentDataPath = Path.Combine(Path.GetTempPath(), "pelberex-saves");
                return pasta;
            }
            set { pasta = Path.GetFullPath(value); Directory.CreateDirectory(pasta); }
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
        public byte[] bytes { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>A TextAsset from the Resources folder beside the game's assembly, whatever the file's
        /// extension; anything else (sprites) is not there and gives null.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) != typeof(TextAsset)) return null;
            string pasta = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string nome = Path.GetFileName(path);
            string arquivo = Directory.Exists(pasta) ? Directory.GetFiles(pasta).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == nome) : null;
            if (arquivo == null) return null;
            byte[] bytes = File.ReadAllBytes(arquivo);
            return new TextAsset { name = nome, bytes = bytes, text = System.Text.Encoding.UTF8.GetString(bytes) } as T;
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return 0.02f; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("ERRO: " + message); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>The touches of this frame, set by the host.</summary>
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
    }

    /// <summary>There is no 2D physics here: a raycast never hits.</summary>
    public struct RaycastHit2D
    {
        public Transform transform;
        public Vector2 point;
        public static implicit operator bool(RaycastHit2D hit) { return hit.transform != null; }
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D(); }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {

        /// <summary>Fails, as in Unity, when the rect does not fit inside the texture.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            if (rect.x < 0 || rect.y < 0 || rect.x + rect.width > texture.width || rect.y + rect.height > texture.height)
                throw new ArgumentException("Could not create sprite: rect is outside the texture");
            return new Sprite();
        }
    }

    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }
}
