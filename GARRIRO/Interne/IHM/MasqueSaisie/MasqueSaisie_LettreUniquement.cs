/*
 * Allows only unaccented letters a-z, in either case, and the space character. Accented letters
 * are accepted once their accent is removed.
 */
using System.Windows.Input;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_LettreUniquement : MasqueSaisieVoid
    {
        public MasqueSaisie_LettreUniquement(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override bool vbToucheValide(Key eTouche, int PlatformKeyCode)
        {
            // Lettre A-Z, espace
            return ((int)Key.A) <= ((int)eTouche) && ((int)eTouche) <= ((int)Key.Z) 
                || eTouche == Key.Space;
        }

        public override ACTIONSAISIE veCaractereValide(char c, int nPosition)
        {
            // The accent is removed and the letter lower-cased before the range test, so "É" is
            // checked as 'e'. The space test uses the raw character.
            char ch = char.ToLower(UtilChaine.SansAccent(c));

            if ('a' <= ch && ch <= 'z' || c == ' ')
                return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;

            return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
        }
    }
}
