/*
 * Builds relative component URIs for the generated assembly and the core resource assembly, ends
 * the program by throwing FinProgrammeException, and maps the "/First" start address onto the
 * startup page.
 */
namespace GARRIRO.Interne.Core.Navigation
{
    using System;
    using System.Windows.Navigation;
    using GARRIRO.Public.Core;
    using GARRIRO.Interne.Core.Exception;

    public class UriFenetre : Uri
    {
        public UriFenetre(IWDFenetre Fenetre)
            : base(Util.GetUriUIFenetre(Fenetre), UriKind.Relative)
        {
        }
    }

    public static class Util
    {
        public static String GetUriRessourceFromNomLogique(String sNomLogique)
        {
            // With an assembly named "App" and logical name "Page.xaml" this gives
            // "/App;component/Page.xaml".
            return String.Format("/{0};component/{1}", WDInfoProjet.GEN_Instance.GEN_NomAssembly, sNomLogique);
        }

        public static String GetUriUIFenetre(IWDFenetre fen = null)
        {
            if(fen != null)
            {
                // A window with identifier 3 gives
                // "/garriro.core.res;component/UIFenetre.xaml?idfen=3"; with no window the query
                // part is left out.
                return String.Format("{0}?{1}={2}", "/garriro.core.res;component/UIFenetre.xaml", "idfen", fen.Identifiant);
            }

            return "/garriro.core.res;component/UIFenetre.xaml";
        }

		public static void FinProgramme(bool bExecuteCodeFermeture = false, string sMessage = null)
		{
            // Never returns normally; callers rely on the throw to leave the current code.
            throw new FinProgrammeException(bExecuteCodeFermeture, sMessage);
		}
    }

    public class WDURIMapper : UriMapperBase
    {
        public override Uri MapUri(Uri uri)
        {
            // Only the exact string "/First" is redirected; every other URI passes through
            // unchanged.
            if (uri.OriginalString == "/First")
            {
                return new Uri("/garriro.core.res;component/FenetreDemarrage.xaml", UriKind.Relative);
            }
            
            return uri;
        }
    }

}
