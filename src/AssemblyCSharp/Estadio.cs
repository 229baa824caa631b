/*
 * Serializable stadium record holding ownership and feature flags, capacity limits, name and
 * ticket prices.
 */
namespace AssemblyCSharp {
	[System.Serializable]
	public class Estadio {
		public bool dono = false;
		public bool moderno = false;
		public bool cobertura = false;

		public int capacidade;
		public int capacidadeMáxima;
		public string nome;
		public int valorIngresso;
		public int valorIngressoAlvo;
	}
}
