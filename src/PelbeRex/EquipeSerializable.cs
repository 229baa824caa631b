/*
 * A serializable record of one club's data: its id and names, skill percentages, player lists by
 * role, colors and attendance stored as integers, stadium, supporters and balance. Most of the
 * fields are per-stage competition counters. Each counter line holds one value per stage suffix,
 * in the same suffix order across lines, so one stage's points, goals, results and games share a
 * suffix. There are no methods, so nothing here derives one field from another or keeps the lists
 * and counters consistent.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

namespace PelbeRex
{
    /// <summary>
    /// Marking the class Serializable lets the standard serializers include its public fields.
    /// </summary>
    [System.Serializable]
    public class EquipeSerializable
    {
        public int id;
        public string nome;
        public string nomeCurto;
        public string nomeLongo;
        public int passePorcen, desarmePorcen, chutePorcen, goleiroPorcen;
        /// <summary>
        /// Nothing here keeps the position lists in step with jogadores; whatever fills them must
        /// do so.
        /// </summary>
        public List<Jogador> jogadores;
        public List<Jogador> titulares;
        public List<Jogador> goleiros;
        public List<Jogador> zagueiros;
        public List<Jogador> laterais;
        public List<Jogador> volantes;
        public List<Jogador> meias;
        public List<Jogador> atacantes;
        /// <summary>
        /// Colors are stored as plain integers rather than color structs.
        /// </summary>
        public int forMedia, corFundo, corTexto;
        /// <summary>
        /// forca comes first on this line; the twelve pontos fields that follow use the same stage
        /// suffixes, in the same order, as the lines below.
        /// </summary>
        public int forca, pontosBrasileirao, pontosLibertadoresGrupo, pontosLibertadoresQuartas, pontosLibertadoresSemi, pontosLibertadores3Lugar, pontosLibertadoresFinal,
                                            pontosCBD32, pontosCBD16, pontosCBD8, pontosCBD4, pontosCBD2, pontosCBD1;
        public int golsBrasileirao, golsLibertadoresGrupo, golsLibertadoresQuartas, golsLibertadoresSemi, golsLibertadores3Lugar, golsLibertadoresFinal,
                                            golsCBD32, golsCBD16, golsCBD8, golsCBD4, golsCBD2, golsCBD1;
        public int golsContraBrasileirao, golsContraLibertadoresGrupo, golsContraLibertadoresQuartas, golsContraLibertadoresSemi, golsContraLibertadores3Lugar, golsContraLibertadoresFinal,
                                            golsContraCBD32, golsContraCBD16, golsContraCBD8, golsContraCBD4, golsContraCBD2, golsContraCBD1;
        /// <summary>
        /// Goal difference is stored, not computed: with 5 goals for and 2 against, whatever
        /// updates the record must set 3 itself.
        /// </summary>
        public int saldoGolsBrasileirao, saldoGolsLibertadoresGrupo, saldoGolsLibertadoresQuartas, saldoGolsLibertadoresSemi, saldoGolsLibertadores3Lugar, saldoGolsLibertadoresFinal,
                                            saldoGolsCBD32, saldoGolsCBD16, saldoGolsCBD8, saldoGolsCBD4, saldoGolsCBD2, saldoGolsCBD1;
        public int vitoriasBrasileirao, vitoriasLibertadoresGrupo, vitoriasLibertadoresQuartas, vitoriasLibertadoresSemi, vitoriasLibertadores3Lugar, vitoriasLibertadoresFinal,
                                            vitoriasCBD32, vitoriasCBD16, vitoriasCBD8, vitoriasCBD4, vitoriasCBD2, vitoriasCBD1;
        public int empatesBrasileirao, empatesLibertadoresGrupo, empatesLibertadoresQuartas, empatesLibertadoresSemi, empatesLibertadores3Lugar, empatesLibertadoresFinal,
                                            empatesCBD32, empatesCBD16, empatesCBD8, empatesCBD4, empatesCBD2, empatesCBD1;
        public int derrotasBrasileirao, derrotasLibertadoresGrupo, derrotasLibertadoresQuartas, derrotasLibertadoresSemi, derrotasLibertadores3Lugar, derrotasLibertadoresFinal,
                                            derrotasCBD32, derrotasCBD16, derrotasCBD8, derrotasCBD4, derrotasCBD2, derrotasCBD1;
        /// <summary>
        /// Percentages are doubles, unlike the integer counters around them.
        /// </summary>
        public double porcentagemBrasileirao, porcentagemLibertadoresGrupo, porcentagemLibertadoresQuartas, porcentagemLibertadoresSemi, porcentagemLibertadores3Lugar, porcentagemLibertadoresFinal,
                                            porcentagemCBD32, porcentagemCBD16, porcentagemCBD8, porcentagemCBD4, porcentagemCBD2, porcentagemCBD1;
        public int jogosBrasileirao, jogosLibertadoresGrupo, jogosLibertadoresQuartas, jogosLibertadoresSemi, jogosLibertadores3Lugar, jogosLibertadoresFinal,
                                            jogosCBD32, jogosCBD16, jogosCBD8, jogosCBD4, jogosCBD2, jogosCBD1;
        public int pais, divisao;
        public bool copa, continental, mundial;
        public int rendaInicial, publicoInicial, cor1, cor2;

        public Estadio estadio;
        public int torcida;

        /// <summary>
        /// Available balance as a whole number.
        /// </summary>
        public int saldoDisponivel;
    }
}
