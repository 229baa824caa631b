/*
 * Plays the season through the hub's Jogar button and the match scenes. It checks the calendar
 * position, cup and league rounds, prize and salary payments, and the standings screens. Tests
 * start from Sessao.NoHub and reach later stages without playing them, by setting gameInfo.dataPos
 * or a Campeonato's Rodada or by calling the draw methods. Match scenes advance only through
 * frames commands, at the speed chosen on sliderVelocidade. JogarData plays one date and comes
 * back to the hub, and Data reads the calendar position after each step.
 */
using System.Linq;
using PelbeRex;
using UnityEngine;
using Xunit;

// Playing the calendar, the match days and the standings.
public class SeasonTests
{
    static int Data { get { return Sessao.Adm.gameInfo.dataPos; } }

    /// <summary>Plays the date on screen: Jogar, the 90 minutes, then Voltar back to the hub.</summary>
    static void JogarData()
    {
        // Voltar with chave=0 leaves the match scene. The assert makes a scene that fails to
        // return break here rather than in the caller.
        Sessao.Cmd("press AdminMeuTime.Jogar", "frames 95", "press Partida.Voltar chave=0");
        Assert.Equal("Time1", Engine.CenaAtual);
    }

    [Fact]
    public void PlayingADatePaysSalariesAtAMonthChangeAndOpensItsMatchDay()
    {
        Sessao.NoHub();
        // From the pre-season, the first Jogar lands on date 4, the Copa do Brasil date.
        Sessao.Cmd("press AdminMeuTime.Jogar");
        Assert.Equal(4, Data);
        Assert.Equal("Copa do Brasil", Sessao.Texto("nomeCampeonato"));

        Equipe outro = Sessao.Adm.LigaDivi3.Times[0];
        // A club other than the user's is watched. Playing the next date lowers its balance by
        // exactly the sum of its players' salaries.
        int saldo = outro.saldoDisponivel;
        Sessao.Cmd("press AdminMeuTime.Jogar");
        Assert.Equal("CBD", Engine.CenaAtual);
        Assert.Equal(saldo - outro.Jogadores.Sum(j => j.Salario), outro.saldoDisponivel);
        // The user's starting eleven holds 11 different players.
        Assert.Equal(11, Sessao.Adm.Minhaequipe.Titulares.Distinct().Count());
    }

    [Fact]
    public void WorldCupDatesOnlyStepTheCalendar()
    {
        Sessao.NoHub();
        // Date 63 is set and the hub is refreshed through Resumo. One Jogar then steps to 64 and
        // shows the world cup without opening a match scene.
        Sessao.Adm.gameInfo.dataPos = 63;
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeResumo", "press AdminMeuTime.Jogar");
        Assert.Equal(64, Data);
        Assert.Equal("Campeonato Mundial", Sessao.Texto("nomeCampeonato"));
    }

    [Fact]
    public void MatchDayShowsTheFixturesBooksTheResultsAndGoesBack()
    {
        Sessao.NoHub();
        Sessao.Cmd("slide sliderVelocidade 1", "press AdminMeuTime.Jogar", "press AdminMeuTime.Jogar", "frames 50");
        Equipe meu = Sessao.Adm.Minhaequipe;
        Assert.Equal("Campeonato Copa do Brasil 2016", Sessao.Texto("nomeCamp"));
        Assert.Equal(meu.Nome, Sessao.Texto("TNC"));
        // The Partida with ordem 2 holds the user's fixture, with the user's club as side 1 in its
        // background colour.
        Partida p = Object.FindObjectsOfType<Partida>().Single(x => x.ordem == 2);
        Assert.Equal(meu.Nome, p.nome1.text);
        Assert.Equal(meu.CorFundo, p.fundo1.color);
        // After the first 50 frames the clock is past minute 30 and at least one side has logged
        // an action.
        Assert.True(int.Parse(p.lTempo.text) > 30);
        Assert.False(string.IsNullOrEmpty(Sessao.Texto("AcoesCasa") + Sessao.Texto("AcoesFora")));

        int saldo = meu.saldoDisponivel;
        // Strengths are recorded before full time so that the drop for losing clubs can be
        // measured.
        var forcas = Sessao.Adm.Taça.grupos.SelectMany(g => g.Times).SelectMany(e => e.Jogadores).ToDictionary(j => j, j => j.Forca);
        Sessao.Cmd("frames 50");
        Assert.Equal("90", p.lTempo.text);
        Assert.All(Sessao.Adm.Taça.grupos.SelectMany(g => g.Times), e => Assert.Equal(1, e.jogosCBD32));
        Assert.Equal(meu.pontosCBD32 == 3 ? 1 : 0, meu.vitoriasCBD32);
        // Every player of a club with one cup defeat is exactly 1 strength lower. A club with 3
        // points counts one victory.
        Assert.All(Sessao.Adm.Taça.grupos.SelectMany(g => g.Times).Where(e => e.derrotasCBD32 == 1).SelectMany(e => e.Jogadores), j => Assert.Equal(forcas[j] - 1, j.Forca));
        Assert.True(meu.saldoDisponivel > saldo);

        // Proximo opens the cup table. Returning to the hub moves to date 7 without replaying the
        // round, so each club still has one game.
        Sessao.Cmd("press Partida.Proximo chave=0");
        Assert.Equal("ClassificacaoCBD", Engine.CenaAtual);
        Sessao.Cmd("press AdmGeral.AdmMeuTime");
        Assert.Equal(7, Data);
        Assert.Equal(1, Sessao.Adm.Taça.Rodada);
        Assert.All(Sessao.Adm.Taça.grupos.SelectMany(g => g.Times), e => Assert.Equal(1, e.jogosCBD32));
    }

    [Fact]
    public void MatchDaysMoveTheCalendarAndDrawTheCupRounds()
    {
        Sessao.NoHub();
        Sessao.Cmd("slide sliderVelocidade 1", "press AdminMeuTime.Jogar");
        // The dates jump over 9, 12 and 15. After these eight plays the cup is at Rodada 5 with 16
        // ties of 16avos and 8 of oitavas drawn, and the league is at round 3.
        int[] datas = { 7, 8, 10, 11, 13, 14, 16, 17 };
        foreach (int proxima in datas)
        {
            JogarData();
            Assert.Equal(proxima, Data);
        }
        Campeonato taca = Sessao.Adm.Taça;
        Assert.Equal(5, taca.Rodada);
        Assert.Equal(16, taca.avos16.Length);
        Assert.Equal(8, taca.oitavas.Length);
        // Every club in the oitavas is still in the cup and has played both 16avos legs.
        Assert.All(taca.oitavas.SelectMany(o => o.Times), e => Assert.True(e.copa && e.jogosCBD16 == 2));
        Assert.Equal(3, Sessao.Adm.LigaDivi1.Rodada);
        Assert.All(Sessao.Adm.LigaDivi2.Times, e => Assert.Equal(3, e.jogosBrasileirao));
        Assert.All(new[] { Sessao.Adm.LigaDivi1, Sessao.Adm.LigaDivi2, Sessao.Adm.LigaDivi3 }.SelectMany(l => l.Times), e =>
        {
            Assert.Equal(11, e.Titulares.Distinct().Count());
            // Every starter belongs to the club's own squad, and none appears twice.
            Assert.All(e.Titulares, j => Assert.Contains(j, e.Jogadores));
        });
        Assert.Empty(Engine.Erros);
    }

    [Fact]
    public void CupSemiFinalsAndFinalAreBookedAndTheFinalsWinnerIsChampion()
    {
        Sessao.NoHub();
        Campeonato taca = Sessao.Adm.Taça;
        // All draws up to the semi-finals are made directly, and Rodada 8 sets the cup at the
        // semi-final stage.
        taca.Sortear16Avos();
        taca.SortearOitavas();
        taca.SortearQuartasCDB();
        taca.SortearSemiFinalCBD();
        taca.Rodada = 8;
        Sessao.Cmd("slide sliderVelocidade 1");
        // Date 4 is set again before each play so that the cup date repeats. The first two plays
        // give both semi-final legs and the third gives the first final leg.
        Sessao.Adm.gameInfo.dataPos = 4;
        JogarData();
        JogarData();
        Assert.All(taca.semifinais.SelectMany(s => s.Times), e => Assert.Equal(2, e.jogosCBD2));

        Sessao.Adm.gameInfo.dataPos = 4;
        JogarData();
        // The last final leg is played by hand, so the balances are read before Proximo books the
        // result.
        Sessao.Cmd("press AdminMeuTime.Jogar", "frames 95");
        Equipe[] finalistas = taca.finais[0].Times.ToArray();
        int[] saldos = finalistas.Select(e => e.saldoDisponivel).ToArray();
        Sessao.Cmd("press Partida.Proximo chave=0", "pick ddCamps Copa do Brasil");

        Assert.All(finalistas, e => Assert.Equal(2, e.jogosCBD1));
        Assert.Equal(finalistas[0].golsCBD1, finalistas[1].golsContraCBD1);
        // The champion is found by points, then goal difference, then goals, then name in
        // descending order. Its balance must rise by exactly 15,000,000 and mundial must be set.
        Equipe campeao = finalistas.OrderByDescending(e => e.pontosCBD1).ThenByDescending(e => e.saldoGolsCBD1).ThenByDescending(e => e.golsCBD1).ThenByDescending(e => e.Nome).First();
        Equipe vice = finalistas.Single(e => e != campeao);
        Assert.Equal(campeao.Nome, GameObject.Find("Campeao").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.Equal(vice.Nome, GameObject.Find("ViceCampeao").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.Equal(saldos[System.Array.IndexOf(finalistas, campeao)] + 15000000, campeao.saldoDisponivel);
        Assert.True(campeao.mundial);
    }

    [Fact]
    public void NextGamePanelShowsTheKnockoutOpponentAwayWithItsStageFigures()
    {
        Sessao.NoHub();
        AdmGeral adm = Sessao.Adm;
        adm.Taça.Sortear16Avos();
        adm.Taça.SortearOitavas();
        adm.Taça.SortearQuartasCDB();
        // With the quarter-finals drawn and Rodada 6, date 4 shows the user's next cup game. The
        // user is Time2 of the first tie, so the panel names Time1 and shows its quarter-final
        // points, 7.
        adm.Taça.Rodada = 6;
        Calendario jogo = adm.Taça.quartas[0].Final[0];
        adm.Minhaequipe = jogo.Time2;
        jogo.Time2.copa = true;
        jogo.Time1.pontosCBD4 = 7;
        adm.gameInfo.dataPos = 4;
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeResumo");
        Assert.Equal(jogo.Time1.Nome, Sessao.Texto("nome"));
        Assert.Equal("7", Sessao.Texto("pontosGanhos"));

        // Year 1 is set before the continental quarter-finals are drawn. The opponent's
        // golsLibertadoresQuartas of 5 then shows as goals for.
        adm.gameInfo.anos = 1;
        adm.CopaContinental.SortearQuartas(false);
        adm.CopaContinental.Rodada = 6;
        jogo = adm.CopaContinental.quartas[0].Final[0];
        adm.Minhaequipe = jogo.Time2;
        jogo.Time2.continental = true;
        jogo.Time1.golsLibertadoresQuartas = 5;
        adm.gameInfo.dataPos = 5;
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeResumo");
        Assert.Equal(jogo.Time1.Nome, Sessao.Texto("nome"));
        Assert.Equal("5", Sessao.Texto("golsPro"));
    }

    [Fact]
    public void KnockoutDrawsPayEveryLoserOfTheRoundBefore()
    {
        Sessao.NoHub();
        Campeonato taca = Sessao.Adm.Taça, copa = Sessao.Adm.CopaContinental;
        // Pagos records every club's balance and runs one draw. It then checks that the second
        // club of each tie from the round before gained the given amount, for example 1,250,000
        // when the oitavas are drawn.
        void Pagos(System.Action sortear, System.Func<Campeonato[]> anteriores, int valor)
        {
            var saldos = Sessao.Adm.equipes.ToDictionary(e => e, e => e.saldoDisponivel);
            sortear();
            Assert.All(anteriores(), c => Assert.Equal(saldos[c.Times[1]] + valor, c.Times[1].saldoDisponivel));
        }
        taca.Sortear16Avos();
        Pagos(taca.SortearOitavas, () => taca.avos16, 1250000);
        Pagos(taca.SortearQuartasCDB, () => taca.oitavas, 3500000);
        Pagos(taca.SortearSemiFinalCBD, () => taca.quartas, 5000000);
        Pagos(taca.SortearFinalCBD, () => taca.semifinais, 10000000);
        // The continental quarter-final draw is called with false and lies outside the payment
        // checks. The semi-final and final draws, called with true, pay 10,000,000 and 15,000,000.
        copa.SortearQuartas(false);
        Pagos(() => copa.SortearSemiFinal(true), () => copa.quartas, 10000000);
        Pagos(() => copa.SortearFinal(true), () => copa.semifinais, 15000000);
    }

    [Fact]
    public void ContinentalKnockoutLegsSwapSidesAndShowTheUsersMatch()
    {
        Sessao.NoHub();
        AdmGeral adm = Sessao.Adm;
        Campeonato copa = adm.CopaContinental;
        adm.gameInfo.anos = 1;
        copa.SortearQuartas(false);
        copa.SortearSemiFinal(false);
        Equipe[] semi = copa.semifinais[0].Times.ToArray();
        adm.Minhaequipe = semi[0];
        semi[0].continental = true;
        // With Rodada 9 the user's club, semi[0], plays away. The home name TNC and nome1 are
        // semi[1], and the away score placar2 equals semi[0]'s golsLibertadoresSemi.
        copa.Rodada = 9;
        adm.gameInfo.dataPos = 5;
        Sessao.Cmd("slide sliderVelocidade 1", "press AdminMeuTime.AdmMeuTimeResumo", "press AdminMeuTime.Jogar", "frames 95");
        Partida p = Object.FindObjectsOfType<Partida>().Single(x => x.ordem == 0);
        Assert.Equal(semi[1].Nome, p.nome1.text);
        Assert.Equal(semi[1].Nome, Sessao.Texto("TNC"));
        Assert.Equal(semi[0].Nome, Sessao.Texto("TNF"));
        Assert.Equal(int.Parse(p.placar2.text), semi[0].golsLibertadoresSemi);

        Sessao.Cmd("press Partida.Voltar chave=0");
        // Voltar moves the continental cup to Rodada 10. The next play at date 5 opens the final,
        // with finais[0].Times[0] as side 1.
        Assert.Equal(10, copa.Rodada);
        adm.gameInfo.dataPos = 5;
        Sessao.Cmd("press AdminMeuTime.Jogar");
        Assert.Equal(copa.finais[0].Times[0].Nome, Object.FindObjectsOfType<Partida>().Single(x => x.ordem == 0).nome1.text);
        Assert.Empty(Engine.Erros);
    }

    [Fact]
    public void EveryShotIsSavedByTheOtherSidesKeeper()
    {
        Sessao.NoHub();
        foreach (Campeonato g in Sessao.Adm.Taça.grupos)
        {
            // In the first fixture of each cup group, home keepers get 200 and away keepers 0. No
            // away goal is then scored while home goals still occur, so shots are faced by the
            // other side's keeper.
            g.Final[0].Time1.Jogadores.Where(j => j.posicao == Jogador.Posicao.Goleiro).ToList().ForEach(j => j.Forca = 200);
            g.Final[0].Time2.Jogadores.Where(j => j.posicao == Jogador.Posicao.Goleiro).ToList().ForEach(j => j.Forca = 0);
        }
        Sessao.Cmd("slide sliderVelocidade 1", "press AdminMeuTime.Jogar", "press AdminMeuTime.Jogar", "frames 95");
        Assert.All(Object.FindObjectsOfType<Partida>(), p => Assert.Equal("0", p.placar2.text));
        Assert.Contains(Object.FindObjectsOfType<Partida>(), p => p.placar1.text != "0");
    }

    [Fact]
    public void CupMatchDayJumpsToTheStandingsWhenNotWatchedAndNotPlaying()
    {
        Sessao.NoHub();
        Sessao.Cmd("toggle verCBD off", "press AdminMeuTime.Jogar");
        // With cup matches hidden and the user's club out of the cup, the match day runs unseen.
        // After 30 frames it lands on ClassificacaoCBD with every cup club one game played.
        Sessao.Adm.Minhaequipe.copa = false;
        Sessao.Cmd("press AdminMeuTime.Jogar", "frames 30");
        Assert.Equal("ClassificacaoCBD", Engine.CenaAtual);
        Assert.All(Sessao.Adm.Taça.grupos.SelectMany(g => g.Times), e => Assert.Equal(1, e.jogosCBD32));
        Sessao.Cmd("press AdmGeral.AdmMeuTime");
        Assert.Equal(7, Data);
    }

    [Fact]
    public void StandingsShowTheLeagueTheCupAndTheContinentalGroups()
    {
        Sessao.NoHub();
        Sessao.Cmd("slide sliderVelocidade 1", "press AdminMeuTime.Jogar");
        JogarData();
        JogarData();
        Sessao.Cmd("press AdminMeuTime.Jogar", "frames 95", "press Partida.Proximo chave=0");
        // After the third league date, Proximo opens the league table, led by LigaDivi1.Times[0],
        // whose points are at least those of the 20th club.
        Assert.Equal("Classificacao", Engine.CenaAtual);
        Equipe lider = Sessao.Adm.LigaDivi1.Times[0];
        Assert.Equal(lider.Nome, GameObject.Find("TabelaTime1").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.Equal(lider.pontosBrasileirao.ToString(), GameObject.Find("TabelaTime1Ponto").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.True(lider.pontosBrasileirao >= Sessao.Adm.LigaDivi1.Times[19].pontosBrasileirao);

        Sessao.Cmd("pick ddCamps Copa do Brasil");
        // The Copa do Brasil view fills the 32avos and 16avos slots and hides the league rows. The
        // continental view puts group 2's first club in TabelaTime5, and the club world cup view
        // has no such row.
        Assert.Contains(GameObject.Find("32avos1").GetComponentInChildren<UnityEngine.UI.Text>().text, Sessao.Adm.Taça.grupos[0].Times.Select(e => e.Nome));
        Assert.Equal(Sessao.Adm.Taça.avos16[0].Times[0].Nome, GameObject.Find("16avos1").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.Null(GameObject.Find("TabelaTime1"));

        Sessao.Cmd("pick ddCamps Copa Libertadores da América");
        Assert.Equal(Sessao.Adm.CopaContinental.grupos[1].Times[0].Nome, GameObject.Find("TabelaTime5").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Sessao.Cmd("pick ddCamps Mundial de Clubes");
        Assert.Null(GameObject.Find("TabelaTime5"));
        Sessao.Cmd("press AdmGeral.AdmMeuTime");
        Assert.Equal("Time1", Engine.CenaAtual);
    }

    [Fact]
    public void TheNextSeasonStartsWhenTheCalendarWraps()
    {
        Sessao.NoHub();
        AdmGeral adm = Sessao.Adm;
        string[] confrontos = adm.Taça.grupos.Select(g => g.Times[0].Nome + "-" + g.Times[1].Nome).ToArray();
        Sessao.Cmd("slide sliderVelocidade 1", "press AdminMeuTime.Jogar");
        JogarData();
        JogarData();
        // Date 64 wraps on the next play to date 0, year 1 and the pre-season. Rounds, cup flags
        // and games are reset, while the cup groups keep the same pairings.
        adm.gameInfo.dataPos = 64;
        Sessao.Cmd("press AdminMeuTime.Jogar");
        Assert.Equal(0, Data);
        Assert.Equal(1, adm.gameInfo.anos);
        Assert.Equal("Pré Temporada", Sessao.Texto("nomeCampeonato"));
        Assert.Equal(0, adm.Taça.Rodada + adm.LigaDivi1.Rodada + adm.CopaContinental.Rodada);
        Assert.Equal(confrontos, adm.Taça.grupos.Select(g => g.Times[0].Nome + "-" + g.Times[1].Nome));
        Assert.All(adm.Taça.grupos.SelectMany(g => g.Times), e => Assert.True(e.copa && e.jogosCBD32 == 0));
        Assert.All(adm.Brasil, e => Assert.Equal(0, e.jogosBrasileirao));

        Sessao.Cmd("press AdminMeuTime.Jogar", "press AdminMeuTime.Jogar");
        Assert.Equal("Libertadores", Engine.CenaAtual);
        // In year 1 the continental title reads 2017.
        Assert.Equal("Campeonato Copa Libertadores da América 2017", Sessao.Texto("nomeCamp"));
        Sessao.Cmd("frames 95", "press Partida.Voltar chave=0");
        Assert.All(adm.CopaContinental.grupos.SelectMany(g => g.Times), e => Assert.Equal(1, e.jogosLibertadoresGrupo));
        // Seven dates plus one more play finish the continental groups and reach Rodada 6, the
        // quarter-finals, whose first slot shows the short name.
        for (int i = 0; i < 7; i++) JogarData();
        Sessao.Cmd("press AdminMeuTime.Jogar", "frames 95", "press Partida.Proximo chave=0", "pick ddCamps Copa Libertadores da América");
        Assert.Equal(6, adm.CopaContinental.Rodada);
        Assert.Equal(adm.CopaContinental.quartas[0].Times[0].NomeCurto, GameObject.Find("Quartas1-1").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.Empty(Engine.Erros);
    }
}
