/*
 * Drives the first screens with Sessao's typed commands. Each test then checks the scene that
 * Engine reports and the state left on Sessao.Adm. The screens covered are coach creation with its
 * short-name alert, the Facebook sign-in that fills the coach name, and the club cards and
 * division buttons of the team picker. The hub and the coach and club screens are reached through
 * Sessao.NoHub. Every test starts from a fresh game via Sessao.Novo or NoHub.
 */
using System.Linq;
using PelbeRex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// From the first scene to the club's hub.
public class CoachAndClubTests
{
    [Fact]
    public void CoachIsCreatedOrTheShortNameAlertOpens()
    {
        Sessao.Novo();
        // "Zé" is refused as too short: the scene stays NovoTreinador and exactly one dialog
        // opens, titled "Nome do Treinador".
        Sessao.Cmd("type txTrenador Zé", "press AdmGeral.EscolherTime");
        Assert.Equal("NovoTreinador", Engine.CenaAtual);
        Assert.Equal("Nome do Treinador", NPBinding.UI.Abertos.Single().Titulo);

        // Answering Entendi closes the alert first. Only then does a longer name, with a
        // nationality and a year picked, move on to EscolhaDeTime.
        Sessao.Cmd("answer Entendi", "type txTrenador Zeca Silva", "pick ddNacionalidade Portugal", "pick ddAno 1980", "press AdmGeral.EscolherTime");
        Assert.Equal("EscolhaDeTime", Engine.CenaAtual);
        Treinador t = Sessao.Adm.Treinado;
        // All three picked values land on the coach as strings, the year included.
        Assert.Equal(new[] { "Zeca Silva", "Portugal", "1980" }, new[] { t.Nome, t.nacionalidade, t.anoNascimento });
    }

    [Fact]
    public void FacebookSignInIsCancelledWithoutAProfile()
    {
        Sessao.Novo();
        FBScript fb = Sessao.Script<FBScript>();
        // A null profile makes the sign-in end as cancelled and leaves the name box empty.
        Facebook.Unity.FB.DefinirPerfilParaTeste(null, null);
        Sessao.Cmd("press FBScript.FBLogar");
        Assert.StartsWith("Cancelled", fb.Status);
        Assert.Equal("", Sessao.Adm.txTrenador.text);

        Facebook.Unity.FB.DefinirPerfilParaTeste("Maria Souza", new Texture2D(256, 256));
        Sessao.Cmd("press FBScript.FBLogar");
        // Sessao.Novo does not clear the Facebook test profile, so it is reset here, before the
        // asserts, to keep it out of later tests.
        Facebook.Unity.FB.DefinirPerfilParaTeste(null, null);
        Assert.StartsWith("Success", fb.Status);
        Assert.Equal("Maria Souza", Sessao.Adm.txTrenador.text);
        Assert.NotNull(fb.Avatar.GetComponent<Image>().sprite);
    }

    [Fact]
    public void ClubCardsShowTheClubsAndSelectionOpensTheHub()
    {
        Sessao.Novo();
        Sessao.Cmd("type txTrenador Zeca Silva", "press AdmGeral.EscolherTime");
        // The first card, Cartao0-0, shows the first club of LigaDivi1: its name, its text colour
        // and a player count of 16.
        Equipe primeira = Sessao.Adm.LigaDivi1.Times[0];
        GameObject cartao = GameObject.Find("Cartao0-0");
        Assert.Equal(primeira.Nome, cartao.transform.FindChild("Time").FindChild("txNomeTime").GetComponent<Text>().text);
        Assert.Equal(primeira.CorTexto, cartao.GetComponentInChildren<Text>().color);
        Assert.Equal("16", cartao.transform.FindChild("Time").FindChild("txJogadores").GetComponent<Text>().text);

        // As the asserts expect, SerieC shows LigaDivi2's name and SerieB shows LigaDivi1's.
        Sessao.Cmd("press Escolhedor.SerieC");
        Assert.Equal(Sessao.Adm.LigaDivi2.Nome, Sessao.Texto("campeonato"));
        Sessao.Cmd("press Escolhedor.SerieB");
        Assert.Equal(Sessao.Adm.LigaDivi1.Nome, Sessao.Texto("campeonato"));

        string nome = Sessao.Adm.LigaDivi2.Times[5].Nome;
        // Toggling a LigaDivi2 club on and pressing Selecionar makes it Minhaequipe and opens the
        // hub scene, Time1.
        Sessao.Cmd("toggle " + nome + " on", "press Escolhedor.Selecionar");
        Assert.Equal("Time1", Engine.CenaAtual);
        Assert.Equal(nome, Sessao.Adm.Minhaequipe.Nome);
    }

    [Fact]
    public void HubShowsTheClubCoachDateAndSquad()
    {
        Sessao.NoHub();
        Assert.Empty(Engine.Erros);
        Equipe meu = Sessao.Adm.Minhaequipe;
        // The hub shows the short name CLUBE 003, while the Clube screen in the next test shows
        // the long name.
        Assert.Equal("CLUBE 003", Sessao.Texto("nomeTime"));
        Assert.Equal("Zeca Silva", Sessao.Texto("nomeTreinador"));
        Assert.Equal("Pré Temporada", Sessao.Texto("nomeCampeonato"));
        Assert.Equal("1", Sessao.Texto("txMensagensTime"));
        // Squad rows are named Linha00 onward, one per player. With 16 players Linha15 is the last
        // row, so Linha16 is not found.
        Assert.Equal(meu.Jogadores[0].Nome, GameObject.Find("Linha00").GetComponent<JogadorEditor>().nome.text);
        Assert.Equal("G", GameObject.Find("Linha00").GetComponent<JogadorEditor>().posicaoX.text);
        Assert.Null(GameObject.Find("Linha16"));
        Assert.Equal(meu.CorTexto, Sessao.Script<AdminMeuTime>().nomeTime.color);
    }

    [Fact]
    public void CoachAndClubScreensOpenWithTheCoachData()
    {
        Sessao.NoHub();
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeTreinador");
        Assert.Equal("Treinador", Engine.CenaAtual);
        // NoHub picks a year but no nationality, so Brasil is what the coach gets without a pick.
        Assert.Equal("Brasil", Sessao.Texto("nacionalidade"));
        Assert.Equal("1980", Sessao.Texto("nacimento"));
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeTime");
        Assert.Equal("Clube", Engine.CenaAtual);
        Assert.Equal("Clube de Futebol 003", Sessao.Texto("nomeTimeLongo"));
        Assert.Empty(Engine.Erros);
    }
}
