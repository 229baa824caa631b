/*
 * Builds the own-team summary screen once, in Start: it reads the shared AdmGeral from the object
 * tagged Administrador, paints crest, name, colours and balance, and then branches on the
 * competition of the current calendar date. For that competition it either puts a placeholder in
 * the first next-match panel or finds the team's fixture in the current round and shows the
 * opponent's colours, table position and stage-specific stats. It then sorts the player rows by
 * name and the squad by position, and fills one row per player while hiding the rest. Calendario
 * holds one fixture: round, number, home and away team, and a returno flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

namespace PelbeRex
{
    /// <summary>
    /// All the work happens in Start and Update is empty, so the screen is a snapshot taken when
    /// the scene loads and does not refresh if the game data changes later.
    /// </summary>
    public class AdminMeuTimeResumo : MonoBehaviour {
        public Text nomeTimeLongo;
        public Image imagemFundo, imagemEscudo;
		/// <summary>
		/// Shared game state (team, calendar, competitions) found by tag in Start; every other
		/// method reads it, so Start must set it before they run.
		/// </summary>
		private AdmGeral atual;
		private AdminMeuTime meuTime;
	    public Text proximoTime, proximoTimeJogo, proximoTimePos, proximoTimeVit, proximoTimeSaldo, proximoTimeGolsPro, txSaldoDisponivel;
        /// <summary>
        /// Collected with GetComponentsInChildren&lt;Text&gt;() without the include-inactive flag,
        /// so Text components on children that are inactive at Start are not recoloured.
        /// </summary>
        private Text[] textos;
        public Image nomeCor, posicaoCor, pontosGanhosCor, saldoCor, vitoriasCor, golsProCor;
        public Text textoBotaoSeguinte, textoBotaoSalvos;
        /// <summary>
        /// Roster rows tagged ListaJogador; Start sorts them by name so the i-th player after the
        /// position sort always lands in the same row.
        /// </summary>
        private List<GameObject> objs;
        /// <summary>
        /// Next-match panels tagged ProximoJogo; this class only ever writes index 0, so at least
        /// one such object must exist. Unlike objs it is not sorted.
        /// </summary>
        private List<GameObject> proximosJogos;
        // Use this for initialization
        void Start () {
		  // Requires an object tagged Administrador that carries an AdmGeral component; all later
		  // reads of team, calendar and competitions go through atual.
		  atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
          // Counts the roster rows filled; after the player loop it is the first row to hide.
          int i = 0;
          objs = new List<GameObject>();
          proximosJogos = new List<GameObject>();
          textos = gameObject.GetComponentsInChildren<Text>();
          // The crest sprite is loaded from a Resources path equal to the team's Nome, so a sprite
          // with exactly that name must exist under a Resources folder; otherwise Resources.Load
          // returns null and the image gets no sprite.
          imagemEscudo.sprite = Resources.Load<Sprite>(atual.Minhaequipe.Nome);
          nomeTimeLongo.text = atual.Minhaequipe.NomeLongo;
          nomeTimeLongo.color = atual.Minhaequipe.CorTexto;
          // Any cor1 other than 1 uses the team's background colour; cor1 equal to 1 forces a
          // black background instead.
          if(atual.Minhaequipe.cor1 != 1)
            imagemFundo.color = atual.Minhaequipe.CorFundo;
          else{
            imagemFundo.color = Color.black;
          }
          // The "C" format renders the balance as currency with the current culture's symbol and
          // decimals.
          txSaldoDisponivel.text = atual.Minhaequipe.saldoDisponivel.ToString("C");
          // Gives every collected Text the team's text colour; colours written afterwards, such as
          // the condition letters in the roster, replace it for those labels.
          foreach(Text texto in textos) {
            texto.color = atual.Minhaequipe.CorTexto;
          }
          // FindGameObjectsWithTag returns only active objects, and its order is not relied on
          // because objs is sorted by name before use.
          foreach(GameObject obj in GameObject.FindGameObjectsWithTag("ListaJogador")) {
            objs.Add(obj);
          }
           foreach (GameObject obj in GameObject.FindGameObjectsWithTag("ProximoJogo"))
            {
                proximosJogos.Add(obj);
            }
          // The calendar entry at dataPos decides which competition this screen describes; dataPos
          // must be a valid index into datasCalendario.
          Campeonatos campeonatoAtual = atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual;
          // Pre-season has no fixture, so the panel gets the placeholder and both buttons offer to
          // end the pre-season.
          if (campeonatoAtual == Campeonatos.preTemporada)
          {
              NaoJoga() ;
              textoBotaoSeguinte.text = "Terminar Pré Temporada";
              textoBotaoSalvos.text = "Terminar Pré Temporada";
          }
          else if (campeonatoAtual == Campeonatos.Continental)
          {
              // In the first year (anos == 0) a Continental date is skipped: dataPos moves to the
              // next calendar entry and the scene named Time1 is loaded, and the return leaves the
              // roster unfilled because the scene is being replaced.
              if (atual.gameInfo.anos == 0)
              {
                  atual.gameInfo.dataPos++;
                  Application.LoadLevel("Time1");
                  return;
              }
              // A team not entered in the Continental cup gets the placeholder, and both buttons
              // point to the next matches.
              if (atual.Minhaequipe.continental == false)
              {
                  NaoJoga();
                  textoBotaoSeguinte.text = "Ver os próximos jogos";
                  textoBotaoSalvos.text = "Ver os próximos jogos";
              }
              else
              {
                  Campeonato copaContinental = atual.CopaContinental;
                  int rodadaAtual = copaContinental.Rodada;
                  // The cup's Rodada picks the stage: 0 to 5 groups, 6 and 7 quarter-final legs, 8
                  // and 9 semi-final legs, 10 and 11 final legs; any higher value fills no panel.
                  if (rodadaAtual <= 5)
                  {
                      foreach (Campeonato grupo in copaContinental.grupos)
                      {
                          // Each group's round counter is synced to the cup's before searching, so
                          // the fixture lookup uses the cup-wide round.
                          grupo.Rodada = copaContinental.Rodada;
                          PegarProximoAdversario(grupo);
                      }
                  }
                  else if (rodadaAtual <= 7)
                  {
                      foreach (Campeonato quartas in copaContinental.quartas)
                      {
                          int rodadaConfronto = 0;
                          // Knockout ties use their own Rodada reduced to a leg index: even maps
                          // to 0 and odd to 1, e.g. Rodada 6 gives 0 and Rodada 7 gives 1.
                          if (parImpar(quartas.Rodada))
                          {
                              rodadaConfronto = 0;
                          }
                          else
                          {
                              rodadaConfronto = 1;
                          }
                          // The leg index overwrites Rodada in the shared Campeonato, so it
                          // remains 0 or 1 after this screen, and PegarProximoAdversario reads
                          // this rewritten value.
                          quartas.Rodada = rodadaConfronto;
                          PegarProximoAdversario(quartas);
                      }
                  }
                  else if (rodadaAtual <= 9)
                  {
                      foreach (Campeonato semifinais in copaContinental.semifinais)
                      {
                          int rodadaConfronto = 0;
                          // Same even/odd leg mapping as the quarter-finals, applied to each
                          // semi-final tie.
                          if (parImpar(semifinais.Rodada))
                          {
                              rodadaConfronto = 0;
                          }
                          else
                          {
                              rodadaConfronto = 1;
                          }
                          semifinais.Rodada = rodadaConfronto;
                          PegarProximoAdversario(semifinais);
                      }
                  }
                  else if (rodadaAtual <= 11)
                  {
                      foreach (Campeonato finais in copaContinental.finais)
                      {
                          int rodadaConfronto = 0;
                          // Same even/odd leg mapping, applied to each final tie.
                          if (parImpar(finais.Rodada))
                          {
                              rodadaConfronto = 0;
                          }
                          else
                          {
                              rodadaConfronto = 1;
                          }
                          finais.Rodada = rodadaConfronto;
                          PegarProximoAdversario(finais);
                      }
                  }
              }
          }
          else if (campeonatoAtual == Campeonatos.Copa) {
            // A team out of the cup (copa false) gets the placeholder panel and the next-matches
            // button text.
            if(atual.Minhaequipe.copa == false) {
                NaoJoga();
                 textoBotaoSeguinte.text = "Ver os próximos jogos";
                textoBotaoSalvos.text = "Ver os próximos jogos";
            }
            else {
                Campeonato copaBrasil = atual.Taça;
                int rodadaAtual = copaBrasil.Rodada;
                // Copa rounds come in pairs per stage: 0 and 1 grupos, 2 and 3 avos16, 4 and 5
                // oitavas, 6 and 7 quartas, 8 and 9 semifinais, 10 and 11 finais. Unlike the
                // Continental branch, no Rodada is rewritten here; PegarProximoAdversario turns it
                // into a leg index itself.
                if(rodadaAtual == 0 ||rodadaAtual == 1)
                {
                  foreach(Campeonato grupo in copaBrasil.grupos)
                  {
                    PegarProximoAdversario(grupo);
                  }
                }
                // Starts a separate if chain; rounds 0 and 1 match none of its conditions, so they
                // run only the group lookup above.
                if (rodadaAtual == 2 || rodadaAtual == 3)
                {
                    foreach (Campeonato grupo in copaBrasil.avos16)
                    {
                        PegarProximoAdversario(grupo);
                    }
                }
                else if (rodadaAtual == 4 || rodadaAtual == 5)
                {
                    foreach (Campeonato grupo in copaBrasil.oitavas)
                    {
                        PegarProximoAdversario(grupo);
                    }
                }
                else if (rodadaAtual == 6 || rodadaAtual == 7)
                {
                    foreach (Campeonato grupo in copaBrasil.quartas)
                    {
                        PegarProximoAdversario(grupo);
                    }
                }
                else if (rodadaAtual == 8 || rodadaAtual == 9)
                {
                    foreach (Campeonato grupo in copaBrasil.semifinais)
                    {
                        PegarProximoAdversario(grupo);
                    }
                }
                else if (rodadaAtual == 10 || rodadaAtual == 11)
                {
                    foreach (Campeonato grupo in copaBrasil.finais)
                    {
                        PegarProximoAdversario(grupo);
                    }
                }
            }
          }
          else if (campeonatoAtual == Campeonatos.Liga) {
            // divisao 0, 1 and 2 select LigaDivi1, LigaDivi2 and LigaDivi3 respectively.
            Campeonato liga = null;
            if(atual.Minhaequipe.divisao == 0)
            {
              liga = atual.LigaDivi1;
            }
            else if(atual.Minhaequipe.divisao == 1)
            {
              liga = atual.LigaDivi2;
            }
            else if (atual.Minhaequipe.divisao == 2)
            {
                liga = atual.LigaDivi3;
            }
            PegarProximoAdversario(liga);
          }
          // Sorted by GameObject name with string.CompareTo, which compares character by
          // character, e.g. "Jogador10" sorts before "Jogador2", so row order follows the names
          // exactly as typed.
          objs.Sort(delegate(GameObject x, GameObject y)
          {
              return x.name.CompareTo(y.name);
          });
          // Sorts the shared squad list in place by the underlying value of the posicao enum, so
          // the roster is grouped by position and the new order stays in Minhaequipe.Jogadores;
          // List.Sort is unstable, so the order within one position is not guaranteed to be kept.
          atual.Minhaequipe.Jogadores.Sort(delegate (Jogador x, Jogador y)
          {
              return x.posicao.CompareTo(y.posicao);
          });
          // One row per player in sorted order; because objs[i] is indexed directly, the scene
          // needs at least as many active ListaJogador rows as the squad has players.
          foreach (Jogador jogador in atual.Minhaequipe.Jogadores)
            {
                // Rows are switched on here and leftovers switched off after the loop, so each
                // row's visibility ends up matching the squad size.
                objs[i].SetActive(true);
                objs[i].GetComponent<JogadorEditor>().nome.text = jogador.Nome;
                objs[i].GetComponent<JogadorEditor>().força.text = jogador.Forca.ToString();
                // Salary uses the same culture-dependent currency format as the available balance.
                objs[i].GetComponent<JogadorEditor>().salario.text = jogador.Salario.ToString("C");
              // Position letters G, Z, L, M and A; a posicao outside these five leaves the letter
              // the row already had.
              if (jogador.posicao == Jogador.Posicao.Goleiro)
                {
                    objs[i].GetComponent<JogadorEditor>().posicaoX.text = "G";
                }
                else if (jogador.posicao == Jogador.Posicao.Zagueiro)
                {
                    objs[i].GetComponent<JogadorEditor>().posicaoX.text = "Z";
                }
                else if (jogador.posicao == Jogador.Posicao.Lateral)
                {
                    objs[i].GetComponent<JogadorEditor>().posicaoX.text = "L";
                }
                else if (jogador.posicao == Jogador.Posicao.Meia)
                {
                    objs[i].GetComponent<JogadorEditor>().posicaoX.text = "M";
                }
                else if (jogador.posicao == Jogador.Posicao.Atacante)
                {
                    objs[i].GetComponent<JogadorEditor>().posicaoX.text = "A";
                }
                // Condition grades A to E run from JogoLimpo to Estressado; the colour is green
                // for A and B, black for C, yellow for D and red for E, replacing the team text
                // colour.
                if (jogador.jogStatus == Jogador.JogadorStatus.JogoLimpo)
                {
                    objs[i].GetComponent<JogadorEditor>().condiçao.text = "A";
                    objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.green;
                }
                else if (jogador.jogStatus == Jogador.JogadorStatus.Conservador)
                {
                    objs[i].GetComponent<JogadorEditor>().condiçao.text = "B";
                    objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.green;
                }
                else if (jogador.jogStatus == Jogador.JogadorStatus.Normal)
                {
                    objs[i].GetComponent<JogadorEditor>().condiçao.text = "C";
                    objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.black;
                }
                else if (jogador.jogStatus == Jogador.JogadorStatus.Fraco)
                {
                    objs[i].GetComponent<JogadorEditor>().condiçao.text = "D";
                    objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.yellow;
                }
                else if (jogador.jogStatus == Jogador.JogadorStatus.Estressado)
                {
                    objs[i].GetComponent<JogadorEditor>().condiçao.text = "E";
                    objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.red;
                }
                // titular shows T, reserva shows R, and both lower reserve levels share "-"; any
                // other value leaves the label unchanged.
                if(jogador.titularAtual == Jogador.Titularidade.titular)
                {
                  objs[i].GetComponent<JogadorEditor>().titular.text = "T";
                }
                else if(jogador.titularAtual == Jogador.Titularidade.reserva)
                {
                  objs[i].GetComponent<JogadorEditor>().titular.text = "R";
                }
                else if (jogador.titularAtual == Jogador.Titularidade.segundoReserva || jogador.titularAtual == Jogador.Titularidade.terceiroReserva)
                {
                    objs[i].GetComponent<JogadorEditor>().titular.text = "-";
                }
                i++;
            }
            // Hides every row past the last player, e.g. with 25 rows and 22 players, rows 22 to
            // 24 are switched off.
            for (int j = i; j < objs.Count; j++)
            {
                objs[j].SetActive(false);
            }
        }
        /// <summary>
        /// Fills only the first next-match panel with "Não Joga" and dashes for every stat, leaving
        /// its colours unchanged.
        /// </summary>
        private void NaoJoga()
        {
          proximosJogos[0].GetComponent<ProximoJogo>().nome.text = "Não Joga";
          proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = "-";
          proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = "-";
          proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = "-";
          proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = "-";
          proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = "-";
        }
        /// <summary>
        /// Returns true for even numbers including 0, e.g. 4 gives true and 5 gives false; callers
        /// map true to leg 0 and false to leg 1.
        /// </summary>
        public bool parImpar(int rodadaAtual)
        {
            if (rodadaAtual % 2 == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Finds the player's team among the competition's fixtures (Final) for the round being
        /// searched and hands the first match to TimeCasa or TimeFora; if no fixture matches, the
        /// panel keeps whatever it showed before. The search round starts as the competition's own
        /// Rodada.
        /// </summary>
        private void PegarProximoAdversario(Campeonato campeonato) {
            int rodadaPesquisa = campeonato.Rodada;
            // For Copa stages a two-legged round becomes a leg index: round 0 and any even round
            // give 0, odd rounds give 1, e.g. Rodada 5 gives 1 and Rodada 4 gives 0. The explicit
            // Rodada == 0 case gives the same result as the even test.
            if (campeonato.campeonatoAtual == Campeonatos.Copa)
            {
                if (campeonato.Rodada == 0)
                {
                    rodadaPesquisa = 0;
                }
                else if (parImpar(rodadaPesquisa))
                {
                    rodadaPesquisa = 0;
                }
                else
                {
                    rodadaPesquisa = 1;
                }
            }
            // For Continental stages the search round comes from the first entry of a stage list,
            // chosen by campeonato.Rodada: up to 5 grupos[0], up to 7 quartas[0], up to 9
            // semifinais[0], up to 11 finais[0]. That Rodada is the value Start has just written
            // (the cup round for groups, 0 or 1 for knockout ties), and the chosen list must be
            // non-empty.
            if (campeonato.campeonatoAtual == Campeonatos.Continental && campeonato.Rodada <= 5)
            {
                rodadaPesquisa = atual.CopaContinental.grupos[0].Rodada;
    
            }
            else if (campeonato.campeonatoAtual == Campeonatos.Continental && campeonato.Rodada <= 7)
            {
               rodadaPesquisa = atual.CopaContinental.quartas[0].Rodada;
            }
            else if (campeonato.campeonatoAtual == Campeonatos.Continental && campeonato.Rodada <= 9)
            {
               rodadaPesquisa = atual.CopaContinental.semifinais[0].Rodada;

            }
            else if (campeonato.campeonatoAtual == Campeonatos.Continental && campeonato.Rodada <= 11)
            {
                rodadaPesquisa = atual.CopaContinental.finais[0].Rodada;

            }
            // Fixtures are matched first by round and then by team id rather than by reference;
            // the break stops at the first fixture that includes the team.
            foreach (Calendario jogo in campeonato.Final)
            {
                if(jogo.Rodada == rodadaPesquisa)
                {
                    // Being Time1 is treated as playing at home, so the opponent shown is Time2;
                    // the opposite case goes to TimeFora.
                    if (jogo.Time1.id == atual.Minhaequipe.id)
                    {
                        TimeCasa(jogo, campeonato, true, campeonato.campeonatoAtual);
                        break;
                    }
                    else if (jogo.Time2.id == atual.Minhaequipe.id)
                    {
                        TimeFora(jogo, campeonato, true, campeonato.campeonatoAtual);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the home fixture's opponent (Time2) into the first next-match panel: name, the
        /// opponent's text colour on every label and background colour on every cell, table
        /// position and four stats. The stat set is picked from the calendar's current competition
        /// and that competition's Rodada, not from camp or the campeonatoAtual parameter.
        /// </summary>
        private void TimeCasa(Calendario jogo, Campeonato camp, bool temClassificacao, Campeonatos campeonatoAtual)
        {
            proximosJogos[0].GetComponent<ProximoJogo>().nome.text = jogo.Time2.Nome;
            proximosJogos[0].GetComponent<ProximoJogo>().nome.color = jogo.Time2.CorTexto;
            proximosJogos[0].GetComponent<ProximoJogo>().posicao.color = jogo.Time2.CorTexto;
            proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.color = jogo.Time2.CorTexto;
            proximosJogos[0].GetComponent<ProximoJogo>().saldo.color = jogo.Time2.CorTexto;
            proximosJogos[0].GetComponent<ProximoJogo>().vitorias.color = jogo.Time2.CorTexto;
            proximosJogos[0].GetComponent<ProximoJogo>().golsPro.color = jogo.Time2.CorTexto;
            proximosJogos[0].GetComponent<ProximoJogo>().nomeCor.color = jogo.Time2.CorFundo;
            proximosJogos[0].GetComponent<ProximoJogo>().posicaoCor.color = jogo.Time2.CorFundo;
            proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhosCor.color = jogo.Time2.CorFundo;
            proximosJogos[0].GetComponent<ProximoJogo>().saldoCor.color = jogo.Time2.CorFundo;
            proximosJogos[0].GetComponent<ProximoJogo>().vitoriasCor.color = jogo.Time2.CorFundo;
            proximosJogos[0].GetComponent<ProximoJogo>().golsProCor.color = jogo.Time2.CorFundo;
            if(temClassificacao)
            {
              // Position is the opponent's 1-based index in camp.Times, e.g. index 2 shows "3"; an
              // opponent absent from the list shows "0" because IndexOf returns -1.
              int indicePosicao = camp.Times.IndexOf(jogo.Time2);
              proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = (indicePosicao+1).ToString();
            }
            if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
            {
              // Continental stats follow the stage of the cup's Rodada: up to 5 the group totals
              // including points; from 6 on only goals and wins, with position and points replaced
              // by "-", overriding the index written above.
              if (atual.CopaContinental.Rodada <= 5)
              {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosLibertadoresGrupo.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsLibertadoresGrupo.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasLibertadoresGrupo.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsLibertadoresGrupo.ToString();
                                  
                }
                else if (atual.CopaContinental.Rodada <= 7)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsLibertadoresQuartas.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasLibertadoresQuartas.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsLibertadoresQuartas.ToString();

                }
                else if (atual.CopaContinental.Rodada <= 9)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsLibertadoresSemi.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasLibertadoresSemi.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsLibertadoresSemi.ToString();

                }
                else if (atual.CopaContinental.Rodada <= 11)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsLibertadoresFinal.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasLibertadoresFinal.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsLibertadoresFinal.ToString();

                }
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
            {
                // Copa stats use the same paired-round thresholds as Start: up to 1 the CBD32
                // fields, up to 3 CBD16, up to 5 CBD8, up to 7 CBD4, up to 9 CBD2, up to 11 CBD1;
                // e.g. Taça.Rodada 6 reads the CBD4 fields. The position text set above is kept.
                if (atual.Taça.Rodada <= 1)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosCBD32.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsCBD32.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasCBD32.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsCBD32.ToString();
                }
                else if (atual.Taça.Rodada <= 3)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosCBD16.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsCBD16.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasCBD16.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsCBD16.ToString();
                }
                else if (atual.Taça.Rodada <= 5)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosCBD8.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsCBD8.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasCBD8.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsCBD8.ToString();
                }
                else if (atual.Taça.Rodada <= 7)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosCBD4.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsCBD4.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasCBD4.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsCBD4.ToString();
                }
                else if (atual.Taça.Rodada <= 9)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosCBD2.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsCBD2.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasCBD2.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsCBD2.ToString();
                }
                else if (atual.Taça.Rodada <= 11)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosCBD1.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsCBD1.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasCBD1.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsCBD1.ToString();
                }
            }
            else
            {
                  // Start only runs the lookup on Continental, Copa and Liga dates, so this branch
                  // serves the league and reads the Brasileirao totals.
                  proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time2.pontosBrasileirao.ToString();
                  proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time2.saldoGolsBrasileirao.ToString();
                  proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time2.vitoriasBrasileirao.ToString();
                  proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time2.golsBrasileirao.ToString();                                                            
            }
        }
        /// <summary>
        /// Mirror of TimeCasa for an away fixture: the opponent is Time1, and the colour, position
        /// and stat selection rules are the same.
        /// </summary>
        private void TimeFora(Calendario jogo, Campeonato camp, bool temClassificacao, Campeonatos campeonatoAtual)
        {
          proximosJogos[0].GetComponent<ProximoJogo>().nome.text = jogo.Time1.Nome;
          proximosJogos[0].GetComponent<ProximoJogo>().nome.color = jogo.Time1.CorTexto;
          proximosJogos[0].GetComponent<ProximoJogo>().posicao.color = jogo.Time1.CorTexto;
          proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.color = jogo.Time1.CorTexto;
          proximosJogos[0].GetComponent<ProximoJogo>().saldo.color = jogo.Time1.CorTexto;
          proximosJogos[0].GetComponent<ProximoJogo>().vitorias.color = jogo.Time1.CorTexto;
          proximosJogos[0].GetComponent<ProximoJogo>().golsPro.color = jogo.Time1.CorTexto;
          proximosJogos[0].GetComponent<ProximoJogo>().nomeCor.color = jogo.Time1.CorFundo;
          proximosJogos[0].GetComponent<ProximoJogo>().posicaoCor.color = jogo.Time1.CorFundo;
          proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhosCor.color = jogo.Time1.CorFundo;
          proximosJogos[0].GetComponent<ProximoJogo>().saldoCor.color = jogo.Time1.CorFundo;
          proximosJogos[0].GetComponent<ProximoJogo>().vitoriasCor.color = jogo.Time1.CorFundo;
          proximosJogos[0].GetComponent<ProximoJogo>().golsProCor.color = jogo.Time1.CorFundo;
          if(temClassificacao)
          {
              // Same 1-based index rule as in TimeCasa, giving "0" when Time1 is not in
              // camp.Times.
              int indicePosicao = camp.Times.IndexOf(jogo.Time1);
              proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = (indicePosicao + 1).ToString();
          }
          // Same stage selection as TimeCasa, reading Time1's fields instead of Time2's.
          if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
          {
                if (atual.CopaContinental.Rodada <= 5)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosLibertadoresGrupo.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsLibertadoresGrupo.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasLibertadoresGrupo.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsLibertadoresGrupo.ToString();

                }
                else if (atual.CopaContinental.Rodada <= 7)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsLibertadoresQuartas.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasLibertadoresQuartas.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsLibertadoresQuartas.ToString();

                }
                else if (atual.CopaContinental.Rodada <= 9)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsLibertadoresSemi.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasLibertadoresSemi.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsLibertadoresSemi.ToString();

                }
                else if (atual.CopaContinental.Rodada <= 11)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().posicao.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = "-";
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsLibertadoresFinal.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasLibertadoresFinal.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsLibertadoresFinal.ToString();

                }
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
            {
                if (atual.Taça.Rodada <= 1)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosCBD32.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsCBD32.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasCBD32.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsCBD32.ToString();
                }
                else if (atual.Taça.Rodada <= 3)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosCBD16.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsCBD16.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasCBD16.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsCBD16.ToString();
                }
                else if (atual.Taça.Rodada <= 5)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosCBD8.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsCBD8.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasCBD8.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsCBD8.ToString();
                }
                else if (atual.Taça.Rodada <= 7)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosCBD4.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsCBD4.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasCBD4.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsCBD4.ToString();
                }
                else if (atual.Taça.Rodada <= 9)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosCBD2.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsCBD2.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasCBD2.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsCBD2.ToString();
                }
                else if (atual.Taça.Rodada <= 11)
                {
                    proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosCBD1.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsCBD1.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasCBD1.ToString();
                    proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsCBD1.ToString();
                }
            }
            else
            {
                  proximosJogos[0].GetComponent<ProximoJogo>().pontosGanhos.text = jogo.Time1.pontosBrasileirao.ToString();
                  proximosJogos[0].GetComponent<ProximoJogo>().saldo.text = jogo.Time1.saldoGolsBrasileirao.ToString();
                  proximosJogos[0].GetComponent<ProximoJogo>().vitorias.text = jogo.Time1.vitoriasBrasileirao.ToString();
                  proximosJogos[0].GetComponent<ProximoJogo>().golsPro.text = jogo.Time1.golsBrasileirao.ToString();                      
            }
        }
	
	    // Update is called once per frame
	    void Update () {
	    }
    }
/// <summary>
/// Marked Serializable so serializers that honour the attribute can store fixtures together with
/// the data that holds them.
/// </summary>
[System.Serializable]
public class Calendario
{
    /// <summary>
    /// Round the fixture belongs to; PegarProximoAdversario compares it with the search round to
    /// find the team's next match.
    /// </summary>
    private int rodada;
    private int numero;
    /// <summary>
    /// The summary screen treats time1 as the home side: when the player's team is here, TimeCasa
    /// shows time2 as the opponent.
    /// </summary>
    private Equipe time1;
    private Equipe time2;
    public bool returno;

    /// <summary>
    /// Stores all five values as given, without checks; afterwards the teams can only be read,
    /// while Rodada and Numero stay settable and returno is a public field.
    /// </summary>
    public Calendario(int rodada, int numero, Equipe time1, Equipe time2, bool returno)
    {
        this.rodada = rodada;
        this.numero = numero;
        this.time1 = time1;
        this.time2 = time2;
        this.returno = returno; 
    }

    /// <summary>
    /// Settable, so a fixture can be moved to another round after creation; the next-match lookup
    /// always reads the current value.
    /// </summary>
    public int Rodada
    {
        get
        {
            return rodada;
        }

        set
        {
            rodada = value;
        }
    }

    public int Numero
    {
        get
        {
            return numero;
        }

        set
        {
            numero = value;
        }
    }

    /// <summary>
    /// Read-only: the teams of a fixture are fixed once the constructor has run.
    /// </summary>
    public Equipe Time1
    {
        get
        {
            return time1;
        }        
    }

    /// <summary>
    /// Read-only like Time1; the summary screen treats this side as the away team.
    /// </summary>
    public Equipe Time2
    {
        get
        {
            return time2;
        }   
    }
}
}
