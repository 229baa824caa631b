/*
 * Shows the header of the match screen for whichever competition the calendar marks for the
 * current date, then, from FixedUpdate, counts elapsed time and moves to a standings scene. Awake
 * fetches the shared AdmGeral by its tag and must run before Start and FixedUpdate, which read
 * calendar, team and holiday state through it. Once a scene is chosen, EncerrarRodada asks the
 * Partida with chave 0 to close the round. Treinador is a small serializable record of a coach's
 * name, nationality and birth year.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace PelbeRex
{
    [System.Serializable]
    public class Treinador
    {
        private string nome;
        public string nacionalidade;
        public string anoNascimento;


        public Treinador (string nome, string nacionalidade, string anoNascimento)
        {
            this.nome=nome;
            this.nacionalidade=nacionalidade;
            this.anoNascimento=anoNascimento;
        }

        public string Nome
        {
            get { return nome; }

            set { nome = value; }

        }



    }



public class UIJogoManager : MonoBehaviour {

    /// <summary>
    /// Seconds accumulated across FixedUpdate steps since this component started, compared against
    /// the scene-change thresholds.
    /// </summary>
    float tempo = 0.0f;

    public Text nomeCamp;

    public Text rodadaCamp;

    /// <summary>
    /// Optional continental cup labels; the knockout branches in Start touch the four group labels
    /// only when libertadoresGrupoA is assigned, and then expect B, C and D to be assigned too.
    /// </summary>
    public Text libertadoresRodada;
    public Text libertadoresGrupoA;
    public Text libertadoresGrupoB;
    public Text libertadoresGrupoC;
    public Text libertadoresGrupoD;
    private AdmGeral atual;

    /// <summary>
    /// Player team's division read in Awake; 0, 1 and 2 select LigaDivi1, LigaDivi2 and LigaDivi3
    /// in Start.
    /// </summary>
    private int campAtual;
    private int rodada;


    public Button botao;
    void Awake()
    {
        atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
        campAtual = atual.Minhaequipe.divisao;
        
    }


	void Start () {

        // On holiday the button is relabelled; FixedUpdate later clears deFerias once the holiday
        // counter reaches its end.
        if (atual.gameInfo.deFerias)
        {
            botao.GetComponentInChildren<Text>().text="Voltar das Férias";

        }

        // Stays null if the current calendar entry is none of the three competitions, and then no
        // label is set.
        Campeonato campeonato=null;


        if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
        {
            campeonato = atual.CopaContinental;
            rodada = atual.CopaContinental.Rodada;

            // Rounds are stored from zero, so Rodada 0 is shown as Rodada 1.
            rodadaCamp.text = "Rodada " + (rodada + 1).ToString();

            // Rounds 6 to 11 come in pairs: 6 and 7 are quarter-finals, 8 and 9 semi-finals, 10
            // and 11 the final; any other round keeps the numbered label.
            if (atual.CopaContinental.Rodada == 6 || atual.CopaContinental.Rodada == 7)
            {
                rodadaCamp.text = "Quartas de Final";
                if (libertadoresGrupoA != null)
                {
                    libertadoresGrupoA.text = "Quartas de Final A e B";
                    libertadoresGrupoB.text = "Quartas de Final C e D";
                    libertadoresGrupoC.enabled = false;
                    libertadoresGrupoD.enabled = false;
                }
            }
            else if (atual.CopaContinental.Rodada == 8 || atual.CopaContinental.Rodada == 9)
            {
                rodadaCamp.text = "Semi-Final";
                if (libertadoresGrupoA!=null)
                {
                    libertadoresGrupoA.text = "Semi-Final A e B";
                    libertadoresGrupoB.enabled = false;
                    libertadoresGrupoC.enabled = false;
                    libertadoresGrupoD.enabled = false;
                }

            }
            else if (atual.CopaContinental.Rodada == 10 || atual.CopaContinental.Rodada == 11)
            {
                rodadaCamp.text = "Final";
                if (libertadoresGrupoA != null)
                {
                    libertadoresGrupoA.text = "Final e Terceiro Lugar";
                    libertadoresGrupoB.enabled = false;
                    libertadoresGrupoC.enabled = false;
                    libertadoresGrupoD.enabled = false;
                }

            }

            // The season year is 2016 plus the years played, so anos = 3 shows 2019.
            nomeCamp.text = "Campeonato " + campeonato.Nome + " " + (2016 + atual.gameInfo.anos).ToString();

        }
        else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
        {
            campeonato = atual.Taça;
            rodada = atual.Taça.Rodada;

            rodadaCamp.text = "Rodada " + (rodada + 1).ToString();
            campeonato = atual.Taça;
            rodada = atual.Taça.Rodada;

            rodadaCamp.text = "Rodada " + (rodada + 1).ToString();

            nomeCamp.text = "Campeonato " + campeonato.Nome + " " + (2016 + atual.gameInfo.anos).ToString();
        }
        else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
        {
            campeonato = atual.LigaDivi1;
            rodada = atual.LigaDivi1.Rodada;


            // This label uses LigaDivi1's round, read before the player's division is picked
            // below.
            rodadaCamp.text = "Rodada " + (rodada + 1).ToString();

            // A division outside 0 to 2 leaves the first division selected.
            if (campAtual == 0)
            {
                campeonato = atual.LigaDivi1;
            }
            else if (campAtual == 1)
            {
                campeonato = atual.LigaDivi2;
            }
            else if (campAtual == 2)
            {
                campeonato = atual.LigaDivi3;
            }

            rodada = campeonato.Rodada;

            nomeCamp.text = "Campeonato " + campeonato.Nome + " " + (2016 + atual.gameInfo.anos).ToString();

            

            
        }

    }
    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime gives the fixed step length, so this sums fixed
        // steps.
        tempo += Time.deltaTime;

		atual.estado =AdmGeral.EstadoAtual.Jogo;

        // The holiday counter advances once per fixed step, and deFerias is cleared only when it
        // lands exactly on feriasFim.
        atual.gameInfo.feriasAtual++;

        if (atual.gameInfo.feriasAtual == atual.gameInfo.feriasFim)
        {
            atual.gameInfo.deFerias = false;
        }

        // After half a second, a cup day goes straight to that cup's standings scene when its
        // verJogos flag is off and the player's team is not entered in that cup.
        if (tempo >= 0.5f && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental && !atual.gameInfo.verJogosLibertadores && !atual.Minhaequipe.continental)
        {
            Application.LoadLevel("ClassificacaoLibertadores");
            EncerrarRodada();
        }
        else if (tempo >= 0.5f && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa && !atual.gameInfo.verJogosCBD && !atual.Minhaequipe.copa)
        {
            Application.LoadLevel("ClassificacaoCBD");
            EncerrarRodada();
        }
        else if (tempo >= (1.8f * atual.gameInfo.velocidadeConfrontos) + 1.0f && atual.gameInfo.deFerias)
        {
            if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
            {
                Application.LoadLevel("ClassificacaoLibertadores");
                EncerrarRodada();

            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
            {
                Application.LoadLevel("ClassificacaoCBD");
                EncerrarRodada();
            }
            else if (atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
            {
				Application.LoadLevel("Classificacao");
				EncerrarRodada();
            }
            
        }
    }

    /// <summary>
    /// Ends the match day through the scene's chave 0 Partida, once the standings scene is chosen.
    /// </summary>
    void EncerrarRodada()
    {
        // Each active Partida with chave 0 closes the round; if none is found, nothing happens.
        foreach (Partida p in FindObjectsOfType<Partida>())
        {
            if (p.chave == 0)
            {
                p.EncerrarRodada();
            }
        }
    }





    


}
}
