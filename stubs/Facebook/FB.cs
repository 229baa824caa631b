// Stand-in for the Facebook SDK (Facebook.Unity), a sign-in service. Nobody can sign in here: a
// log-in answers cancelled unless a test has set a signed-in profile.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public enum HttpMethod { GET, POST, DELETE }

    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    class Resultado : IGraphResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public string RawResult { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; }
        public Texture2D Texture { get; set; }
    }

    public static class FB
    {
        static string perfilNome;
        static Texture2D perfilFoto;

        public static string AppId { get { return "0"; } }
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        /// <summary>For tests only: the profile that a log-in will sign in (null: nobody).</summary>
        public static void DefinirPerfilParaTeste(string nome, Texture2D foto)
        {
            perfilNome = nome;
            perfilFoto = foto;
            IsLoggedIn = false;
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        /// <summary>
        /// No dialog appears and the callback runs at once: the user is signed in only if
        /// DefinirPerfilParaTeste gave a name, unlike the SDK, which asks the user.
        /// </summary>
        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<IResult> callback)
        {
            IsLoggedIn = perfilNome != null;
            callback(IsLoggedIn
                ? new Resultado { RawResult = "{\"permissions\":\"" + string.Join(",", permissions) + "\"}" }
                : new Resultado { Cancelled = true, RawResult = "{\"cancelled\":true}" });
        }

        /// <summary>
        /// No Graph API request is sent. Only "/me" and "/me/picture" are answered from the test
        /// profile, and any other query gets an error.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            if (!IsLoggedIn) { callback(new Resultado { Error = "not logged in" }); return; }
            if (query.StartsWith("/me/picture"))
                callback(new Resultado { RawResult = "{}", Texture = perfilFoto });
            else if (query == "/me")
                callback(new Resultado { RawResult = "{\"name\":\"" + perfilNome + "\"}", ResultDictionary = new Dictionary<string, object> { { "name", perfilNome } } });
            else
                callback(new Resultado { Error = "unknown query " + query });
        }
    }
}
