using System;
using System.Collections.Generic;
using System.Text;

namespace GARRIRO.Interne.Util
{
	/// <summary>
	/// Comparaison de chaînes selon un type de comparaison : comparateur de dictionnaire (Equals/GetHashCode),
	/// de tri (Compare) et test de début (bCommencePar).
	/// </summary>
	public class ComparateurChaine : IEqualityComparer<string>, IComparer<string>
	{
		/// <summary>
		/// Types de comparaison. 0 et 4 sont les options du WL passées telles quelles à ChaineCompare
		/// (0 : exacte, SansCasse = 4 : sans tenir compte des majuscules) ; les autres bits sont internes, hors des options WL.
		/// </summary>
		public enum TYPECOMPARAISON : int
		{
			/// <summary>Comparaison exacte (ordinale)</summary>
			TYPE_EXACTE = 0,
			/// <summary>Sans tenir compte des majuscules (option SansCasse du WL)</summary>
			TYPE_INDIFF_MAJUSCULES = 4,
			/// <summary>Sans tenir compte des majuscules ni des accents (recherche saisie par l'utilisateur, opérateurs souples)</summary>
			UTILISATEUR_INSENSIBLECASE_INSENSIBLEACCENT = TYPE_INDIFF_MAJUSCULES | INDIFF_ACCENTS,
			/// <summary>Comme le précédent, en ignorant aussi la ponctuation et les espaces aux extrémités (opérateurs très souples)</summary>
			UTILISATEUR_TRES_SOUPLE = UTILISATEUR_INSENSIBLECASE_INSENSIBLEACCENT | INDIFF_PONCTUATION_ESPACES
		}

		private const int INDIFF_MAJUSCULES = 0x4;
		private const int INDIFF_ACCENTS = 0x10000000;
		private const int INDIFF_PONCTUATION_ESPACES = 0x20000000;

		/// <summary>
		/// Comparateur des noms logiques (fenêtres, champs, collections, ...) : sans tenir compte des majuscules.
		/// </summary>
		public static readonly ComparateurChaine CompareNomLogique = new ComparateurChaine(TYPECOMPARAISON.TYPE_INDIFF_MAJUSCULES);

		private readonly TYPECOMPARAISON m_eType;

		public ComparateurChaine()
			: this(TYPECOMPARAISON.TYPE_EXACTE)
		{
		}

		public ComparateurChaine(TYPECOMPARAISON eType)
		{
			m_eType = eType;
		}

		public bool Equals(string sChaine1, string sChaine2)
		{
			return string.Equals(__sNormalise(sChaine1), __sNormalise(sChaine2), __eComparaison());
		}

		public int GetHashCode(string sChaine)
		{
			if (sChaine == null)
				return 0;
			StringComparer comparateur = (__eComparaison() == StringComparison.OrdinalIgnoreCase) ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
			return comparateur.GetHashCode(__sNormalise(sChaine));
		}

		/// <summary>
		/// Négatif, 0 ou positif selon l'ordre des deux chaînes (null avant toute chaîne).
		/// </summary>
		public int Compare(string sChaine1, string sChaine2)
		{
			return string.Compare(__sNormalise(sChaine1), __sNormalise(sChaine2), __eComparaison());
		}

		/// <summary>
		/// Vrai si sChaine commence par sDebut.
		/// </summary>
		public bool bCommencePar(string sChaine, string sDebut)
		{
			if (sChaine == null || sDebut == null)
				return false;
			return __sNormalise(sChaine).StartsWith(__sNormalise(sDebut), __eComparaison());
		}

		private StringComparison __eComparaison()
		{
			return (((int)m_eType & INDIFF_MAJUSCULES) != 0) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
		}

		/// <summary>
		/// Forme comparée de la chaîne : sans accents et/ou sans ponctuation ni espaces aux extrémités selon le type.
		/// </summary>
		private string __sNormalise(string sChaine)
		{
			if (sChaine == null)
				return null;
			if (((int)m_eType & INDIFF_ACCENTS) != 0)
				sChaine = UtilChaine.SansAccents(sChaine);
			if (((int)m_eType & INDIFF_PONCTUATION_ESPACES) != 0)
			{
				StringBuilder sb = new StringBuilder(sChaine.Length);
				foreach (char c in sChaine)
				{
					if (!char.IsPunctuation(c))
						sb.Append(c);
				}
				sChaine = sb.ToString().Trim();
			}
			return sChaine;
		}
	}
}
