/*
 * Runs one football match on a results screen, with one component per match. Awake shows or hides
 * the screen's match rows and crowd labels for the current continental or cup round. Start picks
 * the two teams from the league, cup or continental tables using chave, ordem and divisao, draws
 * the crowd and fills the labels. FixedUpdate then simulates the match as a ball moving between
 * zones 0 to 10, one action per minute, either all at once or one minute every few physics ticks,
 * and at minute 90 books the result once, guarded by computado, into the counters of the stage
 * being played. Only the chave 0 instance closes the match day through Proximo or Voltar, which
 * advance the competition's round, draw the next cup stage and move the shared calendar one date
 * on, all in the AdmGeral found by tag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

using VoxelBusters.NativePlugins;

using VoxelBusters.Utility;

namespace PelbeRex
{
    public class Partida : MonoBehaviour
    {
        /// <summary>
        /// Round being played. Start overwrites it with the competition's current Rodada, and
        /// FixedUpdate books a result only while it is 38 or less.
        /// </summary>
        public int rodada;
        public Image fundo1;
        public Image fundo2;
        public Text nome1;
        public Text nome2;
        public Text placar1;
        public Text placar2;
        public Text lTempo;
        public Text lEscalaçao;
        public Text resultados;
        /// <summary>
        /// Match index inside the round. It must equal Calendario.Numero for league and group
        /// games, it names the default crowd label, and only the instance with chave 0 hides cup
        /// rows and closes the match day.
        /// </summary>
        public int chave;
        /// <summary>
        /// League division 0, 1 or 2, each step shifting the crowd label index by 10, or the group
        /// index in the continental group stage. A league match needs a value in 0..2, since any
        /// other value leaves campeonato null in Start.
        /// </summary>
        public int divisao;
        public int velocidadeJogo = 10;

        /// <summary>
        /// Shared roll written by FixedUpdate, MeioCampo, Atacantes, Passe and JogadorGoleiro.
        /// Chutar and the MeioCampo8, MeioCampo7_6 and MeioCampo5 helpers declare their own local
        /// rnd, so their draws leave this field untouched.
        /// </summary>
        private int rnd;
        /// <summary>
        /// Counter for the action loop in FixedUpdate. It is reset to 0 after each minute, and the
        /// loop stops once it reaches 1.
        /// </summary>
        private int iteraçoes = 2;

        private int statsPassesCertos;
        private int statsPassesErrados;
        private int statsRoubadas;

        /// <summary>
        /// State of the match in play: teams, goals, minute Tempo, Posse (true while the home side
        /// has the ball) and the ball zone PosBola, where home attacks toward 9 and 10 and away
        /// toward 0 and 1.
        /// </summary>
        private Jogo jogoAtual;

	   	/// <summary>
	   	/// Game-wide manager found by the Administrador tag. Its calendar entry at gameInfo.dataPos
	   	/// decides which competition this screen plays, and every branch below reads it again.
	   	/// </summary>
	   	private AdmGeral atual;

		public Equipe timecasa;
		public Equipe timeFora;

		public Button voltar;
		public Button proxima;

		 /// <summary>
		 /// Set by the chave 0 instance once booking has run. Start clears it for that instance.
		 /// </summary>
		 bool atualizado;
		 /// <summary>
		 /// True once this match's result is booked. FixedUpdate keeps running after minute 90, so
		 /// this flag is what stops a second booking.
		 /// </summary>
		 bool computado;
		/// <summary>
		/// Calendar position captured in Start. EncerrarRodada compares it with gameInfo.dataPos so
		/// the match day is closed only once per screen.
		/// </summary>
		int dataDoJogo;

		public Image[] timeAvatar1;
		public Image[] time2;
		public Image bola;
		/// <summary>
		/// Tie index for cup and continental knockout matches. It selects the tie in the stage
		/// arrays and names the crowd label.
		/// </summary>
		public int ordem;

		/// <summary>
		/// Crowd drawn in Start and written to this match's crowd label.
		/// </summary>
		int publico;

		/// <summary>
		/// Physics ticks per simulated minute when the match is shown live, read from
		/// gameInfo.velocidadeConfrontos.
		/// </summary>
		int tempoEntreMinutos;
		/// <summary>
		/// Ticks counted toward the next live minute. It cycles through 1..tempoEntreMinutos.
		/// </summary>
		int tempoEntreMinutosPassados;

		//Textos LIVE
		private Text acoesTimeCasa;
		/// <summary>
		/// Live commentary texts for the player's own match. They stay null for other matches,
		/// which is why EscreverTexto writes only when jogoDoJogador is set.
		/// </summary>
		private Text acoesTimeFora;

		/// <summary>
		/// Set when either team is the player's. It turns on the commentary and the large
		/// scoreboard that FixedUpdate refreshes.
		/// </summary>
		bool jogoDoJogador = false;

		//Iteraçoes
		int iteraçoesTime1;
		int iteraçoesTime2;

        /// <summary>
        /// Shows the rows and crowd labels the current stage needs before any Start runs. Every
        /// Partida in the scene runs this Awake, so once one instance hides an object,
        /// GameObject.Find returns null for it in the others; the null checks absorb that. The
        /// SetActive(true) calls need their objects to be active already, since Find only returns
        /// active objects.
        /// </summary>
        void Awake()
        {
            atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
			
			// Continental group stage, rounds 0..5: all eight rows Jogo1..Jogo8 and crowd labels
			// lPublico (0)..(7) stay shown.
			if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental && atual.CopaContinental.Rodada < 6)
			{
			GameObject Jogo1 = GameObject.Find("Jogo1");
			GameObject Jogo2 = GameObject.Find("Jogo2");
			GameObject Jogo3 = GameObject.Find("Jogo3");
			GameObject Jogo4 = GameObject.Find("Jogo4");
			GameObject Jogo5 = GameObject.Find("Jogo5");
			GameObject Jogo6 = GameObject.Find("Jogo6");
			GameObject Jogo7 = GameObject.Find("Jogo7");
			GameObject Jogo8 = GameObject.Find("Jogo8");

			Jogo1.SetActive(true);
			Jogo2.SetActive(true);
			Jogo3.SetActive(true);
			Jogo4.SetActive(true);
			Jogo5.SetActive(true);
			Jogo6.SetActive(true);
			Jogo7.SetActive(true);
			Jogo8.SetActive(true);

			GameObject PublicoJogo1 = GameObject.Find("lPublico (0)");
			GameObject PublicoJogo2 = GameObject.Find("lPublico (1)");
			GameObject PublicoJogo3 = GameObject.Find("lPublico (2)");
			GameObject PublicoJogo4 = GameObject.Find("lPublico (3)");
			GameObject PublicoJogo5 = GameObject.Find("lPublico (4)");
			GameObject PublicoJogo6 = GameObject.Find("lPublico (5)");
			GameObject PublicoJogo7 = GameObject.Find("lPublico (6)");
			GameObject PublicoJogo8 = GameObject.Find("lPublico (7)");

			PublicoJogo1.SetActive(true);
			PublicoJogo2.SetActive(true);
			PublicoJogo3.SetActive(true);
			PublicoJogo4.SetActive(true);
			PublicoJogo5.SetActive(true);
			PublicoJogo6.SetActive(true);
			PublicoJogo7.SetActive(true);
			PublicoJogo8.SetActive(true);
			}
			else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental && atual.CopaContinental.Rodada < 8)
			{
			
			// Quarter-final rounds 6 and 7: four ties remain, so rows Jogo5..Jogo8 and crowd
			// labels 4..7 are hidden.
			GameObject Jogo5 = GameObject.Find("Jogo5");
			GameObject Jogo6 = GameObject.Find("Jogo6");
			GameObject Jogo7 = GameObject.Find("Jogo7");
			GameObject Jogo8 = GameObject.Find("Jogo8");


			if(Jogo5 != null)
			{
			Jogo5.SetActive(false);
			}
			if(Jogo6 != null)
			{
			Jogo6.SetActive(false);
			}
			if(Jogo7 != null)
			{
			Jogo7.SetActive(false);
			}
			if(Jogo8 != null)
			{
			Jogo8.SetActive(false);
			}
			
			GameObject PublicoJogo5 = GameObject.Find("lPublico (4)");
			GameObject PublicoJogo6 = GameObject.Find("lPublico (5)");
			GameObject PublicoJogo7 = GameObject.Find("lPublico (6)");
			GameObject PublicoJogo8 = GameObject.Find("lPublico (7)");

			if(PublicoJogo5 != null)
			{
			PublicoJogo5.SetActive(false);
			}
			if(PublicoJogo6 != null)
			{
			PublicoJogo6.SetActive(false);
			}
			if(PublicoJogo7 != null)
			{
			PublicoJogo7.SetActive(false);
			}
			if(PublicoJogo8 != null)
			{
			PublicoJogo8.SetActive(false);
			}
			}
			else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental && atual.CopaContinental.Rodada < 10)
			{

			// Semi-final rounds 8 and 9: rows Jogo1 and Jogo2 and crowd labels 0 and 1 stay, and
			// every row and label from the third on is hidden.
			GameObject Jogo1 = GameObject.Find("Jogo1");
			GameObject Jogo2 = GameObject.Find("Jogo2");
			GameObject Jogo3 = GameObject.Find("Jogo3");
			GameObject Jogo4 = GameObject.Find("Jogo4");
			GameObject Jogo5 = GameObject.Find("Jogo5");
			GameObject Jogo6 = GameObject.Find("Jogo6");
			GameObject Jogo7 = GameObject.Find("Jogo7");
			GameObject Jogo8 = GameObject.Find("Jogo8");

			Jogo1.SetActive(true);
			Jogo2.SetActive(true);


			if(Jogo3 != null)
			{
			Jogo3.SetActive(false);
			}
			if(Jogo4 != null)
			{
			Jogo4.SetActive(false);
			}
			if(Jogo5 != null)
			{
			Jogo5.SetActive(false);
			}
			if(Jogo6 != null)
			{
			Jogo6.SetActive(false);
			}
			if(Jogo7 != null)
			{
			Jogo7.SetActive(false);
			}
			if(Jogo8 != null)
			{
			Jogo8.SetActive(false);
			}
			
			GameObject PublicoJogo1 = GameObject.Find("lPublico (0)");
			GameObject PublicoJogo2 = GameObject.Find("lPublico (1)");
			PublicoJogo1.SetActive(true);
			PublicoJogo2.SetActive(true);

			GameObject PublicoJogo3 = GameObject.Find("lPublico (2)");
			GameObject PublicoJogo4 = GameObject.Find("lPublico (3)");
			GameObject PublicoJogo5 = GameObject.Find("lPublico (4)");
			GameObject PublicoJogo6 = GameObject.Find("lPublico (5)");
			GameObject PublicoJogo7 = GameObject.Find("lPublico (6)");
			GameObject PublicoJogo8 = GameObject.Find("lPublico (7)");

			if(PublicoJogo3 != null)
			{
			PublicoJogo3.SetActive(false);
			}
			if(PublicoJogo4 != null)
			{
			PublicoJogo4.SetActive(false);
			}
			if(PublicoJogo5 != null)
			{
			PublicoJogo5.SetActive(false);
			}
			if(PublicoJogo6 != null)
			{
			PublicoJogo6.SetActive(false);
			}
			if(PublicoJogo7 != null)
			{
			PublicoJogo7.SetActive(false);
			}
			if(PublicoJogo8 != null)
			{
			PublicoJogo8.SetActive(false);
			}
			}

			else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental && atual.CopaContinental.Rodada < 12)
			{
			
			// Rounds 10 and 11: only row Jogo1 and crowd label 0 stay shown.
			GameObject Jogo1 = GameObject.Find("Jogo1");
			GameObject Jogo2 = GameObject.Find("Jogo2");
			GameObject Jogo3 = GameObject.Find("Jogo3");
			GameObject Jogo4 = GameObject.Find("Jogo4");
			GameObject Jogo5 = GameObject.Find("Jogo5");
			GameObject Jogo6 = GameObject.Find("Jogo6");
			GameObject Jogo7 = GameObject.Find("Jogo7");
			GameObject Jogo8 = GameObject.Find("Jogo8");

			Jogo1.SetActive(true);

			if(Jogo2 != null)
			{
			Jogo2.SetActive(false);
			}

			if(Jogo3 != null)
			{
			Jogo3.SetActive(false);
			}
			if(Jogo4 != null)
			{
			Jogo4.SetActive(false);
			}
			if(Jogo5 != null)
			{
			Jogo5.SetActive(false);
			}
			if(Jogo6 != null)
			{
			Jogo6.SetActive(false);
			}
			if(Jogo7 != null)
			{
			Jogo7.SetActive(false);
			}
			if(Jogo8 != null)
			{
			Jogo8.SetActive(false);
			}
			
			GameObject PublicoJogo1 = GameObject.Find("lPublico (0)");
		
			PublicoJogo1.SetActive(true);

			GameObject PublicoJogo2 = GameObject.Find("lPublico (1)");
			GameObject PublicoJogo3 = GameObject.Find("lPublico (2)");
			GameObject PublicoJogo4 = GameObject.Find("lPublico (3)");
			GameObject PublicoJogo5 = GameObject.Find("lPublico (4)");
			GameObject PublicoJogo6 = GameObject.Find("lPublico (5)");
			GameObject PublicoJogo7 = GameObject.Find("lPublico (6)");
			GameObject PublicoJogo8 = GameObject.Find("lPublico (7)");

			if(PublicoJogo2 != null)
			{
			PublicoJogo2.SetActive(false);
			}
			if(PublicoJogo3 != null)
			{
			PublicoJogo3.SetActive(false);
			}
			if(PublicoJogo4 != null)
			{
			PublicoJogo4.SetActive(false);
			}
			if(PublicoJogo5 != null)
			{
			PublicoJogo5.SetActive(false);
			}
			if(PublicoJogo6 != null)
			{
			PublicoJogo6.SetActive(false);
			}
			if(PublicoJogo7 != null)
			{
			PublicoJogo7.SetActive(false);
			}
			if(PublicoJogo8 != null)
			{
			PublicoJogo8.SetActive(false);
			}
			}

			
			// Only the chave 0 instance hides cup rows, through DesativarJogos. The first stage,
			// rounds 0 and 1, keeps all 32 rows. Each later stage keeps half as many: rounds 2..3
			// keep 16, 4..5 keep 8, 6..7 keep 4, 8..9 keep 2 and 10..11 keep 1.
			if(chave == 0)
			{
				if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa && atual.Taça.Rodada < 2)
				{
				}
				else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa && atual.Taça.Rodada < 4)
				{
					if(chave == 0)
					{
						// Example: (32,16) hides Jogo17..Jogo32 and lPublico (17)..(32), leaving
						// Jogo1..Jogo16.
						DesativarJogos(32,16);
					}
				}
				else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa && atual.Taça.Rodada < 6)
				{
					if(chave == 0)
					{
						DesativarJogos(32,24);
					}
				}
				else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa && atual.Taça.Rodada < 8)
				{
					if(chave == 0)
					{
						DesativarJogos(32,28);
					}
				}
				else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa && atual.Taça.Rodada < 10)
				{
					if(chave == 0)
					{
						DesativarJogos(32,30);
					}
				}
				else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa && atual.Taça.Rodada < 12)
				{
					if(chave == 0)
					{
						DesativarJogos(32,31);
					}
				}
			}

        }

		/// <summary>
		/// Hides the last desativados rows out of numeroTotal, counting down from row numeroTotal.
		/// Example: (32,28) sets k to 4, runs i from 32 down to 5 and hides Jogo5..Jogo32 with
		/// crowd labels 5..32, leaving Jogo1..Jogo4. Labels use the same number as their row, so
		/// with the calls in Awake label 0 is never touched. The arrays hold 33 slots, so index
		/// numeroTotal fits while it is at most 32. A row or label that Find cannot see is skipped.
		/// </summary>
		public void DesativarJogos (int numeroTotal, int desativados)
		{
			GameObject[] jogos = new GameObject[33];
			GameObject[] jogosLives = new GameObject[33];

			for(int i = numeroTotal, k = numeroTotal-desativados; i > k; i--)
			{
				string nomeGO = "Jogo" + i.ToString();
				jogos[i] = GameObject.Find(nomeGO);
				
				nomeGO = "lPublico (" + i.ToString() + ")";
				jogosLives[i] = new GameObject();

				jogosLives[i] = GameObject.Find(nomeGO);

				if(jogos[i] != null)
				{
					jogos[i].SetActive(false);
				}
				if(jogosLives[i] != null)
				{
					jogosLives[i].SetActive(false);
				}
			}
		}
			

        /// <summary>
        /// Picks the teams, builds the match state and fills the labels. atual comes from Awake,
        /// which Unity runs before Start. Continental and cup teams come from PartidaLibertadores
        /// or PartidaCBD using ordem; league teams come from the division's calendar using chave
        /// and rodada.
        /// </summary>
        void Start()
        {		
			Campeonato campeonato = null;		

			// The tick counter starts at 0, so the first live minute is played on tick
			// tempoEntreMinutos.
			tempoEntreMinutos = atual.gameInfo.velocidadeConfrontos;
			dataDoJogo = atual.gameInfo.dataPos;
			tempoEntreMinutosPassados = 0;

			acoesTimeCasa = null;
			acoesTimeFora = null;

			// The default crowd label is lPublico (chave); each competition below replaces it.
			Text textoPublico = GameObject.Find("lPublico (" + chave.ToString() + ")").GetComponent<Text>();
			
			if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
			{
				textoPublico = GameObject.Find("lPublico (" + ordem.ToString() + ")").GetComponent<Text>();
				PartidaLibertadores();
			}
			else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
			{
				textoPublico = GameObject.Find("lPublico (" + ordem.ToString() + ")").GetComponent<Text>();
				PartidaCBD();
			}
			else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
			{
				// League labels are offset by 10 per division: divisao 2 with chave 4 writes to
				// lPublico (24).
				if(divisao == 0)
				{
					campeonato = atual.LigaDivi1;	 
					textoPublico = GameObject.Find("lPublico (" + chave.ToString() + ")").GetComponent<Text>();
				}else if(divisao == 1){
					campeonato = atual.LigaDivi2;	
					textoPublico = GameObject.Find("lPublico (" + (chave+10).ToString() + ")").GetComponent<Text>();
				}else if(divisao == 2){
					campeonato = atual.LigaDivi3;
					textoPublico = GameObject.Find("lPublico (" + (chave+20).ToString() + ")").GetComponent<Text>();
				}

				// rodada is overwritten with the division's current round before DefinirTimes
				// looks up the fixture. ChecaTimeJogador then needs both teams to be set.
				if(chave >= 0 && rodada >=0)
				{
					rodada = campeonato.Rodada;
					DefinirTimes(campeonato);
					ChecaTimeJogador();
				}		
			}			
			
			// Built only after the teams are chosen, so it replaces any Jogo made inside
			// PartidaLibertadores.
			jogoAtual = new Jogo(timecasa, timeFora);

			// Random.Range with int arguments excludes the upper bound, so both values are 1..3.
			iteraçoesTime1 = UnityEngine.Random.Range(1,4);
			iteraçoesTime2 = UnityEngine.Random.Range(1,4);

			// Gap between the target and actual ticket price, clamped at 0, so a price at or above
			// the target adds nothing.
			int valorIngresso = timecasa.estadio.valorIngressoAlvo - timecasa.estadio.valorIngresso;

			if(valorIngresso < 0)
			{
				valorIngresso = 0;
			}

			// The home crowd is 0.7 to 1.2 times torcida, shifted up by the whole gap, plus 30% to
			// 50% of the away torcida. Example: home torcida 10000 with gap 0 gives 7000..11999,
			// away torcida 2000 adds 600..999, and the sum is then capped at the stadium capacity.
			publico = Random.Range((int)(timecasa.torcida*(0.7+valorIngresso)), (int)(timecasa.torcida*(1.2+valorIngresso)));
			publico += Random.Range ((int)(timeFora.torcida * 0.3), (int)(timeFora.torcida * 0.5));

			if(publico > timecasa.estadio.capacidade)
			{
				publico = timecasa.estadio.capacidade;
			}

			textoPublico.text = publico.ToString ();

			// Small row labels get each team's name and colours; the large panel of the player's
			// match was already filled by JogoDoJogador.
			nome1.text = timecasa.Nome;
           	nome2.text = timeFora.Nome;

			nome1.color = timecasa.CorTexto;
			nome2.color = timeFora.CorTexto;

			fundo1.color = timecasa.CorFundo;
			fundo2.color = timeFora.CorFundo;

      		jogoAtual.Gols1 = 0;
            jogoAtual.Gols2 = 0;
            jogoAtual.Tempo = 0;
    
			// The home side kicks off with the ball in zone 6, one of its midfield zones.
			jogoAtual.Posse = true;
			jogoAtual.PosBola = 6;

			// The action counter and pass stats start from zero for every match.
			iteraçoes = 0;
			statsRoubadas = 0;
			statsPassesErrados = 0;
			statsPassesCertos = 0;

			// Only the chave 0 instance clears these flags; other instances start from the field
			// defaults.
			if(chave == 0)
			{
				atualizado = false;
				computado = false;
				if(rodada == 0)
				{
				}
			}

			if(ordem == 0)
			{
				if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental && atual.CopaContinental.Rodada >= 6)
				{
				}
				if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental && atual.CopaContinental.Rodada >= 8)
				{
				}


			}

        }

		/// <summary>
		/// Takes the first fixture in camp.Final whose Rodada and Numero equal rodada and chave.
		/// With no match, timecasa and timeFora keep whatever they held before.
		/// </summary>
		private void DefinirTimes (Campeonato camp)
		{
			foreach(Calendario c in camp.Final)
			{
				if( c.Rodada == rodada && c.Numero == chave)
				{
					timecasa = c.Time1;
					timeFora = c.Time2;
					break;
				}
			}
		}

		/// <summary>
		/// Marks the player's own match by comparing team names with atual.Minhaequipe, then binds
		/// the two commentary texts found by tag and fills the large panel through JogoDoJogador.
		/// Both tagged objects must exist when this is the player's match.
		/// </summary>
		private void ChecaTimeJogador ()
		{
				if((timecasa.Nome == atual.Minhaequipe.Nome || timeFora.Nome == atual.Minhaequipe.Nome))
				{
					acoesTimeCasa = GameObject.FindGameObjectWithTag("AcoesTimeCasa").GetComponent<Text>();
					acoesTimeFora = GameObject.FindGameObjectWithTag("AcoesTimeFora").GetComponent<Text>();
					jogoDoJogador = true;
					JogoDoJogador();
				}
		}

		public void AtualizaMiniMapa ()
		{
			if(chave == 0 && divisao == 0)
			{
			//Image Time Casa
			foreach(Jogador j in jogoAtual.TimeCasa.Titulares)
			{
			}
			//Image Time Fora
			foreach(Jogador j in jogoAtual.TimeFora.Titulares)
			{
			}
			}
		}

		/// <summary>
		/// The minute label shows Tempo before it is advanced, so a call at Tempo 10 shows 10 and
		/// leaves Tempo at 11.
		/// </summary>
		public void AtualizaPlacares ()
		{

			placar1.text = jogoAtual.Gols1.ToString();
			placar2.text = jogoAtual.Gols2.ToString();
			lTempo.text = jogoAtual.Tempo.ToString();
			jogoAtual.Tempo++;
		}

        void Update()
        {

        }	

        /// <summary>
        /// Shot on target test. rnd is 0..99 and the shot succeeds when rnd &lt;= chute, so chute
        /// works as a percentage. Artilheiro adds a fifth and Craque a seventh, using integer
        /// division. Example: chute 50 becomes 60 for an Artilheiro and 57 for a Craque.
        /// </summary>
        bool Chutar (Jogador jogador, bool casa)
        {
            // Local roll that hides the shared rnd field, so Atacantes can still read the roll it
            // drew before calling here.
            int rnd = Random.Range(0,100);
            int chute = 0;
			
			if(casa == true)
			{
				// The rating comes from the shooter's own team.
				chute = jogoAtual.TimeCasa.AtualizaChuteGol (jogador);
			}else{
				chute = jogoAtual.TimeFora.AtualizaChuteGol (jogador);
			}

			//Jogadores fora do padrão <estrelas>
		
			if(jogador.estrela == (int)Jogador.JogadorEstrela.Artilheiro)
			{
				// Only one star bonus can apply, since estrela holds one value.
				chute += chute/5;
			}else if(jogador.estrela == (int)Jogador.JogadorEstrela.Craque)
			{
				chute += chute/7;
			}		

            if(rnd <= chute){
                return true;
            }else{
                return false;
            }
        }

		/// <summary>
		/// Returns 0 for a goal and 1 for a save. A goal happens when rnd (0..99) &gt;= defesa, so
		/// defesa 70 saves 70 in 100 shots. A Muralha goalkeeper gets +25% by integer division,
		/// so 60 becomes 75. Titulares[0] is taken as the goalkeeper.
		/// </summary>
		int JogadorGoleiro (bool casa)
		{
			int defesa = 0;
			// casa names the goalkeeper's side; callers pass the opposite of the shooter's side.
			if(casa == true)
			{
				defesa = jogoAtual.TimeCasa.AtualizaGoleiro(jogoAtual.TimeCasa.Titulares[0]);

				//Jogadores fora do padrão <estrelas>

				if(jogoAtual.TimeCasa.Titulares[0].estrela == (int)Jogador.JogadorEstrela.Muralha)
				{
					defesa += defesa/4;
				}

			}else{
				defesa = jogoAtual.TimeFora.AtualizaGoleiro(jogoAtual.TimeFora.Titulares[0]);

				if(jogoAtual.TimeFora.Titulares[0].estrela == (int)Jogador.JogadorEstrela.Muralha)
				{
					defesa += defesa/4;
				}
			}

     		// Writes the shared rnd, so a check in the caller that reads rnd afterwards sees this
     		// roll.
     		rnd = Random.Range (0, 100);

            if(rnd >= defesa){
                return 0;//Gol
            }else{
                return 1;//Defesa
            }
		}


		/// <summary>
		/// Plays one action for the side in possession while the ball is in its midfield zones,
		/// 5..8 for home and 2..5 for away, which are the zones FixedUpdate calls it for. Home
		/// zones 8, 7, 6, 5 use carriers Titulares 8, 7, 6, 5 against markers 3, 4, 5, 6 of the
		/// other team. Away zones 2, 3, 4, 5 use the same carrier and marker slots. Any other zone
		/// leaves jogador null.
		/// </summary>
		private void MeioCampo (bool casa)
		{
			Jogador jogador = null; //Jogador em posse da bola (Faz a Ação)
			Jogador jogModificado = null; //Jogador Modificado atributo pelo defensor
			if(casa == true)
			{
				if(jogoAtual.PosBola == 8)
				{
					jogador = jogoAtual.TimeCasa.Titulares[8];//Meio
					jogModificado = jogoAtual.TimeFora.Titulares[3];
				}else if(jogoAtual.PosBola == 7)
				{
					jogador = jogoAtual.TimeCasa.Titulares[7]; //Direita
					jogModificado = jogoAtual.TimeFora.Titulares[4];
				}else if(jogoAtual.PosBola == 6)
				{
					jogador = jogoAtual.TimeCasa.Titulares[6];//Meio

					jogModificado = jogoAtual.TimeFora.Titulares[5];
				}
				else if(jogoAtual.PosBola == 5)
				{
					jogador = jogoAtual.TimeCasa.Titulares[5];//Esquerda

					jogModificado = jogoAtual.TimeFora.Titulares[6];
				}
			}else{
				if(jogoAtual.PosBola == 2)
				{
					jogador = jogoAtual.TimeFora.Titulares[8];//Meio

					jogModificado = jogoAtual.TimeCasa.Titulares[3];
				}else if(jogoAtual.PosBola == 3)
				{
					jogador = jogoAtual.TimeFora.Titulares[7];//Direita

					jogModificado = jogoAtual.TimeCasa.Titulares[4];
				}else if(jogoAtual.PosBola == 4)
				{
					jogador = jogoAtual.TimeFora.Titulares[6];//Meio

					jogModificado = jogoAtual.TimeCasa.Titulares[5];
				}
				else if(jogoAtual.PosBola == 5)
				{
					jogador = jogoAtual.TimeFora.Titulares[5];//Esquerda

					jogModificado = jogoAtual.TimeCasa.Titulares[6];
				}
				
			}

			// acao is 1..99: 1..10 holds the ball, 11..20 shoots and 21..99 passes, so a pass
			// comes about 79 times in 99.
			int acao = Random.Range(1, 100);
			
			rnd = Random.Range (0, 100);

			if(acao <= 10)//Proteção de bola
			{
				// Holding the ball keeps the zone; only a won tackle changes anything.
				EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " está parado com a bola ", casa);
				rnd = Random.Range(0,100);
				
				// The tackle value is read through TimeFora.AtualizaDesarme with the marker picked
				// above, whichever side is attacking. A won tackle gives the ball to the other
				// side in the same zone.
				if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
				{
					EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
					jogoAtual.Posse = !jogoAtual.Posse;
				}

			}else if(acao <= 20){ //CHUTAR
				// An on-target shot can still be blocked by the marker before the other side's
				// keeper gets the save roll. A goal restarts from zone 5 without changing Posse,
				// and a save keeps both Posse and PosBola.
				if(Chutar(jogador, casa))
					{	
						if(casa == true)
						{
							rnd = Random.Range(0,100);
							if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
							{
								EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
								jogoAtual.Posse = !jogoAtual.Posse;
							}else{
								if(JogadorGoleiro (!casa) == 1)
								{
									// A save is written to the keeper's side of the commentary,
									// using the shooter's name.
									EscreverTexto (jogoAtual.Tempo.ToString() + jogador.Nome + " DEFENDEU!", !casa);

								}else{
									EscreverTexto (jogoAtual.Tempo.ToString () + "' Gol:" + jogador.Nome, casa);
									jogoAtual.GolTimeCasa ();
									jogoAtual.PosBola = 5;

									//PlacarFundo
									resultados.text = "<b><color=#ffffffff>" + jogoAtual.Tempo.ToString () + "' Goool: " + jogador.Nome + "</color></b>";
								}
							}
						}
						else
						{
							rnd = Random.Range(0,100);
							if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
							{
								EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
								jogoAtual.Posse = !jogoAtual.Posse;
							}else{
								if(JogadorGoleiro(!casa) == 1)
								{	
									EscreverTexto (jogoAtual.Tempo.ToString () + jogador.Nome + " DEFENDEU!", !casa);
									
								}else{
									EscreverTexto (jogoAtual.Tempo.ToString () + "' Gol:" + jogador.Nome, casa);
									jogoAtual.GolTimeFora ();
									jogoAtual.PosBola = 5;
									resultados.text = "<b><color=#ffffffff>" + jogoAtual.Tempo.ToString () + "' Goool: " + jogador.Nome + "</color></b>";
								}

							}
						}
					}else{
						// A shot off target hands the ball over in the same zone.
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " chutou para fora! ", casa);
					}
				
			}else if(acao <= 100){//Passe do MEIO em diante
				
				// paraOndeVai picks the pass direction inside the MeioCampo helpers. The tackle
				// check that follows runs even when the pass itself failed, so possession can flip
				// twice in one action.
				int paraOndeVai = Random.Range (1, 100);
				
				// Zones 7 and 3, and zones 6 and 4, share MeioCampo7_6; zone 5 goes to MeioCampo5
				// for both sides.
				if(jogoAtual.PosBola == 8 || jogoAtual.PosBola == 2)
				{
					MeioCampo8 (jogador, paraOndeVai, casa);
					rnd = Random.Range(0,100);
					if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
					{
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
				else if(jogoAtual.PosBola == 7 || jogoAtual.PosBola == 3)
				{
					MeioCampo7_6 (jogador, paraOndeVai, casa);
					rnd = Random.Range(0,100);
					if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
					{
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
				else if(jogoAtual.PosBola == 6 || jogoAtual.PosBola == 4)
				{
					MeioCampo7_6 (jogador, paraOndeVai, casa);
					rnd = Random.Range(0,100);
					if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
					{
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
				else if(jogoAtual.PosBola == 5 || jogoAtual.PosBola == 5)
				{
					MeioCampo5 (jogador, paraOndeVai, casa);
					rnd = Random.Range(0,100);
					if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
					{
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}
		}

		/// <summary>
		/// Plays one action for the side in possession in its attacking zones, 9 and 10 for home
		/// and 1 and 0 for away. Zone 9 or 1 uses carrier Titulares[9] against marker Titulares[2]
		/// of the other team; zone 10 or 0 uses carrier Titulares[10] against marker Titulares[1].
		/// </summary>
		private void Atacantes (bool casa)
		{
			Jogador jogador = null; //Jogador em posse da bola (Faz a Ação)
			Jogador jogModificado = null; //Jogador Modificado atributo pelo defensor

			if(casa == true)
			{
				if(jogoAtual.PosBola == 9)
				{
					jogador = jogoAtual.TimeCasa.Titulares[9]; //Ponta esquerda
					jogModificado = jogoAtual.TimeFora.Titulares[2];
				}else if(jogoAtual.PosBola == 10)
				{
					jogador = jogoAtual.TimeCasa.Titulares[10];//Ponta direita
					jogModificado = jogoAtual.TimeFora.Titulares[1];
				}
			}else{
				if(jogoAtual.PosBola == 1)
				{
					jogador = jogoAtual.TimeFora.Titulares[9];//Ponta esquerda
					jogModificado = jogoAtual.TimeCasa.Titulares[2];
				}else if(jogoAtual.PosBola == 0)
				{
					jogador = jogoAtual.TimeFora.Titulares[10];//Ponta direita
					jogModificado = jogoAtual.TimeCasa.Titulares[1];
				}
			}

			// acao is 1..99: 1..10 holds the ball, 11..25 passes and 26..99 shoots, so a shot
			// comes about 74 times in 99 in these zones.
			int acao = Random.Range (1, 100);	
			rnd = Random.Range (0, 100);

			if(acao <= 10)//Proteção de bola
			{
				EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " está protegendo a bola ", casa);
				rnd = Random.Range(0,100);
				
				if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
				{
					EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
					jogoAtual.Posse = !jogoAtual.Posse;
				}
				
			}else if(acao <= 25){ //PASSE
				int paraOndeVai = Random.Range (1, 100);
				if(jogoAtual.PosBola == 9 || jogoAtual.PosBola == 1)
				{	
					Atacante9 (jogador, paraOndeVai, casa);
					// rnd now holds the roll Passe drew inside Atacante9, so that same number
					// decides this tackle.
					if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
					{
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}

				}else if(jogoAtual.PosBola == 10 || jogoAtual.PosBola == 0)
				{
					Atacante10 (jogador, paraOndeVai, casa);
					// As above, the tackle reads the roll Passe drew inside Atacante10.
					if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
					{
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " foi desarmado ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}else if(acao <= 100){ // CHUTAR!
				// Chutar rolls its own local rnd, so this roll survives to decide the interception
				// below; JogadorGoleiro replaces it afterwards.
				rnd = Random.Range(0, 100);
				if(Chutar(jogador, casa))
				{
					if(casa == true)
					{
						if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
						{
							// A blocked shot is written under the marker's name and flips
							// possession in the same zone.
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogModificado.Nome + " interceptou ", casa);
							jogoAtual.Posse = !jogoAtual.Posse;
						}else{
							if(JogadorGoleiro(!casa) == 1)
							{
								EscreverTexto (jogoAtual.Tempo.ToString() + jogador.Nome + " DEFENDEU!", !casa);
							
							}else{
								EscreverTexto (jogoAtual.Tempo.ToString () + "' Gol:" + jogador.Nome, casa);
								// The score is raised on Gols1 directly and play restarts from
								// zone 5 with the scoring side still in possession.
								jogoAtual.Gols1++;
								jogoAtual.PosBola = 5;
								resultados.text =  jogoAtual.Tempo.ToString () + "' Goool: " + jogador.Nome;

							}
						}
					}else{
						if(rnd <= jogoAtual.TimeFora.AtualizaDesarme(jogModificado))
						{
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogModificado.Nome + " interceptou ", casa);
							jogoAtual.Posse = !jogoAtual.Posse;
						}else{
							if(JogadorGoleiro(!casa) == 1)
							{
								EscreverTexto (jogoAtual.Tempo.ToString() + jogador.Nome + " DEFENDEU!", !casa);
								
							}else{
								EscreverTexto (jogoAtual.Tempo.ToString () + "' Gol:" + jogador.Nome, casa);
								jogoAtual.Gols2++;
								jogoAtual.PosBola = 5;
								resultados.text =  jogoAtual.Tempo.ToString () + "' Goool: " + jogador.Nome;

							}

						}
					}

				}else{
					// Off target: the ball goes to the other side without moving.
					jogoAtual.Posse = !jogoAtual.Posse;
					EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " chutou para fora! ", casa);
				}
			}
		}

		/// <summary>
		/// Pass success uses rnd 0..99 &lt;= passe. The star and Meia bonuses stack and each is
		/// taken from the already-raised value. Example: 50 for an Artilheiro becomes 60, and a Meia
		/// then raises it to 72.
		/// </summary>
		private bool Passe (Jogador jogador, bool casa)
		{
			rnd = Random.Range (0, 100);

			int passe = jogoAtual.TimeCasa.AtualizaPasse (jogador);

			//Jogadores fora do padrão <estrelas>

			if(jogador.estrela == (int)Jogador.JogadorEstrela.Artilheiro)
			{
				passe += passe/5;
			}
			// Habilidoso adds a sixth by integer division: 60 becomes 70.
			if(jogador.estrela == (int)Jogador.JogadorEstrela.Habilidoso)
			{
				passe += passe/6;
			}
			// Craque adds a seventh: 70 becomes 80.
			if(jogador.estrela == (int)Jogador.JogadorEstrela.Craque)
			{
				passe += passe/7;
			}
			// The Meia bonus stacks on whichever star bonus ran above, since at most one of the
			// three star checks can match.
			if(jogador.posicao == Jogador.Posicao.Meia)
			{
				passe += passe/5;
			}

			// A passe of 100 or more always succeeds, since rnd is at most 99.
			if(rnd <= passe)
			{
				return true;
			}else{
				return false;
			}
		}

		/// <summary>
		/// Pass from the left wing. paraOndeVai 1..10 goes back to zone 7 or 3, 11..35 goes to the
		/// central zone 8 or 2, and 36..99 crosses to the other wing. On a failed pass the ball
		/// still reaches the target zone but possession flips.
		/// </summary>
		private void Atacante9 (Jogador jogador, int paraOndeVai, bool casa)
		{
			// Short back pass, 1..10: the ball goes to the wide midfield zone on the same flank.
			if(paraOndeVai <= 10)
			{
				if(Passe(jogador, true))
				{
					if(casa)
					{
						jogoAtual.PosBola = 7;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola ", casa);
					}else{
						jogoAtual.PosBola = 3;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola ", casa);

					}
					
				}else{
					if(casa)
					{
						jogoAtual.PosBola = 7;
						jogoAtual.Posse = !jogoAtual.Posse;

						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
					}else{
						jogoAtual.PosBola = 3;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
					}
				}				
			}else if(paraOndeVai <= 35){
				// Passes to the centre write no commentary, whether they work or not.
				if(Passe(jogador, true))
				{
					if(casa)
					{
						jogoAtual.PosBola = 8;
					}else{
						jogoAtual.PosBola = 2;
					}
				}else{
					if(casa)
					{
						jogoAtual.PosBola = 8;
						jogoAtual.Posse = !jogoAtual.Posse;
					}else{
						jogoAtual.PosBola = 2;
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}else if(paraOndeVai <= 100){
				if(Passe(jogador, true))
				{
					if(casa)
					{
						jogoAtual.PosBola = 10;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola ", casa);

					}else{
						jogoAtual.PosBola = 0;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola ", casa);

					}
					
				}else{
					if(casa)
					{
						jogoAtual.PosBola = 10;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);

					}else{
						jogoAtual.PosBola = 0;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);

					}
				}
			}
		}

		/// <summary>
		/// Pass from the right wing. paraOndeVai 1..10 goes back to zone 7 or 3, 11..25 goes to the
		/// centre zone 8 or 2, and 26..99 goes across to the left wing 9 or 1. Successful passes
		/// write no commentary; a miss still moves the ball to the target zone and flips Posse.
		/// </summary>
		private void Atacante10 (Jogador jogador, int paraOndeVai, bool casa)
		{
			if(paraOndeVai <= 10)
			{
				if(Passe(jogador, true))
				{
					if(casa)
					{
						jogoAtual.PosBola = 7;
					}else{
						jogoAtual.PosBola = 3;
					}
				}else{
					if(casa)
					{
						jogoAtual.PosBola = 7;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);

					}else{
						jogoAtual.PosBola = 3;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);

					}
				}				
			}else if(paraOndeVai <= 25){
				if(Passe(jogador, true))
				{
					if(casa)
					{
						jogoAtual.PosBola = 8;
					}else{
						jogoAtual.PosBola = 2;
					}
				}else{
					if(casa)
					{
						jogoAtual.PosBola = 8;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);

					}else{
						jogoAtual.PosBola = 2;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);

					}
				}
			}else if(paraOndeVai <= 100){
				if(Passe(jogador, true))
				{
					if(casa)
					{
						jogoAtual.PosBola = 9;
					}else{
						jogoAtual.PosBola = 1;
					}
					
				}else{
					if(casa)
					{
						jogoAtual.PosBola = 9;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);

					}else{
						jogoAtual.PosBola = 1;
						jogoAtual.Posse = !jogoAtual.Posse;
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
					}
				}
			}
		}

		/// <summary>
		/// Pass from zone 8 or 2. rnd is 1..3 for a short pass (paraOndeVai &lt;= 20) and is then
		/// redrawn as 1..2 for a forward pass to a wing.
		/// </summary>
		private void MeioCampo8 (Jogador jogador, int paraOndeVai, bool casa)
		{
			// Short passes, paraOndeVai 1..20, use this 1..3 roll: home 1, 2, 3 go to zones 7, 6,
			// 5 and away 1, 2, 3 go to 3, 4, 5.
			int rnd = Random.Range(1,4);

			if(paraOndeVai <= 20)
			{
				if(Passe(jogador, true))
				{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 7;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 6;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou para o lado ", casa);

						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou o jogo ", casa);

						}
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 3;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou para o lado ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 4;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola", casa);

						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou o jogo ", casa);

						}
					}
				}else{
					// A missed pass still moves the ball to the drawn zone before Posse flips.
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 7;
						}else if(rnd == 2){
							jogoAtual.PosBola = 6;
						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 3;
						}else if(rnd == 2){
							jogoAtual.PosBola = 4;
						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}else if(paraOndeVai <= 100){
				// Forward passes, 21..99, pick a wing: home 1 goes to 9 and 2 to 10, away 1 goes
				// to 1 and 2 to 0.
				rnd = Random.Range(1,3);
				if(Passe(jogador, true))
				{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 9;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou para frente ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 10;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou a bola ", casa);

						}
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 1;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou a bola ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 0;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou para frente ", casa);

						}
					}
				}else{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 9;
						}else if(rnd == 2){
							jogoAtual.PosBola = 10;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 1;
						}else if(rnd == 2){
							jogoAtual.PosBola = 0;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}
		}

		/// <summary>
		/// Pass from zone 7 or 6 for home, 3 or 4 for away. Short passes, paraOndeVai 1..20, draw
		/// 1..5: home goes 1 to zone 8, 2 across between 7 and 6, 3 back to 5, 4 long to 10, and 5
		/// to 4 from zone 7 or to 3 from zone 6. Away goes 1 to 2, 2 across between 3 and 4, 3 to
		/// 5, 4 to 0, and 5 to 5 from zone 3 or to 6 from zone 4. Passes 21..99 redraw 1..2 and go
		/// to a wing as in MeioCampo8.
		/// </summary>
		private void MeioCampo7_6 (Jogador jogador, int paraOndeVai, bool casa)
		{
			int rnd = Random.Range(1,6);
			if(paraOndeVai <= 20)
			{
				if(Passe(jogador, true))
				{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 8;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola", casa);

						}else if(rnd == 2){
							if(jogoAtual.PosBola == 7)
							{
								jogoAtual.PosBola = 6;
							}else{
								jogoAtual.PosBola = 7;
							}
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou para o lado ", casa);

						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou o jogo ", casa);
							// iteraçoes rises on these passes; the minute loop in FixedUpdate
							// stops once the counter reaches 1 in any case.
							iteraçoes++;

						}else if(rnd == 4){
							jogoAtual.PosBola = 10;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " lançou a bola ", casa);
							iteraçoes++;

						}else if(rnd == 5){
							if(jogoAtual.PosBola == 7)
							{
								jogoAtual.PosBola = 4;
							}else{
								jogoAtual.PosBola = 3;
							}
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou a bola ", casa);
							iteraçoes++;
						}
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 2;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola", casa);

						}else if(rnd == 2){
							if(jogoAtual.PosBola == 3)
							{
								jogoAtual.PosBola = 4;
							}else{
								jogoAtual.PosBola = 3;
							}
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou para o lado ", casa);

						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou o jogo ", casa);
							iteraçoes++;

						}else if(rnd == 4){
							jogoAtual.PosBola = 0;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " lançou a bola ", casa);
							iteraçoes++;

						}else if(rnd == 5){
							if(jogoAtual.PosBola == 3)
							{
								jogoAtual.PosBola = 5;
							}else{
								jogoAtual.PosBola = 6;
							}
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou a bola ", casa);
							iteraçoes++;
						}
						
					}
				}else{
					// On a miss, rolls 4 and 5 match no branch, so the ball stays in its zone;
					// roll 1 sends it to the far wing, 10 for home or 0 for away. Posse flips in
					// every case.
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 10;
						}else if(rnd == 2){
							jogoAtual.PosBola = 6;
						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
						
					}else{
						
						if(rnd == 1)
						{
							jogoAtual.PosBola = 0;
						}else if(rnd == 2){
							jogoAtual.PosBola = 4;
						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}else if(paraOndeVai <= 100){
				rnd = Random.Range(1,3);
				if(Passe(jogador, true))
				{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 9;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou para frente ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 10;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou a bola ", casa);

						}
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 1;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou a bola ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 0;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou para frente ", casa);

						}
					}
				}else{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 9;
						}else if(rnd == 2){
							jogoAtual.PosBola = 10;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 1;
						}else if(rnd == 2){
							jogoAtual.PosBola = 0;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}
		}

		/// <summary>
		/// Pass from zone 5, which both sides share. A short success sends home rolls 1, 2, 3 to
		/// zones 7, 6, 4 and away rolls to 3, 4, 4. A short miss uses home 7, 6, 5 and away 3, 4, 5
		/// before Posse flips. Forward passes use the 1..2 wing draw of MeioCampo8.
		/// </summary>
		private void MeioCampo5 (Jogador jogador, int paraOndeVai, bool casa)
		{
			int rnd = Random.Range(1,4);
			
			if(paraOndeVai <= 20)
			{
				if(Passe(jogador, true))
				{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 7;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 6;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou para o lado ", casa);

						}else if(rnd == 3){
							jogoAtual.PosBola = 4;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou o jogo ", casa);

						}
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 3;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou para o lado ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 4;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou a bola", casa);

						}else if(rnd == 3){
							jogoAtual.PosBola = 4;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " recuou o jogo ", casa);

						}
					}
				}else{
					if(casa)
					{
						


						// On a miss the ball goes to the drawn zone, and possession changes after
						// the text is written.
						if(rnd == 1)
						{
							jogoAtual.PosBola = 7;
						}else if(rnd == 2){
							jogoAtual.PosBola = 6;
						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
					jogoAtual.Posse = !jogoAtual.Posse;
						
					}else{
						

						if(rnd == 1)
						{
							jogoAtual.PosBola = 3;
						}else if(rnd == 2){
							jogoAtual.PosBola = 4;
						}else if(rnd == 3){
							jogoAtual.PosBola = 5;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
					jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}else if(paraOndeVai <= 100){
				rnd = Random.Range(1,3);
				if(Passe(jogador, true))
				{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 9;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou para frente ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 10;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou a bola ", casa);

						}
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 1;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " passou a bola ", casa);

						}else if(rnd == 2){
							jogoAtual.PosBola = 0;
							EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " tocou para frente ", casa);

						}
					}
				}else{
					if(casa)
					{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 9;
						}else if(rnd == 2){
							jogoAtual.PosBola = 10;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}else{
						if(rnd == 1)
						{
							jogoAtual.PosBola = 1;
						}else if(rnd == 2){
							jogoAtual.PosBola = 0;
						}
						EscreverTexto (jogoAtual.Tempo.ToString() + "' " + jogador.Nome + " errou o passe ", casa);
						jogoAtual.Posse = !jogoAtual.Posse;
					}
				}
			}
		}

        /// <summary>
        /// Drives the match clock. The tick counter runs 1..tempoEntreMinutos, and a live minute is
        /// played only on the tick where it equals tempoEntreMinutos: with 3, ticks read 1, 2, 3,
        /// 1, 2, 3 and a minute is played on every third. A tempoEntreMinutos of 0 or less never
        /// matches after the first tick, so no live minute is played.
        /// </summary>
        void FixedUpdate()
        {
					
			if(tempoEntreMinutosPassados < tempoEntreMinutos)
			{
				tempoEntreMinutosPassados++;
			}else{
				tempoEntreMinutosPassados = 1;
			}
			    
			// The minute label is refreshed on every tick, in both modes.
			lTempo.text = jogoAtual.Tempo.ToString();

			// The player's match also feeds the large scoreboard, whose texts are looked up by
			// name on every tick.
			if(jogoDoJogador)
			{
				Text placarCasa = GameObject.Find("TPC").GetComponentInChildren<Text> ();
				Text placarFora = GameObject.Find("TPF").GetComponentInChildren<Text> ();

				placarFora.text = jogoAtual.Gols2.ToString();
				placarCasa.text = jogoAtual.Gols1.ToString();

			}

			// When viewing is turned off for the competition being played (continental cup, cup or
			// world competition), all remaining minutes run in this one tick. A league match never
			// takes this branch, since the condition names only those three competitions.
			if(!atual.gameInfo.verJogosLibertadores && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental || !atual.gameInfo.verJogosCBD && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa
			    || !atual.gameInfo.verJogosMundial && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Mundial)
			{
            // Each pass of this loop is one minute: the half-time change of possession at 45, one
            // action, the score labels, then Tempo moves on by one until it stops at exactly 90.
            while(jogoAtual.Tempo < 90){
                if(jogoAtual.Tempo == 45){
                    jogoAtual.Posse = !jogoAtual.Posse;
                }

              // The body runs once per minute: after the first pass iteraçoes is at least 1,
              // whether or not the roll of 45 or less raised it first.
              while(iteraçoes < 1)
                {
		                  rnd = Random.Range (0, 100);

		                  if(rnd <= 45)
		                  {				
		                  iteraçoes++;
		                  }

		              	// Zones 9 and 10 are the home attack and 0 and 1 the away attack; when the
		              	// other side has the ball there, it moves one zone toward that side's
		              	// attack.
		              	if(jogoAtual.PosBola == 9 || jogoAtual.PosBola == 10)
                		{
                    		if(jogoAtual.Posse == true)
                    		{
	                   		Atacantes(true);
	                		}else{
	                    	jogoAtual.PosBola -= 1;
                    		}
                		}else if(jogoAtual.PosBola == 0 || jogoAtual.PosBola == 1)
                		{
                    		if(jogoAtual.Posse == false)
                    		{
	                    	Atacantes(false);
	                		}else{
	                   	 	jogoAtual.PosBola += 1;
	                		}
                		}else if(jogoAtual.PosBola == 8 || jogoAtual.PosBola == 7 || jogoAtual.PosBola == 6 ||(jogoAtual.PosBola == 5 && jogoAtual.Posse))
                		{
                    		if(jogoAtual.Posse == true)
                    		{
	                    	MeioCampo(true);
	                		}else{
	                    	jogoAtual.PosBola -= 1;
	                		}


                		}else if(jogoAtual.PosBola == 2 || jogoAtual.PosBola == 3 || jogoAtual.PosBola == 4 ||jogoAtual.PosBola == 5)
                		{
                    		if(jogoAtual.Posse == false)
                    		{
	                    	MeioCampo(false);
	                		}else{
	                   	 	jogoAtual.PosBola += 1;
	                		}
                		}else{
	                		if(jogoAtual.Posse == true)
	                		{
	                    		jogoAtual.PosBola += 1;
	                		}else{
	                    		jogoAtual.PosBola -= 1;
	                		}
                		}

                		iteraçoes++;		
                	}


					// Scores are refreshed after every simulated minute, though only the final
					// values are seen since the whole loop runs in one tick.
					placar1.text = jogoAtual.Gols1.ToString();
					placar2.text = jogoAtual.Gols2.ToString();
                    jogoAtual.Tempo += 1;
                    iteraçoes = 0;

            }
            placar1.text = jogoAtual.Gols1.ToString();
            placar2.text = jogoAtual.Gols2.ToString();
            lTempo.text = jogoAtual.Tempo.ToString();

			// Results are booked once, with computado guarding later ticks, and each competition
			// and stage sends them to its own counters.
			if(rodada <= 38)
			{
			if(!computado)
				{

				if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
				{
					if(atual.CopaContinental.Rodada < 6)
					{
						FimDeJogoLibertadoresGrupo();
					}else if(atual.CopaContinental.Rodada < 8){

						FimDeJogoLibertadoresQuartas();
					}else if(atual.CopaContinental.Rodada < 10){
						
						FimDeJogoLibertadoresSemi();
					}else if(atual.CopaContinental.Rodada < 12){
						
						// From round 10 on, the final (ordem 0) is booked in the final's table and
						// any other tie in the third-place table.
						if(ordem == 0)
						{
							FimDeJogoLibertadoresFinal();
						}else{
							FimDeJogoLibertadores3Colocado();
						}
								
					}
				}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
				{		
					// Cup stages run two rounds each: rounds 0..1 are the first stage, 2..3 the
					// second, and so on up to 10..11 for the final.
					if(atual.Taça.Rodada < 2)
					{
						FimDeJogoCBD32Avos();
								
					}else if(atual.Taça.Rodada < 4){
						FimDeJogoCBD16Avos();
								
					}else if(atual.Taça.Rodada < 6){
						FimDeJogoCBD8Avos();
								
					}else if(atual.Taça.Rodada < 8){
						FimDeJogoCBD4Avos();
								
					}else if(atual.Taça.Rodada < 10){
						FimDeJogoCBD2Avos();
					}else if(atual.Taça.Rodada < 12){
						FimDeJogoCBDFinal();
					}

				}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
				{
					// League results go to the general league counters whichever division is
					// played.
					FimDeJogoBrasileiro();		
				}

				computado = true;

				}

				if(chave == 0 && !atualizado)
				{
					atualizado = true;
				}
			}

          }else{
			

            // Live mode plays at most one minute per matching tick. It uses the same zone rules as
            // the instant loop, except that zone 5 always goes to the home midfield branch, so
            // with away possession the ball moves to zone 4 instead of giving the away side an
            // action.
            if (jogoAtual.Tempo < 90 && tempoEntreMinutosPassados == tempoEntreMinutos) {
                if(jogoAtual.Tempo == 45){
                    jogoAtual.Posse = !jogoAtual.Posse;
                }

                while(iteraçoes < 1)
                {
                    rnd = Random.Range (0, 100);
                    if(rnd <= 45)
                    {				
                     	iteraçoes++;
                    }
					
					
					if(jogoAtual.PosBola == 9 || jogoAtual.PosBola == 10)
					{
						if(jogoAtual.Posse == true)
						{
							Atacantes(true);
						}else{
							jogoAtual.PosBola -= 1;
						}
					}else if(jogoAtual.PosBola == 0 || jogoAtual.PosBola == 1)
					{
						if(jogoAtual.Posse == false)
						{
							Atacantes(false);
						}else{
							jogoAtual.PosBola += 1;
						}
					}else if(jogoAtual.PosBola == 8 || jogoAtual.PosBola == 7 || jogoAtual.PosBola == 6 ||jogoAtual.PosBola == 5)
					{
						if(jogoAtual.Posse == true)
						{
							MeioCampo(true);
						}else{
							jogoAtual.PosBola -= 1;
						}
						
						
					}else if(jogoAtual.PosBola == 2 || jogoAtual.PosBola == 3 || jogoAtual.PosBola == 4 ||jogoAtual.PosBola == 5)
					{
						if(jogoAtual.Posse == false)
						{
							MeioCampo(false);
						}else{
							jogoAtual.PosBola += 1;
						}
					}else{
						if(jogoAtual.Posse == true)
						{
							jogoAtual.PosBola += 1;
						}else{
							jogoAtual.PosBola -= 1;
						}
					}
					
					iteraçoes++;		
				}
                
				// The labels change once per live minute, so the match is seen unfolding.
				placar1.text = jogoAtual.Gols1.ToString();
				placar2.text = jogoAtual.Gols2.ToString();
				jogoAtual.Tempo += 1;
				iteraçoes = 0;
                
            }
			else if(jogoAtual.Tempo >= 90 && !computado)
			{
             
				placar1.text = jogoAtual.Gols1.ToString();
				placar2.text = jogoAtual.Gols2.ToString();
				lTempo.text = jogoAtual.Tempo.ToString();
				if(rodada <= 38)
				{
				if(!computado)
				{
					if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
					{
						if(atual.CopaContinental.Rodada < 6)
						{
							FimDeJogoLibertadoresGrupo();
						}else if(atual.CopaContinental.Rodada < 8){
						
							FimDeJogoLibertadoresQuartas();
						}else if(atual.CopaContinental.Rodada < 10){
						
							FimDeJogoLibertadoresSemi();
						}else if(atual.CopaContinental.Rodada < 12){

							// In live mode both the final and the third-place counters receive
							// this result, and each call adds gate income.
							FimDeJogoLibertadoresFinal();
							FimDeJogoLibertadores3Colocado();
						
						}
					}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
					{		
						if(atual.Taça.Rodada < 2)
						{
							FimDeJogoCBD32Avos();
						
						}else if(atual.Taça.Rodada < 4){
							FimDeJogoCBD16Avos();
						
						}else if(atual.Taça.Rodada < 6){
							FimDeJogoCBD8Avos();
						
						}else if(atual.Taça.Rodada < 8){
							FimDeJogoCBD4Avos();

						}else if(atual.Taça.Rodada < 10){
							FimDeJogoCBD2Avos();
						}else if(atual.Taça.Rodada < 12){
							FimDeJogoCBDFinal();
						}

					}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
					{
						FimDeJogoBrasileiro();		
					}

					computado = true;
					
				}

				if(chave == 0 && !atualizado)
				{
					atualizado = true;
				}
			}
		   }
          }
        }//Termino Fixed Update

        /// <summary>
        /// Only the chave 0 instance leaves for Time1, ending the match day on the way.
        /// </summary>
        public void Voltar()
        {
			// Continental and cup days return with estado Jogo, league days with estado AdmGeral;
			// the round is closed before Time1 is loaded.
			if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
			{
				if (chave == 0)
				{
					EncerrarRodada();
	               	atual.estado = AdmGeral.EstadoAtual.Jogo;
	                Application.LoadLevel("Time1");
				}
			}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
			{
				if (chave == 0)
				{
					EncerrarRodada();
	                atual.estado = AdmGeral.EstadoAtual.Jogo;
	                Application.LoadLevel("Time1");
				}	
			}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
			{
				if (chave == 0)
				{
					EncerrarRodada();
					atual.estado = AdmGeral.EstadoAtual.AdmGeral;
	                Application.LoadLevel("Time1");
				}
			}

        }

        /// <summary>
        /// Ends the match day once, on a chave 0 instance and only while the calendar still stands
        /// on the date this screen plays: the day's competition moves one round on (a league match
        /// moves all three divisions together), the calendar moves one date on, and a cup round
        /// that the new round opens is drawn. It runs after the day's results are booked and the
        /// next scene is chosen.
        /// </summary>
        public void EncerrarRodada()
        {
			// Voltar and Proximo both call this. After the first call moves dataPos past
			// dataDoJogo, later calls on this screen return at once.
			if(chave != 0 || atual.gameInfo.dataPos != dataDoJogo)
				return;
			if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
			{
				// Example: the last group round 5 becomes 6 and the quarter-finals are drawn;
				// round 11 becomes 12 and the champion is set.
				atual.CopaContinental.Rodada = atual.CopaContinental.Rodada + 1;
				if(atual.CopaContinental.Rodada == 6)
					atual.CopaContinental.SortearQuartas(true);
				if(atual.CopaContinental.Rodada == 8)
					atual.CopaContinental.SortearSemiFinal(true);
				if(atual.CopaContinental.Rodada == 10)
					atual.CopaContinental.SortearFinal(true);
				if(atual.CopaContinental.Rodada == 12)
					atual.CopaContinental.Campeao(true);
			}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
			{
				// Each cup stage spans two rounds, so the next stage is drawn when the round
				// reaches an even number: 1 becomes 2 and Sortear16Avos runs.
				atual.Taça.Rodada = atual.Taça.Rodada + 1;
				if(atual.Taça.Rodada == 2)
					atual.Taça.Sortear16Avos();
				if(atual.Taça.Rodada == 4)
					atual.Taça.SortearOitavas();
				if(atual.Taça.Rodada == 6)
					atual.Taça.SortearQuartasCDB();
				if(atual.Taça.Rodada == 8)
					atual.Taça.SortearSemiFinalCBD();
				if(atual.Taça.Rodada == 10)
					atual.Taça.SortearFinalCBD();
				if(atual.Taça.Rodada == 12)
					atual.Taça.DefinirCampeaoCBD();
			}else if(atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
			{
				// The three divisions advance together, so they stay on the same round.
				atual.LigaDivi1.Rodada = atual.LigaDivi1.Rodada + 1;
				atual.LigaDivi2.Rodada = atual.LigaDivi2.Rodada + 1;
				
				atual.LigaDivi3.Rodada = atual.LigaDivi3.Rodada + 1;
			}
			// The calendar moves on for every competition, so the next call on this screen stops
			// at the guard.
			atual.gameInfo.dataPos++;
        }

        /// <summary>
        /// Works only on the chave 0 instance. It clears the holiday flag with a native alert,
        /// then, once the match has reached minute 90, loads the standings scene for the
        /// competition and closes the match day. Before minute 90 it does nothing beyond the
        /// holiday alert.
        /// </summary>
        public void Proximo()
        {
			if(chave == 0)
			{				

				//Ferias
				if(atual.gameInfo.deFerias)
				{
					atual.gameInfo.deFerias = false;
					// The alert's callback only logs the pressed button.
					NPBinding.UI.ShowAlertDialogWithSingleButton ("Atenção!", "Você voltou de Férias","Ok", new VoxelBusters.NativePlugins.UI.AlertDialogCompletion ((string _buttonPressed) => {
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
						}));
				}

	            // Both simulation paths stop Tempo at exactly 90, so this equality means the match
	            // has finished.
	            if(jogoAtual.Tempo == 90 && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Continental)
	            {
					Application.LoadLevel("ClassificacaoLibertadores");
	            }else if(jogoAtual.Tempo == 90 && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Copa)
				{
					Application.LoadLevel("ClassificacaoCBD");
				}else if(jogoAtual.Tempo == 90 && atual.gameInfo.datasCalendario[atual.gameInfo.dataPos].campeonatoAtual == Campeonatos.Liga)
	            {
					Application.LoadLevel("Classificacao");
	            }
				// The round is closed after the standings scene is requested.
				if(jogoAtual.Tempo == 90)
					EncerrarRodada();
			}
        }

        public void Resetar()
        {

        }

		/// <summary>
		/// Subtracts every player's Salario from his own team's saldoDisponivel, for both teams.
		/// </summary>
		public void PagarSalarios ()
		{
			foreach(Jogador j in timecasa.Jogadores)
			{
				timecasa.saldoDisponivel -= j.Salario;
			}
			foreach(Jogador j in timeFora.Jogadores)
			{
				timeFora.saldoDisponivel -= j.Salario;
			}
		}

		/// <summary>
		/// Gate income is ticket price times the home torcida, not the crowd drawn in Start. A club
		/// that does not own its stadium keeps 60%, truncated. Example: price 20 and torcida 1000
		/// give 20000, or 12000 without ownership.
		/// </summary>
		public void AdicionarBilheteria ()
		{
			if(timecasa.estadio.dono)
			{
				timecasa.saldoDisponivel += timecasa.estadio.valorIngresso * timecasa.torcida;
			}else{
				timecasa.saldoDisponivel += (int)(timecasa.estadio.valorIngresso * timecasa.torcida * 0.6);
			}
		}

		/// <summary>
		/// Appends one commentary line to the acting side's panel. It writes only in the player's
		/// match, where ChecaTimeJogador or PartidaLibertadores bound both texts.
		/// </summary>
		private void EscreverTexto (string text, bool casa)
		{
			if(jogoDoJogador)
			{
				if(casa)
				{
					acoesTimeCasa.text += text + "\n";
				}else{
					acoesTimeFora.text += text + "\n";
				}				
			}
				
		}

		/// <summary>
		/// Colours and names the large panel of the player's match from the two teams; the objects
		/// named IFV, IFC, TNF and TNC must exist in the scene.
		/// </summary>
		private void JogoDoJogador ()
		{
				Image IFora = GameObject.Find("IFV").GetComponentInChildren<Image>();
				Image ICasa = GameObject.Find("IFC").GetComponentInChildren<Image>();
				Text nomeFora = GameObject.Find("TNF").GetComponentInChildren<Text>();
				Text nomeCasa = GameObject.Find("TNC").GetComponentInChildren<Text>();
				

				IFora.color = timeFora.CorFundo;
				ICasa.color = timecasa.CorFundo;
				nomeCasa.text = timecasa.Nome;
				nomeCasa.color = timecasa.CorTexto;

				nomeFora.text = timeFora.Nome;				
				nomeFora.color = timeFora.CorTexto;
		}

		/// <summary>
		/// Picks cup tie ordem for the current stage. Each stage spans two rounds, the even one
		/// using leg Final[0] and the odd one Final[1], so round 5 reads oitavas[ordem].Final[1].
		/// Home and away come from that leg's fixture. From round 12 on no branch matches and the
		/// teams stay as they were.
		/// </summary>
		private void PartidaCBD ()
		{
			Campeonato camp = atual.Taça;			
			rodada =  atual.Taça.Rodada;
			
			int jogoDaChave = 0;

			if(camp.Rodada <= 1)
			{
				if(rodada == 0)
				{
					jogoDaChave = 0; //Rodada 0 no Calendario
				}
				else if(rodada == 1)
				{
					jogoDaChave = 1;
				}
				
				timecasa = camp.grupos[ordem].Final[jogoDaChave].Time1;
				timeFora = camp.grupos[ordem].Final[jogoDaChave].Time2;
				ChecaTimeJogador ();
				
			}else if(camp.Rodada <= 3){
				if(rodada == 2)
				{
					jogoDaChave = 0; //Rodada 0 no Calendario
				}
				else if(rodada == 3)
				{
					jogoDaChave = 1;
				}
				timecasa = camp.avos16[ordem].Final[jogoDaChave].Time1;
				timeFora = camp.avos16[ordem].Final[jogoDaChave].Time2;
				ChecaTimeJogador ();
				
			}else if(camp.Rodada <= 5){
				if(rodada == 4)
				{
					jogoDaChave = 0; //Rodada 0 no Calendario
				}
				else if(rodada == 5)
				{
					jogoDaChave = 1;
				}
				timecasa = camp.oitavas[ordem].Final[jogoDaChave].Time1;
				timeFora = camp.oitavas[ordem].Final[jogoDaChave].Time2;
				ChecaTimeJogador ();
				
			}else if(camp.Rodada <= 7){
				if(rodada == 6)
				{
					jogoDaChave = 0; //Rodada 0 no Calendario
				}
				else if(rodada == 7)
				{
					jogoDaChave = 1;
				}
				timecasa = camp.quartas[ordem].Final[jogoDaChave].Time1;
				timeFora = camp.quartas[ordem].Final[jogoDaChave].Time2;
				ChecaTimeJogador ();
				
			}else if(camp.Rodada <= 9){
				if(rodada == 8)
				{
					jogoDaChave = 0; //Rodada 0 no Calendario
				}
				else if(rodada == 9)
				{
					jogoDaChave = 1;
				}
				timecasa = camp.semifinais[ordem].Final[jogoDaChave].Time1;
				timeFora = camp.semifinais[ordem].Final[jogoDaChave].Time2;
				ChecaTimeJogador ();
				
			}else if(camp.Rodada <= 11){
				if(rodada == 10)
				{
					jogoDaChave = 0; //Rodada 0 no Calendario
				}
				else if(rodada == 11)
				{
					jogoDaChave = 1;
				}
				timecasa = camp.finais[ordem].Final[jogoDaChave].Time1;
				timeFora = camp.finais[ordem].Final[jogoDaChave].Time2;
				ChecaTimeJogador ();
			}
		}

		/// <summary>
		/// Picks the continental match. In the group stage divisao is the group and chave the
		/// fixture number within the round. Quarter-finals use ordem and the leg given by the
		/// round. Semi-finals and the final read the pair from Times and reverse it on the second
		/// leg.
		/// </summary>
		private void PartidaLibertadores ()
		{
			Campeonato camp = atual.CopaContinental;			
			rodada =  atual.CopaContinental.Rodada;
			
			int jogoDaChave = 0;
			
			if(camp.Rodada < 6)
			{
				foreach(Calendario c in camp.grupos[divisao].Final)// Divisao representa o grupo Libertadores.
				{
					if( c.Rodada == rodada && c.Numero == chave)
					{
						timecasa = c.Time1;
						timeFora = c.Time2;
						// Here the player's match is found by comparing team references, where
						// ChecaTimeJogador compares names.
						if((timecasa == atual.Minhaequipe || timeFora == atual.Minhaequipe))
						{
							acoesTimeCasa = GameObject.FindGameObjectWithTag("AcoesTimeCasa").GetComponent<Text>();
							acoesTimeFora = GameObject.FindGameObjectWithTag("AcoesTimeFora").GetComponent<Text>();
							jogoDoJogador = true;
							JogoDoJogador();
						}
						break;
					}
				}				

			}else if(camp.Rodada == 6 || camp.Rodada == 7)
			{
					if(rodada == 6)
					{
						jogoDaChave = 0; //Rodada 0 no Calendario
					}
					else if(rodada == 7)
					{
						jogoDaChave = 1;
					}
					
					timecasa = camp.quartas[ordem].Final[jogoDaChave].Time1;
					timeFora = camp.quartas[ordem].Final[jogoDaChave].Time2;

					ChecaTimeJogador ();
					
			}else if(camp.Rodada == 8 || camp.Rodada == 9)
			{	
				if(ordem == 0)
				{
					// On round 9 the sides trade places: the Jogo is built with the pair reversed,
					// timecasa is read back from its TimeCasa, and timeFora takes the first-leg
					// host.
					timecasa = camp.semifinais[0].Times[0];
					timeFora = camp.semifinais[0].Times[1];
					if(camp.Rodada == 8)
					{
						jogoAtual = new Jogo(timecasa, timeFora);						
					}else{
						jogoAtual = new Jogo(timeFora, timecasa);						
						timeFora = timecasa;
						timecasa = jogoAtual.TimeCasa;
					}
					ChecaTimeJogador ();
					
				}

				// ordem 1 repeats the same steps for the second semi-final.
				if(ordem == 1)
				{
					timecasa = camp.semifinais[1].Times[0];
					timeFora = camp.semifinais[1].Times[1];
					if(camp.Rodada == 8)
					{
						jogoAtual = new Jogo(timecasa, timeFora);						
					}else{
						jogoAtual = new Jogo(timeFora, timecasa);						
						timeFora = timecasa;
						timecasa = jogoAtual.TimeCasa;
					}
					ChecaTimeJogador ();
				}
				
			}else if(camp.Rodada == 10 || camp.Rodada == 11)
			{	
				// Only ordem 0 is set up in rounds 10 and 11; the home side changes on round 11 as
				// in the semi-finals.
				if(ordem == 0)
				{
					timecasa = camp.finais[0].Times[0];
					timeFora = camp.finais[0].Times[1];

					if(camp.Rodada == 10)
					{
						jogoAtual = new Jogo(timecasa, timeFora);						
					}else{
						jogoAtual = new Jogo(timeFora, timecasa);						
						timeFora = timecasa;
						timecasa = jogoAtual.TimeCasa;
					}
					ChecaTimeJogador ();
				}
			}


		}

		private void PartidaLiga ()
		{

		}

		
        /// <summary>
        /// Books a league result: gate income for a home side with a stadium, goals for and
        /// against, goal difference, points (3 for a win, 1 each for a draw), win, draw and loss
        /// counts, games played and win percentage. Example: 2-1 gives the home side 3 points, a
        /// win, 2 scored and 1 conceded, and the away side a loss with 1 scored and 2 conceded.
        /// </summary>
        public void FimDeJogoBrasileiro()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsBrasileirao += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsBrasileirao += jogoAtual.Gols2;

            jogoAtual.TimeCasa.golsContraBrasileirao += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraBrasileirao += jogoAtual.Gols1;

            // Goal difference is recomputed only after both goal totals have been updated.
            jogoAtual.TimeCasa.SaldoGolsBrasileiro();
            jogoAtual.TimeFora.SaldoGolsBrasileiro();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
	                 jogoAtual.TimeCasa.pontosBrasileirao += 3;
	                 jogoAtual.TimeCasa.vitoriasBrasileirao++;
	                 jogoAtual.TimeFora.derrotasBrasileirao++;

					// Up(true) runs for every player of the winner and Up(false) for every player
					// of the loser; a draw calls neither. Player updates go through timecasa and
					// timeFora, while table counts go to jogoAtual's teams.
					foreach(Jogador j in timecasa.Jogadores)
					{
						j.Up(true);
					}
					foreach(Jogador j in timeFora.Jogadores)
					{
						j.Up(false);
					}

            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
	                 jogoAtual.TimeFora.pontosBrasileirao += 3;
	                 jogoAtual.TimeCasa.derrotasBrasileirao++;
	                 jogoAtual.TimeFora.vitoriasBrasileirao++;

					foreach(Jogador j in timeFora.Jogadores)
					{
						j.Up(true);
					}	
					foreach(Jogador j in timecasa.Jogadores)
					{
						j.Up(false);
					}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosBrasileirao += 1;
                 jogoAtual.TimeFora.pontosBrasileirao += 1;
                 jogoAtual.TimeCasa.empatesBrasileirao++;
                 jogoAtual.TimeFora.empatesBrasileirao++;
            }
             jogoAtual.TimeCasa.jogosBrasileirao++;
             jogoAtual.TimeFora.jogosBrasileirao++;

             // Win percentage is recomputed after jogosBrasileirao has counted this game.
             jogoAtual.TimeCasa.PorcentagemDeVitoriasBrasileirao();
             jogoAtual.TimeFora.PorcentagemDeVitoriasBrasileirao();
        }

        /// <summary>
        /// Books a first cup stage result into the CBD32 counters, with the same steps, points and
        /// player updates as the league booking.
        /// </summary>
        public void FimDeJogoCBD32Avos()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsCBD32 += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsCBD32 += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraCBD32 += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraCBD32 += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsCBD32Avos();
            jogoAtual.TimeFora.SaldoGolsCBD32Avos();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosCBD32 += 3;
                 jogoAtual.TimeCasa.vitoriasCBD32++;
                 jogoAtual.TimeFora.derrotasCBD32++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}

            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosCBD32 += 3;
                 jogoAtual.TimeCasa.derrotasCBD32++;
                 jogoAtual.TimeFora.vitoriasCBD32++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 // A draw gives each side one point.
                 jogoAtual.TimeCasa.pontosCBD32++;
                 jogoAtual.TimeFora.pontosCBD32++;
                 jogoAtual.TimeCasa.empatesCBD32++;
                 jogoAtual.TimeFora.empatesCBD32++;
            }
             jogoAtual.TimeCasa.jogosCBD32++;
             jogoAtual.TimeFora.jogosCBD32++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasCBD32Avos();
             jogoAtual.TimeFora.PorcentagemDeVitoriasCBD32Avos();
        }

        /// <summary>
        /// Second cup stage: the same booking into the CBD16 counters.
        /// </summary>
        public void FimDeJogoCBD16Avos()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
			jogoAtual.TimeCasa.golsCBD16 += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsCBD16 += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraCBD16 += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraCBD16 += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsCBD16Avos();
            jogoAtual.TimeFora.SaldoGolsCBD16Avos();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosCBD16 += 3;
                 jogoAtual.TimeCasa.vitoriasCBD16++;
                 jogoAtual.TimeFora.derrotasCBD16++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}

            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosCBD16 += 3;
                 jogoAtual.TimeCasa.derrotasCBD16++;
                 jogoAtual.TimeFora.vitoriasCBD16++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosCBD16++;
                 jogoAtual.TimeFora.pontosCBD16++;
                 jogoAtual.TimeCasa.empatesCBD16++;
                 jogoAtual.TimeFora.empatesCBD16++;
            }
             jogoAtual.TimeCasa.jogosCBD16++;
             jogoAtual.TimeFora.jogosCBD16++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasCBD16Avos();
             jogoAtual.TimeFora.PorcentagemDeVitoriasCBD16Avos();
        }

        /// <summary>
        /// Third cup stage: the same booking into the CBD8 counters.
        /// </summary>
        public void FimDeJogoCBD8Avos()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsCBD8 += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsCBD8 += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraCBD8 += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraCBD8 += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsCBD8Avos();
            jogoAtual.TimeFora.SaldoGolsCBD8Avos();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosCBD8 += 3;
                 jogoAtual.TimeCasa.vitoriasCBD8++;
                 jogoAtual.TimeFora.derrotasCBD8++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosCBD8 += 3;
                 jogoAtual.TimeCasa.derrotasCBD8++;
                 jogoAtual.TimeFora.vitoriasCBD8++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}

            }
            else
            {
                 jogoAtual.TimeCasa.pontosCBD8++;
                 jogoAtual.TimeFora.pontosCBD8++;
                 jogoAtual.TimeCasa.empatesCBD8++;
                 jogoAtual.TimeFora.empatesCBD8++;
            }
             jogoAtual.TimeCasa.jogosCBD8++;
             jogoAtual.TimeFora.jogosCBD8++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasCBD8Avos();
             jogoAtual.TimeFora.PorcentagemDeVitoriasCBD8Avos();
        }

        /// <summary>
        /// Fourth cup stage: the same booking into the CBD4 counters.
        /// </summary>
        public void FimDeJogoCBD4Avos()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
			jogoAtual.TimeCasa.golsCBD4 += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsCBD4 += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraCBD4 += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraCBD4 += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsCBD4Avos();
            jogoAtual.TimeFora.SaldoGolsCBD4Avos();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosCBD4 += 3;
                 jogoAtual.TimeCasa.vitoriasCBD4++;
                 jogoAtual.TimeFora.derrotasCBD4++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosCBD4 += 3;
                 jogoAtual.TimeCasa.derrotasCBD4++;
                 jogoAtual.TimeFora.vitoriasCBD4++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosCBD4++;
                 jogoAtual.TimeFora.pontosCBD4++;
                 jogoAtual.TimeCasa.empatesCBD4++;
                 jogoAtual.TimeFora.empatesCBD4++;
            }
             jogoAtual.TimeCasa.jogosCBD4++;
             jogoAtual.TimeFora.jogosCBD4++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasCBD4Avos();
             jogoAtual.TimeFora.PorcentagemDeVitoriasCBD4Avos();
        }

        /// <summary>
        /// Semi-final stage: the same booking into the CBD2 counters.
        /// </summary>
        public void FimDeJogoCBD2Avos()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsCBD2 += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsCBD2 += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraCBD2 += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraCBD2 += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsCBD2Avos();
            jogoAtual.TimeFora.SaldoGolsCBD2Avos();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosCBD2 += 3;
                 jogoAtual.TimeCasa.vitoriasCBD2++;
                 jogoAtual.TimeFora.derrotasCBD2++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosCBD2 += 3;
                 jogoAtual.TimeCasa.derrotasCBD2++;
                 jogoAtual.TimeFora.vitoriasCBD2++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}

            }
            else
            {
                 jogoAtual.TimeCasa.pontosCBD2++;
                 jogoAtual.TimeFora.pontosCBD2++;
                 jogoAtual.TimeCasa.empatesCBD2++;
                 jogoAtual.TimeFora.empatesCBD2++;
            }

             jogoAtual.TimeCasa.jogosCBD2++;
             jogoAtual.TimeFora.jogosCBD2++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasCBD2Avos();
             jogoAtual.TimeFora.PorcentagemDeVitoriasCBD2Avos();
        }

        /// <summary>
        /// Cup final: the same booking into the counters suffixed 1.
        /// </summary>
        public void FimDeJogoCBDFinal()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsCBD1 += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsCBD1 += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraCBD1 += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraCBD1 += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsCBDFinal();
            jogoAtual.TimeFora.SaldoGolsCBDFinal();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosCBD1 += 3;
                 jogoAtual.TimeCasa.vitoriasCBD1++;
                 jogoAtual.TimeFora.derrotasCBD1++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosCBD1 += 3;
                 jogoAtual.TimeCasa.derrotasCBD1++;
                 jogoAtual.TimeFora.vitoriasCBD1++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}

            }
            else
            {
                 jogoAtual.TimeCasa.pontosCBD1++;
                 jogoAtual.TimeFora.pontosCBD1++;
                 jogoAtual.TimeCasa.empatesCBD1++;
                 jogoAtual.TimeFora.empatesCBD1++;
            }

             jogoAtual.TimeCasa.jogosCBD1++;
             jogoAtual.TimeFora.jogosCBD1++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasCBDFinal();
             jogoAtual.TimeFora.PorcentagemDeVitoriasCBDFinal();
        }

        /// <summary>
        /// Continental group result: the same booking into the group counters, whose points rank
        /// each group.
        /// </summary>
        public void FimDeJogoLibertadoresGrupo()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsLibertadoresGrupo += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsLibertadoresGrupo += jogoAtual.Gols2;

            jogoAtual.TimeCasa.golsContraLibertadoresGrupo += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraLibertadoresGrupo += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsLibertadoresGrupo();
            jogoAtual.TimeFora.SaldoGolsLibertadoresGrupo();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosLibertadoresGrupo += 3;
                 jogoAtual.TimeCasa.vitoriasLibertadoresGrupo++;
                 jogoAtual.TimeFora.derrotasLibertadoresGrupo++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}

            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosLibertadoresGrupo += 3;
                 jogoAtual.TimeCasa.derrotasLibertadoresGrupo++;
                 jogoAtual.TimeFora.vitoriasLibertadoresGrupo++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosLibertadoresGrupo++;
                 jogoAtual.TimeFora.pontosLibertadoresGrupo++;
                 jogoAtual.TimeCasa.empatesLibertadoresGrupo++;
                 jogoAtual.TimeFora.empatesLibertadoresGrupo++;
            }
             jogoAtual.TimeCasa.jogosLibertadoresGrupo++;
             jogoAtual.TimeFora.jogosLibertadoresGrupo++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasLibertadoresGrupo();
             jogoAtual.TimeFora.PorcentagemDeVitoriasLibertadoresGrupo();
        }

        /// <summary>
        /// Continental quarter-final leg: the same booking into the quarter-final counters.
        /// </summary>
        public void FimDeJogoLibertadoresQuartas()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
			jogoAtual.TimeCasa.golsLibertadoresQuartas += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsLibertadoresQuartas += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraLibertadoresQuartas += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraLibertadoresQuartas += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsLibertadoresQuartas();
            jogoAtual.TimeFora.SaldoGolsLibertadoresQuartas();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosLibertadoresQuartas += 3;
                 jogoAtual.TimeCasa.vitoriasLibertadoresQuartas++;
                 jogoAtual.TimeFora.derrotasLibertadoresQuartas++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosLibertadoresQuartas += 3;
                 jogoAtual.TimeCasa.derrotasLibertadoresQuartas++;
                 jogoAtual.TimeFora.vitoriasLibertadoresQuartas++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosLibertadoresQuartas++;
                 jogoAtual.TimeFora.pontosLibertadoresQuartas++;
                 jogoAtual.TimeCasa.empatesLibertadoresQuartas++;
                 jogoAtual.TimeFora.empatesLibertadoresQuartas++;
            }
             jogoAtual.TimeCasa.jogosLibertadoresQuartas++;
             jogoAtual.TimeFora.jogosLibertadoresQuartas++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasLibertadoresQuartas();
             jogoAtual.TimeFora.PorcentagemDeVitoriasLibertadoresQuartas();
        }

        /// <summary>
        /// Continental semi-final leg: the same booking into the semi-final counters.
        /// </summary>
        public void FimDeJogoLibertadoresSemi()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsLibertadoresSemi += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsLibertadoresSemi += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraLibertadoresSemi += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraLibertadoresSemi += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsLibertadoresSemi();
            jogoAtual.TimeFora.SaldoGolsLibertadoresSemi();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosLibertadoresSemi += 3;
                 jogoAtual.TimeCasa.vitoriasLibertadoresSemi++;
                 jogoAtual.TimeFora.derrotasLibertadoresSemi++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosLibertadoresSemi += 3;
                 jogoAtual.TimeCasa.derrotasLibertadoresSemi++;
                 jogoAtual.TimeFora.vitoriasLibertadoresSemi++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosLibertadoresSemi++;
                 jogoAtual.TimeFora.pontosLibertadoresSemi++;
                 jogoAtual.TimeCasa.empatesLibertadoresSemi++;
                 jogoAtual.TimeFora.empatesLibertadoresSemi++;
            }
             jogoAtual.TimeCasa.jogosLibertadoresSemi++;
             jogoAtual.TimeFora.jogosLibertadoresSemi++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasLibertadoresSemi();
             jogoAtual.TimeFora.PorcentagemDeVitoriasLibertadoresSemi();
        }

        /// <summary>
        /// Continental final leg: the same booking into the final counters; in instant mode it runs
        /// only for ordem 0.
        /// </summary>
        public void FimDeJogoLibertadoresFinal()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsLibertadoresFinal += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsLibertadoresFinal += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraLibertadoresFinal += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraLibertadoresFinal += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsLibertadoresFinal();
            jogoAtual.TimeFora.SaldoGolsLibertadoresFinal();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosLibertadoresFinal += 3;
                 jogoAtual.TimeCasa.vitoriasLibertadoresFinal++;
                 jogoAtual.TimeFora.derrotasLibertadoresFinal++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosLibertadoresFinal += 3;
                 jogoAtual.TimeCasa.derrotasLibertadoresFinal++;
                 jogoAtual.TimeFora.vitoriasLibertadoresFinal++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosLibertadoresFinal++;
                 jogoAtual.TimeFora.pontosLibertadoresFinal++;
                 jogoAtual.TimeCasa.empatesLibertadoresFinal++;
                 jogoAtual.TimeFora.empatesLibertadoresFinal++;
            }
             jogoAtual.TimeCasa.jogosLibertadoresFinal++;
             jogoAtual.TimeFora.jogosLibertadoresFinal++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasLibertadoresFinal();
             jogoAtual.TimeFora.PorcentagemDeVitoriasLibertadoresFinal();
        }

        /// <summary>
        /// Third-place match: the same booking into the 3Lugar counters; in live mode it runs
        /// alongside the final booking for the same match.
        /// </summary>
        public void FimDeJogoLibertadores3Colocado()
        {
			if(timecasa.estadio != null)
			{
				AdicionarBilheteria ();
			}

            computado = true;
            jogoAtual.TimeCasa.golsLibertadores3Lugar += jogoAtual.Gols1;
            jogoAtual.TimeFora.golsLibertadores3Lugar += jogoAtual.Gols2;
            jogoAtual.TimeCasa.golsContraLibertadores3Lugar += jogoAtual.Gols2;
            jogoAtual.TimeFora.golsContraLibertadores3Lugar += jogoAtual.Gols1;

            jogoAtual.TimeCasa.SaldoGolsLibertadores3();
            jogoAtual.TimeFora.SaldoGolsLibertadores3();

            if (jogoAtual.Gols1 > jogoAtual.Gols2)
            {
                 jogoAtual.TimeCasa.pontosLibertadores3Lugar += 3;
                 jogoAtual.TimeCasa.vitoriasLibertadores3Lugar++;
                 jogoAtual.TimeFora.derrotasLibertadores3Lugar++;

				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(false);
				}
            }
            else if (jogoAtual.Gols1 < jogoAtual.Gols2)
            {
                 jogoAtual.TimeFora.pontosLibertadores3Lugar += 3;
                 jogoAtual.TimeCasa.derrotasLibertadores3Lugar++;
                 jogoAtual.TimeFora.vitoriasLibertadores3Lugar++;

				foreach(Jogador j in timeFora.Jogadores)
				{
					j.Up(true);
				}
				foreach(Jogador j in timecasa.Jogadores)
				{
					j.Up(false);
				}
            }
            else
            {
                 jogoAtual.TimeCasa.pontosLibertadores3Lugar++;
                 jogoAtual.TimeFora.pontosLibertadores3Lugar++;
                 jogoAtual.TimeCasa.empatesLibertadores3Lugar++;
                 jogoAtual.TimeFora.empatesLibertadores3Lugar++;
            }
             jogoAtual.TimeCasa.jogosLibertadores3Lugar++;
             jogoAtual.TimeFora.jogosLibertadores3Lugar++;

             jogoAtual.TimeCasa.PorcentagemDeVitoriasLibertadores3colocado();
             jogoAtual.TimeFora.PorcentagemDeVitoriasLibertadores3colocado();
        }

    }
}
