/*
 * Holds the logic shared by the numeric masks. Subclasses choose whether a sign and decimals are
 * allowed, set the digit limits of each part, and supply the final formatting. Once a sign or
 * decimals are allowed, every key passes the key filter. veCaractereValide then accepts a minus at
 * position 0, a single '.' separator, and digits within the limits. vToValeurInterne reduces the
 * displayed text to digits, one '.' and a leading minus, using "0" when nothing is left.
 * vToValeurAffichee maps '.' back to the display separator. While EnSaisie is set, the display
 * separator is '.', the same as the internal one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public abstract class MasqueSaisieNumeriqueBase : MasqueSaisie_ChiffreUniquement
    {
        protected abstract void _vFormateValeurInterne2ValeurAffichee();

        /// <summary>
        /// During entry the display uses the internal '.', so what is typed and what is stored
        /// agree. Otherwise the current culture's decimal separator is used.
        /// </summary>
        protected string SeparateurDecimalAffichage
        {
            get
            {
                if (EnSaisie)
                    return SeparateurDecimalValeurInterne;

                return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
        }

        protected string SigneNegatif
        {
            get
            {
                return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
            }
        }

        protected string SeparateurMillier
        {
            get
            {
                return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            }
        }

        // Toujours le même sépate dans la valeur interne
        protected string SeparateurDecimalValeurInterne
        {
            get
            {
                // On utilise toujours le séparateur International    
                return ".";
            }
        }


        /// <summary>
        /// When no limit is set (null) this returns int.MaxValue. For a positive digit count N it
        /// returns N nines, so 3 gives 999. A count of zero or less gives -1.
        /// </summary>
        protected long ValMaxPartieEntiere
        {
            get
            {
                // Pas de limitation.
                if (NombreChiffrePartieEntiere == null)
                    return int.MaxValue;

                if (NombreChiffrePartieEntiere.Value > 0)
                    return __nGetValMax(NombreChiffrePartieEntiere.Value);

                return -1;
            }
        }

        protected long ValMaxPartieDecimale
        {
            get
            {
                // Pas de limitation.
                if (NombreChiffrePartieDecimale == null)
                    return int.MaxValue;

                if (NombreChiffrePartieDecimale > 0)
                    return __nGetValMax(NombreChiffrePartieDecimale.Value);

                return -1;
            }
        }

        /// <summary>
        /// Builds a string of nines and converts it, so 4 gives "9999" and then 9999. Zero digits
        /// gives 0.
        /// </summary>
        private long __nGetValMax(int nNombreDigit)
        {
            // C'est la valeur 0, on a qu'un chiffre.
            if (nNombreDigit == 0)
                return 0;

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < nNombreDigit; i++)
            {
                sb.Append("9");
            }

            return Convert.ToInt64(sb.ToString());
        }

        protected bool SigneAutorise
        {
            get;
            set;
        }

        protected bool DecimalAutorise
        {
            get;
            set;
        }

        /// <summary>
        /// A null digit count means the part has no limit. Subclasses set it, for example from the
        /// number of '9' characters in the mask.
        /// </summary>
        protected int? NombreChiffrePartieEntiere
        {
            get;
            set;
        }

        protected int? NombreChiffrePartieDecimale
        {
            get;
            set;
        }

        /// <summary>
        /// Sign and decimals start out disallowed, so until a subclass changes these settings the
        /// mask behaves as digits only.
        /// </summary>
        public MasqueSaisieNumeriqueBase(IUIControlPourMasque champ)
            : base(champ)
        {
            SigneAutorise = false;
            DecimalAutorise = false;
        }

        /// <summary>
        /// When a sign or decimals are allowed, every key is let through here, because the real
        /// check happens per character in veCaractereValide. Otherwise only digit keys pass,
        /// through the base class.
        /// </summary>
        public override bool vbToucheValide(System.Windows.Input.Key eTouche, int nPlatformKeyCode)
        {
            if (SigneAutorise || DecimalAutorise)
                return true;

            return base.vbToucheValide(eTouche, nPlatformKeyCode);
        }

        public override ACTIONSAISIE veCaractereValide(char c, int nPosition)
        {
            // A minus is accepted only at position 0 and only when a sign is allowed. A minus
            // anywhere else falls through to the digit check and is refused.
            if (SigneAutorise && nPosition == 0 && SigneNegatif.CompareTo(c.ToString()) == 0)
                return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;

            // On peut remplacer le séparateur.
            if (DecimalAutorise && nPosition > 0 && SeparateurDecimalValeurInterne == c.ToString())
            {
                // Removes the character at nPosition. The '.' is accepted only if no other '.'
                // remains afterwards, which keeps at most one separator.
                string sTemp = m_UIChamp.ValeurAffichée.Remove(nPosition, 1);

                // C'est valide si on enlève le séparateur est qu'il n'y en a plus.
                if (sTemp.IndexOf(c) == -1)
                    return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;
            }

            // Pas plus de chiffre que demandé.

            string sPartieEntiere;
            string sPartieDecimale;
            bool bNegatif;

            // Splits the current displayed text so the digits already in each part can be counted
            // against the limits.
            _SplitParties(m_UIChamp.ValeurAffichée, SeparateurDecimalAffichage, out sPartieEntiere, out sPartieDecimale, out bNegatif);


            int nPosCep = m_UIChamp.ValeurAffichée.IndexOf(SeparateurDecimalAffichage);

            int nNbreChiffrePartieEntiere;
            int nNbreChiffrePartieDecimale;

            // On est dans la partie entière.

            if (nPosCep == -1 || nPosition < nPosCep)
            {
                if (NombreChiffrePartieEntiere != null)
                {

                    // The integer text includes any minus sign, so the sign is subtracted. With a
                    // limit of 3 and a displayed "-1234", the count is 5 - 1 = 4, which is more
                    // than 3, so input is cancelled and the selection restored.
                    nNbreChiffrePartieEntiere = sPartieEntiere.Length; //pas de +1 avec le if suivant
                    if (bNegatif)
                        nNbreChiffrePartieEntiere--;

                    if (nNbreChiffrePartieEntiere > NombreChiffrePartieEntiere.Value)
                        return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
                }
            }
                // On est dans la partie décimale.
            else
            {
                if (NombreChiffrePartieDecimale != null)
                {
                    // With a limit of 2 and a decimal part of "123", the count is 3, which is more
                    // than 2, so input is cancelled.
                    nNbreChiffrePartieDecimale = sPartieDecimale.Length;

                    if (nNbreChiffrePartieDecimale > NombreChiffrePartieDecimale.Value)
                        return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
                }
            }

            // Anything that passed the limit checks must still be a digit 0-9, which the base
            // class checks.
            return base.veCaractereValide(c, nPosition);
        }

        /// <summary>
        /// Keeps only digits, the first '.' and a minus at index 0, and drops every other
        /// character, such as group separators. A second '.' or a minus after index 0 stops the
        /// scan, so "-12.3.4" becomes "-12.3".
        /// </summary>
        public override void vToValeurInterne()
        {
            StringBuilder sb = new StringBuilder();

            char[] tc = m_UIChamp.ValeurAffichée.ToCharArray();

            bool bSepExist = false;

            for (int i = 0; i < tc.Length; i++)
            {
                char c = tc[i];
                // Valeur num, on ajoute.
                if ('0' <= c && c <= '9')
                {
                    sb.Append(c);
                }
                // Trouver un séparateur présent
                else if (c.ToString() == SeparateurDecimalValeurInterne)
                {
                    if (bSepExist)
                        break;

                    // On convertie les séparateurs locaux en séparateurs internationaux.
                    sb.Append(SeparateurDecimalValeurInterne);
                    bSepExist = true;
                }
                // Trouver un signe - présent.
                else if (c.ToString() == SigneNegatif)
                {
                    // Pas en première position, on stop.
                    if (i != 0)
                        break;

                    // On convertie le signe local - en signe interne -.
                    sb.Append(c);
                }
            }

            string sValeur = sb.ToString();

            // Retourne la valeur par défaut "0"
            m_UIChamp.ValeurInterne = String.IsNullOrEmpty(sValeur) ? "0" : sValeur;
        }


        /// <summary>
        /// When a sign is allowed, the first character is copied unchanged. Each '.' becomes the
        /// display separator, and a minus anywhere else is dropped. For example, "12.5" with a
        /// culture using ',' shows as "12,5" when not editing.
        /// </summary>
        public override void vToValeurAffichee()
        {
            StringBuilder sb = new StringBuilder();

            char[] tc = m_UIChamp.ValeurInterne.ToCharArray();

            bool bConvertir = false;

            for (int i = 0; i < tc.Length; i++)
            {
                if (i == 0 && SigneAutorise)
                {
                    sb.Append(tc[i]);
                    continue;//prochaine boucle
                }

                // On doit remplacer le séparateur.
                if (SeparateurDecimalValeurInterne.CompareTo(tc[i].ToString()) == 0)
                {
                    sb.Append(SeparateurDecimalAffichage);
                    bConvertir = true;
                }
                // On doit retirer le signe -.
                else if (SigneNegatif.CompareTo(tc[i].ToString()) == 0)
                {
                    bConvertir = true;
                }
                else  // Le chiffre est valide, on l'aoute.
                {
                    sb.Append(tc[i]);
                }
            }

            // The displayed text is replaced only when a separator or sign was converted.
            // Otherwise it is left exactly as it was.
            if (bConvertir)
                m_UIChamp.ValeurAffichée = sb.ToString();
        }

        /// <summary>
        /// On entering the field, the raw internal value is shown, for example "1234.5", with no
        /// group separators, so it can be edited directly.
        /// </summary>
        public override void vOnChampEntree()
        {
            m_UIChamp.ValeurAffichée = m_UIChamp.ValeurInterne;
        }

        /// <summary>
        /// Formatting for leaving entry mode is delegated to the subclass.
        /// </summary>
        public override void vForceValeurInterne2ValeurAffichee()
        {
            _vFormateValeurInterne2ValeurAffichee();
        }

        /// <summary>
        /// The value becomes a WDReel when decimals are allowed, and otherwise a WDEntier8.
        /// </summary>
        public override WDObjet vGetValeurObjet(string sValeur)
        {
            if (DecimalAutorise)
                return new WDReel(sValeur);

            return new WDEntier8(sValeur);
        }

        /// <summary>
        /// The integer part is the text before the first separator. Every later piece is rejoined
        /// with SeparateurDecimalAffichage to form the decimal part. The value is negative when the
        /// integer part starts with the negative sign. For example, "-1.2.3" split on "." gives
        /// "-1" (negative) and a decimal part of "2", the display separator, then "3".
        /// </summary>
        protected void _SplitParties(string sSource, string sSeparateur, out string sPartieEntiere, out string sPartieDecimale, out bool bNegatif)
        {
            string[] ts = sSource.Split(new string[] { sSeparateur }, StringSplitOptions.None);

            // Partie entière
            sPartieEntiere = ts[0];

            // Partie décimale
            sPartieDecimale = "";

            // Iest possible qu'il n'y est pas de séparateurs '33'
            if (ts.Length > 1)
            {
                StringBuilder sb = new StringBuilder();

                for (int i = 1; i < ts.Length; i++) // Attention commence à 1
                {
                    // Si on a plus qu'un séparateur, on remet le séparateur.
                    if (i > 1)
                    {
                        sb.Append(SeparateurDecimalAffichage);
                    }

                    sb.Append(ts[i]);
                }

                sPartieDecimale = sb.ToString();
            }

            bNegatif = sPartieEntiere.StartsWith(SigneNegatif);
        }
    }
}
