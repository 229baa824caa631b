/*
 * Drives the hub's squad actions through Sessao commands: player details and release, the squad
 * minimum, auctions, offers from other clubs, the settings controls, the transfer market and the
 * line-up screen. Dialogs are read from NPBinding.UI.Abertos, which Sessao.Novo clears, so each
 * test sees only its own. The Oferta helper reopens the hub until an offer dialog appears,
 * resetting the date and the offered flag each time.
 */
using System.Linq;
using PelbeRex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The squad, the settings, the market and the line-up screen.
public class SquadTests
{
    [Fact]
    public void PlayerDetailsAndReleaseToTheFreePool()
    {
        Sessao.NoHub();
        Equipe meu = Sessao.Adm.Minhaequipe;
        // Index 1 is a reserve goalkeeper. Once released it joins the goalkeeper pool, and 15 rows
        // tagged ListaJogador remain.
        Jogador reserva = meu.Jogadores[1];
        Sessao.Cmd("press AdminMeuTime.SetJogador1");
        Assert.Equal(reserva.Nome, Sessao.Texto("nomeJogador"));
        Assert.Equal(reserva.Forca.ToString(), Sessao.Texto("forçaJogador"));

        Sessao.Cmd("press AdminMeuTime.Dispensar");
        Assert.DoesNotContain(reserva, meu.Jogadores);
        Assert.Contains(reserva, Sessao.Adm.goleiros.Jogadores);
        Assert.Equal(15, GameObject.FindGameObjectsWithTag("ListaJogador").Length);
    }

    [Fact]
    public void ReleaseStopsAtTheMinimumSquad()
    {
        Sessao.NoHub();
        Equipe meu = Sessao.Adm.Minhaequipe;
        // After index 1 goes, the keeper at index 0 is the last one. Its release is refused with
        // an alert, so 15 players stay.
        Sessao.Cmd("press AdminMeuTime.SetJogador1", "press AdminMeuTime.Dispensar", "press AdminMeuTime.SetJogador0", "press AdminMeuTime.Dispensar");
        Assert.Equal(15, meu.Jogadores.Count);
        Assert.Equal("Não pode vender! O Elenco não pode ficar sem um goleiro", NPBinding.UI.Abertos.Single().Mensagem);

        // Forwards: 3, one may go, then the alert.
        int atacante = meu.Jogadores.FindIndex(j => j.posicao == Jogador.Posicao.Atacante);
        // Both attempts press the same index. The second one is refused, and the last alert names
        // 2 Atacantes.
        Sessao.Cmd("press AdminMeuTime.SetJogador" + atacante, "press AdminMeuTime.Dispensar", "press AdminMeuTime.SetJogador" + atacante, "press AdminMeuTime.Dispensar");
        Assert.Equal(2, meu.Jogadores.Count(j => j.posicao == Jogador.Posicao.Atacante));
        Assert.Contains("2 Atacantes", NPBinding.UI.Abertos.Last().Mensagem);
    }

    [Fact]
    public void AuctionSellsToABrazilianClubThatCanPayOrNobody()
    {
        Sessao.NoHub();
        Equipe meu = Sessao.Adm.Minhaequipe;
        Jogador vendido = meu.Jogadores[15];
        int saldo = meu.saldoDisponivel;
        Equipe[] pools = { Sessao.Adm.goleiros, Sessao.Adm.zagueiros, Sessao.Adm.laterais, Sessao.Adm.meias, Sessao.Adm.atacantes };
        int livres = pools.Sum(p => p.Jogadores.Count);
        Sessao.Cmd("press AdminMeuTime.SetJogador15", "press AdminMeuTime.LeiloarJogador");
        Assert.DoesNotContain(vendido, meu.Jogadores);
        int recebido = meu.saldoDisponivel - saldo;
        // Worked range for a price of 1,000,000: half is 500,000 and 1% of that is 5,000, so the
        // payment lies between 505,000 and 595,000. The division by 100 happens before the × 19.
        Assert.InRange(recebido, vendido.preco / 2 + vendido.preco / 2 / 100, vendido.preco / 2 + vendido.preco / 2 / 100 * 19);
        // The buyer is a club of Adm.Brasil, and the message shows the amount in the current
        // culture's currency format. The sale leaves the free pools unchanged.
        Equipe comprador = Sessao.Adm.Brasil.Single(e => e.Jogadores.Contains(vendido));
        Assert.Equal("Vendido ao " + comprador.Nome + " por " + recebido.ToString("c"), NPBinding.UI.Abertos.Single().Mensagem);
        Assert.Equal(livres, pools.Sum(p => p.Jogadores.Count));

        // With every Brazilian club at a zero balance nobody buys: the player stays and the
        // "Ninguem se interessou" alert opens.
        foreach (Equipe e in Sessao.Adm.Brasil) e.saldoDisponivel = 0;
        int meia = meu.Jogadores.FindIndex(j => j.posicao == Jogador.Posicao.Meia);
        Jogador ninguem = meu.Jogadores[meia];
        Sessao.Cmd("press AdminMeuTime.SetJogador" + meia, "press AdminMeuTime.LeiloarJogador");
        Assert.Contains(ninguem, meu.Jogadores);
        Assert.Equal(livres, pools.Sum(p => p.Jogadores.Count));
        Assert.Equal("Ninguem se interessou por seu jogador", NPBinding.UI.Abertos.Last().Mensagem);
    }

    /// <summary>Opens the hub on offer date 1 until an offer dialog shows; null if none came.</summary>
    static VoxelBusters.NativePlugins.Dialogo Oferta()
    {
        // There are at most 300 tries. Each try resets date 1 and the ofertado flag so the hub may
        // offer again. SingleOrDefault gives null when no dialog opened and throws if more than
        // one did.
        for (int i = 0; i < 300 && NPBinding.UI.Abertos.Count == 0; i++)
        {
            Sessao.Adm.gameInfo.dataPos = 1;
            Sessao.Adm.gameInfo.ofertado = false;
            Sessao.Cmd("press AdminMeuTime.AdmMeuTimeResumo");
        }
        return NPBinding.UI.Abertos.SingleOrDefault();
    }

    [Fact]
    public void OfferSellsOnlyWhenAcceptedAndNeverBelowTheMinimumSquad()
    {
        Sessao.NoHub();
        Equipe meu = Sessao.Adm.Minhaequipe;
        int saldo = meu.saldoDisponivel;
        Assert.NotNull(Oferta());
        // Refusing leaves all 16 players and the balance unchanged.
        Sessao.Cmd("answer Recusar");
        Assert.Equal(16, meu.Jogadores.Count);
        Assert.Equal(saldo, meu.saldoDisponivel);

        VoxelBusters.NativePlugins.Dialogo oferta = Oferta();
        // The offer's title is the player's name, and its message starts "O <club> fez", naming
        // the buyer.
        Jogador vendido = meu.Jogadores.Single(j => j.Nome == oferta.Titulo);
        Sessao.Cmd("answer Aceitar");
        Assert.DoesNotContain(vendido, meu.Jogadores);
        Assert.Contains(vendido, Sessao.Adm.equipes.Single(e => oferta.Mensagem.StartsWith("O " + e.Nome + " fez")).Jogadores);
        // Accepting pays more than the player's price.
        Assert.True(meu.saldoDisponivel > saldo + vendido.preco);

        // On holiday an offer sells at once, but not a player the squad cannot lose.
        int[] minimo = { 1, 2, 2, 4, 2 };
        // Keeping the minimum per position, 1 + 2 + 2 + 4 + 2, leaves 11 players, none of whom the
        // squad can lose.
        foreach (Jogador j in meu.Jogadores.ToList())
            if (meu.Jogadores.Count(k => k.posicao == j.posicao) > minimo[(int)j.posicao]) meu.Jogadores.Remove(j);
        Sessao.Adm.gameInfo.deFerias = true;
        // On holiday no dialog opens within the 300 tries, and the squad stays at 11.
        Assert.Null(Oferta());
        Assert.Equal(11, meu.Jogadores.Count);
    }

    [Fact]
    public void SettingsLandInTheGameAndTheLabels()
    {
        Sessao.NoHub();
        GameInfo info = Sessao.Adm.gameInfo;
        // Each control writes to gameInfo: speed 3 together with its label, auto-save every 8
        // turns, and the three watch toggles off.
        Sessao.Cmd("slide sliderVelocidade 3", "slide sliderAutoSave 8", "toggle verCBD off", "toggle verLibertadores off", "toggle verMundial off");
        Assert.Equal(3, info.velocidadeConfrontos);
        Assert.Equal("3", Sessao.Texto("labelVelociade"));
        Assert.Equal(8, info.autoSaveTurnos);
        Assert.False(info.verJogosCBD || info.verJogosLibertadores || info.verJogosMundial);

        Sessao.Cmd("toggle autoSave off");
        Assert.False(info.autoSave);
        // Turning auto-save off disables its slider, and reopening the hub through Resumo keeps it
        // disabled.
        Assert.False(Sessao.Script<AdminMeuTime>().sliderAutoSave.interactable);
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeResumo");
        Assert.False(Sessao.Script<AdminMeuTime>().sliderAutoSave.interactable);
        Sessao.Cmd("toggle autoSave on");
        Assert.True(Sessao.Script<AdminMeuTime>().sliderAutoSave.interactable);
    }

    [Fact]
    public void MarketShowsAClubsSquadAndBuysWhatTheBalanceCovers()
    {
        Sessao.NoHub();
        Equipe meu = Sessao.Adm.Minhaequipe;
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeComprar");
        // The market opens on AMÉRICA-MG's squad.
        Equipe america = Sessao.Adm.equipes.Single(e => e.NomeCurto == "AMÉRICA-MG");
        Assert.Equal(america.Jogadores[0].Nome, GameObject.Find("Linha00").GetComponent<JogadorEditor>().nome.text);

        Sessao.Cmd("pick ddTimes CLUBE 001");
        Equipe outro = Sessao.Adm.equipes.Single(e => e.NomeCurto == "CLUBE 001");
        Jogador alvo = outro.Jogadores[3];
        Assert.Equal(alvo.Nome, GameObject.Find("Linha03").GetComponent<JogadorEditor>().nome.text);
        // The balance equals the price exactly, so the buy moves the player and leaves 0. A second
        // Comprar with nothing picked opens no dialog.
        meu.saldoDisponivel = alvo.preco;
        Sessao.Cmd("press ComprarJogadores.SetJogador3", "press ComprarJogadores.Comprar");
        Assert.Contains(alvo, meu.Jogadores);
        Assert.DoesNotContain(alvo, outro.Jogadores);
        Assert.Equal(0, meu.saldoDisponivel);
        Sessao.Cmd("press ComprarJogadores.Comprar");
        Assert.Empty(NPBinding.UI.Abertos);

        // After the purchase the next player of the list sits at index 3. With a balance of 0,
        // ComprarComDinheiro opens the no-money alert and the player stays.
        Jogador caro = outro.Jogadores[3];
        Sessao.Cmd("press ComprarJogadores.SetJogador3", "press ComprarJogadores.Comprar", "press ComprarJogadores.ComprarComDinheiro");
        Assert.Contains(caro, outro.Jogadores);
        Assert.StartsWith("Você não tem dinheiro em caixa", NPBinding.UI.Abertos.Single().Mensagem);
        // Neither the alert nor a press with no store money drops the pick.
        meu.saldoDisponivel = caro.preco;
        Sessao.Cmd("answer OK", "press ComprarJogadores.ComprarComDinheiro", "press ComprarJogadores.Comprar");
        Assert.Contains(caro, meu.Jogadores);

        // A pick does not carry over to another club's list.
        int elenco = meu.Jogadores.Count;
        meu.saldoDisponivel = 1000000000;
        // The pick made on CLUBE 001 is dropped when CLUBE 002 is chosen, so Comprar buys nothing
        // even with a large balance.
        Sessao.Cmd("press ComprarJogadores.SetJogador3", "pick ddTimes CLUBE 002", "press ComprarJogadores.Comprar");
        Assert.Equal(elenco, meu.Jogadores.Count);
    }

    [Fact]
    public void LineUpShowsOneTokenPerPlayerOverItsFrame()
    {
        Sessao.NoHub();
        Equipe meu = Sessao.Adm.Minhaequipe;
        Sessao.Cmd("press AdminMeuTime.AdmMeuTimeEscalação");
        DefinirTime d = Sessao.Script<DefinirTime>();
        var fichas = d.canvas.GetComponentsInChildren<InfoJogador>();
        Assert.Equal(meu.Jogadores.Count, fichas.Length);
        Jogador goleiro = meu.Jogadores[0];
        Text texto = fichas[0].GetComponentInChildren<Text>();
        // The first token reads "(G) name strength" in the club's background colour. Each token
        // sits at the height of its squad frame.
        Assert.Equal("(G) " + goleiro.Nome + " " + goleiro.Forca, texto.text);
        Assert.Equal(meu.CorFundo, texto.color);
        Assert.Equal(d.framesElenco[3].transform.position.y, fichas[3].transform.position.y);

        // A touch at 100,100 leaves every starting frame white.
        Sessao.Cmd("touch 100 100");
        Assert.All(d.framesTitulares, f => Assert.Equal(Color.white, f.GetComponent<UnityEngine.UI.Image>().color));
    }
}
