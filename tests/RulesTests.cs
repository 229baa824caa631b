/*
 * Unit checks on the Jogador and Equipe rules, run without a session: player strength, salary and
 * growth, the starting eleven picked per position, colour codes, match chance values and the
 * league ranking. Only the ranking test needs the engine; it resets it and adds an AdmGeral before
 * building a Campeonato.
 */
using System.Linq;
using PelbeRex;
using UnityEngine;
using Xunit;

// The player and club rules that the match day and the squad screens rest on.
public class RulesTests
{
    [Fact]
    public void PlayerStrengthAndSalaryFollowTheStartingRank()
    {
        // The literal 0 converts implicitly to the position enum. A titular keeps the given
        // strength 80, while a reserve given 80 is expected at 78.
        var titular = new Jogador("A", 0, 80, Jogador.Titularidade.titular);
        var reserva = new Jogador("B", Jogador.Posicao.Meia, 80, Jogador.Titularidade.reserva);
        Assert.Equal(80, titular.Forca);
        Assert.Equal(6400000, titular.Salario);
        Assert.Equal(78, reserva.Forca);
        Assert.Equal(39, reserva.upAlvo);
    }

    [Fact]
    public void PlayerGainsOrLosesStrengthAfterEnoughResults()
    {
        var j = new Jogador("A", Jogador.Posicao.Meia, 4, Jogador.Titularidade.titular);
        // One win leaves strength 4 and the second raises it to 5; two losses then bring it back
        // to 4.
        j.Up(true);
        Assert.Equal(4, j.Forca);
        j.Up(true);
        Assert.Equal(5, j.Forca);
        for (int i = 0; i < 2; i++) j.Up(false);
        Assert.Equal(4, j.Forca);
        var craque = new Jogador("C", Jogador.Posicao.Meia, 102, Jogador.Titularidade.titular);
        // At 102, even sixty wins leave the strength unchanged.
        for (int i = 0; i < 60; i++) craque.Up(true);
        Assert.Equal(102, craque.Forca);
    }

    [Fact]
    public void StartingElevenIsTheStrongestOneTwoTwoFourTwo()
    {
        var e = new Equipe();
        int forca = 60;
        // Strength starts at 60 and rises by one per player: J60 and J61 are position 0, J62–J64
        // position 1, J65–J67 position 2, J68–J72 position 3 and J73–J75 position 4. Keeping the
        // strongest 1, 2, 2, 4 and 2 drops J60, J62, J65, J68 and J73, and puts the goalkeeper J61
        // first.
        foreach (var pos in new[] { 0, 0, 1, 1, 1, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4 })
            e.Jogadores.Add(new Jogador("J" + forca, (Jogador.Posicao)pos, forca++, Jogador.Titularidade.titular));
        e.DefinirTimeTitular();
        Assert.Equal(11, e.Titulares.Count);
        Assert.Equal("J61", e.Titulares[0].Nome);
        Assert.DoesNotContain(e.Titulares, j => j.Nome == "J60" || j.Nome == "J62" || j.Nome == "J65" || j.Nome == "J68" || j.Nome == "J73");
        Assert.Equal(new[] { 1, 2, 2, 4, 2 }, new[] { 0, 1, 2, 3, 4 }.Select(p => e.Titulares.Count(j => (int)j.posicao == p)));
    }

    [Fact]
    public void ShortSquadLeavesStartingSlotsEmpty()
    {
        var e = new EquipeTeste(1, "T", 70);
        // With no forwards left, the two forward slots of the 1-2-2-4-2 shape stay empty, so 11 −
        // 2 = 9 starters.
        e.Jogadores.RemoveAll(j => j.posicao == Jogador.Posicao.Atacante);
        e.DefinirTimeTitular();
        Assert.Equal(9, e.Titulares.Count);
    }

    [Fact]
    public void ColourCodesMapToColoursAndUnknownCodesToWhite()
    {
        // The same code 1 gives grey as a background but black as text. Code 9 is not known, so
        // the background falls back to white.
        var e = new Equipe { cor1 = 1, cor2 = 3 };
        Assert.Equal(new Color(0.25f, 0.25f, 0.25f), e.CorFundo);
        Assert.Equal(new Color(0f, 0.5f, 0f, 1f), e.CorTexto);
        e.cor1 = 9;
        e.cor2 = 1;
        Assert.Equal(Color.white, e.CorFundo);
        Assert.Equal(Color.black, e.CorTexto);
    }

    [Fact]
    public void MatchChancesComeFromStrengthAndPosition()
    {
        var e = new Equipe();
        var meia = new Jogador("M", Jogador.Posicao.Meia, 60, Jogador.Titularidade.titular);
        var zagueiro = new Jogador("Z", Jogador.Posicao.Zagueiro, 60, Jogador.Titularidade.titular);
        // For strength 60 the expected values are: pass 70, tackle 5 for a midfielder but 20 for a
        // centre-back, shot 30 and keeper 30.
        Assert.Equal(70, e.AtualizaPasse(meia));
        Assert.Equal(5, e.AtualizaDesarme(meia));
        Assert.Equal(20, e.AtualizaDesarme(zagueiro));
        Assert.Equal(30, e.AtualizaChuteGol(meia));
        Assert.Equal(30, e.AtualizaGoleiro(meia));
    }

    [Fact]
    public void LeagueTableRanksPointsThenWinsThenGoalDifference()
    {
        Engine.Reiniciar();
        // An AdmGeral tagged Administrador is placed in the reset scene before the league is
        // built.
        new GameObject("Adm") { tag = "Administrador" }.AddComponent<AdmGeral>();
        var a = new Equipe { Nome = "A", pontosBrasileirao = 4, vitoriasBrasileirao = 1 };
        var b = new Equipe { Nome = "B", pontosBrasileirao = 4, vitoriasBrasileirao = 0 };
        var c = new Equipe { Nome = "C", pontosBrasileirao = 6, vitoriasBrasileirao = 2, saldoGolsBrasileirao = -1 };
        var d = new Equipe { Nome = "D", pontosBrasileirao = 6, vitoriasBrasileirao = 2, saldoGolsBrasileirao = 3 };
        var liga = new Campeonato(0, "L", Campeonatos.Liga, 4, new System.Collections.Generic.List<Equipe> { a, b, c, d });
        liga.AtualizarTabela();
        // D and C tie on 6 points and 2 wins, so D's goal difference of +3 beats C's −1. A and B
        // tie on 4 points, and A's single win puts it ahead.
        Assert.Equal("DCAB", string.Concat(liga.Times.Select(t => t.Nome)));
    }
}
