using System;
using GARRIRO.Public.Core.Types;
using GARRIRO.Ui.Interrupteur.Bridge;
using GARRIRO.U.U;
using GARRIRO.U.V;
using T.T.T.T;

namespace GARRIRO.Public.IHM.ChampInterrupteur
{
	/// <summary>
	/// A switch field whose sub-elements are switch options; the value is read from the first
	/// option and the undetermined state from all of them.
	/// </summary>
	public class WDInterrupteur : InterrupteurBase
	{
		#region Constructeur
		public WDInterrupteur()
		{
			// The holder must be initialised before the element's own Init_UI so that its Host
			// exists when UICtrl is set.
			InterruptorUiHolder uiHolder = new InterruptorUiHolder();
			Init_UI( uiHolder );

			GEN_GetUIElement().Init_UI( this );
			this.UICtrl = uiHolder.Host;
		}
		#endregion

		#region GEN_AjouteOption
		/// <summary>
		/// Only WDOptionInterrupteur instances are accepted; anything else raises the not-found
		/// error and is not added.
		/// </summary>
		protected override void GEN_AjouteOption( OptionBase option )
		{
			// On fait une ref sur le type du synonyme existant
			GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur optionInterrupteur = option as GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur;

			if ( optionInterrupteur == null )
			{
				ErrorReport.Raise( InterruptorErrors.NotFoundError, new object[0] );
				return;
			}

			// On appelle la classe de base
			base.GEN_AjouteOption( optionInterrupteur );
		}
		#endregion

		#region Element
		/// <summary>
		/// d'un inverrupteur, option est synonyme de champ.
		/// </summary>
		public new GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur Option( int nIndice )
		{
			// Vérification de l'indice
			if ( nIndice <= 0 || GEN_GetOption().Count < nIndice )
			{
				// Indexes are 1-based: with 3 options, 1 to 3 are valid and 0 or 4 raise the error
				// with the value and the 1..3 range.
				ErrorReport.Raise( ErrorFactory.InvalidIndex(), new object[] { nIndice, 1, GEN_GetOption().Count } );
				return null;
			}

			// The 1-based index is converted before the list lookup; the result is null if that
			// entry is not a switch option.
			GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur optionFinale = GEN_GetOption()[IndexConverter.GEN_ModifieIndice( nIndice )] as GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur;

			ObjectReleaser.RetourneRefWDObjet( optionFinale );
			return optionFinale;
		}
		#endregion

		#region Sous-élément
		public override WDObjet GetSousElement( int Indice )
		{
			return Option( Indice );
		}
		#endregion

		#region Propriete
		public override WDObjet GetPropriete( WDObjet.EPROPRIETE eProp )
		{
			switch ( eProp )
			{
				// Only the first option carries the field value; with no options the value reads
				// as false.
				case WDObjet.EPROPRIETE.PROP_VALEUR:
					// Regarde la valeur de la première option du radio
					if ( GEN_GetOption().Count > 0 )
					{
						return ((WDObjet)GEN_GetOption()[0]).GetPropriete( eProp );
					}

					// S'il n'y a pas d'option dans le radio le résultat est "Faux"
					return new WDBooleen( false );

				// True only when every option allows the undetermined state; an empty option list
				// gives true.
				case WDObjet.EPROPRIETE.PROP_INDETERMINE:
					foreach ( OptionBase optionCourante in GEN_GetOption() )
					{
						// On lit la valeur de chaque option
						if ( !((WDObjet)optionCourante).GetPropriete( eProp ).GetBool() )
						{
							// Dès qu'on tombe sur une valeur fausse, cela renvoi faux
							return new WDBooleen( false );
						}
					}

					// Si toutes les options renvoie vraies, renvoie vrai
					return new WDBooleen( true );

				default:
					return base.GetPropriete( eProp );
			}

		}
		#endregion

		#region setProp
		public override void SetPropriete( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			switch ( eProp )
			{
				case WDObjet.EPROPRIETE.PROP_VALEUR:
					// With no options the new value is silently ignored.
					if ( GEN_GetOption().Count > 0 )
					{
						// On applique la nouvelle valeur à la première option du Radio
						((WDObjet)GEN_GetOption()[0]).SetPropriete( eProp, newValue );
					}
					return;

				case WDObjet.EPROPRIETE.PROP_INDETERMINE:
					// Undetermined mode is applied to every option so that reading it back through
					// the all-options rule matches.
					foreach ( OptionBase optionCourante in GEN_GetOption() )
					{
						// On applique la nouvelle valeur à toutes les options du radio
						((WDObjet)optionCourante).SetPropriete( eProp, newValue );
					}
					return;

				default:
					base.SetPropriete( eProp, newValue );
					return;

			}
		}
		#endregion
	}
}
