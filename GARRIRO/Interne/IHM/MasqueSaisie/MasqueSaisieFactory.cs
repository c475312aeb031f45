/*
 * Builds an IMasqueSaisie bound to a control from an input kind and a mask value, and separately
 * computes keyboard and layout settings for the same kind. CreateMasque sends each kind to its own
 * private builder. Text masks read the mask as an integer code. Numeric, currency, date and time
 * masks read it as a format string, first swapping a few keyword strings for project-wide masks
 * from WDInfoProjet. Multi-rule text masks are assembled into composites with __ET and __OU. Any
 * kind or code without a case yields a MasqueSaisieVoid, which copies values between the control's
 * internal and displayed value unchanged.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public static class MasqueSaisieFactory
    {
        /// <summary>
        /// Codes come from Masque.GetInt and are cast to this enum, so the numbering matters:
        /// MaskVide is 0 and each following member is one more than the previous, e.g.
        /// MaskMajuscules is 2. Inserting or reordering a member changes which mask an existing
        /// code selects. MaskAutre is pinned at -1.
        /// </summary>
        public enum TYPEMASQUETEXTE
        {
            MaskVide = 0,
            MaskDebutEnMajuscules,
            MaskMajuscules,
            MaskMinuscules,
            MaskLettres,
            MaskChiffres,
            MaskLettresEtChiffres,
            MaskLettresMajuscules,
            MaskLettresEtChiffresMajuscules,
            MaskTelephone,
            MaskNomDeFichier,
            MaskInsee13,
            MaskInsee15,
            MaskLettrePuisLettresEtChiffres,
            MaskLettrePuisMajusculesEtChiffres,
            MaskNombre,
            MaskNomDeFichierSansRep,
            MaskAdresseEmail,
            MaskMajusculesSansAccent,
            MaskPatronime,
            MaskPatronimeMajuscule,
            MaskTelephone10Groupe2,
            MaskAdresseIP,
            MaskAdresseIPv6,
            MaskSIREN,
            MaskSIRET,
            MaskAdresseMAC,
            MaskEmailRFC2822,
            MaskNombreRomain,
            MaskCodePostal,
            MaskCompteBancaire,
            MaskCarteVISA,
            MaskCarteAmEx,
            MaskNumSecu_UK,
            MaskNumSecu_US,
            MaskNumSecu_Canada,
            MaskNumSecu_Australie,
            MaskNumSecu_Belgique,
            MaskNumSecu_Espagne,
            MaskNumSecu_Grece,
            MaskNumSecu_Italie,
            MaskNumSecu_PaysBas,
            MaskNumSecu_Singapour,
            MaskNumSecu_Bresil,
            MaskISBN10,
            MaskCodePostal_Allemagne,
            MaskCodePostal_Autriche,
            MaskCodePostal_Australie,
            MaskCodePostal_Belgique,
            MaskCodePostal_Canada,
            MaskCodePostal_PaysBas,
            MaskCodePostal_Italie,
            MaskCodePostal_Espagne,
            MaskCodePostal_UK,
            MaskCodePostal_US,
            MaskCodePostal_Bresil,
            MaskCodePostal_Grece,
            MaskCodePostal_Portugal,
            MaskCodePostal_Singapour,
            MaskCodePostal_Suisse,
            MaskISBN13,
            MaskRIB,
            MaskAdresseEmailMultiple,
            MaskEmailRFC2822Multiple,
            MaskLastInvalid,
            MaskAutre = -1,
        }
        
        // Types de Masque de Saisie
        public enum TYPESAISIE
        {
            /// <summary>
            /// Duree and INVALIDE have no builder in CreateMasque and get a MasqueSaisieVoid there.
            /// </summary>
            INVALIDE    = -1,
            Texte       = 0,
            Numerique   = 1,
            Date        = 2,
            Heure       = 3,
            Monetaire   = 4,
            Duree       = 5,
        }

        /// <summary>
        /// Keywords compared with string.Equals (ordinal, case-sensitive) against the mask text; a
        /// match is replaced by a project mask or a special mask class. The numeric and currency
        /// keywords are the same string, but each builder reads only its own.
        /// </summary>
        private const string __s_MasqueNumeriqueProjet = @"MoneySystemMask";
        private const string __s_MasqueMonetaireProjet = @"MoneySystemMask";
        private const string __s_MasqueMonetaireDeviseProjet = @"MoneySystemMask$";
        private const string __s_MasqueDateHeureProjet = @"UseSystemMask";
        private const string __s_MasqueDureeProjet = @"DureeProjetMask";
        private const string __s_MasqueTailleFichier = @"DiskSize";
        private const string __s_MasqueDateRouleau = @"UseDatePickerDateMask";
        private const string __s_MasqueHeureRouleau = @"UseDatePickerTimeMask";
        private const string __s_MasqueDateHeureRouleau = @"UseDatePickerDateTimeMask";
        private const string __s_MasqueDureeRouleau = @"UseDatePickerDurationMask";

        // Crée une masque de saisie d'un type de masqu
        public static IMasqueSaisie CreateMasque(
            TYPESAISIE eTypeSaisie,
            WDObjet Masque,
            IUIControlPourMasque Champ)
        {           
            // Duree, INVALIDE and any other unlisted value fall to default, so the control's value
            // is copied through unchanged.
            switch(eTypeSaisie)
            {
                case TYPESAISIE.Texte:
                    return __CreateMasqueTexte(Masque, Champ);
                case TYPESAISIE.Numerique:
                    return __CreateMasqueNumerique(Masque, Champ);
                case TYPESAISIE.Date:
                    return __CreateMasqueDate(Masque, Champ);
                case TYPESAISIE.Heure:
                    return __CreateMasqueHeure(Masque, Champ);
                case TYPESAISIE.Monetaire:
                    return __CreateMasqueMonetaire(Masque, Champ);
                default:                    
                    return new MasqueSaisieVoid(Champ);
            }
        }

        
        // Méthode pour créer les masques de texte
        private static IMasqueSaisie  __CreateMasqueTexte(WDObjet Masque, IUIControlPourMasque Champ)
        {
            // A null Masque reads as MaskVide; otherwise the integer is cast with no range check,
            // so an unknown code reaches the final return.
            TYPEMASQUETEXTE eTypeMask = TYPEMASQUETEXTE.MaskVide;
            
            if(Masque != null)
                eTypeMask = (TYPEMASQUETEXTE)Masque.GetInt();

            switch(eTypeMask)
            {
                case TYPEMASQUETEXTE.MaskVide:
                    return new MasqueSaisieVoid(Champ);
                case TYPEMASQUETEXTE.MaskDebutEnMajuscules:
                    return new MasqueSaisie_Majuscule1ereLettre(Champ);
                case TYPEMASQUETEXTE.MaskMajuscules:
                    return new MasqueSaisie_MajusculeTout(Champ);
                case TYPEMASQUETEXTE.MaskMinuscules:
                    return new MasqueSaisie_MinusculeTout(Champ);
                case TYPEMASQUETEXTE.MaskLettres:
                    return new MasqueSaisie_LettreUniquement(Champ);
                case TYPEMASQUETEXTE.MaskLettresMajuscules:
                    // Two Type arguments bind to the params Type[] overload of __ET.
                    return new MasqueSaisieComposite(Champ,
                        __ET(typeof(MasqueSaisie_LettreUniquement), typeof(MasqueSaisie_MajusculeTout)));
                case TYPEMASQUETEXTE.MaskMajusculesSansAccent:
                    return new MasqueSaisieComposite(Champ,
                     __ET(typeof(MasqueSaisie_MajusculeTout), typeof(MasqueSaisie_SansAccent)));
                case TYPEMASQUETEXTE.MaskChiffres:
                    return new MasqueSaisie_ChiffreUniquement(Champ);
                case TYPEMASQUETEXTE.MaskLettresEtChiffres:
                    return new MasqueSaisieComposite(Champ,
                        __OU(typeof(MasqueSaisie_LettreUniquement), typeof(MasqueSaisie_ChiffreUniquement)));
                case TYPEMASQUETEXTE.MaskLettresEtChiffresMajuscules:
                    // The second argument is the MasqueSaisieBase returned by __OU, so this binds
                    // to __ET(Type, MasqueSaisieBase), giving MasqueSaisie_MajusculeTout joined to
                    // an __OU of letters and digits.
                    return new MasqueSaisieComposite(Champ,
                       __ET(typeof(MasqueSaisie_MajusculeTout),
                        __OU(typeof(MasqueSaisie_LettreUniquement), typeof(MasqueSaisie_ChiffreUniquement))));
                case TYPEMASQUETEXTE.MaskLettrePuisLettresEtChiffres:
                    return new MasqueSaisieComposite(Champ,
                       __ET(typeof(MasqueSaisie_1erCaractereLettre), 
                            __OU(typeof(MasqueSaisie_LettreUniquement), typeof(MasqueSaisie_ChiffreUniquement))));
                case TYPEMASQUETEXTE.MaskLettrePuisMajusculesEtChiffres:
                    // The inner __ET returns a MasqueSaisieBase, so the outer call binds to the
                    // params MasqueSaisieBase[] overload with two nested composites.
                    return new MasqueSaisieComposite(Champ, __ET(
                            __ET(typeof(MasqueSaisie_1erCaractereLettre), typeof(MasqueSaisie_MajusculeTout)),
                             __OU(typeof(MasqueSaisie_LettreUniquement), typeof(MasqueSaisie_ChiffreUniquement))));                
                case TYPEMASQUETEXTE.MaskNombre:
                    return new MasqueSaisieComposite(Champ, __OU(typeof(MasqueSaisie_ChiffreUniquement), typeof(MasqueSaisie_SeparateurNombre)));
                case TYPEMASQUETEXTE.MaskNombreRomain:
                    return new MasqueSaisieComposite(Champ, __ET(typeof(MasqueSaisie_ChiffreRomain), typeof(MasqueSaisie_MajusculeTout)));
            }
            // Reached by every code without a case above, such as the telephone, email, postal
            // code and ISBN codes.
            return new MasqueSaisieVoid(Champ);
        }

        private static IMasqueSaisie __CreateMasqueNumerique(WDObjet Masque, IUIControlPourMasque Champ)
        {
            // Unlike the text path, Masque is used without a null check, so callers must pass a
            // value. A numeric Masque yields MasqueSaisieVoid; only a string is used as a format.
            if (Masque.EstTypeNumerique() == false)
            {
                var m_sMasque = Masque.GetString();                
                // DiskSize returns the file-size mask at once. MoneySystemMask becomes the project
                // numeric mask, and any other string is passed as-is to
                // MasqueSaisie_FormateNumerique.
                if (m_sMasque.Equals(__s_MasqueTailleFichier))
                   return new MasqueSaisie_TailleFichier(Champ);
                else if (m_sMasque.Equals(__s_MasqueNumeriqueProjet))
                   m_sMasque = WDInfoProjet.GEN_Instance.GEN_MasqueNumerique;
                return new MasqueSaisie_FormateNumerique(Champ, m_sMasque);
            }
            return new MasqueSaisieVoid(Champ);
        }

        private static IMasqueSaisie __CreateMasqueMonetaire(WDObjet Masque, IUIControlPourMasque Champ)
        {
            if (Masque.EstTypeNumerique() == false) // Si c'est une chaine
            {   
                var m_sMasque = Masque.GetString();
                // MoneySystemMask maps to GEN_MasqueMonetaire and MoneySystemMask$ to
                // GEN_MasqueMonetaireDevise; both end in the same currency mask class.
                if (m_sMasque.Equals(__s_MasqueMonetaireProjet))
                    m_sMasque = WDInfoProjet.GEN_Instance.GEN_MasqueMonetaire;
                else if (m_sMasque.Equals(__s_MasqueMonetaireDeviseProjet))
                    m_sMasque = WDInfoProjet.GEN_Instance.GEN_MasqueMonetaireDevise;
                return new MasqueSaisie_FormateMonetaireDevise(Champ, m_sMasque);
            }
            return new MasqueSaisieVoid(Champ);
        }
        
        private static IMasqueSaisie __CreateMasqueDate(WDObjet Masque, IUIControlPourMasque Champ)
        {
            if (Masque.EstTypeNumerique() == false)
            {
                string sMasque = Masque.GetString();
                // The system, date-picker and date-time-picker keywords all collapse to the
                // project date mask.
                if (sMasque.Equals(__s_MasqueDateHeureProjet) || sMasque.Equals(__s_MasqueDateRouleau) || sMasque.Equals(__s_MasqueDateHeureRouleau))
                    sMasque = WDInfoProjet.GEN_Instance.GEN_MasqueDate;
                return new MasqueSaisie_Date(Champ, sMasque);
            }
            return new MasqueSaisieVoid(Champ);
        }

        private static IMasqueSaisie __CreateMasqueHeure(WDObjet Masque, IUIControlPourMasque Champ)
        {
            if (Masque.EstTypeNumerique() == false)
            {
                string sMasque = Masque.GetString();
                // Only the system and time-picker keywords are swapped here; any other string,
                // including the date-time-picker keyword, goes on as a literal format.
                if (sMasque.Equals(__s_MasqueDateHeureProjet) || sMasque.Equals(__s_MasqueHeureRouleau))
                    sMasque = WDInfoProjet.GEN_Instance.GEN_MasqueHeure;
                return new MasqueSaisie_Heure(Champ, sMasque);
            }
            return new MasqueSaisieVoid(Champ);
        }

        // Méthodes utilitaires pour cette factory
        private static MasqueSaisieBase __ET(Type Class, MasqueSaisieBase mask)
        {
            // Joins one mask type with an already built mask, for when one side of the combination
            // is itself a composite.
            return new MasqueSaisieComposite_ET(Class, mask);
        }
        private static MasqueSaisieBase __ET(params MasqueSaisieBase[] masks)
        {
            return new MasqueSaisieComposite_ET(masks);
        }
        private static MasqueSaisieBase __ET(params Type[] ClassMasques)
        {
            return new MasqueSaisieComposite_ET(ClassMasques);
        }


        /// <summary>
        /// __OU has only a Type-based overload, so its operands in this class are plain mask types.
        /// </summary>
        private static MasqueSaisieBase __OU(params Type[] ClassMasques)
        {
            return new MasqueSaisieComposite_OU(ClassMasques);
        }


        // classe pour encapsuler les informations de paramétrage du masque de saisie
        public class STParamSaisie
        {
            /// <summary>
            /// Defaults give a left-aligned, non-wrapping field that does not accept returns;
            /// GetParamSaisie never changes bAcceptReturns or eTextWrapping.
            /// </summary>
            public InputScopeNameValue nInputScope = 0; // Bon type de clavier par rapport au type du masque de saisie
            public bool bAcceptReturns = false;
            public System.Windows.TextWrapping eTextWrapping = TextWrapping.NoWrap;
            public System.Windows.TextAlignment eTextAlignement = TextAlignment.Left;
        }

        public static void GetParamSaisie(
            TYPESAISIE eTypeSaisie,
            WDObjet Masque,
            out STParamSaisie stParam)
        {
            stParam = new STParamSaisie();
            switch (eTypeSaisie)
            {
                case TYPESAISIE.Texte:
                    stParam.nInputScope = InputScopeNameValue.Default;                   
                    __GetParamSaisieMasqueTexte(Masque, stParam);
                    return;
                case TYPESAISIE.Numerique:
                    stParam.nInputScope = InputScopeNameValue.Number;
                    stParam.eTextAlignement = TextAlignment.Right;
                    // Masque must be non-null here. DiskSize switches to the telephone-number
                    // scope; every numeric field is right-aligned, while Monetaire keeps the
                    // default left alignment.
                    if (Masque.GetString().Equals(__s_MasqueTailleFichier))
                        stParam.nInputScope = InputScopeNameValue.TelephoneNumber;
                    return;
                case TYPESAISIE.Monetaire:                  
                    stParam.nInputScope = InputScopeNameValue.CurrencyAmount;
                    return;
                case TYPESAISIE.Date:
                    stParam.nInputScope = InputScopeNameValue.Number;
                    return;
                case TYPESAISIE.Heure:
                    stParam.nInputScope = InputScopeNameValue.TimeHour;
                    return;
                case TYPESAISIE.Duree:
                    stParam.nInputScope = InputScopeNameValue.Time;
                    return;
                default:
                    stParam.nInputScope = InputScopeNameValue.Default;                    
                    return;
            }            
        }

        /// <summary>
        /// Same null handling and cast as __CreateMasqueTexte. Only digit and number codes change
        /// the scope, to TelephoneNumber; other codes keep the Default set by the caller.
        /// </summary>
        private static void __GetParamSaisieMasqueTexte(WDObjet Masque, STParamSaisie stParam)
        {
            TYPEMASQUETEXTE eTypeMask = TYPEMASQUETEXTE.MaskVide;

            if(Masque != null)
                eTypeMask = (TYPEMASQUETEXTE)Masque.GetInt();

            switch(eTypeMask)
            {
                case TYPEMASQUETEXTE.MaskChiffres:
                case TYPEMASQUETEXTE.MaskNombre:
                    stParam.nInputScope = InputScopeNameValue.TelephoneNumber;                    
                    return;                
            }
        }
    }
}
