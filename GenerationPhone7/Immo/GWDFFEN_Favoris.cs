/*
 * Shows the user's saved property listings in a window with a repeated-row zone, a status label
 * and header images. On opening, if the global list of favourite IDs is non-empty, a background
 * thread sends those IDs to the favourites URL and parses the text reply into the window's
 * gtabFavoris array. A second thread then downloads a photo for each entry that has one and
 * finally calls fWD_rafraichitZR. That method formats price, city and type into display rows and
 * updates the count label. Threads reach these methods by the names registered in
 * GEN_vDeclareProcedures, and selecting a row opens FEN_Détails with the matching record.
 */
namespace GenerationPhone7
{
	using System;
	using System.Runtime.CompilerServices;
	using GARRIRO.Public.Core.Contexte;
	using static GARRIRO.Public.Core.Contexte.ContexteExecution;
	using GARRIRO.Public.Core.Types;
	using GARRIRO.Public.IHM.ChampImage;
	using GARRIRO.Public.IHM.ChampLibelle;
	using GARRIRO.Public.IHM.ChampZR;
	using GARRIRO.Public.IHM.IHMCore;
	using GARRIRO.Public.TypeComplexe.Tableau;
	using GARRIRO.Public.WL.ChampZR;
	using GARRIRO.Public.WL.HTTP;
	using GARRIRO.Public.WL.IHMCore;
	using GARRIRO.Public.WL.Tableau;
	using GARRIRO.Public.WL.VM;

	/// <summary>
	/// Window class: holds the favourites array, the procedures that fill and display it, and
	/// nested classes for each control it hosts.
	/// </summary>
	public class GWDFFEN_Favoris : WDFenetre
	{
		/// <summary>
		/// The constructor points Racine at this window, so procedures and child controls reach the
		/// window's controls through this field.
		/// </summary>
		public GWDFFEN_Favoris Racine;

		/// <summary>
		/// The constructor also points Parent at this window, so this.Parent.vWD_gtabFavoris in the
		/// procedures is this window's own array.
		/// </summary>
		public GWDFFEN_Favoris Parent;

		/// <summary>
		/// Repeated-row zone with one row per favourite; it is filled by fWD_rafraichitZR or
		/// fWD_remplitZR and emptied at the start of each.
		/// </summary>
		public GWDFFEN_Favoris.GWDZR_Resultats mWD_ZR_Resultats;

		public GWDFFEN_Favoris.GWDIMG_bg_top mWD_IMG_bg_top;

		/// <summary>
		/// Status label; it reads "Chargement en cours..." while loading, then the row count or
		/// "Aucun résultat".
		/// </summary>
		public GWDFFEN_Favoris.GWDLIB_Info mWD_LIB_Info;

		public GWDFFEN_Favoris.GWDIMG_SansNom1 mWD_IMG_SansNom1;

		public GWDFFEN_Favoris.GWDIMG_Vide mWD_IMG_Vide;

		/// <summary>
		/// Tableau : gtabFavoris
		/// </summary>
		public WDObjet vWD_gtabFavoris;

		public GWDFFEN_Favoris()
		{
			this.Racine = this;
			this.Parent = this;
		}

		/// <summary>
		/// Procédure : fWD_recupereFavoris
		/// </summary>
		public void fWD_recupereFavoris()
		{
			WDObjet wDObjet;
			WDObjet wDObjet1;
			using GEN_AutoNotifieProcedure gENAutoNotifieProcedure = new GEN_AutoNotifieProcedure("RécupèreFavoris", this);
			// Stays empty unless the HTTP request succeeds, so a failed request also falls into
			// the empty-result branch below.
			wDObjet = new WDBuffer();
			wDObjet1 = new WDChaine();
			// Builds the query from the global ID array, joined with the global separator and with
			// a tab between columns. For example, IDs 12 and 40 with a separator of "," give
			// "fav=12,40".
			wDObjet1.SetValeur(new WDChaine("fav=").OpPlus(APITableau.GEN_TableauVersChaine(GWDPWP7_Immo.vWD_gtabIDFavoris, GWDPWP7_Immo.vWD_gsSeperateur.GetString(), "\x9")));
			// The query is appended after "?" to the favourites URL, and the request's boolean
			// result picks the branch.
			if ((APIHTTP.GEN_HTTPRequete(GWDPWP7_Immo.vWD_gsURLFavoris.OpPlus("?").OpPlus(wDObjet1).GetString(), null, null, null, null, null, null)).GetBool())
			{
				// Copies the response body into the buffer; the reply text is parsed by
				// GEN_ChaineVersTableau below.
				wDObjet.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
			}
			else
			{
				object[] objArray = new object[] { new WDChaine("Vérifiez votre connexion internet.") };
				APIIHMCore.GEN_MessageBoxErreur("Le serveur distant est inaccessible.", objArray);
				// Closes the window after the error message, because there is no data to show.
				APIIHMCore.GEN_Ferme();
			}
			// An empty reply means the server returned no favourites, so an information message is
			// shown and the window is closed.
			if (!(wDObjet.OpDiff("")))
			{
				object[] objArray1 = new object[0];
				APIIHMCore.GEN_Info("Aucun favoris", objArray1);
				APIIHMCore.GEN_Ferme();
			}
			else
			{
				// Splits the reply back into records of the favourites array, with the same
				// separator and tab as the request. Each record is one GWDCSTResultat, so the
				// server reply must follow that column order.
				APITableau.GEN_ChaineVersTableau(wDObjet, this.Parent.vWD_gtabFavoris, GWDPWP7_Immo.vWD_gsSeperateur.GetString(), "\x9");
				// Photos are fetched on their own thread, started by the registered name
				// "FEN_Favoris.RécupèrePhotos". That thread calls fWD_rafraichitZR when it
				// finishes, so the rows appear only after every photo request has returned.
				APIThread.GEN_ThreadExecute("RecuperePhoto", 0, (new WDChaine("FEN_Favoris.RécupèrePhotos")).GetString(), new WDObjet[0]);
			}
		}

		/// <summary>
		/// Procédure : fWD_rafraichitZR
		/// </summary>
		public void fWD_rafraichitZR()
		{
			WDObjet wDObjet;
			WDObjet wDObjet1;
			WDObjet wDObjet2;
			WDObjet wDObjet3;
			WDObjet wDObjet4;
			WDObjet wDObjet5;
			using GEN_AutoNotifieProcedure gENAutoNotifieProcedure = new GEN_AutoNotifieProcedure("RafraichitZR", this);
			// In the loop, wDObjet holds the formatted price, wDObjet1 the city, wDObjet2 the
			// type-and-surface text and wDObjet3 the photo buffer, and all are reused for each
			// record.
			wDObjet = new WDChaine();
			wDObjet1 = new WDChaine();
			wDObjet2 = new WDChaine();
			wDObjet3 = new WDBuffer();
			// Resets the label before the rebuild; it is replaced by the count or "Aucun résultat"
			// once the loop ends.
			this.Racine.mWD_LIB_Info.SetValeur(new WDChaine("Chargement en cours..."));
			// Clears every existing row so that repeated calls do not add the same favourites
			// twice.
			APIChampZR.GEN_ZoneRepeteeSupprimeTout(this.Racine.mWD_ZR_Resultats);
			// Count of records in the array; the loop runs from index 1 up to and including this
			// count. With zero records it does not run at all.
			wDObjet4 = new WDEntier(APITableau.GEN_TableauOccurrence(this.Parent.vWD_gtabFavoris));
			wDObjet5 = new WDEntier(1);
			while (wDObjet5.OpInfEgal(wDObjet4))
			{
				// The price goes through the shared formatting procedure, so the zone gets display
				// text rather than the raw number.
				wDObjet.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_formatePrix(((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet5)).mWD_nPrix));
				wDObjet1.SetValeur(((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet5)).mWD_sVille);
				// A property type of 1 is labelled "Appartement"; any other value, including 0 or
				// an unknown code, is labelled "Maison".
				if ((((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet5)).mWD_nTypeBien).OpEgal(1))
				{
					wDObjet2.SetValeur("Appartement");
				}
				else
				{
					wDObjet2.SetValeur("Maison");
				}
				// Adds the surface after the type. For example, type 1 with a surface of 75 gives
				// "Appartement - 75m²", and type 2 with 120 gives "Maison - 120m²".
				wDObjet2.SetValeur(wDObjet2.OpPlus((new WDChaine(" - ")).OpPlus(((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet5)).mWD_nSurface).OpPlus("m²")));
				wDObjet3.SetValeur(((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet5)).mWD_sPhoto);
				// A non-empty photo field gets a five-value row that fills ATT_Photo as well. The
				// values go in the order the attributes are declared in GWDZR_Resultats: ID,
				// price, location, type, photo.
				if (!(wDObjet3.OpEgal("")))
				{
					GWDFFEN_Favoris.GWDZR_Resultats mWDZRResultats = this.Racine.mWD_ZR_Resultats;
					WDObjet[] wDObjetArray = new WDObjet[5];
					wDObjetArray[0] = ((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet5)).mWD_nID;
					wDObjetArray[1] = wDObjet;
					wDObjetArray[2] = wDObjet1;
					wDObjetArray[3] = wDObjet2;
					wDObjetArray[4] = wDObjet3;
					APIChampZR.GEN_ZoneRepeteeAjouteLigne(mWDZRResultats, wDObjetArray);
				}
				else
				{
					GWDFFEN_Favoris.GWDZR_Resultats mWDZRResultats1 = this.Racine.mWD_ZR_Resultats;
					// Without a photo, only four values are passed, so ATT_Photo is not given a
					// value for this row.
					WDObjet[] wDObjetArray1 = new WDObjet[4];
					wDObjetArray1[0] = ((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet5)).mWD_nID;
					wDObjetArray1[1] = wDObjet;
					wDObjetArray1[2] = wDObjet1;
					wDObjetArray1[3] = wDObjet2;
					APIChampZR.GEN_ZoneRepeteeAjouteLigne(mWDZRResultats1, wDObjetArray1);
				}
				// Moves to the next record; the index is 1-based, so the last pass uses index
				// equal to the count.
				wDObjet5.vOpInc();
			}
			// When the zone has no rows, the label shows "Aucun résultat". Otherwise
			// the row count is shown followed by " favoris".
			if ((this.Racine.mWD_ZR_Resultats.GetPropriete(EPROPRIETE.PropOccurrence)).OpEgal(0))
			{
				this.Racine.mWD_LIB_Info.SetValeur(new WDChaine("Aucun résultat"));
			}
			else
			{
				this.Racine.mWD_LIB_Info.SetValeur((this.Racine.mWD_ZR_Resultats.GetPropriete(EPROPRIETE.PropOccurrence)).OpPlus(" favoris"));
			}
		}

		/// <summary>
		/// Procédure : fWD_recuperePhotos
		/// </summary>
		public void fWD_recuperePhotos()
		{
			WDObjet wDObjet;
			WDObjet wDObjet1;
			WDObjet wDObjet2;
			using GEN_AutoNotifieProcedure gENAutoNotifieProcedure = new GEN_AutoNotifieProcedure("RécupèrePhotos", this);
			wDObjet = new WDBuffer();
			// Snapshot of the record count, taken once before the loop.
			wDObjet1 = new WDEntier(APITableau.GEN_TableauOccurrence(this.Parent.vWD_gtabFavoris));
			wDObjet2 = new WDEntier(1);
			while (wDObjet2.OpInfEgal(wDObjet1))
			{
				// Only records whose photo field is non-empty get a request. Records with an empty
				// field are skipped, and fWD_rafraichitZR later adds them as rows without a photo.
				if ((((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet2)).mWD_sPhoto).OpDiff(""))
				{
					// Asks the photo URL for the image of this record's ID, as "?id=" followed by
					// the ID. A failed request leaves the photo field unchanged.
					if ((APIHTTP.GEN_HTTPRequete(GWDPWP7_Immo.vWD_gsURLPhoto.OpPlus("?id=").OpPlus(((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet2)).mWD_nID).GetString(), null, null, null, null, null, null)).GetBool())
					{
						// On success, the downloaded bytes replace the record's photo field in the
						// array, so fWD_rafraichitZR reads image data from the same field.
						wDObjet.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
						((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet2)).mWD_sPhoto.SetValeur(wDObjet);
					}
				}
				wDObjet2.vOpInc();
			}
			// Rebuilds the zone once every record has been processed; it is called on this photo
			// thread, not on the thread that opened the window.
			this.Racine.fWD_rafraichitZR();
		}

		/// <summary>
		/// Procédure : fWD_remplitZR
		/// </summary>
		public void fWD_remplitZR()
		{
			// Fills the zone straight from the array, without formatting price or type and without
			// the four-value case for missing photos.
			WDObjet wDObjet;
			WDObjet wDObjet1;
			using GEN_AutoNotifieProcedure gENAutoNotifieProcedure = new GEN_AutoNotifieProcedure("RemplitZR", this);
			// Clears the rows first, as fWD_rafraichitZR does, so calling it again does not
			// duplicate them.
			APIChampZR.GEN_ZoneRepeteeSupprimeTout(this.Racine.mWD_ZR_Resultats);
			wDObjet = new WDEntier(APITableau.GEN_TableauOccurrence(this.Parent.vWD_gtabFavoris));
			wDObjet1 = new WDEntier(1);
			while (wDObjet1.OpInfEgal(wDObjet))
			{
				GWDFFEN_Favoris.GWDZR_Resultats mWDZRResultats = this.Racine.mWD_ZR_Resultats;
				WDObjet[] wDObjetArray = new WDObjet[5];
				// The values are passed in attribute order, so the raw price lands in ATT_Prix and
				// the raw surface in ATT_Type.
				wDObjetArray[0] = ((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet1)).mWD_nID;
				wDObjetArray[1] = ((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet1)).mWD_nPrix;
				wDObjetArray[2] = ((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet1)).mWD_sVille;
				wDObjetArray[3] = ((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet1)).mWD_nSurface;
				wDObjetArray[4] = ((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet1)).mWD_sPhoto;
				APIChampZR.GEN_ZoneRepeteeAjouteLigne(mWDZRResultats, wDObjetArray);
				wDObjet1.vOpInc();
			}
			// Same label rule as fWD_rafraichitZR: a zone with no rows shows "Aucun résultat",
			// otherwise the row count followed by " favoris".
			if ((this.Racine.mWD_ZR_Resultats.GetPropriete(EPROPRIETE.PropOccurrence)).OpEgal(0))
			{
				this.Racine.mWD_LIB_Info.SetValeur(new WDChaine("Aucun résultat"));
			}
			else
			{
				this.Racine.mWD_LIB_Info.SetValeur((this.Racine.mWD_ZR_Resultats.GetPropriete(EPROPRIETE.PropOccurrence)).OpPlus(" favoris"));
			}
		}

		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Favoris";
			GWDFFEN_Favoris gWDFFENFavori = this;
			// Creates the one-dimension favourites array with zero elements and GWDCSTResultat as
			// its element type; it grows when the reply is parsed into it.
			gWDFFENFavori.vWD_gtabFavoris = new WDTableauSimple(1, new int[] { 0 }, 0, 36, typeof(GWDCSTResultat), false);
			// Registers the array under the name gtabFavoris.
			base.GEN_AjouteVariableGlobale("gtabFavoris", this.vWD_gtabFavoris);
			return new WDVoid(string.Empty);
		}

		protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
		{
			// Fetching from the server only when there is at least one favourite ID avoids sending
			// an empty "fav=" query.
			if ((GWDPWP7_Immo.vWD_gtabIDFavoris.GetPropriete(EPROPRIETE.PropOccurrence)).OpSup(0))
			{
				// Runs the fetch on a background thread named "RécupèreFavoris"; the procedure is
				// found through the name registered in GEN_vDeclareProcedures.
				APIThread.GEN_ThreadExecute("RécupèreFavoris", 0, (new WDChaine("FEN_Favoris.RécupèreFavoris")).GetString(), new WDObjet[0]);
			}
			else
			{
				// With no IDs, the empty array gives no rows, so the label shows "Aucun résultat"
				// and the window stays open.
				this.Racine.fWD_rafraichitZR();
			}
			return new WDVoid("GEN_vPCODE_Initialisation");
		}

		/// <summary>
		/// Maps the procedure names used by thread calls to the method names. Renaming a method
		/// without updating this mapping breaks the thread starts that call it by name.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			base.GEN_DeclareProcedure("RécupèreFavoris", "fWD_recupereFavoris");
			base.GEN_DeclareProcedure("RafraichitZR", "fWD_rafraichitZR");
			base.GEN_DeclareProcedure("RécupèrePhotos", "fWD_recuperePhotos");
			base.GEN_DeclareProcedure("RemplitZR", "fWD_remplitZR");
		}

		/// <summary>
		/// No events are enabled at window level; this is called from GEN_vInitialiserObjet.
		/// </summary>
		protected void _ActiveEcoute()
		{
		}

		/// <summary>
		/// Creates the control instances; GEN_vInitialiserObjet dereferences these fields, so they
		/// must exist before it runs.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			this.mWD_ZR_Resultats = new GWDFFEN_Favoris.GWDZR_Resultats();
			this.mWD_IMG_bg_top = new GWDFFEN_Favoris.GWDIMG_bg_top();
			this.mWD_LIB_Info = new GWDFFEN_Favoris.GWDLIB_Info();
			this.mWD_IMG_SansNom1 = new GWDFFEN_Favoris.GWDIMG_SansNom1();
			this.mWD_IMG_Vide = new GWDFFEN_Favoris.GWDIMG_Vide();
		}

		/// <summary>
		/// Sets the window's identity and behaviour, then links each control to this window and
		/// adds it, one control after another.
		/// </summary>
		protected override void GEN_vInitialiserObjet()
		{
			base.GEN_QUID = 17272226364L;
			base.GEN_CheckSum = "939797761";
			base.GEN_Nom = "FEN_Favoris";
			base.GEN_Type = 1;
			this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
			base.GEN_OrientationSupportee = 0;
			base.GEN_AscenseursAuto = true;
			base.GEN_SetModeOuverture(3);
			this._ActiveEcoute();
			// The zone's Racine must be set here, before any row item exists, because
			// GWDZR_Resultats_ITEM copies it into each of its child controls.
			this.mWD_ZR_Resultats.Racine = this.Racine;
			this.mWD_ZR_Resultats.Parent = this;
			this.mWD_ZR_Resultats.GEN_Parent = this;
			base.GEN_AjouteChamp(this.mWD_ZR_Resultats);
			this.mWD_IMG_bg_top.Racine = this.Racine;
			this.mWD_IMG_bg_top.Parent = this;
			this.mWD_IMG_bg_top.GEN_Parent = this;
			base.GEN_AjouteChamp(this.mWD_IMG_bg_top);
			this.mWD_LIB_Info.Racine = this.Racine;
			this.mWD_LIB_Info.Parent = this;
			this.mWD_LIB_Info.GEN_Parent = this;
			base.GEN_AjouteChamp(this.mWD_LIB_Info);
			this.mWD_IMG_SansNom1.Racine = this.Racine;
			this.mWD_IMG_SansNom1.Parent = this;
			this.mWD_IMG_SansNom1.GEN_Parent = this;
			base.GEN_AjouteChamp(this.mWD_IMG_SansNom1);
			this.mWD_IMG_Vide.Racine = this.Racine;
			this.mWD_IMG_Vide.Parent = this;
			this.mWD_IMG_Vide.GEN_Parent = this;
			base.GEN_AjouteChamp(this.mWD_IMG_Vide);
		}

		/// <summary>
		/// Repeated-row zone: declares one attribute per row control and opens the detail window
		/// for the tapped row.
		/// </summary>
		public class GWDZR_Resultats : WDZoneRepetee
		{
			public GWDFFEN_Favoris Racine;

			public GWDFFEN_Favoris Parent;

			public GWDZR_Resultats()
			{
			}

			protected override ItemZR GEN_vCreeItemZR()
			{
				// Each row is built as a GWDZR_Resultats_ITEM bound to this zone.
				return new GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM(this);
			}

			/// <summary>
			/// Fixes the zone below the header, at y 88 with a height of 443, so it ends at y 531;
			/// each row is 84 high.
			/// </summary>
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = this.Racine;
				base.GEN_QUID = 23971047364L;
				base.GEN_CheckSum = "1002953659";
				base.GEN_Nom = "ZR_Résultats";
				base.GEN_Type = 30;
				this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(0, 88);
				base.GEN_SetTailleInitiale(320, 443);
				this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
				base.GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
				base.GEN_HauteurLigne = 84;
				this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Zone répétée"));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 4278190081u, false, false, false, -1, 0, 0);
				// Each attribute binds a row value to one control's value. The order declared
				// here, ID, price, location, type, photo, is the order of the values passed to
				// GEN_ZoneRepeteeAjouteLigne.
				base.GEN_DeclareAttribut("ATT_ID", "LIB_i", EPROPRIETE.PropValeur);
				base.GEN_DeclareAttribut("ATT_Prix", "LIB_Prix", EPROPRIETE.PropValeur);
				base.GEN_DeclareAttribut("ATT_Localisation", "LIB_Localisation", EPROPRIETE.PropValeur);
				base.GEN_DeclareAttribut("ATT_Type", "LIB_Type", EPROPRIETE.PropValeur);
				base.GEN_DeclareAttribut("ATT_Photo", "IMG_Photo", EPROPRIETE.PropValeur);
				this._ActiveEcoute();
			}

			/// <summary>
			/// Finds the record whose ID equals the selected row's ATT_ID and opens FEN_Détails
			/// with it as its single parameter.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Selection(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Sélection d'une ligne de ZR_Résultats";
				base.GEN_vPCODE_Selection(pcode);
				WDObjet wDObjet = null;
				// Starts as an empty record. If no ID matches, FEN_Détails receives this empty
				// record.
				wDObjet = new GWDCSTResultat();
				WDObjet wDObjet1 = new WDEntier(APITableau.GEN_TableauOccurrence(this.Parent.vWD_gtabFavoris));
				WDObjet wDObjet2 = new WDEntier(1);
				// The loop does not stop at the first match; if several records share the ID, the
				// last one is passed.
				while (wDObjet2.OpInfEgal(wDObjet1))
				{
					if ((((GWDCSTResultat)this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet2)).mWD_nID).OpEgal(base.GEN_GetAttributParNom("ATT_ID")))
					{
						wDObjet.SetValeur(this.Parent.vWD_gtabFavoris.GetSousElement(wDObjet2));
					}
					wDObjet2.vOpInc();
				}
				string str = "FEN_Détails";
				WDObjet[] objArray = new WDObjet[1];
				objArray[0] = wDObjet;
				APIIHMCore.GEN_OuvreFille(str, objArray);
				return new WDVoid("GEN_vPCODE_Selection");
			}

			protected void _ActiveEcoute()
			{
				// Turns on the selection event, which makes GEN_vPCODE_Selection run when a row is
				// tapped.
				base.GEN_ActiveEvenement_Selection();
			}

			/// <summary>
			/// One row of the zone, holding a photo, three labels and a separator line.
			/// </summary>
			public class GWDZR_Resultats_ITEM : ItemZR
			{
				private GWDFFEN_Favoris.GWDZR_Resultats Parent;

				/// <summary>
				/// Child controls are created when the item is constructed, so
				/// GEN_vInitialiserSousObjets can link them immediately.
				/// </summary>
				public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDIMG_Photo mWD_IMG_Photo = new GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDIMG_Photo();

				public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDLIB_Type mWD_LIB_Type = new GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDLIB_Type();

				public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDLIB_Localisation mWD_LIB_Localisation = new GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDLIB_Localisation();

				public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDLIB_Prix mWD_LIB_Prix = new GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDLIB_Prix();

				public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDIMG_Separateur mWD_IMG_Separateur = new GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM.GWDIMG_Separateur();

				/// <summary>
				/// Keeps the typed zone so each child control can take its Racine from the zone.
				/// </summary>
				public GWDZR_Resultats_ITEM(GWDFFEN_Favoris.GWDZR_Resultats Parent) : base(Parent)
				{
					this.Parent = Parent;
				}

				protected override void GEN_vInitialiserSousObjets()
				{
					// Each child control gets the window from the zone's Racine and this row as
					// its parent, then is added to the row.
					this.mWD_IMG_Photo.Racine = this.Parent.Racine;
					this.mWD_IMG_Photo.Parent = this;
					this.mWD_IMG_Photo.GEN_Parent = this;
					base.GEN_AjouteChamp(this.mWD_IMG_Photo);
					this.mWD_LIB_Type.Racine = this.Parent.Racine;
					this.mWD_LIB_Type.Parent = this;
					this.mWD_LIB_Type.GEN_Parent = this;
					base.GEN_AjouteChamp(this.mWD_LIB_Type);
					this.mWD_LIB_Localisation.Racine = this.Parent.Racine;
					this.mWD_LIB_Localisation.Parent = this;
					this.mWD_LIB_Localisation.GEN_Parent = this;
					base.GEN_AjouteChamp(this.mWD_LIB_Localisation);
					this.mWD_LIB_Prix.Racine = this.Parent.Racine;
					this.mWD_LIB_Prix.Parent = this;
					this.mWD_LIB_Prix.GEN_Parent = this;
					base.GEN_AjouteChamp(this.mWD_LIB_Prix);
					this.mWD_IMG_Separateur.Racine = this.Parent.Racine;
					this.mWD_IMG_Separateur.Parent = this;
					this.mWD_IMG_Separateur.GEN_Parent = this;
					base.GEN_AjouteChamp(this.mWD_IMG_Separateur);
				}

				/// <summary>
				/// Row image bound to ATT_Photo; rows added without a photo value keep the initial
				/// image set below.
				/// </summary>
				public class GWDIMG_Photo : WDImage
				{
					public GWDFFEN_Favoris Racine;

					public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

					public GWDIMG_Photo()
					{
					}

					protected override void GEN_vInitialiserObjet()
					{
						base.GEN_Fenetre = this.Racine;
						base.GEN_QUID = 24010368964L;
						base.GEN_CheckSum = "1003336843";
						base.GEN_Nom = "IMG_Photo";
						base.GEN_Type = 30001;
						this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
						base.GEN_EtatInitial = 0;
						base.GEN_VisibleInitial = true;
						// At 7,13 with a size of 85x57, the image fills the left part of the row.
						base.GEN_SetPositionInitiale(7, 13);
						base.GEN_SetTailleInitiale(85, 57);
						this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
						base.GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
						// A fixed local path string is given as the initial image value.
						base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\maison_orange.png");
						this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
						this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this._ActiveEcoute();
					}

					protected void _ActiveEcoute()
					{
					}
				}

				public class GWDLIB_Type : WDLibelle
				{
					public GWDFFEN_Favoris Racine;

					public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

					public GWDLIB_Type()
					{
					}

					protected override void GEN_vInitialiserObjet()
					{
						base.GEN_Fenetre = this.Racine;
						base.GEN_QUID = 24016922564L;
						base.GEN_CheckSum = "1003400099";
						base.GEN_Nom = "LIB_Type";
						base.GEN_Type = 3;
						this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
						base.GEN_EtatInitial = 0;
						base.GEN_VisibleInitial = true;
						base.GEN_SetPositionInitiale(105, 28);
						base.GEN_SetTailleInitiale(206, 30);
						this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
						base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
						// Design-time text; at run time ATT_Type writes each row's text, such as
						// "Appartement - 75m²".
						this.Valeur = new WDChaine("Type de l'annonce");
						this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
						this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(true));
						this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						this._ActiveEcoute();
					}

					protected void _ActiveEcoute()
					{
					}
				}

				/// <summary>
				/// Label bound to ATT_Localisation, which receives the city.
				/// </summary>
				public class GWDLIB_Localisation : WDLibelle
				{
					public GWDFFEN_Favoris Racine;

					public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

					public GWDLIB_Localisation()
					{
					}

					protected override void GEN_vInitialiserObjet()
					{
						base.GEN_Fenetre = this.Racine;
						base.GEN_QUID = 24023476164L;
						base.GEN_CheckSum = "1003465635";
						base.GEN_Nom = "LIB_Localisation";
						base.GEN_Type = 3;
						this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
						base.GEN_EtatInitial = 0;
						base.GEN_VisibleInitial = true;
						// Placed above the type label, at y 5, with the type label at y 28 and the
						// price label at y 51.
						base.GEN_SetPositionInitiale(105, 5);
						base.GEN_SetTailleInitiale(206, 25);
						this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
						base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
						this.Valeur = new WDChaine("Localisation");
						this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
						this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(true));
						this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						this._ActiveEcoute();
					}

					protected void _ActiveEcoute()
					{
					}
				}

				/// <summary>
				/// Label bound to ATT_Prix; fWD_rafraichitZR writes the formatted price into it.
				/// </summary>
				public class GWDLIB_Prix : WDLibelle
				{
					public GWDFFEN_Favoris Racine;

					public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

					public GWDLIB_Prix()
					{
					}

					protected override void GEN_vInitialiserObjet()
					{
						base.GEN_Fenetre = this.Racine;
						base.GEN_QUID = 24030029764L;
						base.GEN_CheckSum = "1003531171";
						base.GEN_Nom = "LIB_Prix";
						base.GEN_Type = 3;
						this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
						base.GEN_EtatInitial = 0;
						base.GEN_VisibleInitial = true;
						base.GEN_SetPositionInitiale(115, 51);
						base.GEN_SetTailleInitiale(196, 25);
						this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
						base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
						this.Valeur = new WDChaine("1000000 €");
						// Set to 2, unlike the other row labels, which use 0.
						this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(2));
						this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(1526228));
						this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
						this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(true));
						this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						this._ActiveEcoute();
					}

					protected void _ActiveEcoute()
					{
					}
				}

				/// <summary>
				/// A 1-pixel line at y 82 in each 84-high row, drawn to separate rows.
				/// </summary>
				public class GWDIMG_Separateur : WDImage
				{
					public GWDFFEN_Favoris Racine;

					public GWDFFEN_Favoris.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

					public GWDIMG_Separateur()
					{
					}

					protected override void GEN_vInitialiserObjet()
					{
						base.GEN_Fenetre = this.Racine;
						base.GEN_QUID = 24036583364L;
						base.GEN_CheckSum = "1003598987";
						base.GEN_Nom = "IMG_Separateur";
						base.GEN_Type = 30001;
						this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
						base.GEN_EtatInitial = 0;
						base.GEN_VisibleInitial = true;
						base.GEN_SetPositionInitiale(-1, 82);
						base.GEN_SetTailleInitiale(320, 1);
						this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));
						base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
						base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\separateur.png");
						this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
						this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this._ActiveEcoute();
					}

					protected void _ActiveEcoute()
					{
					}
				}
			}
		}

		/// <summary>
		/// Header bar at y 50 with a height of 40, under the banner image, which spans y 0 to 50.
		/// </summary>
		public class GWDIMG_bg_top : WDImage
		{
			public GWDFFEN_Favoris Racine;

			public GWDFFEN_Favoris Parent;

			public GWDIMG_bg_top()
			{
			}

			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = this.Racine;
				base.GEN_QUID = 24095584464L;
				base.GEN_CheckSum = "1004188998";
				base.GEN_Nom = "IMG_bg_top";
				base.GEN_Type = 30001;
				this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(0, 50);
				base.GEN_SetTailleInitiale(320, 40);
				this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
				base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\top_bar.png");
				this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(1526228));
				this._ActiveEcoute();
			}

			protected void _ActiveEcoute()
			{
			}
		}

		/// <summary>
		/// Window-level status label drawn over the header bar: it is inside its area and has
		/// altitude 3, above the bar's 2.
		/// </summary>
		public class GWDLIB_Info : WDLibelle
		{
			public GWDFFEN_Favoris Racine;

			public GWDFFEN_Favoris Parent;

			public GWDLIB_Info()
			{
			}

			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = this.Racine;
				base.GEN_QUID = 24121801964L;
				base.GEN_CheckSum = "1004448893";
				base.GEN_Nom = "LIB_Info";
				base.GEN_Type = 3;
				this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(7, 54);
				base.GEN_SetTailleInitiale(296, 30);
				this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
				base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				// Initial text while loading; both display procedures overwrite it with the count
				// or "Aucun résultat".
				this.Valeur = new WDChaine("Chargement en cours...");
				this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(15137531));
				this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				this._ActiveEcoute();
			}

			protected void _ActiveEcoute()
			{
			}
		}

		/// <summary>
		/// Banner image across the top of the window, at 0,0 with a size of 320x50.
		/// </summary>
		public class GWDIMG_SansNom1 : WDImage
		{
			public GWDFFEN_Favoris Racine;

			public GWDFFEN_Favoris Parent;

			public GWDIMG_SansNom1()
			{
			}

			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = this.Racine;
				base.GEN_QUID = 24134909164L;
				base.GEN_CheckSum = "1004582245";
				base.GEN_Nom = "IMG_SansNom1";
				base.GEN_Type = 30001;
				this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(0, 0);
				base.GEN_SetTailleInitiale(320, 50);
				this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
				base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\banniere2.png");
				this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this._ActiveEcoute();
			}

			protected void _ActiveEcoute()
			{
			}
		}

		/// <summary>
		/// Image with the same size and image file as the row photo. At x -137 with a width of 85
		/// it spans -137 to -52, left of the visible area.
		/// </summary>
		public class GWDIMG_Vide : WDImage
		{
			public GWDFFEN_Favoris Racine;

			public GWDFFEN_Favoris Parent;

			public GWDIMG_Vide()
			{
			}

			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = this.Racine;
				base.GEN_QUID = 24161126664L;
				base.GEN_CheckSum = "1004844420";
				base.GEN_Nom = "IMG_Vide";
				base.GEN_Type = 30001;
				this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(-137, 0);
				base.GEN_SetTailleInitiale(85, 57);
				this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));
				base.GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\maison_orange.png");
				this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this._ActiveEcoute();
			}

			protected void _ActiveEcoute()
			{
			}
		}
	}
}
