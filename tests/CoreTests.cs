using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// Règles des valeurs du noyau : conversions, opérateurs, comparaisons souples, extractions, dates et heures.
	/// </summary>
	public class CoreTests
	{
		public CoreTests()
		{
			// Runs before every test, so every value built below starts on an initialized static
			// context.
			ContexteManager.s_ForceInitStatique();
		}

		[Fact]
		public void Operateurs_suivent_le_type_des_operandes()
		{
			// Plus follows the left operand: a string plus an integer concatenates, "12" + 3 gives
			// "123".
			Assert.Equal("123", new WDChaine("12").OpPlus(3).GetString());
			// An integer plus a string also concatenates rather than adding: 12 + "3" gives "123".
			Assert.Equal("123", new WDEntier(12).OpPlus(new WDChaine("3")).GetString());
			// Integer division yields a real: 7 / 2 gives 3.5, not 3.
			Assert.Equal(3.5, new WDEntier(7).OpDiv(2).GetDouble());
			Assert.Equal(1, new WDEntier(7).OpModulo(3).GetInt());
			// The inner sum is evaluated first: 2 + 0.5 = 2.5, then 0.25 + 2.5 = 2.75.
			Assert.Equal(2.75, new WDReel(0.25).OpPlus(new WDEntier(2).OpPlus(0.5)).GetDouble());
			Assert.True(new WDEntier(10).OpEgal(new WDChaine("10")));
			Assert.True(new WDChaine("abc").OpInf("abd"));
			// True compares equal to 1 and is written as "1".
			Assert.True(new WDBooleen(true).OpEgal(1));
			Assert.Equal("1", new WDBooleen(true).GetString());
		}

		[Fact]
		public void Division_par_zero_leve_l_erreur_WL_avec_son_message()
		{
			WDException e = Assert.Throws<WDException>(() => new WDEntier(1).OpDiv(0));
			Assert.Equal(GARRIRO.MSG.Core.IDS_DIVISION_ZERO, e.Message);
			Assert.False(string.IsNullOrEmpty(e.Message));
		}

		[Fact]
		public void Comparaisons_souples_ignorent_casse_accents_et_espaces()
		{
			// Soft equality ignores case and accents but not extra characters; plain OpEgal keeps
			// case.
			Assert.True(new WDChaine("Élève").OpEgalSouple("eleve"));
			Assert.False(new WDChaine("élève").OpEgalSouple("élèves"));
			Assert.False(new WDChaine("élève").OpEgal("Élève"));
			// Very soft equality also drops surrounding spaces and punctuation.
			Assert.True(new WDChaine("  Élève. ").OpEgalTresSouple("eleve"));
			Assert.True(new WDChaine("Été 2024").OpCommenceParSouple("ete"));
			Assert.False(new WDChaine("Été 2024").OpCommenceParSouple("2024"));
			// Soft comparison of two integers is an error, not a false result.
			Assert.Throws<WDException>(() => new WDEntier(1).OpEgalSouple(new WDEntier(1)));
		}

		[Fact]
		public void Extractions_de_chaine()
		{
			WDObjet s = new WDChaine("abcdef");
			// Positions start at 1, so 3 is "c"; a position past the end gives an empty string.
			Assert.Equal("c", s.ExtraitChaine(3).GetString());
			Assert.Equal("cdef", s.ExtraitFinChaine(3).GetString());
			Assert.Equal("", s.ExtraitChaine(9).GetString());
		}

		[Fact]
		public void Dates_durees_et_heures_calculent_et_s_ecrivent()
		{
			// Adding one day to 31 December rolls over to the next year.
			Assert.Equal("20250101", new WDDate("20241231").OpPlus(new WDDuree(1, 0, 0, 0, 0, false)).GetString());
			// 2024 is a leap year: 31 days of January plus 29 of February make 60.
			Assert.Equal(60, ((WDDuree)new WDDate("20240301").OpMoins(new WDDate("20240101"))).Jour);
			WDHeure h = new WDHeure("235959000");
			// Durations are in milliseconds: 23:59:59.000 plus 2000 ms wraps past midnight to
			// 00:00:01.000.
			Assert.Equal("000001000", h.OpPlus(new WDDuree(2000)).GetString());
			// OpPlus returns a new value and leaves h unchanged.
			Assert.Equal(23, h.Heure);
			WDDateHeure dh = new WDDateHeure("20240229123000000");
			Assert.Equal("20240229", dh.PartieDate.GetString());
			// An hour of 25 makes the time invalid.
			Assert.False(new WDHeure("256000000").EstValide());
		}

		[Fact]
		public void Conversion_de_base_lit_tous_les_chiffres()
		{
			// Letters continue the digits: a = 10, so q = 26 in base 36.
			Assert.Equal(26.0, WDConvertisseur.s_ChaineVersDouble("q", 36));
			// "12" in base 3 is 1 × 3 + 2 = 5.
			Assert.Equal(5.0, WDConvertisseur.s_ChaineVersDouble("12", 3));
		}
	}
}
