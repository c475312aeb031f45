/*
 * Declares the field states Actif, Inactif and Grisé, each with a fixed numeric value.
 */
#pragma warning disable 1591

namespace GARRIRO.Interne.Constantes
{
    public enum ChampEtat
    {
        Actif = 0,
        Inactif = 1,
        Grisé = 4,
    }
}
