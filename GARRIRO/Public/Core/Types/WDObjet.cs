using System;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using System.Collections.Generic;

namespace GARRIRO.Public.Core.Types
{
    /// <summary>
    /// Toute variable du WL hérite de WDObjet.<br />
    /// Un WDObjet peut être féré (pointeur).<br />
    /// Dans ce cas le méthodes doivent renvoie la valeur référencée (voir <c>( )</c> dans la référence du W-langage)
    /// </summary>
    public abstract class WDObjet
    {
        #region Constantes

        /// <summary>
        /// Shared literal NULL taken from WDNull's single instance.
        /// </summary>
        public static readonly WDObjet NULL = WDNull.getInstance();

        #region Flags dans les masques d'édition

        public const string FORMAT_DUREE_MILLIEME = "+JHHMMSSLLL";
        public const string FORMAT_DUREE_CENTIEME = "+JHHMMSSLL";

        #endregion Flags dans les masques d'édition

        #region Durées

        /// <summary>
        /// One day is 86,400,000 ms, which fits in an int. Results that multiply it by a day count
        /// must be computed in long, as in date - date.
        /// </summary>
        public const int NB_MILLISEC_PAR_JOUR = 1000 * 24 * 60 * 60;
        public const int NB_MILLISEC_PAR_HEURE = 1000 * 60 * 60;
        public const int NB_MILLISEC_PAR_MINUTE = 1000 * 60;
        public const int NB_MILLISEC_PAR_SECONDE = 1000;

        #endregion Durées

        // buffer suffisant pour contenir une date/heure + fin de chaine
        public const byte TAILLE_MAX_DATE_HEURE = 17;

        // autres
        protected enum VALIDITE_DATEHEURE : int
        {
            ETAT_OK = 0,
            ETAT_FORMAT_INVALIDE = 1,
            ETAT_ANNEE_INVALIDE = 2,
            ETAT_MOIS_INVALIDE = 3,
            ETAT_JOUR_INVALIDE = 4,
            ETAT_HEURE_INVALIDE = 5,
            ETAT_MINUTE_INVALIDE = 6,
            ETAT_SECONDE_INVALIDE = 7,
            ETAT_MILLISECONDE_INVALIDE = 8,
            ETAT_NONDEFINI = 99
        }

        #endregion Constantes

        #region Types

        public enum WLTYPE : int
        {
            /// <summary>
            /// (0): variable vide
            /// </summary>
            WLT_EMPTY = 0,

            /// <summary>
            /// (1): booléen (vrai ou faux)
            /// </summary>
            WLT_BOOL = 1,

            /// <summary>
            /// (8): entier sur 4 octets        
            /// </summary>
            WLT_I4 = 8,

            /// <summary>
            /// (9): entier sur 8 octets
            /// </summary>
            WLT_I8 = 9,

            /// <summary>
            /// (10): monétaire
            /// </summary>
            WLT_CY = 10,

            /// <summary>
            /// (12): réel double
            /// </summary>
            WLT_R8 = 12,

            /// <summary>
            /// (16): chaîne unicode
            /// </summary>
            WLT_DSTR = 16,

            /// <summary>
            /// (17): caractère unicode
            /// </summary>
            WLT_CARA = 17,

            /// <summary>
            /// (19): chaîne ASCII
            /// </summary>
            WLT_DSTRA = 19,

            /// <summary>
            /// (24): date
            /// </summary>
            WLT_DATE = 24,

            /// <summary>
            /// (25): heure
            /// </summary>
            WLT_TIME = 25,

            /// <summary>
            /// (26): date et heure
            /// </summary>
            WLT_DATETIME = 26,

            /// <summary>
            /// (27): durée
            /// </summary>
            WLT_DUREE = 27,

            /// <summary>
            /// (28): buffer
            /// </summary>
            WLT_BIN = 28,

            /// <summary>
            /// (30): Image mémoire
            /// </summary>
            WLT_MEMOIMG = 30,

            /// <summary>
            /// (34): tableau
            /// </summary>
            WLT_ARRAY = 34,

            /// <summary>
            /// (36): structures
            /// </summary>
            WLT_STRUCT = 36,

            /// <summary>
            /// (37): objet
            /// </summary>
            WLT_OBJ = 37,

            /// <summary>
            /// (62): tableau associatif
            /// </summary>
            WLT_ASSOC = 62,
            /// <summary>
            /// (81): Caractère 1 byte
            /// </summary>
            WLT_CAR = 81,

            /// <summary>
            /// (111): Objet dessin
            /// </summary>
            WLT_DINO = 111
        }

        /// <summary>
        /// Kind of operation chosen from a pair of operand types. It decides both the conversion
        /// applied to the operands and the type of the result.
        /// </summary>
        private enum TYPEOPERATION : int
        {
            TO_ERREUR = 0,
            TO_CHAINE = 1,
            TO_MONETAIRE,
            TO_REEL,
            TO_BOOLEEN,
            TO_BUFFER,// pas de TO_LONG (rentre dans TO_ENTIER)
            TO_ENTIER,// pas de TO_INT (rentre dans TO_ENTIER)
            TO_ENTIER_I4,
            TO_HEUREetDUREE,
            TO_HEUREetHEURE,
            TO_DATEetDUREE,
            TO_DATEetDATE,
            TO_DATEHEUREetDUREE,
            TO_DATEHEUREetDATEHEURE,
            TO_DUREE,
            TO_DUREE_R8,
            TO_R8etDUREE,
            TO_CHAINEetDATEHEURE,
            TO_DATEHEUREetCHAINE,
            TO_OBJETBASE
        }

        public enum EPROPRIETE : int
        {
            PropInvalide = 0,
            PropMin = 1,
            PropValeur = PropMin,
            PropNom,
            PropX,
            PropY,
            PropType,
            PropXInitial,
            PropYInitial,
            PropHauteur,
            PropLargeur,
            PropHauteurInitial,
            PropLargeurInitial,
            PropLibelle,
            PropImageMode,
            PropCadrageVertical,
            PropCadrageHorizontal,
            PropHauteurLigne,
            PropCouleurFond,
            PropPoliceNom,
            PropPoliceTaille,
            PropCouleur,
            PropImage,
            PropValeurInitiale,
            PropPoliceGras,
            PropPoliceItalique,
            PropPoliceSouligne,
            PropPoliceBarre,
            PropMasqueSaisie,
            PropValeurAffichee,
            PropValeurRenvoyee,
            PropEtat,
            PropVisible,
            PropEtatInitial,
            PropVisibleInitial,
            PropNombreColonne,
            PropTroisEtats,
            PropOccurrence,
            PropNote,
            PropTitreNote,
            PropMultiligne,
            PropPartieDate,
            PropPartieHeure,
            PropAnnee,
            PropMois,
            PropJour,
            PropHeure,
            PropMinute,
            PropSeconde,
            PropMilliseconde,
            PropEnJours,
            PropEnHeures,
            PropEnMinutes,
            PropEnSecondes,
            PropEnMillisecondes,
            PropSecuriteHTML,
            PropAltitude,
            PropTauxAncrageDroite,
            PropTauxAncrageBas,
            PropTauxAncrageLargeur,
            PropTauxAncrageHauteur,
            PropVide,
            PropAncrage,
            PropLatitude,
            PropLongitude,
            PropAltitudeValide,
            PropDirection,
            PropDirectionValide,
            PropPrecision,
            PropPrecisionValide,
            PropVitesse,
            PropVitesseValide,
            PropDateMesure,
            PropImageFond,
            PropImageFondEtat,
            PropImageEtat,
            PropNomComplet,
            PropMax
        }

        #endregion Types

        #region Valeur

        /// <summary>
        /// Renvoit la valeur d'une référence. Si l'objet n'est pas une référence, lève une exception.
        /// </summary>
        /// <returns>Valeur de la référence</returns>
        /// <exception cref="WDException" />
        public abstract WDObjet Valeur { get; set; }

        public void SetValeur(WDObjet newValeur)
        {
            Valeur = newValeur;
        }

        /// <summary>
        /// Affecte une valeur 4 octets générique durant un déclenchement de méthode externe vers le code windev
        /// </summary>
        /// <param name="nEntier">Entier 4 octets à affecter</param>
        public virtual void SetValeur(int nEntier)
        {
            SetValeur(new WDEntier(nEntier));
        }

        /// <summary>
        /// Affecte une valeur 8 octets générique durant un déclenchement de méthode externe vers le code windev
        /// </summary>
        /// <param name="lLong">Long à affecter</param>
        public virtual void SetValeur(long lLong)
        {
            SetValeur(new WDEntier8(lLong));
        }

        /// <summary>
        /// Affecte une valeur chaine générique durant un déclenchement de méthode externe vers le code windev
        /// </summary>
        /// <param name="sChaine">Chaine à affecter</param>
        public virtual void SetValeur(string sChaine)
        {
            SetValeur(new WDChaine(sChaine));
        }

        /// <summary>
        /// Affecte une valeur booléenne générique durant un déclenchement de méthode externe vers le code windev
        /// </summary>
        /// <param name="bBooleen">booléen à affecter</param>
        public virtual void SetValeur(bool bBooleen)
        {
            SetValeur(new WDBooleen(bBooleen));
        }

        /// <summary>
        /// Affecte une valeur double générique durant un déclenchement de méthode externe vers le code windev
        /// </summary>
        /// <param name="dDouble">Double à affecter</param>
        public virtual void SetValeur(double dDouble)
        {
            SetValeur(new WDReel(dDouble));
        }

        /// <summary>
        /// Renvoit la valeur associé à une variable.
        /// </summary>
        /// <returns>Valeur de l'objet</returns>
        public WDObjet GetValeur()
        {
            return this.Valeur;
        }

        #endregion Valeur

        #region Propriétés

        /// <summary>
        /// Default for types with no properties: every read is a fatal PROPRIETE_INTERDITE error,
        /// reported with the property's display name.
        /// </summary>
        public virtual WDObjet GetPropriete(EPROPRIETE eProp)
        {
            Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, s_GetNomPropriete(eProp), GetNomType());
            return null; // JAMAIS executé
        }

        public virtual void SetPropriete(EPROPRIETE eProp, WDObjet newValue)
        {
            Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, s_GetNomPropriete(eProp), GetNomType());
        }

        /// <summary>
        /// Maps a property to its display name for error messages. PropValeur shares the value of
        /// PropMin, so it is covered by the PropMin case. Values with no case, such as PropInvalide
        /// and PropMax, give "".
        /// </summary>
        public static string s_GetNomPropriete(WDObjet.EPROPRIETE eProp)
        {
            switch (eProp)
            {
                case EPROPRIETE.PropMin:
                    return MSG.WL.Valeur;
                case EPROPRIETE.PropCadrageHorizontal:
                    return MSG.WL.CadrageHorizontal;
                case EPROPRIETE.PropCadrageVertical:
                    return MSG.WL.CadrageVertical;
                case EPROPRIETE.PropNom:
                    return MSG.WL.PropNom;
                case EPROPRIETE.PropX:
                    return MSG.WL.PropX;
                case EPROPRIETE.PropY:
                    return MSG.WL.PropY;
                case EPROPRIETE.PropType:
                    return MSG.WL.PropType;
                case EPROPRIETE.PropXInitial:
                    return MSG.WL.PropXInitial;
                case EPROPRIETE.PropYInitial:
                    return MSG.WL.PropYInitial;
                case EPROPRIETE.PropHauteur:
                    return MSG.WL.PropHauteur;
                case EPROPRIETE.PropLargeur:
                    return MSG.WL.PropLargeur;
                case EPROPRIETE.PropHauteurInitial:
                    return MSG.WL.PropHauteurInitiale;
                case EPROPRIETE.PropLargeurInitial:
                    return MSG.WL.PropLargeurInitiale;
                case EPROPRIETE.PropLibelle:
                    return MSG.WL.PropLibelle;
                case EPROPRIETE.PropImageMode:
                    return MSG.WL.PropImageMode;
                case EPROPRIETE.PropHauteurLigne:
                    return MSG.WL.PropHauteurLigne;
                case EPROPRIETE.PropCouleurFond:
                    return MSG.WL.PropCouleurFond;
                case EPROPRIETE.PropPoliceNom:
                    return MSG.WL.PropPoliceNom;
                case EPROPRIETE.PropPoliceTaille:
                    return MSG.WL.PropPoliceTaille;
                case EPROPRIETE.PropCouleur:
                    return MSG.WL.PropCouleur;
                case EPROPRIETE.PropImage:
                    return MSG.WL.PropImage;
                case EPROPRIETE.PropValeurInitiale:
                    return MSG.WL.PropValeurInitiale;
                case EPROPRIETE.PropPoliceGras:
                    return MSG.WL.PropPoliceGras;
                case EPROPRIETE.PropPoliceItalique:
                    return MSG.WL.PropPoliceItalique;
                case EPROPRIETE.PropPoliceSouligne:
                    return MSG.WL.PropPoliceSouligne;
                case EPROPRIETE.PropPoliceBarre:
                    return MSG.WL.PropPoliceBarre;
                case EPROPRIETE.PropMasqueSaisie:
                    return MSG.WL.PropMasqueSaisie;
                case EPROPRIETE.PropValeurAffichee:
                    return MSG.WL.PropValeurAffichee;
                case EPROPRIETE.PropValeurRenvoyee:
                    return MSG.WL.PropValeurRenvoyee;
                case EPROPRIETE.PropEtat:
                    return MSG.WL.PropEtat;
                case EPROPRIETE.PropVisible:
                    return MSG.WL.PropVisible;
                case EPROPRIETE.PropEtatInitial:
                    return MSG.WL.PropEtatInitial;
                case EPROPRIETE.PropVisibleInitial:
                    return MSG.WL.PropVisibleInitial;
                case EPROPRIETE.PropNombreColonne:
                    return MSG.WL.PropNombreColonne;
                case EPROPRIETE.PropTroisEtats:
                    return MSG.WL.PropTroisEtats;
                case EPROPRIETE.PropOccurrence:
                    return MSG.WL.PropOccurrence;
                case EPROPRIETE.PropNote:
                    return MSG.WL.PropNote;
                case EPROPRIETE.PropTitreNote:
                    return MSG.WL.PropTitreNote;
                case EPROPRIETE.PropMultiligne:
                    return MSG.WL.PropMultiligne;
                case EPROPRIETE.PropPartieDate:
                    return MSG.WL.PropPartieDate;
                case EPROPRIETE.PropPartieHeure:
                    return MSG.WL.PropPartieHeure;
                case EPROPRIETE.PropAnnee:
                    return MSG.WL.PropAnnee;
                case EPROPRIETE.PropMois:
                    return MSG.WL.PropMois;
                case EPROPRIETE.PropJour:
                    return MSG.WL.PropJour;
                case EPROPRIETE.PropHeure:
                    return MSG.WL.PropHeure;
                case EPROPRIETE.PropMinute:
                    return MSG.WL.PropMinute;
                case EPROPRIETE.PropSeconde:
                    return MSG.WL.PropSeconde;
                case EPROPRIETE.PropMilliseconde:
                    return MSG.WL.PropMilliseconde;
                case EPROPRIETE.PropEnJours:
                    return MSG.WL.PropEnJours;
                case EPROPRIETE.PropEnHeures:
                    return MSG.WL.PropEnHeures;
                case EPROPRIETE.PropEnMinutes:
                    return MSG.WL.PropEnMinutes;
                case EPROPRIETE.PropEnSecondes:
                    return MSG.WL.PropEnSecondes;
                case EPROPRIETE.PropEnMillisecondes:
                    return MSG.WL.PropEnMillisecondes;
                case EPROPRIETE.PropSecuriteHTML:
                    return MSG.WL.PropSecuriteHTML;
                case EPROPRIETE.PropAltitude:
                    return MSG.WL.PropAltitude;
                case EPROPRIETE.PropTauxAncrageDroite:
                    return MSG.WL.PropTauxAncrageDroite;
                case EPROPRIETE.PropTauxAncrageBas:
                    return MSG.WL.PropTauxAncrageBas;
                case EPROPRIETE.PropTauxAncrageLargeur:
                    return MSG.WL.PropTauxAncrageLargeur;
                case EPROPRIETE.PropTauxAncrageHauteur:
                    return MSG.WL.PropTauxAncrageHauteur;
                case EPROPRIETE.PropVide:
                    return MSG.WL.PropVide;
                case EPROPRIETE.PropAncrage:
                    return MSG.WL.PropAncrage;
                case EPROPRIETE.PropLatitude:
                    return MSG.WL.PropLatitude;
                case EPROPRIETE.PropLongitude:
                    return MSG.WL.PropLongitude;
                case EPROPRIETE.PropAltitudeValide:
                    return MSG.WL.PropAltitudeValide;
                case EPROPRIETE.PropDirection:
                    return MSG.WL.PropDirection;
                case EPROPRIETE.PropDirectionValide:
                    return MSG.WL.PropDirectionValide;
                case EPROPRIETE.PropPrecision:
                    return MSG.WL.PropPrecision;
                case EPROPRIETE.PropPrecisionValide:
                    return MSG.WL.PropPrecisionValide;
                case EPROPRIETE.PropVitesse:
                    return MSG.WL.PropVitesse;
                case EPROPRIETE.PropVitesseValide:
                    return MSG.WL.PropVitesseValide;
                case EPROPRIETE.PropDateMesure:
                    return MSG.WL.PropDateMesure;
                case EPROPRIETE.PropImageFond:
                    return MSG.WL.PropImageFond;
                case EPROPRIETE.PropImageFondEtat:
                    return MSG.WL.PropImageFondEtat;
                case EPROPRIETE.PropImageEtat:
                    return MSG.WL.PropImageEtat;
                case EPROPRIETE.PropNomComplet:
                    return MSG.WL.PropNomComplet;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Incrément d'une propriété.<br />
        /// Appelé par l'opérateur unaire ++ appliqué sur une propriété
        /// </summary>
        /// <param name="eProp">Propriété concernée</param>
        /// <param name="increment">Valeur de l'incrément</param>
        public virtual void vOpIncPropriete(EPROPRIETE eProp, WDObjet increment = null)
        {
            // Reads the property, changes the value, then writes it back through SetPropriete.
            // Without an explicit increment, the read value is modified in place with vOpInc. With
            // one, a new value is built with '+'.
            WDObjet propValue = GetPropriete(eProp);
            if (increment == null)
            {
                propValue.vOpInc();
            }
            else
            {
                propValue = propValue.OpPlus(increment);
            }
            SetPropriete(eProp, propValue);
        }

        /// <summary>
        /// Décrément d'une propriété.<br />
        /// Appelé par l'opérateur unaire -- appliqué sur une propriété
        /// </summary>
        /// <param name="eProp">Propriété concernée</param>
        /// <param name="decrement">Valeur du décrément</param>
        public virtual void vOpDecPropriete(EPROPRIETE eProp, WDObjet decrement = null)
        {
            // Same read-modify-write as vOpIncPropriete, using vOpDec or '-'.
            WDObjet propValue = GetPropriete(eProp);
            if (decrement == null)
            {
                propValue.vOpDec();
            }
            else
            {
                propValue = propValue.OpMoins(decrement);
            }
            SetPropriete(eProp, propValue);
        }
        #endregion Propriétés

        #region ToString

        /// <summary>
        /// Formats the referenced value. When there is no value it gives "" rather than throwing.
        /// </summary>
        public override string ToString()
        {
            WDObjet valeur = GetValeur();
            if (valeur != null)
            {
                return valeur.GetString();
            }
            else
            {
                return "";
            }
        }

        #endregion ToString

        /// <summary>
        /// ToIWDElementIHM
        /// </summary>
        /// <returns></returns>
        public IWDElementIHM ToIWDElementIHM()
        {
            // A UI element is returned as is. Any other variable is taken as the name of a control
            // and looked up through the project. The result is null when that lookup finds no
            // IWDElementIHM.
            if (this is IWDElementIHM)
            {
                return (IWDElementIHM)this;
            }
            WDObjet valeur = GetValeur();
            if (valeur != null)
            {
                return WDProjet.Instance.GetElementParIndirection(valeur.GetString(), TypeElementRecherche.IND_CHAMP) as IWDElementIHM;
            }
            return null;
        }

        /// <summary>
        /// Renvoi la taille d'un type W-Dev en octet (pour les UF)
        /// </summary>
        /// <param name="type">Type dont on veut connaitre la taille</param>
        /// <returns>Taille en octet du type W-Dev</returns>
        public static int s_SizeOfWD(WLTYPE type)
        {
            switch (type)
            {
                case WLTYPE.WLT_BOOL:
                    return 4;
                case WLTYPE.WLT_CAR:
                    return 1;
                case WLTYPE.WLT_DSTR:
                    return 4;
                case WLTYPE.WLT_DATE:
                    return 9;
                case WLTYPE.WLT_DATETIME:
                    return 8;
                case WLTYPE.WLT_DUREE:
                    return 8;
                case WLTYPE.WLT_I4:
                    return 4;
                case WLTYPE.WLT_I8:
                    return 8;
                case WLTYPE.WLT_TIME:
                    return 10;
                case WLTYPE.WLT_BIN:
                    return 4;
                case WLTYPE.WLT_CY:
                    return 10;
                case WLTYPE.WLT_R8:
                    return 8;
                default:
                    return 0;
            }
        }

        #region Methodes génériques du WL.

        /// <summary>
        /// Vérifie si la variable est du type indiqué.<br />
        /// Renvoie cette variable si elle est du bon type sinon renvoie null.
        /// </summary>
        /// <param name="type">Type à vérifier</param>
        /// <returns>null si pas du bon type</returns>
        public virtual object vCheckType(Type type)
        {
            if (type.IsInstanceOfType(this))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// Libére la mémoire référencée par la variable (n'agit pas sur les types non référencés)
        /// </summary>
        /// <exception cref="WDException"><see cref="ErreurCore.FREE_STATIQUE" /></exception>
        public virtual void vLiberer()
        {
            // Types that are not referenced cannot be freed, so the default implementation raises
            // FREE_STATIQUE.
            Erreur.ThrowFatal(ErreurCore.FREE_STATIQUE);
        }

        #endregion Methodes génériques du WL.

        #region Operations

        /// <summary>
        /// Opération '+'.
        /// </summary>
        /// <param name="obj">WDObjet à ajouter à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        public WDTypeSimple OpPlus(WDObjet obj)
        {
            return _s_OpPlus(this, obj);
        }

        /// <summary>
        /// Opération '+' pour l'ajout d'un entier
        /// </summary>
        /// <param name="nEntier">Entier à ajouter à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpPlus(int nEntier)
        {
            return _s_OpPlus(this, nEntier);
        }

        /// <summary>
        /// Opération '+' pour l'ajout d'un long
        /// </summary>
        /// <param name="lLong">Long à ajouter à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpPlus(long lLong)
        {
            return _s_OpPlus(this, lLong);
        }

        /// <summary>
        /// Opération '+' pour l'ajout d'une WDString
        /// </summary>
        /// <param name="strChaine">Chaine à ajouter à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpPlus(string strChaine)
        {
            return _s_OpPlus(this, strChaine);
        }

        /// <summary>
        /// Opération '+' pour l'ajout d'un booleen
        /// </summary>
        /// <param name="bBooleen">booléen à ajouter à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpPlus(bool bBooleen)
        {
            return _s_OpPlus(this, bBooleen);
        }

        /// <summary>
        /// Opération '+' pour l'ajout d'un double
        /// </summary>
        /// <param name="dDouble">Double à ajouter à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpPlus(double dDouble)
        {
            return _s_OpPlus(this, dDouble);
        }

        /// <summary>
        /// Opération '-'.
        /// </summary>
        /// <param name="obj">WDObjet à soustraire à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMoins(WDObjet obj)
        {
            return _s_OpMoins(this, obj);
        }

        /// <summary>
        /// Opération '-' pour la soustraction d'un entier
        /// </summary>
        /// <param name="nEntier">Entier à soustraire à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMoins(int nEntier)
        {
            return _s_OpMoins(this, nEntier);
        }

        /// <summary>
        /// Opération '-' pour la soustraction d'un long
        /// </summary>
        /// <param name="lLong">Long à soustraire à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMoins(long lLong)
        {
            return _s_OpMoins(this, lLong);
        }

        /// <summary>
        /// Opération '-' pour la soustraction d'une WDString
        /// </summary>
        /// <param name="strChaine">Chaine à soustraire à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMoins(string strChaine)
        {
            return _s_OpMoins(this, strChaine);
        }

        /// <summary>
        /// Opération '-' pour la soustraction d'un booléen
        /// </summary>
        /// <param name="bBooleen">booléen à soustraire à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMoins(bool bBooleen)
        {
            return _s_OpMoins(this, bBooleen);
        }

        /// <summary>
        /// Opération '-' pour la soustraction d'un double
        /// </summary>
        /// <param name="dDouble">Double à soustraire à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMoins(double dDouble)
        {
            return _s_OpMoins(this, dDouble);
        }

        /// <summary>
        /// Opération '*'.
        /// </summary>
        /// <param name="obj">WDObjet à multiplier à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMult(WDObjet obj)
        {
            return _s_OpMult(this, obj);
        }

        /// <summary>
        /// Opération '*' pour la multiplication d'un entier
        /// </summary>
        /// <param name="nEntier">Entier à multiplier à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMult(int nEntier)
        {
            return _s_OpMult(this, nEntier);
        }

        /// <summary>
        /// Opération '*' pour la multiplication d'un long
        /// </summary>
        /// <param name="lLong">Long à multiplier à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMult(long lLong)
        {
            return _s_OpMult(this, lLong);
        }

        /// <summary>
        /// Opération '*' pour la multiplication d'une WDString
        /// </summary>
        /// <param name="strChaine">Chaine à multiplier à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMult(string strChaine)
        {
            return _s_OpMult(this, strChaine);
        }

        /// <summary>
        /// Opération '*' pour la multiplication d'un booléen
        /// </summary>
        /// <param name="bBooleen">booléen à multiplier à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMult(bool bBooleen)
        {
            return _s_OpMult(this, bBooleen);
        }

        /// <summary>
        /// Opération '*' pour la multiplication d'un double
        /// </summary>
        /// <param name="dDouble">Double à multiplier à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpMult(double dDouble)
        {
            return _s_OpMult(this, dDouble);
        }

        /// <summary>
        /// Opération '/'.<br />
        /// Peut lever une exception WDException en cas de division par zéro.
        /// </summary>
        /// <param name="obj">WDObjet par lequel on va diviser l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpDiv(WDObjet obj)
        {
            return _s_OpDiv(this, obj);
        }

        /// <summary>
        /// Opération '/' pour la division par un entier.<br />
        /// Peut lever une exception WDException en cas de division par zéro.
        /// </summary>
        /// <param name="nEntier">Entier par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpDiv(int nEntier)
        {
            return _s_OpDiv(this, nEntier);
        }

        /// <summary>
        /// Opération '/' pour la division par un long.<br />
        /// Peut lever une exception WDException en cas de division par zéro.
        /// </summary>
        /// <param name="lLong">Long par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpDiv(long lLong)
        {
            return _s_OpDiv(this, lLong);
        }

        /// <summary>
        /// Opération '/' pour la division par un WDString.<br />
        /// Peut lever une exception WDException en cas de division par zéro.
        /// </summary>
        /// <param name="strChaine">WDString par lequel on va diviser àl'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpDiv(string strChaine)
        {
            return _s_OpDiv(this, strChaine);
        }

        /// <summary>
        /// Opération '/' pour la division par un booléen.<br />
        /// Peut lever une exception WDException en cas de division par zéro.
        /// </summary>
        /// <param name="bBooleen">booléen par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpDiv(bool bBooleen)
        {
            return _s_OpDiv(this, bBooleen);
        }

        /// <summary>
        /// Opération '/' pour la division par un double.<br />
        /// Peut lever une exception WDException en cas de division par zéro.
        /// </summary>
        /// <param name="dDouble">Double par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpDiv(double dDouble)
        {
            return _s_OpDiv(this, dDouble);
        }

        /// <summary>
        /// Opération '%' (modulo).
        /// </summary>
        /// <param name="obj">WDObjet par lequel on va diviser l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpModulo(WDObjet obj)
        {
            return _s_OpModulo(this, obj);
        }

        /// <summary>
        /// Opération '%' (modulo).
        /// </summary>
        /// <param name="nEntier">Entier par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpModulo(int nEntier)
        {
            return _s_OpModulo(this, nEntier);
        }

        /// <summary>
        /// Opération '%' (modulo).
        /// </summary>
        /// <param name="lLong">Long par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpModulo(long lLong)
        {
            return _s_OpModulo(this, lLong);
        }

        /// <summary>
        /// Opération '%' (modulo).
        /// </summary>
        /// <param name="strChaine">WDString par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpModulo(string strChaine)
        {
            return _s_OpModulo(this, strChaine);
        }

        /// <summary>
        /// Opération '%' (modulo).
        /// </summary>
        /// <param name="bBooleen">booléen par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpModulo(bool bBooleen)
        {
            return _s_OpModulo(this, bBooleen);
        }

        /// <summary>
        /// Opération '%' (modulo).
        /// </summary>
        /// <param name="dDouble">Double par lequel on va diviser à l'objet courant</param>
        /// <returns>Nouvelle valeur</returns>
        /// <exception cref="WDException" />
        public WDTypeSimple OpModulo(double dDouble)
        {
            return _s_OpModulo(this, dDouble);
        }

        /// <summary>
        /// Opération '-' unaire.<br />
        /// Inverse le signe de l'objet courant.
        /// </summary>
        public WDTypeSimple OpMoinsUnaire()
        {
            return _s_OpMoinsUnaire(this);
        }

        /// <summary>
        /// Opération '++' unaire.<br />
        /// Incrèmente l'objet courant.
        /// </summary>
        public virtual void vOpInc()
        {
            // When GetValeur returns the object itself there is no referenced value to increment,
            // so '++' is refused. Otherwise the increment is applied to the referenced value.
            WDObjet objValeur = GetValeur();
            if (objValeur == this)
            {
                Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE_UNAIRE, "++", GetNomType());
            }
            else
            {
                objValeur.vOpInc();
            }
        }

        /// <summary>
        /// Opération '--' unaire.<br />
        /// Décrèmente l'objet courant.
        /// </summary>
        public virtual void vOpDec()
        {
            // Same rule as vOpInc: '--' is only forwarded when this object refers to another
            // value.
            WDObjet objValeur = GetValeur();
            if (objValeur == this)
            {
                Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE_UNAIRE, "--", GetNomType());
            }
            else
            {
                objValeur.vOpDec();
            }
        }

        /// <summary>
        /// Opération '&amp;'.<br />
        /// Permet de référencer un objet (variante, tableau, structure, etc.) comme un paramètre passé par référence (VAR).<br />
        /// Équivalent à l'opérateur '&amp;' du WL.
        /// </summary>
        public virtual void vOpPriseReference(WDObjet obj)
        {
            // Taking a reference is refused by default. Only types that hold references can accept
            // it.
            Erreur.ThrowFatal(ErreurCore.AFFECTATION_INTERDITE_EXEC);
        }

        /// <summary>
        /// Opération '='.<br />
        /// Copie l'objet dans l'objet courant.
        /// </summary>
        public virtual void vOpCopie(WDObjet obj)
        {
            Valeur = obj;
        }

        /// <summary>
        /// Opération !~
        /// </summary>
        /// <param name="type">Type à vérifier</param>
        /// <returns>Vrai si c'est bien du type indiqué</returns>
        public virtual bool vOpInstanceOf(Type type)
        {
            return false;
        }

        /// <summary>
        /// A name that Type.GetType cannot resolve gives false rather than an error.
        /// </summary>
        public virtual bool vOpInstanceOf(string sNomType)
        {
            Type type = Type.GetType(sNomType);
            if (type == null)
            {
                return false;
            }
            return vOpInstanceOf(type);
        }

        /// <summary>
        /// Opération '&lt;-&gt;'.
        /// Echange l'objet passé en paramètre avec l'objet courant.
        /// </summary>
        /// <param name="obj">Objet à échanger</param>
        public void OpEchange(WDObjet obj)
        {
            // The value of obj is cloned before obj is overwritten. Without the copy, both sides
            // would end up sharing this object's value after the second assignment.
            WDObjet objTemp = obj.GetValeur().Clone();
            obj.SetValeur(GetValeur());
            SetValeur(objTemp);
        }

        /// <summary>
        /// Opération '='.<br />
        /// Equivalent à WDEgal(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpEgal(WDObjet obj)
        {
            return _s_OpEgal(this, obj);
        }

        /// <summary>
        /// Opération '=' pour le test d'égalité entre l'objet courant et un entier.<br />
        /// Equivalent à WDEgal(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpEgal(int nEntier)
        {
            return _s_OpEgal(this, nEntier);
        }

        /// <summary>
        /// Opération '=' pour le test d'égalité entre l'objet courant et un long.<br />
        /// Equivalent à WDEgal(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpEgal(long lLong)
        {
            return _s_OpEgal(this, lLong);
        }

        /// <summary>
        /// Opération '=' pour le test d'égalité entre l'objet courant et une chaine.<br />
        /// Equivalent à WDEgal(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpEgal(string strChaine)
        {
            return _s_OpEgal(this, strChaine);
        }

        /// <summary>
        /// Opération '=' pour le test d'égalité entre l'objet courant et un booléen.<br />
        /// Equivalent à WDEgal(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpEgal(bool bBooleen)
        {
            return _s_OpEgal(this, bBooleen);
        }

        /// <summary>
        /// Opération '=' pour le test d'égalité entre l'objet courant et un double.<br />
        /// Equivalent à WDEgal(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpEgal(double dDouble)
        {
            return _s_OpEgal(this, dDouble);
        }

        /// <summary>
        /// Opération '&lt;'.<br />
        /// Equivalent à WDInf(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpInf(WDObjet obj)
        {
            return _s_OpInf(this, obj);
        }

        /// <summary>
        /// Opération '&lt;' pour le test d'infériorité entre l'objet courant et un entier.<br />
        /// Equivalent à WDInf(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpInf(int nEntier)
        {
            return _s_OpInf(this, nEntier);
        }

        /// <summary>
        /// Opération '&lt;' pour le test d'infériorité entre l'objet courant et un long.<br />
        /// Equivalent à WDInf(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpInf(long lLong)
        {
            return _s_OpInf(this, lLong);
        }

        /// <summary>
        /// Opération '&lt;' pour le test d'infériorité entre l'objet courant et une chaine.<br />
        /// Equivalent à WDInf(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpInf(string strChaine)
        {
            return _s_OpInf(this, strChaine);
        }

        /// <summary>
        /// Opération '&lt;' pour le test d'infériorité entre l'objet courant et un booléen.<br />
        /// Equivalent à WDInf(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpInf(bool bBooleen)
        {
            return _s_OpInf(this, bBooleen);
        }

        /// <summary>
        /// Opération '&lt;' pour le test d'infériorité entre l'objet courant et un double.<br />
        /// Equivalent à WDInf(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpInf(double dDouble)
        {
            return _s_OpInf(this, dDouble);
        }

        /// <summary>
        /// Opération '&gt;'.<br />
        /// Equivalent à WDSup(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpSup(WDObjet obj)
        {
            return _s_OpSup(this, obj);
        }

        /// <summary>
        /// Opération '&gt;' pour le test de supériorité entre l'objet courant et un entier.<br />
        /// Equivalent à WDSup(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpSup(int nEntier)
        {
            return _s_OpSup(this, nEntier);
        }

        /// <summary>
        /// Opération '&gt;' pour le test de supériorité entre l'objet courant et un long.<br />
        /// Equivalent à WDSup(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpSup(long lLong)
        {
            return _s_OpSup(this, lLong);
        }

        /// <summary>
        /// Opération '&gt;' pour le test de supériorité entre l'objet courant et une chaine.<br />
        /// Equivalent à WDSup(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpSup(string strChaine)
        {
            return _s_OpSup(this, strChaine);
        }

        /// <summary>
        /// Opération '&gt;' pour le test de supériorité entre l'objet courant et un booléen.<br />
        /// Equivalent à WDSup(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpSup(bool bBooleen)
        {
            return _s_OpSup(this, bBooleen);
        }

        /// <summary>
        /// Opération '&gt;' pour le test de supériorité entre l'objet courant et un double.<br />
        /// Equivalent à WDSup(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpSup(double dDouble)
        {
            return _s_OpSup(this, dDouble);
        }

        /// <summary>
        /// Opération '&lt;='.<br />
        /// Equivalent à WDInferieur(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpInfEgal(WDObjet obj)
        {
            return _s_OpInfEgal(this, obj);
        }

        /// <summary>
        /// Opération '&lt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un entier.<br />
        /// Equivalent à WDInferieur(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpInfEgal(int nEntier)
        {
            return _s_OpInfEgal(this, nEntier);
        }

        /// <summary>
        /// Opération '&lt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un long.<br />
        /// Equivalent à WDInferieur(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpInfEgal(long lLong)
        {
            return _s_OpInfEgal(this, lLong);
        }

        /// <summary>
        /// Opération '&lt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et une chaine.<br />
        /// Equivalent à WDInferieur(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpInfEgal(string strChaine)
        {
            return _s_OpInfEgal(this, strChaine);
        }

        /// <summary>
        /// Opération '&lt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un booléen.<br />
        /// Equivalent à WDInferieur(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpInfEgal(bool bBooleen)
        {
            return _s_OpInfEgal(this, bBooleen);
        }

        /// <summary>
        /// Opération '&lt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un double.<br />
        /// Equivalent à WDInferieur(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpInfEgal(double dDouble)
        {
            return _s_OpInfEgal(this, dDouble);
        }

        /// <summary>
        /// Opération '&gt;='.<br />
        /// Equivalent à WDSuperieur(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpSupEgal(WDObjet obj)
        {
            return _s_OpSupEgal(this, obj);
        }

        /// <summary>
        /// Opération '&gt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un entier.<br />
        /// Equivalent à WDSuperieur(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpSupEgal(int nEntier)
        {
            return _s_OpSupEgal(this, nEntier);
        }

        /// <summary>
        /// Opération '&gt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un long.<br />
        /// Equivalent à WDSuperieur(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpSupEgal(long lLong)
        {
            return _s_OpSupEgal(this, lLong);
        }

        /// <summary>
        /// Opération '&gt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et une chaine.<br />
        /// Equivalent à WDSuperieur(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpSupEgal(string strChaine)
        {
            return _s_OpSupEgal(this, strChaine);
        }

        /// <summary>
        /// Opération '&gt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un booléen.<br />
        /// Equivalent à WDSuperieur(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpSupEgal(bool bBooleen)
        {
            return _s_OpSupEgal(this, bBooleen);
        }

        /// <summary>
        /// Opération '&gt;=' pour le test d'infériorité ou d'égalité entre l'objet courant et un double.<br />
        /// Equivalent à WDSuperieur(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpSupEgal(double dDouble)
        {
            return _s_OpSupEgal(this, dDouble);
        }

        /// <summary>
        /// Opération '&lt;&gt;'.<br />
        /// Equivalent à !WDEgal(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpDiff(WDObjet obj)
        {
            return _s_OpDiff(this, obj);
        }

        /// <summary>
        /// Opération '&lt;&gt;' pour le test de différence entre l'objet courant et un entier.<br />
        /// Equivalent à !WDEgal(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpDiff(int nEntier)
        {
            return _s_OpDiff(this, nEntier);
        }

        /// <summary>
        /// Opération '&lt;&gt;' pour le test de différence entre l'objet courant et un long.<br />
        /// Equivalent à !WDEgal(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpDiff(long lLong)
        {
            return _s_OpDiff(this, lLong);
        }

        /// <summary>
        /// Opération '&lt;&gt;' pour le test de différence entre l'objet courant et une chaine.<br />
        /// Equivalent à !WDEgal(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpDiff(string strChaine)
        {
            return _s_OpDiff(this, strChaine);
        }

        /// <summary>
        /// Opération '&lt;&gt;' pour le test de différence entre l'objet courant et un booléen.<br />
        /// Equivalent à !WDEgal(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpDiff(bool bBooleen)
        {
            return _s_OpDiff(this, bBooleen);
        }

        /// <summary>
        /// Opération '&lt;&gt;' pour le test de différence entre l'objet courant et un double.<br />
        /// Equivalent à !WDEgal(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpDiff(double dDouble)
        {
            return _s_OpDiff(this, dDouble);
        }

        /// <summary>
        /// Opération '~='.<br />
        /// Equivalent à WDEgalSouple(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpEgalSouple(WDObjet obj)
        {
            return _s_OpEgalSouple(this, obj);
        }

        /// <summary>
        /// Opération '~=' pour le test d'égalité souple entre l'objet courant et un entier.<br />
        /// Equivalent à WDEgalSouple(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpEgalSouple(int nEntier)
        {
            return _s_OpEgalSouple(this, nEntier);
        }

        /// <summary>
        /// Opération '~=' pour le test d'égalité souple entre l'objet courant et un long.<br />
        /// Equivalent à WDEgalSouple(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpEgalSouple(long lLong)
        {
            return _s_OpEgalSouple(this, lLong);
        }

        /// <summary>
        /// Opération '~=' pour le test d'égalité souple entre l'objet courant et une chaine.<br />
        /// Equivalent à WDEgalSouple(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpEgalSouple(string strChaine)
        {
            return _s_OpEgalSouple(this, strChaine);
        }

        /// <summary>
        /// Opération '~=' pour le test d'égalité souple entre l'objet courant et un booléen.<br />
        /// Equivalent à WDEgalSouple(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpEgalSouple(bool bBooleen)
        {
            return _s_OpEgalSouple(this, bBooleen);
        }

        /// <summary>
        /// Opération '~=' pour le test d'égalité souple entre l'objet courant et un double.<br />
        /// Equivalent à WDEgalSouple(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpEgalSouple(double dDouble)
        {
            return _s_OpEgalSouple(this, dDouble);
        }

        /// <summary>
        /// Opération '~~'.<br />
        /// Equivalent à WDEgalTresSouple(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpEgalTresSouple(WDObjet obj)
        {
            return _s_OpEgalTresSouple(this, obj);
        }

        /// <summary>
        /// Opération '~~' pour le test d'égalité très souple entre l'objet courant et un entier.<br />
        /// Equivalent à WDEgalTresSouple(<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpEgalTresSouple(int nEntier)
        {
            return _s_OpEgalTresSouple(this, nEntier);
        }

        /// <summary>
        /// Opération '~~' pour le test d'égalité très souple entre l'objet courant et un long.<br />
        /// Equivalent à WDEgalTresSouple(<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpEgalTresSouple(long lLong)
        {
            return _s_OpEgalTresSouple(this, lLong);
        }

        /// <summary>
        /// Opération '~~' pour le test d'égalité très souple entre l'objet courant et une chaine.<br />
        /// Equivalent à WDEgalTresSouple(<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpEgalTresSouple(string strChaine)
        {
            return _s_OpEgalTresSouple(this, strChaine);
        }

        /// <summary>
        /// Opération '~~' pour le test d'égalité très souple entre l'objet courant et un booléen.<br />
        /// Equivalent à WDEgalTresSouple(<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpEgalTresSouple(bool bBooleen)
        {
            return _s_OpEgalTresSouple(this, bBooleen);
        }

        /// <summary>
        /// Opération '~~' pour le test d'égalité très souple entre l'objet courant et un double.<br />
        /// Equivalent à WDEgalTresSouple(<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpEgalTresSouple(double dDouble)
        {
            return _s_OpEgalTresSouple(this, dDouble);
        }

        /// <summary>
        /// Opération '=..'.<br />
        /// Equivalent à WDCommencePar (<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpCommencePar(WDObjet obj)
        {
            return _s_OpCommencePar(this, obj);
        }

        /// <summary>
        /// Opération '=..' pour le test de <paramref name="nEntier" /> commence par <c>this</c>.<br />
        /// Equivalent à WDCommencePar (<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpCommencePar(int nEntier)
        {
            return _s_OpCommencePar(this, nEntier);
        }

        /// <summary>
        /// Opération '=..' pour le test de <paramref name="lLong" /> commence par <c>this</c>.<br />
        /// Equivalent à WDCommencePar (<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpCommencePar(long lLong)
        {
            return _s_OpCommencePar(this, lLong);
        }

        /// <summary>
        /// Opération '=..' pour le test de <paramref name="strChaine" /> commence par <c>this</c>.<br />
        /// Equivalent à WDCommencePar (<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpCommencePar(string strChaine)
        {
            return _s_OpCommencePar(this, strChaine);
        }

        /// <summary>
        /// Opération '=..' pour le test de <paramref name="bBooleen" /> commence par <c>this</c>.<br />
        /// Equivalent à WDCommencePar (<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpCommencePar(bool bBooleen)
        {
            return _s_OpCommencePar(this, bBooleen);
        }

        /// <summary>
        /// Opération '=..' pour le test de <paramref name="dDouble" /> commence par <c>this</c>.<br />
        /// Equivalent à WDCommencePar (<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpCommencePar(double dDouble)
        {
            return _s_OpCommencePar(this, dDouble);
        }

        /// <summary>
        /// Opération '=~.'.<br />
        /// Equivalent à WDCommenceParSouple(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParSouple(WDObjet obj)
        {
            return _s_OpCommenceParSouple(this, obj);
        }

        /// <summary>
        /// Opération '=~.' pour le test de <paramref name="nEntier" /> commence souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParSouple (<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParSouple(int nEntier)
        {
            return _s_OpCommenceParSouple(this, nEntier);
        }

        /// <summary>
        /// Opération '=~.' pour le test de <paramref name="lLong" /> commence souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParSouple (<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParSouple(long lLong)
        {
            return _s_OpCommenceParSouple(this, lLong);
        }

        /// <summary>
        /// Opération '=~.' pour le test de <paramref name="strChaine" /> commence souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParSouple (<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParSouple(string strChaine)
        {
            return _s_OpCommenceParSouple(this, strChaine);
        }

        /// <summary>
        /// Opération '=~.' pour le test de <paramref name="bBooleen" /> commence souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParSouple (<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParSouple(bool bBooleen)
        {
            return _s_OpCommenceParSouple(this, bBooleen);
        }

        /// <summary>
        /// Opération '=~.' pour le test de <paramref name="dDouble" /> commence souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParSouple (<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParSouple(double dDouble)
        {
            return _s_OpCommenceParSouple(this, dDouble);
        }

        /// <summary>
        /// Opération '=~~.'.<br />
        /// Equivalent à WDCommenceParTresSouple(<paramref name="obj" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParTresSouple(WDObjet obj)
        {
            return _s_OpCommenceParTresSouple(this, obj);
        }

        /// <summary>
        /// Opération '=~~.' pour le test de <paramref name="nEntier" /> commence très souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParTresSouple (<paramref name="nEntier" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParTresSouple(int nEntier)
        {
            return _s_OpCommenceParTresSouple(this, nEntier);
        }

        /// <summary>
        /// Opération '=~~.' pour le test de <paramref name="lLong" /> commence très souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParTresSouple (<paramref name="lLong" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParTresSouple(long lLong)
        {
            return _s_OpCommenceParTresSouple(this, lLong);
        }

        /// <summary>
        /// Opération '=~~.' pour le test de <paramref name="strChaine" /> commence très souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParTresSouple (<paramref name="strChaine" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParTresSouple(string strChaine)
        {
            return _s_OpCommenceParTresSouple(this, strChaine);
        }

        /// <summary>
        /// Opération '=~~.' pour le test de <paramref name="bBooleen" /> commence très souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParTresSouple (<paramref name="bBooleen" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParTresSouple(bool bBooleen)
        {
            return _s_OpCommenceParTresSouple(this, bBooleen);
        }

        /// <summary>
        /// Opération '=~~.' pour le test de <paramref name="dDouble" /> commence très souplement en tenant compte des majuscules et accents par <c>this</c>.<br />
        /// Equivalent à WDCommencerParTresSouple (<paramref name="dDouble" />, <c>this</c>).
        /// </summary>
        public bool OpCommenceParTresSouple(double dDouble)
        {
            return _s_OpCommenceParTresSouple(this, dDouble);
        }

        /// <summary>
        /// Opération '&lt;=&gt;'.
        /// </summary>
        /// <param name="BorneMin">Borne inférieur</param>
        /// <param name="StrictMin">Sens de comparaison avec la borne inf</param>
        /// <param name="BorneMax">Borne sup</param>
        /// <param name="StrictMax">Sens de comparaison avec la borne sup</param>
        /// <returns><c>true</c> si l'objet courant  est entre <paramref name="BorneMin" /> et <paramref name="BorneMax" />, sinon<br /><c>false</c></returns>
        public virtual bool OpIntervalle(WDObjet BorneMin, bool StrictMin, WDObjet BorneMax, bool StrictMax)
        {
            return _s_OpIntervalle(BorneMin, StrictMin, this, BorneMax, StrictMax);
        }

        /// <summary>
        /// Opération 'DANS'.
        /// </summary>
        /// <param name="tabExpression">Liste d'objets</param>
        /// <returns><c>true</c> si l'objet courant est retrouvé dans la liste, sinon<br /><c>false</c></returns>
        public bool OpDans(params WDObjet[] tabExpression)
        {
            // A null list or an empty list gives false. Each element is tested with '=', so an
            // element whose type cannot be compared with this value raises a fatal error rather
            // than being skipped.
            if (tabExpression != null)
            {
                for (int i = 0; i < tabExpression.Length; i++)
                {
                    if (this.OpEgal(tabExpression[i]))
                        return true;
                }
            }
            return false;
        }

        #endregion Operations

        #region Tests de type

        /// <summary>
        /// Indique si la variable est d'un type numérique (booléen, entier, monétaire ou réel)
        /// </summary>
        public bool EstTypeNumerique()
        {
            switch (GetTypeVar())
            {
                case WLTYPE.WLT_BOOL:
                case WLTYPE.WLT_I4:
                case WLTYPE.WLT_I8:
                case WLTYPE.WLT_CY:
                case WLTYPE.WLT_R8:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Indique si la variable est d'un type décimal (monétaire ou réel)
        /// </summary>
        public bool EstTypeDecimal()
        {
            switch (GetTypeVar())
            {
                case WLTYPE.WLT_CY:
                case WLTYPE.WLT_R8:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Indique si la variable est un tableau (simple ou associatif)
        /// </summary>
        public bool EstTypeTableau()
        {
            WLTYPE wlType = GetTypeVar();
            return wlType == WLTYPE.WLT_ARRAY || wlType == WLTYPE.WLT_ASSOC;
        }

        /// <summary>
        /// Indique si la variable est une chaine
        /// </summary>
        public bool EstTypeChaine()
        {
            return GetTypeVar() == WLTYPE.WLT_DSTR;
        }

        /// <summary>
        /// Indique si la variable peut être manipulée comme une chaine
        /// </summary>
        public bool EstConvertibleChaine()
        {
            switch (GetTypeVar())
            {
                case WLTYPE.WLT_BOOL:
                case WLTYPE.WLT_I4:
                case WLTYPE.WLT_I8:
                case WLTYPE.WLT_CY:
                case WLTYPE.WLT_R8:
                case WLTYPE.WLT_DSTR:
                case WLTYPE.WLT_DATE:
                case WLTYPE.WLT_TIME:
                case WLTYPE.WLT_DATETIME:
                case WLTYPE.WLT_DUREE:
                case WLTYPE.WLT_BIN:
                case WLTYPE.WLT_CAR:
                    return true;
                default:
                    return false;
            }
        }

        #endregion Tests de type

        #region Accesseurs

        /// <summary>
        /// Renvoi la valeur chaine associée à l'objet.
        /// </summary>
        /// <returns>Valeur chaine associée à l'objet.</returns>
        public abstract string GetString();

        /// <summary>
        /// Renvoi la valeur entière 4 octets associée à l'objet.
        /// </summary>
        /// <returns>Valeur entière associé à l'objet.</returns>
        public abstract int GetInt();

        /// <summary>
        /// Renvoi la valeur entière 8 octets associée à l'objet.
        /// </summary>
        /// <returns>Valeur entière associé à l'objet.</returns>
        public abstract long GetLong();

        /// <summary>
        /// Renvoi la valeur réelle associée à l'objet.
        /// </summary>
        /// <returns>Valeur réelle associée à l'objet.</returns>
        public abstract double GetDouble();

        /// <summary>
        /// Renvoi la valeur booléennes associée à l'objet.
        /// </summary>
        /// <returns>Valeur booléennes associée à l'objet.</returns>
        public abstract bool GetBool();

        /// <summary>
        /// Renvoi la valeur date associée à l'objet.
        /// </summary>
        /// <returns>Chaine de format2 aaaammjj</returns>
        public abstract string GetDate();

        /// <summary>
        /// Renvoi la valeur heure associée à l'objet.
        /// </summary>
        /// <returns>Chaine de format2 hhmmssLL</returns>
        public abstract string GetHeure();

        /// <summary>
        /// Renvoi la valeur datetime associée à l'objet.
        /// </summary>
        /// <returns>Chaine de format2 aaaammjjhhmmssLL</returns>
        public abstract string GetDateHeure();

        /// <summary>
        /// Renvoi la valeur monétaire associée à l'objet.
        /// </summary>
        /// <returns>Monétaire associé</returns>
        public abstract decimal GetMonetaire();

        /// <summary>
        /// Renvoi la valeur durée associée à l'objet.
        /// </summary>
        /// <returns>Durée en millisecondes</returns>
        public abstract long GetDuree();

        /// <summary>
        /// Renvoi la valeur du buffer associé à l'objet.
        /// </summary>
        /// <returns>Bytes associé à l'objet</returns>
        public abstract byte[] GetDonneeBinaire();

        /// <summary>
        /// Renvoi le type windev correspondant à l'objet
        /// </summary>
        /// <returns>Type windev</returns>
        public abstract WLTYPE GetTypeVar();

        /// <summary>
        /// Renvoi le nom de type correspondant à l'objet
        /// </summary>
        /// <returns>Nom du type, rien si la variable ne peut être convertit en nom de type</returns>
        public abstract string GetNomType();

        /// <summary>
        /// Indique si la variable est allouée
        /// </summary>
        public abstract bool vIsAlloue();

        /// <summary>
        /// Remet la variable à sa valeur par défaut
        /// </summary>
        public abstract void RazVariable();

        /// <summary>
        /// Renvoi une copie de l'objet
        /// </summary>
        public abstract WDObjet Clone();

        /// <summary>
        /// Libère l'objet
        /// </summary>
        public abstract void Release();

        /// <summary>
        /// Renvoi le membre de l'objet portant le nom indiqué
        /// </summary>
        /// <param name="sNomMembre">Nom du membre</param>
        public abstract WDObjet GetMembre(string sNomMembre);

        #endregion Accesseurs

        #region Utilitaires

        /// <summary>
        /// Renvoi un WDObjet d'un type particulier avec la valeur correspondante que l'on lui défini
        /// </summary>
        /// <param name="s">Valeur associé</param>
        /// <returns>le WDObjet de type WDChaine</returns>
        public static WDObjet Create(string s)
        {
            return new WDChaine(s);
        }

        /// <summary>
        /// Renvoi un WDObjet d'un type particulier avec la valeur correspondante que l'on lui défini
        /// </summary>
        /// <param name="n">Valeur associé</param>
        /// <returns>le WDObjet de type WDEntier</returns>
        public static WDObjet Create(int n)
        {
            return new WDEntier(n);
        }

        /// <summary>
        /// Renvoi un WDObjet d'un type particulier avec la valeur correspondante que l'on lui défini
        /// </summary>
        /// <param name="n">Valeur associé</param>
        /// <returns>le WDObjet de type WDEntier</returns>
        public static WDObjet Create(uint n)
        {
            // The cast keeps the bit pattern, so values above Int32.MaxValue become negative:
            // 4294967295 becomes -1.
            return new WDEntier((int)n);
        }

        /// <summary>
        /// Renvoi un WDObjet d'un type particulier avec la valeur correspondante que l'on lui défini
        /// </summary>
        /// <param name="b">Valeur associé</param>
        /// <returns>le WDObjet de type WDBooleen</returns>
        public static WDObjet Create(bool b)
        {
            return new WDBooleen(b);
        }

        /// <summary>
        /// Renvoi un WDObjet d'un type particulier avec la valeur correspondante que l'on lui défini
        /// </summary>
        /// <param name="d">Valeur associé</param>
        /// <returns>le WDObjet de type WDReel</returns>
        public static WDObjet Create(double d)
        {
            return new WDReel(d);
        }
        #endregion Utilitaires

        #region Opérations statiques

        #region OpPlus
        /// <summary>
        /// Central '+' dispatcher. Both operands are first resolved through GetValeur, so
        /// references add their target values. The result type comes only from the pair of WLTYPE
        /// values, and a pair with no rule raises a fatal OPERATION_INTERDITE error.
        /// </summary>
        protected static WDTypeSimple _s_OpPlus(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpPlus(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_CHAINE:
                    {
                        string strTemp = param1.GetString() + param2.GetString();
                        return new WDChaine(strTemp);
                    }
                // Buffer '+' concatenates the raw bytes of both sides. A 3-byte buffer plus a
                // 2-byte buffer gives a new 5-byte WDBuffer, and both sources are left untouched.
                case TYPEOPERATION.TO_BUFFER:
                    {
                        byte[] byBufTemp = param1.GetDonneeBinaire(), byBufTemp2 = param2.GetDonneeBinaire(), bufferResult = new byte[byBufTemp.Length + byBufTemp2.Length];
                        Buffer.BlockCopy(byBufTemp, 0, bufferResult, 0, byBufTemp.Length);
                        Buffer.BlockCopy(byBufTemp2, 0, bufferResult, byBufTemp.Length, byBufTemp2.Length);
                        return new WDBuffer(bufferResult);
                    }
                case TYPEOPERATION.TO_REEL:
                    {
                        double nTemp = param1.GetDouble() + param2.GetDouble();
                        return new WDReel(nTemp);
                    }
                case TYPEOPERATION.TO_MONETAIRE:
                    {
                        decimal dTemp = param1.GetMonetaire() + param2.GetMonetaire();
                        return new WDMonetaire(dTemp);
                    }
                // Integer sums are computed in 64 bits, then narrowed to a 4-byte WDEntier when
                // they fit. For example, 2147483647 + 1 = 2147483648 does not fit and comes back
                // as a WDEntier8.
                case TYPEOPERATION.TO_ENTIER:
                    {
                        long nTemp = param1.GetLong() + param2.GetLong();
                        if (nTemp <= Int32.MaxValue && nTemp >= Int32.MinValue)
                            return new WDEntier((int)nTemp);
                        return new WDEntier8(nTemp);
                    }
                case TYPEOPERATION.TO_HEUREetDUREE:
                    {
                        // Whichever operand is the time gets copied, and the duration is added in
                        // milliseconds. So time + duration and duration + time give the same
                        // WDHeure, and neither operand is modified.
                        WDHeure heureTemp = null;
                        if (wlType1 == WLTYPE.WLT_TIME)
                        {
                            heureTemp = new WDHeure(param1);
                            heureTemp.EnMilliSeconde += param2.GetInt();
                        }
                        else
                        {
                            heureTemp = new WDHeure(param2);
                            heureTemp.EnMilliSeconde += param1.GetInt();
                        }
                        return heureTemp;
                    }
                case TYPEOPERATION.TO_DATEetDUREE:
                    {
                        // Only the whole-day part of the duration (Jour) is applied to a date. Any
                        // hours or minutes inside the duration have no effect on the resulting
                        // WDDate.
                        WDDate dateTemp = null;
                        if (wlType1 == WLTYPE.WLT_DATE)
                        {
                            dateTemp = new WDDate(param1);
                            dateTemp.OpIncJour(new WDDuree(param2).Jour);
                        }
                        else
                        {
                            dateTemp = new WDDate(param2);
                            dateTemp.OpIncJour(new WDDuree(param1).Jour);
                        }
                        return dateTemp;
                    }
                case TYPEOPERATION.TO_DATEHEUREetDUREE:
                    {
                        WDDateHeure dateheureTemp = null;
                        if (wlType1 == WLTYPE.WLT_DATETIME)
                        {
                            dateheureTemp = new WDDateHeure(param1);
                            dateheureTemp.EnMilliSeconde += param2.GetInt();
                        }
                        else
                        {
                            dateheureTemp = new WDDateHeure(param2);
                            dateheureTemp.EnMilliSeconde += param1.GetInt();
                        }
                        return dateheureTemp;
                    }
                case TYPEOPERATION.TO_DUREE:
                    return new WDDuree(param1.GetLong() + param2.GetLong());
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "+", param1.GetNomType(), param2.GetNomType());
                    return null; // non executé
            }
        }

        protected static WDTypeSimple _s_OpPlus(WDObjet param1, int nParam2)
        {
            return _s_OpPlus(param1, new WDEntier(nParam2));
        }

        protected static WDTypeSimple _s_OpPlus(WDObjet param1, bool bParam2)
        {
            return _s_OpPlus(param1, new WDBooleen(bParam2));
        }

        protected static WDTypeSimple _s_OpPlus(WDObjet param1, long lParam2)
        {
            return _s_OpPlus(param1, new WDEntier8(lParam2));
        }

        protected static WDTypeSimple _s_OpPlus(WDObjet param1, string sParam2)
        {
            return _s_OpPlus(param1, new WDChaine(sParam2));
        }

        protected static WDTypeSimple _s_OpPlus(WDObjet param1, double dParam2)
        {
            return _s_OpPlus(param1, new WDReel(dParam2));
        }

        /// <summary>
        /// Type table for '+'. A string on the left always concatenates. An integer or real on the
        /// left concatenates with a string, date or time on the right, so 1 + "2" gives "12", not
        /// 3. Boolean with boolean or integer gives an integer sum.
        /// </summary>
        private static TYPEOPERATION __s_getTypeOpPlus(WLTYPE wlType1, WLTYPE wlType2)
        {
            switch (wlType1)
            {
                case WLTYPE.WLT_I4:
                case WLTYPE.WLT_I8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_DATE:
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_BOOL:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DUREE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_R8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_R8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_BOOL:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_DATE:
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DUREE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_CY:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_MONETAIRE;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_DATE:
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_BOOL:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_DATE:
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_CHAINE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DSTR:
                    return TYPEOPERATION.TO_CHAINE;
                case WLTYPE.WLT_TIME:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_HEUREetDUREE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        // Time + datetime is rejected on purpose. Every other right-hand type not
                        // listed (including numbers) falls into string concatenation.
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_ERREUR;
                        default:
                            return TYPEOPERATION.TO_CHAINE;
                    }
                case WLTYPE.WLT_DATE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DATEetDUREE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_ERREUR;
                        default:
                            return TYPEOPERATION.TO_CHAINE;
                    }
                case WLTYPE.WLT_DATETIME:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DATEHEUREetDUREE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_CHAINE;
                    }
                case WLTYPE.WLT_BIN:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                        case WLTYPE.WLT_DATE:
                        case WLTYPE.WLT_TIME:
                        case WLTYPE.WLT_DATETIME:
                        case WLTYPE.WLT_DUREE:
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DUREE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_R8:
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DUREE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_HEUREetDUREE;
                        case WLTYPE.WLT_DATE:
                            return TYPEOPERATION.TO_DATEetDUREE;
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_DATEHEUREetDUREE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                default:
                    return TYPEOPERATION.TO_ERREUR;
            }
        }

        #endregion OpPlus

        #region OpMoins

        /// <summary>
        /// Central '-' dispatcher. It has fewer combinations than '+': a string is never accepted,
        /// and a boolean on the left is always an error.
        /// </summary>
        protected static WDTypeSimple _s_OpMoins(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpMoins(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_REEL:
                    {
                        double nTemp = param1.GetDouble() - param2.GetDouble();
                        return new WDReel(nTemp);
                    }
                case TYPEOPERATION.TO_MONETAIRE:
                    {
                        decimal dTemp = param1.GetMonetaire() - param2.GetMonetaire();
                        return new WDMonetaire(dTemp);
                    }
                case TYPEOPERATION.TO_ENTIER:
                    {
                        long nTemp = param1.GetLong() - param2.GetLong();
                        if (nTemp <= Int32.MaxValue && nTemp >= Int32.MinValue)
                            return new WDEntier((int)nTemp);
                        return new WDEntier8(nTemp);
                    }
                // Subtraction only accepts the time, date or datetime on the left. Duration - time
                // is not in the table.
                case TYPEOPERATION.TO_HEUREetDUREE:
                    {
                        WDHeure heureTemp = new WDHeure(param1);
                        heureTemp.EnMilliSeconde -= param2.GetInt();
                        return heureTemp;
                    }
                // Time - time and datetime - datetime give a WDDuree equal to the difference in
                // milliseconds. The result is negative when the right operand is later.
                case TYPEOPERATION.TO_HEUREetHEURE:
                    {
                        WDHeure heureTemp1 = new WDHeure(param1);
                        WDHeure heureTemp2 = new WDHeure(param2);
                        return new WDDuree(heureTemp1.EnMilliSeconde - heureTemp2.EnMilliSeconde);
                    }
                case TYPEOPERATION.TO_DATEetDUREE:
                    {
                        WDDate dateTemp = new WDDate(param1);
                        dateTemp.OpDecJour(new WDDuree(param2).Jour);
                        return dateTemp;
                    }
                // Date - date gives a duration in whole days. Each day is worth
                // NB_MILLISEC_PAR_JOUR (86,400,000 ms), so two dates 3 days apart give 259,200,000
                // ms. The product is taken in long.
                case TYPEOPERATION.TO_DATEetDATE:
                    {
                        long nTemp = param1.GetInt() - param2.GetInt();
                        return new WDDuree(nTemp * NB_MILLISEC_PAR_JOUR);
                    }
                case TYPEOPERATION.TO_DATEHEUREetDUREE:
                    {
                        WDDateHeure dateheureTemp = new WDDateHeure(param1);
                        dateheureTemp.EnMilliSeconde -= param2.GetInt();
                        return dateheureTemp;
                    }
                case TYPEOPERATION.TO_DATEHEUREetDATEHEURE:
                    {
                        WDDateHeure dateheureTemp1 = new WDDateHeure(param1);
                        WDDateHeure dateheureTemp2 = new WDDateHeure(param2);
                        return new WDDuree(dateheureTemp1.EnMilliSeconde - dateheureTemp2.EnMilliSeconde);
                    }
                case TYPEOPERATION.TO_DUREE:
                    return new WDDuree(param1.GetLong() - param2.GetLong());
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "-", param1.GetNomType(), param2.GetNomType());
                    return null; // non executé
            }
        }

        protected static WDTypeSimple _s_OpMoins(WDObjet param1, int nParam2)
        {
            return _s_OpMoins(param1, new WDEntier(nParam2));
        }

        protected static WDTypeSimple _s_OpMoins(WDObjet param1, bool bParam2)
        {
            return _s_OpMoins(param1, new WDBooleen(bParam2));
        }

        protected static WDTypeSimple _s_OpMoins(WDObjet param1, long lParam2)
        {
            return _s_OpMoins(param1, new WDEntier8(lParam2));
        }

        protected static WDTypeSimple _s_OpMoins(WDObjet param1, string sParam2)
        {
            return _s_OpMoins(param1, new WDChaine(sParam2));
        }

        protected static WDTypeSimple _s_OpMoins(WDObjet param1, double dParam2)
        {
            return _s_OpMoins(param1, new WDReel(dParam2));
        }

        /// <summary>
        /// Type table for '-'. An integer operand keeps integer arithmetic, a real operand on
        /// either side forces TO_REEL, and a currency with integers stays currency.
        /// </summary>
        private static TYPEOPERATION __s_getTypeOpMoins(WLTYPE wlType1, WLTYPE wlType2)
        {
            switch (wlType1)
            {
                case WLTYPE.WLT_I4:
                case WLTYPE.WLT_I8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_R8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_R8:
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_REEL;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_CY:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                // A boolean is never accepted as the left operand of '-', although it is accepted
                // on the right after a number.
                case WLTYPE.WLT_BOOL:
                    return TYPEOPERATION.TO_ERREUR;
                case WLTYPE.WLT_TIME:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_HEUREetHEURE;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_HEUREetDUREE;
                        // Datetime is listed only to document that time - datetime is refused. It
                        // shares the error return with the default branch.
                        case WLTYPE.WLT_DATETIME:
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DATE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DATE:
                            return TYPEOPERATION.TO_DATEetDATE;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DATEetDUREE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DATETIME:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_DATEHEUREetDATEHEURE;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DATEHEUREetDUREE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DUREE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_DUREE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                default:
                    return TYPEOPERATION.TO_ERREUR;
            }
        }

        #endregion OpMoins

        #region OpMult

        /// <summary>
        /// Central '*' dispatcher. Number * duration scales the duration in milliseconds. For
        /// example, 2 * a 90,000 ms duration gives a 180,000 ms WDDuree.
        /// </summary>
        protected static WDTypeSimple _s_OpMult(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpMult(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_REEL:
                    {
                        double nTemp = param1.GetDouble() * param2.GetDouble();
                        return new WDReel(nTemp);
                    }
                case TYPEOPERATION.TO_MONETAIRE:
                    {
                        decimal dTemp = param1.GetMonetaire() * param2.GetMonetaire();
                        return new WDMonetaire(dTemp);
                    }
                case TYPEOPERATION.TO_ENTIER:
                    {
                        long nTemp = param1.GetLong() * param2.GetLong();
                        if (nTemp <= Int32.MaxValue && nTemp >= Int32.MinValue)
                            return new WDEntier((int)nTemp);
                        else
                            return new WDEntier8(nTemp);
                    }
                // The number is read as a double so that fractional factors such as 1.5 still
                // scale the duration.
                case TYPEOPERATION.TO_R8etDUREE:
                    {
                        double nTemp = param1.GetDouble() * param2.GetLong();
                        return new WDDuree(nTemp);
                    }
                // Same scaling as TO_R8etDUREE with the operands swapped: here the duration is on
                // the left.
                case TYPEOPERATION.TO_DUREE_R8:
                    {
                        double nTemp = param2.GetDouble() * param1.GetLong();
                        return new WDDuree(nTemp);
                    }
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "*", param1.GetNomType(), param2.GetNomType());
                    return null; // non executé
            }
        }

        protected static WDTypeSimple _s_OpMult(WDObjet param1, int nParam2)
        {
            return _s_OpMult(param1, new WDEntier(nParam2));
        }

        protected static WDTypeSimple _s_OpMult(WDObjet param1, bool bParam2)
        {
            return _s_OpMult(param1, new WDBooleen(bParam2));
        }

        protected static WDTypeSimple _s_OpMult(WDObjet param1, long lParam2)
        {
            return _s_OpMult(param1, new WDEntier8(lParam2));
        }

        protected static WDTypeSimple _s_OpMult(WDObjet param1, string sParam2)
        {
            return _s_OpMult(param1, new WDChaine(sParam2));
        }

        protected static WDTypeSimple _s_OpMult(WDObjet param1, double dParam2)
        {
            return _s_OpMult(param1, new WDReel(dParam2));
        }

        /// <summary>
        /// Type table for '*'. Currency with a real stays currency (TO_MONETAIRE), unlike '+',
        /// where currency with a real becomes a real.
        /// </summary>
        private static TYPEOPERATION __s_getTypeOpMult(WLTYPE wlType1, WLTYPE wlType2)
        {
            switch (wlType1)
            {
                case WLTYPE.WLT_I4:
                case WLTYPE.WLT_I8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_R8etDUREE;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_R8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_R8etDUREE;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_CY:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_MONETAIRE;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_R8etDUREE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_BOOL:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DUREE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_DUREE_R8;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                default:
                    return TYPEOPERATION.TO_ERREUR;
            }
        }

        #endregion OpMult

        #region OpDiv

        /// <summary>
        /// Central '/' dispatcher. Every accepted branch tests the divisor in the same
        /// representation it will divide with. A zero divisor raises DIVISION_ZERO instead of
        /// giving Infinity or a .NET exception.
        /// </summary>
        protected static WDTypeSimple _s_OpDiv(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpDiv(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_REEL:
                    // Tests the divisor as a double. A real divisor of 0.0 therefore raises
                    // DIVISION_ZERO instead of giving Infinity.
                    if (param2.GetDouble() != 0)
                    {
                        double nTemp = param1.GetDouble() / param2.GetDouble();
                        return new WDReel(nTemp);
                    }
                    else
                    {
                        Erreur.ThrowFatal(ErreurCore.DIVISION_ZERO);
                        return null;
                    }
                case TYPEOPERATION.TO_MONETAIRE:
                    if (param2.GetMonetaire() != 0)
                    {
                        decimal dTemp = param1.GetMonetaire() / param2.GetMonetaire();
                        return new WDMonetaire(dTemp);
                    }
                    else
                    {
                        Erreur.ThrowFatal(ErreurCore.DIVISION_ZERO);
                        return null;
                    }
                // No pair in __s_getTypeOpDiv currently maps to TO_ENTIER, so division results are
                // never integers: integer / integer goes through TO_REEL.
                case TYPEOPERATION.TO_ENTIER:
                    if (param2.GetLong() != 0)
                    {
                        long nTemp = param1.GetLong() / param2.GetLong();
                        if (nTemp <= Int32.MaxValue && nTemp >= Int32.MinValue)
                            return new WDEntier((int)nTemp);
                        else
                            return new WDEntier8(nTemp);
                    }
                    else
                    {
                        Erreur.ThrowFatal(ErreurCore.DIVISION_ZERO);
                        return null;
                    }
                // Scales the duration's milliseconds by a real divisor. For example, a 90,000 ms
                // duration divided by 2 gives 45,000 ms.
                case TYPEOPERATION.TO_DUREE_R8:
                    if (param2.GetDouble() != 0)
                    {
                        double nTemp = param1.GetLong() / param2.GetDouble();
                        return new WDDuree(nTemp);
                    }
                    else
                    {
                        Erreur.ThrowFatal(ErreurCore.DIVISION_ZERO);
                        return null;
                    }
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "/", param1.GetNomType(), param2.GetNomType());
                    return null;
            }
        }

        protected static WDTypeSimple _s_OpDiv(WDObjet param1, int nParam2)
        {
            return _s_OpDiv(param1, new WDEntier(nParam2));
        }

        protected static WDTypeSimple _s_OpDiv(WDObjet param1, bool bParam2)
        {
            return _s_OpDiv(param1, new WDBooleen(bParam2));
        }

        protected static WDTypeSimple _s_OpDiv(WDObjet param1, long lParam2)
        {
            return _s_OpDiv(param1, new WDEntier8(lParam2));
        }

        protected static WDTypeSimple _s_OpDiv(WDObjet param1, string sParam2)
        {
            return _s_OpDiv(param1, new WDChaine(sParam2));
        }

        protected static WDTypeSimple _s_OpDiv(WDObjet param1, double dParam2)
        {
            return _s_OpDiv(param1, new WDReel(dParam2));
        }

        /// <summary>
        /// Type table for '/'. Integer / integer is real division, so 7 / 2 gives 3.5. Duration /
        /// number scales the duration, and duration / duration gives a plain real ratio: 3 h / 1 h
        /// = 3.0.
        /// </summary>
        private static TYPEOPERATION __s_getTypeOpDiv(WLTYPE wlType1, WLTYPE wlType2)
        {
            switch (wlType1)
            {
                case WLTYPE.WLT_I4:
                case WLTYPE.WLT_I8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_R8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_CY:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_MONETAIRE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DUREE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_DUREE_R8;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_REEL;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                default:
                    return TYPEOPERATION.TO_ERREUR;
            }
        }

        #endregion OpDiv

        #region OpModulo

        /// <summary>
        /// '%' is only defined between numeric types, and both operands are read through GetLong.
        /// Real and currency values are therefore taken as integers before the remainder is
        /// computed. A zero divisor is a fatal DIVISION_ZERO error.
        /// </summary>
        protected static WDTypeSimple _s_OpModulo(WDObjet param1, WDObjet param2)
        {
            param2 = param2.GetValeur();
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpModulo(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_ENTIER:
                    if (param2.GetLong() == 0)
                    {
                        Erreur.ThrowFatal(ErreurCore.DIVISION_ZERO);
                        return null;
                    }
                    // The remainder uses C# '%', so it takes the sign of the dividend: -7 % 3
                    // gives -1.
                    long nTemp = param1.GetLong() % param2.GetLong();
                    if (nTemp <= Int32.MaxValue && nTemp >= Int32.MinValue)
                        return new WDEntier((int)nTemp);
                    return new WDEntier8(nTemp);
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "%", param1.GetNomType(), param2.GetNomType());
                    return null;
            }
        }

        protected static WDTypeSimple _s_OpModulo(WDObjet param1, int nParam2)
        {
            return _s_OpModulo(param1, new WDEntier(nParam2));
        }

        protected static WDTypeSimple _s_OpModulo(WDObjet param1, bool bParam2)
        {
            return _s_OpModulo(param1, new WDBooleen(bParam2));
        }

        protected static WDTypeSimple _s_OpModulo(WDObjet param1, long lParam2)
        {
            return _s_OpModulo(param1, new WDEntier8(lParam2));
        }

        protected static WDTypeSimple _s_OpModulo(WDObjet param1, string sParam2)
        {
            return _s_OpModulo(param1, new WDChaine(sParam2));
        }

        protected static WDTypeSimple _s_OpModulo(WDObjet param1, double dParam2)
        {
            return _s_OpModulo(param1, new WDReel(dParam2));
        }

        /// <summary>
        /// Boolean is deliberately absent from the modulo table: booleans on either side are
        /// rejected.
        /// </summary>
        private static TYPEOPERATION __s_getTypeOpModulo(WLTYPE wlType1, WLTYPE wlType2)
        {
            switch (wlType1)
            {
                case WLTYPE.WLT_I4:
                case WLTYPE.WLT_I8:
                case WLTYPE.WLT_CY:
                case WLTYPE.WLT_R8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_ENTIER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                default:
                    return TYPEOPERATION.TO_ERREUR;
            }
        }

        #endregion OpModulo

        #region OpMoinsUnaire
        /// <summary>
        /// Unary minus keeps the operand's storage size: an I4 stays a WDEntier and an I8 stays a
        /// WDEntier8. Strings, dates and durations are rejected.
        /// </summary>
        protected static WDTypeSimple _s_OpMoinsUnaire(WDObjet param1)
        {
            param1 = param1.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpMoinsUnaire(wlType1);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_ENTIER_I4:
                    return new WDEntier(-param1.GetInt());
                case TYPEOPERATION.TO_ENTIER:
                    return new WDEntier8(-param1.GetLong());
                case TYPEOPERATION.TO_REEL:
                    return new WDReel(-param1.GetDouble());
                case TYPEOPERATION.TO_MONETAIRE:
                    return new WDMonetaire(-param1.GetMonetaire());
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE_UNAIRE, "-", param1.GetNomType());
                    return null;
            }
        }

        private static TYPEOPERATION __s_getTypeOpMoinsUnaire(WLTYPE wlType1)
        {
            switch (wlType1)
            {
                case WLTYPE.WLT_I4:
                    return TYPEOPERATION.TO_ENTIER_I4;
                case WLTYPE.WLT_I8:
                    return TYPEOPERATION.TO_ENTIER;
                case WLTYPE.WLT_R8:
                    return TYPEOPERATION.TO_REEL;
                case WLTYPE.WLT_CY:
                    return TYPEOPERATION.TO_MONETAIRE;
                default:
                    return TYPEOPERATION.TO_ERREUR;
            }
        }

        #endregion OpMoinsUnaire

        #region OpEgal
        protected static bool _s_OpEgal(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            return __s_OpEgal(param1, param2, eOperation);
        }

        protected static bool _s_OpEgal(WDObjet param1, int nParam2)
        {
            return _s_OpEgal(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpEgal(WDObjet param1, bool bParam2)
        {
            return _s_OpEgal(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpEgal(WDObjet param1, long lParam2)
        {
            return _s_OpEgal(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpEgal(WDObjet param1, string sParam2)
        {
            return _s_OpEgal(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpEgal(WDObjet param1, double dParam2)
        {
            return _s_OpEgal(param1, new WDReel(dParam2));
        }
        #endregion OpEgal

        #region OpInf
        protected static bool _s_OpInf(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            return __s_OpInf(param1, param2, eOperation);
        }

        protected static bool _s_OpInf(WDObjet param1, int nParam2)
        {
            return _s_OpInf(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpInf(WDObjet param1, bool bParam2)
        {
            return _s_OpInf(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpInf(WDObjet param1, long lParam2)
        {
            return _s_OpInf(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpInf(WDObjet param1, string sParam2)
        {
            return _s_OpInf(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpInf(WDObjet param1, double dParam2)
        {
            return _s_OpInf(param1, new WDReel(dParam2));
        }
        #endregion OpInf

        #region OpSup

        protected static bool _s_OpSup(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            return __s_OpSup(param1, param2, eOperation);
        }

        protected static bool _s_OpSup(WDObjet param1, int nParam2)
        {
            return _s_OpSup(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpSup(WDObjet param1, bool bParam2)
        {
            return _s_OpSup(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpSup(WDObjet param1, long lParam2)
        {
            return _s_OpSup(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpSup(WDObjet param1, string sParam2)
        {
            return _s_OpSup(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpSup(WDObjet param1, double dParam2)
        {
            return _s_OpSup(param1, new WDReel(dParam2));
        }

        #endregion OpSup

        #region OpInfEgal

        /// <summary>
        /// '&lt;=' is evaluated as equality OR strictly-less with the same comparison mode, so both
        /// halves must agree on how the operands are converted.
        /// </summary>
        protected static bool _s_OpInfEgal(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            return __s_OpEgal(param1, param2, eOperation) || __s_OpInf(param1, param2, eOperation);
        }

        protected static bool _s_OpInfEgal(WDObjet param1, int nParam2)
        {
            return _s_OpInfEgal(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpInfEgal(WDObjet param1, bool bParam2)
        {
            return _s_OpInfEgal(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpInfEgal(WDObjet param1, long lParam2)
        {
            return _s_OpInfEgal(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpInfEgal(WDObjet param1, string sParam2)
        {
            return _s_OpInfEgal(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpInfEgal(WDObjet param1, double dParam2)
        {
            return _s_OpInfEgal(param1, new WDReel(dParam2));
        }

        #endregion OpInfEgal

        #region OpSupEgal

        protected static bool _s_OpSupEgal(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            return __s_OpEgal(param1, param2, eOperation) || __s_OpSup(param1, param2, eOperation);
        }

        protected static bool _s_OpSupEgal(WDObjet param1, int nParam2)
        {
            return _s_OpSupEgal(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpSupEgal(WDObjet param1, bool bParam2)
        {
            return _s_OpSupEgal(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpSupEgal(WDObjet param1, long lParam2)
        {
            return _s_OpSupEgal(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpSupEgal(WDObjet param1, string sParam2)
        {
            return _s_OpSupEgal(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpSupEgal(WDObjet param1, double dParam2)
        {
            return _s_OpSupEgal(param1, new WDReel(dParam2));
        }

        #endregion OpSupEgal

        #region OpDiff

        /// <summary>
        /// '&lt;&gt;' is exactly the negation of '='. For structures, where '=' is always false,
        /// '&lt;&gt;' is always true.
        /// </summary>
        protected static bool _s_OpDiff(WDObjet param1, WDObjet param2)
        {
            return !_s_OpEgal(param1, param2);
        }

        protected static bool _s_OpDiff(WDObjet param1, int nParam2)
        {
            return !_s_OpEgal(param1, nParam2);
        }

        protected static bool _s_OpDiff(WDObjet param1, bool bParam2)
        {
            return !_s_OpEgal(param1, bParam2);
        }

        protected static bool _s_OpDiff(WDObjet param1, long lParam2)
        {
            return !_s_OpEgal(param1, lParam2);
        }

        protected static bool _s_OpDiff(WDObjet param1, string sParam2)
        {
            return !_s_OpEgal(param1, sParam2);
        }

        protected static bool _s_OpDiff(WDObjet param1, double dParam2)
        {
            return !_s_OpEgal(param1, dParam2);
        }
        #endregion OpDiff

        #region OpEgalSouple

        /// <summary>
        /// Flexible equality ('~=') is only defined when the pair maps to string comparison. A
        /// number against a string compares their string forms with the flexible comparer. Any
        /// other pair is a fatal error.
        /// </summary>
        protected static bool _s_OpEgalSouple(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            bool bRes = false;
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_nCompareSouple(param1.GetString(), param2.GetString()) == 0;
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "~=", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }

        protected static bool _s_OpEgalSouple(WDObjet param1, int nParam2)
        {
            return _s_OpEgalSouple(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpEgalSouple(WDObjet param1, bool bParam2)
        {
            return _s_OpEgalSouple(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpEgalSouple(WDObjet param1, long lParam2)
        {
            return _s_OpEgalSouple(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpEgalSouple(WDObjet param1, string sParam2)
        {
            return _s_OpEgalSouple(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpEgalSouple(WDObjet param1, double dParam2)
        {
            return _s_OpEgalSouple(param1, new WDReel(dParam2));
        }

        #endregion OpEgalSouple

        #region OpEgalTresSouple

        /// <summary>
        /// Same rule as '~=' but with the very-flexible string comparer. The error message still
        /// reports the operator as "~=".
        /// </summary>
        protected static bool _s_OpEgalTresSouple(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            bool bRes = false;
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_nCompareTresSouple(param1.GetString(), param2.GetString()) == 0;
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "~=", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }

        protected static bool _s_OpEgalTresSouple(WDObjet param1, int nParam2)
        {
            return _s_OpEgalTresSouple(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpEgalTresSouple(WDObjet param1, bool bParam2)
        {
            return _s_OpEgalTresSouple(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpEgalTresSouple(WDObjet param1, long lParam2)
        {
            return _s_OpEgalTresSouple(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpEgalTresSouple(WDObjet param1, string sParam2)
        {
            return _s_OpEgalTresSouple(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpEgalTresSouple(WDObjet param1, double dParam2)
        {
            return _s_OpEgalTresSouple(param1, new WDReel(dParam2));
        }
        #endregion OpEgalTresSouple

        #region OpCommencePar
        /// <summary>
        /// Starts-with works on strings and on buffers. For buffers, the prefix test is on the raw
        /// bytes from GetDonneeBinaire.
        /// </summary>
        protected static bool _s_OpCommencePar(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            bool bRes = false;
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_bCommencePar(param1.GetString(), param2.GetString());
                    break;
                case TYPEOPERATION.TO_BUFFER:
                    bRes = WDBuffer.s_bCommencePar(param1.GetDonneeBinaire(), param2.GetDonneeBinaire());
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "~=", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }

        protected static bool _s_OpCommencePar(WDObjet param1, int nParam2)
        {
            return _s_OpCommencePar(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpCommencePar(WDObjet param1, bool bParam2)
        {
            return _s_OpCommencePar(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpCommencePar(WDObjet param1, long lParam2)
        {
            return _s_OpCommencePar(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpCommencePar(WDObjet param1, string sParam2)
        {
            return _s_OpCommencePar(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpCommencePar(WDObjet param1, double dParam2)
        {
            return _s_OpCommencePar(param1, new WDReel(dParam2));
        }
        #endregion OpCommencePar

        #region OpCommenceParSouple
        protected static bool _s_OpCommenceParSouple(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            bool bRes = false;
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_bCommenceParSouple(param1.GetString(), param2.GetString());
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "~=", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }

        protected static bool _s_OpCommenceParSouple(WDObjet param1, int nParam2)
        {
            return _s_OpCommenceParSouple(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpCommenceParSouple(WDObjet param1, bool bParam2)
        {
            return _s_OpCommenceParSouple(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpCommenceParSouple(WDObjet param1, long lParam2)
        {
            return _s_OpCommenceParSouple(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpCommenceParSouple(WDObjet param1, string sParam2)
        {
            return _s_OpCommenceParSouple(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpCommenceParSouple(WDObjet param1, double dParam2)
        {
            return _s_OpCommenceParSouple(param1, new WDReel(dParam2));
        }

        #endregion OpCommenceParSouple

        #region OpCommenceParTresSouple
        protected static bool _s_OpCommenceParTresSouple(WDObjet param1, WDObjet param2)
        {
            param1 = param1.GetValeur();
            param2 = param2.GetValeur();
            bool bRes = false;
            WLTYPE wlType1 = param1.GetTypeVar();
            WLTYPE wlType2 = param2.GetTypeVar();
            TYPEOPERATION eOperation = __s_getTypeOpComparaison(wlType1, wlType2);
            switch (eOperation)
            {
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_bCommenceParTresSouple(param1.GetString(), param2.GetString());
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "~=", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }

        protected static bool _s_OpCommenceParTresSouple(WDObjet param1, int nParam2)
        {
            return _s_OpCommenceParTresSouple(param1, new WDEntier(nParam2));
        }

        protected static bool _s_OpCommenceParTresSouple(WDObjet param1, bool bParam2)
        {
            return _s_OpCommenceParTresSouple(param1, new WDBooleen(bParam2));
        }

        protected static bool _s_OpCommenceParTresSouple(WDObjet param1, long lParam2)
        {
            return _s_OpCommenceParTresSouple(param1, new WDEntier8(lParam2));
        }

        protected static bool _s_OpCommenceParTresSouple(WDObjet param1, string sParam2)
        {
            return _s_OpCommenceParTresSouple(param1, new WDChaine(sParam2));
        }

        protected static bool _s_OpCommenceParTresSouple(WDObjet param1, double dParam2)
        {
            return _s_OpCommenceParTresSouple(param1, new WDReel(dParam2));
        }

        #endregion OpCommenceParTresSouple

        #region OpIntervalle
        /// <summary>
        /// The operand is resolved once, then checked against each bound. A strict bound rejects
        /// equality: with 1 &lt; x &lt; 5, x = 5 gives false, while 1 &lt;= x &lt;= 5 gives true.
        /// Each check stops at the first failing bound.
        /// </summary>
        protected static bool _s_OpIntervalle(WDObjet BorneMin, bool StrictMin, WDObjet Operande, WDObjet BorneMax, bool StrictMax)
        {
            WDObjet objValeur = Operande.GetValeur();
            if (StrictMin)
            {
                if (objValeur.OpInfEgal(BorneMin))
                    return false;
            }
            else
            {
                if (objValeur.OpInf(BorneMin))
                    return false;
            }

            if (StrictMax)
            {
                if (objValeur.OpSupEgal(BorneMax))
                    return false;
            }
            else
            {
                if (objValeur.OpSup(BorneMax))
                    return false;
            }

            return true;
        }
        #endregion OpIntervalle

        #region TypeComparaison
        /// <summary>
        /// Shared type table for every comparison operator (=, &lt;, &gt;, &lt;=, &gt;=, the
        /// flexible forms and starts-with). Changing one entry changes all of them at once.
        /// </summary>
        private static TYPEOPERATION __s_getTypeOpComparaison(WLTYPE wlType1, WLTYPE wlType2)
        {
            switch (wlType1)
            {
                case WLTYPE.WLT_BOOL:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                            return TYPEOPERATION.TO_BOOLEEN;
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                // An I4 compared with a currency uses decimal comparison, but an I8 compared with
                // a currency uses double comparison (see the WLT_I8 branch).
                case WLTYPE.WLT_I4:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        // An integer compared with a duration compares the raw millisecond count.
                        // So 1000 equals a one-second duration.
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_I8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_R8:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_ENTIER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_CY:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                            return TYPEOPERATION.TO_MONETAIRE;
                        case WLTYPE.WLT_R8:
                            return TYPEOPERATION.TO_REEL;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                // String versus number, date, time or duration compares the string forms. String
                // versus datetime has its own mode so the datetime comparer can parse the string
                // side.
                case WLTYPE.WLT_DSTR:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_DATE:
                        case WLTYPE.WLT_TIME:
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_CHAINEetDATEHEURE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_BIN:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_BOOL:
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_CY:
                        case WLTYPE.WLT_R8:
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_DATE:
                        case WLTYPE.WLT_TIME:
                        case WLTYPE.WLT_DATETIME:
                        case WLTYPE.WLT_DUREE:
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DATE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_DATE:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        // Date versus datetime compares only the date strings returned by GetDate.
                        // Time versus datetime likewise compares only the time strings from
                        // GetHeure.
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_DATEetDATE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_TIME:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DSTR:
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_HEUREetHEURE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DATETIME:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_DATETIME:
                            return TYPEOPERATION.TO_DATEHEUREetDATEHEURE;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_DATEHEUREetCHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        case WLTYPE.WLT_TIME:
                            return TYPEOPERATION.TO_HEUREetHEURE;
                        case WLTYPE.WLT_DATE:
                            return TYPEOPERATION.TO_DATEetDATE;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                case WLTYPE.WLT_DUREE:
                    switch (wlType2)
                    {
                        case WLTYPE.WLT_I4:
                        case WLTYPE.WLT_I8:
                        case WLTYPE.WLT_R8:
                        case WLTYPE.WLT_DUREE:
                            return TYPEOPERATION.TO_ENTIER;
                        case WLTYPE.WLT_DSTR:
                            return TYPEOPERATION.TO_CHAINE;
                        case WLTYPE.WLT_BIN:
                            return TYPEOPERATION.TO_BUFFER;
                        default:
                            return TYPEOPERATION.TO_ERREUR;
                    }
                // Structures can only be compared with structures. See __s_OpEgal for what
                // equality gives in that case.
                case WLTYPE.WLT_STRUCT:
                    if (wlType2 == WLTYPE.WLT_STRUCT)
                        return TYPEOPERATION.TO_OBJETBASE;
                    return TYPEOPERATION.TO_ERREUR;
                default:
                    return TYPEOPERATION.TO_ERREUR;
            }
        } // __s_getTypeOpComparaison
        #endregion TypeComparaison

        #region OpEgal
        /// <summary>
        /// Applies one comparison mode chosen by __s_getTypeOpComparaison. Reals go through
        /// WDReel.s_bEgalite, not '=='. Strings, buffers, dates and times use their own comparers.
        /// </summary>
        private static bool __s_OpEgal(WDObjet param1, WDObjet param2, TYPEOPERATION eOperation)
        {
            bool bRes = false;
            switch (eOperation)
            {
                case TYPEOPERATION.TO_REEL:
                    bRes = WDReel.s_bEgalite(param1.GetDouble(), param2.GetDouble());
                    break;
                case TYPEOPERATION.TO_ENTIER:
                    bRes = param1.GetLong() == param2.GetLong();
                    break;
                case TYPEOPERATION.TO_BOOLEEN:
                    bRes = param1.GetBool() == param2.GetBool();
                    break;
                case TYPEOPERATION.TO_MONETAIRE:
                    bRes = WDMonetaire.s_nCompare(param1.GetMonetaire(), param2.GetMonetaire()) == 0;
                    break;
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_nCompare(param1.GetString(), param2.GetString()) == 0;
                    break;
                case TYPEOPERATION.TO_BUFFER:
                    bRes = WDBuffer.s_nCompare(param1.GetDonneeBinaire(), param2.GetDonneeBinaire()) == 0;
                    break;
                case TYPEOPERATION.TO_HEUREetHEURE:
                    bRes = WDHeure.s_nCompare(param1.GetHeure(), param2.GetHeure()) == 0;
                    break;
                case TYPEOPERATION.TO_DATEetDATE:
                    bRes = WDDate.s_nCompare(param1.GetDate(), param2.GetDate()) == 0;
                    break;
                case TYPEOPERATION.TO_DATEHEUREetDATEHEURE:
                    bRes = WDDateHeure.s_nCompare(param1 as WDDateHeure, param2 as WDDateHeure) == 0;
                    break;
                case TYPEOPERATION.TO_DATEHEUREetCHAINE:
                    bRes = WDDateHeure.s_nCompare(param1 as WDDateHeure, param2.GetString()) == 0;
                    break;
                case TYPEOPERATION.TO_CHAINEetDATEHEURE:
                    bRes = WDDateHeure.s_nCompare(param1.GetString(), param2 as WDDateHeure) == 0;
                    break;
                // Two structures are never equal, even the same instance. Ordering comparisons on
                // structures raise an error, because TO_OBJETBASE has no branch in __s_OpInf or
                // __s_OpSup.
                case TYPEOPERATION.TO_OBJETBASE:
                    bRes = false;
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "=", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }
        #endregion OpEgal

        #region OpInf
        private static bool __s_OpInf(WDObjet param1, WDObjet param2, TYPEOPERATION eOperation)
        {
            bool bRes = false;
            switch (eOperation)
            {
                case TYPEOPERATION.TO_REEL:
                    bRes = param1.GetDouble() < param2.GetDouble();
                    break;
                case TYPEOPERATION.TO_ENTIER:
                    bRes = param1.GetLong() < param2.GetLong();
                    break;
                case TYPEOPERATION.TO_BOOLEEN:
                    // Orders booleans with false before true: only false < true holds.
                    bRes = !param1.GetBool() && param2.GetBool();
                    break;
                case TYPEOPERATION.TO_MONETAIRE:
                    bRes = WDMonetaire.s_nCompare(param1.GetMonetaire(), param2.GetMonetaire()) < 0;
                    break;
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_nCompare(param1.GetString(), param2.GetString()) < 0;
                    break;
                case TYPEOPERATION.TO_BUFFER:
                    bRes = WDBuffer.s_nCompare(param1.GetDonneeBinaire(), param2.GetDonneeBinaire()) < 0;
                    break;
                case TYPEOPERATION.TO_HEUREetHEURE:
                    bRes = WDHeure.s_nCompare(param1.GetHeure(), param2.GetHeure()) < 0;
                    break;
                case TYPEOPERATION.TO_DATEetDATE:
                    bRes = WDDate.s_nCompare(param1.GetDate(), param2.GetDate()) < 0;
                    break;
                case TYPEOPERATION.TO_DATEHEUREetDATEHEURE:
                    bRes = WDDateHeure.s_nCompare(param1 as WDDateHeure, param2 as WDDateHeure) < 0;
                    break;
                case TYPEOPERATION.TO_DATEHEUREetCHAINE:
                    bRes = WDDateHeure.s_nCompare(param1 as WDDateHeure, param2.GetString()) < 0;
                    break;
                case TYPEOPERATION.TO_CHAINEetDATEHEURE:
                    bRes = WDDateHeure.s_nCompare(param1.GetString(), param2 as WDDateHeure) < 0;
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, "<", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }
        #endregion OpInf

        #region OpSup
        private static bool __s_OpSup(WDObjet param1, WDObjet param2, TYPEOPERATION eOperation)
        {
            bool bRes = false;
            switch (eOperation)
            {
                case TYPEOPERATION.TO_REEL:
                    bRes = param1.GetDouble() > param2.GetDouble();
                    break;
                case TYPEOPERATION.TO_ENTIER:
                    bRes = param1.GetLong() > param2.GetLong();
                    break;
                case TYPEOPERATION.TO_BOOLEEN:
                    bRes = param1.GetBool() && !param2.GetBool();
                    break;
                case TYPEOPERATION.TO_MONETAIRE:
                    bRes = WDMonetaire.s_nCompare(param1.GetMonetaire(), param2.GetMonetaire()) > 0;
                    break;
                case TYPEOPERATION.TO_CHAINE:
                    bRes = WDChaine.s_nCompare(param1.GetString(), param2.GetString()) > 0;
                    break;
                case TYPEOPERATION.TO_BUFFER:
                    bRes = WDBuffer.s_nCompare(param1.GetDonneeBinaire(), param2.GetDonneeBinaire()) > 0;
                    break;
                case TYPEOPERATION.TO_HEUREetHEURE:
                    bRes = WDHeure.s_nCompare(param1.GetHeure(), param2.GetHeure()) > 0;
                    break;
                case TYPEOPERATION.TO_DATEetDATE:
                    bRes = WDDate.s_nCompare(param1.GetDate(), param2.GetDate()) > 0;
                    break;
                case TYPEOPERATION.TO_DATEHEUREetDATEHEURE:
                    bRes = WDDateHeure.s_nCompare(param1 as WDDateHeure, param2 as WDDateHeure) > 0;
                    break;
                case TYPEOPERATION.TO_DATEHEUREetCHAINE:
                    bRes = WDDateHeure.s_nCompare(param1 as WDDateHeure, param2.GetString()) > 0;
                    break;
                case TYPEOPERATION.TO_CHAINEetDATEHEURE:
                    bRes = WDDateHeure.s_nCompare(param1.GetString(), param2 as WDDateHeure) > 0;
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE, ">", param1.GetNomType(), param2.GetNomType());
                    return false;
            }
            return bRes;
        }
        #endregion OpSup

        #endregion Opérations statiques

        #region Sérialisation

        /// <summary>
        /// Queue "sérialisée" de l'objet
        /// </summary>
        public object[] __SERIALISATION
        {
            // Serialises by letting the type push its fields into a queue, then freezing the queue
            // as an array. The setter feeds the same order back to _vDeserialise, so both
            // overrides must read and write fields in the same sequence.
            get
            {
                Queue<object> file = new Queue<object>();
                _vSerialise(file);
                return file.ToArray();
            }
            set
            {
                Queue<object> file = new Queue<object>(value);
                _vDeserialise(file);
            }
        }

        /// <summary>
        /// Sérialisation vers une file d'attente (MAJ de la file)
        /// </summary>
        protected virtual void _vSerialise(Queue<object> file)
        {
        }

        /// <summary>
        /// Désérialisation (unserialize) à partir d'une file
        /// </summary>
        protected virtual void _vDeserialise(Queue<object> file)
        {
        }
        #endregion Sérialisation

        #region Méthodes liées aux containers

        #region Accesseurs

        /// <summary>
        /// Renvoi l'objet associé à l'élément si l'objet courant est un container
        /// </summary>
        /// <param name="Indice">Indice de l'élément voulu (plus petit indice : 1)</param>
        /// <returns>Objet associé à l'élément</returns>
        /// <exception cref="WDException"><see cref="ErreurCore.OPERATION_INTERDITE_UNAIRE" /></exception>
        public virtual WDObjet GetSousElement(int Indice)
        {
            Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE_UNAIRE, "[ ]", GetNomType());
            return null;
        }

        /// <summary>
        /// Renvoi l'objet associé à l'élément si l'objet courant est un container
        /// </summary>
        /// <param name="lIndice">Indice de l'élément voulu (plus petit indice : 1)</param>
        /// <returns>Objet associé à l'élément</returns>
        /// <exception cref="WDException"><see cref="ErreurCore.OPERATION_INTERDITE_UNAIRE" /></exception>
        public virtual WDObjet GetSousElement(long lIndice)
        {
            // Indices are narrowed to int before lookup, so only the 32-bit range is addressable.
            return GetSousElement((int)lIndice);
        }

        /// <summary>
        /// Renvoi l'objet associé à l'élément si l'objet courant est un container
        /// </summary>
        /// <param name="Nom">Nom de l'élément associé voulu</param>
        /// <returns>Objet associé à l'élément</returns>
        /// <exception cref="WDException"><see cref="ErreurCore.OPERATION_INTERDITE_UNAIRE" /></exception>
        public virtual WDObjet GetSousElement(string Nom)
        {
            Erreur.ThrowFatal(ErreurCore.OPERATION_INTERDITE_UNAIRE, "[ ]", GetNomType());
            return null;
        }

        /// <summary>
        /// Renvoi l'objet associé à l'élément si l'objet courant est un container
        /// </summary>
        /// <param name="SousElement">Objet contenant l'indice de l'element voulu</param>
        /// <returns>Objet associé à l'élément</returns>
        public virtual WDObjet GetSousElement(WDObjet SousElement)
        {
            // An object index is read with GetInt. A named lookup needs the string overload.
            return GetSousElement(SousElement.GetInt());
        }

        /// <summary>
        /// Renvoi l'objet associé à l'élément
        /// </summary>
        /// <param name="nValeur">Indice de l'élément dans le container courant</param>
        /// <param name="nIndice">Indice de l'élément dans le container associé à l'élément</param>
        /// <returns>Objet associé à l'élément</returns>
        public virtual WDObjet GetSousElement(int nValeur, int nIndice)
        {
            // Two-level indexing: the element at nValeur must itself be a container, or the second
            // lookup raises its own fatal error.
            return GetSousElement(nValeur).GetSousElement(nIndice);
        }

        /// <summary>
        /// Renvoi l'objet associé à l'élément
        /// </summary>
        /// <param name="valeur">Objet contenant l'indice de l'élément dans le container courant</param>
        /// <param name="nIndice">Indice de l'élément dans le container associé à l'élément</param>
        /// <returns>Objet associé à l'élément</returns>
        public virtual WDObjet GetSousElement(WDObjet valeur, int nIndice)
        {
            return GetSousElement(valeur).GetSousElement(nIndice);
        }
        #endregion Accesseurs

        /// <summary>
        /// Test si la variable référence le litéral NULL
        /// </summary>
        /// <returns>vrai si variable référence le litéral NULL</returns>
        public virtual bool vEstTypeNull()
        {
            return false;
        }

        /// <summary>
        /// Teste si une image mémoire du type indiqué (ou derivé) est référencée par cette variable
        /// </summary>
        /// <returns><c>vrai</c> si variable référence bien image mémoire</returns>
        public virtual bool vIsNull()
        {
            return false;
        }

        /// <summary>
        /// Teste si l'image mémoire du type indiqué (ou derivé) est référencée par cette variable
        /// </summary>
        /// <returns><c>vrai</c> si variable référence bien une image mémoire</returns>
        public virtual bool vIsNotNull()
        {
            return !vIsNull();
        }

        /// <summary>
        /// Methode de première allocation d'un tableau
        /// </summary>
        /// <param name="nNbDimensionRestant">Nombre de dimension restant à allouer</param>
        /// <param name="tabDimension">Table des dimensions (dans le sens du WL)</param>
        /// <param name="nDimension">Dimension en cours</param>
        /// <param name="nType">Type des dernieres cellules à allouée</param>
        /// <param name="classe">Classe des dernières cellules à allouées</param>
        /// <exception cref="WDException" />
        public virtual void vAllouerTableau(int nNbDimensionRestant, int[] tabDimension, int nDimension, int nType, Type classe = null, bool bDynamique = false)
        {
            // The default is a conversion error: only array types can be allocated as arrays.
            Erreur.ThrowFatal(ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_ARR);
        }

        #endregion Méthodes liées aux containers

        #region Méthodes liées aux chaines

        #region Sous-chaine ou partie de chaine

        #region Extraction dans une chaine

        /// <summary>
        /// Extrait un caractère d'une chaine (version basique du [&amp;chaine]).
        /// </summary>
        /// <param name="nPosition">Position du caractère à extraire dans la chaine (base 1)</param>
        /// <returns>WDObjet représentant le caractere extrait</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitChaine(int nPosition)
        {
            // Single-character extraction is the half-open range [n, n+1). For "abcdef",
            // ExtraitChaine(3) gives "c".
            return __Extrait(nPosition, nPosition + 1);
        }

        /// <summary>
        /// Renvoi l'extraction de la chaine entre 2 indices voulus (c'est l'équivalent du [&amp;chaine] du WL).<br />
        /// La fonction a la propriété de ne pas sortir en erreur si les valeurs des indices de boucle sortent de la chaine.<br />
        /// Si nPositionDebut est hors de la chaine, la chaine renvoi est vide.<br />
        /// Si nPositionFin dépasse de la chaine, nPositionFin est calculée pour se terminer à la fin de la chaine.
        /// </summary>
        /// <param name="nPositionDebut">Position de départ dans la chaine (base 1)</param>
        /// <param name="nPositionFin">Fin la sous-chaine (base 1) exclue</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        private WDObjet __Extrait(int nPositionDebut, int nPositionFin)
        {
            // convertit les indices donnés en base 1 en base C
            nPositionDebut = UtilCore.s_nToIndiceC(nPositionDebut);
            // A negative end (ExtraitFinChaine) stays negative: "up to the end".
            nPositionFin = nPositionFin < 0 ? nPositionFin : UtilCore.s_nToIndiceC(nPositionFin);
            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
                                      // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            byte[] tabSousBuffer;
            int nLongSousBuffer;
            // A buffer is sliced as raw bytes and returns a WDBuffer. Every other convertible type
            // is sliced through its string form and returns a WDChaine.
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                // Récupération du tableau de bytes
                byte[] tabBuffer = OValeur.GetDonneeBinaire();
                // A start outside the data returns an empty result instead of raising an error.
                if (nPositionDebut < 0 || nPositionDebut >= tabBuffer.Length)
                {
                    return new WDBuffer();
                }
                // A negative end means "up to the end". ExtraitFinChaine relies on this by passing
                // -1.
                if (nPositionFin < 0) // pb si buffer de taille nulle ou xxx.Extrait(1, -1)
                    nPositionFin = tabBuffer.Length;

                // Clamps the length to the data that remains. For "abcdef", start 4 and end 99
                // (base 1) give "def".
                nLongSousBuffer = Math.Min(nPositionFin - nPositionDebut, tabBuffer.Length - nPositionDebut);
                tabSousBuffer = new byte[nLongSousBuffer];
                System.Array.Copy(tabBuffer, nPositionDebut, tabSousBuffer, 0, nLongSousBuffer);
                return new WDBuffer(tabSousBuffer);
            }
            else
            {
                int nLongSousChaine;
                string sNewChaine;
                string sChaine = OValeur.GetString();
                // A start outside the string returns "". This covers every start on an empty
                // string.
                if (nPositionDebut < 0 || nPositionDebut >= sChaine.Length)
                {
                    return new WDChaine("");
                }
                if (nPositionFin < 0) // pb si chaine de taille nulle ou xxx.Extrait(1, -1)
                    nPositionFin = sChaine.Length;

                nLongSousChaine = Math.Min(nPositionFin - nPositionDebut, sChaine.Length - nPositionDebut);
                sNewChaine = sChaine.Substring(nPositionDebut, nLongSousChaine);

                return new WDChaine(sNewChaine);
            }
        }

        /// <summary>
        /// Renvoi l'extraction d'un caractère d'une chaine puis lui affecte une nouvelle <c>valeur</c>.<br />
        /// Complète la chaine si position dépasse de la chaine initiale.
        /// </summary>
        /// <param name="nPosition">Position a laquelle va commencer l'extraction de la chaine</param>
        /// <param name="sNouvelleChaine">Chaine a fixer avec la nouvelle valeur</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitChaine(int nPosition, string sNouvelleChaine)
        {
            // A null replacement turns this overload into a plain read.
            if (sNouvelleChaine == null)
                return ExtraitChaine(nPosition);

            // Convertit les indices donnés en base 1 en base C
            nPosition = UtilCore.s_nToIndiceC(nPosition);

            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            // In a buffer, only the first byte of the converted string replaces the byte at the
            // position (see __AffecteBuffer).
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteBuffer(WDConvertisseur.s_ChaineVersByteArray(sNouvelleChaine), nPosition);
            }
            else
            {
                __AffecteChaine(sNouvelleChaine, nPosition);
            }

            // Returns this object after the assignment, not the extracted part.
            return this;
        }

        /// <summary>
        /// Renvoi l'extraction d'un caractère d'une chaine puis lui affecte une nouvelle <c>valeur</c><br />
        /// Complète la chaine si position dépasse de la chaine initiale.
        /// </summary>
        /// <param name="nPosition">Position a laquelle va commencer l'extraction de la chaine</param>
        /// <param name="NouveauContenu">Valeur à affecter à la nouvelle portion de chaine.</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitChaine(int nPosition, WDObjet NouveauContenu)
        {
            if (NouveauContenu == null)
                return ExtraitChaine(nPosition);

            // Convertit les indices donnés en base 1 en base C
            nPosition = UtilCore.s_nToIndiceC(nPosition);

            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteBuffer(NouveauContenu.GetDonneeBinaire(), nPosition);
            }
            else
            {
                __AffecteChaine(NouveauContenu.GetString(), nPosition);
            }

            return this;
        } // ExtraitChaine

        /// <summary>
        /// Remplace un octet du buffer par le premier octet de <paramref name="bufferToAdd"/>
        /// </summary>
        /// <param name="bufferToAdd">Buffer contenant l'octet à affecter</param>
        /// <param name="nPosition">Position (base C) de l'octet à remplacer</param>
        private void __AffecteBuffer(byte[] bufferToAdd, int nPosition)
        {
            // Replaces exactly one byte with bufferToAdd[0]. A position past the end grows the
            // buffer to nPosition + 1 and fills the gap with zero bytes. A negative position
            // leaves the value unchanged.
            byte[] bufferResult = null;
            byte[] bufferBase = Valeur.GetDonneeBinaire();

            //Ne fait rien si position non valide
            if (nPosition < 0)
                return;

            //Si postion supérieur a la fin de la chaine de base
            //On remplie le reste de zéros
            if (nPosition >= bufferBase.Length)
            {
                bufferResult = new byte[nPosition + 1];
                System.Array.Clear(bufferResult, 0, bufferResult.Length);
                System.Array.Copy(bufferBase, 0, bufferResult, 0, bufferBase.Length);
                System.Array.Copy(bufferToAdd, 0, bufferResult, nPosition, 1);
            }
            else
            {
                bufferResult = new byte[bufferBase.Length];
                System.Array.Copy(bufferBase, 0, bufferResult, 0, nPosition);
                System.Array.Copy(bufferToAdd, 0, bufferResult, nPosition, 1);
                // Copies the bytes after the replaced one, so the length stays the same. For a
                // 5-byte buffer and position 2, bytes 3..4 are copied back.
                System.Array.Copy(bufferBase, nPosition + 1, bufferResult, nPosition + 1, bufferBase.Length - nPosition - 1);
            }

            SetValeur(new WDBuffer(bufferResult));
        }

        /// <summary>
        /// Remplace un caractère de la chaine par <paramref name="sChaineToAdd"/>
        /// </summary>
        /// <param name="sChaineToAdd">Chaine à insérer</param>
        /// <param name="nPosition">Position (base C) du caractère à remplacer</param>
        private void __AffecteChaine(string sChaineToAdd, int nPosition)
        {
            string strResult;
            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            string strChaineBase = Valeur.GetString(); // Valeur de la chaine

            // A position outside the string appends the new text at the end instead of raising an
            // error.
            if (nPosition < 0 || nPosition >= strChaineBase.Length)
            {
                strResult = strChaineBase + sChaineToAdd;
            }
            else
            {
                // The single character at nPosition is replaced by the whole new string, so the
                // length can change. For "abcdef", position 1 (base C) and "XY" give "aXYcdef".
                strResult = strChaineBase.Substring(0, nPosition) + sChaineToAdd + strChaineBase.Substring(nPosition + 1);
            }

            SetValeur(strResult);
        }

        #endregion Extraction dans une chaine

        #region Extraction à partir d'une position jusqu'à la fin d'une chaine

        /// <summary>
        /// Renvoi l'extraction de la chaine entre un indice voulu et l'indice de fin de la chaine (c'est l'équivalent du [chaine &amp;] du WL).<br />
        /// La fonction a la propriété de ne pas sortir en erreur si la valeur de l'indice de départ sort de la chaine.
        /// Si la borne est hors de la chaine, la chaine renvoi est vide.
        /// </summary>
        /// <param name="nDebut">Position de départ dans la chaine source (base 1)</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitFinChaine(int nDebut)
        {
            // The -1 end position makes __Extrait take everything from nDebut to the end. For
            // "abcdef", ExtraitFinChaine(3) gives "cdef".
            return __Extrait(nDebut, -1);
        }

        /// <summary>
        /// Renvoi l'extraction d'une chaine à partir d'une position puis lui affecte une nouvelle <c>valeur</c>.
        /// </summary>
        /// <param name="nDebut">Position a laquelle va commencer l'extraction de la chaine</param>
        /// <param name="sNouvelleChaine">Chaine a fixer avec la nouvelle valeur</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitFinChaine(int nDebut, string sNouvelleChaine)
        {
            if (sNouvelleChaine == null)
                return ExtraitFinChaine(nDebut);

            // convertit les indices donnés en base 1 en base C
            nDebut = UtilCore.s_nToIndiceC(nDebut);
            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteFinBuffer(WDConvertisseur.s_ChaineVersByteArray(sNouvelleChaine), nDebut);
            }
            else
            {
                __AffecteFinChaine(sNouvelleChaine, nDebut);
            }

            return this;
        }

        /// <summary>
        /// Renvoi l'extraction d'une chaine à partir d'une position puis lui affecte une nouvelle <c>valeur</c>.
        /// </summary>
        /// <param name="nDebut">Position a laquelle va commencer l'extraction de la chaine</param>
        /// <param name="NouveauContenu">Valeur à affecter à la nouvelle portion de chaine.</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitFinChaine(int nDebut, WDObjet NouveauContenu)
        {
            if (NouveauContenu == null)
                return ExtraitFinChaine(nDebut);

            // convertit les indices donnés en base 1 en base C
            nDebut = UtilCore.s_nToIndiceC(nDebut);
            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteFinBuffer(NouveauContenu.GetDonneeBinaire(), nDebut);
            }
            else
            {
                __AffecteFinChaine(NouveauContenu.GetString(), nDebut);
            }

            return this;
        }// ExtraitFinChaine

        /// <summary>
        /// Remplace la fin du buffer à partir d'une position par <paramref name="bufferToAdd"/>.
        /// </summary>
        /// <param name="bufferToAdd">Buffer à affecter</param>
        /// <param name="nDebut">Position (base C) à partir de laquelle remplacer</param>
        private void __AffecteFinBuffer(byte[] bufferToAdd, int nDebut)
        {
            // Keeps the bytes before nDebut and replaces everything after with bufferToAdd. A
            // position outside the buffer appends instead.
            byte[] bufferResult = null;
            byte[] bufferBase = Valeur.GetDonneeBinaire();

            if (nDebut < 0 || nDebut >= bufferBase.Length)
            {
                bufferResult = new byte[bufferBase.Length + bufferToAdd.Length];
                System.Array.Copy(bufferBase, 0, bufferResult, 0, bufferBase.Length);
                System.Array.Copy(bufferToAdd, 0, bufferResult, bufferBase.Length, bufferToAdd.Length);
            }
            else
            {
                bufferResult = new byte[nDebut + bufferToAdd.Length];
                System.Array.Copy(bufferBase, 0, bufferResult, 0, nDebut);
                System.Array.Copy(bufferToAdd, 0, bufferResult, nDebut, bufferToAdd.Length);
            }

            SetValeur(new WDBuffer(bufferResult));
        }

        /// <summary>
        /// Remplace la fin de la chaine à partir d'une position par <paramref name="sChaineToAdd"/>.
        /// </summary>
        /// <param name="sChaineToAdd">Chaine à affecter</param>
        /// <param name="nDebut">Position (base C) à partir de laquelle remplacer</param>
        private void __AffecteFinChaine(string sChaineToAdd, int nDebut)
        {
            string strResult = null;
            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            string strChaineBase = Valeur.GetString(); // Valeur de la chaine

            // A start outside the string appends. Otherwise the tail is dropped: for "abcdef",
            // nDebut 2 (base C) and "Z" give "abZ".
            if (nDebut < 0 || nDebut >= strChaineBase.Length)
            {
                strResult = strChaineBase + sChaineToAdd;
            }
            else
            {
                strResult = strChaineBase.Substring(0, nDebut) + sChaineToAdd;
            }

            SetValeur(strResult);
        }
        #endregion Extraction à partir d'une position

        #region Extraction jusqu'à une position depuis le début d'une chaine

        /// <summary>
        /// Renvoi l'extraction de la chaine entre le début de la chaine et un indice voulu (c'est l'équivalent du [chaine !] du WL).<br />
        /// La fonction a la propriété de ne pas sortir en erreur si la valeur de l'indice de la chaine sort de la chaine.<br />
        /// Si la borne est hors de la chaine, la chaine renvoi est vide.
        /// </summary>
        /// <param name="nFin">Position de sortie inclus dans la chaine source (base 1)</param>
        /// <returns>WDObjet repesentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitDebutChaine(int nFin)
        {
            // The end is inclusive in base 1, hence the +1. For "abcdef", ExtraitDebutChaine(3)
            // gives "abc".
            return __Extrait(1, nFin + 1);
        }

        /// <summary>
        /// Renvoi l'extraction d'une chaine depuis le premier caractère d'une chaine jusqu'a une position puis lui affecte une nouvelle <c>valeur</c>
        /// </summary>
        /// <param name="nFin">Position a laquelle va terminer l'extraction de la chaine</param>
        /// <param name="sNouvelleChaine">Chaine a fixer avec la nouvelle valeur</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitDebutChaine(int nFin, string sNouvelleChaine)
        {
            // Unlike the other setters, nFin is passed on in base 1. The helpers treat it as the
            // count of leading items to replace.
            if (sNouvelleChaine == null)
                return ExtraitDebutChaine(nFin);

            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteDebutBuffer(WDConvertisseur.s_ChaineVersByteArray(sNouvelleChaine), nFin);
            }
            else
            {
                __AffecteDebutChaine(sNouvelleChaine, nFin);
            }

            return this;
        }

        /// <summary>
        /// Renvoi l'extraction d'une chaine depuis le premier caractère d'une chaine jusqu'a une position puis lui affecte une nouvelle <c>valeur</c>
        /// </summary>
        /// <param name="nFin">Position a laquelle va terminer l'extraction de la chaine</param>
        /// <param name="NouveauContenu">Valeur à affecter à la nouvelle portion de chaine.</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitDebutChaine(int nFin, WDObjet NouveauContenu)
        {
            if (NouveauContenu == null)
                return ExtraitDebutChaine(nFin);

            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteDebutBuffer(NouveauContenu.GetDonneeBinaire(), nFin);
            }
            else
            {
                __AffecteDebutChaine(NouveauContenu.GetString(), nFin);
            }

            return this;
        }// ExtraitDebutChaine

        /// <summary>
        /// Remplace le début du buffer jusqu'à une position par <paramref name="bufferToAdd"/>.
        /// </summary>
        /// <param name="bufferToAdd">Buffer à affecter</param>
        /// <param name="nFin">Position (base 1) jusqu'à laquelle remplacer</param>
        private void __AffecteDebutBuffer(byte[] bufferToAdd, int nFin)
        {
            // Replaces the first nFin bytes with bufferToAdd. nFin below 1 prepends without
            // removing anything, and nFin past the end replaces the whole buffer.
            byte[] bufferResult = null;
            byte[] bufferBase = Valeur.GetDonneeBinaire();

            if (nFin < 1) // ex: 0 ou -1
            {
                bufferResult = new byte[bufferBase.Length + bufferToAdd.Length];
                System.Array.Copy(bufferToAdd, 0, bufferResult, 0, bufferToAdd.Length);
                System.Array.Copy(bufferBase, 0, bufferResult, bufferToAdd.Length, bufferBase.Length);
            }
            else
            {
                int nNewSize = bufferBase.Length - nFin;
                if (nFin > bufferBase.Length)
                {
                    nFin = bufferBase.Length;
                    nNewSize = 0;
                }
                bufferResult = new byte[nNewSize + bufferToAdd.Length];
                System.Array.Copy(bufferToAdd, 0, bufferResult, 0, bufferToAdd.Length);
                System.Array.Copy(bufferBase, nFin, bufferResult, bufferToAdd.Length, nNewSize); // nFin n'est pas en base C
            }

            SetValeur(new WDBuffer(bufferResult));
        }

        /// <summary>
        /// Remplace le début de la chaine jusqu'à une position par <paramref name="sNouvelleChaine"/>.
        /// </summary>
        /// <param name="sNouvelleChaine">Chaine à affecter</param>
        /// <param name="nFin">Position (base 1) jusqu'à laquelle remplacer</param>
        private void __AffecteDebutChaine(string sNouvelleChaine, int nFin)
        {
            // For "abcdef", nFin 2 and "XY" give "XYcdef". nFin 0 or negative just prepends, and
            // nFin past the end replaces the whole string.
            string sTmpChaine = Valeur.GetString(); // Valeur de la chaine

            if (nFin < 1) // pb si chaine de taille nulle ou xxx.Extrait(0) xxx.Extrait(-1,...)
                sTmpChaine = sNouvelleChaine + sTmpChaine;

            else
            {
                if (nFin > sTmpChaine.Length)
                    nFin = sTmpChaine.Length;
                sTmpChaine = sNouvelleChaine + sTmpChaine.Substring(nFin);
            }

            SetValeur(sTmpChaine);
        }
        #endregion Extraction jusqu'à une position

        #region Extraction entre 2 positions

        /// <summary>
        /// Renvoi l'extraction de la chaine entre 2 indices voulus(c'est l'équivalent du [chaine !&amp;] du WL).<br />
        /// La fonction a la propriété de ne pas sortir en erreur si les valeurs des indices de boucle sortent de la chaine.<br />
        /// Si nDebut est hors de la chaine, la chaine renvoi est vide
        /// </summary>
        /// <param name="nDebut">Position de départ dans la chaine (base 1)</param>
        /// <param name="nFin">Fin (base 1) la sous - chaine incluse</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitSousChaine(int nDebut, int nFin)
        {
            // Both bounds are inclusive in base 1. For "abcdef", ExtraitSousChaine(2, 4) gives
            // "bcd".
            return __Extrait(nDebut, nFin + 1);
        }

        /// <summary>
        /// Renvoi l'extraction d'une chaine entre 2 position puis lui affecte une nouvelle <c>valeur</c>.
        /// </summary>
        /// <param name="nDebut">Position a laquelle va commencer l'extraction de la chaine</param>
        /// <param name="nFin">Position a laquelle va terminer l'extraction de la chaine</param>
        /// <param name="sNouvelleChaine">Chaine à placer entre les deux positions.</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitSousChaine(int nDebut, int nFin, string sNouvelleChaine)
        {
            if (sNouvelleChaine == null)
                return ExtraitSousChaine(nDebut, nFin);

            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteSousBuffer(WDConvertisseur.s_ChaineVersByteArray(sNouvelleChaine), nDebut, nFin);
            }
            else
            {
                __AffecteSousChaine(sNouvelleChaine, nDebut, nFin);
            }

            return this;
        }

        /// <summary>
        /// Renvoi l'extraction d'une chaine entre 2 position puis lui affecte une nouvelle <c>valeur</c>.
        /// </summary>
        /// <param name="nDebut">Position a laquelle va commencer l'extraction de la chaine</param>
        /// <param name="nFin">Position a laquelle va terminer l'extraction de la chaine</param>
        /// <param name="NouveauContenu">Valeur à placer entre les deux positions.</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitSousChaine(int nDebut, int nFin, WDObjet NouveauContenu)
        {
            if (NouveauContenu == null)
                return ExtraitSousChaine(nDebut, nFin);

            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            WDObjet OValeur = Valeur; // Valeur de la chaine
            // Vérification que c'est bien une chaine
            if (!OValeur.EstConvertibleChaine())
            {
                Erreur.ThrowFatal(ErreurCore.SUBSTRING_STRING);
                return null;
            }
            if (OValeur.GetTypeVar() == WLTYPE.WLT_BIN)
            {
                __AffecteSousBuffer(NouveauContenu.GetDonneeBinaire(), nDebut, nFin);
            }
            else
            {
                __AffecteSousChaine(NouveauContenu.GetString(), nDebut, nFin);
            }

            return this;
        }// ExtraitSousChaine

        /// <summary>
        /// Remplace la partie du buffer entre 2 positions par <paramref name="bufferToAdd"/>.
        /// </summary>
        /// <param name="bufferToAdd">Buffer à affecter</param>
        /// <param name="nDebut">Position de début (base 1)</param>
        /// <param name="nFin">Position de fin (base 1)</param>
        private void __AffecteSousBuffer(byte[] bufferToAdd, int nDebut, int nFin)
        {
            // Replaces bytes nDebut..nFin (base 1, inclusive). If the range is invalid or starts
            // past the end, the whole value becomes bufferToAdd. An end past the buffer is clamped
            // to its length.
            byte[] bufferResult = null;
            byte[] bufferBase = Valeur.GetDonneeBinaire(); // Valeur de la chaine

            //possible si positions dépassent de la chaine
            if (nDebut < 1 || nDebut > bufferBase.Length || nFin < nDebut || nFin < 1)
            {
                bufferResult = bufferToAdd;
            }
            else
            {
                nDebut--; //Debut en base zero
                int nEndSize = bufferBase.Length - nFin;
                if (nEndSize < 0)
                {
                    nEndSize = 0;
                    nFin = bufferBase.Length;
                }
                bufferResult = new byte[nDebut + bufferToAdd.Length + nEndSize];
                System.Array.Copy(bufferBase, 0, bufferResult, 0, nDebut);
                System.Array.Copy(bufferToAdd, 0, bufferResult, nDebut, bufferToAdd.Length);
                System.Array.Copy(bufferBase, nFin, bufferResult, nDebut + bufferToAdd.Length, nEndSize); // nFin n'est pas en base C
            }

            SetValeur(new WDBuffer(bufferResult));
        }

        /// <summary>
        /// Remplace la partie de la chaine entre 2 positions par <paramref name="sChaineToAdd"/>.
        /// </summary>
        /// <param name="sChaineToAdd">Chaine à affecter</param>
        /// <param name="nDebut">Position de début (base 1)</param>
        /// <param name="nFin">Position de fin (base 1)</param>
        private void __AffecteSousChaine(string sChaineToAdd, int nDebut, int nFin)
        {
            // For "abcdef", nDebut 2, nFin 4 and "Z" give "aZef". An invalid range or a start past
            // the end replaces the whole value with the new string.
            string strResult;
            // On récupère les valeurs dans la chaine: soit la chaine elle meme, soit la chaine pointée par le pointeur.
            string strChaineBase = Valeur.GetString(); // Valeur de la chaine

            //possible si positions dépassent de la chaine
            if (nDebut < 1 || nDebut > strChaineBase.Length || nFin < nDebut || nFin < 1)
            {
                SetValeur(sChaineToAdd);
                return;
            }
            nDebut--; //Debut en base zero

            // An end past the string is clamped, so the whole tail from nDebut is replaced.
            if (nFin > strChaineBase.Length)
                nFin = strChaineBase.Length;

            strResult = strChaineBase.Substring(0, nDebut) + sChaineToAdd + strChaineBase.Substring(nFin);

            SetValeur(strResult);
        }
        #endregion Extraction entre 2 positions

        #region Extraction dans une chaine

        /// <summary>
        /// Copie un nombre de caractère d'une chaine (version élaborée du [&amp;chaine]).
        /// </summary>
        /// <param name="nDebut">Position de départ dans la chaine (base 1)</param>
        /// <param name="nLongeur">Longueur de la chaine à copier</param>
        /// <param name="sNouvelleChaine">Si non vide : chaine où nous allons copier nLongeur caractère et à partir de nDebut</param>
        /// <returns>WDObjet représentant la chaine extraite</returns>
        /// <exception cref="WDException" />
        public WDObjet ExtraitPartieChaine(int nDebut, int nLongeur, string sNouvelleChaine = null)
        {
            // Converts a length into an inclusive end position. Start 2 with length 3 gives end 4,
            // that is characters 2..4. A length of 0 gives an end before the start, which reads as
            // "".
            int nPosFin = nDebut + nLongeur - 1;
            if (sNouvelleChaine == null)
            {
                return ExtraitSousChaine(nDebut, nPosFin);
            }
            else
            {
                return ExtraitSousChaine(nDebut, nPosFin, sNouvelleChaine);
            }
        }

        #endregion Extraction dans une chaine

        /// <summary>
        /// Appel d'une methode du W-Langage (method ou methode préfixées de "wdl" !)
        /// </summary>
        /// <param name="sNomMethode">Nom de la méthode à déclenché</param>
        /// <param name="lstParam">Tableau de paramètres à passer à la méthode</param>
        public virtual WDObjet vInvoquerMethode(string sNomMethode, WDObjet[] lstParam)
        {
            // Method calls are refused on variables that are not objects.
            Erreur.ThrowFatal(ErreurCore.VARIABLE_PAS_OBJET, "");
            return null;// Jamais arrivé
        }

        #endregion Sous-chaine ou partie de chaine

        #endregion Méthodes liées aux chaines
    }
}
