/*
 * Capitalises the first character in both directions, so the internal and displayed values always
 * start with a capital. The rest of the text is left unchanged.
 */
using System;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_Majuscule1ereLettre : MasqueSaisieBase
    {
        public MasqueSaisie_Majuscule1ereLettre(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override void vToValeurAffichee()
        {
            // An empty value stays empty, which avoids Substring on a string of length zero. "abc"
            // is shown as "Abc".
            if (m_UIChamp.ValeurInterne.Length > 0)
                m_UIChamp.ValeurAffichée = String.Format("{0}{1}", m_UIChamp.ValeurInterne.Substring(0, 1).ToUpper(), m_UIChamp.ValeurInterne.Substring(1));
            else
                m_UIChamp.ValeurAffichée = "";
        }

        public override void vToValeurInterne()
        {
            // The same rule applies to the internal value, so text typed as "abc" is stored as
            // "Abc".
            if (m_UIChamp.ValeurAffichée.Length > 0)
                m_UIChamp.ValeurInterne = String.Format("{0}{1}", m_UIChamp.ValeurAffichée.Substring(0, 1).ToUpper(), m_UIChamp.ValeurAffichée.Substring(1));
            else
                m_UIChamp.ValeurInterne = "";
        }
    }
}
