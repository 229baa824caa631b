/*
 * Shows another club's squad in reusable row objects and lets the player move one of them into the
 * managed team. Awake fills the dropdown with every club's short name in alphabetical order,
 * collects the rows, starts on a fixed club and draws it. AtualizaLista regroups that club's
 * players by position and fills one row per player, so row i stands for Jogadores[i]. The
 * SetJogadorN buttons store that index and show the player's details. Comprar pays the price from
 * the available balance. ComprarComDinheiro moves the player when the squad has room and
 * dinheiroJogadoresMax is positive, leaving the balance untouched. Both purchase methods redraw
 * the list afterward.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

using VoxelBusters.NativePlugins;
using VoxelBusters.NativePlugins.UI;

namespace PelbeRex
{
    public class ComprarJogadores : MonoBehaviour {
    

        public Text nomeJogador;
        public Text forçaJogador;
        public Text salarioJogador;
        public Text preçoJogador;
        public Text habilidadesJogador;
        public Dropdown ddTimes;

        private AdmGeral atual;
        /// <summary>
        /// Rows are later sorted by object name with string comparison, so names must sort in
        /// display order; numbered names need equal width, because "10" sorts before "2".
        /// </summary>
        public List<GameObject> objs;
        private Equipe equipeAtual;
        private string nomeDoTime;
        /// <summary>
        /// Row picked with a SetJogadorN button; -1, as when the screen opens, after a buy or after
        /// another club is picked, means no player is picked and makes Comprar and
        /// ComprarComDinheiro do nothing. A press that moves nobody keeps the pick.
        /// </summary>
        private int numero;

        // Use this for initialization
        void Awake()
        {
            atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
            objs = new List<GameObject>();

            foreach (var item in atual.equipes)
            {
                ddTimes.options.Add(new Dropdown.OptionData(item.NomeCurto));
            }

            // Sorts every option by text, including any present before the club names were added.
            ddTimes.options.Sort(delegate(Dropdown.OptionData x, Dropdown.OptionData y) {
                return x.text.CompareTo(y.text);
            });

            // FindGameObjectsWithTag returns only active objects, so all rows must be active when
            // Awake runs.
            foreach (var item in GameObject.FindGameObjectsWithTag("ListaJogador"))
            {
                objs.Add(item);
            }

            // Starting club; it must equal some club's NomeCurto, or AtualizaLista has no club to
            // show.
            nomeDoTime = "AMÉRICA-MG";

            numero = -1;
            AtualizaLista();
        }

        // Update is called once per frame
        void Update()
        {

        }


        public void AtualizaLista()
        {
            // Reactivates the first 32 rows so rows hidden by an earlier, smaller club can be
            // reused; objs needs at least 32 entries.
            for (int i = 0; i < 32; i++)
            {
                objs[i].SetActive(true);
            }
            // If no short name matches, equipeAtual keeps its previous value, which is null on the
            // first call.
            foreach (var item in atual.equipes)
            {
                if (nomeDoTime == item.NomeCurto)
                {
                    equipeAtual = item;
                    break;
                }
            }
            int count = 0;
            equipeAtual.DefinirTimeTitular();
            // Orders players by the enum value of their position. List.Sort is not stable, so
            // players in the same position may swap between calls, and a pick always refers to the
            // current order.
            equipeAtual.Jogadores.Sort(delegate(Jogador x, Jogador y) {
                return x.posicao.CompareTo(y.posicao);
            });
            // Position lists are cleared and rebuilt from Jogadores, so they follow any removals;
            // a position outside these five goes into no list.
            equipeAtual.Goleiros.Clear();
            equipeAtual.Zagueiros.Clear();
            equipeAtual.Laterais.Clear();
            equipeAtual.Meias.Clear();
            equipeAtual.Atacantes.Clear();
            foreach (var item in equipeAtual.Jogadores)
            {
                if(item.posicao == Jogador.Posicao.Goleiro)
                {
                    equipeAtual.Goleiros.Add(item);
                }
                else if (item.posicao == Jogador.Posicao.Zagueiro)
                {
                    equipeAtual.Zagueiros.Add(item);
                }
                else if (item.posicao == Jogador.Posicao.Lateral)
                {
                    equipeAtual.Laterais.Add(item);
                }
                else if (item.posicao == Jogador.Posicao.Meia)
                {
                    equipeAtual.Meias.Add(item);
                }
                else if (item.posicao == Jogador.Posicao.Atacante)
                {
                    equipeAtual.Atacantes.Add(item);
                }
            }
            objs.Sort(delegate(GameObject x, GameObject y) {
                return x.name.CompareTo(y.name);
            });
            // The club must have no more players than there are rows.
            foreach (var item in equipeAtual.Jogadores)
            {
                objs[count].SetActive(true);
                objs[count].GetComponent<JogadorEditor>().nome.text = item.Nome;
                objs[count].GetComponent<JogadorEditor>().força.text = item.Forca.ToString();
                // The "C" format uses the current culture's currency symbol and separators.
                objs[count].GetComponent<JogadorEditor>().salario.text = item.Salario.ToString("C");
                if (item.posicao == Jogador.Posicao.Goleiro)
                {
                    objs[count].GetComponent<JogadorEditor>().posicaoX.text = "G";
                }
                else if (item.posicao == Jogador.Posicao.Zagueiro)
                {
                    objs[count].GetComponent<JogadorEditor>().posicaoX.text = "Z";
                }
                else if (item.posicao == Jogador.Posicao.Lateral)
                {
                    objs[count].GetComponent<JogadorEditor>().posicaoX.text = "L";
                }
                else if (item.posicao == Jogador.Posicao.Meia)
                {
                    objs[count].GetComponent<JogadorEditor>().posicaoX.text = "M";
                }
                else if (item.posicao == Jogador.Posicao.Atacante)
                {
                    objs[count].GetComponent<JogadorEditor>().posicaoX.text = "A";
                }
                // Condition letters A to E: the first two are green, then black, yellow and red. A
                // status outside these five leaves the row's previous text.
                if (item.jogStatus == Jogador.JogadorStatus.JogoLimpo)
                {
                    objs[count].GetComponent<JogadorEditor>().condiçao.text = "A";
                    objs[count].GetComponent<JogadorEditor>().condiçao.color = Color.green;
                }
                else if (item.jogStatus == Jogador.JogadorStatus.Conservador)
                {
                    objs[count].GetComponent<JogadorEditor>().condiçao.text = "B";
                    objs[count].GetComponent<JogadorEditor>().condiçao.color = Color.green;
                }
                else if (item.jogStatus == Jogador.JogadorStatus.Normal)
                {
                    objs[count].GetComponent<JogadorEditor>().condiçao.text = "C";
                    objs[count].GetComponent<JogadorEditor>().condiçao.color = Color.black;
                }
                else if (item.jogStatus == Jogador.JogadorStatus.Fraco)
                {
                    objs[count].GetComponent<JogadorEditor>().condiçao.text = "D";
                    objs[count].GetComponent<JogadorEditor>().condiçao.color = Color.yellow;
                }
                else if (item.jogStatus == Jogador.JogadorStatus.Estressado)
                {
                    objs[count].GetComponent<JogadorEditor>().condiçao.text = "E";
                    objs[count].GetComponent<JogadorEditor>().condiçao.color = Color.red;
                }
                // Second and third reserves both show "-"; any other value leaves whatever an
                // earlier player wrote in this reused row.
                if (item.titularAtual == Jogador.Titularidade.titular)
                {
                    objs[count].GetComponent<JogadorEditor>().titular.text = "T";
                }
                else if (item.titularAtual == Jogador.Titularidade.reserva)
                {
                    objs[count].GetComponent<JogadorEditor>().titular.text = "R";
                }
                else if(item.titularAtual == Jogador.Titularidade.segundoReserva || item.titularAtual == Jogador.Titularidade.terceiroReserva)
                {
                    objs[count].GetComponent<JogadorEditor>().titular.text = "-";
                }
                count++;
            }
            // Hides the rows left over after the last player.
            for (int i = count; i < objs.Count; i++)
            {
                objs[i].SetActive(false);
            }
        }

        /// <summary>
        /// Switches to the club named in the dropdown caption and drops the current pick, since its
        /// index belonged to the old list.
        /// </summary>
        public void NomeDoTime()
        {
            nomeDoTime = ddTimes.captionText.text;
            numero = -1;
            AtualizaLista();
        }


        /// <summary>
        /// Each wrapper passes its fixed row number, so every row button can call a parameterless
        /// method.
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
        /// The index points into Jogadores in its current sorted order and must be below its count.
        /// </summary>
        void setJogador(int indice)
        {
            numero = indice;
            nomeJogador.text = equipeAtual.Jogadores[indice].Nome;
            salarioJogador.text = equipeAtual.Jogadores[indice].Salario.ToString("C");
            preçoJogador.text = equipeAtual.Jogadores[indice].preco.ToString("C");
            forçaJogador.text = equipeAtual.Jogadores[indice].Forca.ToString();
        }

        public void Comprar()
        {
            if (numero == -1)
            {
                return;
            }
            // Example: a price of 500 against a balance of 800 buys the player and leaves 300. The
            // add and the subtraction read Jogadores[numero] before RemoveAt, because removing
            // first would shift another player into that index.
            if (equipeAtual.Jogadores[numero].preco <= atual.Minhaequipe.saldoDisponivel)
            {
                atual.Minhaequipe.Jogadores.Add(equipeAtual.Jogadores[numero]);
                atual.Minhaequipe.saldoDisponivel -= equipeAtual.Jogadores[numero].preco;
                // Removal shifts every later player down by one, so the stored pick is cleared.
                equipeAtual.Jogadores.RemoveAt(numero);
                numero = -1;

            }
            else
            {
                // When the balance is short, the pick stays and the dialog callback only logs the
                // button pressed.
                NPBinding.UI.ShowAlertDialogWithSingleButton("Transação", "Você não tem dinheiro em caixa disponivel para comprar " + equipeAtual.Jogadores[numero].Nome, "OK", (_buttonPressed) => {
                    Debug.Log("Alert dialog closed");
                    Debug.Log("ButtonPressed=" + _buttonPressed);
                });
            }
            // Redraws after either branch so rows match the changed list.
            AtualizaLista();
        }

        public void ComprarComDinheiro()
        {
            if (numero == -1)
            {
                return;
            }
            // At most 31 players before the add allows a squad of up to 32: a squad of 31 grows to
            // 32, and one of 32 is refused. The balance and dinheiroJogadoresMax are left
            // unchanged here. With room in the squad but dinheiroJogadoresMax at zero or below,
            // nothing happens and no dialog appears.
            if (atual.Minhaequipe.Jogadores.Count <= 31 && atual.dinheiroJogadoresMax > 0)
            {
                atual.Minhaequipe.Jogadores.Add(equipeAtual.Jogadores[numero]);
                equipeAtual.Jogadores.RemoveAt(numero);
                numero = -1;
            }
            else if (atual.Minhaequipe.Jogadores.Count > 31)
            {
                NPBinding.UI.ShowAlertDialogWithSingleButton("Transação", "Você já atingiu o limite de jogadores" + equipeAtual.Jogadores[numero].Nome, "OK", (_buttonPressed) => {
                    Debug.Log("Alert dialog closed");
                    Debug.Log("ButtonPressed=" + _buttonPressed);
                });
            }
            AtualizaLista();
        }
    }
}
