using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util.DiskFile;
using GenerationPhone7;
using ImmoServeur;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// L'application de recherche immobilière lancée comme le fait le lanceur (bin/Immo/Immo.dll), utilisée au doigt,
	/// face au service de remplacement (stubs/ImmoServeur) démarré sur le port 80, l'adresse que l'application appelle.
	/// Les recherches et les favoris sont dans le stockage isolé : /prefs/recherches.txt et /prefs/favoris.txt.
	/// </summary>
	[Collection("Telephone")]
	public class ImmoTests : IDisposable
	{
		// CodeBase : le dossier de sortie des tests, même quand le lanceur des tests en a fait une copie
		static readonly string s_sAppli = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ImmoTests).Assembly.CodeBase).LocalPath), "Immo", "Immo.dll");

		const string REP = "/prefs", RECHERCHES = "/prefs/recherches.txt", FAVORIS = "/prefs/favoris.txt";
		// une recherche enregistrée comme l'application l'écrit (membres de GWDCSTRecherche) : les appartements à vendre
		// à Montpellier, sans autre critère
		const string RECHERCHE_MONTPELLIER = "1\tAppart Montpellier\tHérault\t34\t34000\tMontpellier\t0\t0\t0\t0\t0\t1\t1";

		ServeurImmo m_Serveur = new ServeurImmo();

		public ImmoTests()
		{
			Environment.SetEnvironmentVariable("GARRIRO_GPS", null);
			foreach (string s in new[] { RECHERCHES, FAVORIS })
				if (DiskFile.s_bFichierExiste(s))
					DiskFile.s_SupprimeFichier(s);
			m_Serveur.Demarre(80);
		}

		public void Dispose()
		{
			__Termine();
			if (m_Serveur != null)
				m_Serveur.Arrete();
			Environment.SetEnvironmentVariable("GARRIRO_GPS", null);
		}

		/// <summary>Ses contextes globaux sont libérés comme à la fin du processus, pour le démarrage suivant.</summary>
		static void __Termine()
		{
			Host.Quit();
			ContexteManager.s_LibereTousContextes();
		}

		static void __Demarre(params string[] tabRecherches)
		{
			if (tabRecherches.Length > 0)
			{
				if (!DiskFile.s_bRepertoireExiste(REP))
					DiskFile.s_CreeRepertoire(REP);
				DiskFile.s_SauveFichierTexte(RECHERCHES, string.Join("\r\n", tabRecherches), Encoding.UTF8);
			}
			Host.Start(s_sAppli);
		}

		/// <summary>Une ligne de l'écran : type, position, taille, texte (ou source d'image).</summary>
		class Element
		{
			public string Type, Texte;
			public double X, Y, L, H;
		}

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

		static List<string> __Textes()
		{
			return __Ecran().Select(e => e.Texte).ToList();
		}

		/// <summary>Les chargements passent par des threads (ThreadExecute) : on attend que le texte paraisse (page ou barre).</summary>
		static bool __bAttends(string sTexte)
		{
			for (int i = 0; i < 200; i++)
			{
				if (Host.Screen().Any(l => l.Contains("\"" + sTexte + "\"")))
					return true;
				Host.Wait(50);
			}
			return false;
		}

		static void __Touche(string sTexte)
		{
			Assert.True(__bAttends(sTexte), "absent de l'écran : " + sTexte);
			Assert.True(Host.Tap(sTexte));
		}

		/// <summary>La zone de saisie qui suit le libellé ; l'image cliquable posée dessus reçoit le doigt.</summary>
		static void __ToucheSaisie(string sLibelle)
		{
			List<Element> ecran = __Ecran();
			int n = ecran.FindIndex(e => e.Type == "TextBlock" && e.Texte == sLibelle);
			Assert.True(n >= 0, "libellé absent : " + sLibelle);
			Element zone = ecran.Skip(n).First(e => e.Type == "UIZoneSaisie");
			Host.Tap(zone.X + zone.L / 2, zone.Y + zone.H / 2);
		}

		static string __Saisie(string sLibelle)
		{
			List<Element> ecran = __Ecran();
			return ecran.Skip(ecran.FindIndex(e => e.Type == "TextBlock" && e.Texte == sLibelle)).First(e => e.Type == "UIZoneSaisie").Texte;
		}

		static void __Tape(string sLibelle, string sTexte)
		{
			__ToucheSaisie(sLibelle);
			Assert.True(Host.Type(sTexte));
		}

		/// <summary>L'icône d'une ligne de la liste des recherches (ic_editer, ic_supprimer, etoile...), par son image.</summary>
		static void __ToucheImage(string sImage)
		{
			Element icone = null;
			foreach (Element e in __Ecran())
			{
				if (e.Type == "TextBlock" && e.Texte == "")
					icone = e;
				else if (e.Type == "Image" && e.Texte.Contains(sImage) && icone != null && icone.X >= 0)
				{
					Host.Tap(icone.X + icone.L / 2, icone.Y + icone.H / 2);
					return;
				}
			}
			Assert.True(false, "image absente : " + sImage);
		}

		static bool __bMessage(string sDebut)
		{
			return Host.Messages.Any(m => m.StartsWith("MessageBox: " + sDebut));
		}

		/// <summary>Localisation : le département puis la ville, pris dans les listes du serveur, puis Valider.</summary>
		static void __ChoisitVille(string sDepartement, string sVille)
		{
			__ToucheSaisie("Localisation : ");
			__ToucheSaisie("Département : ");
			__Touche(sDepartement);
			__ToucheSaisie("Ville : ");
			__Touche(sVille);
			__Touche("Valider");
		}

		[Fact]
		public void Premier_demarrage_ouvre_l_editeur_de_recherche()
		{
			__Demarre();
			Assert.True(__bAttends("Lancer la recherche"));
			Assert.Equal("Ma recherche", __Saisie("Nom : "));
			Assert.Equal("<Indifférent>", __Saisie("Localisation : "));
		}

		[Fact]
		public void Departement_puis_ville_pris_dans_les_listes_du_serveur()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Nouvelle Recherche");
			__ToucheSaisie("Localisation : ");
			__ToucheSaisie("Département : ");
			Assert.True(__bAttends("Gironde"));
			Assert.Contains("Rhône", __Textes());
			__Touche("Rhône");
			Assert.Equal("Rhône", __Saisie("Département : "));
			__ToucheSaisie("Ville : ");
			// les villes du département choisi seulement
			Assert.True(__bAttends("Villeurbanne"));
			Assert.DoesNotContain("Montpellier", __Textes());
			__Touche("Villeurbanne");
			__Touche("Valider");
			Assert.Equal("69100 - Villeurbanne", __Saisie("Localisation : "));
		}

		[Fact]
		public void Autour_de_moi_la_position_GPS_resolue_par_le_serveur()
		{
			Environment.SetEnvironmentVariable("GARRIRO_GPS", "43.40;3.69");
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Nouvelle Recherche");
			__ToucheSaisie("Localisation : ");
			__Touche("Autour de moi");
			Assert.True(__bAttends("34200 - Sète"));
			Assert.Equal("Hérault", __Saisie("Département : "));
			// Quittée par la touche retour, la fenêtre arrête le GPS.
			System.Device.Location.GeoCoordinateWatcher gps = GWDPWP7_Immo.ms_Project.GetGWDFFEN_Localisation().vWD_gps;
			Host.Back();
			Assert.Equal(System.Device.Location.GeoPositionStatus.Disabled, gps.Status);
		}

		[Fact]
		public void Sans_position_GPS_Autour_de_moi_dit_qu_il_ne_peut_localiser()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Nouvelle Recherche");
			__ToucheSaisie("Localisation : ");
			__Touche("Autour de moi");
			for (int i = 0; i < 100 && !__bMessage("Impossible de vous localiser."); i++)
				Host.Wait(50);
			Assert.True(__bMessage("Impossible de vous localiser."));
			Assert.Equal("<Indifférent>", __Saisie("Ville : "));
		}

		/// <summary>
		/// Nom, catégorie, superficie et prix : une saisie garde sa valeur et la frappe s'y ajoute (en tête, le curseur est au
		/// début) ; les valeurs tapées sont choisies pour que l'annonce 1 (3 pièces, 68 m², 185 000 €) reste dans la fourchette.
		/// </summary>
		[Fact]
		public void Nom_pieces_surface_et_prix_sont_enregistres_et_la_recherche_listee()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Nouvelle Recherche");
			__ChoisitVille("Hérault", "Montpellier");
			__ToucheSaisie("Catégorie : ");
			__Touche("3");
			Assert.Equal("3 pièces", __Saisie("Catégorie : "));
			__ToucheSaisie("Superficie : ");
			__Tape("Surface min :", "6");
			__Tape("Surface max :", "99");
			__Touche("Valider");
			// "0" et la frappe : 60 et 990 (en tête), ou 6 et 99 (en fin)
			Assert.Contains(__Saisie("Superficie : "), new[] { "60m² >< 990m²", "6m² >< 99m²" });
			__ToucheSaisie("Prix : ");
			__Tape("Prix max :", "9");
			__Touche("Valider");
			Assert.EndsWith(" €", __Saisie("Prix : "));
			// le nom en dernier : chaque retour d'un choix réaffiche les champs depuis la recherche, nom compris
			__ToucheSaisie("Nom : ");
			Assert.True(Host.Erase(12));
			Assert.True(Host.Type("Trois"));
			__Touche("Lancer la recherche");
			Assert.True(__bAttends("1 annonces trouvées."));
			Host.Back();
			// relancée de la même fenêtre, la recherche enregistrée est remplacée, non ajoutée
			__Touche("Lancer la recherche");
			Assert.True(__bAttends("1 annonces trouvées."));
			Host.Back();
			Host.Back();
			List<string> textes = __Textes();
			Assert.Contains("Appart Montpellier", textes);
			Assert.Single(textes, "Trois");
			Assert.DoesNotContain(textes, s => s.Contains("Ma recherche"));
			Assert.Contains("\tMontpellier\t", DiskFile.s_ChargeFichierTexte(RECHERCHES).Split('\n')[1]);
		}

		[Fact]
		public void Location_et_appartement_seulement_les_annonces_qui_conviennent()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Nouvelle Recherche");
			__ChoisitVille("Hérault", "Montpellier");
			__Touche("Location");
			__Touche("Maison");
			__Touche("Lancer la recherche");
			Assert.True(__bAttends("1 annonces trouvées."));
			List<string> textes = __Textes();
			Assert.Contains("Appartement - 45m²", textes);
			Assert.Contains("750 €", textes);
			Assert.DoesNotContain("185 000 €", textes);
		}

		[Fact]
		public void Lancer_une_recherche_liste_photo_type_lieu_et_prix()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Appart Montpellier");
			Assert.True(__bAttends("1 annonces trouvées."));
			List<string> textes = __Textes();
			Assert.Contains("Appartement - 68m²", textes);
			Assert.Contains("Montpellier", textes);
			Assert.Contains("185 000 €", textes);
			// la photo vient de photo.awp : une image décodée, pas l'image d'attente
			Assert.Contains(Host.Screen(), l => l.Contains("src=bitmap 16x12"));
		}

		[Fact]
		public void Une_annonce_ouvre_ses_details_avec_la_description_HTML()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Appart Montpellier");
			__Touche("Appartement - 68m²");
			Assert.True(__bAttends("Appartement lumineux"));
			Assert.Contains("Montpellier (34000)", __Textes());
			string sHTML = GWDPWP7_Immo.ms_Project.GetGWDFFEN_Details().mWD_HTM_Description.GetString();
			Assert.StartsWith("<html><body", sHTML);
			Assert.Contains("Trois pièces au centre, balcon plein sud.</body></html>", sHTML);
		}

		[Fact]
		public void L_etoile_ajoute_puis_retire_le_favori()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Appart Montpellier");
			__Touche("Appartement - 68m²");
			Assert.True(__bAttends("Appartement lumineux"));
			__ToucheImage("etoile_off");
			Assert.Equal("1", DiskFile.s_ChargeFichierTexte(FAVORIS).Trim('\uFEFF'));
			Assert.Contains(Host.Screen(), l => l.Contains("src=/etoile_on"));
			__ToucheImage("etoile_on");
			Assert.Equal("", DiskFile.s_ChargeFichierTexte(FAVORIS).Trim('\uFEFF'));
		}

		[Fact]
		public void La_liste_des_favoris_les_montre()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__Touche("Favoris");
			Assert.True(__bAttends("Aucun résultat"));
			// les favoris enregistrés (comme l'étoile les écrit) sont relus au démarrage
			__Termine();
			DiskFile.s_SauveFichierTexte(FAVORIS, "1", Encoding.UTF8);
			Host.Start(s_sAppli);
			__Touche("Favoris");
			Assert.True(__bAttends("1 favoris"));
			Assert.Contains("185 000 €", __Textes());
			__Touche("Montpellier");
			Assert.True(__bAttends("Appartement lumineux"));
		}

		[Fact]
		public void Modifier_une_recherche_enregistree()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__ToucheImage("ic_editer");
			Assert.Equal("34000 - Montpellier", __Saisie("Localisation : "));
			__Tape("Nom : ", "X");
			__Touche("Lancer la recherche");
			Host.Back();
			Host.Back();
			List<string> textes = __Textes();
			Assert.Contains(textes, s => s.Contains("X") && s.Contains("Appart Montpellier"));
			Assert.Single(textes, s => s.Contains("Appart Montpellier"));
		}

		[Fact]
		public void Supprimer_une_recherche_apres_confirmation()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			__ToucheImage("ic_supprimer");
			Assert.True(__bAttends("Êtes-vous certain de vouloir supprimer cette recherche?"));
			__Touche("Non");
			Assert.Contains("Appart Montpellier", __Textes());
			__ToucheImage("ic_supprimer");
			__Touche("Oui");
			Assert.DoesNotContain("Appart Montpellier", __Textes());
			Assert.Equal("", DiskFile.s_ChargeFichierTexte(RECHERCHES).Trim('\uFEFF'));
		}

		[Fact]
		public void Service_arrete_une_recherche_finit_sur_le_message_d_erreur()
		{
			__Demarre(RECHERCHE_MONTPELLIER);
			m_Serveur.Arrete();
			m_Serveur = null;
			__Touche("Appart Montpellier");
			for (int i = 0; i < 100 && !__bMessage("Le serveur distant est inaccessible."); i++)
				Host.Wait(50);
			Assert.True(__bMessage("Le serveur distant est inaccessible."));
			Assert.False(Host.Exited);
			// la fenêtre des résultats s'est fermée : retour à la liste
			Assert.True(__bAttends("Appart Montpellier"));
		}

		[Fact]
		public void Service_arrete_Autour_de_moi_montre_l_adresse_de_la_localisation()
		{
			Environment.SetEnvironmentVariable("GARRIRO_GPS", "43.61;3.88");
			__Demarre(RECHERCHE_MONTPELLIER);
			m_Serveur.Arrete();
			m_Serveur = null;
			__Touche("Nouvelle Recherche");
			__ToucheSaisie("Localisation : ");
			__Touche("Autour de moi");
			for (int i = 0; i < 100 && !__bMessage("Le serveur distant est inaccessible."); i++)
				Host.Wait(50);
			string sMessage = Host.Messages.First(m => m.StartsWith("MessageBox: Le serveur distant est inaccessible."));
			Assert.Contains("localisation.awp", sMessage);
			Assert.DoesNotContain("departements.awp", sMessage);
		}
	}
}
