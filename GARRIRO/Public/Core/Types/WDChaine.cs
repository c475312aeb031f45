/*
 * String value that keeps one string and converts it to and from other scalar types through
 * WDConvertisseur, writing booleans as "1" and "0". Its static helpers compare text ordinally. The
 * relaxed forms instead use a new ComparateurChaine that ignores case and accents, or, for the
 * very relaxed forms, also edge punctuation and spaces. Serialization writes the base state and
 * then the string, and reads back in that order.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using System;
using System.Collections.Generic;

namespace GARRIRO.Public.Core.Types
{

	public class WDChaine : WDTypeSimple
	{
		// Instance

		private string m_sChaine;

		// Constructeur

		public WDChaine()
		{
			// Starts as an empty string, so conversions called before any SetValeur see "" rather
			// than null.
			m_sChaine = "";
		}

		public WDChaine(int nEntier)
		{
			m_sChaine = "";
			SetValeur(nEntier);
		}

		public WDChaine(long lLong)
		{
			m_sChaine = "";
			SetValeur(lLong);
		}

		/// <summary>
		/// The argument is stored as given, so a null here leaves m_sChaine null.
		/// </summary>
		public WDChaine(string sChaine)
		{
			m_sChaine = sChaine;
		}

		public WDChaine(double dDouble)
		{
			m_sChaine = "";
			SetValeur(dDouble);
		}

		public WDChaine(bool bBooleen)
		{
			m_sChaine = "";
			SetValeur(bBooleen);
		}

		public WDChaine(WDObjet obj)
		{
			m_sChaine = "";
			SetValeur(obj);
		}

		public override WDObjet Valeur
		{
			set
			{
				m_sChaine = (value.GetValeur()).GetString();
			}
		}

		public override void SetValeur(int nEntier)
		{
			m_sChaine = Convert.ToString(nEntier);
		}

		public override void SetValeur(double dDouble)
		{
			m_sChaine = WDConvertisseur.s_DoubleVersChaine(dDouble);
		}

		public override void SetValeur(long lLong)
		{
			m_sChaine = Convert.ToString(lLong);
		}

		public override void SetValeur(bool bBooleen)
		{
			if (bBooleen)
				m_sChaine = "1";
			else
				m_sChaine = "0";
		}

		public override void RazVariable()
		{
			m_sChaine = "";
		}

		public override void Release()
		{
			// Unlike RazVariable, which resets to "", this leaves null, so GetString afterwards
			// returns null.
			m_sChaine = null;
		}

		public override string GetNomType()
		{
			return MSG.Core.IDS_WLT_DSTRAW;
		}

		public override WLTYPE GetTypeVar()
		{
			return WLTYPE.WLT_DSTR;
		}

		public override string GetString()
		{
			return m_sChaine;
		}

		public override int GetInt()
		{
			return WDConvertisseur.s_ChaineVersEntier(m_sChaine);
		}

		public override long GetLong()
		{
			return WDConvertisseur.s_ChaineVersLong(m_sChaine);
		}

		public override double GetDouble()
		{
			return WDConvertisseur.s_ChaineVersDouble(m_sChaine);
		}

		public override bool GetBool()
		{
			return WDConvertisseur.s_ChaineVersBooleen(m_sChaine);
		}

		public override decimal GetMonetaire()
		{
			return WDConvertisseur.s_ChaineVersDecimal(m_sChaine);
		}

		public override long GetDuree()
		{
			String sChaineDuree = GetString();
			int nNbCar = sChaineDuree.Length;
			// A single leading minus is not counted: "-0123" counts as 4 characters, so a sign
			// cannot help a short duration text pass the length check.
			if (sChaineDuree.IndexOf('-') == 0)
				nNbCar--;
			// Text shorter than the millisecond format length minus one is rejected as an invalid
			// string-to-duration conversion before any parsing.
			if (nNbCar < FORMAT_DUREE_MILLIEME.Length - 1)
			{
				Erreur.ThrowFatal(ErreurCore.CONVERSION_INVALIDE, MSG.Core.IDS_WLT_DSTRAW, MSG.Core.IDS_WLT_DUREE);
				return 0;
			}
			// Parses with FORMAT_DUREE_MILLIEME and returns the resulting duration's GetLong
			// value.
			return WDConvertisseur.s_ChaineVersWDDuree(m_sChaine, FORMAT_DUREE_MILLIEME).GetLong();
		}

		public override string GetDate()
		{
			// Returned unchanged; no date validation happens here.
			return GetString();
		}

		public override string GetHeure()
		{
			return GetString();
		}

		public override string GetDateHeure()
		{
			return GetString();
		}

		public override byte[] GetDonneeBinaire()
		{
			return WDConvertisseur.s_ChaineVersByteArray(m_sChaine);
		}




		// Méthodes statiques

		public static int s_nCompare(string sValeur1, string sValeur2)
		{
			// Ordinal comparison orders by UTF-16 code units, so "B" sorts before "a"; only the
			// sign of the result is meaningful.
			return string.Compare(sValeur1, sValeur2, StringComparison.Ordinal);
		}

		/// <summary>
		/// Comparaison souple ('~=') : sans tenir compte des majuscules ni des accents.
		/// </summary>
		public static int s_nCompareSouple(string sValeur1, string sValeur2)
		{
			return new Interne.Util.ComparateurChaine(Interne.Util.ComparateurChaine.TYPECOMPARAISON.UTILISATEUR_INSENSIBLECASE_INSENSIBLEACCENT).Compare(sValeur1, sValeur2);
		}

		/// <summary>
		/// Comparaison très souple ('~~') : comme la souple, en ignorant aussi la ponctuation et les espaces aux extrémités.
		/// </summary>
		public static int s_nCompareTresSouple(string sValeur1, string sValeur2)
		{
			return new Interne.Util.ComparateurChaine(Interne.Util.ComparateurChaine.TYPECOMPARAISON.UTILISATEUR_TRES_SOUPLE).Compare(sValeur1, sValeur2);
		}

		public static bool s_bCommencePar(string sValeur1, string sValeur2)
		{
			// The test is ordinal and case-sensitive, and an empty prefix always matches.
			return sValeur1.StartsWith(sValeur2, StringComparison.Ordinal);
		}

		/// <summary>
		/// Commence par, souple ('=~.') : sans tenir compte des majuscules ni des accents.
		/// </summary>
		public static bool s_bCommenceParSouple(string sValeur1, string sValeur2)
		{
			return new Interne.Util.ComparateurChaine(Interne.Util.ComparateurChaine.TYPECOMPARAISON.UTILISATEUR_INSENSIBLECASE_INSENSIBLEACCENT).bCommencePar(sValeur1, sValeur2);
		}

		/// <summary>
		/// Commence par, très souple ('=~~.') : comme le souple, en ignorant aussi la ponctuation et les espaces aux extrémités.
		/// </summary>
		public static bool s_bCommenceParTresSouple(string sValeur1, string sValeur2)
		{
			return new Interne.Util.ComparateurChaine(Interne.Util.ComparateurChaine.TYPECOMPARAISON.UTILISATEUR_TRES_SOUPLE).bCommencePar(sValeur1, sValeur2);
		}





		protected override void _vSerialise(Queue<object> file)
		{
			base._vSerialise(file);
			file.Enqueue(m_sChaine);
		}

		protected override void _vDeserialise(Queue<object> file)
		{
			base._vDeserialise(file);
			m_sChaine = (string)file.Dequeue();
		}

		/// <summary>
		/// Shared empty string value, created once with the type.
		/// </summary>
		public static readonly WDChaine ChaineVide = new WDChaine("");

//Fin de classe
	}

}
