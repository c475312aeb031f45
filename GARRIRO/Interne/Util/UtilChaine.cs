using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace GARRIRO.Interne.Util
{
	/// <summary>
	/// Utilitaires sur les chaînes (indices à partir de 0).
	/// </summary>
	public static class UtilChaine
	{
		/// <summary>
		/// Retour chariot (CR LF) écrit et cherché dans un fichier ANSI.
		/// </summary>
		public static readonly byte[] RC_ANSI = { 0x0D, 0x0A };

		/// <summary>
		/// Retour chariot (CR LF) écrit et cherché dans un fichier Unicode (UTF-16LE, comme WDConvertisseur.s_ChaineVersByteArray).
		/// </summary>
		public static readonly byte[] RC_UNICODE = { 0x0D, 0x00, 0x0A, 0x00 };

		/// <summary>
		/// Options de recherche ; les valeurs sont celles des options du WL (APIChaine : DepuisFin = 1, SansCasse = 4).
		/// </summary>
		[Flags]
		public enum OptionPosition
		{
			None = 0,
			/// <summary>Recherche depuis la fin (Position)</summary>
			FromEnd = 1,
			/// <summary>Sans tenir compte des majuscules</summary>
			CaseInsensitive = 4
		}

		/// <summary>
		/// Options d'extraction ; les valeurs sont celles des options du WL (APIChaine : DepuisFin = 1).
		/// </summary>
		[Flags]
		public enum OptionExtraitChaine
		{
			None = 0,
			/// <summary>Le rang est compté depuis la fin</summary>
			FromEnd = 1
		}

		/// <summary>
		/// Valeur renvoyée par ExtraitChaine quand le rang n'existe pas (EOT).
		/// </summary>
		private const string EOT = "\u0004";

		/// <summary>
		/// Partie de la chaîne qui commence à nDebut (à partir de 0) et fait nLongueur caractères (-1 : jusqu'à la fin).<br/>
		/// Ne lève jamais d'exception : la partie est ramenée à la chaîne (début négatif lu comme 0, chaîne vide au-delà de la fin).
		/// </summary>
		public static string Milieu(string sChaine, int nDebut, int nLongueur)
		{
			if (sChaine == null)
				return "";
			if (nDebut < 0)
				nDebut = 0;
			if (nDebut >= sChaine.Length)
				return "";
			int nReste = sChaine.Length - nDebut;
			if (nLongueur < 0 || nLongueur > nReste)
				nLongueur = nReste;
			return sChaine.Substring(nDebut, nLongueur);
		}

		/// <summary>
		/// Remplit nNombre cases du tableau à partir de nDebut avec le caractère (-1 : jusqu'à la fin du tableau).
		/// </summary>
		public static void Fill(char[] tab, char c, int nDebut, int nNombre)
		{
			int nFin = (nNombre < 0) ? tab.Length : Math.Min(tab.Length, nDebut + nNombre);
			for (int i = nDebut; i < nFin; i++)
				tab[i] = c;
		}

		/// <summary>
		/// Chaîne à l'envers.
		/// </summary>
		public static string Reverse(string sChaine)
		{
			char[] tab = sChaine.ToCharArray();
			Array.Reverse(tab);
			return new string(tab);
		}

		/// <summary>
		/// Remplace toutes les correspondances de l'expression régulière sRegex.
		/// </summary>
		public static string ReplaceAll(string sChaine, string sRegex, string sRemplacement)
		{
			return Regex.Replace(sChaine, sRegex, sRemplacement);
		}

		/// <summary>
		/// Remplace chaque caractère de tabCaracteres par sRemplacement.
		/// </summary>
		public static string Replace(string sChaine, char[] tabCaracteres, string sRemplacement)
		{
			StringBuilder sb = new StringBuilder(sChaine.Length);
			foreach (char c in sChaine)
			{
				if (Array.IndexOf(tabCaracteres, c) >= 0)
					sb.Append(sRemplacement);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Complète la chaîne à droite avec cRemplissage, ou la tronque, pour qu'elle fasse nTaille caractères.
		/// </summary>
		public static string CompleterChaine(string sChaine, int nTaille, char cRemplissage)
		{
			if (nTaille <= 0)
				return "";
			if (sChaine.Length >= nTaille)
				return sChaine.Substring(0, nTaille);
			return sChaine.PadRight(nTaille, cRemplissage);
		}

		/// <summary>
		/// Vrai si la chaîne n'est pas vide et ne contient que des chiffres de 0 à 9.
		/// </summary>
		public static bool ChaineComposeeDeChiffres(string sChaine)
		{
			if (string.IsNullOrEmpty(sChaine))
				return false;
			foreach (char c in sChaine)
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}

		/// <summary>
		/// Chaîne sans ses accents ("Élève" donne "Eleve") : les signes diacritiques sont retirés, la lettre reste.
		/// </summary>
		public static string SansAccents(string sChaine)
		{
			if (string.IsNullOrEmpty(sChaine))
				return sChaine;
			string sDecomposee = sChaine.Normalize(NormalizationForm.FormD);
			StringBuilder sb = new StringBuilder(sDecomposee.Length);
			foreach (char c in sDecomposee)
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
					sb.Append(c);
			}
			return sb.ToString().Normalize(NormalizationForm.FormC);
		}

		/// <summary>
		/// Caractère sans son accent ('é' donne 'e').
		/// </summary>
		public static char SansAccent(char c)
		{
			string s = SansAccents(c.ToString());
			return (s.Length == 1) ? s[0] : c;
		}

		public static string Majuscule(string sChaine)
		{
			return sChaine.ToUpper();
		}

		public static string Minuscule(string sChaine)
		{
			return sChaine.ToLower();
		}

		/// <summary>
		/// La chaîne répétée nNombre fois (chaîne vide pour 0 ou moins).
		/// </summary>
		public static string Repete(string sChaine, int nNombre)
		{
			if (nNombre <= 0 || string.IsNullOrEmpty(sChaine))
				return "";
			StringBuilder sb = new StringBuilder(sChaine.Length * nNombre);
			for (int i = 0; i < nNombre; i++)
				sb.Append(sChaine);
			return sb.ToString();
		}

		/// <summary>
		/// Position (à partir de 0) de sRecherche dans sChaine, -1 si absente.<br/>
		/// nDebut négatif : depuis le début (ou depuis la fin avec FromEnd). Avec FromEnd, la recherche remonte
		/// depuis nDebut : l'occurrence trouvée commence au plus à nDebut.
		/// </summary>
		public static int Position(string sChaine, string sRecherche, int nDebut, OptionPosition eOption)
		{
			StringComparison eComparaison = __s_eComparaison(eOption);
			if ((eOption & OptionPosition.FromEnd) != 0)
			{
				int nDernier = sChaine.Length - sRecherche.Length;
				if (nDebut >= 0 && nDebut < nDernier)
					nDernier = nDebut;
				for (int i = nDernier; i >= 0; i--)
				{
					if (string.Compare(sChaine, i, sRecherche, 0, sRecherche.Length, eComparaison) == 0)
						return i;
				}
				return -1;
			}
			if (nDebut < 0)
				nDebut = 0;
			if (nDebut > sChaine.Length)
				return -1;
			return sChaine.IndexOf(sRecherche, nDebut, eComparaison);
		}

		/// <summary>
		/// Remplace toutes les occurrences de sRecherche par sRemplacement (CaseInsensitive : sans tenir compte des majuscules).
		/// </summary>
		public static string RemplacerOccurrenceMot(string sChaine, string sRecherche, string sRemplacement, OptionPosition eOption)
		{
			if (string.IsNullOrEmpty(sRecherche))
				return sChaine;
			StringComparison eComparaison = __s_eComparaison(eOption);
			StringBuilder sb = new StringBuilder(sChaine.Length);
			int nDebut = 0;
			int nPosition;
			while ((nPosition = sChaine.IndexOf(sRecherche, nDebut, eComparaison)) >= 0)
			{
				sb.Append(sChaine, nDebut, nPosition - nDebut);
				sb.Append(sRemplacement);
				nDebut = nPosition + sRecherche.Length;
			}
			sb.Append(sChaine, nDebut, sChaine.Length - nDebut);
			return sb.ToString();
		}

		/// <summary>
		/// Nombre d'occurrences (sans chevauchement) de sRecherche dans sChaine ; 0 pour une recherche vide.
		/// </summary>
		public static int ChaineOccurrence(string sChaine, string sRecherche, OptionPosition eOption)
		{
			if (string.IsNullOrEmpty(sRecherche))
				return 0;
			StringComparison eComparaison = __s_eComparaison(eOption);
			int nNombre = 0;
			int nPosition = 0;
			while ((nPosition = sChaine.IndexOf(sRecherche, nPosition, eComparaison)) >= 0)
			{
				nNombre++;
				nPosition += sRecherche.Length;
			}
			return nNombre;
		}

		/// <summary>
		/// Nombre d'occurrences du caractère dans la chaîne.
		/// </summary>
		public static int nNbOccurrence(string sChaine, char c)
		{
			int nNombre = 0;
			foreach (char cChaine in sChaine)
			{
				if (cChaine == c)
					nNombre++;
			}
			return nNombre;
		}

		/// <summary>
		/// Vrai si sChaine contient sRecherche.
		/// </summary>
		public static bool bContientMot(string sChaine, string sRecherche, OptionPosition eOption)
		{
			return sChaine.IndexOf(sRecherche, __s_eComparaison(eOption)) >= 0;
		}

		/// <summary>
		/// nRang-ième partie (à partir de 0) de la chaîne découpée par le séparateur ; EOT ("\u0004") si ce rang n'existe pas.
		/// </summary>
		public static string ExtraitChaine(string sChaine, int nRang, string sSeparateur, OptionExtraitChaine eOption)
		{
			return ExtraitChaine(sChaine, nRang, new string[] { sSeparateur }, eOption);
		}

		/// <summary>
		/// Comme ExtraitChaine avec un séparateur, la chaîne étant découpée sur chacun des séparateurs.
		/// </summary>
		public static string ExtraitChaine(string sChaine, int nRang, string[] tabSeparateurs, OptionExtraitChaine eOption)
		{
			// Empty separators are dropped; with none left the whole string is the only part.
			string[] tabParties;
			string[] tabNonVides = Array.FindAll(tabSeparateurs, s => !string.IsNullOrEmpty(s));
			if (tabNonVides.Length == 0)
				tabParties = new string[] { sChaine };
			else
				tabParties = sChaine.Split(tabNonVides, StringSplitOptions.None);

			if ((eOption & OptionExtraitChaine.FromEnd) != 0)
				nRang = tabParties.Length - 1 - nRang;
			if (nRang < 0 || nRang >= tabParties.Length)
				return EOT;
			return tabParties[nRang];
		}

		/// <summary>
		/// Formate la chaîne selon les options de ChaineFormate : 0x20 en majuscules, 0x40 en minuscules
		/// (les deux ensemble sont refusés par l'appelant). Les autres options sont sans effet.
		/// </summary>
		public static string sFormate(string sChaine, int nOption)
		{
			if (Option.bIsTrue(nOption, 0x00020))
				return Majuscule(sChaine);
			if (Option.bIsTrue(nOption, 0x00040))
				return Minuscule(sChaine);
			return sChaine;
		}

		/// <summary>
		/// Libellé affiché d'un champ : le '&amp;' qui marque la lettre d'accès clavier est retiré, "&amp;&amp;" donne "&amp;".
		/// </summary>
		public static string s_FormatePropLibelle(string sLibelle)
		{
			if (sLibelle == null)
				return null;
			StringBuilder sb = new StringBuilder(sLibelle.Length);
			for (int i = 0; i < sLibelle.Length; i++)
			{
				if (sLibelle[i] == '&')
				{
					if (i + 1 < sLibelle.Length && sLibelle[i + 1] == '&')
					{
						sb.Append('&');
						i++;
					}
					continue;
				}
				sb.Append(sLibelle[i]);
			}
			return sb.ToString();
		}

		private static StringComparison __s_eComparaison(OptionPosition eOption)
		{
			return ((eOption & OptionPosition.CaseInsensitive) != 0) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
		}
	}
}
