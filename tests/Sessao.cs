using System.IO;
using UnityEngine;

/// <summary>Starts the game as the host does and plays typed commands.</summary>
static class Sessao
{
    public static void Novo()
    {
        Engine.Reiniciar();
        NPBinding.UI.Abertos.Clear();
        NPBinding.Billing.LimparCompras();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "pelberex-testes", Path.GetRandomFileName());
        Cenas.RegistrarTodas();
        Engine.Carregar("NovoTreinador");
    }

    public static void Cmd(params string[] linhas)
    {
        foreach (string l in linhas) Program.Executar(l);
    }

    public static PelbeRex.AdmGeral Adm { get { return PelbeRex.AdmGeral.administrador; } }
}
