/*
 * Turns a numeric kind code (0, 1, 4 or 5) into a search type and asks the project for the element
 * with that name. An unknown code fails before the name is checked, and a null or empty name fails
 * too.
 */
namespace GARRIRO.Public.Core
{
	using GARRIRO;
	using GARRIRO.Interne;
	using GARRIRO.Interne.Core;
	using GARRIRO.Public.Core;
	using GARRIRO.Public.Core.Types;
	using System;
	
	public static class WDIndirection
	{
		public static WDObjet GEN_Get( String sNom, int nType = 0 )
		{
			TypeElementRecherche eType	= TypeElementRecherche.IND_ANY;

			switch( nType )
			{
				case 0:		eType = TypeElementRecherche.IND_ANY	;break;
				case 1:		eType = TypeElementRecherche.IND_FENETRE;break;
				case 4:		eType = TypeElementRecherche.IND_CHAMP;break;
				case 5:		eType = TypeElementRecherche.IND_VARIABLE;break;
			default:
				Erreur.ThrowFatal( ErreurCore.ELEMENT_INCONNU, sNom );
				return null;
			}
							
			if ( String.IsNullOrEmpty(sNom) == false )
			{
				return WDProjet.Instance.GetElementParIndirection( sNom, eType );
			}
			
			Erreur.ThrowFatal( ErreurCore.ELEMENT_INCONNU, sNom );
			return null;
		}
	}

}
