using System;
using System.Collections.Generic;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util;

namespace GARRIRO.Public.Core.Types
{
    /// <summary>
    /// Variable utilisée pour représenter l'heure, les minutes, les secondes et les millisecondes du temps.<br/>
    /// Sa valeur est la chaîne "HHMMSSCCC".
    /// </summary>
    public class WDHeure : WDTypeSimple
    {
        private int m_nHeure;
        private int m_nMinute;
        private int m_nSeconde;
        private int m_nMilliSeconde;
        private string m_sHeureChaine;
        private WDObjet.VALIDITE_DATEHEURE m_eEtatValidite;

        /// <summary>
        /// Heure (de 0 à 23).<br/>
        /// Affecter une partie remplace la chaîne d'origine : la validité ne dépend plus que des parties.
        /// </summary>
        public int Heure
        {
            get { return m_nHeure; }
            set
            {
                m_nHeure = value;
                m_sHeureChaine = null;
                __TestValidite();
            }
        }

        /// <summary>
        /// Minutes (de 0 à 59).
        /// </summary>
        public int Minute
        {
            get { return m_nMinute; }
            set
            {
                m_nMinute = value;
                m_sHeureChaine = null;
                __TestValidite();
            }
        }

        /// <summary>
        /// Secondes (de 0 à 59).
        /// </summary>
        public int Seconde
        {
            get { return m_nSeconde; }
            set
            {
                m_nSeconde = value;
                m_sHeureChaine = null;
                __TestValidite();
            }
        }

        /// <summary>
        /// Millisecondes (de 0 à 999).
        /// </summary>
        public int MilliSeconde
        {
            get { return m_nMilliSeconde; }
            set
            {
                m_nMilliSeconde = value;
                m_sHeureChaine = null;
                __TestValidite();
            }
        }

        /// <summary>
        /// Nombre de millisecondes depuis minuit.<br/>
        /// L'affectation ramène la valeur dans une journée : 23:59:59.000 + 2 s donne 00:00:01.000,
        /// 00:00:01.000 - 2 s donne 23:59:59.000.
        /// </summary>
        public int EnMilliSeconde
        {
            get
            {
                // Une heure invalide ne peut pas être convertie (comme WDDateHeure.EnMilliSeconde).
                VerifHeureAndThrow();
                return m_nHeure * NB_MILLISEC_PAR_HEURE + m_nMinute * NB_MILLISEC_PAR_MINUTE + m_nSeconde * NB_MILLISEC_PAR_SECONDE + m_nMilliSeconde;
            }
            set
            {
                int nMilliSecondes = value % NB_MILLISEC_PAR_JOUR;
                if (nMilliSecondes < 0)
                    nMilliSecondes += NB_MILLISEC_PAR_JOUR;

                m_nHeure = nMilliSecondes / NB_MILLISEC_PAR_HEURE;
                m_nMinute = (nMilliSecondes / NB_MILLISEC_PAR_MINUTE) % 60;
                m_nSeconde = (nMilliSecondes / NB_MILLISEC_PAR_SECONDE) % 60;
                m_nMilliSeconde = nMilliSecondes % NB_MILLISEC_PAR_SECONDE;
                m_sHeureChaine = null;
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
            }
        }

        public override WDObjet Valeur
        {
            set
            {
                // Tout type passe par sa forme heure : un entier est lu en centièmes de seconde
                // depuis minuit, une date-heure donne sa partie heure, une chaîne est lue telle quelle.
                SetValeur(value.GetValeur().GetHeure());
            }
        }

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.<br/>
        /// L'heure est initialisée à l'heure par défaut (heure courante si non positionnée).
        /// </summary>
        public WDHeure()
        {
            __InitHeure();
        }

        /// <summary>
        /// Constructeur pour une chaîne "HHMMSSCCC"
        /// </summary>
        /// <param name="sHeure"></param>
        public WDHeure(string sHeure)
        {
            SetValeur(sHeure);
        }

        /// <summary>
        /// Constructeur pour un WDObjet
        /// </summary>
        /// <param name="obj"></param>
        public WDHeure(WDObjet obj)
        {
            SetValeur(obj);
        }
        #endregion Constructeurs

        #region WDObjet - Méthodes publiques

        /// <summary>
        /// Initialisation de l'objet à partir d'une chaîne contenant les deux chiffres de l'heure,
        /// suivis des deux chiffres des minutes, des deux chiffres des secondes et des trois chiffres des millisecondes.<br/>
        /// L'heure est tronquée si la chaîne est plus longue.<br/>
        /// Une dernière partie incomplète est complétée à droite avec des 0 : "14302510" (centièmes) donne 14:30:25.100.<br/>
        /// Moins de 4 chiffres (HHMM) ou un caractère autre qu'un chiffre rend l'heure invalide.
        /// </summary>
        /// <param name="sChaine"></param>
        public override void SetValeur(string sChaine)
        {
            m_sHeureChaine = sChaine.Substring(0, Math.Min(9, sChaine.Length));
            m_nHeure = 0;
            m_nMinute = 0;
            m_nSeconde = 0;
            m_nMilliSeconde = 0;
            if (m_sHeureChaine.Length >= 4)
            {
                m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(0, 2));
                m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(2, 2));
            }
            switch (m_sHeureChaine.Length)
            {
                case 5:
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(4, 1) + "0");
                    break;

                case 6:
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(4, 2));
                    break;

                case 7:
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(4, 2));
                    m_nMilliSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(6, 1) + "00");
                    break;

                case 8:
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(4, 2));
                    m_nMilliSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(6, 2) + "0");
                    break;

                case 9:
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(4, 2));
                    m_nMilliSeconde = WDConvertisseur.s_ChaineVersEntier(m_sHeureChaine.Substring(6, 3));
                    break;
            }
            __TestValidite();
        }

        /// <summary>
        /// Met la variable à sa valeur par défaut
        /// </summary>
        public override void RazVariable()
        {
            __InitHeure();
        }

        /// <summary>
        /// Libère les ressources allouées par la variable.
        /// </summary>
        public override void Release()
        {
            m_sHeureChaine = null;
        }

        /// <summary>
        /// Obtient le nom du type de la variable.
        /// </summary>
        /// <returns>Nom du type de la variable.</returns>
        public override string GetNomType()
        {
            return MSG.Core.IDS_WLT_TIME;
        }

        /// <summary>
        /// Obtient le type d'une variable.
        /// </summary>
        /// <returns>Type de la variable.</returns>
        public override WDObjet.WLTYPE GetTypeVar()
        {
            return WDObjet.WLTYPE.WLT_TIME;
        }

        /// <summary>
        /// Obtient la chaîne de l'heure "HHMMSSCCC" (chaîne d'origine si elle n'est pas valide).
        /// </summary>
        /// <returns>Chaîne de l'heure.</returns>
        public override string GetString()
        {
            if (m_sHeureChaine != null)
            {
                return m_sHeureChaine;
            }
            return WDConvertisseur.s_WDHeureVersChaineBrute(this);
        }

        /// <summary>
        /// Nombre de centièmes de seconde depuis minuit (comme un entier lu en heure).
        /// </summary>
        public override int GetInt()
        {
            return EnMilliSeconde / 10;
        }

        public override long GetLong()
        {
            return GetInt();
        }

        /// <summary>
        /// Obtient l'heure en cours.
        /// </summary>
        /// <returns>Heure de la variable.</returns>
        public override string GetHeure()
        {
            return GetString();
        }

        /// <summary>
        /// Retourne la donnée binaire de la variable.
        /// </summary>
        /// <returns>Donnée binaire.</returns>
        public override byte[] GetDonneeBinaire()
        {
            return WDConvertisseur.s_ChaineVersByteArray(GetString());
        }
        #endregion WDObjet - Méthodes publiques

        /// <summary>
        /// Obtient la chaîne de l'heure (sur 12 heures avec AM/PM : 13 donne "01", 0 reste "00").
        /// </summary>
        /// <param name="bAvecAP">Heure sur 12 heures.</param>
        /// <returns>Chaîne de l'heure.</returns>
        public string GetChaineHeure(bool bAvecAP)
        {
            int nHeure = m_nHeure;
            if (bAvecAP && nHeure > 12)
                nHeure -= 12;
            return nHeure.ToString("D2");
        }

        /// <summary>
        /// Obtient la chaîne des minutes.
        /// </summary>
        public string GetChaineMinute()
        {
            return m_nMinute.ToString("D2");
        }

        /// <summary>
        /// Obtient la chaîne des secondes.
        /// </summary>
        public string GetChaineSeconde()
        {
            return m_nSeconde.ToString("D2");
        }

        /// <summary>
        /// Obtient la chaîne des millisecondes (3 chiffres : les 2 premiers sont les centièmes).
        /// </summary>
        public string GetChaineMilliseconde()
        {
            return m_nMilliSeconde.ToString("D3");
        }

        /// <summary>
        /// Compare deux heures.
        /// </summary>
        /// <param name="sValeur1">La première heure.</param>
        /// <param name="sValeur2">La deuxième heure.</param>
        /// <returns>Retourne un nombre négatif si la première heure est inférieure à la deuxième, positif si elle est supérieure,
        /// 0 si les deux heures sont égales.</returns>
        public static int s_nCompare(string sValeur1, string sValeur2)
        {
            // Both sides are brought to the 9-digit form the way SetValeur reads them (cut at 9,
            // completed on the right with '0'), so "1430" equals "143000000" and the centiseconds
            // form "14302510" equals "143025100".
            return string.Compare(__s_sHeureSur9(sValeur1), __s_sHeureSur9(sValeur2), StringComparison.Ordinal);
        }

        /// <summary>
        /// Teste la validité de l'heure.
        /// </summary>
        /// <returns>Retourne <c>true</c> si l'heure est valide, sinon <c>false</c>.</returns>
        public bool EstValide()
        {
            return GetEtatValidite() == VALIDITE_DATEHEURE.ETAT_OK;
        }

        /// <summary>
        /// Vérification de la validité d'une variable de type heure et erreur fatale sur une heure invalide.
        /// </summary>
        public void VerifHeureAndThrow()
        {
            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
            {
                Erreur.ThrowFatal(ErreurCore.ERR_DAT_HEURECHAINEINVALIDE);
            }
        }

        #region Methodes/Propriétés privées
        private WDObjet.VALIDITE_DATEHEURE GetEtatValidite()
        {
            if (m_eEtatValidite == VALIDITE_DATEHEURE.ETAT_NONDEFINI)
                __TestValidite();
            return m_eEtatValidite;
        }

        private static string __s_sHeureSur9(string sHeure)
        {
            if (sHeure == null)
                sHeure = "";
            if (sHeure.Length > 9)
                return sHeure.Substring(0, 9);
            return sHeure.PadRight(9, '0');
        }

        private void __InitHeure()
        {
            // A default time set in the context (already completed to 9 characters) takes priority
            // over the current time.
            string sHeureDefaut = ContexteDateHeure.Instance.HeureDefaut;
            if (sHeureDefaut != null)
            {
                SetValeur(sHeureDefaut);
            }
            else
            {
                DateTime heure = DateTime.Now;
                m_nHeure = heure.Hour;
                m_nMinute = heure.Minute;
                m_nSeconde = heure.Second;
                m_nMilliSeconde = heure.Millisecond;
                m_sHeureChaine = null;
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
            }
        }

        /// <summary>
        /// Test de la validité de l'heure.
        /// </summary>
        private void __TestValidite()
        {
            // A string value needs at least HHMM and only digits; the ranges are checked after.
            if (m_sHeureChaine != null)
            {
                if (m_sHeureChaine.Length < 4 || !UtilChaine.ChaineComposeeDeChiffres(m_sHeureChaine))
                {
                    m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_FORMAT_INVALIDE;
                    return;
                }
            }

            if (m_nHeure < 0 || m_nHeure > 23)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_HEURE_INVALIDE;
                return;
            }

            if (m_nMinute < 0 || m_nMinute > 59)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_MINUTE_INVALIDE;
                return;
            }

            if (m_nSeconde < 0 || m_nSeconde > 59)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_SECONDE_INVALIDE;
                return;
            }

            if (m_nMilliSeconde < 0 || m_nMilliSeconde > 999)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_MILLISECONDE_INVALIDE;
                return;
            }
            // A valid time drops the raw string, so GetString rebuilds the 9-digit form; an
            // invalid one keeps it so GetString returns it unchanged.
            m_sHeureChaine = null;
            m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
        }
        #endregion Methodes/Propriétés privées

        #region Sérialisation / désérialisation

        protected override void _vSerialise(Queue<object> file)
        {
            base._vSerialise(file);
            file.Enqueue(m_nHeure);
            file.Enqueue(m_nMinute);
            file.Enqueue(m_nSeconde);
            file.Enqueue(m_nMilliSeconde);
            file.Enqueue(m_sHeureChaine);
            file.Enqueue(m_eEtatValidite);
        }

        protected override void _vDeserialise(Queue<object> file)
        {
            base._vDeserialise(file);
            m_nHeure = (int)file.Dequeue();
            m_nMinute = (int)file.Dequeue();
            m_nSeconde = (int)file.Dequeue();
            m_nMilliSeconde = (int)file.Dequeue();
            m_sHeureChaine = (string)file.Dequeue();
            m_eEtatValidite = (VALIDITE_DATEHEURE)file.Dequeue();
        }
        #endregion

    }
}
