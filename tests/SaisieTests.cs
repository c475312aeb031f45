using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.IHMCore;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Un projet d'une fenêtre : quatre champs de saisie (texte, date, heure, numérique).</summary>
	public class ProjetTestSaisie : WDProjet
	{
		protected override void GEN_vOnInit()
		{
			GEN_DeclareFenetre("FEN_Saisie", typeof(FEN_Saisie));
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Saisie";
		}
	}

	public class FEN_Saisie : WDFenetre
	{
		public static readonly List<string> s_Traces = new List<string>();
		public static FEN_Saisie s_Fenetre;
		public SAI_Champ SAI_Texte, SAI_Date, SAI_Heure, SAI_Nombre;

		protected override void GEN_vCreeChamp()
		{
			s_Fenetre = this;
			SAI_Texte = new SAI_Champ("SAI_Texte", 0, null, 10);
			SAI_Date = new SAI_Champ("SAI_Date", 2, "JJ/MM/AAAA", 100);
			SAI_Heure = new SAI_Champ("SAI_Heure", 3, "HH:MM", 190);
			SAI_Nombre = new SAI_Champ("SAI_Nombre", 1, "9 999", 280);
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_Saisie";
			GEN_Type = 1;
			GEN_SetModeOuverture(0x3);
			GEN_SetTailleTotale(320, 533);
			foreach (SAI_Champ champ in new[] { SAI_Texte, SAI_Date, SAI_Heure, SAI_Nombre })
			{
				champ.Racine = this;
				champ.GEN_Parent = this;
				GEN_AjouteChamp(champ);
			}
		}

		/// <summary>Champ de saisie dont les codes d'entrée, de sortie et de modification s'inscrivent dans s_Traces.</summary>
		public class SAI_Champ : WDSaisie
		{
			public FEN_Saisie Racine;
			readonly string m_sNom, m_sMasque;
			readonly int m_nTypeSaisie, m_nY;

			public SAI_Champ(string sNom, int nTypeSaisie, string sMasque, int nY)
			{
				m_sNom = sNom;
				m_nTypeSaisie = nTypeSaisie;
				m_sMasque = sMasque;
				m_nY = nY;
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = m_sNom;
				GEN_Type = 20001;
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(14, m_nY);
				GEN_SetTailleInitiale(293, 74);
				GEN_TypeSaisie = m_nTypeSaisie;
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(m_sNom));
				GEN_SetStyleLibelle("Segoe WP", -11, 4278190081u, false, false, false, 3, 0, 0);
				GEN_SetStyleSaisie("Segoe WP", -11, 4278190081u, false, false);
				GEN_PositionZoneSaisie = 14;
				GEN_LargeurZoneSaisie = 293;
				if (m_sMasque != null)
					SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDChaine(m_sMasque));
				GEN_ActiveEvenement_Focus();
				GEN_ActiveEvenement_Modification();
			}

			protected override WDObjet GEN_vPCODE_Entree(PCodeEnCours pcode)
			{
				s_Traces.Add("Entrée " + m_sNom);
				return new WDVoid("GEN_vPCODE_Entree");
			}

			protected override WDObjet GEN_vPCODE_Sortie(PCodeEnCours pcode)
			{
				s_Traces.Add("Sortie " + m_sNom);
				return new WDVoid("GEN_vPCODE_Sortie");
			}

			protected override WDObjet GEN_vPCODE_Modification(PCodeEnCours pcode)
			{
				s_Traces.Add("Modification " + m_sNom + " " + GetString());
				return new WDVoid("GEN_vPCODE_Modification");
			}
		}
	}

	/// <summary>
	/// Champs de saisie et masques de saisie : une fenêtre de test ouverte par le substitut du téléphone,
	/// touchée et tapée au clavier comme sur le téléphone.
	/// </summary>
	[Collection("Telephone")]
	public class SaisieTests : IDisposable
	{
		public SaisieTests()
		{
			FEN_Saisie.s_Traces.Clear();
			Host.Start(typeof(ProjetTestSaisie));
		}

		public void Dispose()
		{
			Host.Quit();
		}

		/// <summary>Les zones de texte à l'écran, dans l'ordre des champs : centre et texte affiché.</summary>
		static List<Tuple<double, double, string>> __Zones()
		{
			List<Tuple<double, double, string>> zones = new List<Tuple<double, double, string>>();
			foreach (string sLigne in Host.Screen())
			{
				string[] m = sLigne.Trim().Split(new[] { ' ' }, 4);
				if (m[0] != "UIZoneSaisie")
					continue;
				double[] xy = m[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
				double[] wh = m[2].Split('x').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
				string sTexte = m[3].Substring(1, m[3].IndexOf('"', 1) - 1);
				zones.Add(Tuple.Create(xy[0] + wh[0] / 2, xy[1] + wh[1] / 2, sTexte));
			}
			return zones;
		}

		static string __Saisit(int nZone, string sTexte)
		{
			Tuple<double, double, string> z = __Zones()[nZone];
			Host.Tap(z.Item1, z.Item2);
			Host.Type(sTexte);
			return __Zones()[nZone].Item3;
		}

		[Fact]
		public void Entree_modification_et_sortie_lancent_le_code_du_champ()
		{
			__Saisit(0, "ab");
			Host.Tap(__Zones()[1].Item1, __Zones()[1].Item2);
			Assert.Equal(new[] { "Entrée SAI_Texte", "Modification SAI_Texte a", "Modification SAI_Texte ab", "Sortie SAI_Texte", "Entrée SAI_Date" },
				FEN_Saisie.s_Traces);
		}

		[Fact]
		public void Date_tapee_remplit_ses_zones_jour_mois_annee()
		{
			// Le mois 03 : un 3 après un 0 est accepté (seul un 1 limite le second chiffre à 2).
			Assert.Equal("25/03/2024", __Saisit(1, "25032024"));
			Assert.StartsWith("20240325", FEN_Saisie.s_Fenetre.SAI_Date.GetString());
		}

		[Fact]
		public void Date_refuse_un_mois_au_dela_de_12()
		{
			Assert.Equal("25/1_/____", __Saisit(1, "2515"));
		}

		[Fact]
		public void Heure_tapee_complete_l_heure_sur_un_chiffre()
		{
			// 9 ne peut commencer une heure sur deux chiffres : il devient 09 et la saisie passe aux minutes.
			Assert.Equal("09:45", __Saisit(2, "945"));
			Assert.Equal("094500000", FEN_Saisie.s_Fenetre.SAI_Heure.GetString());
		}

		[Fact]
		public void Nombre_tape_limite_aux_chiffres_du_masque_puis_formate_en_sortie()
		{
			// Le champ montre 0, le curseur derrière : la lettre et le cinquième chiffre sont refusés.
			Assert.Equal("0123", __Saisit(3, "1a234"));
			Host.Tap(__Zones()[0].Item1, __Zones()[0].Item2);
			Assert.Equal("\u00A0123", __Zones()[3].Item3);
			Assert.Equal(123, FEN_Saisie.s_Fenetre.SAI_Nombre.Valeur.GetInt());
			// Une valeur calculée, aux décimales plus nombreuses qu'un entier n'en tient, est arrondie et non coupée.
			FEN_Saisie.s_Fenetre.SAI_Nombre.Valeur = new WDReel(2.0 / 3);
			Assert.Equal("\u00A01", __Zones()[3].Item3);
		}

		[Fact]
		public void Cadrage_horizontal_inconnu_est_une_erreur()
		{
			Assert.Throws<WDException>(() => FEN_Saisie.s_Fenetre.SAI_Texte.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(7)));
		}
	}
}
