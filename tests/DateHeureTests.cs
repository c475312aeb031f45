using System;
using GARRIRO.Interne.Util.UtilDateHeure;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.DateHeure;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// Fonctions WL date (038, 046) que les applications appellent.
	/// </summary>
	public class DateHeureTests
	{
		[Fact]
		public void DateDuJour_rend_AAAAMMJJ_du_jour()
		{
			// Compared with the local clock in yyyyMMdd form.
			Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), APIDateHeure.GEN_DateDuJour().GetString());
		}

		[Fact]
		public void DateVersChaine_masque_par_defaut_JJ_MM_AAAA()
		{
			Assert.Equal("15/03/2024", APIDateHeure.GEN_DateVersChaine(new WDChaine("20240315")).GetString());
		}

		[Fact]
		public void DateDifference_compte_les_jours()
		{
			// February 2024 has 29 days, so 28 February to 1 March is 2 days.
			Assert.Equal(2, APIDateHeure.GEN_DateDifference(new WDChaine("20240228"), new WDChaine("20240301")).GetInt());
		}

		[Fact]
		public void Date_invalide_refusee()
		{
			// 30 February does not exist: DateValide returns false, while DateVersChaine throws on
			// the same date.
			Assert.False(APIDateHeure.GEN_DateValide(new WDChaine("20230230")).GetBool());
			Assert.Throws<WDException>(() => APIDateHeure.GEN_DateVersChaine(new WDChaine("20230230")));
		}

		[Fact]
		public void Mois_pose_sur_un_31_ramene_le_jour_au_dernier_du_mois()
		{
			WDDate d = new WDDate("20240131");
			// Setting month 2 on 31 January clamps the day to 29, the last day of February 2024.
			d.SetPropriete(WDObjet.EPROPRIETE.PropMois, new WDEntier(2));
			Assert.Equal("20240229", d.GetString());
			WDDateHeure dh = new WDDateHeure("20240131120000000");
			// Incrementing the month clamps the day the same way and keeps the time of day.
			dh.vOpIncPropriete(WDObjet.EPROPRIETE.PropMois);
			Assert.Equal("20240229120000000", dh.GetString());
		}

		[Fact]
		public void Format_avec_noms_ne_reecrit_pas_leurs_lettres()
		{
			// Letters inside the written names, such as the J of "Jeudi" or "Juin", are not read
			// again as mask codes.
			Assert.Equal("Vendredi 01 Mars 2024", UtilDateHeure.s_WDDateVersChaineFormatee(new WDDate("20240301"), "JJJJ JJ MMMM AAAA"));
			Assert.Equal("Jeudi 06 Juin", UtilDateHeure.s_WDDateVersChaineFormatee(new WDDate("20240606"), "JJJJ JJ MMMM"));
		}
	}
}
