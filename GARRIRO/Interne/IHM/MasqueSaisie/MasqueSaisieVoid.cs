using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    /// <summary>
    /// Mask with no rules that copies the value unchanged between display and storage.
    /// </summary>
    public class MasqueSaisieVoid : MasqueSaisieBase
    {
        public MasqueSaisieVoid(IUIControlPourMasque champ)
            : base(champ)
        {
        }

        public override void vToValeurAffichee()
        {
            // Quand l'utilisateur valide sa saisie, on va mettre a jours les valeurs
            m_UIChamp.ValeurAffichée = m_UIChamp.ValeurInterne;
        }

        public override void vToValeurInterne()
        {
            m_UIChamp.ValeurInterne = m_UIChamp.ValeurAffichée;
        }  
    }
}
