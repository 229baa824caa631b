/*
 * Holds Inspector-assigned text fields and a button that show one player's details.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PelbeRex {
	public class JogadorEditor : MonoBehaviour {

		public Text posicaoX;
		public Text nome;
		public Text força;
		public Text condiçao;
		public Text salario;
		public Text titular;
		public int numero;
		public Button bt;

	}

}
