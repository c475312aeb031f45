/*
 * Drives the password vault application through Host as a user would, and checks both what it
 * shows and the files it leaves in isolated storage. The constructor deletes the storage files and
 * then starts the application, so each test begins on the login screen with an empty base. __Ecran
 * turns the text lines from Host.Screen into elements with a position and size. The other helpers
 * find a field or icon among them and tap its centre. The tests cover the general password, which
 * is stored as a PBKDF2 hash, the entries, and the generation preferences.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GARRIRO.Interne.Util.DiskFile;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// L'application de coffre de mots de passe lancée comme le fait le lanceur (bin/MotDePasse/MotDePasse.dll), puis
	/// utilisée au doigt et au clavier. La base est dans le stockage isolé : /mdp_general.txt, /pref.ini et /mdp/n.txt.
	/// </summary>
	[Collection("Telephone")]
	public class MotDePasseTests : IDisposable
	{
		// CodeBase : le dossier de sortie des tests, même quand le lanceur des tests en a fait une copie
		static readonly string s_sAppli = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MotDePasseTests).Assembly.CodeBase).LocalPath), "MotDePasse", "MotDePasse.dll");

		/// <summary>
		/// REP_MDP holds one text file per entry, numbered from 1.
		/// </summary>
		const string FICHIER_MDP = "/mdp_general.txt", FICHIER_PREF = "/pref.ini", REP_MDP = "/mdp";
		/// <summary>
		/// 62 letters and digits, the only characters a default generated password uses.
		/// </summary>
		const string ALPHABET = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
		/// <summary>
		/// 28 characters which, added to ALPHABET, make the 90 characters allowed once extended
		/// characters are turned on.
		/// </summary>
		const string SPECIAUX = "&#{([-|_\\@)]+=}$£*%!:/;.,?<>";
		/// <summary>
		/// The checkbox's text; tapping it toggles the option.
		/// </summary>
		const string ETENDUS = "Utiliser les caractères étendus pour la génération des mots de passe";

		public MotDePasseTests()
		{
			// une base vide : ni mot de passe général, ni entrée, ni préférences
			if (DiskFile.s_bRepertoireExiste(REP_MDP))
				DiskFile.s_SupprimeRepertoire(REP_MDP, true);
			foreach (string s in new[] { FICHIER_MDP, FICHIER_PREF })
				if (DiskFile.s_bFichierExiste(s))
					DiskFile.s_SupprimeFichier(s);
			// The directory is deleted recursively before the start, so the application never sees
			// entries from an earlier test.
			Host.Start(s_sAppli);
		}

		public void Dispose()
		{
			// Only the application is stopped; the next constructor removes the files that are
			// left.
			Host.Quit();
		}

		/// <summary>Une ligne de l'écran : type, position, taille, texte (ou source d'image).</summary>
		class Element
		{
			public string Type, Texte;
			public double X, Y, L, H;
		}

		/// <summary>
		/// For a line such as `TextBlock 10,20 100x30 "Nom : "`, this gives Type TextBlock, X 10, Y
		/// 20, L 100, H 30 and Texte "Nom : ". A line is skipped unless its second word has a comma
		/// and its third an "x". Without quotes, the fourth word (an image source) becomes the
		/// text. The invariant culture keeps the parsing of decimal points the same in any locale.
		/// </summary>
		static List<Element> __Ecran()
		{
			List<Element> liste = new List<Element>();
			foreach (string ligne in Host.Screen())
			{
				string[] m = ligne.Trim().Split(' ');
				if (m.Length < 3 || !m[1].Contains(",") || !m[2].Contains("x"))
					continue;
				string[] xy = m[1].Split(','), lh = m[2].Split('x');
				int n = ligne.IndexOf('"');
				liste.Add(new Element
				{
					Type = m[0],
					X = double.Parse(xy[0], CultureInfo.InvariantCulture), Y = double.Parse(xy[1], CultureInfo.InvariantCulture),
					L = double.Parse(lh[0], CultureInfo.InvariantCulture), H = double.Parse(lh[1], CultureInfo.InvariantCulture),
					Texte = n >= 0 ? ligne.Substring(n + 1, ligne.LastIndexOf('"') - n - 1) : (m.Length > 3 ? m[3] : "")
				});
			}
			return liste;
		}

		static void __Touche(Element e)
		{
			// Taps the centre of the element's box.
			Host.Tap(e.X + e.L / 2, e.Y + e.H / 2);
		}

		/// <summary>La zone de saisie qui suit le libellé donné (la première de l'écran pour null).</summary>
		static Element __Saisie(string sLibelle)
		{
			List<Element> ecran = __Ecran();
			// If the label is missing, FindIndex gives -1, and Skip(-1) skips nothing, so the
			// first field on the screen is used. First throws if no field follows.
			int n = sLibelle == null ? 0 : ecran.FindIndex(e => e.Type == "TextBlock" && e.Texte == sLibelle);
			return ecran.Skip(n).First(e => e.Type == "UIZoneSaisie");
		}

		static void __Tape(string sLibelle, string sTexte)
		{
			__Touche(__Saisie(sLibelle));
			Assert.True(Host.Type(sTexte));
		}

		/// <summary>Les textes visibles à l'écran.</summary>
		static List<string> __Textes()
		{
			return __Ecran().Select(e => e.Texte).ToList();
		}

		/// <summary>Le message qu'une boîte a montré depuis le démarrage.</summary>
		static bool __bMessage(string sMessage)
		{
			// The whole message must match after trimming, not just its beginning.
			return Host.Messages.Any(m => m.Trim() == "MessageBox: " + sMessage);
		}

		static void __Connecte(string sMotDePasse)
		{
			__Tape("Mot de passe général :", sMotDePasse);
			Assert.True(Host.Tap("OK"));
		}

		static void __Redemarre()
		{
			// Storage is kept across Quit and Start, so this behaves like a restart of the phone
			// application.
			Host.Quit();
			Host.Start(s_sAppli);
		}

		/// <summary>Menu Nouveau, les quatre saisies, Enregistrer.</summary>
		static void __Ajoute(string sNom, string sMdp, string sUtilisateur, string sDescription)
		{
			Assert.True(Host.Tap("Nouveau mot de passe"));
			__Tape("Nom : ", sNom);
			__Tape("Mot de passe : ", sMdp);
			__Tape("Utilisateur : ", sUtilisateur);
			__Tape("Description : ", sDescription);
			Assert.True(Host.Tap("Enregistrer"));
		}

		/// <summary>L'icône de la ligne de la liste (les images sources sont hors de la page).</summary>
		static Element __Icone(string sImage)
		{
			// The tappable UIImage comes before the Image line that holds its source. So the last
			// UIImage seen is kept and returned once a matching source shows up. The check on Y
			// skips a UIImage placed above the page.
			Element icone = null;
			foreach (Element e in __Ecran())
			{
				if (e.Type == "UIImage")
					icone = e;
				else if (e.Type == "Image" && e.Texte.Contains(sImage) && icone.Y > 0)
					return icone;
			}
			return null;
		}

		/// <summary>Le mot de passe que remplit l'image Générer dans une nouvelle fiche.</summary>
		static string __Genere()
		{
			Assert.True(Host.Tap("Nouveau mot de passe"));
			// The refresh icon fills the password field, which is then read back.
			__Touche(__Icone("refresh"));
			return __Saisie("Mot de passe : ").Texte;
		}

		[Fact]
		public void Premier_demarrage_le_mot_de_passe_saisi_devient_le_mot_de_passe_general()
		{
			// With an empty field, OK is refused before any password is set.
			Assert.True(Host.Tap("OK"));
			Assert.True(__bMessage("Le mot de passe général est obligatoire."));
			__Connecte("secret");
			Assert.Contains("Aucun mot de passe", __Textes());
			// le fichier n'en garde qu'une empreinte salée
			string sFichier = DiskFile.s_ChargeFichierTexte(FICHIER_MDP);
			Assert.StartsWith("PBKDF2$", sFichier);
			Assert.DoesNotContain("secret", sFichier);
		}

		[Fact]
		public void Un_mot_de_passe_general_garde_en_clair_est_accepte_puis_remplace_par_son_empreinte()
		{
			Host.Quit();
			// A general password stored in plain text must still be accepted once, and is then
			// replaced by its hash.
			DiskFile.s_SauveFichierTexte(FICHIER_MDP, "ancien", Encoding.ASCII);
			Host.Start(s_sAppli);
			__Connecte("ancien");
			Assert.Contains("Aucun mot de passe", __Textes());
			Assert.StartsWith("PBKDF2$", DiskFile.s_ChargeFichierTexte(FICHIER_MDP));
		}

		[Fact]
		public void Demarrage_suivant_refuse_un_mauvais_mot_de_passe_et_accepte_le_bon()
		{
			__Connecte("secret");
			__Redemarre();
			// A wrong password leaves the login screen displayed.
			__Connecte("faux");
			Assert.True(__bMessage("Le mot de passe saisi est incorrect."));
			Assert.Contains("Mot de passe général :", __Textes());
			__Redemarre();
			__Connecte("secret");
			Assert.Contains("Mots de passe", __Textes());
		}

		[Fact]
		public void Reinitialiser_vide_la_base()
		{
			__Connecte("secret");
			__Ajoute("Banque", "pw1", "moi", "compte");
			__Redemarre();
			Assert.True(Host.Tap("Réinitialiser"));
			Assert.True(__bMessage("La base des mots de passe a été réinitialisé."));
			// No entry file remains in /mdp after the reset.
			Assert.Empty(DiskFile.s_FindFiles(REP_MDP + "/*.txt", false));
			// le mot de passe général est effacé : le suivant saisi le remplace
			__Connecte("neuf");
			Assert.Contains("Aucun mot de passe", __Textes());
			Assert.StartsWith("PBKDF2$", DiskFile.s_ChargeFichierTexte(FICHIER_MDP));
		}

		[Fact]
		public void La_liste_montre_les_entrees_et_un_tap_revele_le_mot_de_passe()
		{
			__Connecte("secret");
			__Ajoute("Banque", "pw1", "moi", "compte");
			__Ajoute("Mail", "pw2", "toi", "");
			List<string> textes = __Textes();
			Assert.Contains("Banque", textes);
			Assert.Contains("Mail", textes);
			Assert.DoesNotContain("pw1", textes);
			Assert.True(Host.Tap("Banque"));
			textes = __Textes();
			// Tapping a row shows its password in place of its name.
			Assert.Contains("pw1", textes);
			Assert.DoesNotContain("Banque", textes);
			Assert.True(Host.Tap("Mail"));
			textes = __Textes();
			Assert.Contains("pw2", textes);
			// Tapping another row puts the first name back, so only one password is visible at a
			// time.
			Assert.Contains("Banque", textes);
			Assert.DoesNotContain("pw1", textes);
		}

		[Fact]
		public void Nouveau_puis_Enregistrer_liste_l_entree()
		{
			__Connecte("secret");
			Assert.True(Host.Tap("Nouveau mot de passe"));
			// sans nom, Enregistrer reste sur la fiche
			Assert.True(Host.Tap("Enregistrer"));
			Assert.True(__bMessage("Vous devez saisir un nom."));
			__Tape("Nom : ", "Banque");
			__Tape("Mot de passe : ", "pw1");
			__Tape("Utilisateur : ", "moi");
			__Tape("Description : ", "compte");
			Assert.True(Host.Tap("Enregistrer"));
			Assert.Contains("Banque", __Textes());
			// The first entry goes to 1.txt, with name, password, user and description joined by
			// "$sep$".
			Assert.Equal("Banque$sep$pw1$sep$moi$sep$compte", DiskFile.s_ChargeFichierTexte(REP_MDP + "/1.txt"));
		}

		[Fact]
		public void Modifier_puis_supprimer_une_entree()
		{
			__Connecte("secret");
			__Ajoute("Banque", "pw1", "moi", "compte");
			__Touche(__Icone("editer"));
			Assert.Equal("moi", __Saisie("Utilisateur : ").Texte);
			Assert.Equal("compte", __Saisie("Description : ").Texte);
			// The typed text is added to the existing name, so the result is read back rather than
			// assumed.
			__Tape("Nom : ", "2");
			string sNom = __Saisie("Nom : ").Texte;
			Assert.NotEqual("Banque", sNom);
			Assert.True(Host.Tap("Enregistrer"));
			Assert.Contains(sNom, __Textes());
			// The edit rewrites 1.txt instead of creating a new file.
			Assert.Equal(sNom + "$sep$pw1$sep$moi$sep$compte", DiskFile.s_ChargeFichierTexte(REP_MDP + "/1.txt"));
			__Touche(__Icone("supprimer"));
			Assert.Contains("Aucun mot de passe", __Textes());
			Assert.False(DiskFile.s_bFichierExiste(REP_MDP + "/1.txt"));
		}

		[Fact]
		public void Generer_suit_la_longueur_et_les_caracteres_etendus_des_preferences()
		{
			__Connecte("secret");
			string sMdp = __Genere();
			Assert.Equal(8, sMdp.Length);
			Assert.All(sMdp, c => Assert.Contains(c, ALPHABET));
			// 60 tirages parmi 90 caractères : au moins un caractère étendu
			Host.Quit();
			// Writes the preferences directly, in the format the Configuration page saves.
			DiskFile.s_SauveFichierTexte(FICHIER_PREF, "[GENERATION]\r\nNB=60\r\nETENDUS=1\r\n", Encoding.UTF8);
			Host.Start(s_sAppli);
			__Connecte("secret");
			sMdp = __Genere();
			Assert.Equal(60, sMdp.Length);
			Assert.All(sMdp, c => Assert.Contains(c, ALPHABET + SPECIAUX));
			// The chance that 60 draws hold no special character is (62/90)^60, about 2e-10.
			Assert.Contains(sMdp, c => SPECIAUX.IndexOf(c) >= 0);
		}

		[Fact]
		public void Preferences_enregistrent_longueur_et_caracteres_etendus()
		{
			__Connecte("secret");
			Assert.True(Host.Tap("Configuration"));
			// With null, the first field on the Configuration page is the length, which defaults
			// to 8.
			Assert.Equal("8", __Saisie(null).Texte);
			Assert.True(Host.Tap(ETENDUS));
			__Touche(__Saisie(null));
			// Deletes the single "8" before typing 5.
			Assert.True(Host.Erase(1));
			Assert.True(Host.Type("5"));
			Assert.True(Host.Tap("Enregistrer"));
			// Spaces are removed so that "NB = 5" also matches.
			string sIni = DiskFile.s_ChargeFichierTexte(FICHIER_PREF).Replace(" ", "");
			Assert.Contains("ETENDUS=1", sIni);
			Assert.Contains("NB=5", sIni);
			Assert.Equal(5, __Genere().Length);
		}

		[Fact]
		public void Tout_survit_a_un_redemarrage()
		{
			__Connecte("secret");
			__Ajoute("Banque", "pw1", "moi", "compte");
			Assert.True(Host.Tap("Configuration"));
			Assert.True(Host.Tap(ETENDUS));
			__Tape(null, "1");
			// The length is read after typing, because the "1" is added to the "8" already there.
			string sLongueur = __Saisie(null).Texte;
			Assert.True(Host.Tap("Enregistrer"));
			__Redemarre();
			__Connecte("secret");
			Assert.Contains("Banque", __Textes());
			Assert.True(Host.Tap("Banque"));
			Assert.Contains("pw1", __Textes());
			Assert.True(Host.Tap("Configuration"));
			Assert.Equal(sLongueur, __Saisie(null).Texte);
			// The extended-characters checkbox must still be checked after the restart.
			Assert.Contains(Host.Screen(), l => l.Trim().StartsWith("CheckBox ") && l.Contains(" checked"));
		}
	}
}
