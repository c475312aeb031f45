/*
 * Tests the INI file functions (APIINI) and a few general functions (APIDiversSTD) directly,
 * without starting an application. The constructor deletes the INI file, so each test begins
 * without it. The INI tests then write and read that one file. The other tests check pure
 * functions on WD values: the minimum of mixed numbers, and conversion from bytes to hexadecimal
 * text and back.
 */
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util.DiskFile;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.DiversSTD;
using GARRIRO.Public.WL.INI;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// Fichiers INI sur le stockage isolé et fonctions diverses que les applications appellent.
	/// </summary>
	public class IniTests
	{
		const string INI = "tests_pref.ini";

		public IniTests()
		{
			// Runs before the file check and before any API call in the tests.
			ContexteManager.s_ForceInitStatique();
			// Without this, values written by an earlier test would replace the default that the
			// first test expects.
			if (DiskFile.s_bFichierExiste(INI))
				DiskFile.s_SupprimeFichier(INI);
		}

		[Fact]
		public void INILit_sur_un_fichier_absent_rend_la_valeur_par_defaut()
		{
			Assert.Equal("8", APIINI.GEN_INILit("GENERATION", "NB", "8", INI).GetString());
		}

		[Fact]
		public void INIEcrit_puis_INILit_rend_les_valeurs_et_le_defaut_pour_une_cle_absente()
		{
			APIINI.GEN_INIEcrit("GENERATION", new WDChaine("NB"), new WDEntier(12), INI);
			APIINI.GEN_INIEcrit("GENERATION", new WDChaine("ETENDUS"), new WDEntier(1), INI);
			Assert.Equal("12", APIINI.GEN_INILit("GENERATION", "NB", "8", INI).GetString());
			Assert.Equal("1", APIINI.GEN_INILit("GENERATION", "ETENDUS", "0", INI).GetString());
			Assert.Equal("0", APIINI.GEN_INILit("GENERATION", "AUTRE", "0", INI).GetString());
			// Une valeur sur plusieurs lignes est écrite sur une seule : la clé suivante reste lisible.
			APIINI.GEN_INIEcrit("GENERATION", new WDChaine("NOTE"), new WDChaine("un\r\ndeux\ntrois"), INI);
			APIINI.GEN_INIEcrit("GENERATION", new WDChaine("FIN"), new WDEntier(5), INI);
			// The line breaks are removed, not replaced by spaces, so "un\r\ndeux\ntrois" reads
			// back as "undeuxtrois".
			Assert.Equal("undeuxtrois", APIINI.GEN_INILit("GENERATION", "NOTE", "", INI).GetString());
			Assert.Equal("5", APIINI.GEN_INILit("GENERATION", "FIN", "0", INI).GetString());
		}

		[Fact]
		public void INIEcrit_sans_section_echoue()
		{
			Assert.False(APIINI.GEN_INIEcrit("", new WDChaine("NB"), new WDEntier(12), INI).GetBool());
		}

		[Fact]
		public void Min_rend_la_plus_petite_valeur_et_une_chaine_vide_sans_parametre()
		{
			// A real and integers are compared as numbers: 3.5, 2 and 7 give 2, read back as an
			// integer.
			Assert.Equal(2, APIDiversSTD.GEN_Min(new WDReel(3.5), new WDEntier(2), new WDEntier(7)).GetInt());
			Assert.Equal("", APIDiversSTD.GEN_Min().GetString());
		}

		[Fact]
		public void BufferVersHexa_et_HexaVersBuffer_se_repondent()
		{
			// Each byte becomes two upper-case hex digits, with spaces between bytes: 1, 0x2A,
			// 0xFF gives "01 2A FF".
			string sHexa = APIDiversSTD.GEN_BufferVersHexa(new WDBuffer(new byte[] { 1, 0x2A, 0xFF }), 1, 256).GetString();
			Assert.Equal("01 2A FF", sHexa);
			Assert.Equal(new byte[] { 1, 0x2A, 0xFF }, APIDiversSTD.GEN_HexaVersBuffer(sHexa, 1).GetDonneeBinaire());
		}

		[Fact]
		public void HexaVersBuffer_refuse_une_chaine_de_longueur_impaire()
		{
			// "0A1" has three digits, so one byte would be half made, and the call throws
			// WDException instead of returning a buffer.
			Assert.Throws<WDException>(() => APIDiversSTD.GEN_HexaVersBuffer("0A1", 1));
		}
	}
}
