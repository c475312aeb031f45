using System;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.IHM.ChampOption;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.Resources;
using GARRIRO.Ui.Interrupteur.Bridge;

namespace GARRIRO.Public.IHM.ChampInterrupteur
{
	/// <summary>
	/// A switch field whose sub-elements are switch options; the value is read from the first
	/// option and the undetermined state from all of them.
	/// </summary>
	public class WDInterrupteur : WDChampAOptions
	{
		#region Constructeur
		public WDInterrupteur()
		{
			// The holder creates its Host, so the Host exists when UICtrl is set.
			InterruptorUiHolder uiHolder = new InterruptorUiHolder();
			UIControl = uiHolder;

			UIControl.ChampWD = this;
			this.UICtrl = uiHolder.Host;
		}
		#endregion

		#region GEN_AjouteOption
		/// <summary>
		/// Only WDOptionInterrupteur instances are accepted; anything else raises NotInterruptorOptionError
		/// and is not added.
		/// </summary>
		protected override void GEN_AjouteOption( WDOption option )
		{
			// On fait une ref sur le type du synonyme existant
			GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur optionInterrupteur = option as GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur;

			if ( optionInterrupteur == null )
			{
				Erreur.ThrowFatal( InterruptorErrors.NotInterruptorOptionError );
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
		public GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur Option( int nIndice )
		{
			// Vérification de l'indice
			if ( nIndice <= 0 || GEN_GetOption().Count < nIndice )
			{
				// Indexes are 1-based: with 3 options, 1 to 3 are valid and 0 or 4 raise the error
				// with the value and the 1..3 range.
				Erreur.ThrowFatal( ErreurCore.INDICE_INVALIDE, new object[] { nIndice, 1, GEN_GetOption().Count } );
				return null;
			}

			// The 1-based index is converted before the list lookup; GEN_AjouteOption lets only
			// switch options in, so the entry is never null.
			GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur optionFinale = GEN_GetOption()[UtilCore.s_nToIndiceC( nIndice )] as GARRIRO.Public.IHM.ChampInterrupteur.WDOptionInterrupteur;

			Throw.IfNull( optionFinale );
			return optionFinale;
		}
		#endregion

		#region Type
		/// <summary>
		/// Renvoie le nom du type de l'objet.
		/// </summary>
		public override string GetNomType()
		{
			return ResourceStrings.TypeName;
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
				case WDObjet.EPROPRIETE.PropValeur:
					// Regarde la valeur de la première option du radio
					if ( GEN_GetOption().Count > 0 )
					{
						return ((WDObjet)GEN_GetOption()[0]).GetPropriete( eProp );
					}

					// S'il n'y a pas d'option dans le radio le résultat est "Faux"
					return new WDBooleen( false );

				// True only when every option allows the undetermined state; an empty option list
				// gives true.
				case WDObjet.EPROPRIETE.PropTroisEtats:
					foreach ( WDOption optionCourante in GEN_GetOption() )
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
				case WDObjet.EPROPRIETE.PropValeur:
					// With no options the new value is silently ignored.
					if ( GEN_GetOption().Count > 0 )
					{
						// On applique la nouvelle valeur à la première option du Radio
						((WDObjet)GEN_GetOption()[0]).SetPropriete( eProp, newValue );
					}
					return;

				case WDObjet.EPROPRIETE.PropTroisEtats:
					// Undetermined mode is applied to every option so that reading it back through
					// the all-options rule matches.
					foreach ( WDOption optionCourante in GEN_GetOption() )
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
