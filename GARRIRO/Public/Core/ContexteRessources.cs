/*
 * Maps resource names as written in the project to their names in the XAP, then opens or locates
 * them through the Silverlight/WPF application resource API. Being global, a single instance lives
 * in the global context manager; the static constructor declares it, and GEN_Instance fetches it.
 * Names are compared with CompareNomLogique.
 */
using System;
using System.Collections.Generic;

using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util;
using System.IO;

#region Permet d'accéder aux ressources du XAP

namespace GARRIRO.Public.Core
{
    public class ContexteRessources : IWDContexte
    {
        public override TypeContexte Type { get { return TypeContexte.CTX_RESSOURCES; } }
        public override bool Global { get { return true; } }

        static ContexteRessources()
        {
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_RESSOURCES, typeof(ContexteRessources));
        }

        #region libérations des ressources

        /// <summary>
        /// After this the map is empty, so every lookup fails until resources are added again.
        /// </summary>
        public override void Dispose()
        {
            m_DictionnaireFichierXAP.Clear();
            base.Dispose();
        }
        #endregion
        #region Singleton

        public static ContexteRessources GEN_Instance
        {
            get
            {
                return ContexteManager.Current.GetContexte(TypeContexte.CTX_RESSOURCES) as ContexteRessources;
            }
        }
        #endregion

        #region Champs

        // Clé = Nom du fichier de ressource dans le projet (Données\Fichier.txt)
        // Valeur = Nom réel dans le XAP (Données_Fichier.txt)
        Dictionary<String, String> m_DictionnaireFichierXAP = new Dictionary<string, string>(ComparateurChaine.CompareNomLogique);

        #endregion

        /// <summary>
        /// Dictionary.Add throws if the same name, under CompareNomLogique, is already registered.
        /// </summary>
        public void GEN_AjouteRessource(string sNomReel, string sNomXAP)
        {
            m_DictionnaireFichierXAP.Add(sNomReel, sNomXAP);
        }

        /// <summary>
        /// Renvoi le stream du fichier demandé
        /// </summary>
        public Stream TryGetStreamRessource(string sNomReel)
        {
            string sNomXAP;
            // Returns null both for a name that was never registered and when the application
            // finds no resource at the mapped path.
            if (!m_DictionnaireFichierXAP.TryGetValue(sNomReel, out sNomXAP))
                return null;
            Uri myUri = new Uri(sNomXAP,UriKind.Relative);
            var sr = System.Windows.Application.GetResourceStream(myUri);
            if (sr == null)
                return null;

            return sr.Stream;

        }

        public Uri GetUriRessource(string sNomReel)
        {
            string sNomXAP;
            // Registered names are made root-relative: a XAP name "X" gives "/X". Unregistered
            // names pass through unchanged, so an absolute URI string stays absolute.
            if (m_DictionnaireFichierXAP.TryGetValue(sNomReel, out sNomXAP))
                return new Uri("/"+sNomXAP, UriKind.Relative);
            else
                return new Uri(sNomReel, UriKind.RelativeOrAbsolute);

        }

        /// <summary>
        /// Checks registration only, not whether the XAP actually holds the file.
        /// </summary>
        public bool bRessourceExiste(string sNomReel)
        {
            return m_DictionnaireFichierXAP.ContainsKey(sNomReel);
        }
    }
}
#endregion
