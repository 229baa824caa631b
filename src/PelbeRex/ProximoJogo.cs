using UnityEngine;
using UnityEngine.UI;

namespace PelbeRex {
	/// <summary>
	/// Inspector-set UI references for the next-opponent row that AdminMeuTimeResumo fills.
	/// </summary>
	public class ProximoJogo : MonoBehaviour {

		public Text nome;
		public Text posicao;
		public Text pontosGanhos;
		public Text saldo;
		public Text vitorias;
		public Text golsPro;
		public Image nomeCor;
		public Image posicaoCor;
		public Image pontosGanhosCor;
		public Image saldoCor;
		public Image vitoriasCor;
		public Image golsProCor;

	}

}
