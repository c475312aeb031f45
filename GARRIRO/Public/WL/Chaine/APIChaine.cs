/*
 * Exposes the WL string functions to generated code as static GEN_ methods that take and return WD
 * value types. Each method converts its WD arguments with GetString or GetDonneeBinaire, delegates
 * the work to UtilChaine, UtilChaineWL, WDConvertisseur or the .NET encoders, and wraps the result
 * in a new WDChaine, WDEntier, WDReel, WDBooleen or WDBuffer. Most calls run inside an
 * AutoNotifieFonctionWL scope tagged with the function's message id. Where a length or range is
 * rejected, the error is reported as non-fatal and a fixed one-character marker string is returned
 * in place of a result.
 */
using GARRIRO.Interne;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.TypeComplexe;
using GARRIRO.Interne.TypeComplexe.Tableau;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.WL.Chaine;
using GARRIRO.Public.Core;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Types;
using System.Text;

namespace GARRIRO.Public.WL.Chaine
{
    public static class APIChaine
    {

        #region Fonctions

        public const int DepuisFin = 1;
        public const int SansCasse = 4;


        public static WDEntier GEN_Taille(WDObjet Chaine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Taille, false))
            {
                return new WDEntier(Chaine.GetString().Length);
            }
        }

        public static WDChaine GEN_Repete(WDObjet Chaine, int NombreRepetition)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Repete, false))
            {
                return new WDChaine(UtilChaine.Repete(Chaine.GetString(), NombreRepetition));
            }
        }

        /// <summary>
        /// With no Filler, the padding character is a space. An empty Filler string gives the '\0'
        /// character, and otherwise only its first character is used.
        /// </summary>
        public static WDChaine GEN_Complete(WDObjet Chaine, int Taille, WDObjet Filler = null)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Complete, false))
            {
                char cFiller = ' ';
                if (Filler != null)
                {
                    string sFiller = Filler.GetString();
                    cFiller = sFiller.Length == 0 ? '\x0000' : sFiller[0];
                }
                return new WDChaine(UtilChaine.CompleterChaine(Chaine.GetString(), Taille, cFiller));
            }
        }

        public static WDReel GEN_Val(WDObjet Chaine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Val, false))
            {
                return new WDReel(WDConvertisseur.s_ChaineVersDouble(Chaine.GetString()));
            }
        }

        public static WDChaine GEN_Gauche(WDObjet Chaine, int Longueur)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Gauche, false))
            {
                // A negative length is reported as non-fatal and does not reach UtilChaine.Milieu.
                if (Longueur < 0)
                {
                    Erreur.NotifieNonFatal(ErreurCore.LONGUEUR_CHAINE_NEGATIVE);
                    return new WDChaine("\u0004");
                }
                try
                {
                    // The left part is taken as a substring from index 0. A WDException from
                    // Milieu is caught, reported as non-fatal, and turned into the marker string.
                    return new WDChaine(UtilChaine.Milieu(Chaine.GetString(), 0, Longueur));
                }
                catch (WDException e)
                {
                    Erreur.NotifieNonFatal(e);
                    return new WDChaine("\u0004");
                }
            }
        }

        /// <summary>
        /// This overload takes no length and removes only trailing spaces. Tabs and other
        /// whitespace are kept.
        /// </summary>
        public static WDChaine GEN_Gauche(WDObjet Chaine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Gauche, false))
            {
                return new WDChaine(Chaine.GetString().TrimEnd(" ".ToCharArray()));
            }
        }

        public static WDChaine GEN_Droite(WDObjet Chaine, int Longueur)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Droite, false))
            {
                if (Longueur < 0)
                {
                    Erreur.NotifieNonFatal(ErreurCore.LONGUEUR_CHAINE_NEGATIVE);
                    return new WDChaine("\u0004");
                }
                // The start is counted back from the end and clamped at 0. For example, "abcdef"
                // with length 2 gives origin 4 and the result "ef"; with length 10 the origin
                // becomes 0.
                int iOrigine = Chaine.GetString().Length - Longueur;
                if (iOrigine < 0)
                {
                    iOrigine = 0;
                }
                try
                {
                    return new WDChaine(UtilChaine.Milieu(Chaine.GetString(), iOrigine, Longueur));
                }
                catch (WDException e)
                {
                    Erreur.NotifieNonFatal(e);
                    return new WDChaine("\u0004");
                }
            }
        }

        /// <summary>
        /// This overload takes no length and removes only leading spaces.
        /// </summary>
        public static WDChaine GEN_Droite(WDObjet Chaine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Droite, false))
            {
                return new WDChaine(Chaine.GetString().TrimStart(" ".ToCharArray()));
            }
        }

        /// <summary>
        /// Debut is 1-based, so Debut - 1 converts it to the index that Milieu receives; for
        /// example, Debut 2 becomes 1.
        /// </summary>
        public static WDChaine GEN_Milieu(WDObjet Chaine, int Debut, int Longueur = int.MaxValue)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Milieu, false))
            {
                // The int.MaxValue default means no length was given, and it is passed to Milieu
                // as -1.
                if (Longueur == int.MaxValue)
                {
                    Longueur = -1;
                }
                try
                {
                    return new WDChaine(UtilChaine.Milieu(Chaine.GetString(), Debut - 1, Longueur));
                }
                catch (WDException e)
                {
                    Erreur.NotifieNonFatal(e);
                    return new WDChaine("\u0004");
                }
            }
        }

        public static WDChaine GEN_UTF8VersChaine(WDObjet Buffer)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.UTF8VersChaine, false))
            {
                // The buffer bytes are re-encoded from UTF-8 to UTF-16 little-endian
                // (Encoding.Unicode), and those bytes are then turned into the string.
                return new WDChaine(WDConvertisseur.s_ByteArrayVersChaine(UnicodeEncoding.Convert(Encoding.UTF8, Encoding.Unicode, Buffer.GetDonneeBinaire())));
            }
        }

        public static WDBuffer GEN_ChaineVersUTF8(WDObjet Chaine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.ChaineVersUTF8, false))
            {
                // This is the reverse path of GEN_UTF8VersChaine: the string's UTF-16 bytes are
                // re-encoded as UTF-8.
                return new WDBuffer(Encoding.Convert(Encoding.Unicode, Encoding.UTF8, WDConvertisseur.s_ChaineVersByteArray(Chaine.GetString())));
            }
        }

        public static WDChaine GEN_CaractUnicode(int Caractere)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.CaractUnicode, false))
            {
                // The code is cast to one UTF-16 char, so the result is always a single code unit.
                return new WDChaine(((char)Caractere).ToString());
            }
        }

        public static WDEntier GEN_Position(WDObjet Origine, WDObjet Cherche, int Position = 0, int Option = 0)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Position, false))
            {
                // Position is converted to the index form used by UtilChaine before the search,
                // and the match index is converted back afterwards. Option is passed through as
                // UtilChaine.OptionPosition flags.
                return new WDEntier(UtilCore.s_nToIndiceWL(UtilChaine.Position(Origine.GetString(), Cherche.GetString(), UtilCore.s_nToIndiceC(Position), (UtilChaine.OptionPosition)Option)));
            }
        }

        public static WDChaine GEN_Remplace(WDObjet Origine, WDObjet Cherche, WDObjet Remplace, int Option = 0)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Remplace, false))
            {
                return new WDChaine(UtilChaine.RemplacerOccurrenceMot(Origine.GetString(), Cherche.GetString(), Remplace.GetString(), (UtilChaine.OptionPosition)Option));
            }
        }

        public static WDChaine GEN_ExtraitChaine(WDObjet Origine, int Rang, WDObjet Separateur = null, int Option = 0)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.ExtraitChaine, false))
            {
                // A one-dimension array of separators is flattened into a string[] of their string
                // values. Any other separator, including a multi-dimension array, goes through
                // GetString.
                if (Separateur != null && Separateur is IWDTableauBase)
                {
                    var wdTableau = Separateur as IWDTableauBase;
                    if (wdTableau.vbIsTableau1Dimension())
                    {
                        string[] tSeparateur = new string[wdTableau.vnGetNbElement()];
                        for (int i = 0; i < tSeparateur.Length; i++)
                        {
                            tSeparateur[i] = wdTableau.vGetElementAt(i).GetString();
                        }
                        return new WDChaine(UtilChaine.ExtraitChaine(Origine.GetString(), UtilCore.s_nToIndiceC(Rang), tSeparateur, (UtilChaine.OptionExtraitChaine)Option));
                    }
                }
                // With no separator given, a tab character is used.
                return new WDChaine(UtilChaine.ExtraitChaine(Origine.GetString(), UtilCore.s_nToIndiceC(Rang), Separateur != null ? Separateur.GetString() : "\x0009", (UtilChaine.OptionExtraitChaine)Option));
            }
        }

        public static WDEntier GEN_ChaineCompare(string Chaine1, string Chaine2, int nOption = 0)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.ChaineCompare, false))
            {
                ComparateurChaine comparateur = new ComparateurChaine((ComparateurChaine.TYPECOMPARAISON)nOption);
                int nRes = comparateur.Compare(Chaine1, Chaine2);
                // The comparer's result is reduced to exactly -1, 0 or 1, whatever its magnitude.
                if (nRes < 0)
                {
                    return new WDEntier(-1);
                }
                else if (nRes > 0)
                {
                    return new WDEntier(1);
                }
                return new WDEntier(0);
            }
        }

        public static WDChaine GEN_SansAccent(WDObjet Origine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.SansAccent, false))
            {
                return new WDChaine(UtilChaine.SansAccents(Origine.GetString()));
            }
        }

        /// <summary>
        /// A null or empty character set returns the string unchanged. Otherwise every character in
        /// the set is stripped from both ends, but not from the middle.
        /// </summary>
        private static string __s_sSansCaractere(string sOrigine, string sCaractere = "")
        {
            if (string.IsNullOrEmpty(sCaractere))
            {
                return sOrigine;
            }
            return sOrigine.Trim(sCaractere.ToCharArray());
        }

        public static WDChaine GEN_SansCaractere(string sOrigine, string sCaractere = "")
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.SansCaractere, false))
            {
                return new WDChaine(__s_sSansCaractere(sOrigine, sCaractere));
            }
        }

        public static WDChaine GEN_SansEspace(string sOrigine, string sCaractere = "")
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.SansEspace, false))
            {
                // The sCaractere argument is not used; only spaces are trimmed, from both ends.
                return new WDChaine(__s_sSansCaractere(sOrigine, " "));
            }
        }

        public static WDChaine GEN_Minuscule(WDObjet Origine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Minuscule, false))
            {
                return new WDChaine(UtilChaine.Minuscule(Origine.GetString()));
            }
        }

        public static WDChaine GEN_Majuscule(WDObjet Origine)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.Majuscule, false))
            {
                return new WDChaine(UtilChaine.Majuscule(Origine.GetString()));
            }
        }

        public static WDEntier GEN_ChaineOccurence(WDObjet Origine, WDObjet AChercher, int Option = 0)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.ChaineOccurrence, false))
            {
                // Searching for an array of values is rejected with a fatal syntax error before
                // any counting takes place.
                if (AChercher != null && AChercher is IWDTableauBase)
                {
                    Erreur.ThrowFatal(ErreurCore.SYNTAXE_NONSUPPORTE);
                    return null;
                }
                return new WDEntier(UtilChaine.ChaineOccurrence(Origine.GetString(), AChercher.GetString(), (UtilChaine.OptionPosition)Option));
            }
        }

        public static WDChaine GEN_ChaineConstruit(string sFormat, params object[] parametres)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.ChaineConstruit, false))
            {
                return new WDChaine(UtilChaineWL.ChaineConstruit(sFormat, parametres));
            }
        }

        public static WDChaine GEN_ChaineFormate(string sChaine, int nOption)
        {
            using (new AutoNotifieFonctionWL(GARRIRO.MSG.WL.ChaineFormate, false))
            {
                // Setting options 0x00020 and 0x00040 together raises a fatal invalid-parameter
                // error, which names parameter 2.
                if (Interne.Util.Option.bIsTrue(nOption, 0x00020) && Interne.Util.Option.bIsTrue(nOption, 0x00040))
                {
                    Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 2);
                }
                return new WDChaine(UtilChaine.sFormate(sChaine, nOption));
            }
        }

        /// <summary>
        /// Removal is a replacement with the empty string under the same position options. Unlike
        /// the wrapped functions, this call opens no AutoNotifieFonctionWL scope.
        /// </summary>
        public static WDChaine GEN_ChaineSupprime(string sChaine, string sChaineSuppr, int nOption = 0)
        {
            return new WDChaine(UtilChaine.RemplacerOccurrenceMot(sChaine, sChaineSuppr, "", (UtilChaine.OptionPosition)nOption));
        }

        /// <summary>
        /// The search is delegated to bContientMot with nOption cast to OptionPosition flags, and
        /// it also runs outside any AutoNotifieFonctionWL scope.
        /// </summary>
        public static WDBooleen GEN_Contient(string sChaine, string sChaineRecherche, int nOption = 0)
        {
            return new WDBooleen(UtilChaine.bContientMot(sChaine, sChaineRecherche, (UtilChaine.OptionPosition)nOption));
        }

        #endregion

    }
}
