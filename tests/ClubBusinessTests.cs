/*
 * Each test starts with Sessao.NoHub, drives the game with text commands through Sessao.Cmd, and
 * then checks the model on Sessao.Adm, the screen texts read by Sessao.Texto, and the dialogs
 * still listed in NPBinding.UI.Abertos. A dialog stays in that list until it is answered. So a
 * test answers the pending dialogs before it asserts on the next one with Single or Last. Save
 * files go to Application.persistentDataPath, where a session made by Sessao.Novo reads them back.
 */
using System.IO;
using System.Linq;
using PelbeRex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stadium, the store, saving, holidays and loading.
public class ClubBusinessTests
{
    static Equipe Meu { get { return Sessao.Adm.Minhaequipe; } }

    [Fact]
    public void StadiumScreenShowsTheStadiumAndChecksOwnership()
    {
        Sessao.NoHub();
        // With ownership cleared, the screen adds the not-owned suffix, and Expandir and MudarNome
        // only open refusal alerts.
        Meu.estadio.dono = false;
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeEstadio");
        Assert.StartsWith(Meu.estadio.nome + "(Não pertence ao Clube)", Sessao.Texto("nomeEstadio"));
        Assert.Equal(Meu.estadio.capacidade.ToString("d"), Sessao.Texto("lotacaoMaxima"));
        Assert.Equal(Meu.Jogadores.Sum(j => j.Salario).ToString("c"), Sessao.Texto("salarioDosJogadores"));

        Sessao.Cmd("press AdmEstadio.Expandir", "press AdmEstadio.MudarNome");
        Assert.All(NPBinding.UI.Abertos, d => Assert.Equal("Este estádio não pertence a você", d.Mensagem));

        // The price is capacity × 4000, doubled for a modern stadium: 20,000 seats, not modern,
        // gives 80,000,000. The balance is set one above the price, so exactly 1 is left after
        // buying.
        int preco = Meu.estadio.capacidade * 4000 * (Meu.estadio.moderno ? 2 : 1);
        Meu.saldoDisponivel = preco + 1;
        // The first two Entendi answers close the two refusal alerts and the third closes the
        // purchase alert. The last answer fills the rename prompt with Arena Nova.
        Sessao.Cmd("answer Entendi", "answer Entendi", "press AdmEstadio.ComprarEstadio", "answer Entendi", "press AdmEstadio.MudarNome", "answer Mudar Nome Arena Nova");
        Assert.True(Meu.estadio.dono);
        Assert.Equal(1, Meu.saldoDisponivel);
        Assert.Equal("Arena Nova", Meu.estadio.nome);
        Assert.StartsWith("Arena Nova", Sessao.Texto("nomeEstadio"));

        // The slider value 45.7 is stored as 45, cut down rather than rounded to 46.
        Sessao.Cmd("slide sliderIngressoValor 45.7");
        Assert.Equal(45, Meu.estadio.valorIngresso);
    }

    [Fact]
    public void NewStadiumIsBuiltOnlyWhenTheBalanceCoversIt()
    {
        Sessao.NoHub();
        Meu.estadio.moderno = Meu.estadio.cobertura = true;
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeEstadio");
        int capacidade = Meu.estadio.capacidade;
        // 65,000 seats at 4000 each cost 260,000,000. A balance one short of that must leave the
        // capacity unchanged and open only the not-enough-balance alert.
        Meu.saldoDisponivel = 65000 * 4000 - 1;
        Sessao.Cmd("press AdmEstadio.Construir65k");
        Assert.Equal(capacidade, Meu.estadio.capacidade);
        Assert.Equal("Você não possui saldo suficiente", NPBinding.UI.Abertos.Single().Mensagem);

        string nome = Meu.estadio.nome;
        Meu.estadio.dono = false;
        Meu.saldoDisponivel = 300000000;
        Sessao.Cmd("answer Entendi", "press AdmEstadio.Construir65k");
        Assert.Equal(65000, Meu.estadio.capacidade);
        // 300,000,000 − 260,000,000 leaves 40,000,000, which the screen shows as currency.
        Assert.Equal(300000000 - 260000000, Meu.saldoDisponivel);
        // Building makes the club the owner again and clears the modern and covered flags set at
        // the start, while the stadium keeps its name.
        Assert.True(Meu.estadio.dono && !Meu.estadio.moderno && !Meu.estadio.cobertura);
        Assert.Equal(nome, Sessao.Texto("nomeEstadio"));
        Assert.Equal("65000", Sessao.Texto("lotacaoMaxima"));
        Assert.Equal(40000000.ToString("c"), Sessao.Texto("saldoDisponivel"));
        // The button labels are rebuilt for the new stadium: modernising shows 130,000,000,
        // expanding shows 10,000,000, and the roof button drops COBERTO.
        Assert.Contains(130000000.ToString("c"), Sessao.Script<AdmEstadio>().btModernizar.GetComponentInChildren<Text>().text);
        Assert.Contains(10000000.ToString("c"), Sessao.Script<AdmEstadio>().btExpandir.GetComponentInChildren<Text>().text);
        Assert.DoesNotContain("COBERTO", Sessao.Script<AdmEstadio>().btCobertura.GetComponentInChildren<Text>().text);
        // The thousands separator depends on the current culture, so dots are turned into commas
        // to let the message match under either.
        Assert.Equal("Seu novo estádio de 65,000 lugares foi construído", NPBinding.UI.Abertos.Single().Mensagem.Replace(".", ","));
    }

    [Fact]
    public void StoreRequestsTheProductsAndSellsNothingUnpaid()
    {
        Sessao.NoHub();
        // The store stub reports through Debug.Log, and the test reads those lines from
        // Console.Out. The old writer is restored in finally, so a failing command cannot leave
        // the console redirected.
        var saida = new StringWriter();
        TextWriter antes = System.Console.Out;
        System.Console.SetOut(saida);
        try { Sessao.Cmd("press Infos.Loja", "press LojaManager.ComprarJogador03"); }
        finally { System.Console.SetOut(antes); }
        // jogador_11 and estadio_03 come from the product list requested when the store opens.
        // jogador_03 is the unfinished purchase logged by BuyProduct.
        Assert.Contains("jogador_11", saida.ToString());
        Assert.Contains("estadio_03", saida.ToString());
        Assert.Contains("jogador_03 não concluída", saida.ToString());
        // An unpaid purchase sets no flag, leaves the product's button non-interactive and opens
        // no dialog.
        Assert.False(Sessao.Adm.dinheiroJogador3);
        Assert.False(Sessao.Script<LojaManager>().botoes[3].GetComponent<Button>().interactable);
        Assert.Empty(NPBinding.UI.Abertos);
    }

    [Fact]
    public void BoughtProductUnlocksItsButtonAndAnswersAlreadyBought()
    {
        Sessao.NoHub();
        NPBinding.Billing.MarcarCompradoParaTeste("jogador_02");
        Sessao.Cmd("press Infos.Loja", "press LojaManager.ComprarJogador02");
        Assert.True(Sessao.Adm.dinheiroJogador2);
        Assert.Equal(2, Sessao.Adm.dinheiroJogadoresMax);
        Assert.True(Sessao.Script<LojaManager>().botoes[2].GetComponent<Button>().interactable);
        Assert.Equal("Já Comprou", NPBinding.UI.Abertos.Single().Titulo);
    }

    [Fact]
    public void SaveWritesTheFileAndLoadRestoresTheGame()
    {
        Sessao.NoHub();
        // The game is advanced at speed 1 with two Jogar presses and 95 frames before returning,
        // so the save holds progress for the load to restore.
        Sessao.Cmd("slide sliderVelocidade 1", "press AdminMeuTime.Jogar", "press AdminMeuTime.Jogar", "frames 95", "press Partida.Voltar chave=0");
        Sessao.Cmd("press Infos.SaveOrdinario", "answer Salvar meu jogo");
        string pasta = Application.persistentDataPath;
        Assert.True(File.Exists(Path.Combine(pasta, "meu jogo.sav")));
        Assert.Equal("Jogo salvo!", NPBinding.UI.Abertos.Last().Mensagem);
        string clube = Meu.Nome;
        // Each group's second final pairing is kept by team names, to compare with the cup after
        // loading.
        string[] confrontos = Sessao.Adm.Taça.grupos.Select(g => g.Final[1].Time1.Nome + "-" + g.Final[1].Time2.Nome).ToArray();
        string adversario = Sessao.Texto("nome");

        Sessao.Novo(pasta);
        Sessao.Cmd("press AdmGeral.SalvarCarregar");
        Assert.Contains("meu jogo.sav", Sessao.Script<Carregar>().jogos.options.Select(o => o.text));
        Sessao.Cmd("pick jogos meu jogo.sav", "press Carregar.CarregarJogo");
        Assert.Equal("Time1", Engine.CenaAtual);
        Assert.Equal(7, Sessao.Adm.gameInfo.dataPos);
        Assert.Equal(clube, Meu.Nome);
        Assert.Equal("Zeca Silva", Sessao.Adm.Treinado.Nome);
        // These are same-instance checks: the loaded club is the very object listed in the first
        // division, and the cup shares that division's team list.
        Assert.Same(Meu, Sessao.Adm.LigaDivi1.Times.Single(e => e.Nome == clube));
        Assert.Same(Sessao.Adm.LigaDivi1.Times, Sessao.Adm.Taça.Times);
        Assert.Equal(confrontos, Sessao.Adm.Taça.grupos.Select(g => g.Final[1].Time1.Nome + "-" + g.Final[1].Time2.Nome));
        Assert.Equal(adversario, Sessao.Texto("nome"));
        Assert.Equal("CLUBE 003", Sessao.Texto("nomeTime"));

        // After the load a released player goes to the loaded free pool and a sold one to a loaded club.
        Jogador reserva = Meu.Jogadores[1], vendido = Meu.Jogadores[15];
        Sessao.Cmd("press AdminMeuTime.SetJogador1", "press AdminMeuTime.Dispensar", "press AdminMeuTime.SetJogador14", "press AdminMeuTime.LeiloarJogador");
        Assert.Contains(reserva, Sessao.Adm.equipes.Single(e => e.Nome == "SEM EQUIPE #G").Jogadores);
        Assert.Contains(Sessao.Adm.equipes, e => e.Jogadores.Contains(vendido) && e != Meu);
    }

    [Fact]
    public void LoadingAMissingFileAlertsAndDeleteRemovesTheSave()
    {
        Sessao.NoHub();
        Sessao.Cmd("press Infos.SaveOrdinario", "answer Salvar velho", "answer Entendi", "press AdmGeral.SalvarCarregar");
        // The file is deleted after the load screen has listed it, so the dropdown still offers a
        // save that no longer exists.
        File.Delete(Path.Combine(Application.persistentDataPath, "velho.sav"));
        Sessao.Cmd("pick jogos velho.sav", "press Carregar.CarregarJogo");
        Assert.Equal("Não há nenhum jogo salvo", NPBinding.UI.Abertos.Single().Mensagem);

        Sessao.Cmd("answer Entendi", "press AdmGeral.AdmMeuTime", "press Infos.SaveOrdinario", "answer Salvar outro", "answer Entendi", "press AdmGeral.SalvarCarregar", "pick jogos outro.sav", "press Carregar.DeletarSave");
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "outro.sav")));
    }

    [Fact]
    public void AutosaveWritesOnItsDatesUnlessTurnedOff()
    {
        Sessao.NoHub();
        string arquivo = Path.Combine(Application.persistentDataPath, "Auto " + Meu.Nome + " 2016.sav");
        Sessao.Adm.gameInfo.dataPos = 10;
        // With autosave off, opening the summary at date 10 writes nothing. With it on, the same
        // press writes the file and opens no dialog.
        Sessao.Cmd("toggle autoSave off", "press AdminMeuTime.AdmMeuTimeResumo");
        Assert.False(File.Exists(arquivo));
        Sessao.Cmd("toggle autoSave on", "press AdminMeuTime.AdmMeuTimeResumo");
        Assert.True(File.Exists(arquivo));
        Assert.Empty(NPBinding.UI.Abertos);
    }

    [Fact]
    public void HolidayChoicesSetTheFlagsAndTheHubPlaysOn()
    {
        Sessao.NoHub();
        Sessao.Cmd("press Infos.SairDeFerias", "answer Cancelar");
        Assert.False(Sessao.Adm.gameInfo.deFerias);
        Sessao.Cmd("slide sliderVelocidade 1", "press Infos.SairDeFerias", "answer Fim do Campeonato");
        Assert.True(Sessao.Adm.gameInfo.deFerias);
        Assert.Equal(-2, Sessao.Adm.gameInfo.feriasFim);
        // On holiday the hub advances by itself: after 30 frames the date is 4, and after 30 more
        // the CBD screen is showing.
        Sessao.Cmd("frames 30");
        Assert.Equal(4, Sessao.Adm.gameInfo.dataPos);
        Sessao.Cmd("frames 30");
        Assert.Equal("CBD", Engine.CenaAtual);
        Sessao.Cmd("frames 200", "press AdmGeral.AdmMeuTime", "frames 230");
        Assert.Equal("ClassificacaoCBD", Engine.CenaAtual);
        Sessao.Cmd("press AdmGeral.AdmMeuTime", "frames 230");
        Assert.Equal("Classificacao", Engine.CenaAtual);
        Assert.Equal(9, Sessao.Adm.gameInfo.dataPos);
        // By date 9, every cup team has played 2 CBD32 games and every first-division team 1
        // league game.
        Assert.All(Sessao.Adm.Taça.grupos.SelectMany(g => g.Times), e => Assert.Equal(2, e.jogosCBD32));
        Assert.All(Sessao.Adm.LigaDivi1.Times, e => Assert.Equal(1, e.jogosBrasileirao));
    }
}
