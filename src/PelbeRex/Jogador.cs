/*
 * Models one footballer: name, position, strength, wage, lineup rank and a grid slot that is
 * turned into field coordinates. Each axis stores an integer index, and the two double properties
 * look it up in fixed tables of offsets. Up changes strength one point at a time by keeping a
 * running tally of results until it reaches a target based on the current strength, in either
 * direction. The constructors that take a rank reduce the given strength by two for each step
 * below starter.
 */
using UnityEngine;

namespace PelbeRex
{
	[System.Serializable]
	public class Jogador {

		public enum JogadorStatus {JogoLimpo = 2, Conservador = 1, Normal = 0, Fraco = 3, Estressado = 4};
		public enum JogadorEstrela {Nada = 0, Muralha = 1, Raça = 2, Cabeceio = 3, Corredor = 4, Passe = 5, Dominio = 6, Craque = 7, Habilidoso = 8, Incansável = 9, Drible = 10, BolaParada = 11, Artilheiro = 12};
		/// <summary>
		/// Row coordinates for indices 0 to 11, evenly spaced 45.5 apart from -250 to 250.
		/// </summary>
		private const double cAltura1 = -250; 
		private const double cAltura2 = -204.5; 
		private const double cAltura3 = -159; 
		private const double cAltura4 = -113.5; 
		private const double cAltura5 = -68; 
		private const double cAltura6 = -22.5; 
		private const double cAltura7 = 23; 
		private const double cAltura8 = 68.5; 
		private const double cAltura9 = 114; 
		private const double cAltura10 = 159.5; 
		private const double cAltura11 = 205; 
		private const double cAltura12 = 250; 

		/// <summary>
		/// Column coordinates for indices 0 to 6, falling from -73.5 to -337.5 in alternating steps
		/// of 43.5 and 44.5.
		/// </summary>
		private const double cLargura1 = -73.5; 
		private const double cLargura2 = -117;
		private const double cLargura3 = -161.5;
		private const double cLargura4 = -205; 
		private const double cLargura5 = -249.5; 
		private const double cLargura6 = -293; 
		private const double cLargura7 = -337.5; 

		private string nome;
		public enum Posicao {Goleiro, Zagueiro, Lateral, Meia, Atacante};
		public Jogador.Posicao posicao;
		private int forca;
		private int salario;
		public int preco;
		/// <summary>
		/// Numbering starts at 1, so reserva is 2 and naoInteressa is 5; the constructors compute
		/// with these values.
		/// </summary>
		public enum Titularidade {titular = 1, reserva, segundoReserva, terceiroReserva, naoInteressa};
		public Jogador.Titularidade titularAtual;
		public JogadorStatus jogStatus;
		public int estrela;

		public int campoPosLargura;
		private int campoPosAltura;
		public bool aVenda;
		public int upAlvo;
		public int upAtual;

		/// <summary>
		/// The getter returns a coordinate and the setter takes an index: assigning 3 stores 3, and
		/// reading back gives -205. Indices outside 0 to 6 read as 0.
		/// </summary>
		public double CampoPosLargura
		{
			get {
				double posicao = 0;
				switch (campoPosLargura) {
				case 0:
					posicao = cLargura1; 
					break;
				case 1:
					posicao = cLargura2;
					break;
				case 2:
					posicao = cLargura3;
					break;
				case 3:
					posicao = cLargura4; 
					break;
				case 4:
					posicao = cLargura5; 
					break;
				case 5:
					posicao = cLargura6; 
					break;
				case 6:
					posicao = cLargura7; 
					break;
				
				}
				return posicao;
			}
			set {
				campoPosLargura = (int) value;
			}
		}

		/// <summary>
		/// Setting 11 stores index 11, and reading back gives 250; indices outside 0 to 11 read as
		/// 0.
		/// </summary>
		public double CampoPosAltura 
		{
			get {
				double posicao = 0; 
				switch (campoPosAltura) {
				case 0:
					posicao = cAltura1; 
					break;
				case 1:
					posicao = cAltura2; 
					break;
				case 2:
					posicao = cAltura3; 
					break;
				case 3:
					posicao = cAltura4; 			
					break;
				case 4:
					posicao = cAltura5; 			
					break;
				case 5:
					posicao = cAltura6; 		
					break;
				case 6:
					posicao = cAltura7; 		
					break;
				case 7:
					posicao = cAltura8; 	
					break;
				case 8:
					posicao = cAltura9; 	
					break;
				case 9:
					posicao = cAltura10; 		
					break;
				case 10:
					posicao = cAltura11; 
					break;
				case 11:
					posicao = cAltura12; 	
					break;
				
				}
			
				return posicao;
			}
			set {
				campoPosAltura = (int) value;
			}
		}

		public Jogador() {

		}



		public Jogador (string nome, Jogador.Posicao posicao, int forca, Jogador.Titularidade titularAtual) {

			this.nome = nome;
			this.posicao = posicao;
			// Each step below titular costs 2 strength: forca 80 as reserva gives 78, and upAlvo
			// 39.
			this.forca = forca - (int) titularAtual * 2 + 2;
			this.titularAtual = titularAtual;
			this.upAlvo = (this.forca)/2;
			this.upAtual = 0;

		}

		/// <summary>
		/// Copies only name, position, strength, rank and wage; price, grid slots, status and the
		/// up counters keep their defaults.
		/// </summary>
		public Jogador (Jogador jogador) {
			this.nome = jogador.nome;
			this.posicao = jogador.posicao;
			this.forca = jogador.forca;
			this.titularAtual = jogador.titularAtual;
			this.salario = jogador.salario;

		}

		public Jogador(string nome, int posicao, int forca, Jogador.Titularidade titularAtual) {
			this.nome = nome;
			this.posicao = (Jogador.Posicao) posicao;
			this.forca = forca - (int) titularAtual * 2 + 2;
			this.titularAtual = titularAtual;
			// Wage grows with the square of strength and shrinks with rank: forca 80 as titular
			// gives 80*40*2000/1 = 6,400,000, and as reserva it gives 78*39*2000/2 = 3,042,000.
			this.salario = (this.forca)*(this.forca/2)*1000*2/(int) titularAtual;


		}

		public int Salario {
			get {
				return salario;
			}
			set {
				salario = value;
			}
		}

		public string Nome {
			get {
				return nome;
			}
			set {
				nome = value;
			}
		}

		/// <summary>
		/// Each true adds one to the tally and each false takes one away, but only while strength
		/// is under 102.
		/// </summary>
		public void Up (bool valor) {
			if (this.forca < 102) {
				if (valor){
					this.upAtual++;
				} else {
					this.upAtual--;
				}
			}

			// Reaching the target changes strength by one, clears the tally and sets a new target:
			// at forca 78 the target is 39, so a net 39 wins gives 79 with a target of 39.
			if (upAtual >= upAlvo) {
				forca++;
				upAtual = 0;
				upAlvo = forca/2;
			}

			if (upAtual <= 0 - upAlvo) {
				forca--;
				upAtual = 0;
				upAlvo = forca/2;
			}
		}

		public int Forca 
		{
			get {
				return forca;
			}
			set {
				forca = value;
			}
		}
	}
}
