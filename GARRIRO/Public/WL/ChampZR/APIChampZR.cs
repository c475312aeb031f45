using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Public.Core.Attributs;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Interne.IHM.ChampZR;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core;
using GARRIRO.Interne.Util;



namespace GARRIRO.Public.WL.ChampZR
{
    public static class APIChampZR
    {
        /// <summary>
        /// Turns a tab-separated string into one WDChaine per field. A null string gives an empty
        /// array; an empty string gives one empty field; consecutive tabs give empty fields, so
        /// field positions are kept. Example: "a\t\tc" becomes three values "a", "", "c".
        /// </summary>
        [WLLangage]
        private static WDObjet[] __ChaineTAB2TableauArgs(string sChaineTABArguments)
        {
            var args = new List<WDObjet>();
            if (sChaineTABArguments != null)
            {
                var strArgs = sChaineTABArguments.Split('\t');
                foreach (var arg in strArgs)
                {
                    args.Add(new WDChaine(arg));
                }
            }
            return args.ToArray();
        }


        [WLLangage]
        private static bool __bZRInsereLigne(
             WDObjet ZR
            , int nIndiceInsertionWL // 0 : ajoute à la fin, -1 : ajoute avant l'item sélectionné (si aucun item sélectionné : ajout à la fin)
            , WDObjet[] args
            )
        {
            // The zone is resolved before any index is checked, so a non-zone argument raises
            // ELEMENT_NON_ZR even when the index would be ignored.
            var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
            var wdZoneRepetee = r as WDZoneRepetee;
            if (wdZoneRepetee == null)
            {
                Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
            }
            var nIndicesItemInserees = -1;
            // Three cases: -1 inserts before the selection; 0, an index past the end, or any index
            // when the zone is empty, appends; anything else, including other negative
            // values, is clamped to 1 and inserts at that WL position.
            if (nIndiceInsertionWL == -1)
            {
                nIndicesItemInserees = wdZoneRepetee.nInsereNouvelItemAvantSelection(args);
            }
            else if (nIndiceInsertionWL == 0 || nIndiceInsertionWL > wdZoneRepetee.Occurrence || wdZoneRepetee.Occurrence == 0)
            {
                nIndicesItemInserees = wdZoneRepetee.nAjouteNouvelItem(args);
            }
            else
            {
                // Values below -1 end up here, so they insert at the top rather than at
                // the end.
                if (nIndiceInsertionWL <= 0)
                {
                    nIndiceInsertionWL = 1;
                }
                nIndicesItemInserees = wdZoneRepetee.nInsereNouvelItem(nIndiceInsertionWL, args);
            }
            // Success is any strictly positive WL index, since WL indexes start at 1.
            return nIndicesItemInserees > 0;
        }
        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        ///  Le nombre d'éléments de l'attribut d'occurrence correspond au nombre d'attributs de la zone.
        ///  Un attribut ne peut être alimenté si la zone est en mode lecture seule.
        ///  SUPPLEMENT : Si la valeur MAJ est Vrai, en plus de 'AjouteItem', saisie la valeur dans le composant.
        ///  Si la valeur MAJ est Faux, alors la nouvelle ligne apparait mais n'est pas remplie.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR souhaitant l'ajout d'une ligne </param>
        /// <param name="args"> Liste de valeurs à insérer dans une nouvelle ligne (Occurrence) </param>

        [WLLangage]
        public static WDEntier GEN_ZoneRepeteeAjouteLigne(
            WDObjet ZR
            , params WDObjet[] args
            )
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeAjouteLigne, true))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return null;
                }
                return new WDEntier(wdZoneRepetee.nAjouteNouvelItem(args));
            }
        }

        /// <summary>
        /// Ajoute une ligne dans la zone répétée
        ///         après les valeurs actuelles
        ///         en leur attribuant les valeurs spécifiées
        /// </summary>
        /// <param name="ZR"> Nom de la ZR souhaitant l'ajout d'une ligne </param>
        /// <param name="arguments"> Chaîne Caractère au format TAB contenant la liste de valeurs à insérer </param>

        [WLLangage]
        public static WDEntier GEN_ZoneRepeteeAjoute(WDObjet ZR, string arguments = null)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeAjoute, true))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return null;
                }
                var wdArgs = __ChaineTAB2TableauArgs(arguments);
                return new WDEntier(wdZoneRepetee.nAjouteNouvelItem(wdArgs));
            }
        }


        /// <summary>
        /// Insère une nouvelle ligne vide ou après la sélection
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une liste des valeurs chargée.
        ///  Le nombre d'éléments de l'attribut est égal au nombre d'attributs de la zone.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR souhaitant l'ajout d'une ligne </param>
        /// args = val1,val2,val3  
        /// <param name="nIndiceInsertionWL"> 0: ajouter à la fin, -1: ajouter avant l'item sélectionné (si aucun item sélectionné: ajouter à la fin) </param>

        [WLLangage]
        public static void GEN_ZoneRepeteeInsereLigne(
            WDObjet ZR
            , int nIndiceInsertionWL = -1
            , params WDObjet[] args
            )
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeInsereLigne, true))
            {
                __bZRInsereLigne(ZR, nIndiceInsertionWL, args);
            }
        }

        /// <summary>
        /// Insère une nouvelle ligne vide ou après la sélection
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une liste des valeurs chargée.
        ///  Le nombre d'éléments de l'attribut est égal au nombre d'attributs de la zone.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR souhaitant l'ajout d'une ligne </param>
        /// <param name="arguments"> Liste des valeurs à insérer dans la nouvelle ligne afin de l'initialiser. </param>
        /// <param name="nIndiceInsertionWL"> Permet de connaître l'indice de la nouvelle ligne à insérer.</param>
        [WLLangage]
        public static WDBooleen GEN_ZoneRepeteeInsere(
            WDObjet ZR
            , string arguments = null
            , int nIndiceInsertionWL = -1
            )
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeInsere, true))
            {
                var args = __ChaineTAB2TableauArgs(arguments);
                return new WDBooleen(__bZRInsereLigne(ZR, nIndiceInsertionWL, args));
            }
        }

        /// <summary>
        /// Taille actuelle de la zone répétée
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une liste des valeurs chargée.
        ///  Le nombre d'éléments de l'attribut d'occurrence le plus grand correspond au nombre d'attributs de la zone.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR où l'on souhaite récupérer l'occurrence </param>

        [WLLangage]
        public static WDEntier GEN_ZoneRepeteeOccurrence(WDObjet ZR)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeOccurrence, false))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return null;
                }
                return new WDEntier(wdZoneRepetee.Occurrence);
            }
        }

        /// <summary>
        /// Supprime l'item situé à la position WL
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR où l'item doit être supprimé </param>
        /// <param name="nIndiceWL"> Numéro WL de l'item à supprimer </param>

        [WLLangage]
        public static void GEN_ZoneRepeteeSupprime(WDObjet ZR, int nIndiceWL)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeSupprime, false))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return;
                }
                // Indexes past the end are silently ignored rather than treated as an error;
                // indexes of 0 or below are not filtered here and go to SupprimeItem unchanged.
                if (nIndiceWL > wdZoneRepetee.Occurrence)
                {
                    return;
                }
                wdZoneRepetee.SupprimeItem(nIndiceWL);
            }
        }

        /// <summary>
        /// Supprime l'item sélectionné
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR où l'item doit être supprimé </param>

        [WLLangage]
        public static void GEN_ZoneRepeteeSupprime(WDObjet ZR)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeSupprime, false))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return;
                }
                // Without a valid selection nothing is deleted and no error is raised.
                if (!wdZoneRepetee.SelectionValide)
                {
                    return;
                }
                wdZoneRepetee.SupprimeItem(wdZoneRepetee.Selection);
            }
        }

        /// <summary>
        /// Supprime tous les items de la zone répétée
        /// </summary>
        /// <param name="ZR"> Nom de la ZR où supprimer tous les items </param>

        [WLLangage]
        public static void GEN_ZoneRepeteeSupprimeTout(WDObjet ZR)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeSupprimeTout, false))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return;
                }
                wdZoneRepetee.SupprimeTout();
            }
        }

        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 1.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ListeTriOuNomZR"> ZR : Nom d'une zone répétée déjà paramétrée. TRI : Spécification du tri dans une chaîne de caractères (voir ZoneRépétée_Trie - par valeur) </param>

        [WLLangage]
        public static WDBooleen GEN_ZoneRepeteeTrie(WDObjet ListeTriOuNomZR)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeTrie, true))
            {
                // soit c'est une ZR
                // soit un nom de ZR avec sens de tri +|-
                // soit un nom d'attribut
                // soit une chaine de la forme nomzr.attribut1+,nomzr.attribut2-[,...] pour trier plusieurs attributs

                object result = null;
                WDZoneRepetee wdZR = null; ;
                // The order of the tests matters: the argument is first tried as a zone object,
                // then as a zone name with an optional +/- prefix, and only then parsed as a sort
                // description, so a string naming a zone is never read as an attribute list.
                if (UtilIHMCore.s_bTryWDObjet2Champ(ListeTriOuNomZR, typeof(WDZoneRepetee), out result))
                {
                    wdZR = (WDZoneRepetee)result;
                    return new WDBooleen(__bZRTrie(wdZR, true, true));
                }
                string sChaine = ListeTriOuNomZR.Valeur.GetString();
                // A string holding a tab cannot be a bare zone name, so the name lookup is skipped
                // and the string goes straight to the sort-description parser.
                if (!sChaine.Contains("\t"))
                {
                    // c'est peut être le nom de la ZR
                    bool bAscendant = true;
                    string sNomZR = "";
                    __ExtractNomSens(sChaine, out sNomZR, out bAscendant);
                    if (!string.IsNullOrEmpty(sNomZR) && UtilIHMCore.s_bTryWDObjet2Champ(new WDChaine(sNomZR), typeof(WDZoneRepetee), out result))
                    {
                        wdZR = (WDZoneRepetee)result;
                        return new WDBooleen(__bZRTrie(wdZR, bAscendant, true));
                    }
                }
                // A description that fails to parse returns False without raising, whereas an
                // unknown main attribute or an unknown attribute in the list raises a fatal error.
                var infoTri = new TriZR();
                if (!infoTri.bParseDescriptionTri(sChaine))
                {
                    return WDBooleen.False;
                }
                var sNom = infoTri.NomAttributPrincipal;
                var wdAttrZR = WDProjet.Instance.GetElementParIndirection(sNom, TypeElementRecherche.IND_CHAMP) as AttributZR;
                if (wdAttrZR == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ATTRIBUT_ZR, sNom);
                    return WDBooleen.False;
                }
                // si ce n'est pas une ZR c'est peut-être un Attribut
                wdZR = wdAttrZR.ZoneRepetee;
                string sAttributInconnu;
                if (!infoTri.bCheckTriAttribut(wdZR.ListeAttributs, out sAttributInconnu))
                {
                    Erreur.ThrowFatal(ErreurChampZR.ATTRIBUT_INCONNU, sAttributInconnu, wdZR.NomLogique);
                    return WDBooleen.False;
                }
                wdZR.Trie(infoTri);
                return WDBooleen.True;
            }
        }

        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 1.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR ou le nom de la Zr avec la spéfication du sens de Tri en signe de Tri ('-' ou '+') </param>
        /// <param name="bIndicateur"> bDéplaceOccurrencesSélectionnées: Indique si l'on déplace les occurrences sélectionnées </param>

        [WLLangage]
        public static WDBooleen GEN_ZoneRepeteeTrie(WDObjet ZR, bool bIndicateur)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeTrie, true))
            {
                bool bAscendant = true;
                var wdZR = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee)) as WDZoneRepetee;
                if (wdZR == null)
                {
                    // c'est peut être le nom de la ZR
                    string sNomZR = "";
                    // When ZR does not resolve to a zone, its value is read as a name with an
                    // optional direction prefix, which makes the direction usable only in this
                    // path; a resolved zone always sorts ascending.
                    __ExtractNomSens(ZR.Valeur.GetString(), out sNomZR, out bAscendant);
                    if (!string.IsNullOrEmpty(sNomZR))
                    {
                        wdZR = UtilIHMCore.s_WDObjet2Champ(new WDChaine(sNomZR), typeof(WDZoneRepetee)) as WDZoneRepetee;
                    }
                }
                if (wdZR == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return WDBooleen.False;
                }
                return new WDBooleen(__bZRTrie(wdZR, bAscendant, bIndicateur));
            }
        }

        /// <summary>
        /// Only a single leading '-' or '+' is removed, and no prefix means ascending. Example:
        /// "-MaZR" gives name "MaZR", descending; "MaZR" gives ascending.
        /// </summary>
        private static void __ExtractNomSens(string sChaine, out string sNom, out bool bCroissant)
        {
            if (sChaine.StartsWith("-"))
            {
                bCroissant = false;
                sNom = sChaine.Substring(1);
            }
            else if (sChaine.StartsWith("+"))
            {
                bCroissant = true;
                sNom = sChaine.Substring(1);
            }
            else
            {
                bCroissant = true;
                sNom = sChaine;
            }
        }

        /// <summary>
        /// With bIndicateur true, all attributes are sorted in the given direction and the zone's
        /// result is returned; with false, Trie(null) is called, the direction is ignored and the
        /// result is always true.
        /// </summary>
        [WLLangage]
        private static bool __bZRTrie(WDZoneRepetee ZR, bool bCroissant, bool bIndicateur)
        {
            if (bIndicateur)
            {
                return (ZR.bTrieToutAttribut(bCroissant));
            }
            else
            {
                ZR.Trie(null);
                return true;
            }
        }

        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR que l'on souhaite positionner </param>
        /// <param name="nIndexWL"> Numéro WL(1..n) de l'item à positionner en haut de liste </param>

        [WLLangage]
        public static void GEN_ZoneRepeteePosition(WDObjet ZR, int nIndexWL)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteePosition, false))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return;
                }
                // The second argument false only scrolls, so the row is brought to the top without
                // being selected; the move functions pass true to select it as well.
                wdZoneRepetee.Positionne(nIndexWL, false);
            }
        }

        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR où l'on souhaite récupérer le numéro WL du premier item visible </param>

        [WLLangage]
        public static WDEntier GEN_ZoneRepeteePosition(WDObjet ZR)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteePosition, false))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee));
                var wdZoneRepetee = r as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return null;
                }
                return new WDEntier(wdZoneRepetee.IndexWLPremierVisible);
            }
        }

        /// -----------------------------------------------------------------------------
        /// PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// <summary>
        ///  Rafraîchit la ligne WL
        /// </summary>
        /// <param name="ZROuAttribut"> ZR : Zone répétée contenant les items à modifier Attribut : Attribut de la zone répétée dont on souhaite modifier l'item </param>
        /// args = val1,val2,val3, i.e. valeur(s) donnant l'état à l'item
        /// <param name="nIndiceWL"> Indice WL où ajouter l'objet en question si l'Attribut est passé en premier argument </param>
        [WLLangage]
        public static void GEN_ZoneRepeteeModifieLigne(WDObjet ZROuAttribut, int nIndiceWL = 0, params WDObjet[] args)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeModifieLigne, false))
            {
                __ZRModifieLigne(ZROuAttribut, nIndiceWL, args);
            }
        }

        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// <summary>
        ///  Modifie le numéro de ligne fourni en argument
        /// </summary>
        /// <param name="ZROuAttribut"> ZR : Zone répétée contenant les items à modifier. Attribut : Attribut de la zone répétée dont on souhaite modifier l'item </param>
        /// <param name="arguments"> chaîne de caractères contenant les chaînes à ajouter dans la ZR toutes séparées par des tabulations. </param>
        /// <param name="nIndiceWL"> Indice WL où ajouter l'objet en question si l'Attribut est passé en premier argument </param>

        [WLLangage]
        public static void GEN_ZoneRepeteeModifie(WDObjet ZROuAttribut, string arguments = null, int nIndiceWL = 0)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeModifie, false))
            {
                var args = __ChaineTAB2TableauArgs(arguments);
                __ZRModifieLigne(ZROuAttribut, nIndiceWL, args);
            }
        }


        [WLLangage]
        private static void __ZRModifieLigne(WDObjet ZROuAttribut, int nIndiceWL, WDObjet[] args)
        {
            WDZoneRepetee wdZR = null;
            AttributZR wdAttrZR = null;
            // Arg1 : attribut ou zr
            if (ZROuAttribut is WDZoneRepetee)
            {
                wdZR = (WDZoneRepetee)ZROuAttribut;
            }
            else if (ZROuAttribut is AttributZR)
            {
                wdAttrZR = (AttributZR)ZROuAttribut;
                wdZR = wdAttrZR.ZoneRepetee;
            }
            else
            {
                var wdElement = WDProjet.Instance.GetElementParIndirection(ZROuAttribut.Valeur.GetString(), TypeElementRecherche.IND_CHAMP);
                if (wdElement is WDZoneRepetee)
                {
                    wdZR = (WDZoneRepetee)wdElement;
                }
                else if (wdElement is AttributZR)
                {
                    wdAttrZR = (AttributZR)wdElement;
                    wdZR = wdAttrZR.ZoneRepetee;
                }
            }
            if (wdZR == null)
            {
                Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZROuAttribut.Valeur.GetString());
                return;
            }
            // si nIndiceWL == 0 (ou missing), on met à jour l'item sélectionné
            if (args.Length == 0)
            {
                return;
            }
            // When an attribute was given only the first value is used and written to that
            // attribute; extra values are ignored. With a zone all values are passed as the whole
            // row.
            if (wdAttrZR != null)
            {
                wdZR.Modifie(wdAttrZR, nIndiceWL, args[0]);
            }
            else
            {
                wdZR.Modifie(nIndiceWL, args);
            }
        }

        /// <summary>
        /// Cherche une valeur dans un attribut à partir de l'indice WL spécifié
        /// </summary>
        /// <param name="Attribut"> Attribut : Attribut de la zone répétée dont on souhaite modifier l'item </param>
        /// <param name="sValeurRecherchee"> String : Valeur de l'attribut à rechercher </param>
        /// <param name="bRechercheALIdentique"> 0 : Recherche valeur contenant la valeur recherchée 1 : recherche d'une valeur strictement identique </param>
        /// <param name="nIndiceWLDebut"> Entier : Indice WL où commencer la recherche. Défaut : commence depuis la première ligne. </param>
        [WLLangage]
        public static WDEntier GEN_ZoneRepeteeCherche(
            WDObjet Attribut
            , string sValeurRecherchee
            , bool bRechercheALIdentique = true
            , int nIndiceWLDebut = 1
            )
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeModifie, false))
            {
                var r = UtilIHMCore.s_WDObjet2Champ(Attribut, typeof(AttributZR));
                var wdAttrZR = r as AttributZR;
                if (wdAttrZR == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ATTRIBUT_ZR, Attribut.Valeur.GetString());
                    return null;
                }
                var wdZR = wdAttrZR.ZoneRepetee;
                // The boolean chooses between exact match (true, the default) and contains match
                // (false). The search starts at nIndiceWLDebut, 1 by default, meaning the first
                // row.
                return new WDEntier(wdZR.nCherche(wdAttrZR, sValeurRecherchee, bRechercheALIdentique ? RechercheZR.TypeRecherche.Identique : RechercheZR.TypeRecherche.CommencePar, nIndiceWLDebut));
            }
        }
        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="nTypeInformation"> Type d'information sur l'élément: 'InfoObjet' renvoie la ZR ou un item Champ associé à un caractère. 'InfoTypeItem' renvoie le type de l'item ciblé par le caractère. </param>
        [WLLangage]
        //    SYNTAXEINFO[Début]
        //        syntaxeMembreWL=<NomLogique> _ZoneRepeteeInfoXY(<Valeur1> [,<Valeur2> [,<Valeur3>]])
        //        quitScript=Non
        //        titreAfdescription=Renvoi un élément ciblé par les coordonnées XY en pixel.#C Des indicateurs peuvent être combinés avec le type d'information.
        //        debutEncart=#C <b>InfoXY</b>
        //        #C Type d'information passée en XY sur l'élément: 'InfoObjet' et 'InfoTypeItem' renvoient la ZR ou un item ciblé par les coordonnées XY en pixels.
        //        #C <li> <u>InfoObjet</u> : L'item WL trouvé à la position XY.</li>
        //        #C <li> <u>InfoTypeItem</u> (=4) : Le nom logique de l'item Champ trouvé à la position XY.</li>
        //        finEncart=
        //        debutEncart=#C <b>InfoModeXY</b>
        //        #C Par défaut, la recherche d'un item est basée sur la zone complète occupée par une ligne. <li>Si le mode est à 'illimité', l'item le plus proche en Y est renvoyé.</li><li>Si le mode est à 'limité' (InfoDetecteDebordement), l'item ciblé est restreint à la zone horizontale de coordonnée XY.</li> 
        //        #C On peut associer à l'un ou l'autre des valeurs HF à 65536 'InfoModeXY' pour avoir le mode 'InfoDetecteDebordement' c'est à dire des coordonnées en XY limité à la zone horizontale 
        //        #C <u>Par exemple, renvoyer le nom logique du champ situé à la coordonnées X,Y :</u> nTypeInformation = 4 + 65536 où 65536='InfoDetecteDebordement' 'valeur de retour renvoyée est vide si le X,Y ne coincide pas avec le périmètre du champ'
        //        finEncart=
        //        valeurRetoursurErreurMotClef=Une erreur est survenue
        //        debutExemple=GEN_ZoneRepeteeInfoXY(MaZR, 1, MOUSE_X, MOUSE_Y) | p.#R 
        //        finExemple=
        //        debutExemple=GEN_ZoneRepeteeInfoXY(MaZR, 4, MOUSE_X, MOUSE_Y) | p.#R 
        //        finExemple=
        //        debutExemple=GEN_ZoneRepeteeInfoXY(MaZR, 65537, MOUSE_X, MOUSE_Y) | p.#R 
        //        finExemple=
        //    SYNTAXEINFO[Fin]
        public static WDObjet GEN_ZoneRepeteeInfoXY(WDObjet ZR, int nTypeInformation, int x, int y)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeModifie, false))
            {
                var wdZR = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee)) as WDZoneRepetee;
                if (wdZR == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return null;
                }

                bool bLimiteXY = false;
                int nIndicateur = nTypeInformation;

                // on teste si on a précisé le mode dans le type d'information
                if (Option.bIsTrue(nIndicateur, 65536))
                {
                    bLimiteXY = true;
                    // on retire l'indicateur de mode sinon on ne trouve pas le type d'information
                    Option.SetFalse(ref nIndicateur, 65536);
                }

                // Only types 1 (WL index of the item under the point) and 4 (logical name of the
                // field under the point, empty string when none) are supported; any other value
                // reaches the error on parameter 2.
                switch (nIndicateur)
                {
                    case 1:
                        var nIndexWLItem = wdZR.nGetIndexWLItemXY(x, y, bLimiteXY);
                        return new WDEntier(nIndexWLItem);
                    case 4:
                        var champ = wdZR.GetChampXY(x, y, false);
                        return new WDChaine((champ != null) ? champ.NomLogique : "");
                }
                Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 2);
                return null;
            }
        }
        // -----------------------------------------------------------------------------
        // Fonctions spécifiques
        // -----------------------------------------------------------------------------
        //

        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Nom de la ZR où l'on souhaite déplacer un item </param>
        /// <param name="nIndiceWLSource"> Numéro WL de l'item à déplacer (1..n) </param>
        /// <param name="nIndiceWLDestination"> Numéro WL de l'item destination (1..n) </param>
        /// <param name="nOperation"> 0: Déplace l'item sélectionné vers la position indiquée (déclenche les événements d'ajouter et de supprimer), 0x80000000: Echange l'item sélectionné avec l'item à la position indiquée </param>

        [WLLangage]
        public static WDEntier GEN_ZoneRepeteeDeplaceLigne(
            WDObjet ZR
            , int nIndiceWLSource
            , int nIndiceWLDestination
            , int nOperation = 0)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeDeplaceLigne, true))
            {
                var wdZoneRepetee = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee)) as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return null;
                }
                return new WDEntier(__nZRDeplace(wdZoneRepetee, nIndiceWLSource, nIndiceWLDestination, nOperation));
            }
        }

        /// <summary>
        /// -----------------------------------------------------------------------------
        ///  PREREQUIS: La zone répétée a une occurrence supérieure à 0.
        /// -----------------------------------------------------------------------------
        /// </summary>
        /// <param name="ZR"> Zone répétée dont on souhaite déplacer un item </param>
        /// <param name="nIndiceWLSource"> Numéro WL de l'item à déplacer </param>
        /// <param name="sDeplacementRelatif"> Position relative de l'item destination par rapport à l'item déplacé. {pos:"Devant"|"Derrière",val:n} si "DEBUT"|"FIN", n = 0 </param>
        /// <param name="nOperation"> 0: Déplace l'item sélectionné vers la position indiquée (déclenche les événements d'ajouter et de supprimer), 0x80000000: Echange l'item sélectionné avec l'item à la position indiquée </param>

        [WLLangage]
        public static WDEntier GEN_ZoneRepeteeDeplaceLigne(
             WDObjet ZR
            , int nIndiceWLSource
            , string sDeplacementRelatif
            , int nOperation = 0
            )
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ZoneRepeteeDeplaceLigne, true))
            {
                var wdZoneRepetee = UtilIHMCore.s_WDObjet2Champ(ZR, typeof(WDZoneRepetee)) as WDZoneRepetee;
                if (wdZoneRepetee == null)
                {
                    Erreur.ThrowFatal(ErreurChampZR.ELEMENT_NON_ZR, ZR.Valeur.GetString());
                    return null;
                }
                // The relative position is resolved to an absolute WL index first; -1 means the
                // description could not be applied and is reported as an error on parameter 3.
                int nIndiceWLDestination = wdZoneRepetee.nGetIndiceWLDeplacementRelatif(nIndiceWLSource, sDeplacementRelatif);
                if (nIndiceWLDestination == -1)
                {
                    Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 3);
                    return null;
                }
                return new WDEntier(__nZRDeplace(wdZoneRepetee, nIndiceWLSource, nIndiceWLDestination, nOperation));
            }
        }

        /// <summary>
        /// Shared by both DeplaceLigne overloads. Returns the new WL index of the moved row, or -1
        /// when nOperation is neither 0 nor 0x80000000 after the 65536 modifier is removed.
        /// Example: 0x80000000 + 65536 swaps the rows and then selects the result.
        /// </summary>
        private static int __nZRDeplace(
            WDZoneRepetee wdZoneRepetee
            , int nIndiceWLSource
            , int nIndiceWLDestination
            , int nOperation = 0)
        {
            bool bSelection = false;
            // Bit 65536 is a modifier, not an operation: it must be cleared before the switch,
            // otherwise 65536 or 0x80010000 would fall to the default branch and raise an
            // invalid-parameter error.
            if (Option.bIsTrue(nOperation, 65536))
            {
                bSelection = true;
                // on retire l'indicateur sinon on ne trouve pas l'opération
                Option.SetFalse(ref nOperation, 65536);
            }

            int nNouvelIndiceWL = -1;
            switch (nOperation)
            {
                case 0:
                    nNouvelIndiceWL = wdZoneRepetee.nDeplace(nIndiceWLSource, nIndiceWLDestination);
                    break;
                // The case value int.MinValue is the bit pattern 0x80000000 named in the public
                // documentation, so callers passing that hex constant reach the swap branch;
                // changing it to a positive literal would break them.
                case int.MinValue:
                    nNouvelIndiceWL = wdZoneRepetee.nEchange(nIndiceWLSource, nIndiceWLDestination);
                    break;
                default:
                    Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 4);
                    return -1;
            }
            // on sélectionne et on met en évidence sur demande
            if (bSelection)
            {
                wdZoneRepetee.Positionne(nNouvelIndiceWL, true);
            }
            return nNouvelIndiceWL;
        }
    }
}
