/*
 * Runs the club screens of a football management game. It reads the shared AdmGeral object tagged
 * "Administrador" and shows and edits the player's squad, message counts, calendar date and
 * settings. Start fills the labels, may start a new season, an autosave and a random transfer
 * offer, then builds the squad rows with ListarJogadores and the per-position lists with
 * AtualizarListas. Jogar is public and is also called from Update while on vacation; it pays
 * salaries when the month changes, rebuilds the player's starting eleven from the position lists
 * and hands the round to AdmGeral for the competition on the current date. Dispensar,
 * LeiloarJogador and an accepted offer dialog each follow their change to Jogadores with
 * ListarJogadores and AtualizarListas, so the rows and lists match the squad again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine.UI;


namespace PelbeRex
{
    /// <summary>
    /// Needs a scene object tagged "Administrador" that carries an AdmGeral. The handlers that
    /// touch the squad, calendar or settings work directly on that object's state, so changes made
    /// here are seen by any other screen that reads it.
    /// </summary>
    public class AdminMeuTime : MonoBehaviour
    {
        /// <summary>
        /// Filled in Awake and Start from the shared AdmGeral object; it is the same Equipe as
        /// atual.Minhaequipe, so changes made through either name reach the same squad.
        /// </summary>
        private Equipe minhaEquipe;
        /// <summary>
        /// Set in Start and used by nearly every method after it; Update and the handlers depend on
        /// Start having run first.
        /// </summary>
        private AdmGeral atual;

        public Text txMensagensTime;
        public Text txMensagensTreinador;
        public Text txMensagensCampeonato;
        public Text nomeTime;
        /// <summary>
        /// tempo adds up seconds in Update and is never reset here, so once it reaches 0.5 it stays
        /// at or above it.
        /// </summary>
        public Text nomeTreinador; float tempo = 0;
        public Text nomeTreinador2;
        public Text nomeCampeonato;
        private bool[] ativo;
        private int numMensagensTime;
        private int numMensagensTreinador;
        private int numMensagensCampeonato;
        /// <summary>
        /// Three inboxes rebuilt empty on each Start; the screen only shows their counts, and they
        /// get one welcome entry each only at the very start of a game.
        /// </summary>
        private List<Mensagem> menTime;
        private List<Mensagem> menTreinador;
        private List<Mensagem> menCampeonato;
        public Text nomeTimeLongo;
        public Text nomeTimeLongo2;
        public Text nomeJogador;
        public Text forçaJogador;
        public Text salarioJogador;
        public Text preçoJogador;
        public Text habilidadesJogador;
        public Text tcData;
        public Text labelAutoSave;
        public Slider sliderVelocidade;
        public Slider sliderAutoSave;
        public Text labelVelociade;
        public Toggle verCBD;
        public Toggle verLibertadores;
        public Toggle verMundial;
        public Toggle autoSave;
        public Image imagemFundo;
        public Image imagemEscudo;
        /// <summary>
        /// Squad rows found by the "ListaJogador" tag and sorted by name in Start, so that row i
        /// shows Jogadores[i] in ListarJogadores.
        /// </summary>
        private List<GameObject> objs;
        /// <summary>
        /// Created in Start and used only to run the periodic autosave.
        /// </summary>
        private Infos infos;
        /// <summary>
        /// Index into Jogadores of the player picked with a SetJogador button; Dispensar and
        /// LeiloarJogador set it to -1 after acting, which blocks them until a row is picked again.
        /// </summary>
        private int numero;
        /// <summary>
        /// Button labels for the offer dialog; the dialog callbacks compare the pressed label with
        /// these same entries, so changing a label changes both the button and the check.
        /// </summary>
        private string[] menuVenda;

        #region Unity Functions

        /// <summary>
        /// Runs before Start, so the text colour is applied before any label is filled in.
        /// </summary>
        void Awake()
        {
            minhaEquipe = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>().Minhaequipe;
            // GetComponentsInChildren without the includeInactive argument skips inactive
            // children, so Text objects under disabled parents keep their own colour.
            Text[] textos = gameObject.GetComponentsInChildren<Text>();
            foreach (Text texto in textos)
            {
                texto.color = minhaEquipe.CorTexto;
            }



        }

        /// <summary>
        /// The optional labels and controls are each checked for null because this component is
        /// used on several screens that wire up different subsets of them.
        /// </summary>
        void Start()
        {
            infos = new Infos();
            menuVenda = new string[2];
            menuVenda[0] = "Aceitar";
            menuVenda[1] = "Recusar";

            objs = new List<GameObject>();
            atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
            if (imagemEscudo != null)
            {
                // The crest sprite is loaded from a Resources asset whose name is the team's Nome,
                // so each team needs a sprite with exactly that name.
                imagemEscudo.sprite = Resources.Load<Sprite>(atual.Minhaequipe.Nome);
            }
            minhaEquipe = atual.Minhaequipe;
            if (nomeTimeLongo != null)
            {
                nomeTimeLongo.text = minhaEquipe.NomeLongo;
            }
            if (nomeTimeLongo2 != null)
            {
                nomeTimeLongo2.text = minhaEquipe.NomeLongo;
            }
            menTime = new List<Mensagem>();
            menTreinador = new List<Mensagem>();
            menCampeonato = new List<Mensagem>();

            if (atual.Treinado == null)
            {
                // A fallback coach, so the coach name labels further down always have a Treinador
                // to read.
                atual.Treinado = new Treinador("Teste", "Brasil", "2016");
            }
            // The welcome messages appear only on round 0 of the top league in year 0, so the
            // counts show 1 only on the very first visit of a new game.
            if (atual.LigaDivi1.Rodada == 0 && atual.gameInfo.anos == 0)
            {
                menTime.Add(new Mensagem("Ola, treinador", atual.LigaDivi1.Rodada.ToString(), "Dispense ou compre alguns jogadores"));
                menTreinador.Add(new Mensagem("Dicas", atual.LigaDivi1.Rodada.ToString(), "Dispense ou compre alguns jogadores"));
                menCampeonato.Add(new Mensagem("Conheça o calendario", atual.LigaDivi1.Rodada.ToString(), "Dispense ou compre alguns jogadores"));
            }
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("ListaJogador"))
            {
                objs.Add(go);
            }
            if (txMensagensTime != null)
            {
                txMensagensTime.text = menTime.Count.ToString();
            }
            if (txMensagensTreinador != null)
            {
                txMensagensTreinador.text = menTreinador.Count.ToString();
            }
            if (txMensagensCampeonato != null)
            {
                txMensagensCampeonato.text = menCampeonato.Count.ToString();
            }
            if (imagemFundo != null)
            {
                // A team with cor1 equal to 1 gets a black background instead of its CorFundo.
                if (atual.Minhaequipe.cor1 != 1)
                {
                    imagemFundo.color = atual.Minhaequipe.CorFundo;
                }
                else
                {
                    imagemFundo.color = Color.black;
                }
            }
            if (nomeTime != null)
            {
                nomeTime.text = atual.Minhaequipe.NomeCurto;
            }
            if (nomeTreinador != null)
            {
                nomeTreinador.text = atual.Treinado.Nome;
            }
            if (nomeTreinador2 != null)
            {
                nomeTreinador2.text = atual.Treinado.Nome;
            }
            // Past the last date the calendar index wraps back to 0 and the next season starts.
            if (atual.gameInfo.dataPos == atual.gameInfo.datasCalendario.Length)
            {
                atual.gameInfo.dataPos = 0;
                atual.NovaTemporada();
            }
            // Autosave runs only on screens with a competition label, never at position 0, and
            // when the position is a multiple of autoSaveTurnos; with autoSaveTurnos 5, positions
            // 5, 10 and 15 save and 7 does not.
            if (nomeCampeonato != null && atual.gameInfo.dataPos != 0 && atual.gameInfo.dataPos % atual.gameInfo.autoSaveTurnos == 0 && atual.gameInfo.autoSave)
            {
                infos.AutoSave();
            }
            if (!atual.gameInfo.ofertado)
            {
                // An offer for one of the player's squad can come only at calendar positions 1,
                // 20, 21 and 30, and only while ofertado is false.
                if (atual.gameInfo.dataPos == 1 || atual.gameInfo.dataPos == 20 || atual.gameInfo.dataPos == 21 || atual.gameInfo.dataPos == 30)
                {
                    ChanceDeVender();
                }
            }
            // The flag is set whether or not an offer was rolled, so while it stays true, later
            // runs of Start on this screen skip the roll.
            atual.gameInfo.ofertado = true;
            // The label follows the competition of the current calendar entry; for a league date,
            // the name comes from the league that matches the team's division, 0 to 2.
            if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.preTemporada)
            {
                nomeCampeonato.text = "Pré Temporada";
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
            {
                if (minhaEquipe.divisao == 0)
                {
                    nomeCampeonato.text = atual.LigaDivi1.Nome;
                }
                else if (minhaEquipe.divisao == 1)
                {
                    nomeCampeonato.text = atual.LigaDivi2.Nome;
                }
                else if (minhaEquipe.divisao == 2)
                {
                    nomeCampeonato.text = atual.LigaDivi3.Nome;
                }

            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
            {
                nomeCampeonato.text = "Copa do Brasil";
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
            {
                nomeCampeonato.text = "Copa Libertadores";

            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Mundial)
            {
                nomeCampeonato.text = "Campeonato Mundial";
            }
            // string.CompareTo orders row names character by character, so names ending in "10"
            // come before names ending in "2"; after this sort, row i shows Jogadores[i], the same
            // index setJogador(i) reads.
            objs.Sort(delegate(GameObject x, GameObject y)
            {
                return x.name.CompareTo(y.name);

            });
            // The rows are filled only after the sort, since ListarJogadores writes players into
            // objs in list order.
            ListarJogadores();
            if (sliderVelocidade != null)
            {
                sliderVelocidade.value = atual.gameInfo.velocidadeConfrontos;
            }
            if (sliderAutoSave != null)
            {
                sliderAutoSave.value = atual.gameInfo.autoSaveTurnos;
                labelAutoSave.text = sliderAutoSave.value.ToString();
            }
            // Rebuilds the per-position lists from Jogadores, which the release and sale checks
            // and the lineup built in Jogar read.
            AtualizarListas();

            if (tcData != null)
            {
                // ToShortDateString formats the date in the current culture, so the text differs
                // between devices set to different regions.
                tcData.text = atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].dataAtual.ToShortDateString();
            }
            if (verCBD != null)
            {
                verCBD.isOn = atual.gameInfo.verJogosCBD;
            }
            if (verLibertadores != null)
            {
                verLibertadores.isOn = atual.gameInfo.verJogosLibertadores;
            }
            if (verMundial != null)
            {
                verMundial.isOn = atual.gameInfo.verJogosMundial;
            }
            if (autoSave != null)
            {
                autoSave.isOn = atual.gameInfo.autoSave;
                // The interval slider is only usable while autosave is on, the same rule
                // TaggleAutoSavel keeps when the toggle changes.
                if (!autoSave.isOn)
                {
                    sliderAutoSave.interactable = false;
                }
                else
                {
                    sliderAutoSave.interactable = true;
                }

            }

        }

        /// <summary>
        /// After the first half second on this screen, every frame calls Jogar while deFerias is
        /// true, so a vacation plays rounds one after another without input.
        /// </summary>
        void Update()
        {
            tempo = tempo + Time.deltaTime;
            if (tempo >= 0.5f)
            {
                if (atual.gameInfo.deFerias)
                {
                    Jogar();
                }
            }

        }

        #endregion


        /// <summary>
        /// Com chance de venda administra toda a parte de vendas do jogador
        /// </summary>
        private void ChanceDeVender()
        {
            Equipe comprador = atual.Minhaequipe;
            int tentativas = 0;
            // Random.Range with ints leaves out the upper bound, so chanceVende is 0 to 19: values
            // 0 and 1 (2 in 20) bring a Brazilian buyer, 2 (1 in 20) a Spanish one, and the rest
            // no offer.
            int chanceVende = UnityEngine.Random.Range(0, 20);
            // The player is picked before any check, so a pick that falls on a position at its
            // minimum ends the method without an offer.
            int jogadorVendavel = UnityEngine.Random.Range(0, minhaEquipe.Jogadores.Count);
            int valorJogador = atual.Minhaequipe.Jogadores[jogadorVendavel].preco;
            Jogador vendavel = atual.Minhaequipe.Jogadores[jogadorVendavel];
            // No offer comes for a player the squad cannot lose: 1 goalkeeper, 2 centre backs, 2
            // full backs, 4 midfielders and 2 forwards must stay, as in Dispensar and LeiloarJogador.
            if (atual.Minhaequipe.Jogadores.FindAll(j => j.posicao == vendavel.posicao).Count <= new int[] { 1, 2, 2, 4, 2 }[(int)vendavel.posicao])
            {
                return;
            }
            if (chanceVende == 0 || chanceVende == 1)
            {
                // Up to 50 random Brazilian clubs are tried; if none qualifies, no offer is made
                // and ofertado is not set by this method.
                while (tentativas < 50)
                {
                    comprador = atual.Brasil[UnityEngine.Random.Range(0, atual.Brasil.Count)];
                    tentativas++;
                    // A buyer must be another club and have at least twice the player's price in
                    // saldoDisponivel; with price 1000, a club with 1800 is skipped and one with
                    // 2000 qualifies.
                    if (comprador != atual.Minhaequipe && comprador.saldoDisponivel / 2 >= atual.Minhaequipe.Jogadores[jogadorVendavel].preco)
                    {
                        int valorOferta = UnityEngine.Random.Range(10, 40);
                        // The division runs first in integer arithmetic: price 1000 and a roll of
                        // 25 give 1000 / 100 * 25 = 250, so the offer is 1250; a price under 100
                        // gets no raise at all.
                        valorJogador = valorJogador + valorJogador / 100 * valorOferta;
                        if (!atual.gameInfo.deFerias)
                        {
                            // The dialog returns at once and the callback runs later when a button
                            // is pressed, so the squad is only changed inside the callback.
                            NPBinding.UI.ShowAlertDialogWithMultipleButtons(atual.Minhaequipe.Jogadores[jogadorVendavel].Nome, "O " + comprador.Nome + " fez uma proposta por " + atual.Minhaequipe.Jogadores[jogadorVendavel].Nome + "(" + atual.Minhaequipe.Jogadores[jogadorVendavel].Forca + ") de " + valorJogador.ToString("c") + " deseja ceitar?", menuVenda, delegate(string _buttonPressed)
                            {
                                Debug.Log("Alert dialog closed");
                                Debug.Log("ButtonPressed=" + _buttonPressed);
                                // The callback removes the captured player object, not the index,
                                // and goes on only if Remove finds it, so a player already gone
                                // from the squad is not sold twice.
                                if (_buttonPressed == menuVenda[0] && atual.Minhaequipe.Jogadores.Remove(vendavel))
                                {
                                    comprador.Jogadores.Add(vendavel);
                                    atual.Minhaequipe.saldoDisponivel = atual.Minhaequipe.saldoDisponivel + valorJogador;
                                    ListarJogadores();
                                    AtualizarListas();
                                }
                                else if (_buttonPressed == menuVenda[1])
                                {
                                }

                            });
                        }
                        else
                        {
                            // On vacation there is no dialog, and the sale goes through at once by
                            // index before the list changes.
                            comprador.Jogadores.Add(atual.Minhaequipe.Jogadores[jogadorVendavel]);
                            atual.Minhaequipe.Jogadores.RemoveAt(jogadorVendavel);
                            atual.Minhaequipe.saldoDisponivel = atual.Minhaequipe.saldoDisponivel + valorJogador;
                        }
                        // Both the offer and the automatic sale end the search after the first
                        // qualifying buyer.
                        atual.gameInfo.ofertado = true;
                        break;
                    }
                }
            }
            else if (chanceVende == 2)
            {
                // Every pass ends in break, so only one Spanish club is drawn, and it is not
                // checked for money or for being the player's own club.
                while (tentativas < 50)
                {
                    comprador = atual.Espanha[UnityEngine.Random.Range(0, atual.Espanha.Count)];
                    tentativas++;
                    int valorOferta = UnityEngine.Random.Range(50, 120);
                    // With price 1000 and a roll of 80 the offer is 1000 / 100 * 80 = 800 more, so
                    // 1800; the raise range is 50 to 119 per cent.
                    valorJogador = valorJogador + valorJogador / 100 * valorOferta;
                    if (!atual.gameInfo.deFerias)
                    {
                        NPBinding.UI.ShowAlertDialogWithMultipleButtons(atual.Minhaequipe.Jogadores[jogadorVendavel].Nome, "O " + comprador.Nome + " fez uma proposta por " + atual.Minhaequipe.Jogadores[jogadorVendavel].Nome + "(" + atual.Minhaequipe.Jogadores[jogadorVendavel].Forca + ") de " + valorJogador.ToString("c") + " deseja ceitar?", menuVenda, delegate(string _buttonPressed)
                        {
                            Debug.Log("Alert dialog closed");
                            Debug.Log("ButtonPressed=" + _buttonPressed);
                            if (_buttonPressed == menuVenda[0] && atual.Minhaequipe.Jogadores.Remove(vendavel))
                            {
                                comprador.Jogadores.Add(vendavel);
                                atual.Minhaequipe.saldoDisponivel = atual.Minhaequipe.saldoDisponivel + valorJogador;
                                ListarJogadores();
                                AtualizarListas();
                            }
                            else if (_buttonPressed == menuVenda[1])
                            {
                            }

                        });
                    }
                    else
                    {
                        // As in the first kind of offer, the sale goes through at once only while
                        // on vacation.
                        comprador.Jogadores.Add(atual.Minhaequipe.Jogadores[jogadorVendavel]);
                        atual.Minhaequipe.Jogadores.RemoveAt(jogadorVendavel);
                        atual.Minhaequipe.saldoDisponivel = atual.Minhaequipe.saldoDisponivel + valorJogador;
                    }
                    atual.gameInfo.ofertado = true;
                    break;

                }
            }
        }

        #region OnButton


        /// <summary>
        /// Reads the competition of the calendar entry at dataPos and plays one round of it; for
        /// preseason and world-cup dates it only moves the calendar on and reloads the "Time1"
        /// screen.
        /// </summary>
        public void Jogar()
        {
            // Salaries are paid when the month of the current date is later than the month of the
            // previous date; March to April pays, and two dates in the same month do not; December
            // to January does not count either, since 12 is not below 1.
            if (atual.gameInfo.dataPos > 0 && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos - 1].dataAtual.Month < atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].dataAtual.Month)
            {
                atual.PagarSalario();
            }
            if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.preTemporada)
            {
                // The calendar index is advanced before the reload, so Start on the new screen
                // shows the next date.
                atual.gameInfo.dataPos++;
                Application.LoadLevel("Time1");
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
            {
                // Every team in the continental groups picks its own lineup before the round is
                // played.
                foreach (Campeonato c in atual.CopaContinental.grupos)
                {
                    foreach (Equipe e in c.Times)
                    {
                        e.DefinirTimeTitular();
                    }
                }
                // When the player's club is not in the continental cup, its own lineup is not
                // rebuilt here; out of vacation the vacation counters are zeroed and match speed
                // is set to 1 before the round.
                if (!minhaEquipe.continental)
                {
                    if (!atual.gameInfo.deFerias)
                    {
                        atual.gameInfo.feriasAtual = 0;
                        atual.gameInfo.feriasFim = 0;
                        atual.gameInfo.velocidadeConfrontos = 1;
                    }
                    else
                    {
                    }
                    atual.JogoLibertadores();
                }
                else
                {
                    if (!atual.gameInfo.deFerias)
                    {

                        // The lists are cleared and refilled from Jogadores so the lineup below
                        // reflects any sale or release since they were last built.
                        minhaEquipe.Titulares.Clear();
                        minhaEquipe.Goleiros.Clear();
                        minhaEquipe.Zagueiros.Clear();
                        minhaEquipe.Laterais.Clear();
                        minhaEquipe.Volantes.Clear();
                        minhaEquipe.Meias.Clear();
                        minhaEquipe.Atacantes.Clear();

                        AtualizarListas();

                        // Each position list is sorted by Forca from highest to lowest, so index 0
                        // holds the strongest player of that position.
                        minhaEquipe.Goleiros.Sort(delegate(Jogador x, Jogador y)
                        {
                            return y.Forca.CompareTo(x.Forca);
                        });
                        minhaEquipe.Zagueiros.Sort(delegate(Jogador x, Jogador y)
                        {
                            return y.Forca.CompareTo(x.Forca);
                        });
                        minhaEquipe.Laterais.Sort(delegate(Jogador x, Jogador y)
                        {
                            return y.Forca.CompareTo(x.Forca);
                        });
                        minhaEquipe.Volantes.Sort(delegate(Jogador x, Jogador y)
                        {
                            return y.Forca.CompareTo(x.Forca);
                        });
                        minhaEquipe.Meias.Sort(delegate(Jogador x, Jogador y)
                        {
                            return y.Forca.CompareTo(x.Forca);
                        });
                        minhaEquipe.Atacantes.Sort(delegate(Jogador x, Jogador y)
                        {
                            return y.Forca.CompareTo(x.Forca);
                        });
                        // The eleven are the best 1 goalkeeper, 2 centre backs, 2 full backs, 4
                        // midfielders and 2 forwards; these indexes need at least that many of
                        // each, the same minimums the release and sale checks keep.
                        minhaEquipe.Titulares.Add(minhaEquipe.Goleiros[0]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Zagueiros[1]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Zagueiros[0]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Laterais[1]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Laterais[0]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Meias[3]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Meias[2]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Meias[1]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Meias[0]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Atacantes[1]);
                        minhaEquipe.Titulares.Add(minhaEquipe.Atacantes[0]);
                    }
                    else
                    {
                        atual.gameInfo.feriasAtual = 0;
                        atual.gameInfo.feriasFim = 0;
                        atual.gameInfo.velocidadeConfrontos = 1;
                    }
                    // After a continental round with the player's club, all league teams of the
                    // three divisions pick their lineups again.
                    atual.JogoLibertadores();
                    foreach (Equipe e in atual.LigaDivi1.Times)
                    {
                        e.DefinirTimeTitular();
                    }
                    foreach (Equipe e in atual.LigaDivi2.Times)
                    {
                        e.DefinirTimeTitular();
                    }
                    foreach (Equipe e in atual.LigaDivi3.Times)
                    {
                        e.DefinirTimeTitular();
                    }

                }
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
            {
                foreach (Campeonato c in atual.Taça.grupos)
                {
                    foreach (Equipe e in c.Times)
                    {
                        e.DefinirTimeTitular();
                    }
                }
                // As in the continental case, the cup teams pick their lineups first and the
                // player's eleven is rebuilt after them, from the strongest in each position.
                minhaEquipe.Titulares.Clear();
                minhaEquipe.Goleiros.Clear();
                minhaEquipe.Zagueiros.Clear();
                minhaEquipe.Laterais.Clear();
                minhaEquipe.Volantes.Clear();
                minhaEquipe.Meias.Clear();
                minhaEquipe.Atacantes.Clear();

                AtualizarListas();

                minhaEquipe.Goleiros.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Zagueiros.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Laterais.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Volantes.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Meias.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Atacantes.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Titulares.Add(minhaEquipe.Goleiros[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Zagueiros[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Zagueiros[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Laterais[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Laterais[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[3]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[2]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Atacantes[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Atacantes[0]);

                // The cup round is only started once the player's eleven is in Titulares.
                atual.JogoCopaDoBrasil();
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
            {
                foreach (Equipe e in atual.LigaDivi1.Times)
                {
                    e.DefinirTimeTitular();
                }
                foreach (Equipe e in atual.LigaDivi2.Times)
                {
                    e.DefinirTimeTitular();
                }
                foreach (Equipe e in atual.LigaDivi3.Times)
                {
                    e.DefinirTimeTitular();
                }
                // The player's lineup is rebuilt after the loops over all three divisions, so it
                // is the last lineup written for the player's team if that team is among them.
                minhaEquipe.Titulares.Clear();
                minhaEquipe.Goleiros.Clear();
                minhaEquipe.Zagueiros.Clear();
                minhaEquipe.Laterais.Clear();
                minhaEquipe.Volantes.Clear();
                minhaEquipe.Meias.Clear();
                minhaEquipe.Atacantes.Clear();

                AtualizarListas();

                minhaEquipe.Goleiros.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Zagueiros.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Laterais.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Volantes.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Meias.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Atacantes.Sort(delegate(Jogador x, Jogador y)
                {
                    return y.Forca.CompareTo(x.Forca);
                });
                minhaEquipe.Titulares.Add(minhaEquipe.Goleiros[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Zagueiros[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Zagueiros[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Laterais[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Laterais[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[3]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[2]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Meias[0]);
                minhaEquipe.Titulares.Add(minhaEquipe.Atacantes[1]);
                minhaEquipe.Titulares.Add(minhaEquipe.Atacantes[0]);

                // The league round is played with the eleven chosen just above.
                atual.Jogo();
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Mundial)
            {
                // World-cup dates are skipped on this screen the same way as preseason: the index
                // moves on and "Time1" reloads.
                atual.gameInfo.dataPos++;
                Application.LoadLevel("Time1");
            }
        }

        /// <summary>
        /// These navigation handlers each load another scene by name with Application.LoadLevel,
        /// which replaces the current scene and this component with it.
        /// </summary>
        public void AdmMeuTimeResumo()
        {
            Application.LoadLevel("Time1");
        }

        public void AdmMeuTimeTreinador()
        {
            Application.LoadLevel("Treinador");
        }

        public void AdmMeuTimeComprar()
        {
            Application.LoadLevel("Jogadores");
        }

        public void AdmMeuTimeTime()
        {
            Application.LoadLevel("Clube");
        }

        public void AdmMeuTimeEscalação()
        {
            Application.LoadLevel("Escalação");
        }

        public void AdmMeuTimeCalendario()
        {
            Application.LoadLevel("Calendario2");
        }

        public void AdmMeuTimeEstadio()
        {
            Application.LoadLevel("Estadio");
        }

        /// <summary>
        /// The 33 handlers, for rows 0 to 32, each pass their fixed index to setJogador; index n
        /// shows Jogadores[n], so it matches row n only while the rows stay sorted as in Start.
        /// </summary>
        public void SetJogador0()
        {
            setJogador(0);

        }

        public void SetJogador1()
        {
            setJogador(1);
        }

        public void SetJogador2()
        {
            setJogador(2);
        }

        public void SetJogador3()
        {
            setJogador(3);
        }

        public void SetJogador4()
        {
            setJogador(4);
        }

        public void SetJogador5()
        {
            setJogador(5);
        }

        public void SetJogador6()
        {
            setJogador(6);
        }

        public void SetJogador7()
        {
            setJogador(7);
        }

        public void SetJogador8()
        {
            setJogador(8);
        }

        public void SetJogador9()
        {
            setJogador(9);
        }

        public void SetJogador10()
        {
            setJogador(10);
        }

        public void SetJogador11()
        {
            setJogador(11);
        }

        public void SetJogador12()
        {
            setJogador(12);
        }

        public void SetJogador13()
        {
            setJogador(13);
        }

        public void SetJogador14()
        {
            setJogador(14);
        }

        public void SetJogador15()
        {
            setJogador(15);
        }

        public void SetJogador16()
        {
            setJogador(16);
        }

        public void SetJogador17()
        {
            setJogador(17);
        }

        public void SetJogador18()
        {
            setJogador(18);
        }

        public void SetJogador19()
        {
            setJogador(19);
        }

        public void SetJogador20()
        {
            setJogador(20);
        }

        public void SetJogador21()
        {
            setJogador(21);
        }

        public void SetJogador22()
        {
            setJogador(22);
        }

        public void SetJogador23()
        {
            setJogador(23);
        }

        public void SetJogador24()
        {
            setJogador(24);
        }

        public void SetJogador25()
        {
            setJogador(25);
        }

        public void SetJogador26()
        {
            setJogador(26);
        }

        public void SetJogador27()
        {
            setJogador(27);
        }

        public void SetJogador28()
        {
            setJogador(28);
        }

        public void SetJogador29()
        {
            setJogador(29);
        }

        public void SetJogador30()
        {
            setJogador(30);
        }

        public void SetJogador31()
        {
            setJogador(31);
        }

        public void SetJogador32()
        {
            setJogador(32);
        }

        /// <summary>
        /// Releases the selected player with no money in return; it does nothing while numero is
        /// -1.
        /// </summary>
        public void Dispensar()
        {
            if (numero != -1)
            {
                // The minimum checks read the position lists, not Jogadores, so they are only
                // right while AtualizarListas has run since the last squad change; with 3 centre
                // backs one may go, with 2 none.
                if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Goleiro && atual.Minhaequipe.Goleiros.Count == 1)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem um goleiro", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });

                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Zagueiro && atual.Minhaequipe.Zagueiros.Count <= 2)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 2 Zagueiros", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Lateral && atual.Minhaequipe.Laterais.Count <= 2)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 2 Laterais", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Atacante && atual.Minhaequipe.Atacantes.Count <= 2)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 2 Atacantes", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Meia && atual.Minhaequipe.Meias.Count <= 4)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 4 Atacantes", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else
                {
                    // The released player is handed to atual's collection for its position through
                    // AdicionarJogador before it is taken out of the squad.
                    if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Goleiro)
                    {
                        atual.goleiros.AdicionarJogador(atual.Minhaequipe.Jogadores[numero]);
                    }
                    if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Zagueiro)
                    {
                        atual.zagueiros.AdicionarJogador(atual.Minhaequipe.Jogadores[numero]);
                    }
                    if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Lateral)
                    {
                        atual.laterais.AdicionarJogador(atual.Minhaequipe.Jogadores[numero]);
                    }
                    if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Meia)
                    {
                        atual.meias.AdicionarJogador(atual.Minhaequipe.Jogadores[numero]);
                    }
                    if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Atacante)
                    {
                        atual.atacantes.AdicionarJogador(atual.Minhaequipe.Jogadores[numero]);

                    }
                    // Removing by index comes after the hand-over, since the lines above read the
                    // player at that same index.
                    atual.Minhaequipe.Jogadores.RemoveAt(numero);
                    ListarJogadores();
                    AtualizarListas();
                    // Clearing the selection makes a second press do nothing until another row is
                    // picked, as the next player has now moved to this index.
                    numero = -1;
                }
            }
        }

        /// <summary>
        /// Atualiza as listas de posição do jogador
        /// </summary>
        public void AtualizarListas()
        {
            // Titulares and Volantes are not touched here; only the five lists below are cleared
            // and rebuilt.
            minhaEquipe.Goleiros.Clear();
            minhaEquipe.Zagueiros.Clear();
            minhaEquipe.Laterais.Clear();
            minhaEquipe.Meias.Clear();
            minhaEquipe.Atacantes.Clear();
            // Each player goes into exactly one list by posicao; a position other than these five
            // leaves the player out of all of them.
            foreach (Jogador j in minhaEquipe.Jogadores)
            {
                if (j.posicao == Jogador.Posicao.Goleiro)
                {
                    minhaEquipe.Goleiros.Add(j);
                }
                else if (j.posicao == Jogador.Posicao.Zagueiro)
                {
                    minhaEquipe.Zagueiros.Add(j);
                }
                else if (j.posicao == Jogador.Posicao.Lateral)
                {
                    minhaEquipe.Laterais.Add(j);
                }
                else if (j.posicao == Jogador.Posicao.Meia)
                {
                    minhaEquipe.Meias.Add(j);
                }
                else if (j.posicao == Jogador.Posicao.Atacante)
                {
                    minhaEquipe.Atacantes.Add(j);
                }
            }
        }

        /// <summary>
        /// Lista os jogadores no GameObject
        /// </summary>
        public void ListarJogadores()
        {
            // Rows are reused, not created: all are switched on, the first Jogadores.Count rows
            // are filled in squad order, and the rest are switched off again.
            int i = 0;
            for (int contador = 0; contador < objs.Count; contador++)
            {
                objs[contador].SetActive(true);
            }
            if (objs.Count > 0)
            {
                // Each row must carry a JogadorEditor component, which is looked up again for
                // every field written.
                foreach (Jogador j in atual.Minhaequipe.Jogadores)
                {
                    objs[i].SetActive(true);
                    objs[i].GetComponent<JogadorEditor>().nome.text = j.Nome;
                    objs[i].GetComponent<JogadorEditor>().força.text = j.Forca.ToString();
                    objs[i].GetComponent<JogadorEditor>().salario.text = j.Salario.ToString("C");
                    if (j.posicao == Jogador.Posicao.Goleiro)
                    {
                        objs[i].GetComponent<JogadorEditor>().posicaoX.text = "G";
                    }
                    else if (j.posicao == Jogador.Posicao.Zagueiro)
                    {
                        objs[i].GetComponent<JogadorEditor>().posicaoX.text = "Z";
                    }
                    else if (j.posicao == Jogador.Posicao.Lateral)
                    {
                        objs[i].GetComponent<JogadorEditor>().posicaoX.text = "L";
                    }
                    else if (j.posicao == Jogador.Posicao.Meia)
                    {
                        objs[i].GetComponent<JogadorEditor>().posicaoX.text = "M";
                    }
                    else if (j.posicao == Jogador.Posicao.Atacante)
                    {
                        objs[i].GetComponent<JogadorEditor>().posicaoX.text = "A";
                    }
                    // Status is shown as a letter from A (JogoLimpo, green) to E (Estressado,
                    // red); a status outside these five leaves the row's earlier letter and colour
                    // in place.
                    if (j.jogStatus == Jogador.JogadorStatus.JogoLimpo)
                    {
                        objs[i].GetComponent<JogadorEditor>().condiçao.text = "A";
                        objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.green;
                    }
                    else if (j.jogStatus == Jogador.JogadorStatus.Conservador)
                    {
                        objs[i].GetComponent<JogadorEditor>().condiçao.text = "B";
                        objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.green;
                    }
                    else if (j.jogStatus == Jogador.JogadorStatus.Normal)
                    {
                        objs[i].GetComponent<JogadorEditor>().condiçao.text = "C";
                        objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.black;
                    }
                    else if (j.jogStatus == Jogador.JogadorStatus.Fraco)
                    {
                        objs[i].GetComponent<JogadorEditor>().condiçao.text = "D";
                        objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.yellow;
                    }
                    else if (j.jogStatus == Jogador.JogadorStatus.Estressado)
                    {
                        objs[i].GetComponent<JogadorEditor>().condiçao.text = "E";
                        objs[i].GetComponent<JogadorEditor>().condiçao.color = Color.red;
                    }
                    // T marks a starter, R a first reserve, and "-" both lower reserve levels.
                    if (j.titularAtual == Jogador.Titularidade.titular)
                    {
                        objs[i].GetComponent<JogadorEditor>().titular.text = "T";
                    }
                    else if (j.titularAtual == Jogador.Titularidade.reserva)
                    {
                        objs[i].GetComponent<JogadorEditor>().titular.text = "R";
                    }
                    else if (j.titularAtual == Jogador.Titularidade.segundoReserva || j.titularAtual == Jogador.Titularidade.terceiroReserva)
                    {
                        objs[i].GetComponent<JogadorEditor>().titular.text = "-";
                    }

                    i++;
                }
            }
            // With 33 rows and 25 players, rows 25 to 32 are hidden here.
            for (int ii = i; ii < objs.Count; ii++)
            {
                objs[ii].SetActive(false);
            }
        }

        /// <summary>
        /// The slider value is cast to int, so 3.7 would be stored as 3 while the label still shows
        /// the slider's own value.
        /// </summary>
        public void AlterarVelocidade()
        {
            atual.gameInfo.velocidadeConfrontos = (int)sliderVelocidade.value;
            labelVelociade.text = sliderVelocidade.value.ToString();
        }

        public void AlterarAutoSave()
        {
            // This is the interval Start uses for autosave: the save runs when dataPos is a
            // multiple of this number.
            atual.gameInfo.autoSaveTurnos = (int)sliderAutoSave.value;
            labelAutoSave.text = sliderAutoSave.value.ToString();
        }

        /// <summary>
        /// Atualiza o texto colocando o nome e outros dados do jogador
        /// </summary>
        private void setJogador(int indice)
        {
            // The index is stored first so that Dispensar and LeiloarJogador act on this player;
            // indice must be below the squad size or the list reads fail.
            numero = indice;
            nomeJogador.text = minhaEquipe.Jogadores[indice].Nome;
            salarioJogador.text = minhaEquipe.Jogadores[indice].Salario.ToString("C");
            preçoJogador.text = minhaEquipe.Jogadores[indice].preco.ToString("C");
            forçaJogador.text = minhaEquipe.Jogadores[indice].Forca.ToString();
            // Nada is shown as "Nenhuma"; any other value is shown as its number.
            if (minhaEquipe.Jogadores[indice].estrela == (int)Jogador.JogadorEstrela.Nada)
            {
                habilidadesJogador.text = "Nenhuma";
            }
            else
            {
                habilidadesJogador.text = minhaEquipe.Jogadores[indice].estrela.ToString();
            }
        }

        /// <summary>
        /// Leiloa um jogador repassando esse jogador para um outro time
        /// </summary>
        public void LeiloarJogador()
        {
            // Sells the selected player to a random Brazilian club under the same squad minimums
            // as Dispensar; it does nothing while numero is -1.
            if (numero != -1)
            {
                if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Goleiro && atual.Minhaequipe.Goleiros.Count == 1)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem um goleiro", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });

                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Zagueiro && atual.Minhaequipe.Zagueiros.Count <= 2)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 2 Zagueiros", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Lateral && atual.Minhaequipe.Laterais.Count <= 2)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 2 Laterais", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Atacante && atual.Minhaequipe.Atacantes.Count <= 2)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 2 Atacantes", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else if (atual.Minhaequipe.Jogadores[numero].posicao == Jogador.Posicao.Meia && atual.Minhaequipe.Meias.Count <= 4)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Sobre o Elenco", "Não pode vender! O Elenco não pode ficar sem ao menos 4 Atacantes", "Entendi", delegate(string _buttonPressed)
                    {
                        Debug.Log("Alert dialog closed");
                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
                else
                {
                    Equipe comprador = atual.Minhaequipe;
                    int valorJogador = atual.Minhaequipe.Jogadores[numero].preco;
                    int tentativas = 0;
                    bool vendido = false;
                    // Up to 50 random clubs are tried; the first one that qualifies buys,
                    // otherwise the player stays.
                    while (tentativas < 50)
                    {
                        comprador = atual.Brasil[UnityEngine.Random.Range(0, atual.Brasil.Count)];
                        tentativas++;
                        // Here the buyer needs its full saldoDisponivel to cover the full price,
                        // even though the seller receives only about half of it.
                        if (comprador != atual.Minhaequipe && comprador.saldoDisponivel >= atual.Minhaequipe.Jogadores[numero].preco)
                        {
                            int valorOferta = UnityEngine.Random.Range(1, 20);
                            // The seller only gets half the price and 1 to 19 per cent of that half;
                            // with price 1000 the club receives 505 to 595 for the player.
                            valorJogador = valorJogador / 2;
                            valorJogador = valorJogador + valorJogador / 100 * valorOferta;
                            // The dialog only reports the result; the callback just logs, and the
                            // sale below runs at once without waiting for Ok.
                            NPBinding.UI.ShowAlertDialogWithSingleButton(atual.Minhaequipe.Jogadores[numero].Nome, "Vendido ao " + comprador.Nome + " por " + valorJogador.ToString("c"), "Ok", delegate(string _buttonPressed)
                            {
                                Debug.Log("Alert dialog closed");
                                Debug.Log("ButtonPressed=" + _buttonPressed);
                            });
                            comprador.Jogadores.Add(atual.Minhaequipe.Jogadores[numero]);
                            atual.Minhaequipe.Jogadores.RemoveAt(numero);
                            atual.Minhaequipe.saldoDisponivel = atual.Minhaequipe.saldoDisponivel + valorJogador;
                            vendido = true;
                            break;
                        }
                    }
                    // No buyer in 50 tries leaves the squad as it was, apart from the cleared
                    // selection below.
                    if (!vendido)
                    {
                        NPBinding.UI.ShowAlertDialogWithSingleButton(atual.Minhaequipe.Jogadores[numero].Nome, "Ninguem se interessou por seu jogador", "Ok", delegate(string _buttonPressed)
                        {
                            Debug.Log("Alert dialog closed");
                            Debug.Log("ButtonPressed=" + _buttonPressed);
                        });
                    }
                    // The rows and position lists are refreshed in both outcomes, and the
                    // selection is cleared so the next action needs a new pick.
                    ListarJogadores();
                    AtualizarListas();
                    numero = -1;

                }

            }
        }

        /// <summary>
        /// These toggle handlers copy the toggle state into gameInfo, where it is read again the
        /// next time Start fills the toggles.
        /// </summary>
        public void TaggleVerCBD()
        {
            atual.gameInfo.verJogosCBD = verCBD.isOn;
        }

        public void TaggleVerLibertadores()
        {
            atual.gameInfo.verJogosLibertadores = verLibertadores.isOn;
        }

        public void TaggleVerMundial()
        {
            atual.gameInfo.verJogosMundial = verMundial.isOn;
        }

        /// <summary>
        /// Besides storing the flag, the interval slider is locked while autosave is off, as in
        /// Start.
        /// </summary>
        public void TaggleAutoSavel()
        {
            atual.gameInfo.autoSave = autoSave.isOn;
            if (!autoSave.isOn)
            {
                sliderAutoSave.interactable = false;
            }
            else
            {
                sliderAutoSave.interactable = true;
            }
        }

        #endregion
    }
}
