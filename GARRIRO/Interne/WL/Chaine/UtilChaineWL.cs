/*
 * Builds a string from a pattern by replacing each %N marker with the N-th argument, counting from
 * 1, and turning %% into a single percent sign. Before the scan, a lone one-dimension WDTableau
 * argument or a lone WDSerie argument is expanded so that its elements become the numbered
 * arguments. The pattern is then walked marker by marker, and the literal text between markers is
 * copied unchanged.
 */
using System;
using System.Text;
using GARRIRO.Interne.TypeComplexe.Tableau;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.WL.Chaine
{
    public static class UtilChaineWL
    {
        /// <summary>
        /// Example: pattern "a%1b%%c%" with argument "X" gives "aXb%c%". A marker whose number is 0
        /// or past the argument count is dropped, and a percent sign followed by neither digits nor
        /// another percent sign is kept as text.
        /// </summary>
        public static String ChaineConstruit(String sPattern, params Object[] parametres)
        {
            StringBuilder result = new StringBuilder(sPattern.Length);

            // A null argument list becomes an empty array, so every numbered marker then falls
            // outside the range and is removed.
            if (parametres == null)
            {
                parametres = new string[0];
            }
            else if (parametres.Length == 1)
            {
                if (parametres[0] is WDTableau)
                {
                    var wdTableau = parametres[0] as WDTableau;
                    // Arrays with more than one dimension are not expanded and stay as the single
                    // argument.
                    if (wdTableau.vGetNbDimension() == 1)
                    {
                        int iTaille = wdTableau.vnGetNbElement();
                        parametres = new object[iTaille];
                        for (var i = 0; i < iTaille; i++)
                        {
                            parametres[i] = wdTableau.GetTabValeur()[i];
                        }
                    }
                }
                else if (parametres[0] is WDSerie)
                {
                    var wdSerie = parametres[0] as WDSerie;
                    int iTaille = wdSerie.vnGetNbElement();
                    parametres = new object[iTaille];
                    for(var i = 0; i < iTaille; i++)
                    {
                        parametres[i] = wdSerie.GetTabValeurs()[i];
                    }
                }
            }
            // currentPosition marks where the next run of literal pattern text starts, and j ends
            // up just past whatever follows the '%'.
            int currentPosition = 0;
            int index = sPattern.IndexOf('%');

            while (index != -1)
            {
                var numberStr = "";
                int j = index + 1;

                while (j < sPattern.Length && Char.IsDigit(sPattern[j]))
                {
                    numberStr += sPattern[j];
                    j++;
                }

                result.Append(sPattern.Substring(currentPosition, index - currentPosition));

                if (!String.IsNullOrEmpty(numberStr))
                {
                    int paramIndex = Int32.Parse(numberStr);
                    if (paramIndex > 0 && paramIndex <= parametres.Length)
                    {
                        // When the referenced argument is null, each non-null argument after it is
                        // appended and the method returns at once, so the rest of the pattern is
                        // not output.
                        if (parametres[paramIndex - 1] == null)
                        {
                            for (var i = paramIndex; i < parametres.Length; i++)
                            {
                                if (parametres[i] != null)
                                {
                                    result.Append(parametres[i].ToString());
                                }
                            }
                            return result.ToString();
                        }
                        else
                        {
                            result.Append(parametres[paramIndex - 1].ToString());
                        }
                    }
                    currentPosition = j;
                }
                else if (j < sPattern.Length && sPattern[j] == '%')
                {
                    result.Append('%');
                    j++;
                    currentPosition = j;
                }
                else
                {
                    // Setting the position to the '%' itself means the next Substring copies the
                    // lone percent sign as ordinary text.
                    currentPosition = j - 1;
                }

                index = sPattern.IndexOf('%', j);
            }

            result.Append(sPattern.Substring(currentPosition));

            return result.ToString();
        }
    }
}
