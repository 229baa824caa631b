using UnityEngine;
using System;


namespace PelbeRex
{
    /// <summary>
    /// Serializable because GameInfo's datasCalendario array is binary-saved with it.
    /// </summary>
    [Serializable]
    public class Datas
    {
        public DateTime dataAtual;
        public Campeonatos campeonatoAtual;
    }
}
