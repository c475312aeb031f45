/*
 * Lower-cases the text in both directions using the current culture's rules, so the internal and
 * displayed values always hold the same lower-case text.
 */
using System;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_MinusculeTout : MasqueSaisieBase
    {
        public MasqueSaisie_MinusculeTout(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override void vToValeurAffichee()
        {
            m_UIChamp.ValeurAffichée = m_UIChamp.ValeurInterne.ToLower();
        }

        public override void vToValeurInterne()
        {
            m_UIChamp.ValeurInterne = m_UIChamp.ValeurAffichée.ToLower();
        }
    }
}
