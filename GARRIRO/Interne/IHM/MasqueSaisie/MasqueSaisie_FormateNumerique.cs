using System;
using System.Globalization;
using System.Text;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    /// <summary>
    /// Formats numbers from a mask such as "+999 999.99": each '9' is a digit, '+' marks where a
    /// minus sign goes, and other characters are copied as they are.
    /// </summary>
    public class MasqueSaisie_FormateNumerique : MasqueSaisieNumeriqueBase
    {
        private enum RESULTATARRONDI
        {
            eArrondiOK,
            eArrondiOverflow,
            eArrondiFormatInconnu
        }

        private string m_sMasquePartieEntiere = "";
        private string m_sMasquePartieDecimale = "";

        public MasqueSaisie_FormateNumerique(IUIControlPourMasque champ, string sMasque)
            : base(champ)
        {
            bool bByVal;
            // The mask is split on the culture's decimal separator, so it has to be written with
            // that separator.
            _SplitParties(sMasque, SeparateurDecimalAffichage, out m_sMasquePartieEntiere, out m_sMasquePartieDecimale, out bByVal);

            // On remplace les espaces par des espaces insécables ASCII[160].
            m_sMasquePartieEntiere = m_sMasquePartieEntiere.Replace(' ', Convert.ToChar(160));
            SigneAutorise = sMasque.IndexOf('+') >= 0;
            DecimalAutorise = !String.IsNullOrEmpty(m_sMasquePartieDecimale);
            // Digit limits are the number of '9' in each part of the mask.
            NombreChiffrePartieEntiere = UtilChaine.nNbOccurrence(m_sMasquePartieEntiere, '9');
            NombreChiffrePartieDecimale = UtilChaine.nNbOccurrence(m_sMasquePartieDecimale, '9');
        }

        protected override void _vFormateValeurInterne2ValeurAffichee()
        {
            if (String.IsNullOrEmpty(m_UIChamp.ValeurInterne))
                m_UIChamp.ValeurInterne = "0";

            // NE JAMAIS MODIFIER LA SEQUENCE

            // On a saisie un valeur interne plus grande que la limite, on arrondi
            string sValeurInterneTemp;
            RESULTATARRONDI eArrondi = __eGetValeurInterneArrondi(out sValeurInterneTemp);

            // Cas de figure : On a trop de chiffre en partie entière.
            if (eArrondi == RESULTATARRONDI.eArrondiOverflow)
            {
                // On met uniquement la valeur affiché trop grande.
                // Elle, est corrigé au changement de champ.
                m_UIChamp.ValeurAffichée = sValeurInterneTemp;
                return;
            }

            string sValeurEntiere;
            bool bNegatif;

            string sValeurDecimale;
            _SplitParties(sValeurInterneTemp, SeparateurDecimalValeurInterne, out sValeurEntiere, out sValeurDecimale, out bNegatif);

            // On retire le signe négatif.
            if (bNegatif)
            {
                // The sign is handed to the formatter separately, because the mask decides where
                // it goes.
                sValeurEntiere = sValeurEntiere.Substring(1);
            }

            // On formate la partie entière

            string sPartieEntiere;
            sPartieEntiere = __sFormatePartieEntiere(sValeurEntiere, bNegatif);

            // On formate la partie décimale
            string sPartieDecimale;
            sPartieDecimale = __sFormatePartieDecimale(sValeurDecimale, bNegatif);

            // On pose la valeur affichée.
            StringBuilder sb = new StringBuilder(sPartieEntiere);

            // On a des valeurs décimales
            if (!String.IsNullOrEmpty(sPartieDecimale))
            {
                sb.Append(SeparateurDecimalAffichage);
                sb.Append(sPartieDecimale);
            }

            m_UIChamp.ValeurAffichée = sb.ToString();
        }

        /// <summary>
        /// Works right to left so the digits line up with the mask from the units. A group
        /// separator is dropped once the digits run out, so 12 with "999 999" gives "12", not "
        /// 12". Digits beyond the mask's '9' count are dropped.
        /// </summary>
        private string __sFormatePartieEntiere(string sValeur, bool bNegatif)
        {
            StringBuilder sbPartieEntiere = new StringBuilder();
            int index = 0;

            // On met le masque à l'envers.
            char[] tMasqueEntier = m_sMasquePartieEntiere.ToCharArray();

            Array.Reverse(tMasqueEntier);

            // On met la valeur à l'envers.
            char[] tValeurEntiere = sValeur.ToCharArray();

            Array.Reverse(tValeurEntiere);

            for (int i = 0; i < tMasqueEntier.Length; i++)
            {
                switch (tMasqueEntier[i])
                {
                    case '+':
                        if (bNegatif)
                            sbPartieEntiere.Append(SigneNegatif);
                        break;

                    case '9':
                        if (index < tValeurEntiere.Length)
                            sbPartieEntiere.Append(tValeurEntiere[index++]);
                        break;

                    default:
                        if (index < tValeurEntiere.Length ||
                            SeparateurMillier.CompareTo(tMasqueEntier[i].ToString()) != 0)
                            sbPartieEntiere.Append(tMasqueEntier[i]);

                        break;
                }
            }

            // On remet à l'endroit la chaine.
            return UtilChaine.Reverse(sbPartieEntiere.ToString());
        }

        /// <summary>
        /// Works left to right. Missing digits are padded with '0', so "5" with "99" gives "50".
        /// </summary>
        private string __sFormatePartieDecimale(string sValeur, bool bNegatif)
        {
            if (!DecimalAutorise)
                return "";

            StringBuilder sbPartieDecimale = new StringBuilder();

            int index = 0;

            char[] tMasqueEntier = m_sMasquePartieDecimale.ToCharArray();

            char[] tValeurEntiere = sValeur.ToCharArray();

            // Force la sortie de boucle à true.
            bool bStopBoucle = false;

            for (int i = 0; i < tMasqueEntier.Length && !bStopBoucle; i++)
            {
                switch (tMasqueEntier[i])
                {
                    case '+':
                        if (bNegatif)
                            sbPartieDecimale.Append(SigneNegatif);
                        break;

                    case '9':
                        // On a des chiffre pour la partie décimale.
                        if (index < tValeurEntiere.Length)
                            sbPartieDecimale.Append(tValeurEntiere[index++]);
                        // On ajoute des zéros pour plus de sûreté.
                        else
                            sbPartieDecimale.Append("0");
                        break;

                    default:
                        string sCaractereAAjouter = null;
                        _vTraiteCaractereDecimalInvalide( tMasqueEntier[i], out sCaractereAAjouter, out bStopBoucle);
                        if (sCaractereAAjouter != null)
                            sbPartieDecimale.Append(sCaractereAAjouter);

                        break;
                }
            }

            return sbPartieDecimale.ToString();
        }

        /// <summary>
        /// Another separator character is copied through. Any other character puts a single "0" in
        /// its place and ends the decimal part.
        /// </summary>
        protected virtual void _vTraiteCaractereDecimalInvalide(char CaractInvalide, out string sCaractereAAjouter, out bool bStop)
        {
            // On ajoute le séparateur.
            if (CaractInvalide == SeparateurDecimalAffichage[0])
            {
                sCaractereAAjouter = SeparateurDecimalAffichage;
                bStop = false;
            }
            // On ajoute un zéro.
            else
            {
                sCaractereAAjouter = "0";
                bStop = true;
            }
        }

        // Controle que la valeur saisie correspond aux chiffres autorisés dans chaque partie, et arrondi.

        // Arrondi une valeur.
        //  Exemple WD : Ch1 est un champ de saisie de type numérique. Voici la valeur du champ Ch1 :
        //  " 5,679463956 "
        //  L'instruction suivante arrondit cette valeur avec une précision de 4 décimales :
        //  Ch1 = Ch1 [|4]
        //  Ch1 contient donc maintenant " 5,6795 "
        private RESULTATARRONDI __eGetValeurInterneArrondi(out string sOutValeur)
        {
            string sPartieEntiere;
            string sPartieDecimale;
            bool bNegatif;

            _SplitParties(m_UIChamp.ValeurInterne, SeparateurDecimalValeurInterne, out sPartieEntiere, out sPartieDecimale, out bNegatif);

            int nPartieEntiere = 0;

            // int.TryParse limits the integer part to 32 bits; a longer one is returned as it is,
            // marked as unknown format. The decimal digits are read as a decimal, so a computed
            // value such as a third keeps all its digits for the rounding below.
            if (!int.TryParse(sPartieEntiere, out nPartieEntiere))
            {
                sOutValeur = m_UIChamp.ValeurInterne;
                return RESULTATARRONDI.eArrondiFormatInconnu;
            }

            decimal nPartieDecimale = 0;
            if (!String.IsNullOrEmpty(sPartieDecimale) && !decimal.TryParse(sPartieDecimale, NumberStyles.Integer, CultureInfo.CurrentCulture, out nPartieDecimale))
            {
                sOutValeur = m_UIChamp.ValeurInterne;
                return RESULTATARRONDI.eArrondiFormatInconnu;
            }

            decimal dPartieDecimale = 0;

            if (!String.IsNullOrEmpty(sPartieDecimale))
            {
                int nPuissance = sPartieDecimale.Length;
                // For example, "0345" has length 4, so it gives 345 / 10^4 = 0.0345. The length
                // keeps the leading zeros.
                dPartieDecimale = (decimal)nPartieDecimale / (decimal)Math.Pow(10, nPuissance);

                // On tronque les valeur en trops
                if (nPuissance > NombreChiffrePartieDecimale)
                {
                    if (NombreChiffrePartieDecimale != null)
                        dPartieDecimale = Math.Round(dPartieDecimale, NombreChiffrePartieDecimale.Value);
                }
            }

            // Ex : +60.34
            decimal dValeurTemp = ((decimal)nPartieEntiere) + (decimal)((bNegatif ? -1 : 1)) * dPartieDecimale;

            // Trop de chiffre en partie entière. On ne peut rien faire.
            if (Math.Abs(Decimal.Truncate(dValeurTemp)) > ValMaxPartieEntiere)
            {
                StringBuilder sb = new StringBuilder();

                int i = 0;

                // With no digit limit, 5 '+' are shown.
                for (int n = (NombreChiffrePartieEntiere != null ? NombreChiffrePartieEntiere.Value : 5); i < n; i++)
                {
                    sb.Append('+');
                }

                sOutValeur = sb.ToString();

                return RESULTATARRONDI.eArrondiOverflow;
            }

            sOutValeur = WDConvertisseur.s_DecimalVersChaine(dValeurTemp);
            return RESULTATARRONDI.eArrondiOK;
        }
    }
}
