/*
 * Allows only the decimal digits 0-9, from the main row or the numeric keypad, and refuses every
 * other key or character.
 */
using System.Windows.Input;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_ChiffreUniquement : MasqueSaisieVoid
    {
        public MasqueSaisie_ChiffreUniquement(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override bool vbToucheValide(Key eTouche, int nPlatformKeyCode)
        {
            // Chiffres 0-9
            if ((int)Key.D0 <= (int)eTouche && (int)eTouche <= (int)Key.D9)
                return true;

            // Chiffres du pavé numérique
            if ((int)Key.NumPad0 <= (int)eTouche && (int)eTouche <= (int)Key.NumPad9)
                return true;

            return false;
        }

        public override ACTIONSAISIE veCaractereValide(char c, int nPosition)
        {
            // Only ASCII '0' to '9' are valid, so other Unicode digits are cancelled.
            if ('0' <= c && c <= '9')
                return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;

            return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
        }
    }
}
