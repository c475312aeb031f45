/*
 * Exposes the field state that a mask reads and writes: the internal and displayed text, the caret
 * position and the selection length.
 */
namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public interface IUIControlPourMasque
    {
        string ValeurInterne { get; set; }
        string ValeurAffichée { get; set; }

        int PositionCaret { get; set; }
        int LongueurSelection { get; set; }
    }
}
