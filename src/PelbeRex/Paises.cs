namespace PelbeRex
{
    /// <summary>
    /// Country of a club; the club files store the number (Pais), in the order AdmGeral sorts them.
    /// </summary>
    public enum Paises
    {
        Brasil,
        Argentina,
        Uruguai,
        Chile,
        Paraguai,
        Bolivia,
        Colombia,
        Peru,
        Mexico,
        Venezuela,
        Equador,
        Espanha,
        Portugal,
        Inglaterra,
        França,
        Alemanha,
        Italia,
        Japão,
        China,
        Oceania,
        Africa
    }
}
