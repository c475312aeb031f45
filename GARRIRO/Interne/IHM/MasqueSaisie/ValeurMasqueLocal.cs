/*
 * A standalone IUIControlPourMasque that holds its own copy of a source control's internal and
 * displayed text. A mask can then read and write these values without changing the source control.
 */
namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class ValeurMasqueLocal : IUIControlPourMasque
    {
        /// <summary>
        /// May be null. UpdateFromSource then falls back to empty strings.
        /// </summary>
        private IUIControlPourMasque m_ControlSource;

        /// <summary>
        /// Copies the source values at once, so the object is usable as soon as it is built.
        /// </summary>
        public ValeurMasqueLocal(IUIControlPourMasque ControlSource)
        {
            m_ControlSource = ControlSource;
            UpdateFromSource();
        }

        public string ValeurInterne
        {
            get;
            set;
        }

        public string ValeurAffichée
        {
            get;
            set;
        }

        public int PositionCaret
        {
            get;
            set;
        }

        public int LongueurSelection
        {
            get;
            set;
        }

        /// <summary>
        /// Copies only the two text values. The caret position and selection length are never taken
        /// from the source and stay 0 until set. With no source, both texts become "" rather than
        /// null.
        /// </summary>
        public void UpdateFromSource()
        {

            if (m_ControlSource != null)
            {
                ValeurInterne = m_ControlSource.ValeurInterne;
                ValeurAffichée = m_ControlSource.ValeurAffichée;
            }
            else
            {
                ValeurInterne = "";
                ValeurAffichée = "";
            }
        }
    }
}
