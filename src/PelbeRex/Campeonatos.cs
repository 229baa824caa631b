namespace PelbeRex
{
    /// <summary>
    /// Competition played on a calendar date (Datas) and kind of each Campeonato.
    /// </summary>
    public enum Campeonatos
    {
        preTemporada,
        Liga,
        Copa,
        Continental,
        Mundial
    }
}
