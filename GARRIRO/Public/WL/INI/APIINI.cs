/*
 * Wraps the INI reader and writer for callers: each call runs inside an AutoNotifieFonctionWL
 * scope, defaults a missing file name to the project name plus ".ini", then forwards to
 * IniFile.ReadValue or IniFile.WriteValue and wraps the result in WDChaine or WDBooleen.
 */
using System.Security.Permissions;
using System.Text;
using System.Security;

namespace GARRIRO.Public.WL.INI
{
	public class APIINI
	{
		//Lire une valeur dans le ini
		public static GARRIRO.Public.Core.Types.WDChaine GEN_INILit( string  sNomSection, string  sNomMotCle = "", string  sNonTrouve = "", string  sNomFichier="" )
		{
			using ( GARRIRO.Public.Core.Contexte.ContexteExecution.AutoNotifieFonctionWL cidE = new GARRIRO.Public.Core.Contexte.ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.IniLit, false) )
			{
				if ( string.IsNullOrEmpty(sNomFichier) )
				{
					// A project named "Demo" gives "Demo.ini".
					sNomFichier = GARRIRO.Public.Core.WDInfoProjet.GEN_Instance.GEN_NomProjet + ".ini" ;
				}
				string s = GARRIRO.IniFiles.IniFile.ReadValue( sNomSection, sNomMotCle, sNonTrouve, sNomFichier ) ;
				// ReadValue can hand back null, for instance when the caller passes null as
				// sNonTrouve, so null is returned instead of a WDChaine.
				if (s == null )
				{
					return null;
				}
				else
				{
					return new GARRIRO.Public.Core.Types.WDChaine(s);
				}
			}
		}

		//Ecrire une valeur dans le ini
		public static GARRIRO.Public.Core.Types.WDBooleen GEN_INIEcrit( string  sNomSection, GARRIRO.Public.Core.Types.WDObjet  NomMotCle = null, GARRIRO.Public.Core.Types.WDObjet  Valeur = null, string  sNomFichier="")
		{
			using ( GARRIRO.Public.Core.Contexte.ContexteExecution.AutoNotifieFonctionWL cidE = new GARRIRO.Public.Core.Contexte.ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.IniEcrit, false) )
			{
				if ( string.IsNullOrEmpty(sNomFichier) )
				{
					sNomFichier = GARRIRO.Public.Core.WDInfoProjet.GEN_Instance.GEN_NomProjet + ".ini" ;
				}
				// The rewritten file is always saved as UTF-8.
				return new GARRIRO.Public.Core.Types.WDBooleen( GARRIRO.IniFiles.IniFile.WriteValue( sNomSection, NomMotCle, Valeur, sNomFichier, System.Text.Encoding.UTF8) ) ;
			}
		}

	}
}
