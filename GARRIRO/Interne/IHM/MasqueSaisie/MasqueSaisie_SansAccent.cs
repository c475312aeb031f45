/*
 * Removes accents in both directions through UtilChaine.SansAccents, so neither the internal value
 * nor the displayed text keeps accented characters.
 */
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_SansAccent : MasqueSaisieBase
    {
        public MasqueSaisie_SansAccent(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override void vToValeurAffichee()
        {
            m_UIChamp.ValeurAffichée = UtilChaine.SansAccents(m_UIChamp.ValeurInterne);
        }

        public override void vToValeurInterne()
        {
            m_UIChamp.ValeurInterne = UtilChaine.SansAccents(m_UIChamp.ValeurAffichée);
        }
    }
}
