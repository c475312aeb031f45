/*
 * Accepts only comma, period, minus, space and plus, at any position. Every other character is
 * cancelled and the selection restored, and key filtering is left to the base class.
 */
namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_SeparateurNombre : MasqueSaisieVoid
    {
        public MasqueSaisie_SeparateurNombre(IUIControlPourMasque champ) : base(champ) { }

        public override ACTIONSAISIE veCaractereValide(char c, int nPosition)
        {
            switch (c)
            {
                case ',':
                case '.':
                case '-':
                case ' ':
                case '+':
                    return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;

                default:
                    return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
            }
        }
    }
}
