/*
 * Upper-cases the text in both directions using the current culture's rules, so the internal and
 * displayed values always hold the same upper-case text.
 */
using System;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_MajusculeTout : MasqueSaisieBase
    {
        public MasqueSaisie_MajusculeTout(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override void vToValeurAffichee()
        {
            m_UIChamp.ValeurAffichée = m_UIChamp.ValeurInterne.ToUpper();
        }

        public override void vToValeurInterne()
        {
            m_UIChamp.ValeurInterne = m_UIChamp.ValeurAffichée.ToUpper();
        }
    }
}
