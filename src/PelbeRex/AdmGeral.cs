/*
 * Keeps one game manager alive across scenes. It loads every club from XML resources, sorts the
 * clubs into country lists and free-agent pools, and builds the Brazilian leagues, the national
 * cup, the continental cup and the club world cup. Awake makes the first instance the shared
 * singleton and runs LoadData before CriarCampeonatos, because the competitions are built from the
 * clubs LoadData appends to equipes. Start then writes the season calendar into gameInfo.
 * NovaTemporada restarts the competitions for a new season, and LoadGame replaces the clubs, game
 * info and competitions from a binary save. The other public methods switch scenes or change
 * rosters and balances.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameData = PelbeRex.Infos.GameData;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using AssemblyCSharp;
using System;
using System.Xml;
using VoxelBusters.NativePlugins;

namespace PelbeRex
{
	/// <summary>
	/// Reached through the static administrador field once Awake has run on the first instance. Any
	/// later instance destroys its own GameObject in Awake instead of taking over.
	/// </summary>
	public class AdmGeral : MonoBehaviour
	{

		/// <summary>
		/// Set by the first instance's Awake and not cleared anywhere in this class. The
		/// scene-switch methods test it with Unity's object truth check, which is false while it is
		/// unset or destroyed.
		/// </summary>
		public static AdmGeral administrador;

		/// <summary>
		/// One league per division, built by CriarLigaETaça for a new game and rebuilt from saved
		/// club lists by LoadGame. NovaTemporada keeps these same objects and only zeroes their
		/// round counters.
		/// </summary>
		public Campeonato LigaDivi1;
		public Campeonato LigaDivi2;
		public Campeonato LigaDivi3;
		public Campeonato LigaDivi4;
		/// <summary>
		/// The national cup. Its first round is drawn from all four division lists, and its later
		/// rounds are redrawn on load according to the saved round.
		/// </summary>
		public Campeonato Taça;

		/// <summary>
		/// Built from every club whose continental flag is set. Fixtures for its four groups are
		/// drawn right after it is constructed.
		/// </summary>
		public Campeonato CopaContinental;
		/// <summary>
		/// Created with a fresh, empty club list.
		/// </summary>
		public Campeonato CopaMundial;



		public List<Equipe> europa = new List<Equipe> ();
		public List<Equipe> asia = new List<Equipe> ();

		/// <summary>
		/// Filled by CriarCampeonatos from each club's pais code. Only Brasil feeds the leagues and
		/// the national cup, and LoadGame refills only Brasil and Espanha from the loaded clubs.
		/// </summary>
		public List<Equipe> Brasil = new List<Equipe> ();
		public List<Equipe> Argentina = new List<Equipe> ();
		public List<Equipe> Uruguai = new List<Equipe> ();
		public List<Equipe> Chile = new List<Equipe> ();
		public List<Equipe> Paraguai = new List<Equipe> ();
		public List<Equipe> Bolivia = new List<Equipe> ();
		public List<Equipe> Colombia = new List<Equipe> ();
		public List<Equipe> Peru = new List<Equipe> ();
		public List<Equipe> Mexico = new List<Equipe> ();
		public List<Equipe> Venezuela = new List<Equipe> ();
		public List<Equipe> Equador = new List<Equipe> ();
		public List<Equipe> Espanha = new List<Equipe> ();
		public List<Equipe> Portugal = new List<Equipe> ();
		public List<Equipe> Inglaterra = new List<Equipe> ();
		public List<Equipe> França = new List<Equipe> ();
		public List<Equipe> Alemanha = new List<Equipe> ();
		public List<Equipe> Italia = new List<Equipe> ();
		public List<Equipe> Japão = new List<Equipe> ();
		public List<Equipe> China = new List<Equipe> ();
		public List<Equipe> Oceania = new List<Equipe>();
		public List<Equipe> Africa = new List<Equipe> ();


		/// <summary>
		/// Created by EscolherTime from the form fields, or taken whole from a save by LoadGame.
		/// </summary>
		private Treinador treinado;
		/// <summary>
		/// Incremented once for each Time element that LoadData reads.
		/// </summary>
		private int numTimes;

		public InputField txTrenador;
		public Dropdown ddAno;
		public Dropdown ddNacionalidade;
		/// <summary>
		/// Every club read from the 131 data files, the five SEM EQUIPE pools included. LoadGame
		/// replaces the list object itself, so anything still holding the old list keeps the old
		/// clubs.
		/// </summary>
		public List<Equipe> equipes;
		private Equipe minhaequipe;
		/// <summary>
		/// Club ids in the order LoadData read them. The list is created in Awake before the
		/// singleton check, so even a duplicate instance has one.
		/// </summary>
		private List<int> idTimes;

		/// <summary>
		/// Starts as AdmGeral in Awake. Every scene-switch method except AdmMeuTime sets it to Jogo
		/// before loading.
		/// </summary>
		public EstadoAtual estado;

		/// <summary>
		/// Awake sets its defaults and Start writes its calendar. LoadGame swaps in the saved
		/// object whole, calendar included.
		/// </summary>
		public GameInfo gameInfo;

		/// <summary>
		/// Free-agent pools, one per position list, recognised only by exact club names in
		/// CriarCampeonatos and LoadGame. Each stays null if no club carries its name.
		/// </summary>
		public Equipe goleiros;
		public Equipe zagueiros;
		public Equipe laterais;
		public Equipe meias;
		public Equipe atacantes;

		public bool dinheiroJogador1;
		public bool dinheiroJogador2;
		public bool dinheiroJogador3;
		public bool dinheiroJogador4;
		public bool dinheiroJogador5;
		public bool dinheiroJogador6;
		public bool dinheiroJogador7;
		public bool dinheiroJogador8;
		public bool dinheiroJogador9;
		public bool dinheiroJogador10;
		public bool dinheiroJogador11;
		public int dinheiroJogadoresMax;
		public int dinheiroJogadores;

		public enum EstadoAtual
		{
			AdmGeral,
			Jogo

		}

		/// <summary>
		/// Returns a new opaque color at a quarter of full brightness on each channel.
		/// </summary>
		public static Color darkGray
		{
			get{ return new Color(0.25f, 0.25f, 0.25f, 1f);}
		}

		public Treinador Treinado {
			get
			{
				return treinado;
			}
			set
			{
				treinado = value;
			}
		}

		public Equipe Minhaequipe {
			get
			{
				return minhaequipe;
			}
			set
			{
				minhaequipe = value;
			}
		}

		/// <summary>
		/// The list object itself is handed out, so callers can change its contents.
		/// </summary>
		public List<Equipe> Equipes {
			get
			{
				return equipes;
			}
		}

		void OnGUI()
		{
		}

		void Awake()
		{
			idTimes = new List<int> ();

			// Only the first instance becomes the manager. DontDestroyOnLoad keeps it alive when
			// the scene-switch methods below load other scenes.
			if(administrador == null)
			{
				DontDestroyOnLoad(gameObject);
				administrador = this;

				estado = EstadoAtual.AdmGeral;

				// The loop stops before 1920, so it fills 90 options, from 2010 down to 1921 with
				// the newest first. EscolherTime reads the chosen one as caption text.
				if(ddAno != null)
				{
					ddAno.options.Clear ();
					for (int i = 2010; i > 1920; i--)
						ddAno.options.Add (new Dropdown.OptionData (i.ToString ()));
				}
				gameInfo = new GameInfo ();
				gameInfo.anos = 0;
				gameInfo.deFerias = false;
				gameInfo.velocidadeConfrontos = 10;
				gameInfo.autoSave = true;
				gameInfo.autoSaveTurnos = 5;
				gameInfo.dataInicio = DateTime.Now;
				gameInfo.verJogosCBD = true;
				gameInfo.verJogosLibertadores = true;
				gameInfo.verJogosMundial = true;
				gameInfo.ofertado = false;
				// equipes must exist before LoadData appends to it, and LoadData must finish
				// before CriarCampeonatos walks the loaded clubs.
				equipes = new List<Equipe> ();
				gameInfo.dataPos = 0;
				LoadData ();
				CriarCampeonatos (Paises.Brasil);

			}
			else if(administrador != this)
			{
				// A second instance removes itself so the state already held by the singleton is
				// kept.
				Destroy (gameObject);
			}

		}

		/// <summary>
		/// Writes the 65-entry season calendar. It has one pre-season entry first, then 12
		/// continental, 12 cup and 38 league entries interleaved, and two world-cup entries last.
		/// Dates never go backwards from one slot to the next. The 38 league dates equal the rounds
		/// of a home-and-away schedule for 20 clubs (19 × 2).
		/// </summary>
		void Start ()
		{
			
			// Start runs after Awake, so this is the calendar of a new game. LoadGame later
			// replaces gameInfo, and with it this array, with the saved one.
			gameInfo.datasCalendario = new Datas[65];
			gameInfo.datasCalendario[0] = new Datas();
			gameInfo.datasCalendario[0].campeonatoAtual = Campeonatos.preTemporada;
			gameInfo.datasCalendario[0].dataAtual = new DateTime(2016, 1,10);

			gameInfo.datasCalendario[1] = new Datas();
			gameInfo.datasCalendario[1].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[1].dataAtual  = new DateTime(2016, 2, 11);

			gameInfo.datasCalendario[2] = new Datas();
			gameInfo.datasCalendario[2].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[2].dataAtual  = new DateTime(2016, 2, 25);

			gameInfo.datasCalendario[3] = new Datas();
			gameInfo.datasCalendario[3].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[3].dataAtual  = new DateTime(2016, 2, 26);

			gameInfo.datasCalendario[4] = new Datas();
			gameInfo.datasCalendario[4].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[4].dataAtual  = new DateTime(2016, 3, 4);
			gameInfo.datasCalendario[5] = new Datas();
			gameInfo.datasCalendario[5].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[5].dataAtual  = new DateTime(2016, 3, 5);

			gameInfo.datasCalendario[6] = new Datas();
			gameInfo.datasCalendario[6].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[6].dataAtual  = new DateTime(2016, 3, 11);
			gameInfo.datasCalendario[7] = new Datas();
			gameInfo.datasCalendario[7].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[7].dataAtual  = new DateTime(2016, 3, 12);

			gameInfo.datasCalendario[8] = new Datas();
			gameInfo.datasCalendario[8].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[8].dataAtual  = new DateTime(2016, 3, 25);
			gameInfo.datasCalendario[9] = new Datas();
			gameInfo.datasCalendario[9].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[9].dataAtual  = new DateTime(2016, 3, 26);

			gameInfo.datasCalendario[10] = new Datas();
			gameInfo.datasCalendario[10].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[10].dataAtual  = new DateTime(2016, 4, 8);

			gameInfo.datasCalendario[11] = new Datas();
			gameInfo.datasCalendario[11].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[11].dataAtual  = new DateTime(2016, 4, 9);
			gameInfo.datasCalendario[12] = new Datas();
			gameInfo.datasCalendario[12].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[12].dataAtual  = new DateTime(2016, 4, 22);

			gameInfo.datasCalendario[13] = new Datas();
			gameInfo.datasCalendario[13].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[13].dataAtual  = new DateTime(2016, 4, 23);

			gameInfo.datasCalendario[14] = new Datas();
			gameInfo.datasCalendario[14].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[14].dataAtual  = new DateTime(2016, 4, 29);
			gameInfo.datasCalendario[15] = new Datas();
			gameInfo.datasCalendario[15].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[15].dataAtual  = new DateTime(2016, 4, 30);

			gameInfo.datasCalendario[16] = new Datas();
			gameInfo.datasCalendario[16].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[16].dataAtual  = new DateTime(2016, 5, 6);

			gameInfo.datasCalendario[17] = new Datas();
			gameInfo.datasCalendario[17].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[17].dataAtual  = new DateTime(2016, 5, 7);
			gameInfo.datasCalendario[18] = new Datas();
			gameInfo.datasCalendario[18].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[18].dataAtual  = new DateTime(2016, 5, 10);

			gameInfo.datasCalendario[19] = new Datas();
			gameInfo.datasCalendario[19].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[19].dataAtual  = new DateTime(2016, 5, 13);

			gameInfo.datasCalendario[20] = new Datas();
			gameInfo.datasCalendario[20].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[20].dataAtual  = new DateTime(2016, 5, 14);
			gameInfo.datasCalendario[21] = new Datas();
			gameInfo.datasCalendario[21].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[21].dataAtual  = new DateTime(2016, 5, 17);

			gameInfo.datasCalendario[22] = new Datas();
			gameInfo.datasCalendario[22].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[22].dataAtual  = new DateTime(2016, 5, 20);

			gameInfo.datasCalendario[23] = new Datas();
			gameInfo.datasCalendario[23].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[23].dataAtual  = new DateTime(2016, 5, 21);
			gameInfo.datasCalendario[24] = new Datas();
			gameInfo.datasCalendario[24].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[24].dataAtual  = new DateTime(2016, 5, 24);

			gameInfo.datasCalendario[25] = new Datas();
			gameInfo.datasCalendario[25].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[25].dataAtual  = new DateTime(2016, 5, 27);

			gameInfo.datasCalendario[26] = new Datas();
			gameInfo.datasCalendario[26].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[26].dataAtual  = new DateTime(2016, 5, 28);
			gameInfo.datasCalendario[27] = new Datas();
			gameInfo.datasCalendario[27].campeonatoAtual = Campeonatos.Continental;
			gameInfo.datasCalendario[27].dataAtual  = new DateTime(2016, 5, 31);

			// From this slot on, league dates run almost unbroken, with cup dates slotted between
			// them.
			gameInfo.datasCalendario[28] = new Datas();
			gameInfo.datasCalendario[28].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[28].dataAtual  = new DateTime(2016, 6, 3);
			gameInfo.datasCalendario[29] = new Datas();
			gameInfo.datasCalendario[29].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[29].dataAtual  = new DateTime(2016, 6, 7);

			gameInfo.datasCalendario[30] = new Datas();
			gameInfo.datasCalendario[30].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[30].dataAtual  = new DateTime(2016, 6, 10);
			gameInfo.datasCalendario[31] = new Datas();
			gameInfo.datasCalendario[31].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[31].dataAtual  = new DateTime(2016, 6, 13);

			gameInfo.datasCalendario[32] = new Datas();
			gameInfo.datasCalendario[32].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[32].dataAtual  = new DateTime(2016, 6, 20);

			gameInfo.datasCalendario[33] = new Datas();
			gameInfo.datasCalendario[33].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[33].dataAtual  = new DateTime(2016, 6, 28);

			gameInfo.datasCalendario[34] = new Datas();
			gameInfo.datasCalendario[34].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[34].dataAtual  = new DateTime(2016, 7, 5);
			gameInfo.datasCalendario[35] = new Datas();
			gameInfo.datasCalendario[35].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[35].dataAtual  = new DateTime(2016, 7, 8);

			gameInfo.datasCalendario[36] = new Datas();
			gameInfo.datasCalendario[36].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[36].dataAtual  = new DateTime(2016, 7, 12);
			gameInfo.datasCalendario[37] = new Datas();
			gameInfo.datasCalendario[37].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[37].dataAtual  = new DateTime(2016, 7, 19);

			gameInfo.datasCalendario[38] = new Datas();
			gameInfo.datasCalendario[38].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[38].dataAtual  = new DateTime(2016, 7, 26);

			gameInfo.datasCalendario[39] = new Datas();
			gameInfo.datasCalendario[39].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[39].dataAtual  = new DateTime(2016, 8, 2);
			gameInfo.datasCalendario[40] = new Datas();
			gameInfo.datasCalendario[40].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[40].dataAtual  = new DateTime(2016, 8, 9);

			gameInfo.datasCalendario[41] = new Datas();
			gameInfo.datasCalendario[41].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[41].dataAtual  = new DateTime(2016, 8, 12);
			gameInfo.datasCalendario[42] = new Datas();
			gameInfo.datasCalendario[42].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[42].dataAtual  = new DateTime(2016, 8, 19);

			gameInfo.datasCalendario[43] = new Datas();
			gameInfo.datasCalendario[43].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[43].dataAtual  = new DateTime(2016, 8, 23);

			gameInfo.datasCalendario[44] = new Datas();
			gameInfo.datasCalendario[44].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[44].dataAtual  = new DateTime(2016, 8, 30);

			gameInfo.datasCalendario[45] = new Datas();
			gameInfo.datasCalendario[45].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[45].dataAtual  = new DateTime(2016, 9, 9);
			gameInfo.datasCalendario[46] = new Datas();
			gameInfo.datasCalendario[46].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[46].dataAtual  = new DateTime(2016, 9, 13);

			gameInfo.datasCalendario[47] = new Datas();
			gameInfo.datasCalendario[47].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[47].dataAtual  = new DateTime(2016, 9, 16);
			gameInfo.datasCalendario[48] = new Datas();
			gameInfo.datasCalendario[48].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[48].dataAtual  = new DateTime(2016, 9, 20);

			gameInfo.datasCalendario[49] = new Datas();
			gameInfo.datasCalendario[49].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[49].dataAtual  = new DateTime(2016, 9, 27);

			gameInfo.datasCalendario[50] = new Datas();
			gameInfo.datasCalendario[50].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[50].dataAtual  = new DateTime(2016, 9, 30);

			gameInfo.datasCalendario[51] = new Datas();
			gameInfo.datasCalendario[51].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[51].dataAtual  = new DateTime(2016, 10, 4);
			gameInfo.datasCalendario[52] = new Datas();
			gameInfo.datasCalendario[52].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[52].dataAtual  = new DateTime(2016, 10, 10);

			gameInfo.datasCalendario[53] = new Datas();
			gameInfo.datasCalendario[53].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[53].dataAtual  = new DateTime(2016, 10, 18);

			gameInfo.datasCalendario[54] = new Datas();
			gameInfo.datasCalendario[54].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[54].dataAtual  = new DateTime(2016, 10, 25);

			gameInfo.datasCalendario[55] = new Datas();
			gameInfo.datasCalendario[55].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[55].dataAtual  = new DateTime(2016, 11, 1);
			gameInfo.datasCalendario[56] = new Datas();
			gameInfo.datasCalendario[56].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[56].dataAtual  = new DateTime(2016, 11, 8);

			gameInfo.datasCalendario[57] = new Datas();
			gameInfo.datasCalendario[57].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[57].dataAtual  = new DateTime(2016, 11, 15);

			gameInfo.datasCalendario[58] = new Datas();
			gameInfo.datasCalendario[58].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[58].dataAtual  = new DateTime(2016, 11, 18);
			gameInfo.datasCalendario[59] = new Datas();
			gameInfo.datasCalendario[59].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[59].dataAtual  = new DateTime(2016, 11, 22);

			gameInfo.datasCalendario[60] = new Datas();
			gameInfo.datasCalendario[60].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[60].dataAtual  = new DateTime(2016, 11, 29);

			// Slots 61 and 62 fall on the same day, a cup date followed by a league date.
			gameInfo.datasCalendario[61] = new Datas();
			gameInfo.datasCalendario[61].campeonatoAtual = Campeonatos.Copa;
			gameInfo.datasCalendario[61].dataAtual  = new DateTime(2016, 12, 6);
			gameInfo.datasCalendario[62] = new Datas();
			gameInfo.datasCalendario[62].campeonatoAtual = Campeonatos.Liga;
			gameInfo.datasCalendario[62].dataAtual  = new DateTime(2016, 12, 6);

			gameInfo.datasCalendario[63] = new Datas();
			// The last two slots are the world-cup dates, after every league and cup date.
			gameInfo.datasCalendario[63].campeonatoAtual = Campeonatos.Mundial;
			gameInfo.datasCalendario[63].dataAtual  = new DateTime(2016, 12, 18);
			gameInfo.datasCalendario[64] = new Datas();
			gameInfo.datasCalendario[64].campeonatoAtual = Campeonatos.Mundial;
			gameInfo.datasCalendario[64].dataAtual  = new DateTime(2016, 12, 21);
		
		}



		#region CriarCampeonatos

		/// <summary>
		/// Gives each club of one country its starting balance and crowd, splits the clubs into
		/// four lists by divisao, and builds the four leagues and the cup from those lists.
		/// </summary>
		private void CriarLigaETaça(List<Equipe> equipes, Paises pais)
		{
			List<Equipe> Divisao1 = new List<Equipe>(20);
			List<Equipe> Divisao2 = new List<Equipe>(20);
			List<Equipe> Divisao3 = new List<Equipe>(20);
			List<Equipe> Divisao4 = new List<Equipe>(4);

			int torcida = 16000;
			int saldoInicial = 20000000;

			foreach(Equipe e in equipes)
			{
				// Integer division by divisao + 1 gives 20,000,000, 10,000,000, 6,666,666 and
				// 5,000,000 for divisions 0 to 3.
				e.saldoDisponivel = saldoInicial / (e.divisao + 1);
				e.torcida = torcida;
				// Random.Range with int arguments excludes the top value, so the bonus is 0 to 9
				// percent.
				int acrescimo = UnityEngine.Random.Range(0, 10);


				// Example for division 0: a bonus of 7 gives 20,000,000 + 1,400,000 = 21,400,000.
				// A club whose divisao is outside 0 to 3 keeps the base balance, gets no bonus and
				// joins no league.
				if(e.divisao == 0)
				{
					Divisao1.Add(e);
					e.saldoDisponivel += (e.saldoDisponivel * acrescimo) / 100;
				}
				else if(e.divisao == 1)
				{
					e.saldoDisponivel = e.saldoDisponivel / 1;
					e.saldoDisponivel += (e.saldoDisponivel * acrescimo) / 100;
					Divisao2.Add(e);
				}
				else if(e.divisao == 2)
				{
					// Divisions 2 and 3 are cut to a fifth before the bonus: 6,666,666 / 5 =
					// 1,333,333 and 5,000,000 / 5 = 1,000,000.
					e.saldoDisponivel = e.saldoDisponivel / 5;
					e.saldoDisponivel += (e.saldoDisponivel * acrescimo) / 100;
					Divisao3.Add(e);
				}
				else if(e.divisao == 3)
				{
					e.saldoDisponivel = e.saldoDisponivel / 5;
					e.saldoDisponivel += (e.saldoDisponivel * acrescimo) / 100;
					Divisao4.Add(e);
				}
			}

			if(pais == Paises.Brasil)
			{
				LigaDivi1 = new Campeonato(0, "Brasileiro - Serie A", Campeonatos.Liga, 20, Divisao1);
				LigaDivi2 = new Campeonato(1, "Brasileiro - Serie B", Campeonatos.Liga, 20, Divisao2);
				LigaDivi3 = new Campeonato(2, "Brasileiro - Serie C", Campeonatos.Liga, 20, Divisao3);
				LigaDivi4 = new Campeonato(6, "Brasileiro - Serie D", Campeonatos.Liga, 4, Divisao4);
				// The cup is constructed with the top-division list, but its first round is drawn
				// below from all four lists.
				Taça = new Campeonato(3, "Copa do Brasil", Campeonatos.Copa, 64, Divisao1);
			}

			// Tables are updated before fixtures are drawn, and SortearCopaPorNome repeats this
			// table-then-draw order for the cup in later seasons and loads.
			LigaDivi1.AtualizarTabelaNome();
			LigaDivi2.AtualizarTabelaNome();
			LigaDivi3.AtualizarTabelaNome();
			LigaDivi4.AtualizarTabelaNome();

			LigaDivi1.SortearJogos();
			LigaDivi2.SortearJogos();
			LigaDivi3.SortearJogos();
			LigaDivi4.SortearJogos();

			Taça.AtualizarTabelaNome();
			// The draw receives the four local division lists, the same list objects the leagues
			// were just built from.
			Taça.Sortear32Avos(Divisao1, Divisao2, Divisao3, Divisao4);

		}

		/// <summary>
		/// The constructor must produce at least four groups, or the group indexing below throws.
		/// </summary>
		private void CriarCampeonatoContinental(List<Equipe> equipes, Paises pais)
		{
			if(pais == Paises.Brasil)
			{
				CopaContinental = new Campeonato (3, "Copa Libertadores da América", Campeonatos.Continental, 64, equipes);
			}
			CopaContinental.grupos [0].SortearJogos ();
			CopaContinental.grupos [1].SortearJogos ();
			CopaContinental.grupos [2].SortearJogos ();
			CopaContinental.grupos [3].SortearJogos ();
		}

		/// <summary>
		/// The cup is built from a new, empty list of capacity 64.
		/// </summary>
		private void CriarCampeonatoMundial(List<Equipe> equipes, Paises pais)
		{
			List<Equipe> mundial = new List<Equipe>(64);
			if(pais == Paises.Brasil)
			{
				CopaMundial = new Campeonato (3, "Mundial de Clubes", Campeonatos.Mundial, 64, mundial);
			}
		}

		#endregion

		/// <summary>
		/// Draws the cup's first round as a new game does, from the league lists in name order, and
		/// puts the leagues back in table order.
		/// </summary>
		private void SortearCopaPorNome()
		{
			LigaDivi1.AtualizarTabelaNome();
			LigaDivi2.AtualizarTabelaNome();
			LigaDivi3.AtualizarTabelaNome();
			LigaDivi4.AtualizarTabelaNome();
			// Each league's Times is passed directly, so the draw uses the very lists the leagues
			// hold.
			Taça.Sortear32Avos(LigaDivi1.Times, LigaDivi2.Times, LigaDivi3.Times, LigaDivi4.Times);
			LigaDivi1.AtualizarTabela();
			LigaDivi2.AtualizarTabela();
			LigaDivi3.AtualizarTabela();
			LigaDivi4.AtualizarTabela();
		}

		/// <summary>
		/// Starts the next season when the calendar wraps: the year moves on, every club's counters
		/// are zeroed, the leagues start again from round 0 with their fixtures, the cup from a new
		/// first round with every club that it draws in the cup again, and the continental cup from
		/// its groups.
		/// </summary>
		public void NovaTemporada()
		{
			gameInfo.anos++;
			// equipes also holds the five free-agent pools, so they are reset as well.
			foreach (Equipe e in equipes)
			{
				e.Resetar();
			}
			LigaDivi1.Rodada = 0;
			LigaDivi2.Rodada = 0;
			LigaDivi3.Rodada = 0;
			LigaDivi4.Rodada = 0;
			// The cup is redrawn before its round is zeroed and before its clubs are flagged, so
			// the flags follow the new draw.
			SortearCopaPorNome();
			Taça.Rodada = 0;
			// These flags are set after Resetar, so each club in a cup group ends the call with
			// copa true whatever Resetar did. Clubs outside the draw keep whatever Resetar left.
			foreach (Campeonato grupo in Taça.grupos)
			{
				foreach (Equipe e in grupo.Times)
				{
					e.copa = true;
				}
			}
			// Only the round counter is zeroed here. The groups keep the fixtures drawn when the
			// cup was built.
			CopaContinental.Rodada = 0;
		}

		/// <summary>
		/// Prices every player, sets ticket prices, collects the continental clubs, and routes each
		/// club to a free-agent pool or to its country list. For Brasil it then builds all the
		/// competitions. Each call appends to the country lists, and Awake calls it once.
		/// </summary>
		private void CriarCampeonatos(Paises pais)
		{
			List<Equipe> continental = new List<Equipe> ();
			foreach (Equipe e in equipes) {

				foreach (Jogador j in e.Jogadores) {
					// Salary grows with Forca cubed times (2·Forca − 99) times a small
					// Forca-scaled factor. For Forca 80: 1,024,000 × 61 × 0.0026 ≈ 162,406. For
					// Forca 50, the lowest LoadData allows: 250,000 × 1 × 0.002 = 500.
					j.Salario = (int)(j.Forca * j.Forca * j.Forca * 2 * (((j.Forca * 2) - 99) * (0.001 + j.Forca * 0.00002)));
					// The float Random.Range spreads the result from 80% to 120%, so Forca 80
					// lands between about 129,900 and 194,900.
					j.Salario = (int)(j.Salario * UnityEngine.Random.Range (0.8f, 1.2f));
					// Same shape as salary with larger factors. For Forca 80: 30,720,000 × 61 ×
					// 0.0082 ≈ 15,366,144 before the same ±20% spread.
					j.preco = (int)(j.Forca * j.Forca * j.Forca * 60 * (((j.Forca*2) - 99) * (0.001 + j.Forca * 0.00009)));
					j.preco = (int)(j.preco * UnityEngine.Random.Range (0.8f, 1.2f));
				}


				// Ticket price is 30, plus 40 if the stadium is modern and 30 if it is covered, so
				// it ranges from 30 to 100.
				e.estadio.valorIngresso = 30;
				if (e.estadio.moderno == true)
					e.estadio.valorIngresso += 40;
				if (e.estadio.cobertura == true)
					e.estadio.valorIngresso += 30;
			
				// This check runs before the pool names are tested, so a flagged pool club would
				// also join the continental list.
				if( e.continental == true)
				{
					continental.Add(e);
				}

				// Pools are found by exact name. A later club with the same name replaces the
				// earlier one, and a pool club never reaches a country list.
				if (e.Nome == "SEM EQUIPE #G") {
					goleiros = e;
				} else if (e.Nome == "SEM EQUIPE #Z") {
					zagueiros = e;
				} else if (e.Nome == "SEM EQUIPE #L") {
					laterais = e;
				} else if(e.Nome == "SEM EQUIPE #M") {
					meias = e;
				} else if(e.Nome == "SEM EQUIPE #A") {
					atacantes = e;
				}
				else if(e.pais == (int)Paises.Brasil)
				{
					Brasil.Add(e);
				}
				else if(e.pais == (int)Paises.Argentina)
				{
					Argentina.Add (e);
				}
				else if(e.pais == (int)Paises.Uruguai)
				{
					Uruguai.Add (e);
				}
				else if(e.pais == (int)Paises.Chile)
				{
					Chile.Add (e);
				}
				else if(e.pais == (int)Paises.Paraguai)
				{
					Paraguai.Add (e);
				}
				else if(e.pais == (int)Paises.Bolivia)
				{
					Bolivia.Add (e);
				}
				else if(e.pais == (int)Paises.Colombia)
				{
					Colombia.Add (e);
				}
				else if(e.pais == (int)Paises.Peru)
				{
					Peru.Add (e);
				}
				else if(e.pais == (int)Paises.Mexico)
				{
					Mexico.Add (e);
				}
				else if(e.pais == (int)Paises.Venezuela)
				{
					Venezuela.Add (e);
				}
				else if(e.pais == (int)Paises.Equador)
				{
					Equador.Add (e);
				}
				else if(e.pais == (int)Paises.Espanha)
				{
					Espanha.Add (e);
				}
				else if(e.pais == (int)Paises.Portugal)
				{
					Portugal.Add (e);
				}
				else if(e.pais == (int)Paises.Inglaterra)
				{
					Inglaterra.Add (e);
				}
				else if(e.pais == (int)Paises.França)
				{
					França.Add (e);
				}
				else if(e.pais == (int)Paises.Alemanha)
				{
					Alemanha.Add (e);
				}
				else if(e.pais == (int)Paises.Italia)
				{
					Italia.Add (e);
				}
				else if (e.pais == (int)Paises.Japão)
				{
					Japão.Add (e);
				}
				else if (e.pais == (int)Paises.China)
				{
					China.Add (e);
				}
				else if (e.pais == (int)Paises.Oceania)
				{
					Oceania.Add (e);
				}
				else if (e.pais == (int)Paises.Africa)
				{
					Africa.Add (e);
				}
			}

			// The continental club list feeds both the continental cup and the world-cup call.
			if(pais == Paises.Brasil)
			{
				CriarLigaETaça(Brasil, pais);
				CriarCampeonatoContinental(continental, pais);
				CriarCampeonatoMundial(continental, pais);

			}
		}

		/// <summary>
		/// When a manager exists, marks this instance as in game, then loads the league scene. The
		/// next four methods follow the same pattern with other scenes.
		/// </summary>
		public void Jogo()
		{
			if(administrador)
			{
				estado = EstadoAtual.Jogo;
			}

			// LoadLevel replaces the current scene by name. This object survives the change
			// because of DontDestroyOnLoad in Awake.
			Application.LoadLevel ("Campe1");
		}

		public void JogoLibertadores()
		{
			if(administrador)
			{
				estado = EstadoAtual.Jogo;
			}

			Application.LoadLevel ("Libertadores");
		}

		public void JogoCopaDoBrasil()
		{
			if(administrador)
			{
				estado = EstadoAtual.Jogo;
			}

			Application.LoadLevel ("CBD");
		}


		public void SalvarCarregar()
		{
			if(administrador)
			{
				estado = EstadoAtual.Jogo;
			}

			Application.LoadLevel ("SalvarCarregar");
		}

		public void Novotreinador()
		{
			if(administrador)
			{
				estado = EstadoAtual.Jogo;
			}

			Application.LoadLevel ("NovoTreinador");
		}

		/// <summary>
		/// Lets DefinirTimeTitular pick the lineup, then overwrites each player's role from his
		/// index in its position list.
		/// </summary>
		public void ComprarDispensarLeiloar(Equipe equipe){
			equipe.DefinirTimeTitular ();


			// The starting eleven is fixed by index: 1 from Goleiros, 2 from Zagueiros, 2 from
			// Laterais, 4 from Meias and 2 from Atacantes. A list shorter than that makes the
			// indexing throw.
			equipe.Goleiros[0].titularAtual = Jogador.Titularidade.titular;
			equipe.Zagueiros[1].titularAtual = Jogador.Titularidade.titular;
			equipe.Zagueiros[0].titularAtual = Jogador.Titularidade.titular;
			equipe.Laterais[1].titularAtual = Jogador.Titularidade.titular;
			equipe.Laterais[0].titularAtual = Jogador.Titularidade.titular;
			equipe.Meias[3].titularAtual = Jogador.Titularidade.titular;
			equipe.Meias[2].titularAtual = Jogador.Titularidade.titular;
			equipe.Meias[1].titularAtual = Jogador.Titularidade.titular;
			equipe.Meias[0].titularAtual = Jogador.Titularidade.titular;
			equipe.Atacantes[1].titularAtual = Jogador.Titularidade.titular;
			equipe.Atacantes[0].titularAtual = Jogador.Titularidade.titular;
			// The following indexes get reserva, segundoReserva, terceiroReserva, then
			// naoInteressa. This goes up to index 4 in Goleiros, index 7 in Zagueiros, Laterais
			// and Atacantes, and index 12 in Meias. Players past those keep what
			// DefinirTimeTitular set. Example: 6 players in Zagueiros give indexes 2 to 4 the
			// three reserve levels and index 5 naoInteressa.
			if(equipe.Goleiros.Count >= 2)
				equipe.Goleiros[1].titularAtual = Jogador.Titularidade.reserva;
			if (equipe.Goleiros.Count >= 3)
				equipe.Goleiros[2].titularAtual = Jogador.Titularidade.segundoReserva;
			if (equipe.Goleiros.Count >= 4)
				equipe.Goleiros[3].titularAtual = Jogador.Titularidade.terceiroReserva;
			if (equipe.Goleiros.Count >= 5)
				equipe.Goleiros[4].titularAtual = Jogador.Titularidade.naoInteressa;
			if(equipe.Zagueiros.Count >= 3)
				equipe.Zagueiros[2].titularAtual = Jogador.Titularidade.reserva;
			if (equipe.Zagueiros.Count >= 4)
				equipe.Zagueiros[3].titularAtual = Jogador.Titularidade.segundoReserva;
			if (equipe.Zagueiros.Count >= 5)
				equipe.Zagueiros[4].titularAtual = Jogador.Titularidade.terceiroReserva;
			if (equipe.Zagueiros.Count >= 6)
				equipe.Zagueiros[5].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Zagueiros.Count >= 7)
				equipe.Zagueiros[6].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Zagueiros.Count >= 8)
				equipe.Zagueiros[7].titularAtual = Jogador.Titularidade.naoInteressa;
			if(equipe.Laterais.Count >= 3)
				equipe.Laterais[2].titularAtual = Jogador.Titularidade.reserva;
			if (equipe.Laterais.Count >= 4)
				equipe.Laterais[3].titularAtual = Jogador.Titularidade.segundoReserva;
			if (equipe.Laterais.Count >= 5)
				equipe.Laterais[4].titularAtual = Jogador.Titularidade.terceiroReserva;
			if (equipe.Laterais.Count >= 6)
				equipe.Laterais[5].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Laterais.Count >= 7)
				equipe.Laterais[6].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Laterais.Count >= 8)
				equipe.Laterais[7].titularAtual = Jogador.Titularidade.naoInteressa;
			if(equipe.Atacantes.Count >= 3)
				equipe.Atacantes[2].titularAtual = Jogador.Titularidade.reserva;
			if (equipe.Atacantes.Count >= 4)
				equipe.Atacantes[3].titularAtual = Jogador.Titularidade.segundoReserva;
			if (equipe.Atacantes.Count >= 5)
				equipe.Atacantes[4].titularAtual = Jogador.Titularidade.terceiroReserva;
			if (equipe.Atacantes.Count >= 6)
				equipe.Atacantes[5].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Atacantes.Count >= 7)
				equipe.Atacantes[6].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Atacantes.Count >= 8)
				equipe.Atacantes[7].titularAtual = Jogador.Titularidade.naoInteressa;
			if(equipe.Meias.Count >= 5)
				equipe.Meias[4].titularAtual = Jogador.Titularidade.reserva;
			if (equipe.Meias.Count >= 6)
				equipe.Meias[5].titularAtual = Jogador.Titularidade.segundoReserva;
			if (equipe.Meias.Count >= 7)
				equipe.Meias[6].titularAtual = Jogador.Titularidade.terceiroReserva;
			if (equipe.Meias.Count >= 8)
				equipe.Meias[7].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Meias.Count >= 9)
				equipe.Meias[8].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Meias.Count >= 10)
				equipe.Meias[9].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Meias.Count >= 11)
				equipe.Meias[10].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Meias.Count >= 12)
				equipe.Meias[11].titularAtual = Jogador.Titularidade.naoInteressa;
			if (equipe.Meias.Count >= 13)
				equipe.Meias[12].titularAtual = Jogador.Titularidade.naoInteressa;
		}


		/// <summary>
		/// Unlike the other scene switches, this one leaves estado unchanged.
		/// </summary>
		public void AdmMeuTime()
		{
			Application.LoadLevel ("Time1");
		}

		/// <summary>
		/// A name under four characters brings up a native alert and stays on this scene. Otherwise
		/// it builds the coach from the name and the texts shown in the two dropdowns, then opens
		/// club choice.
		/// </summary>
		public void EscolherTime()
		{
			if(txTrenador.text.Length < 4)
			{
				ShowAlertDialogNomeTreinador();
			}
			else
			{
				treinado = new Treinador (txTrenador.text, ddNacionalidade.captionText.text, ddAno.captionText.text);
				Application.LoadLevel ("EscolhaDeTime");
			}
		}

		/// <summary>
		/// Single-button native dialog from the VoxelBusters plugin. Its callback only logs which
		/// button closed it.
		/// </summary>
		private void ShowAlertDialogNomeTreinador()
		{
			NPBinding.UI.ShowAlertDialogWithSingleButton("Nome do Treinador", "O nome do treinador deve possuir 4 ou mais caracteres", "Entendi",
				(_buttonPressed) => {

					UnityEngine.Debug.Log("Alert dialog closed");
					UnityEngine.Debug.Log("ButtonPressed="+_buttonPressed);
				});
		}

		/// <summary>
		/// Subtracts each player's Salario from his club's balance, free-agent pools included.
		/// Nothing here stops a balance from going below zero.
		/// </summary>
		public void PagarSalario()
		{
			foreach(Equipe e in equipes)
			{
				foreach(Jogador j in e.Jogadores)
				{
					e.saldoDisponivel -= j.Salario;
				}
			}
		}

		/// <summary>
		/// Reads the 131 club assets and appends one club per file to equipes. Each Jogador element
		/// is added to the club the file's Time element filled, so Time must come first in a file.
		/// </summary>
		private void LoadData()
		{
			for(int c = 1; c <= 131; c++)
			{

				// D3 pads to three digits, so c = 7 loads Times/time007. Resources.Load returns
				// null for a missing asset, and the next line then throws.
				TextAsset textAsset = Resources.Load<TextAsset>("Times/time" + c.ToString("D3"));
				textAsset.text.Replace('\n', '\0');
				textAsset.text.Replace('\r', '\0');
				textAsset.text.Replace('\\', '\0');
				// The bytes are copied into a stream that is rewound to the start, so XmlReader
				// parses the asset from its first byte.
				MemoryStream mStream = new MemoryStream();
				mStream.Write( textAsset.bytes, 0, textAsset.bytes.Length );
				mStream.Position = 0;
				XmlReader reader = XmlReader.Create(mStream);


				// Every element in this file writes into this one club object.
				Equipe equipe = new Equipe ();
				try
				{
					using (reader)
					{

						while (reader.Read())
						{
							if (reader.IsStartElement())
							{
								switch (reader.Name)
								{
								case "Time":

									numTimes++;
									reader.MoveToFirstAttribute();
									// TryParse leaves 0 or false when an attribute is missing or
									// unreadable, so such a club loads with zeros instead of
									// failing.
									int.TryParse(reader["ID"].ToString(), out equipe.id);

									reader.MoveToNextAttribute();
									equipe.NomeLongo = reader["NomeCom"];
									equipe.NomeCurto = reader["NomeCur"];
									equipe.Nome = reader["Nome"];
									int.TryParse(reader["Pais"], out equipe.pais);

									int.TryParse(reader["Divisao"], out equipe.divisao);
									bool.TryParse(reader["Copa"], out equipe.copa);
									bool.TryParse(reader["Continental"], out equipe.continental);
									int.TryParse(reader["Cor1"], out equipe.cor1);
									int.TryParse(reader["Cor2"], out equipe.cor2);
									int.TryParse(reader["RendaInicial"], out equipe.rendaInicial);
									int.TryParse(reader["TorcidaInicial"], out equipe.publicoInicial);
									int.TryParse(reader["Forca"], out equipe.forca);

									idTimes.Add(equipe.id);
									// Jogadores is created here, so a Jogador element read before
									// a Time element would find it null.
									equipe.Jogadores = new List<Jogador>();
									equipes.Add(equipe);
									break;

								case "Jogador":
									Jogador j = new Jogador();
									j.Nome = reader["Nome"].ToString();
									int posicao;
									int.TryParse(reader["Posicao"], out posicao);
									j.posicao = (Jogador.Posicao)posicao;
									int titularidade;
									int.TryParse(reader["Titularidade"], out titularidade);
									j.titularAtual = (Jogador.Titularidade)titularidade;
									// The int Random.Range excludes the top value. With team forca
									// 80, titularidade 0 gives 75 to 80 and titularidade 2 gives
									// 65 to 70. Anything under 50 is then raised to 50, which
									// keeps the (2·Forca − 99) factor in the salary and price
									// formulas positive.
									j.Forca = UnityEngine.Random.Range(equipe.forca - 5 - (titularidade * 5), equipe.forca + 1 - (titularidade * 5));
									if(j.Forca < 50)
										j.Forca = 50;
									int status;
									int.TryParse(reader["Status"], out status);
								
									j.jogStatus = (Jogador.JogadorStatus)status;

									int estrelinha;
									int.TryParse(reader["Estrelinha"], out estrelinha);
									j.estrela = estrelinha;
									// The raw value assigned just above is always replaced. Any
									// nonzero Estrelinha adds * to the name and sets Muralha, and
									// zero sets Artilheiro.
									if(estrelinha != 0)
									{
									
										j.Nome += "*";
										j.estrela = (int)Jogador.JogadorEstrela.Muralha;
									}
									else
									{
										j.estrela = (int)Jogador.JogadorEstrela.Artilheiro;
									}

									equipe.Jogadores.Add(new Jogador(j));
									break;
								case "Estadio":

									Estadio estadio = new Estadio();
									estadio.nome = reader["Nome"].ToString();
									int capacidade;
									int.TryParse(reader["Capacidade"], out capacidade);
									estadio.capacidade = capacidade;
									bool propriedade;
									bool.TryParse(reader["Propriedade"], out propriedade);
									estadio.dono = propriedade;
									bool moderno;
									bool.TryParse(reader["Moderno"], out moderno);
									estadio.moderno = moderno;
									bool cobertura;
									bool.TryParse(reader["Cobertura"], out cobertura);
									estadio.cobertura = cobertura;
									// Grounds under 50,000 double their capacity, and larger ones
									// get 60,000. So 30,000 becomes 60,000, 45,000 becomes 90,000,
									// and 50,000 becomes 60,000.
									if(estadio.capacidade < 50000)
									{
										estadio.capacidadeMáxima = estadio.capacidade * 2;
									}
									else
									{
										estadio.capacidadeMáxima = 60000;
									}

									equipe.estadio = estadio;
								break;
								}
							}
		
						}
					}
				}
				catch(System.Xml.XmlException e)
				{
					throw new System.Exception(e.ToString());
				}
			}
		}

		/// <summary>
		/// Restores a game from a BinaryFormatter save, rebuilds every competition from the saved
		/// club lists and round counters, and opens the club screen. With no file at that path it
		/// shows an alert instead.
		/// </summary>
		public void LoadGame(string arquivo)
		{
			if(System.IO.File.Exists(arquivo))
			{
				BinaryFormatter bf = new BinaryFormatter ();

				using FileStream fileStream = File.Open(arquivo, FileMode.Open);

				GameData gameData;
				// BinaryFormatter keeps shared references within one graph, so a club held both in
				// equipes and in a saved league or cup list comes back as one object.
				gameData = (GameData)bf.Deserialize(fileStream);
				fileStream.Close ();

				this.gameInfo = gameData.gameInfo;
				this.minhaequipe = gameData.minhaequipe;
				this.equipes = gameData.equipes;
				// The free pools and the buyers' lists hold the loaded clubs, not the new game's.
				goleiros = equipes.Find(e => e.Nome == "SEM EQUIPE #G");
				zagueiros = equipes.Find(e => e.Nome == "SEM EQUIPE #Z");
				laterais = equipes.Find(e => e.Nome == "SEM EQUIPE #L");
				meias = equipes.Find(e => e.Nome == "SEM EQUIPE #M");
				atacantes = equipes.Find(e => e.Nome == "SEM EQUIPE #A");
				// Brasil excludes the pools by name prefix, because they would otherwise pass the
				// pais test. Country lists other than Brasil and Espanha are left as they were.
				Brasil = equipes.FindAll(e => e.pais == (int)Paises.Brasil && !e.Nome.StartsWith("SEM EQUIPE #"));
				Espanha = equipes.FindAll(e => e.pais == (int)Paises.Espanha);
				this.treinado = gameData.treinador;
				LigaDivi1 = new Campeonato(0, "Brasileiro - Serie A", Campeonatos.Liga, 20, gameData.equipesSerieA);
				LigaDivi2 = new Campeonato(1, "Brasileiro - Serie B", Campeonatos.Liga, 20, gameData.equipesSerieB);
				LigaDivi3 = new Campeonato(2, "Brasileiro - Serie C", Campeonatos.Liga, 20, gameData.equipesSerieC);
				LigaDivi4 = new Campeonato(6, "Brasileiro - Serie D", Campeonatos.Liga, 4, gameData.equipesSerieD);
				LigaDivi1.Times = gameData.equipesSerieA;
				// All four leagues take the same saved brasileiroRodada.
				LigaDivi1.Rodada = gameData.brasileiroRodada;
				LigaDivi1.Final = gameData.calendarioSerieA;
				LigaDivi1.AtualizarTabela();

				LigaDivi2.Times = gameData.equipesSerieB;
				LigaDivi2.Rodada = gameData.brasileiroRodada;
				LigaDivi2.Final = gameData.calendarioSerieB;
				LigaDivi2.AtualizarTabela();

				LigaDivi3.Times = gameData.equipesSerieC;
				LigaDivi3.Rodada = gameData.brasileiroRodada;
				LigaDivi3.Final = gameData.calendarioSerieC;
				LigaDivi3.AtualizarTabela();

				LigaDivi4.Times = gameData.equipesSerieD;
				LigaDivi4.Rodada = gameData.brasileiroRodada;
				LigaDivi4.Final = gameData.calendarioSerieD;
				LigaDivi4.AtualizarTabela();

				// SortearCopaPorNome redraws the first round, then each later stage is redrawn
				// once the saved round reaches its threshold. For example, cbdRodada 5 runs
				// Sortear16Avos and SortearOitavas but not SortearQuartasCDB.
				Taça = new Campeonato(3, "Copa do Brasil", Campeonatos.Copa, 64, gameData.equipesCBD);
				Taça.Rodada = gameData.cbdRodada;
				SortearCopaPorNome();
				if(Taça.Rodada >= 2)
					Taça.Sortear16Avos ();
				if(Taça.Rodada >= 4)
					Taça.SortearOitavas();
				if(Taça.Rodada >= 6)
					Taça.SortearQuartasCDB();
				if(Taça.Rodada >= 8)
					Taça.SortearSemiFinalCBD();
				if(Taça.Rodada >= 10)
					Taça.SortearFinalCBD();

				// Built with size 16 from the saved Libertadores clubs. Group fixtures are
				// redrawn, then knockout stages at rounds 6, 8, 10 and 12. Round 9, for instance,
				// draws the quarter-finals and semi-finals only.
				CopaContinental = new Campeonato(4, "Copa Libertadores da América", Campeonatos.Continental, 16, gameData.equipesLibertadores);
				CopaContinental.Rodada = gameData.libertadoresRodada;

				CopaContinental.grupos [0].SortearJogos();
				CopaContinental.grupos [1].SortearJogos();
				CopaContinental.grupos [2].SortearJogos();
				CopaContinental.grupos [3].SortearJogos();
				if(CopaContinental.Rodada >= 6)
					CopaContinental.SortearQuartas(false);
				if(CopaContinental.Rodada >= 8)
					CopaContinental.SortearSemiFinal(false);
				if(CopaContinental.Rodada >= 10)
					CopaContinental.SortearFinal(false);
				if(CopaContinental.Rodada >= 12)
					CopaContinental.Campeao(false);
				// Leaves for the club screen only after every competition is rebuilt.
				Application.LoadLevel("Time1");
			}
			else
			{
				NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Não há nenhum jogo salvo", "Entendi",
					(_buttonPressed) => {

						UnityEngine.Debug.Log("Alert dialog closed");
						UnityEngine.Debug.Log("ButtonPressed="+_buttonPressed);
					});
			}
		}
	}
}
