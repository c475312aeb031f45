/*
 * At position 0, only a letter a-z is accepted, after its accent is removed and it is lower-cased,
 * so "É" passes. A first character that fails is cancelled and the selection restored. Every other
 * position accepts any character.
 */
using System;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_1erCaractereLettre : MasqueSaisieVoid
    {
        public MasqueSaisie_1erCaractereLettre(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override ACTIONSAISIE veCaractereValide(char c, int nPosition)
        {
            if (nPosition != 0)
                return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;

            char ch = char.ToLower(UtilChaine.SansAccent(c));

            if ('a' <= ch && ch <= 'z')
                return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;

            return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
        }
    }
}
