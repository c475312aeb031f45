using GARRIRO.Public.Core;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Types;
using GARRIRO.U.U;
using GARRIRO.U.V;
using System.Runtime.CompilerServices;

namespace GARRIRO.Public.WL.HTTP
{
    /// <summary>
    /// Scripting-language HTTP functions; every entry point runs inside an AutoNotifieFonctionWL
    /// scope so the call is reported to the execution context even when it returns early.
    /// </summary>
    public class APIHTTP
    {
        internal const int ResultKindBody = 1;
        internal const int ResultKindText = 2;
        public static WDBooleen GEN_HTTPRequete(string sURL, string sUserAgent = null, string sEnteteSupplementaire = null, WDObjet DonneePost = null, string sContentType = null, string sUser = null, string sPassword = null)
        {
            global::T.U.T.T.U session;
            WDBooleen result;
            using (new AutoNotifieFonctionWL(GARRIRO.T.V.AAm(), false))
            {
                session = global::T.U.T.T.U.X();
                GARRIRO.U.V.b.T(session);
                try
                {
                    session.Z().V(sURL, sUserAgent, sEnteteSupplementaire, DonneePost, sContentType, sUser, sPassword);
                    result = new WDBooleen(true);
                }
                catch (global::T.U.T.T.X ex)
                {
                    // A failed request does not propagate: the exception is passed to c.T and the
                    // function reports false instead.
                    GARRIRO.U.U.c.T(ex);
                    result = new WDBooleen(false);
                }
            }
            return result;
        }

        /// <summary>
        /// nType defaults to 2, so callers get the text form unless they ask for kind 1.
        /// </summary>
        public static WDObjet GEN_HTTPDonneResultat(int nType = 2)
        {
            global::T.U.T.T.U session;
            WDObjet result;
            using (new AutoNotifieFonctionWL(GARRIRO.T.V.AAl(), false))
            {
                session = global::T.U.T.T.U.X();
                GARRIRO.U.V.b.T(session);
                switch (nType)
                {
                    case ResultKindBody:
                        result = session.Z().Y();
                        // Returning here still disposes the notification scope, because the return
                        // is inside the using block.
                        return result;
                    case ResultKindText:
                        result = session.Z().X();
                        return result;
                }
                // Any nType other than 1 or 2 is reported through c.T and yields WDVoid rather
                // than throwing.
                GARRIRO.U.U.c.T(global::T.U.T.T.V.Y(), new object[0]);
                result = WDVoid.Instance;
            }
            return result;
        }

        public static WDEntier GEN_HTTPTimeOut()
        {
            global::T.U.T.T.U session;
            WDEntier result;
            using (new AutoNotifieFonctionWL(GARRIRO.T.V.AAn(), false))
            {
                session = global::T.U.T.T.U.X();
                GARRIRO.U.V.b.T(session);
                result = new WDEntier(session.Y());
            }
            return result;
        }

        /// <summary>
        /// The setter reuses the getter's AAn identifier, so both overloads are reported as the
        /// same function.
        /// </summary>
        public static void GEN_HTTPTimeOut(int nNouvelleValeur)
        {
            global::T.U.T.T.U session;
            using (new AutoNotifieFonctionWL(GARRIRO.T.V.AAn(), false))
            {
                session = global::T.U.T.T.U.X();
                GARRIRO.U.V.b.T(session);
                session.V(nNouvelleValeur);
            }
        }
    }
}
