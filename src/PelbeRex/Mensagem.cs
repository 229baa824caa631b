/*
 * Holds one message's title, round and body as plain public fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PelbeRex {
	public class Mensagem {
		public int id;
		public string titulo;
		public string rodada;
		public string corpo;

		/// <summary>
		/// Leaves id at its default of 0 until set.
		/// </summary>
		public Mensagem (string titulo, string rodada, string corpo) {
			this.titulo = titulo;
			this.corpo = corpo;
			this.rodada = rodada;
		}

	}
}
