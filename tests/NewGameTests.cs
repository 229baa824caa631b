/*
 * Starts one new game and checks the world it builds from the club files: the club count, the
 * division sizes, the cup and continental groups, player pay and prices, and the season calendar.
 */
using System.Linq;
using PelbeRex;
using UnityEngine;
using Xunit;

// A new game reads the club files and builds the season.
public class NewGameTests
{
    [Fact]
    public void NewGameReadsTheClubsAndBuildsTheSeason()
    {
        Sessao.Novo();
        AdmGeral adm = Sessao.Adm;
        Assert.Empty(Engine.Erros);
        Assert.Equal(131, adm.equipes.Count);
        Assert.Equal(new[] { 20, 20, 20, 4 }, new[] { adm.LigaDivi1, adm.LigaDivi2, adm.LigaDivi3, adm.LigaDivi4 }.Select(l => l.Times.Count));
        Assert.Equal(32, adm.Taça.grupos.Length);
        Assert.All(adm.Taça.grupos, g => Assert.Equal(2, g.Final.Count));
        Assert.Equal(new[] { 4, 4, 4, 4 }, adm.CopaContinental.grupos.Select(g => g.Times.Count));
        // Four clubs per continental group, with each pair meeting twice, gives 6 pairs × 2 = 12
        // fixtures.
        Assert.All(adm.CopaContinental.grupos, g => Assert.Equal(12, g.Final.Count));
        Assert.All(adm.equipes, e => Assert.All(e.Jogadores, j => Assert.True(j.Salario > 0 && j.preco > 0)));
        // Only 65 calendar slots are filled, and slot 0 is the pre-season.
        Assert.Equal(65, adm.gameInfo.datasCalendario.Count(d => d != null));
        Assert.Equal(Campeonatos.preTemporada, adm.gameInfo.datasCalendario[0].campeonatoAtual);
        Assert.NotNull(adm.atacantes);
    }
}
