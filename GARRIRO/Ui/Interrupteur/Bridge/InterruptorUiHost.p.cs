using System.Windows;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.IHM.ChampOption;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Classe métier de l'interrupteur.
	/// </summary>
	internal partial class InterruptorUiHost : UIClientOptions
	{
		public InterruptorUiHost()
		{
			Owner = new InterruptorPropertyBridge( this );
		}

		#region Init_UI

		/// <summary>
		/// Associe à une option de l'interrupteur les méthodes à déclencher.
		/// </summary>
		protected override void ConfigureOption( UIOption option )
		{
			// Associe à un UIOption la (les) méthode(s) à déclancher
			option.DefineMethodeHandlerWDContent( new RoutedEventHandler( WDCheck ) );
			// The same WDCheck handler is attached to several UI events; the enabled guard inside
			// it stops these from running before initialisation ends.
			option.DefineMethodeHandlerHigh( new RoutedEventHandler( WDCheck ) );
			option.DefineHandlerContentChange( new RoutedEventHandler( WDCheck ) );
		}
		#endregion

		#region GEN_SetMethodeHandler
		protected override void ConfigureEvents( UIOption option )
		{
			option.DefineValueChangeMethodeHandler( new RoutedEventHandler( WDCheck ) );
			option.DefineMethodeHandlerLow( new RoutedEventHandler( WDCheck ) );
			option.DefineMethodeHandlerShift( new RoutedEventHandler( WDCheck ) );
		}
		#endregion

		#region WDCheck
		/// <summary>
		/// Déclenche le code de modification du champ une fois l'initialisation terminée.
		/// </summary>
		private void WDCheck( object sender, RoutedEventArgs e )
		{
			// enabled becomes true only on FIN_INIT, so value changes made while the field is
			// loading neither run the modification code nor notify listeners.
			if ( enabled )
			{
				ChampWD.Execute( TypePCODE.TRT_MODIFICATION );
				// Listeners are told of the change only after the field's modification code has
				// run.
				_NotifieModificationPourFenetre();
			}
		}
		#endregion

        #region LancerMethodeInherentAuComposant
        /// <summary>
        /// Exécute les méthodes internes du champ.
        /// </summary>
        /// <param name="eFamille">Famille d'entrée-sortie</param>
        public override void HandleFamily(FamilleOption eFamille)
        {
            switch ( eFamille )
            {
                // The input family needs no handling here.
                case FamilleOption.ENTREE:
                    break;
                case FamilleOption.SORTIE:
                    GererSortie( );
                    break;
                case FamilleOption.INIT:
                    GererInit();
                    break;
                case FamilleOption.FIN_INIT:
                    // From now on, toggles trigger the modification code.
                    enabled = true;
                    break;
            }
        }
        #endregion

		#region GererUI

		protected override void ApplyTextWrapping( UIElement option )
		{
			InterrupteurOption optionFinale = option as InterrupteurOption;
			if ( optionFinale == null )
			{
				return;
			}

			// Text wraps only when the option captions are multi-line (ZoomRendPolices), so longer
			// text can still fit the option's width.
			if ( ZoomRendPolices() == true )
			{
				optionFinale.GetTextBlock().TextWrapping = TextWrapping.Wrap;
			}
			else
			{
				// Dans le cas où l'on ne veut pas supporter le zoom des polices, on revert sur le
				// Comportement par défaut. Le bloc de texte ne couperas alors plus les mots.
				optionFinale.GetTextBlock().TextWrapping = TextWrapping.NoWrap;
			}
		}
		#endregion
	}
}
