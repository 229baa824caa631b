/*
 * Builds a team of eleven players of equal Forca, one for each slot of the 1-2-2-4-2 side that
 * DefinirTimeTitular picks, so every one of them starts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PelbeRex
{
    public class EquipeTeste : Equipe
    {
        /// <summary>
        /// The implicit base constructor runs first and zeroes the counters. Both colour codes stay
        /// 0, so CorFundo and CorTexto are both white. Players go straight into Jogadores rather
        /// than through AdicionarJogador, so forMedia stays 0 while forca holds the value given.
        /// </summary>
        public EquipeTeste(int id, string nome, int forca)
        {
            this.id = id;
            this.Nome = nome;
            this.forca = forca;

            Jogadores.Add(new Jogador("Goleiro#1", Jogador.Posicao.Goleiro, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Zagueiro#1", Jogador.Posicao.Zagueiro, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Zagueiro#2", Jogador.Posicao.Zagueiro, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Lateral#1", Jogador.Posicao.Lateral, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Lateral#2", Jogador.Posicao.Lateral, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Meia#1", Jogador.Posicao.Meia, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Meia#2", Jogador.Posicao.Meia, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Meia#3", Jogador.Posicao.Meia, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Meia#4", Jogador.Posicao.Meia, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Atacante#1", Jogador.Posicao.Atacante, forca, Jogador.Titularidade.titular));
            Jogadores.Add(new Jogador("Atacante#2", Jogador.Posicao.Atacante, forca, Jogador.Titularidade.titular));
        }
    }
}
