/*
 * Defines what an input mask must do: convert between a field's internal and displayed text,
 * filter keys and typed characters, and react to field entry, deletions and internal value
 * changes.
 */
using System;
using GARRIRO.Public.Core.Types;
using System.Windows.Input;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    /// <summary>
    /// These are flags, so a result combines several actions, for example Valide |
    /// UpdateValeurInterne or AnnuleSaisie | RestaureSelection.
    /// </summary>
    [Flags]
    public enum ACTIONSAISIE
    {
        None = 0,
        Valide = 1,
        AnnuleSaisie = 2,
        RestaureSelection = 4,
        UpdateValeurInterne = 8,
    }

    public interface IMasqueSaisie
    {
        void vToValeurInterne();
        void vToValeurAffichee();

        bool vbToucheValide(Key eTouche, int PlatformKeyCode);
        ACTIONSAISIE veCaractereValide(char c, int nPosition);

        void vOnChampEntree();
        void vForceValeurInterne2ValeurAffichee();
        void vOnSupprimeCaractere(int nPosition, int nNombre);
        void vOnChangeValeurInterne();

        bool EnSaisie { get; set; }
        WDObjet vGetValeurObjet(string sValeur);
    }
}
