using GARRIRO.Interne.IHM.IHMCore;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARRIRO.Interne.IHM.ChampSaisie
{
    /// <summary>
    /// TextBox that blocks key input outside edit mode and raises TextChangedUnique only when the
    /// text differs from the last value it reported.
    /// </summary>
    internal class UIZoneSaisie : TextBox
    {
        /// <summary>
        /// Margin in pixels added around the entry area; WDSaisie uses it to shift the position and
        /// enlarge the size.
        /// </summary>
        public const int s_nTAILLE_MARGE = 12;

        private UIPropManager m_UIPropManager;
        public event TextChangedEventHandler TextChangedUnique;
        private String m_sLastText;

        public UIZoneSaisie(UIPropManager PropManager)
        {
            m_UIPropManager = PropManager;
            TextChanged += UIZoneSaisie_TextChanged;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // En fonction de l'état du champ, on va autoriser la frappe
            if (m_UIPropManager.Etat!=Constantes.ChampEtat.Actif)
            {
                // The key is marked handled and the base handler is skipped, so no character is
                // entered.
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        private void UIZoneSaisie_TextChanged(object sender, TextChangedEventArgs e)
        {
            // On ne produit un évènement TextChanged que si le texte a vraiment changé:
            // c'est à dire depuis le dernier TextChanged produit
            if (m_sLastText!=null)
            {
                if (Text == m_sLastText)
                    return;
            }
            m_sLastText = Text;

            if (TextChangedUnique != null)
                TextChangedUnique(sender, e);
        }
    }

}
