/*
 * Holds one football team's data: its names, two colour codes, its squad and the squad split by
 * position, and flat counters of points, goals, results and games for the Brasileirão, each
 * Libertadores phase and each CBD round. Players enter through AdicionarJogador, which also adds
 * each player's Forca to forMedia. DefinirTimeTitular then rebuilds the position lists from
 * Jogadores and picks up to eleven starters from them. The Saldo and Porcentagem methods derive
 * goal difference and points percentage from counters that are public fields, so they give current
 * results only when called after those counters change. Resetar zeroes all those counters at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

namespace PelbeRex
{
    /// <summary>
    /// The attribute marks the class for serialization; if it goes through Unity's serializer, only
    /// public fields such as the counters, cor1 and cor2 are saved, not the private names or player
    /// lists.
    /// </summary>
    [System.Serializable]
    public class Equipe {

        // id
        public int id;

        // nomes da equipe
        private string nome;
        private string nomeCurto;
        private string nomeLongo;

        
        /// <summary>
        /// Written by the Atualiza methods for the last player passed in. Only passePorcen and
        /// desarmePorcen are exposed through properties, and the stored value is not always the one
        /// those methods return.
        /// </summary>
        private int passePorcen;
        private int desarmePorcen;
        private int chutePorcen;
        private int goleiroPorcen;

        // jogadores no geral
        private List<Jogador> jogadores;

        // titulares
        private List<Jogador> titulares;

        //jogadores por posição
        private List<Jogador> goleiros;
        /// <summary>
        /// DefinirTimeTitular clears and refills goleiros, zagueiros, laterais, meias and atacantes
        /// from Jogadores; it neither clears nor fills volantes.
        /// </summary>
        private List<Jogador> zagueiros;
        private List<Jogador> laterais;
        private List<Jogador> volantes;
        private List<Jogador> meias;
        private List<Jogador> atacantes;

        /// <summary>
        /// Holds a sum, not an average: AdicionarJogador adds each player's whole Forca, so players
        /// of 70 and 80 give 150.
        /// </summary>
        private int forMedia; // usada para saber a força do time ao todo

        //controle de cores
        private int corFundo;
        /// <summary>
        /// The full constructor copies the found codes into corFundo and corTexto, but the CorFundo
        /// and CorTexto properties read cor1 and cor2, not these.
        /// </summary>
        private int corTexto;

        // variáveis disponiveis para consulta direta
        public int forca;

        // BRASILEIRÃO
        // pontos total
        public int pontosBrasileirao;

        // LIBERTADORES
        // pontos total por fase
        public int pontosLibertadoresGrupo;
        public int pontosLibertadoresQuartas;
        public int pontosLibertadoresSemi;
        public int pontosLibertadores3Lugar;
        public int pontosLibertadoresFinal;

        // CBD fase nas de 32 avos
        public int pontosCBD32;
        // CBD fase outras fases
        public int pontosCBD16;
        public int pontosCBD8;
        public int pontosCBD4;
        public int pontosCBD2;
        public int pontosCBD1;

        // gols marcados total 
        // Brasileiro
        public int golsBrasileirao;

        // Libertadores
        // gols marcados por fase
        public int golsLibertadoresGrupo;
        public int golsLibertadoresQuartas;
        public int golsLibertadoresSemi;
        public int golsLibertadores3Lugar;
        public int golsLibertadoresFinal;

        // CBD
        // gols marcados por fase
        public int golsCBD32;
        public int golsCBD16;
        public int golsCBD8;
        public int golsCBD4;
        public int golsCBD2;
        public int golsCBD1;

        // gols contra pontos totais 
        // Brasileiro
        public int golsContraBrasileirao;

        // Libertadores
        // gols contra por fase
        public int golsContraLibertadoresGrupo;
        public int golsContraLibertadoresQuartas;
        public int golsContraLibertadoresSemi;
        public int golsContraLibertadores3Lugar;
        public int golsContraLibertadoresFinal;

        // CBD
        // gols contra por fase
        public int golsContraCBD32;
        public int golsContraCBD16;
        public int golsContraCBD8;
        public int golsContraCBD4;
        public int golsContraCBD2;
        public int golsContraCBD1;

        // saldo de gols pontos totais
        // Brasileiro
        public int saldoGolsBrasileirao;

        // Libertadores
        // por fase
        public int saldoGolsLibertadoresGrupo;
        /// <summary>
        /// Written only by the Saldo methods and Resetar, so changing a gols or golsContra field
        /// leaves the matching saldo stale until its method runs again.
        /// </summary>
        public int saldoGolsLibertadoresQuartas;
        public int saldoGolsLibertadoresSemi;
        public int saldoGolsLibertadores3Lugar;
        public int saldoGolsLibertadoresFinal;

        // CBD
        // por fase
        public int saldoGolsCBD32;
        public int saldoGolsCBD16;
        public int saldoGolsCBD8;
        public int saldoGolsCBD4;
        public int saldoGolsCBD2;
        public int saldoGolsCBD1;

        // de vitorias total
        // Brasileiro
        public int vitoriasBrasileirao;

        // Libertadores
        // por fase
        public int vitoriasLibertadoresGrupo;
        public int vitoriasLibertadoresQuartas;
        public int vitoriasLibertadoresSemi;
        public int vitoriasLibertadores3Lugar;
        public int vitoriasLibertadoresFinal;

        // CBD
        // por fase
        public int vitoriasCBD32;
        public int vitoriasCBD16;
        public int vitoriasCBD8;
        public int vitoriasCBD4;
        public int vitoriasCBD2;
        public int vitoriasCBD1;

        // de empates total
        // Brasileiro
        public int empatesBrasileirao;

        // Libertadores
        // por fase
        public int empatesLibertadoresGrupo;
        public int empatesLibertadoresQuartas;
        public int empatesLibertadoresSemi;
        public int empatesLibertadores3Lugar;
        public int empatesLibertadoresFinal;

        // CBD
        // por fase
        public int empatesCBD32;
        public int empatesCBD16;
        public int empatesCBD8;
        public int empatesCBD4;
        public int empatesCBD2;
        public int empatesCBD1;

        // de derrotas total
        // Brasileiro
        public int derrotasBrasileirao;

        // Libertadores
        // por fase
        public int derrotasLibertadoresGrupo;
        public int derrotasLibertadoresQuartas;
        public int derrotasLibertadoresSemi;
        public int derrotasLibertadores3Lugar;
        public int derrotasLibertadoresFinal;

        // CBD
        // por fase
        public int derrotasCBD32;
        public int derrotasCBD16;
        public int derrotasCBD8;
        public int derrotasCBD4;
        public int derrotasCBD2;
        public int derrotasCBD1;

        // porcentagem de vitoria total
        // Brasileiro
        public double porcentagemBrasileirao;

        // Libertadores
        // por fase
        public double porcentagemLibertadoresGrupo;
        /// <summary>
        /// Each holds points won as a percentage of three points per game, written by the matching
        /// Porcentagem method.
        /// </summary>
        public double porcentagemLibertadoresQuartas;
        public double porcentagemLibertadoresSemi;
        public double porcentagemLibertadores3Lugar;
        public double porcentagemLibertadoresFinal;

        // CBD
        // por fase
        public double porcentagemCBD32;
        public double porcentagemCBD16;
        public double porcentagemCBD8;
        public double porcentagemCBD4;
        public double porcentagemCBD2;
        public double porcentagemCBD1;

        // numero de jogos total
        // Brasileiro
        public int jogosBrasileirao;

        // Libertadores
        // por fase
        public int jogosLibertadoresGrupo;
        public int jogosLibertadoresQuartas;
        public int jogosLibertadoresSemi;
        public int jogosLibertadores3Lugar;
        public int jogosLibertadoresFinal;

        // CBD
        // por fase
        public int jogosCBD32;
        public int jogosCBD16;
        public int jogosCBD8;
        public int jogosCBD4;
        public int jogosCBD2;
        public int jogosCBD1;

        //País da equipe
        public int pais;

        //Em qual divisão está
        public int divisao;

        // Participação nas copas (nacional, continental e mundial).
        public bool copa;
        public bool continental;
        public bool mundial;
        public int  rendaInicial;
        public int  publicoInicial;

        /// <summary>
        /// Codes that CorFundo and CorTexto turn into colours; codes 0 to 7 and 10 have their own
        /// colour, and every other code gives white.
        /// </summary>
        public int cor1;
        public int cor2;

        //Estadio que o time joga
        public Estadio estadio;
        public int torcida;

        //saldo para gastar do clube
        public int saldoDisponivel;

        /// <summary>
        /// Builds a named team and turns the two colours into codes by search. The player lists
        /// start empty and forMedia at zero; Resetar is not called, so the counters keep their
        /// default of zero.
        /// </summary>
        public Equipe(int id, string nome, string nomeCurto, string nomeLongo, int forca, Color corFundo, Color corTexto)
        {
            this.id = id;

            forMedia = 0;
            jogadores = new List<Jogador>(23);
            titulares = new List<Jogador>();

            goleiros =  new List<Jogador>();
            zagueiros = new List<Jogador>();
            laterais =  new List<Jogador>();
            Volantes =  new List<Jogador>();
            Meias =     new List<Jogador>();
            Atacantes = new List<Jogador>();

            this.nome = nome;
            this.nomeCurto = nomeCurto;
            this.nomeLongo = nomeLongo;

            // The codes are the first ones whose CorFundo and CorTexto give the colours asked for;
            // a colour with no code ends past 10 and shows as white.
            for (cor1 = 0; cor1 <= 10 && CorFundo != corFundo; cor1++) { }
            // For the text colour, Color.black stops at code 1, but Color.green matches no code
            // and ends at 11, because code 3 of CorTexto is green scaled by gray; white stops at
            // code 0 even though codes 8 and 9 are also white.
            for (cor2 = 0; cor2 <= 10 && CorTexto != corTexto; cor2++) { }
            this.corFundo = cor1;
            this.corTexto = cor2;
            this.forca = forca;
        }

        /// <summary>
        /// EquipeTeste reaches this constructor through its implicit base call. Names stay null,
        /// and forMedia, cor1 and cor2 stay 0, so both colours are white until cor1 and cor2 are
        /// set.
        /// </summary>
        public Equipe()
        {
            jogadores = new List<Jogador>(32);
            titulares = new List<Jogador>(11);

            goleiros = new List<Jogador>();
            zagueiros = new List<Jogador>();
            laterais = new List<Jogador>();
            Volantes = new List<Jogador>();
            Meias = new List<Jogador>();
            Atacantes = new List<Jogador>();

            Resetar();
        }

        public string NomeLongo
        {
            get { return nomeLongo; }
            set { nomeLongo = value; }
        }

        public string NomeCurto
        {
            get { return nomeCurto; }
            set { nomeCurto = value; }
        }

        #region Propriedades
        /// <summary>
        /// The setters replace the whole list, and DefinirTimeTitular clears and refills whichever
        /// list is set, so a list shared with other code is emptied there too.
        /// </summary>
        public List<Jogador> Atacantes
        {
            get { return atacantes; }
            set { atacantes = value; }
        }



        public List<Jogador> Meias
        {
            get { return meias; }
            set { meias = value; }
        }

        public List<Jogador> Volantes
        {
            get { return volantes; }
            set { volantes = value; }
        }

        public List<Jogador> Laterais
        {
            get { return laterais; }
            set { laterais = value; }
        }

        public List<Jogador> Zagueiros
        {
            get { return zagueiros; }
            set { zagueiros = value; }
        }

        public List<Jogador> Goleiros
        {
            get { return goleiros; }
            set { goleiros = value; }
        }

        /// <summary>
        /// After DefinirTimeTitular it holds at most eleven players, in position order and weakest
        /// first within each position.
        /// </summary>
        public List<Jogador> Titulares
        {
            get { return titulares; }
            set { titulares = value; }
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Libertadores no Grupo. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsLibertadoresGrupo()
        {
            // The result is stored, not returned: 5 goals scored and 7 conceded store -2.
            saldoGolsLibertadoresGrupo = golsLibertadoresGrupo - golsContraLibertadoresGrupo;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Libertadores na fase de Quartas-de-Final. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsLibertadoresQuartas()
        {
            saldoGolsLibertadoresQuartas = golsLibertadoresQuartas - golsContraLibertadoresQuartas;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Libertadores na fase da Semifinal. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsLibertadoresSemi()
        {
            saldoGolsLibertadoresSemi = golsLibertadoresSemi - golsContraLibertadoresSemi;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Libertadores na Final. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsLibertadoresFinal()
        {
            saldoGolsLibertadoresFinal = golsLibertadoresFinal - golsContraLibertadoresFinal;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Libertadores na disputa do 3° lugar. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsLibertadores3()
        {
            saldoGolsLibertadores3Lugar = golsLibertadores3Lugar - golsContraLibertadores3Lugar;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols do Brasileiro total. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsBrasileiro()
        {
            saldoGolsBrasileirao = golsBrasileirao - golsContraBrasileirao;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Copa do Brasil nos 32 avos. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsCBD32Avos()
        {
            saldoGolsCBD32 = golsCBD32 - golsContraCBD32;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Copa do Brasil nos 16 avos. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsCBD16Avos()
        {
            saldoGolsCBD16 = golsCBD16 - golsContraCBD16;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Copa do Brasil nos 8 avos. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsCBD8Avos()
        {
            saldoGolsCBD8 = golsCBD8 - golsContraCBD8;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Copa do Brasil nos 4 avos. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsCBD4Avos()
        {
            saldoGolsCBD4 = golsCBD4 - golsContraCBD4;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Copa do Brasil nos 2 avos. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsCBD2Avos()
        {
            saldoGolsCBD2 = golsCBD2 - golsContraCBD2;
        }

        /// <summary>
        /// Atribui o valor do saldo de gols da Copa do Brasil na final. (golsPro - golsContra).
        /// </summary>
        public void SaldoGolsCBDFinal()
        {
            saldoGolsCBD1 = golsCBD1 - golsContraCBD1;
        }

        /// <summary>
        /// Maps cor1 to a colour each time it is read. Codes 8, 9 and any value not listed match no
        /// case and keep the white set before the switch.
        /// </summary>
        public Color CorFundo
        {
            get
            {
                Color cor = Color.white;

                switch (cor1)
                {
                    case 0:
                        cor = Color.white;
                        break;
                    case 1:
                        cor = new Color(0.25F, 0.25F, 0.25F);
                        break;
                    case 2:
                        cor = Color.red;
                        break;
                    case 3:
                        cor = Color.green;
                        break;
                    case 4:
                        cor = new Color(0.1F, 0.5F, 1F);
                        break;
                    case 5:
                        cor = new Color(0.0F, 0.0F, 0.75F);
                        break;
                    case 6:
                        cor = Color.yellow;
                        break;
                    case 7:
                        cor = new Color(0.33F, 0.01F, 0.08F);
                        break;
                    case 10:
                        cor = new Color(0.0F, 0.75F, 0.0F);
                        break;
                }
                return cor;
            }
        }

        /// <summary>
        /// Same lookup on cor2, except that code 1 gives black rather than dark grey, and code 3
        /// multiplies green by gray component by component, giving (0, 0.5, 0).
        /// </summary>
        public Color CorTexto
        {
            get
            {
                Color cor = Color.white;

                switch (cor2)
                {
                    case 0:
                        cor = Color.white;
                        break;
                    case 1:
                        cor = Color.black;
                        break;
                    case 2:
                        cor = Color.red;
                        break;
                    case 3:
                        cor = Color.green * Color.gray;
                        break;
                    case 4:
                        cor = new Color(0.1F, 0.5F, 1F);
                        break;
                    case 5:
                        cor = new Color(0.0F, 0.0F, 0.75F);
                        break;
                    case 6:
                        cor = Color.yellow;
                        break;
                    case 7:
                        cor = new Color(0.33F, 0.01F, 0.08F);
                        break;
                    case 10:
                        cor = new Color(0.0F, 0.75F, 0.0F);
                        break;
                }
                return cor;
            }
        }

        /// <summary>
        /// Plain access to the stored value, which AtualizaDesarme also overwrites.
        /// </summary>
        public int DesarmePorcen
        {
            get { return desarmePorcen; }
            set { desarmePorcen = value; }
        }

        public int PassePorcen
        {
            get { return passePorcen; }
            set { passePorcen = value; }
        }

        /// <summary>
        /// Adding through this list bypasses AdicionarJogador, so forMedia does not change;
        /// EquipeTeste fills its squad this way.
        /// </summary>
        public List<Jogador> Jogadores
        {
            get { return jogadores; }
            set { jogadores = value; }
        }

        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }

        /// <summary>
        /// Read-only. AdicionarJogador is the only method that raises it and none lowers it, so
        /// taking players out of Jogadores leaves it unchanged.
        /// </summary>
        public int ForMedia
        {
            get { return forMedia; }
        }
        #endregion
        /// <summary>
        /// Rebuilds the position lists from Jogadores and picks a 1-2-2-4-2 side by Forca: the best
        /// goalkeeper, the best two defenders, the best two fullbacks, the best four midfielders
        /// and the best two attackers.
        /// </summary>
        public void DefinirTimeTitular()
        {
            // The starting list and the position lists are emptied, so no player is added twice.
            Titulares.Clear();
            Goleiros.Clear();
            Zagueiros.Clear();
            Laterais.Clear();
            Meias.Clear();
            Atacantes.Clear();

            // organiza os jogadores em sua posições
            foreach (Jogador jog in Jogadores)
            {
                // Players whose posicao is none of these five go into no list, so they can never
                // start.
                if (jog.posicao == Jogador.Posicao.Goleiro)
                    Goleiros.Add(jog);
                else if (jog.posicao == Jogador.Posicao.Zagueiro)
                    Zagueiros.Add(jog);
                else if (jog.posicao == Jogador.Posicao.Lateral)
                    Laterais.Add(jog);
                else if (jog.posicao == Jogador.Posicao.Meia)
                    Meias.Add(jog);
                else if (jog.posicao == Jogador.Posicao.Atacante)
                    Atacantes.Add(jog);
            }

            // organiza as posições por força
            Goleiros.Sort((Jogador x, Jogador y) =>
              {
                  // Comparing y to x sorts by Forca from highest to lowest, so index 0 is the
                  // strongest; List.Sort is unstable, so players of equal Forca may end in any
                  // order.
                  return y.Forca.CompareTo(x.Forca);
              });
            Zagueiros.Sort((Jogador x, Jogador y) =>
              {
                  return y.Forca.CompareTo(x.Forca);
              });
            Laterais.Sort((Jogador x, Jogador y) =>
              {
                  return y.Forca.CompareTo(x.Forca);
              });
            Meias.Sort((Jogador x, Jogador y) =>
              {
                  return y.Forca.CompareTo(x.Forca);
              });
            Atacantes.Sort((Jogador x, Jogador y) =>
              {
                  return y.Forca.CompareTo(x.Forca);
              });

            // Adiciona os jogadores ao time titular
            // goleiro
            if (Goleiros.Count != 0)
                Titulares.Add(Goleiros[0]);

            // zagueiros
            if (Zagueiros.Count > 1)
                Titulares.Add(Zagueiros[1]);
            // Within each position the weaker of the chosen players is added first. With only one
            // defender, only Zagueiros[0] goes in.
            if (Zagueiros.Count > 0)
                Titulares.Add(Zagueiros[0]);

            // laterais
            if (Laterais.Count > 1)
                Titulares.Add(Laterais[1]);
            if (Laterais.Count > 0)
                Titulares.Add(Laterais[0]);

            // meias
            if (Meias.Count > 3)
                Titulares.Add(Meias[3]);
            // Example: midfielders of 80, 75, 70, 65 and 60 add 65, 70, 75 and 80 in that order
            // and leave out the 60. Fewer than four midfielders just give fewer starters.
            if (Meias.Count > 2)
                Titulares.Add(Meias[2]);
            if (Meias.Count > 1)
                Titulares.Add(Meias[1]);
            if (Meias.Count > 0)
                Titulares.Add(Meias[0]);

            // atacantes
            if (Atacantes.Count > 1)
                Titulares.Add(Atacantes[1]);
            // A squad short in a position yields fewer than eleven starters; no player from
            // another position fills the gap.
            if (Atacantes.Count > 0)
                Titulares.Add(Atacantes[0]);
        }

        /// <summary>
        /// Stores the player's raw Forca as passePorcen but returns Forca / 2 + 40 in integer
        /// arithmetic. Forca 70 stores 70 and returns 75, Forca 0 returns 40, and Forca 100 returns
        /// 90.
        /// </summary>
        public int AtualizaPasse(Jogador jogador)
        {
            passePorcen = jogador.Forca;
            return passePorcen / 2 + 40;
        }

        /// <summary>
        /// Takes a third of Forca, then a quarter of that for attackers and midfielders, with
        /// integer division dropping remainders each time. Forca 80 gives 26 in other positions and
        /// 6 for a midfielder, and the same value is both stored and returned.
        /// </summary>
        public int AtualizaDesarme(Jogador jogador)
        {
            desarmePorcen = jogador.Forca / 3;

            if (jogador.posicao == Jogador.Posicao.Atacante)
                desarmePorcen = desarmePorcen / 4;

            if (jogador.posicao == Jogador.Posicao.Meia)
                desarmePorcen = desarmePorcen / 4;

            return desarmePorcen;
        }

        /// <summary>
        /// The stored formula reduces to Forca - 20, so Forca 70 stores 50 and a Forca below 20
        /// stores a negative number. The return value is Forca / 2 (35 here), which does not depend
        /// on what was stored.
        /// </summary>
        public int AtualizaChuteGol(Jogador jogador)
        {
            chutePorcen = 80 - (200 - (jogador.Forca * 2 + (100 - jogador.Forca)));
            return jogador.Forca / 2;
        }

        /// <summary>
        /// The stored formula reduces to Forca + 25, so Forca 70 stores 95. As in AtualizaChuteGol,
        /// the return value is Forca / 2, here 35.
        /// </summary>
        public int AtualizaGoleiro(Jogador jogador)
        {
            goleiroPorcen = 120 - (190 - (jogador.Forca * 2 + (95 - jogador.Forca)));
            return jogador.Forca / 2;
        }

        /// <summary>
        /// The only way to add a player that also updates forMedia. Adding the same player twice
        /// lists it twice and counts its Forca twice.
        /// </summary>
        public void AdicionarJogador(Jogador jog)
        {
            jogadores.Add(jog);

            // Four copies of Forca divided by four equal Forca exactly in integer math, so each
            // call adds that player's Forca: adding 70 then 80 takes forMedia from 0 to 150.
            forMedia = forMedia + (jog.Forca + jog.Forca + jog.Forca + jog.Forca) / 4;
        }

        /// <summary>
        /// Zeroes every competition counter, including the derived saldo and percentage fields.
        /// Players, names, colours, forca, forMedia, saldoDisponivel and the cup flags are left as
        /// they are.
        /// </summary>
        public void Resetar()
        {
            // Brasileiro
            pontosBrasileirao = 0;

            // Libertadores
            pontosLibertadoresGrupo = 0;
            pontosLibertadoresQuartas = 0;
            pontosLibertadoresSemi = 0;
            pontosLibertadores3Lugar = 0;
            pontosLibertadoresFinal = 0;

            // CBD
            pontosCBD32 = 0;
            pontosCBD16 = 0;
            pontosCBD8 = 0;
            pontosCBD4 = 0;
            pontosCBD2 = 0;
            pontosCBD1 = 0;

            // pontos gols totais
            // Brasileiro
            golsBrasileirao = 0;

            // Libertadores
            golsLibertadoresGrupo = 0;
            golsLibertadoresQuartas = 0;
            golsLibertadoresSemi = 0;
            golsLibertadores3Lugar = 0;
            golsLibertadoresFinal = 0;

            // CBD
            golsCBD32 = 0;
            golsCBD16 = 0;
            golsCBD8 = 0;
            golsCBD4 = 0;
            golsCBD2 = 0;
            golsCBD1 = 0;

            // pontos gols contra totais
            // Brasileiro
            golsContraBrasileirao = 0;

            // Libertadores
            golsContraLibertadoresGrupo = 0;
            golsContraLibertadoresQuartas = 0;
            golsContraLibertadoresSemi = 0;
            golsContraLibertadores3Lugar = 0;
            golsContraLibertadoresFinal = 0;

            // CBD
            golsContraCBD32 = 0;
            golsContraCBD16 = 0;
            golsContraCBD8 = 0;
            golsContraCBD4 = 0;
            golsContraCBD2 = 0;
            golsContraCBD1 = 0;
            
            // saldo pontos totais
            // Brasileiro
            saldoGolsBrasileirao = 0;

            // Libertadores
            saldoGolsLibertadoresGrupo = 0;
            saldoGolsLibertadoresQuartas = 0;
            saldoGolsLibertadoresSemi = 0;
            saldoGolsLibertadores3Lugar = 0;
            saldoGolsLibertadoresFinal = 0;

            // CBD
            saldoGolsCBD32 = 0;
            saldoGolsCBD16 = 0;
            saldoGolsCBD8 = 0;
            saldoGolsCBD4 = 0;
            saldoGolsCBD2 = 0;
            saldoGolsCBD1 = 0;

            // vitorias pontos totais
            // Brasileiro
            vitoriasBrasileirao = 0;

            // Libertadores
            vitoriasLibertadoresGrupo = 0;
            vitoriasLibertadoresQuartas = 0;
            vitoriasLibertadoresSemi = 0;
            vitoriasLibertadores3Lugar = 0;
            vitoriasLibertadoresFinal = 0;

            // CBD
            vitoriasCBD32 = 0;
            vitoriasCBD16 = 0;
            vitoriasCBD8 = 0;
            vitoriasCBD4 = 0;
            vitoriasCBD2 = 0;
            vitoriasCBD1 = 0;

            // pontos empates totais
            // Brasileiro
            empatesBrasileirao = 0;

            // Libertadores
            empatesLibertadoresGrupo = 0;
            empatesLibertadoresQuartas = 0;
            empatesLibertadoresSemi = 0;
            empatesLibertadores3Lugar = 0;
            empatesLibertadoresFinal = 0;

            // CBD
            empatesCBD32 = 0;
            empatesCBD16 = 0;
            empatesCBD8 = 0;
            empatesCBD4 = 0;
            empatesCBD2 = 0;
            empatesCBD1 = 0;

            // derrotas pontos totais
            // Brasileiro
            derrotasBrasileirao = 0;

            // Libertadores
            derrotasLibertadoresGrupo = 0;
            derrotasLibertadoresQuartas = 0;
            derrotasLibertadoresSemi = 0;
            derrotasLibertadores3Lugar = 0;
            derrotasLibertadoresFinal = 0;

            // CBD
            derrotasCBD32 = 0;
            derrotasCBD16 = 0;
            derrotasCBD8 = 0;
            derrotasCBD4 = 0;
            derrotasCBD2 = 0;
            derrotasCBD1 = 0;

            // porcentagemvitoria
            porcentagemBrasileirao = 0;
            porcentagemLibertadoresGrupo = 0;
            porcentagemLibertadoresQuartas = 0;
            porcentagemLibertadoresSemi = 0;
            porcentagemLibertadores3Lugar = 0;
            porcentagemLibertadoresFinal = 0;
            porcentagemCBD32 = 0;
            porcentagemCBD16 = 0;
            porcentagemCBD8 = 0;
            porcentagemCBD4 = 0;
            porcentagemCBD2 = 0;
            porcentagemCBD1 = 0;

            // numero de jogos
            // Brasileiro
            jogosBrasileirao = 0;

            // Libertadores
            jogosLibertadoresGrupo = 0;
            jogosLibertadoresQuartas = 0;
            jogosLibertadoresSemi = 0;
            jogosLibertadores3Lugar = 0;
            jogosLibertadoresFinal = 0;

            // CBD
            jogosCBD32 = 0;
            jogosCBD16 = 0;
            jogosCBD8 = 0;
            jogosCBD4 = 0;
            jogosCBD2 = 0;
            jogosCBD1 = 0;
        }

        /// <summary>
        /// Gives points as a percentage of the maximum of three per game: 40 points in 20 games
        /// gives 4000 / 60, about 66.67. With zero games the double division throws no exception;
        /// it yields NaN for zero points and infinity otherwise.
        /// </summary>
        public void PorcentagemDeVitoriasBrasileirao()
        {
            double pontosPossiveis = jogosBrasileirao * 3;
            porcentagemBrasileirao = pontosBrasileirao * 100;
            porcentagemBrasileirao = porcentagemBrasileirao / pontosPossiveis;
        }

        /// <summary>
        /// Example: 4 points in 2 games gives 400 / 6, about 66.67.
        /// </summary>
        public void PorcentagemDeVitoriasCBD32Avos()
        {
            double pontosPossiveis = jogosCBD32 * 3;
            porcentagemCBD32 = pontosCBD32 * 100;
            porcentagemCBD32 = porcentagemCBD32 / pontosPossiveis;
        }
        public void PorcentagemDeVitoriasCBD16Avos()
        {
            double pontosPossiveis = jogosCBD16 * 3;
            porcentagemCBD16 = pontosCBD16 * 100;
            porcentagemCBD16 = porcentagemCBD16 / pontosPossiveis;
        }
        public void PorcentagemDeVitoriasCBD8Avos()
        {
            double pontosPossiveis = jogosCBD8 * 3;
            porcentagemCBD8 = pontosCBD8 * 100;
            porcentagemCBD8 = porcentagemCBD8 / pontosPossiveis;
        }
        public void PorcentagemDeVitoriasCBD4Avos()
        {
            double pontosPossiveis = jogosCBD4 * 3;
            porcentagemCBD4 = pontosCBD4 * 100;
            porcentagemCBD4 = porcentagemCBD4 / pontosPossiveis;
        }
        public void PorcentagemDeVitoriasCBD2Avos()
        {
            double pontosPossiveis = jogosCBD2 * 3;
            porcentagemCBD2 = pontosCBD2 * 100;
            porcentagemCBD2 = porcentagemCBD2 / pontosPossiveis;
        }
        /// <summary>
        /// Same formula, for the final.
        /// </summary>
        public void PorcentagemDeVitoriasCBDFinal()
        {
            double pontosPossiveis = jogosCBD1 * 3;
            porcentagemCBD1 = pontosCBD1 * 100;
            porcentagemCBD1 = porcentagemCBD1 / pontosPossiveis;
        }

        /// <summary>
        /// Example: 10 points in a six-game group gives 1000 / 18, about 55.56.
        /// </summary>
        public void PorcentagemDeVitoriasLibertadoresGrupo()
        {
            double pontosPossiveis = jogosLibertadoresGrupo * 3;
            porcentagemLibertadoresGrupo = pontosLibertadoresGrupo * 100;
            porcentagemLibertadoresGrupo = porcentagemLibertadoresGrupo / pontosPossiveis;
        }
        public void PorcentagemDeVitoriasLibertadoresQuartas()
        {
            double pontosPossiveis = jogosLibertadoresQuartas * 3;
            porcentagemLibertadoresQuartas = pontosLibertadoresQuartas * 100;
            porcentagemLibertadoresQuartas = porcentagemLibertadoresQuartas / pontosPossiveis;
        }
        public void PorcentagemDeVitoriasLibertadoresSemi()
        {
            double pontosPossiveis = jogosLibertadoresSemi * 3;
            porcentagemLibertadoresSemi = pontosLibertadoresSemi * 100;
            porcentagemLibertadoresSemi = porcentagemLibertadoresSemi / pontosPossiveis;
        }
        public void PorcentagemDeVitoriasLibertadoresFinal()
        {
            double pontosPossiveis = jogosLibertadoresFinal * 3;
            porcentagemLibertadoresFinal = pontosLibertadoresFinal * 100;
            porcentagemLibertadoresFinal = porcentagemLibertadoresFinal / pontosPossiveis;
        }
        /// <summary>
        /// Example: one game won gives 300 / 3 = 100, and one game lost gives 0.
        /// </summary>
        public void PorcentagemDeVitoriasLibertadores3colocado()
        {
            double pontosPossiveis = jogosLibertadores3Lugar * 3;
            porcentagemLibertadores3Lugar = pontosLibertadores3Lugar * 100;
            porcentagemLibertadores3Lugar = porcentagemLibertadores3Lugar / pontosPossiveis;
        }
    }
}
