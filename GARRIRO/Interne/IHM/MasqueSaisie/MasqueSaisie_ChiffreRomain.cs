/*
 * Restricts input to the seven Roman numeral letters, checking both at the key level and at the
 * character level.
 */
using System;
using System.Windows.Input;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_ChiffreRomain : MasqueSaisieVoid
    {
        public MasqueSaisie_ChiffreRomain(IUIControlPourMasque champ) : base(champ) { }

        /// <summary>
        /// Only the C, D, I, L, M, V and X keys return true. Every other key, including digits and
        /// the space bar, is refused.
        /// </summary>
        public override bool vbToucheValide(Key eTouche, int PlatformKeyCode)
        {
            switch (eTouche)
            {
                case Key.C:
                case Key.D:
                case Key.I:
                case Key.L:
                case Key.M:
                case Key.V:
                case Key.X:
                    return true;

                default:
                    return false;
            };
        }

        public override ACTIONSAISIE veCaractereValide(char c, int nPosition)
        {
            // The check ignores case, so 'x' becomes 'X' and is accepted. Only single characters
            // are checked, never their order, so "IIV" passes one character at a time.
            switch (Char.ToUpper(c))
            {
                case 'C':
                case 'D':
                case 'I':
                case 'L':
                case 'M':
                case 'V':
                case 'X':
                    return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;

                default:
                    return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
            }
        }
    }
}
