using System;
using System.IO;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Fichier;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// Fonctions WL fichier sur le stockage isolé, appelées comme les applications les appellent.
	/// </summary>
	public class FichierTests
	{
		const string REP = "/tests_fichier";

		public FichierTests()
		{
			// Each test starts from an empty directory: it is removed recursively and then
			// recreated, so files left by other tests cannot change listings.
			if (APIFichier.GEN_FRepertoireExiste(REP).GetBool())
				APIFichier.GEN_FRepSupprime(REP, 1);
			APIFichier.GEN_FRepCree(REP);
		}

		static bool ErreurDetectee()
		{
			// These functions report failures through the execution context rather than by
			// throwing.
			return ContexteExecution.s_GetContexteExecutionCourant().ErreurDetectee;
		}

		[Fact]
		public void SauveTexte_puis_ChargeTexte_rend_le_texte()
		{
			Assert.True(APIFichier.GEN_FSauveTexte(REP + "/1.txt", new WDChaine("titre$sep$contenu")).GetBool());
			Assert.True(APIFichier.GEN_FFichierExiste(REP + "/1.txt").GetBool());
			Assert.Equal("titre$sep$contenu", APIFichier.GEN_FChargeTexte(REP + "/1.txt").GetString());
		}

		[Fact]
		public void Cree_EcritLigne_puis_Ouvre_LitLigne()
		{
			int nId = APIFichier.GEN_FCree(REP + "/v.txt").GetInt();
			// A successful call gives an id of 0 or more; a failed one gives −1.
			Assert.True(nId >= 0);
			APIFichier.GEN_FEcritLigne(nId, new WDChaine("3"));
			APIFichier.GEN_FEcritLigne(nId, new WDChaine("Voiture 1"));
			APIFichier.GEN_FFerme(nId);

			nId = APIFichier.GEN_FOuvre(REP + "/v.txt").GetInt();
			Assert.Equal("3", APIFichier.GEN_FLitLigne(nId).GetString());
			Assert.Equal("Voiture 1", APIFichier.GEN_FLitLigne(nId).GetString());
			Assert.Equal("\u0004", APIFichier.GEN_FLitLigne(nId).GetString());
			APIFichier.GEN_FFerme(nId);
		}

		[Fact]
		public void ListeFichier_rend_les_fichiers_du_masque()
		{
			APIFichier.GEN_FSauveTexte(REP + "/1.txt", new WDChaine("a"));
			APIFichier.GEN_FSauveTexte(REP + "/2.txt", new WDChaine("b"));
			APIFichier.GEN_FSauveTexte(REP + "/pref.ini", new WDChaine("c"));
			// Paths come back in full, separated by CRLF. They are sorted because the listing
			// order is not relied on.
			string[] tab = APIFichier.GEN_FListeFichier(REP + "/*.txt", 2).GetString().Split(new[] { "\r\n" }, StringSplitOptions.None);
			Array.Sort(tab);
			Assert.Equal(new[] { REP + "/1.txt", REP + "/2.txt" }, tab);
		}

		[Fact]
		public void Supprime_enleve_le_fichier()
		{
			APIFichier.GEN_FSauveTexte(REP + "/1.txt", new WDChaine("a"));
			Assert.True(APIFichier.GEN_FSupprime(REP + "/1.txt").GetBool());
			Assert.False(APIFichier.GEN_FFichierExiste(REP + "/1.txt").GetBool());
		}

		[Fact]
		public void Fichier_absent_erreur_sans_creation()
		{
			// Opening a missing file gives −1, sets the error flag and does not create the file.
			Assert.Equal(-1, APIFichier.GEN_FOuvre(REP + "/absent.txt").GetInt());
			Assert.True(ErreurDetectee());
			Assert.False(APIFichier.GEN_FFichierExiste(REP + "/absent.txt").GetBool());

			// Loading a missing file gives an empty string and also sets the error flag.
			Assert.Equal("", APIFichier.GEN_FChargeTexte(REP + "/absent.txt").GetString());
			Assert.True(ErreurDetectee());
			Assert.False(APIFichier.GEN_FSupprime(REP + "/absent.txt").GetBool());
			Assert.True(ErreurDetectee());
		}

		[Fact]
		public void LitLigne_fin_de_ligne_incomplete_en_fin_de_fichier_garde_l_octet()
		{
			// En Unicode (0x1000) la fin de ligne est CR LF sur deux octets chacun : le fichier finit par le seul CR.
			int nId = APIFichier.GEN_FCree(REP + "/l.txt", 0x1000).GetInt();
			// In this mode CR takes two bytes, and no LF follows it.
			APIFichier.GEN_FEcrit(nId, new WDChaine("ab\r"));
			APIFichier.GEN_FFerme(nId);
			nId = APIFichier.GEN_FOuvre(REP + "/l.txt", 3 | 0x1000).GetInt();
			// The lone CR at the end of the file stays in the line instead of being dropped as a
			// partial line ending.
			Assert.Equal("ab\r", APIFichier.GEN_FLitLigne(nId).GetString());
			APIFichier.GEN_FFerme(nId);
		}

		[Fact]
		public void Positionne_en_echec_donne_l_erreur_de_positionnement()
		{
			APIFichier.GEN_FSauveTexte(REP + "/p.txt", new WDChaine("abc"));
			int nId = APIFichier.GEN_FOuvre(REP + "/p.txt").GetInt();
			// Moving to −5 from the start fails. It returns −1 and leaves a non-fatal error whose
			// message names the file.
			Assert.Equal(-1, APIFichier.GEN_FPositionne(nId, -5, 0).GetInt());
			Assert.Equal(String.Format(GARRIRO.MSG.DiskFile.IDS_XFILE_SEEK, REP + "/p.txt"),
				ContexteExecution.s_GetContexteExecutionCourant().ErreurNonFataleEnCours.Message);
			APIFichier.GEN_FFerme(nId);
		}

		[Fact]
		public void RepSupprime_recursif_enleve_le_repertoire()
		{
			APIFichier.GEN_FRepCree(REP + "/mdp/sous");
			APIFichier.GEN_FSauveTexte(REP + "/mdp/1.txt", new WDChaine("a"));
			APIFichier.GEN_FSauveTexte(REP + "/mdp/sous/2.txt", new WDChaine("b"));
			Assert.True(APIFichier.GEN_FRepSupprime(REP + "/mdp", 1).GetBool());
			Assert.False(APIFichier.GEN_FRepertoireExiste(REP + "/mdp").GetBool());
		}

		/// <summary>Un flux qui rend un bloc puis tombe en panne, comme une connexion coupée.</summary>
		class FluxCoupe : MemoryStream
		{
			int m_nLectures;
			/// <summary>
			/// 10000 bytes, so the first Read returns data and the copy has to ask for more.
			/// </summary>
			public FluxCoupe() : base(new byte[10000]) { }
			public override int Read(byte[] buffer, int offset, int count)
			{
				// Every read after the first one fails.
				if (++m_nLectures > 1)
					throw new IOException("connexion coupée");
				return base.Read(buffer, offset, count);
			}
		}

		[Fact]
		public void SauveFichierStream_signale_une_lecture_interrompue()
		{
			// hors du thread UI la copie est asynchrone : l'échec de la deuxième lecture doit remonter
			Assert.Throws<WDException>(() => GARRIRO.Interne.Util.DiskFile.DiskFile.s_SauveFichierStream(REP + "/coupe.bin", new FluxCoupe()));
		}
	}
}
