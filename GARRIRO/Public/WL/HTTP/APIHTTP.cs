/*
 * Static WL functions share one HTTP session, obtained through HttpSession.GetInstance.
 * GEN_HTTPRequete sends a request through the session state. GEN_HTTPDonneResultat reads that same
 * state back as text or as a byte buffer. The two GEN_HTTPTimeOut overloads read and write the
 * session's timeout. Every function runs inside an AutoNotifieFonctionWL scope and throws if no
 * session exists.
 */
using GARRIRO.Public.Core;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using Web;

namespace GARRIRO.Public.WL.HTTP
{
    public class APIHTTP
    {
        /// <summary>
        /// These are the two accepted values of nType in GEN_HTTPDonneResultat: 1 reads
        /// session.State.Text and 2 reads session.State.Buffer.
        /// </summary>
        internal const int ResultKindText = 1;
        internal const int ResultKindBody = 2;
        public static WDBooleen GEN_HTTPRequete(string sURL, string sUserAgent = null, string sEnteteSupplementaire = null, WDObjet DonneePost = null, string sContentType = null, string sUser = null, string sPassword = null)
        {
            HttpSession session;
            WDBooleen result;
            // The using block disposes the notification scope on every exit, including thrown
            // errors and the early returns in GEN_HTTPDonneResultat.
            using (new AutoNotifieFonctionWL(MSG.WL.HTTPRequete, false))
            {
                session = HttpSession.GetInstance();
                // A null session throws here, before the try, so the catch below does not turn it
                // into a false result.
                Throw.IfNull(session);
                try
                {
                    // Only FrameworkException is caught, so any other exception from Send leaves
                    // this function.
                    session.State.Send(sURL, sUserAgent, sEnteteSupplementaire, DonneePost, sContentType, sUser, sPassword);
                    result = new WDBooleen(true);
                }
                catch (FrameworkException ex)
                {
                    // A failed request does not propagate: the error becomes non-fatal and the
                    // function reports false instead.
                    Erreur.NotifieNonFatal(ex);
                    result = new WDBooleen(false);
                }
            }
            return result;
        }

        /// <summary>
        /// nType defaults to 2, so callers get the response bytes (a buffer) unless they ask for the
        /// text, kind 1.
        /// </summary>
        public static WDObjet GEN_HTTPDonneResultat(int nType = 2)
        {
            HttpSession session;
            WDObjet result;
            using (new AutoNotifieFonctionWL(MSG.WL.HTTPDonneResultat, false))
            {
                session = HttpSession.GetInstance();
                Throw.IfNull(session);
                switch (nType)
                {
                    case ResultKindText:
                        result = session.State.Text;
                        return result;
                    case ResultKindBody:
                        result = session.State.Buffer;
                        return result;
                }
                // Any nType other than 1 or 2 is a WL error: the WDVoid below is never returned.
                Erreur.ThrowFatal(ServiceHandles.SessionFactory);
                result = WDVoid.Instance;
            }
            return result;
        }

        public static WDEntier GEN_HTTPTimeOut()
        {
            HttpSession session;
            WDEntier result;
            using (new AutoNotifieFonctionWL(MSG.WL.HTTPTimeOut, false))
            {
                session = HttpSession.GetInstance();
                Throw.IfNull(session);
                // The getter reads the same shared session that the setter overload below writes.
                result = new WDEntier(session.Timeout);
            }
            return result;
        }

        public static void GEN_HTTPTimeOut(int nNouvelleValeur)
        {
            HttpSession session;
            using (new AutoNotifieFonctionWL(MSG.WL.HTTPTimeOut, false))
            {
                session = HttpSession.GetInstance();
                Throw.IfNull(session);
                // This method does no range check, so zero or negative values reach the Timeout
                // property unchanged.
                session.Timeout = nNouvelleValeur;
            }
        }
    }
}
