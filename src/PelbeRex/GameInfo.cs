/*
 * Holds the settings and progress that are saved inside Infos.GameData: start date, calendar
 * dates, season count, vacation state, which competitions' matches to show, match speed and
 * autosave options.
 */
using UnityEngine;
using System;



namespace PelbeRex
{
    [Serializable]
    public class GameInfo
    {
        public DateTime dataInicio;
        public DateTime[] dataAtual;
        public Datas[] datasCalendario;


        public int dataPos;

        public int anos;

        public bool deFerias;
        public int feriasFim;
        public int feriasAtual;

        public bool verJogosCBD;
        public bool verJogosLibertadores;
        public bool verJogosMundial;

        public int velocidadeConfrontos;

        //SaveGame
        public bool autoSave;
        public int autoSaveTurnos;

        public bool ofertado;
    }
}
