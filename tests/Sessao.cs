using System.IO;
using UnityEngine;

/// <summary>Starts the game as the host does and plays typed commands.</summary>
static class Sessao
{
    /// <summary>A fresh start, as a new process of the game; a save folder may be kept.</summary>
    public static void Novo(string pasta = null)
    {
        Engine.Reiniciar();
        NPBinding.UI.Abertos.Clear();
        NPBinding.Billing.LimparCompras();
        Application.persistentDataPath = pasta ?? Path.Combine(Path.GetTempPath(), "pelberex-testes", Path.GetRandomFileName());
        Cenas.RegistrarTodas();
        Engine.Carregar("NovoTreinador");
    }

    public static void Cmd(params string[] linhas)
    {
        foreach (string l in linhas) Program.Executar(l);
    }

    /// <summary>A new coach with Clube 003 of the first division, on the hub (Time1).</summary>
    public static void NoHub()
    {
        Novo();
        Cmd("type txTrenador Zeca Silva", "pick ddAno 1980", "press AdmGeral.EscolherTime", "toggle Clube 003 on", "press Escolhedor.Selecionar");
    }

    /// <summary>The text of the active object with that name.</summary>
    public static string Texto(string nome) { return GameObject.Find(nome).GetComponent<UnityEngine.UI.Text>().text; }

    public static T Script<T>() where T : Component { return Object.FindObjectsOfType<T>()[0]; }

    public static PelbeRex.AdmGeral Adm { get { return PelbeRex.AdmGeral.administrador; } }
}
