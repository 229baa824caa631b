/*
 * Holds one match between a home team and an away team: score, clock, ball position and
 * possession. The constructor places the first eleven starters of each side on Jogador's grid,
 * with the home team in rows 0 to 5 and the away team in rows 6 to 11. Each goal method adds one
 * to a score, puts the ball back at 5 and flips possession.
 */
using UnityEngine;

namespace PelbeRex{
	public class Jogo{

		private int posBola;
		private bool posse;
		private int gols1;
		private int gols2;
		private int tempo;

		private Equipe timeCasa;
		private Equipe timeFora;
	
		/// <summary>
		/// Each team's Titulares must have at least eleven entries. The code writes the field and
		/// the property alike, but both hold a grid index, because the property setter only casts.
		/// </summary>
		public Jogo(Equipe casa, Equipe fora){

			this.timeCasa = casa;
			this.timeFora = fora;

			this.timeCasa.Titulares [0].campoPosLargura = 3;	
			this.timeCasa.Titulares [0].CampoPosAltura = 0;

			// Away rows mirror home rows as 11 minus the home row: the home keeper in row 0 faces
			// the away keeper in row 11.
			this.timeFora.Titulares [0].campoPosLargura = 3;	
			this.timeFora.Titulares [0].CampoPosAltura = 11;

			this.timeCasa.Titulares [1].campoPosLargura = 2;	
			this.timeCasa.Titulares [1].CampoPosAltura = 1;  

			this.timeCasa.Titulares [2].campoPosLargura = 4;	
			this.timeCasa.Titulares [2].CampoPosAltura = 1; 

			this.timeFora.Titulares [1].campoPosLargura = 2;	
			this.timeFora.Titulares [1].CampoPosAltura = 10;  

			this.timeFora.Titulares [2].campoPosLargura = 4;	
			this.timeFora.Titulares [2].CampoPosAltura = 10; 

			this.timeCasa.Titulares [3].campoPosLargura = 0;	
			this.timeCasa.Titulares [3].CampoPosAltura = 1; 

			this.timeCasa.Titulares [4].campoPosLargura = 6;	
			this.timeCasa.Titulares [4].CampoPosAltura = 1; 
	

			this.timeFora.Titulares [3].campoPosLargura = 0;	
			this.timeFora.Titulares [3].CampoPosAltura = 10; 

			this.timeFora.Titulares [4].campoPosLargura = 6;	
			this.timeFora.Titulares [4].CampoPosAltura = 10; 

			this.timeCasa.Titulares [5].campoPosLargura = 3;	
			this.timeCasa.Titulares [5].CampoPosAltura = 2; 

			this.timeFora.Titulares [5].campoPosLargura = 3;	
			this.timeFora.Titulares [5].CampoPosAltura = 9; 

			this.timeCasa.Titulares [6].campoPosLargura = 1;	
			this.timeCasa.Titulares [6].CampoPosAltura = 3; 

			this.timeCasa.Titulares [7].campoPosLargura = 5;	
			this.timeCasa.Titulares [7].CampoPosAltura = 3; 
	
			// Columns break the mirror here: home slots 6 and 7 are in columns 1 and 5, while the
			// away slots are in columns 2 and 4.
			this.timeFora.Titulares [6].campoPosLargura = 2;	
			this.timeFora.Titulares [6].CampoPosAltura = 8; 

			this.timeFora.Titulares [7].campoPosLargura = 4;	
			this.timeFora.Titulares [7].CampoPosAltura = 8; 

			this.timeCasa.Titulares [8].campoPosLargura = 3;	
			this.timeCasa.Titulares [8].CampoPosAltura = 4; 

			this.timeFora.Titulares [8].campoPosLargura = 3;	
			this.timeFora.Titulares [8].CampoPosAltura = 7; 

			this.timeCasa.Titulares [9].campoPosLargura = 2;	
			this.timeCasa.Titulares [9].CampoPosAltura = 5; 

			this.timeCasa.Titulares [10].campoPosLargura = 4;	
			this.timeCasa.Titulares [10].CampoPosAltura = 5; 

			this.timeFora.Titulares [9].campoPosLargura = 2;	
			this.timeFora.Titulares [9].CampoPosAltura = 6; 

			this.timeFora.Titulares [10].campoPosLargura = 4;	
			this.timeFora.Titulares [10].CampoPosAltura = 6;
		}

		public Equipe TimeCasa{
			get {return timeCasa;}
			set {timeCasa = value;}
		}

		public Equipe TimeFora{
			get {return timeFora;}
			set {timeFora = value;}
		}


		public int Tempo{
			get {return tempo;}
			set {tempo = value;}
		}

		public int Gols2{
			get {return gols2;}
			set {gols2 = value;}
		}

		public int Gols1{
			get {return gols1;}
			set {gols1 = value;}
		}

		public bool Posse {
			get {return posse;}
			set {posse = value;}
		}

		public int PosBola {
			get {return posBola;}
			set {posBola = value;}
		}

		/// <summary>
		/// Gols1 counts home goals and Gols2 counts away goals; both methods toggle Posse rather
		/// than assigning it to a side.
		/// </summary>
		public void GolTimeCasa(){
			Gols1 += 1;
			PosBola = 5;
			Posse = !Posse;
		}

		public void GolTimeFora(){
			Gols2 += 1;
			PosBola = 5;
			Posse = !Posse;
		}

	}
}
