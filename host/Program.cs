// The host program: plays Unity's part for the game's scripts. It builds each scene's objects
// (Cenas), loads "NovoTreinador", runs the frames and takes typed commands in place of touches.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const string Ajuda = @"comandos:
  show                          a cena: textos ativos e dialogos abertos
  press Tipo.Metodo [campo=valor]  aperta um botao (ex.: press Partida.Voltar chave=0)
  type OBJETO TEXTO             escreve num InputField
  pick OBJETO OPCAO             escolhe uma opcao de um Dropdown
  toggle OBJETO on|off          liga ou desliga um Toggle
  slide OBJETO VALOR            move um Slider
  answer BOTAO [TEXTO]          responde o dialogo mais antigo
  frames N                      roda N quadros (0,02 s cada)
  touch X Y                     toca num ponto e solta
  quit";

    public static void Main(string[] args)
    {
        // An optional first argument moves the save folder. The setter makes the path absolute and
        // creates the folder.
        if (args.Length > 0) Application.persistentDataPath = args[0];
        Cenas.RegistrarTodas();
        Engine.Carregar("NovoTreinador");
        Console.WriteLine(Ajuda);
        string linha;
        // Reads until the end of input, so a piped script ends the run. Blank lines and lines
        // starting with # are skipped, and every command is echoed so the output reads as a
        // transcript.
        while ((linha = Console.ReadLine()) != null)
        {
            linha = linha.Trim();
            if (linha.Length == 0 || linha.StartsWith("#")) continue;
            Console.WriteLine("> " + linha);
            if (linha == "quit") break;
            // A failing command prints its message and the loop goes on. Exceptions inside script
            // methods are caught and logged by Engine instead.
            try { Executar(linha); }
            catch (Exception e) { Console.WriteLine("erro: " + e.Message); }
        }
    }

    public static void Executar(string linha)
    {
        // Splits only at the first space, so texts containing spaces survive. For example, "type
        // txNome Ana Souza" gives Antes "txNome" and Depois "Ana Souza".
        string[] p = linha.Split(' ', 2);
        string resto = p.Length > 1 ? p[1] : "";
        switch (p[0])
        {
            case "show": Mostrar(); break;
            case "press": Apertar(resto); break;
            case "type": Widget<InputField>(Antes(resto)).text = Depois(resto); break;
            case "pick":
                Dropdown dd = Widget<Dropdown>(Antes(resto));
                int i = dd.options.FindIndex(o => o.text == Depois(resto));
                if (i < 0) throw new ArgumentException("opcao nao existe: " + Depois(resto));
                dd.value = i;
                // Setting the value alone runs no handler. Mudou runs the one the builder
                // registered.
                Mudou(dd);
                break;
            case "toggle":
                // The object name is everything before the last space, so it may itself contain
                // spaces. Any final word other than "on" switches the toggle off.
                Toggle t = Widget<Toggle>(resto.Substring(0, resto.LastIndexOf(' ')));
                t.isOn = resto.EndsWith(" on");
                Mudou(t);
                break;
            case "slide":
                Slider s = Widget<Slider>(Antes(resto));
                // Invariant culture, so "0.5" parses the same on every locale.
                s.value = float.Parse(Depois(resto), System.Globalization.CultureInfo.InvariantCulture);
                Mudou(s);
                break;
            case "answer":
                // Picks the longest button label of the oldest open dialog that equals the input
                // or starts it followed by a space. For example, "answer OK Ana" with buttons OK
                // and Cancelar gives "OK" and text "Ana". With no match, the whole input is the
                // button and the text is empty.
                string botao = NPBinding.UI.Abertos[0].Botoes.Where(b => resto == b || resto.StartsWith(b + " ")).OrderBy(b => b.Length).LastOrDefault() ?? resto;
                NPBinding.UI.ResponderMaisAntigo(botao, resto.Substring(Math.Min(resto.Length, botao.Length + 1)));
                // The dialog's callback may have asked for a scene load.
                Engine.TrocarPendente();
                break;
            case "frames": Engine.Quadros(int.Parse(resto)); break;
            case "touch":
                string[] xy = resto.Split(' ');
                var pos = new Vector2(float.Parse(xy[0]), float.Parse(xy[1]));
                // A tap spans two frames, Began then Ended, after which no touch remains.
                Input.touches = new[] { new Touch { position = pos, phase = TouchPhase.Began } };
                Engine.Quadros(1);
                Input.touches = new[] { new Touch { position = pos, phase = TouchPhase.Ended } };
                Engine.Quadros(1);
                Input.touches = new Touch[0];
                break;
            default: Console.WriteLine(Ajuda); break;
        }
    }

    /// <summary>
    /// With no space, Antes returns the whole string and Depois returns "".
    /// </summary>
    static string Antes(string s) { int i = s.IndexOf(' '); return i < 0 ? s : s.Substring(0, i); }
    static string Depois(string s) { int i = s.IndexOf(' '); return i < 0 ? "" : s.Substring(i + 1); }

    static T Widget<T>(string nome) where T : Component
    {
        GameObject go = GameObject.Find(nome);
        T w = go != null ? go.GetComponent<T>() : null;
        // A missing object and an object without a T component both end here.
        if (w == null) throw new ArgumentException("nao ha " + typeof(T).Name + " chamado " + nome);
        return w;
    }

    static void Mudou(Component w)
    {
        // Widgets with no registered handler change silently.
        if (Cenas.AoMudar.TryGetValue(w, out Action acao))
        {
            acao();
            Engine.TrocarPendente();
        }
    }

    /// <summary>"Tipo.Metodo [campo=valor]": the first active script of that type (whose field has that value).</summary>
    static void Apertar(string resto)
    {
        string[] partes = resto.Split(' ');
        string[] tm = partes[0].Split('.');
        string[] filtro = partes.Length > 1 ? partes[1].Split('=') : null;
        // The field is read through reflection and compared as text, so "chave=0" matches an int
        // field holding 0. A field that does not exist reads as empty text.
        MonoBehaviour alvo = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(mb => mb.GetType().Name == tm[0]
            && (filtro == null || Convert.ToString(mb.GetType().GetField(filtro[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(mb)) == filtro[1]));
        if (alvo == null) throw new ArgumentException("nao ha " + resto + " nesta cena");
        Engine.Pressionar(alvo, tm[1]);
    }

    public static void Mostrar()
    {
        Console.WriteLine("== cena " + Engine.CenaAtual);
        // Each non-empty Text is listed with its full hierarchy path, and line breaks are shown as
        // " / ".
        foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => !string.IsNullOrEmpty(t.text)))
            Console.WriteLine("  " + Caminho(t.transform) + ": " + t.text.Replace("\n", " / "));
        foreach (var d in NPBinding.UI.Abertos)
            Console.WriteLine("  [dialogo] " + d.Titulo + ": " + d.Mensagem + " [" + string.Join(" | ", d.Botoes) + "]");
    }

    /// <summary>
    /// Recurses up the parents, for example "Canvas/Resumo/ProximoJogo".
    /// </summary>
    static string Caminho(Transform t) { return t.parent == null ? t.name : Caminho(t.parent) + "/" + t.name; }
}
