/*
 * Models a competition as a team list plus fixture lists, and chains nested two-team instances
 * into knockout brackets. RoundRobin pairs the teams into a home-and-away round-robin that fills
 * calendario and final, and SortearJogos is its entry point. Each stage method first sorts the
 * previous stage's tables with its own AtualizarTabela variant. It then reads index 0 of each
 * sorted list as the team that goes through and index 1 as the one that drops out, builds the next
 * stage array, and credits prizes and fan growth. The stage arrays are shared state, so the calls
 * must run in order: the Continental constructor, SortearQuartas, SortearSemiFinal, SortearFinal
 * and Campeao on one path, and Sortear32Avos, Sortear16Avos, SortearOitavas, SortearQuartasCDB,
 * SortearSemiFinalCBD, SortearFinalCBD and DefinirCampeaoCBD on the other. Equipe objects are
 * shared by reference across every stage, so a payment or flag set in one stage is seen in all of
 * them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VoxelBusters.NativePlugins.UI;
using VoxelBusters.NativePlugins;

namespace PelbeRex
{
	/// <summary>
	/// A whole competition, a single group and a single two-team tie are all instances of this
	/// class; stage fields such as grupos and quartas hold child instances, and it is their times
	/// lists that get sorted and read.
	/// </summary>
	public class Campeonato {
			
		//Id
		int id;
		string nome;

		//Informações
		int quantidadeTimes;
		/// <summary>
		/// Kept by reference rather than copied, so the table sorts reorder the caller's list too;
		/// index 0 and 1 mean first and second place only after one of the AtualizarTabela methods
		/// has run.
		/// </summary>
		List<Equipe> times;
		
		//Calendario e atualização
		int rodada;
		int tempo;
		/// <summary>
		/// Filled by RoundRobin with both legs of every pairing; each RoundRobin call replaces it
		/// with a new list.
		/// </summary>
		public List<Calendario> calendario;
		/// <summary>
		/// After RoundRobin this is the same list object as calendario; Sorteio instead fills it
		/// with its own single-leg list.
		/// </summary>
		List<Calendario> final;


		//Controle de rodada
		public Campeonatos campeonatoAtual;

		//Etapas do campeonato Brasileiro
		public Campeonato[] grupos;
		/// <summary>
		/// Knockout rounds; each Sortear method reads one array and replaces the next, and on the
		/// cup path grupos is reused for the 32 opening ties.
		/// </summary>
		public Campeonato[] avos32, avos16, oitavas, quartas, semifinais, finais;
		public Partida terceiro;

		//Adm
		public AdmGeral admgeral;

		/// <summary>
		/// Indices already handed out by PegarProximoTime; Sorteio creates and clears it.
		/// </summary>
		public List<int> sorteados;


		/// <summary>
		/// Every instance, nested ones included, looks up AdmGeral through the object tagged
		/// Administrador, so construction ends in a null reference if no object with that tag is in
		/// the scene.
		/// </summary>
		public Campeonato(int id, string nome, Campeonatos tipo, int quantidadeTimes, List<Equipe> equipes)
		{
			this.id = id;
			this.nome = nome;
			campeonatoAtual = tipo;
			this.quantidadeTimes = quantidadeTimes;
			this.times = equipes;
			admgeral = GameObject.FindGameObjectWithTag ("Administrador").GetComponent<AdmGeral> ();

			// Continental needs at least 16 teams, dealt across four groups: group k takes
			// equipes[k], [k+4], [k+8] and [k+12], so equipes[0] to [3] land one per group, and
			// likewise [4] to [7], and so on.
			if (tipo == Campeonatos.Continental)
			{

				List<Equipe> timesA = new List<Equipe>(4), timesB = new List<Equipe>(4), timesC = new List<Equipe>(4), timesD = new List<Equipe>(4);
				timesA.Add(equipes[0]);
				timesA.Add(equipes[4]);
				timesA.Add(equipes[8]);
				timesA.Add(equipes[12]);

				timesB.Add(equipes[1]);
				timesB.Add(equipes[5]);
				timesB.Add(equipes[9]);
				timesB.Add(equipes[13]);

				timesC.Add(equipes[2]);
				timesC.Add(equipes[6]);
				timesC.Add(equipes[10]);
				timesC.Add(equipes[14]);

				timesD.Add(equipes[3]);
				timesD.Add(equipes[7]);
				timesD.Add(equipes[11]);
				timesD.Add(equipes[15]);

				grupos = new Campeonato[4];
				// Each group is a four-team Liga with ids 10 to 13; its fixtures are drawn at
				// once, so every group schedule exists when the constructor returns.
				grupos[0] = new Campeonato(10, "Grupo A", Campeonatos.Liga, 4, timesA);
				grupos[1] = new Campeonato(11, "Grupo B", Campeonatos.Liga, 4, timesB);
				grupos[2] = new Campeonato(12, "Grupo C", Campeonatos.Liga, 4, timesC);
				grupos[3] = new Campeonato(13, "Grupo D", Campeonatos.Liga, 4, timesD);

				grupos[0].SortearJogos();
				grupos[1].SortearJogos();
				grupos[2].SortearJogos();
				grupos[3].SortearJogos();


			}

			// Created last, so for a Continental instance the outer calendario stays empty while
			// the matches live in the groups.
			calendario = new List<Calendario>();
		}

		/// <summary>
		/// Leaves every field at its default, with times, calendario and admgeral null.
		/// </summary>
		public Campeonato(List<Equipe> equipes)
		{

		}

		public int Tempo
		{
			get
			{
				return tempo;
			}
			set
			{
				tempo = value;
			}
		}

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

		public int QuantidadeTimes
		{
			get
			{
				return quantidadeTimes;
			}
		}

		public string Nome
		{
			get
			{
				return nome;
			}
		}

		/// <summary>
		/// Exposes the list that RoundRobin shares with calendario, or the one Sorteio fills.
		/// </summary>
		public List<Calendario> Final
		{
			get
			{
				return final;
			}
			set
			{
				final = value;
			}
		}

		public List<Equipe> Times
		{
			set
			{
				times = value;
			}
			get
			{
				return times;
			}
		}



		void Awake()
		{

		}

		public void Sorteio()
		{
			// Builds single-leg fixtures into final; the 19-x indexing below ties this to exactly
			// 20 teams.
			final = new List<Calendario> (20 * 12);
			int rodada = 0;
			sorteados = new List<int>(20);
			final.Clear ();
			sorteados.Clear ();
			int numGrupo = 0;

			for (int grupo = 0; grupo < times.Count/2; grupo++) {
				sorteados.Clear();
				rodada = 0;
				for (int j = 0; j < times.Count; j++)
				{
				

					// Each outer pass takes one of the first Count/2 teams and lists its games
					// against the other 19, in rodada order 0 to 18, with numGrupo tagging the
					// pass. For j above grupo the pair is times[grupo] against times[j]; for j
					// below, the mirrored pair times[19-j] against times[19-grupo] is used.
					// Example with grupo 1: j 0 gives times[19] v times[18], then j 2 to 19 give
					// times[1] v times[j]. Ten passes of 19 make 190 entries.
					if (j != grupo)
					{
						if(j > grupo)
						{
							final.Add (new Calendario(rodada, numGrupo, times[grupo], times[j], false));
							rodada++;
						}
						else
						{
							final.Add (new Calendario(rodada, numGrupo, times[19-j], times[19-grupo], false));
							rodada++;
						}

					}

				
				}	
	
				numGrupo++;
			}

			// The local counter above shadows the field, so this is the only line here that
			// touches the field, setting the current round back to 0.
			this.rodada = 0;
		}

		/// <summary>
		/// Picks an index from 0 to 19 that differs from index and is not yet in sorteados, and
		/// records it there. Unity's integer Random.Range excludes its maximum, so the first draw
		/// is 0 to 18; only the scan below can reach 19.
		/// </summary>
		public int PegarProximoTime(int index)
		{
			int sorteado = UnityEngine.Random.Range (0, 19);

			while (sorteado == index) {
				sorteado = UnityEngine.Random.Range(0, 19);
			}

			int passos = 0;
			
			// Scans upward from the draw until it finds a free index other than index. Example:
			// index 3, draw 5, sorteados {5, 6}: 5 and 6 are taken, so 7 is returned and added.
			while(sorteados.Contains(sorteado) || sorteado == index)
			{
				sorteado += 1;
				passos++;
				// Reaching 20 wraps to 0, so the scan also reaches the indices below the first draw.
				if(sorteado == 20)
				{
					sorteado = 0;
				}

				// After 50 steps, more than two passes over all 20 indices, the loop stops and
				// returns the current value even if it is taken; a taken value is not added a
				// second time.
				if(passos > 50)
				{
					break;
				}

			}
			if(!sorteados.Contains(sorteado))
			{
				sorteados.Add (sorteado);
			}
			return sorteado;
		}

		/// <summary>
		/// Every stage method schedules its ties through here, which means two-leg RoundRobin
		/// fixtures.
		/// </summary>
		public void SortearJogos() {

			RoundRobin();
			
		}

		/// <summary>
		/// Acts on scene objects rather than on this instance: each object tagged Partidas has its
		/// Partida round advanced and is then reset.
		/// </summary>
		public void ProximaRodada()
		{
			GameObject[] partidas = GameObject.FindGameObjectsWithTag("Partidas");
			foreach(GameObject j in partidas)
			{
				j.GetComponent<Partida>().rodada++;
				j.GetComponent<Partida>().Resetar();
			}
		}

		/// <summary>
		/// Needs finais from SortearFinal, and sorts the final tie by the Libertadores final stats
		/// so that index 0 is the champion. Only when pagamento is true, the champion gets
		/// 30,000,000 and the mundial flag, the runner-up gets 20,000,000, and both fan counts grow
		/// by torcida/100*4. The division comes first, so with integer counts 12,345 gives 123*4 =
		/// 492.
		/// </summary>
		public void Campeao(bool pagamento)
		{

		    finais[0].AtualizarTabelaLibertadoresCampeao();

			if (pagamento == true) {
				finais [0].Times [0].saldoDisponivel += 30000000;
				finais [0].Times [0].mundial = true;
				finais [0].Times [1].saldoDisponivel += 20000000;
				finais[0].times[0].torcida += (finais[0].times[0].torcida/100)*4;
				finais[0].times[1].torcida += (finais[0].times[1].torcida/100)*4;
			}

	    }

		public void CampeaoMundial()
		{

		}

		public void SortearFinalMundial()
		{

		}

		public void SortearSemiFinalMundial (List<Equipe> eqFinal1, List<Equipe> eqFinal2) {
		
		}

		/// <summary>
		/// Needs semifinais from SortearSemiFinal. Each semi is sorted by its Libertadores semi
		/// stats; both winners go to finais[0] and both losers to finais[1], the third-place tie.
		/// The losers get 15,000,000 and torcida/100*3 more fans only when pagamento is true, and
		/// only after the ties are built.
		/// </summary>
		public void SortearFinal(bool pagamento)
		{

			// Sorts this instance's own list by league stats; the semi ties are sorted separately
			// below.
			AtualizarTabela ();

			
			semifinais [0].AtualizarTabelaLibertadoresSemi ();
			semifinais [1].AtualizarTabelaLibertadoresSemi ();

			List<Equipe> finalistas = new List<Equipe> ();
			finalistas.Add(semifinais [0].Times [0]);
			finalistas.Add(semifinais [1].Times [0]);

			finais = new Campeonato[2];
			finais[0] = new Campeonato(121, "Finais 1", Campeonatos.Liga, 2, finalistas);
			finais [0].SortearJogos ();

			List<Equipe> disputaTerceiro = new List<Equipe> ();
			disputaTerceiro.Add(semifinais [0].Times [1]);
			disputaTerceiro.Add(semifinais [1].Times [1]);
			finais[1] = new Campeonato(121, "Finais 1", Campeonatos.Liga, 2, disputaTerceiro);
			finais [1].SortearJogos ();

			if (pagamento == true) {
				for (int i = 0; i < 2; i++) {
					semifinais [i].Times [1].saldoDisponivel += 15000000;
					semifinais[i].times[1].torcida += (semifinais[i].times[1].torcida/100)*3;
				}
			}

		}

		/// <summary>
		/// Needs quartas from SortearQuartas. The winners of quarters 0 and 1 meet in semi 0 and
		/// those of 2 and 3 in semi 1, each as a two-leg tie. With pagamento, each quarter loser
		/// gets 10,000,000 and torcida/100*2 more fans.
		/// </summary>
		public void SortearSemiFinal(bool pagamento)
		{

			semifinais = new Campeonato[2];

			for (int i = 0; i <= 3; i++) {
				quartas [i].AtualizarTabelaLibertadoresQuartas(); 
			}


			List<Equipe> confronto;

			for (int i = 0; i <= 1; i++) {
				confronto = new List<Equipe>();
				confronto.Add(quartas[i*2].Times[0]);
				confronto.Add(quartas[1+(i*2)].Times[0]);
				semifinais[i] = new Campeonato(120+i, "Oitavas de final "+i, Campeonatos.Liga, 2, confronto);
				semifinais[i].SortearJogos();
			}

			if (pagamento == true) {
				for (int i = 0; i < 4; i++) {
					quartas [i].Times [1].saldoDisponivel += 10000000;
					quartas[i].times[1].torcida += (quartas[i].times[1].torcida/100)*2;
				}
			}


		}

		/// <summary>
		/// Needs the four groups built by the Continental constructor. After each group is sorted,
		/// quarter i pairs the winner of group i with the runner-up of group 3-i: A1 v D2, B1 v C2,
		/// C1 v B2, D1 v A2. With pagamento, places three and four of every group get 5,000,000 and
		/// torcida/100 more fans.
		/// </summary>
		public void SortearQuartas(bool pagamento)
		{

			quartas = new Campeonato[4];

			for (int i = 0; i <= 3; i++) {
				grupos [i].AtualizarTabelaLibertadoresGrupo ();
			}


			List<Equipe> confronto;
			
			for (int i = 0; i <= 3; i++) {
				confronto = new List<Equipe>();
				confronto.Add(grupos[i].Times[0]);
				confronto.Add(grupos[3-i].Times[1]);
				quartas[i] = new Campeonato(120+i, "Oitavas de final "+i, Campeonatos.Liga, 2, confronto);
				quartas[i].SortearJogos();
			}

			if (pagamento == true) {
				for (int i = 0; i < 4; i++) {
					for(int j = 2; j < 4; j++)
					{ 
						grupos [i].Times [j].saldoDisponivel += 5000000;
						grupos[i].times[j].torcida += grupos[i].times[j].torcida/100;
					}
				}
			}


		}

		/// <summary>
		/// Needs finais from SortearFinalCBD and sorts the final by its CBD1 stats, so index 0 is
		/// the winner. Payment here does not depend on any flag: the winner gets 15,000,000 and the
		/// mundial flag, the runner-up gets 10,000,000, and both get torcida/100*3 more fans.
		/// </summary>
		public void DefinirCampeaoCBD()
		{

			finais[0].AtualizarTabelaCDBFinal(); 
			finais [0].Times [0].saldoDisponivel += 15000000;
			finais [0].Times [0].mundial = true;
			finais [0].Times [1].saldoDisponivel += 10000000;
			finais[0].times[0].torcida += (finais[0].times[0].torcida/100)*3;
			finais[0].times[1].torcida += (finais[0].times[1].torcida/100)*3;

			// The native alert shows only when the player's team is one of the two finalists and
			// gameInfo.deFerias is false; its text differs for winner and runner-up and quotes the
			// amounts credited above.
			if (finais[0].times[0] == admgeral.Minhaequipe || finais[0].times[1] == admgeral.Minhaequipe) {
				if(!admgeral.gameInfo.deFerias)
				{
					if (finais [0].times [0] == admgeral.Minhaequipe) {

						// The completion callback only logs the button that was pressed; closing
						// the dialog changes no state.
						VoxelBusters.NativePlugins.UI.AlertDialogCompletion aoFechar = delegate(string _buttonPressed) {

							Debug.Log("Alert dialog closed");
							Debug.Log ("ButtonPressed="+_buttonPressed);
						};


					    NPBinding.UI.ShowAlertDialogWithSingleButton(admgeral.Taça.nome, "Parabens! Você foi o vendedor dessa edição da Taça. Você acaba de receber $15.000.000,00 e uma vaga na Copa Continental", "OK", aoFechar);
				    }

			    	else{
						VoxelBusters.NativePlugins.UI.AlertDialogCompletion aoFechar = delegate(string _buttonPressed) {
						
							Debug.Log("Alert dialog closed");
							Debug.Log ("ButtonPressed="+_buttonPressed);
						};

						NPBinding.UI.ShowAlertDialogWithSingleButton(admgeral.Taça.nome, "Parabens! Você terminou em segundo essa edição da Taça. Você acaba de receber $10.000.000,00", "OK", aoFechar);
			    	}
				}
		    }




	    }

		/// <summary>
		/// Needs semifinais from SortearSemiFinalCBD. After each semi is sorted by CBD2 stats, its
		/// loser has copa cleared and gains torcida/100*2 fans. The winners form finais[0] and the
		/// losers form finais[1]; each one-pass loop builds one tie, with id 120 or 121. Both
		/// losers are then paid 10,000,000.
		/// </summary>
		public void SortearFinalCBD()
		{

			finais = new Campeonato[2];

			for (int i = 0; i <= 1; i++) {
				semifinais [i].AtualizarTabelaCDBSemi ();
				semifinais [i].Times [1].copa = false;
				semifinais[i].times[1].torcida += (semifinais[i].times[1].torcida/100)*2;

			}

			List<Equipe> confronto;
			
			
			for (int i = 0; i <= 0; i++) {
				
				confronto = new List<Equipe>();
				confronto.Add(semifinais[0].Times[0]);
				confronto.Add(semifinais[1].Times[0]);
				finais[i] = new Campeonato(120+i, "Final "+i, Campeonatos.Liga, 2, confronto);
				finais[i].SortearJogos();
			}

			
			for (int i = 1; i <= 1; i++) {
				
				confronto = new List<Equipe>();
				confronto.Add(semifinais[0].Times[1]);
				confronto.Add(semifinais[1].Times[1]);
				finais[i] = new Campeonato(120+i, "Final "+i, Campeonatos.Liga, 2, confronto);
				finais[i].SortearJogos();	

			}

			for (int i = 0; i < 2; i++) {
				semifinais[i].Times[1].saldoDisponivel += 10000000;
			}

		}

		/// <summary>
		/// Needs quartas from SortearQuartasCDB. Each quarter is sorted by CBD4 stats, and its
		/// loser has copa cleared, gains torcida/100*2 fans and is paid 5,000,000. The winners of
		/// quarters 0 and 1 form semi 0, and those of 2 and 3 form semi 1.
		/// </summary>
		public void SortearSemiFinalCBD()
		{

			semifinais = new Campeonato[2];

			for (int i = 0; i <= 3; i++) {
				quartas[i].AtualizarTabelaCDBQuartas(); 
				quartas[i].Times [1].copa = false;
				quartas[i].times[1].torcida += (quartas[i].times[1].torcida/100)*2;
			}


			List<Equipe> confronto;
			
			for (int i = 0; i <= 1; i++) {
				confronto = new List<Equipe>();
				confronto.Add(quartas[i*2].Times[0]);
				confronto.Add(quartas[(i*2)+1].Times[0]);
				semifinais[i] = new Campeonato(120+i, "Semi final "+i, Campeonatos.Liga, 2, confronto);
				semifinais[i].SortearJogos();
			}

			for (int i = 0; i < 4; i++) {
				quartas[i].Times[1].saldoDisponivel += 5000000;
			}

		}

		/// <summary>
		/// Needs oitavas from SortearOitavas. Each of the eight ties is sorted by CBD8 stats; its
		/// loser has copa cleared, gains torcida/100 fans and is credited twice, 1,000,000 in the
		/// first loop and 2,500,000 in the last, 3,500,000 in all. The winners of adjacent ties 2i
		/// and 2i+1 form quarter i.
		/// </summary>
		public void SortearQuartasCDB()
		{
			
			quartas = new Campeonato[4];

			for (int i = 0; i <= 7; i++) {
				oitavas[i].AtualizarTabelaCDBOitavas(); 
				oitavas [i].Times [1].copa = false;
				oitavas [i].Times [1].saldoDisponivel += 1000000;
				oitavas[i].times[1].torcida += (oitavas[i].times[1].torcida/100);

			}



			List<Equipe> confronto;
			
			for (int i = 0; i <= 3; i++) {
				confronto = new List<Equipe>();
				confronto.Add(oitavas[i*2].Times[0]);
				confronto.Add(oitavas[(i*2)+1].Times[0]);
				quartas[i] = new Campeonato(120+i, "Quartas de final "+i, Campeonatos.Liga, 2, confronto);
				quartas[i].SortearJogos();

			}

			for (int i = 0; i < 8; i++) {
				oitavas[i].Times[1].saldoDisponivel += 2500000;
			}

		}
		
		/// <summary>
		/// Needs avos16 from Sortear16Avos. Each of the 16 ties is sorted by CBD16 stats, and its
		/// loser has copa cleared, gains torcida/100 fans and gets 1,250,000. The winners of ties
		/// 2i and 2i+1 form oitavas[i], so the winners of ties 0 and 1 meet in oitavas[0].
		/// </summary>
		public void SortearOitavas()
		{
			

			oitavas = new Campeonato[8];
			
			for (int i = 0; i <= 15; i++) {
				avos16[i].AtualizarTabelaCDB16Avos(); 
				avos16 [i].Times [1].copa = false;
				avos16[i].times[1].torcida += (avos16[i].times[1].torcida/100);
			}


			List<Equipe> confronto;
			
			for (int i = 0; i <= 7; i++) {
				confronto = new List<Equipe>();
				confronto.Add(avos16[i*2].Times[0]);
				confronto.Add(avos16[(i*2)+1].Times[0]);
				oitavas[i] = new Campeonato(120+i, "Oitavas de final "+i, Campeonatos.Liga, 2, confronto);
				oitavas[i].SortearJogos();
			}

			for (int i = 0; i < 16; i++) {
				avos16[i].Times[1].saldoDisponivel += 1250000;
			}

		}

		/// <summary>
		/// Needs the 32 ties from Sortear32Avos, which replaces grupos. Each tie is sorted by CBD32
		/// stats, and its loser has copa cleared and gets 125,000, with no change to fans. The
		/// winners of ties 2i and 2i+1 form avos16[i].
		/// </summary>
		public void Sortear16Avos()
		{

			avos16 = new Campeonato[16];
			
			for (int i = 0; i <= 31; i++) {
				grupos[i].AtualizarTabelaCDB32Avos(); 
				grupos[i].Times [1].copa = false;
				grupos[i].Times [1].saldoDisponivel += 125000;
			}

			List<Equipe> confronto;
			
			for (int i = 0; i <= 15; i++) {
				confronto = new List<Equipe>();
				confronto.Add(grupos[i*2].Times[0]);
				confronto.Add(grupos[(i*2)+1].Times[0]);
				avos16[i] = new Campeonato(120+i, "16 avos de final "+i, Campeonatos.Liga, 2, confronto);
				avos16[i].SortearJogos();
			}
		}

		/// <summary>
		/// Builds 32 two-team ties with ids 200 to 231 from four division lists, which must hold at
		/// least 20, 20, 20 and 4 teams. Ties 0 to 3 set serieA[i] against serieD[i]; ties 4 to 19
		/// set serieA[i] against serieC 0 to 15; ties 20 to 23 set serieB 0 to 3 against serieC 16
		/// to 19; ties 24 to 31 set serieB 4 to 11 against serieB 12 to 19. Example: tie 24 pairs
		/// serieB[4] with serieB[12].
		/// </summary>
		public void Sortear32Avos(List<Equipe>serieA, List<Equipe>serieB, List<Equipe>serieC, List<Equipe>serieD)
		{
		
			grupos = new Campeonato[32];

			for (int i = 0; i < 4; i++) {
			
				List<Equipe> timesGrupos = new List<Equipe> ();

				Equipe timeA = serieA [i];
				Equipe timeB = serieD [i];

				timesGrupos.Add (timeA);
				timesGrupos.Add (timeB);

				grupos [i] = new Campeonato (200 + i, "Copa do Brasil #" + i, Campeonatos.Liga, 2, timesGrupos);


				grupos [i].final = new List<Calendario> ();
				grupos[i].final.Add(new Calendario(0, i, timeA, timeB, false));

				grupos[i].SortearJogos();

			}

			for (int i = 4; i < 20; i++) {

				List<Equipe> timesGrupos = new List<Equipe> ();
				
				Equipe timeA = serieA [i];
				Equipe timeB = serieC [i - 4];
				
				timesGrupos.Add (timeA);
				timesGrupos.Add (timeB);
				
				grupos [i] = new Campeonato (200 + i, "Copa do Brasil #" + i, Campeonatos.Liga, 2, timesGrupos);
				
				grupos [i].final = new List<Calendario> ();
				grupos[i].final.Add(new Calendario(0, i, timeA, timeB, false));
				
				grupos[i].SortearJogos();

			}

			for (int i = 20; i < 24; i++) {

				List<Equipe> timesGrupos = new List<Equipe> ();
				
				Equipe timeA = serieB [i - 20];
				Equipe timeB = serieC [i - 4];

				timesGrupos.Add (timeA);
				timesGrupos.Add (timeB);
				
				grupos [i] = new Campeonato (200 + i, "Copa do Brasil #" + i, Campeonatos.Liga, 2, timesGrupos);
				
				grupos [i].final = new List<Calendario> ();
				grupos[i].final.Add(new Calendario(0, i, timeA, timeB, false));
				
				grupos[i].SortearJogos();

			}

			for (int i = 24; i < 32; i++) {

				List<Equipe> timesGrupos = new List<Equipe> ();
				
				Equipe timeA = serieB [i - 20];
				Equipe timeB = serieB [i - (32-20)];

				
				timesGrupos.Add (timeA);
				timesGrupos.Add (timeB);
				
				grupos [i] = new Campeonato (200 + i, "Copa do Brasil #" + i, Campeonatos.Liga, 2, timesGrupos);
				
				grupos [i].final = new List<Calendario> ();
				grupos[i].final.Add(new Calendario(0, i, timeA, timeB, false));

				grupos[i].SortearJogos();

			}

		}

		//METODOS DE ATUALIZACAO DE TABELA
		
		public void AtualizarTabela()
		{
			// Sorts in place, best first: points, then wins, goal difference and goals, all
			// descending, then name in reverse order because x and y are swapped in that last
			// comparison as well. Example: two teams level on every number and named B and A end
			// up with B first.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosBrasileirao.CompareTo(x.pontosBrasileirao);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasBrasileirao.CompareTo(x.vitoriasBrasileirao);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsBrasileirao.CompareTo(x.saldoGolsBrasileirao);
				if(comparisonResult == 0)
					comparisonResult = y.golsBrasileirao.CompareTo(x.golsBrasileirao);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaCDB32Avos()
		{
			// Same shape on the CBD32 fields; the ranking that results is points, goal difference,
			// goals, then reverse name, with no wins key.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosCBD32.CompareTo(x.pontosCBD32);
				if(comparisonResult == 0)
					comparisonResult = y.pontosCBD32.CompareTo(x.pontosCBD32);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsCBD32.CompareTo(x.saldoGolsCBD32);
				if(comparisonResult == 0)
					comparisonResult = y.golsCBD32.CompareTo(x.golsCBD32);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaCDB16Avos()
		{
			// Same ranking as AtualizarTabelaCDB32Avos, on the CBD16 fields.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosCBD16.CompareTo(x.pontosCBD16);
				if(comparisonResult == 0)
					comparisonResult = y.pontosCBD16.CompareTo(x.pontosCBD16);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsCBD16.CompareTo(x.saldoGolsCBD16);
				if(comparisonResult == 0)
					comparisonResult = y.golsCBD16.CompareTo(x.golsCBD16);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaCDBOitavas()
		{
			// Same ranking as AtualizarTabelaCDB32Avos, on the CBD8 fields.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosCBD8.CompareTo(x.pontosCBD8);
				if(comparisonResult == 0)
					comparisonResult = y.pontosCBD8.CompareTo(x.pontosCBD8);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsCBD8.CompareTo(x.saldoGolsCBD8);
				if(comparisonResult == 0)
					comparisonResult = y.golsCBD8.CompareTo(x.golsCBD8);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaCDBQuartas()
		{
			// Same ranking as AtualizarTabelaCDB32Avos, on the CBD4 fields.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosCBD4.CompareTo(x.pontosCBD4);
				if(comparisonResult == 0)
					comparisonResult = y.pontosCBD4.CompareTo(x.pontosCBD4);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsCBD4.CompareTo(x.saldoGolsCBD4);
				if(comparisonResult == 0)
					comparisonResult = y.golsCBD4.CompareTo(x.golsCBD4);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaCDBSemi()
		{
			// Same ranking as AtualizarTabelaCDB32Avos, on the CBD2 fields.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosCBD2.CompareTo(x.pontosCBD2);
				if(comparisonResult == 0)
					comparisonResult = y.pontosCBD2.CompareTo(x.pontosCBD2);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsCBD2.CompareTo(x.saldoGolsCBD2);
				if(comparisonResult == 0)
					comparisonResult = y.golsCBD2.CompareTo(x.golsCBD2);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}
		
		public void AtualizarTabelaCDBFinal()
		{
			// Same ranking as AtualizarTabelaCDB32Avos, on the CBD1 fields; DefinirCampeaoCBD
			// reads its top two.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosCBD1.CompareTo(x.pontosCBD1);
				if(comparisonResult == 0)
					comparisonResult = y.pontosCBD1.CompareTo(x.pontosCBD1);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsCBD1.CompareTo(x.saldoGolsCBD1);
				if(comparisonResult == 0)
					comparisonResult = y.golsCBD1.CompareTo(x.golsCBD1);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaLibertadoresGrupo()
		{
			// Four-key ranking like AtualizarTabela, on the group-stage fields; SortearQuartas
			// reads places one to four from it.
			times.Sort((Equipe x, Equipe y) => 
			           {

				int comparisonResult = y.pontosLibertadoresGrupo.CompareTo(x.pontosLibertadoresGrupo);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasLibertadoresGrupo.CompareTo(x.vitoriasLibertadoresGrupo);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsLibertadoresGrupo.CompareTo(x.saldoGolsLibertadoresGrupo);
				if(comparisonResult == 0)
					comparisonResult = y.golsLibertadoresGrupo.CompareTo(x.golsLibertadoresGrupo);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaLibertadoresQuartas()
		{
			// Ranking on the quarter-final fields; SortearSemiFinal takes index 0 as the winner.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosLibertadoresQuartas.CompareTo(x.pontosLibertadoresQuartas);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasLibertadoresQuartas.CompareTo(x.vitoriasLibertadoresQuartas);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsLibertadoresQuartas.CompareTo(x.saldoGolsLibertadoresQuartas);
				if(comparisonResult == 0)
					comparisonResult = y.golsLibertadoresQuartas.CompareTo(x.golsLibertadoresQuartas);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaLibertadoresSemi()
		{
			// Ranking on the semi-final fields; SortearFinal reads both index 0 and index 1.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosLibertadoresSemi.CompareTo(x.pontosLibertadoresSemi);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasLibertadoresSemi.CompareTo(x.vitoriasLibertadoresSemi);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsLibertadoresSemi.CompareTo(x.saldoGolsLibertadoresSemi);
				if(comparisonResult == 0)
					comparisonResult = y.golsLibertadoresSemi.CompareTo(x.golsLibertadoresSemi);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaLibertadoresFinal()
		{
			// Ranking on the final fields; AtualizarTabelaLibertadoresCampeao uses the same keys
			// and is the one Campeao calls.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosLibertadoresFinal.CompareTo(x.pontosLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasLibertadoresFinal.CompareTo(x.vitoriasLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsLibertadoresFinal.CompareTo(x.saldoGolsLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.golsLibertadoresFinal.CompareTo(x.golsLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaLibertadores3Lugar()
		{
			// Ranking on the third-place fields; AtualizarTabelaLibertadoresTerceiro uses the same
			// keys.
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosLibertadores3Lugar.CompareTo(x.pontosLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasLibertadores3Lugar.CompareTo(x.vitoriasLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsLibertadores3Lugar.CompareTo(x.saldoGolsLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.golsLibertadores3Lugar.CompareTo(x.golsLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}
		public void AtualizarTabelaLibertadoresCampeao()
		{
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosLibertadoresFinal.CompareTo(x.pontosLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasLibertadoresFinal.CompareTo(x.vitoriasLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsLibertadoresFinal.CompareTo(x.saldoGolsLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.golsLibertadoresFinal.CompareTo(x.golsLibertadoresFinal);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}

		public void AtualizarTabelaLibertadoresTerceiro()
		{
			times.Sort((Equipe x, Equipe y) => 
			           {
				
				int comparisonResult = y.pontosLibertadores3Lugar.CompareTo(x.pontosLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.vitoriasLibertadores3Lugar.CompareTo(x.vitoriasLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.saldoGolsLibertadores3Lugar.CompareTo(x.saldoGolsLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.golsLibertadores3Lugar.CompareTo(x.golsLibertadores3Lugar);
				if(comparisonResult == 0)
					comparisonResult = y.Nome.CompareTo(x.Nome);

				return comparisonResult;
			});
				
		}


		public void AtualizarTabelaNome()
		{
			// Ascending alphabetical order, unlike the reverse-name tie-break in the stat
			// rankings.
			times.Sort((x, y) => x.Nome.CompareTo(y.Nome));
		}


        /// <summary>
        /// Circle-method double round-robin: n teams play n-1 rounds of n/2 games, and each pairing
        /// gets a second leg in round turn + n-1 with sides swapped, so the list holds n(n-1)
        /// entries. n must be even: with 3 teams the third lands at away[1] in a one-slot array and
        /// throws. A two-team tie gives one leg in round 0 and one in round 1.
        /// </summary>
        public void RoundRobin()
        {
            // A new draw starts a new list, so drawing again does not add the fixtures twice.
            calendario = new List<Calendario>();
            int numberTeams = times.Count - 1;
	        int awayGames = times.Count / 2;
                
			int game = 0;
			int turn = 0;

                
            // assign teams to home and away lists

                
            Equipe[] home = new Equipe[awayGames];
            Equipe[] away = new Equipe[awayGames];

			// The first half of times fills home in order; the second half fills away back to
			// front, since numberTeams - game runs from n/2-1 down to 0. Example with t0 to t3:
			// home is [t0, t1] and away is [t3, t2], so round 0 is t0 v t3 and t1 v t2.
			foreach(Equipe j in times)
			{
			
				if(game < awayGames)
				{
				    home[game] = j;
					game++;
				}else
				{

			        away[numberTeams - game] = j;
					game++;
				}

			}

			// pair teams for each round

			game = 0;

			for (int round = 0; round < numberTeams; round++) 
				{
					// pair up the teams, each pairing once
					{
						for(int gameInRound = 0;  gameInRound < awayGames; gameInRound++) 
						{
								// Rounds alternate which side hosts the first leg; since home[0]
								// never rotates, it hosts the first leg only in even rounds.
								if(round%2 == 0)
								{
									calendario.Add(new Calendario(turn, game, home[gameInRound], away[gameInRound], false));
									calendario.Add (new Calendario(turn+numberTeams, game, away[gameInRound], home[gameInRound], false));

								}
								else
								{
									calendario.Add(new Calendario(turn, game, away[gameInRound], home[gameInRound], false));
									calendario.Add (new Calendario(turn+numberTeams, game, home[gameInRound], away[gameInRound], false));

								}
							
							game++;
							
						}

					}
					
					// rotate the teams
					Equipe nextUp;

					// Rotation keeps home[0] fixed: away moves one place toward index 0 and takes
					// the last home team at its end, while home moves one place toward its end and
					// takes the old away[0] at index 1. Continuing t0 to t3, home becomes [t0, t3]
					// and away [t2, t1], giving t2 v t0 and t1 v t3, then t0 v t1 and t2 v t3.
					nextUp = away[0];
					Equipe shiftOff = home[awayGames -1];

					for(int shiftDown = 0; shiftDown <= awayGames -2; shiftDown++)
					{
						away[shiftDown] = away[shiftDown+1];

						if(shiftDown == awayGames -2)
						{
							away[awayGames -1] = shiftOff;

						}
					}

					for(int shiftUp = awayGames-1; shiftUp >=1; shiftUp--)
					{
						home[shiftUp] = home[shiftUp-1];

						if(shiftUp == 1)
						{
							home[1] = nextUp;

						}
					}
					
					
					// Match numbers restart each round, so each Calendario receives a slot from 0
					// to n/2-1.
					game = 0;

					

					turn++;

				}

			// final becomes the same list object as calendario, so an entry added to one shows in
			// the other.
			final = calendario;

        }


		public void Resetar()
		{
			// Only switches Unity to the scene named Campe1; no field of this instance is changed.
			Application.LoadLevel("Campe1");
		}

	}
}
