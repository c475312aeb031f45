using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Fichier;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// L'application Notes lancée comme le fait le lanceur (bin/Notes/Notes.dll), puis menée au doigt.
	/// Chaque test part d'une machine neuve : le dossier des notes ("/notes" du stockage isolé) n'existe pas.
	/// Les éléments se trouvent à l'écran par leur image ("ajouter_2.png", ...) ou leur texte.
	/// </summary>
	[Collection("Telephone")]
	public class NotesTests : IDisposable
	{
		// CodeBase : le dossier de sortie des tests, même quand le lanceur des tests en a fait une copie
		static readonly string s_sAppli = Path.Combine(Path.GetDirectoryName(new Uri(typeof(NotesTests).Assembly.CodeBase).LocalPath), "Notes", "Notes.dll");
		const string REP = "/notes";

		public NotesTests()
		{
			if (APIFichier.GEN_FRepertoireExiste(REP).GetBool())
				APIFichier.GEN_FRepSupprime(REP, 1);
		}

		public void Dispose()
		{
			Host.Quit();
		}

		static void __Note(int nID, string sTitre, string sContenu)
		{
			APIFichier.GEN_FRepCree(REP);
			APIFichier.GEN_FSauveTexte(REP + "/" + nID + ".txt", new WDChaine(sTitre + "$sep$" + sContenu));
		}

		static string __Fichier(int nID)
		{
			return APIFichier.GEN_FFichierExiste(REP + "/" + nID + ".txt").GetBool() ? APIFichier.GEN_FChargeTexte(REP + "/" + nID + ".txt").GetString() : null;
		}

		static string[] __Ligne(string s)
		{
			return s.Trim().Split(' ');
		}

		/// <summary>Le centre à l'écran d'un élément (son type et sa position sont les deux premiers mots de sa ligne).</summary>
		static void __Touche(string sLigne)
		{
			string[] m = __Ligne(sLigne);
			string[] xy = m[1].Split(',');
			string[] wh = m[2].Split('x');
			Host.Tap(double.Parse(xy[0], CultureInfo.InvariantCulture) + double.Parse(wh[0], CultureInfo.InvariantCulture) / 2,
				double.Parse(xy[1], CultureInfo.InvariantCulture) + double.Parse(wh[1], CultureInfo.InvariantCulture) / 2);
		}

		/// <summary>Touche l'image de ce nom (la n-ième à l'écran) : le champ image qui la montre.</summary>
		static void __ToucheImage(string sImage, int n = 0)
		{
			IList<string> ecran = Host.Screen();
			int i = Enumerable.Range(0, ecran.Count).Where(k => ecran[k].EndsWith("src=/" + sImage)).ElementAt(n);
			while (__Ligne(ecran[i])[0] != "UIImage")
				i--;
			__Touche(ecran[i]);
		}

		/// <summary>Les lignes de la liste des notes (l'élément de chaque ligne ZR, puis son titre).</summary>
		static List<Tuple<string, string>> __Lignes()
		{
			List<Tuple<string, string>> lignes = new List<Tuple<string, string>>();
			IList<string> ecran = Host.Screen();
			for (int i = 0; i < ecran.Count; i++)
				if (__Ligne(ecran[i])[0] == "UIItemZR")
				{
					string sTitre = ecran.Skip(i).First(l => __Ligne(l)[0] == "TextBlock");
					sTitre = sTitre.Substring(sTitre.IndexOf('"')).Trim('"');
					lignes.Add(Tuple.Create(ecran[i], sTitre));
				}
			return lignes;
		}

		static string[] __Titres()
		{
			return __Lignes().Select(l => l.Item2).OrderBy(s => s).ToArray();
		}

		/// <summary>Dans FEN_Edition : les textes du champ titre et du champ contenu.</summary>
		static string[] __Saisies()
		{
			return Host.Screen().Where(l => __Ligne(l)[0] == "UIZoneSaisie").Select(l => l.Substring(l.IndexOf('"')).Split('"')[1]).ToArray();
		}

		/// <summary>Dans FEN_Edition : le champ titre (0) ou contenu (1) prend le doigt, puis le clavier tape le texte.</summary>
		static void __Saisit(int nChamp, string sTexte)
		{
			__Touche(Host.Screen().Where(l => __Ligne(l)[0] == "UIZoneSaisie").ElementAt(nChamp));
			Assert.True(Host.Type(sTexte));
		}

		[Fact]
		public void Le_demarrage_liste_les_notes_enregistrees_et_aucune_sur_une_machine_neuve()
		{
			Host.Start(s_sAppli);
			Assert.Empty(__Lignes());
			Assert.True(APIFichier.GEN_FRepertoireExiste(REP).GetBool());
			Host.Quit();

			__Note(1, "Courses", "Pain");
			__Note(2, "Idées", "Un livre");
			Host.Start(s_sAppli);
			Assert.Equal(new[] { "Courses", "Idées" }, __Titres());
		}

		[Fact]
		public void Une_nouvelle_note_enregistree_apparait_dans_la_liste()
		{
			Host.Start(s_sAppli);
			__ToucheImage("ajouter_2.png");
			__Saisit(0, "Courses");
			__Saisit(1, "Pain et lait");
			__ToucheImage("sauver_10.png");
			Assert.Equal(new[] { "Courses" }, __Titres());
			Assert.Equal("Courses$sep$Pain et lait", __Fichier(1));
		}

		[Fact]
		public void Une_note_ouverte_modifiee_et_enregistree_change_son_fichier()
		{
			__Note(1, "Courses", "Pain");
			Host.Start(s_sAppli);
			__Touche(__Lignes()[0].Item1);
			Assert.Equal(new[] { "Courses", "Pain" }, __Saisies());
			__Saisit(0, "");
			Assert.True(Host.Erase(3));
			__Saisit(1, " et lait");
			__ToucheImage("sauver_10.png");
			Assert.Equal(new[] { "Cour" }, __Titres());
			Assert.Equal("Cour$sep$Pain et lait", __Fichier(1));
			Assert.Null(__Fichier(2));
		}

		[Fact]
		public void Annuler_une_saisie_n_enregistre_rien()
		{
			Host.Start(s_sAppli);
			__ToucheImage("ajouter_2.png");
			__Saisit(0, "Brouillon");
			__ToucheImage("annuler_9.png");
			Assert.Empty(__Lignes());
			Assert.Equal("", APIFichier.GEN_FListeFichier(REP + "/*.txt", 2).GetString());
		}

		[Fact]
		public void Supprimer_demande_confirmation_annuler_garde_la_note_valider_la_supprime()
		{
			__Note(1, "Courses", "Pain");
			Host.Start(s_sAppli);
			__ToucheImage("supprimer_4.png");
			Assert.Contains(Host.Screen(), l => l.Contains("supprimer cette note"));
			__ToucheImage("annuler_9.png");
			Assert.Equal(new[] { "Courses" }, __Titres());
			Assert.NotNull(__Fichier(1));

			__ToucheImage("supprimer_4.png");
			__ToucheImage("valider_5.png");
			Assert.Empty(__Lignes());
			Assert.Null(__Fichier(1));
		}

		[Fact]
		public void La_fenetre_A_propos_s_ouvre_et_se_ferme()
		{
			Host.Start(s_sAppli);
			__ToucheImage("info_3.png");
			Assert.Contains(Host.Screen(), l => l.Contains("\"Version 1.0.0.8\""));
			Host.Back();
			Assert.False(Host.Exited);
			Assert.DoesNotContain(Host.Screen(), l => l.Contains("Version"));
			Assert.Contains(Host.Screen(), l => l.EndsWith("src=/ajouter_2.png"));
		}
	}
}
