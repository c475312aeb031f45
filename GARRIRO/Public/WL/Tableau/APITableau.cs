#pragma warning disable 1591  // Commentaires XML
#pragma warning disable 108 // 'int#' masque l'héritage de l'élément de membre 'object#'. Utilisez le mot clé new si masquer était prévu.
using System;
using System.Text;

using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.TypeComplexe.Tableau;

using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.TypeComplexe;
using GARRIRO.Interne.TypeComplexe.Tableau;
using GARRIRO.Interne.Util;

namespace GARRIRO.Public.WL.Tableau {
	/// <summary>
	/// Méthode Tableau de WLangage.
	/// </summary>
	public static class APITableau {
		// GEN_TableauAjoute, GEN_Ajoute ne permet pas d'ajouter un tableau associatif dans un tableau global.
		public static WDEntier GEN_TableauAjoute( WDObjet obj, WDObjet element = null )	{using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauAjoute, true ) ) {
			return new WDEntier( __s_Ajouter( obj, element ) );
		}}
		// GEN_TableauAjoute, GEN_Ajoute ne permet pas d'ajouter un tableau associatif dans un tableau global.
		public static WDEntier GEN_Ajoute( WDObjet obj, WDObjet element = null ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Ajoute, true ) ) {
			return new WDEntier( __s_Ajouter( obj, element ) );
		}}

        private static int __s_Ajouter(WDObjet obj, WDObjet element)	{
			WDTableau tab = __s_VerifTableauNonAssociatif( obj, true );

			return tab.vAjouterElement( element );
		}

		// GEN_TableauSupprime, GEN_Supprime fonctionne aussi pour les tableaux associatifs
		public static void GEN_TableauSupprime( WDObjet obj, WDObjet param )	{using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauSupprime, true ) ) {
			__s_Supprimer( obj, param );
		}}
		// GEN_TableauSupprime, GEN_Supprime fonctionne aussi pour les tableaux associatifs
		public static void GEN_Supprime( WDObjet obj, WDObjet param ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Supprime, true ) ) {
			__s_Supprimer( obj, param );
		}}

        private static void __s_Supprimer(WDObjet obj, WDObjet param)	{
			IWDTableau tab = __s_VerifTableau( obj, true );

			tab.vSupprimerElement( param );
		}

		public static void GEN_TableauSupprimeTout( WDObjet obj )	{using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauSupprimeTout, true ) ) {
			__s_SupprimerTout( obj );
		}}
		public static void GEN_SupprimeTout( WDObjet obj ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.SupprimeTout, true ) ) {
			__s_SupprimerTout( obj );
		}}

        private static void __s_SupprimerTout(WDObjet obj)	{
			IWDTableau tab = __s_VerifTableau( obj, true );

			tab.vViderTableau();
		}

		// GEN_TableauInsere, GEN_Insere fonctionne aussi pour les tableaux associatifs
		public static void GEN_TableauInsere( WDObjet obj, WDObjet param, WDObjet element = null )	{using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauInsere, true ) ) {
			__s_Inserer( obj, param, element );
		}}
		// GEN_TableauInsere, GEN_Insere fonctionne aussi pour les tableaux associatifs
		public static void GEN_Insere( WDObjet obj, WDObjet param, WDObjet element = null ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Insere, true ) ) {
			__s_Inserer( obj, param, element );
		}}

        private static void __s_Inserer(WDObjet obj, WDObjet param, WDObjet element)	{
			IWDTableau tab = __s_VerifTableau( obj, true );

			tab.vInsererElement( element, param );
		}

        // Tri un tableau
		public static void GEN_TableauTrie( WDObjet obj, int nType = (int) ConstanteTableau.OPT_TABLEAU_TRIE.TT_CROISSANT, WDObjet param = null ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauTrie, true ) ) {
			__s_Trier( obj, nType, param );
		}}
		public static void GEN_Trie( WDObjet obj, int nType = (int) ConstanteTableau.OPT_TABLEAU_TRIE.TT_CROISSANT, WDObjet param = null ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Trie, true ) ) {
			__s_Trier( obj, nType, param );
		}}

        private static void __s_Trier(WDObjet obj, int nType, WDObjet param)	{
			WDTableau WDTab = __s_VerifTableauNonAssociatif( obj, true );

			if( param == null )	{
				// Without param the whole array is sorted, and only ascending or descending is
				// accepted.
				switch( (ConstanteTableau.OPT_TABLEAU_TRIE) nType ) {
					case ConstanteTableau.OPT_TABLEAU_TRIE.TT_CROISSANT:
						WDTab.vTrier( true );
						break;
					case ConstanteTableau.OPT_TABLEAU_TRIE.TT_DECROISSANT:
						WDTab.vTrier( false );
						break;
					default:
						Erreur.ThrowFatal( ErreurTableau.TABLEAU_TYPE_TRI_SIMPLE );
						break;
				}
			} else {
				// A numeric param is a column number; a non-numeric one is read as a string. For a
				// class array that string holds member names and needs TT_MEMBRE; otherwise
				// it holds columns and needs TT_COLONNE.
				if( param.EstTypeNumerique() )	{
					int nColonne = param.GetInt();
					switch( (ConstanteTableau.OPT_TABLEAU_TRIE) nType ) {
						case ConstanteTableau.OPT_TABLEAU_TRIE.TT_CROISSANT:
							WDTab.vTrierColonne( nColonne, true );
							break;
						case ConstanteTableau.OPT_TABLEAU_TRIE.TT_DECROISSANT:
							WDTab.vTrierColonne( nColonne, false );
							break;
						default:
							Erreur.ThrowFatal( ErreurTableau.TABLEAU_TYPE_TRI_SIMPLE );
							break;
					}
				} else	{
					if( WDTab.vIsTableauClasse() ) {
						if( nType != (int) ConstanteTableau.OPT_TABLEAU_TRIE.TT_MEMBRE )
							Erreur.ThrowFatal( ErreurTableau.TABLEAU_TYPE_TRI_AVANCE );

						WDTab.vTrierTableauClasse( param.GetString() );
					} else {
						if( nType != (int) ConstanteTableau.OPT_TABLEAU_TRIE.TT_COLONNE )
							Erreur.ThrowFatal( ErreurTableau.TABLEAU_TYPE_TRI_AVANCE );

						WDTab.vTrierColonnes( param.GetString() );
					}
				}
			}
		}

		/// <summary>
		/// Retourne des informations sur le tableau.
		/// </summary>
		/// <param name="obj">Tableau dont on va retourner les informations.</param>
		/// <param name="nTypeInfo">Type d'information de dimension demandée (OPT_TABINFOS_).</param>
		/// <param name="nParam">Dimension à déterminer si nTypeInfo est égal à TBI_DIMENSION.</param>
		/// <returns>Type d'informations du tableau.</returns>
		public static WDEntier GEN_TableauInfo( WDObjet obj, int nTypeInfo, int nParam = 1 ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauInfo, true ) ) {
			IWDTableau tab = __s_VerifTableau( obj, false );

			return new WDEntier( WDTableau.s_GetTableauInfo( tab, nTypeInfo, nParam ) );
		}}

		/// <summary>
		/// Retourne le nombre d'éléments présents dans un tableau.
		/// </summary>
		/// <param name="obj">Tableau à tester.</param>
		/// <returns>Retourne le nombre d'éléments.</returns>
		public static WDEntier GEN_TableauOccurrence( WDObjet obj ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauOccurrence, true ) ) {
			IWDTableau tab = __s_VerifTableau( obj, false );

			return new WDEntier( tab.vGetNbElement( 1 ) );
		}}

		/// <summary>
		/// Recopie le contenu du tableau fourni en second paramètre dans le premier.
		/// </summary>
		/// <param name="obj1">Tableau destination.</param>
		/// <param name="obj2">Tableau source.</param>
		public static void GEN_TableauCopie( WDObjet obj1, WDObjet obj2 ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauCopie, true ) ) {
			IWDTableau A, B;

			A = __s_VerifTableau( obj1, true );
			B = __s_VerifTableau( obj2, false );

			// Copying an array onto itself is skipped, so the destination is never emptied or
			// rewritten from its own contents.
			if( A == B )
				return;

			// The call is made on the source, B, with the destination, A, as its argument.
			B.vCopierTableau( A );
		} }

		/// <summary>
		/// Effectue une recherche d'un élément dans un tableau.
		/// </summary>
		/// <param name="obj">Tableau à analyser.</param>
		/// <param name="nTypeRecherche">Type de recherche (OPT_RECH_TABLEAU_).</param>
		/// <param name="tabParam">Paramètres de recherche.</param>
		/// <returns>Retourne -1 si la recherche échoue, l'indice trouvé sinon.</returns>
		public static WDEntier GEN_TableauCherche(WDObjet obj, int nTypeRecherche, params WDObjet[] tabParam) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauCherche, false ) ) {
			return new WDEntier( __s_Chercher( obj, nTypeRecherche, tabParam ) );
		}}
		/// <summary>
		/// Effectue une recherche d'un élément dans un tableau.
		/// </summary>
		/// <param name="obj">Tableau à analyser.</param>
		/// <param name="nTypeRecherche">Type de recherche (OPT_RECH_TABLEAU_).</param>
		/// <param name="tabParam">Paramètres de recherche.</param>
		/// <returns>Retourne -1 si la recherche échoue, l'indice trouvé sinon.</returns>
		public static WDEntier GEN_Cherche( WDObjet obj, int nTypeRecherche, params WDObjet[] tabParam ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Cherche, true ) ) {
			return new WDEntier( __s_Chercher( obj, nTypeRecherche, tabParam ) );
		}}
		
		private static int __s_Chercher(WDObjet obj, int nTypeRecherche, WDObjet[] tabParam )	{
			WDTableau tab = __s_VerifTableauNonAssociatif( obj, true );

			if( tab.vIsTableauClasse() )
            {
				int nIndice = 0;
				string[] tabMembre = tabParam[0].GetString().Split(';');

				// A class array is searched by member names joined with ';'. Exactly one value
				// must follow for each member, plus an optional start index. For example,
				// "Nom;Age" gives 2 members, so tabParam must hold 3 or 4 entries; anything else
				// raises a fatal error.
				if( tabMembre.Length > tabParam.Length - 1 || tabParam.Length > tabMembre.Length + 2 )
					Erreur.ThrowFatal( ErreurTableau.TABLEAU_CHERCHE_SANS_VALEUR );
				
				// An entry beyond the member values is the start index. It must be a WDEntier
				// exactly, since other numeric types are rejected rather than converted.
				if( tabParam.Length - 1 > tabMembre.Length ) {
					if( !( tabParam[tabMembre.Length + 1] is WDEntier ) )
						Erreur.ThrowFatal( ErreurTableau.TABLEAU_CHERCHE_INDICE_ENTIER );

					nIndice = tabParam[tabMembre.Length + 1].GetInt();
					// A negative start index is not an error; it reports "not found".
					if( nIndice < 0 )
						return -1;
				}

				// Only the member values are copied, in member order. The start index that may
				// follow them is left out.
				WDObjet[] tabDB = new WDObjet[tabMembre.Length];
				if( tabParam.Length > 1 )
					Array.Copy( tabParam, 1, tabDB, 0, tabMembre.Length );
	
				// A normal search goes through the dichotomic class search and ignores the start
				// index. The other search types receive it.
				if( nTypeRecherche == (int) ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_DICHOTOMIQUE) {
					return tab.vRechercheDichotomiqueClasse( tab.GetTableau(), tabDB, tabMembre );
                }

				// The language index is 1-based and the callee takes it 0-based, so nIndice - 1 is
				// passed. With no start index given, 0 becomes -1.
				return tab.vRechercheTableauClasse( tab.GetTableau(), tabMembre, tabDB, nTypeRecherche, nIndice - 1 );
			}

			// A one-dimensional array takes the value and an optional start index, so 1 or 2
			// parameters. Other counts fall through to the 2-dimension branch or the final error.
			if( tab.vGetNbDimension() == 1 && tabParam.Length >= 1 && tabParam.Length <= 2 )
			{
				int nIndice = 0;
				if( tabParam.Length == 2 )
					nIndice = tabParam[1].GetInt();

				if( nIndice < 0 )
					return -1;

				if( nTypeRecherche == (int) ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_DICHOTOMIQUE )
					return tab.vRechercheDichotomique( tab.GetTableau(), tabParam[0], -1);

				// The start index is shifted to 0-based here too, and -1 as the last argument
				// means no column.
				return tab.vRecherche( tab.GetTableau(), tabParam[0], nTypeRecherche, nIndice-1, -1 );
			}
			if( tab.vGetNbDimension() == 2 && tabParam.Length >= 2 )
			{
				int nIndice;
				// In a 2-dimension array, a string first parameter lists several columns as "1;3".
				// A numeric first parameter names a single column.
				if( tabParam[0] is WDChaine ) // recherche multicolonne
				{
					// RemoveEmptyEntries makes "1;;3" mean columns 1 and 3, so a doubled or
					// trailing ';' adds no column.
					string[] arrayColonne = tabParam[0].GetString().Split( new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries );
					int[] tabColonne = new int[arrayColonne.Length];
					try
					{
						int nIndex = 0;
						for( int i = 0; i < arrayColonne.Length; i++ )
						{
							// A column entry that is not an integer makes int.Parse throw, which
							// the catch below turns into -1 instead of an error.
							int nColonne = int.Parse( arrayColonne[i] );

							// Columns are 1-based and must lie between 1 and the column count.
							if( nColonne < 1 || nColonne > tab.vGetNbColonne() )
								Erreur.ThrowFatal( ErreurTableau.TABLEAU_COLONNE_INCORRECTE, nColonne, tab.vGetNbColonne() );

							tabColonne[nIndex] = nColonne;
							nIndex++;
						}
					}
					catch( FormatException )
					{
						return -1;
					}
					catch( OverflowException )
					{
						return -1;
					}

					nIndice = 0;
					// After the column list come one value per column, then an optional start
					// index. With columns "1;3", tabParam holds 3 entries without a start index or
					// 4 with one.
					if( tabParam.Length - 2 == tabColonne.Length )
						nIndice = tabParam[tabParam.Length - 1].GetInt();
					else if( tabParam.Length - 1 != tabColonne.Length )
						Erreur.ThrowFatal( ErreurTableau.TABLEAU_CHERCHE_SANS_VALEUR );

					if( nIndice < 0 )
						return -1;

					int nIndiceTableau = -1;
					WDObjet[] tableau = tab.GetTableau();

					// The whole tabParam, column list included, is passed on together with the
					// parsed column numbers.
					nIndiceTableau = tab.vRechercheMultiColonne( tableau, tabParam, nTypeRecherche, nIndice - 1, tabColonne );

					return nIndiceTableau;
				}
				else// recherche mono colonne
				{
					nIndice = 0;
					// A single-column search takes column, value and an optional start index, so
					// at most 3 parameters.
					if( tabParam.Length == 3 )
						nIndice = tabParam[2].GetInt();
					else if( tabParam.Length > 3 )
						Erreur.ThrowFatal( ErreurTableau.TABLEAU_CHERCHE_SANS_VALEUR );

					if( nIndice < 0 )
						return -1;

					int iColonne = tabParam[0].GetInt();
					if( iColonne < 1 || iColonne > tab.vGetNbColonne() )
						Erreur.ThrowFatal( ErreurTableau.TABLEAU_COLONNE_INCORRECTE, iColonne, tab.vGetNbColonne() );

					WDObjet[] tableau = tab.GetTableau();

					// A normal search uses the dichotomic search on the given column and does not
					// use the start index.
					if( nTypeRecherche == (int) ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_DICHOTOMIQUE )
						return tab.vRechercheDichotomique( tableau, tabParam[1], iColonne );
					return tab.vRecherche( tableau, tabParam[1], nTypeRecherche, nIndice-1, iColonne );
				}
			}

			// This line is reached for any dimension or parameter count not handled above. The
			// return after it only satisfies the compiler, since ThrowFatal is expected to stop
			// execution.
			Erreur.ThrowFatal( ErreurTableau.TABLEAU_CHERCHE_SANS_VALEUR );

			return -1;
		}

		// Tableau vers éléments string séparés pour élements + texte CSV
		public static WDChaine GEN_TableauVersChaine( WDObjet obj, string strSeparateurLigne = "\r\n", string strSeparateurColonne = "\t" ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.TableauVersChaine, false ) ) {
			WDTableau tab = __s_VerifTableauNonAssociatif( obj, true );
			StringBuilder res = new StringBuilder();

			// A one-dimensional array has no columns, so its elements are separated by the line
			// separator. Whatever column separator was passed is ignored.
			if( tab.vGetNbDimension() == 1 )
                strSeparateurColonne = strSeparateurLigne;

			tab.vVersChaine( res, strSeparateurLigne, strSeparateurColonne );

			return new WDChaine( res.ToString() );
		}}

		public static WDChaine GEN_TableauVersCSV( WDObjet obj, string strSeparateurLigne = null, string strSeparateurColonne = null )	{
			// Called with a single separator, TableauVersCSV treats it as the column separator and
			// keeps "\r\n" between lines. For example, "," gives comma-separated columns on CRLF
			// lines. The default column separator is ";", not the tab used by TableauVersChaine.
			if( strSeparateurColonne == null && strSeparateurLigne != null )
				return GEN_TableauVersChaine( obj, "\r\n", strSeparateurLigne );
			return GEN_TableauVersChaine( obj, strSeparateurLigne != null ? strSeparateurLigne : "\r\n", strSeparateurColonne != null ? strSeparateurColonne : ";" );
		}

		/// <summary>
		/// Remplit le tableau obj à partir de la chaîne
		/// </summary>
		/// <param name="chaine">Chaîne à analyser garnir le tableau.</param>
		/// <param name="obj">Tableau à remplir.</param>
		/// <param name="strSeparateurLigne">Séparateur de ligne éventuel.</param>
		/// <param name="strSeparateurColonne">Séparateur de colonne éventuel.</param>
		public static void GEN_ChaineVersTableau( WDObjet chaine, WDObjet obj, string strSeparateurLigne = "\r\n", string strSeparateurColonne = "\t" ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.ChaineVersTableau, false ) ) {
			WDTableau tab = __s_VerifTableauNonAssociatif( obj, true );

			tab.vDepuisChaine(chaine.GetString(), strSeparateurLigne, strSeparateurColonne);
		} }

		public static void GEN_CSVVersTableau( WDObjet chaine, WDObjet obj, string strSeparateurColonne = ";" )	{
			GEN_ChaineVersTableau(chaine, obj, "\r\n", strSeparateurColonne);
		}

		/// <summary>
		/// A null obj is returned as null without an error. Any other non-array value raises a
		/// conversion error, and associative arrays also fail here because they are not WDTableau.
		/// </summary>
		private static WDTableau __s_VerifTableauNonAssociatif( WDObjet obj, bool bTestAllocation )	{
			if( obj == null )
				return null;

			if( obj is WDTableau ) {
				// Allocation is checked only when the caller asks for it. TableauInfo,
				// TableauOccurrence and the copy source skip the check.
				if( bTestAllocation && !( (WDTableau) obj ).vIsAlloue() )
					Erreur.ThrowFatal( ErreurTableau.TABLEAU_PAS_ALLOUE );

				return (WDTableau) obj;
			}

			Erreur.ThrowFatal( ErreurCore.CONVERSION_INVALIDE, obj.GetNomType(), MSG.Core.IDS_WLT_ARR );
			return null;
		}

		/// <summary>
		/// This differs from the check above by accepting any IWDTableau, so associative arrays
		/// pass. It is used by deleting, inserting, clearing, info and sums.
		/// </summary>
		private static IWDTableau __s_VerifTableau( WDObjet obj, bool bTestAllocation )	{
			if( obj == null )
				return null;

			if( obj is IWDTableau ) {
				if( bTestAllocation && !( (IWDTableau) obj ).vIsAlloue() )
					Erreur.ThrowFatal( ErreurTableau.TABLEAU_PAS_ALLOUE );

				return (IWDTableau) obj;
			}

			Erreur.ThrowFatal( ErreurCore.CONVERSION_INVALIDE, obj.GetNomType(), MSG.Core.IDS_WLT_ARR );
			return null;
		}

		// Fonction Somme sur tableau de type simple (pas de classes ni tableaux ni associatif)
		public static WDObjet GEN_Somme( WDObjet obj ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Somme, true ) ) {
			int nNbElement = 0;
			WDObjet somme = null;

			__s_SommeSurTableau( obj, out somme, out nNbElement );

			Throw.IfNull( somme );
			return somme;
		}}

		private static void __s_SommeSurTableau( WDObjet obj, out WDObjet Somme, out int nNbElement )	{
			IWDTableau tabInterne = __s_VerifTableau( obj, true );
			nNbElement = tabInterne.vGetNbElement();

			// Only numeric-like element types can be summed. Strings, classes and nested arrays
			// are refused before any addition is tried.
			switch( (WDObjet.WLTYPE) tabInterne.vGetTypeElement() ) {
				case WDObjet.WLTYPE.WLT_I4:
				case WDObjet.WLTYPE.WLT_I8:
				case WDObjet.WLTYPE.WLT_BOOL:
				case WDObjet.WLTYPE.WLT_CY:
				case WDObjet.WLTYPE.WLT_R8:
					break;
				default:
					Erreur.ThrowFatal( ErreurCore.FONCTION_INTERDITE_TYPE, obj.GetNomType() );
					break;
			}

			Somme = __s_Somme( obj, nNbElement, (WDObjet.WLTYPE) tabInterne.vGetTypeElement() );
		}

		private static WDObjet __s_Somme(WDObjet obj, int nNbElement, WDObjet.WLTYPE eTypeElement)	{
			// An empty array sums to a zero of its own element type, built through the allocator,
			// rather than to an integer.
			if( nNbElement == 0 )	{
				WDObjet o = WDAllocateur.s_GetInstance( eTypeElement );
				o.SetValeur( 0 );
				return o;
			}

			// The first element is cloned so the accumulator is a separate object from the element
			// stored in the array. Indices are 1-based, so the loop runs from 2 to nNbElement.
			WDObjet somme = obj.GetSousElement( 1 ).Clone();
			for( int j = 2, nCount = nNbElement; j <= nCount; ++j )
				somme = somme.OpPlus( obj.GetSousElement( j ) );
			
			return somme;
		}

		public static WDObjet GEN_Somme( WDObjet obj, int nColonne )	{using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Somme, true ) ) {
			IWDTableau tabInterne = __s_VerifTableau( obj, true );

			if( tabInterne.vGetNbDimension() != 2 )	{
				Erreur.ThrowFatal( ErreurTableau.TABLEAU_2_DIMENSION );
				return null;
			}
			switch( (WDObjet.WLTYPE) tabInterne.vGetTypeElement() ) {
				case WDObjet.WLTYPE.WLT_I4:
				case WDObjet.WLTYPE.WLT_I8:
				case WDObjet.WLTYPE.WLT_BOOL:
				case WDObjet.WLTYPE.WLT_CY:
				case WDObjet.WLTYPE.WLT_R8:
					break;
				default:
					Erreur.ThrowFatal( ErreurCore.FONCTION_INTERDITE_TYPE, obj.GetNomType() );
					break;
			}
			
			// The column number must be a valid 1-based index against the size of the second
			// dimension.
			if( !UtilCore.s_bIndiceWLValide( nColonne, tabInterne.vGetNbElement( 2 ) ) )	{
				Erreur.ThrowFatal( ErreurCore.INDICE_INVALIDE, nColonne, 1, tabInterne.vGetNbElement( 2 ) );
				return null;
			}

			// The chosen column is copied into a temporary one-dimensional array of the same
			// element type, so the ordinary sum path with its type check and empty case is reused.
			// A 3x2 array summed on column 2 gives a 3-element temporary.
			WDTableau temp = new WDTableauSimple();
            temp.vAllouerTableau(1, new int[] { 0 }, 0, tabInterne.vGetTypeElement(), null, false);
			for( int i=0,nCount=tabInterne.vGetNbElement(1); i<nCount; i++ )
				temp.vAjouterElement( obj.GetSousElement( i + 1 ).GetSousElement( nColonne ) );

			int nNbElement = 0;
			WDObjet somme = null;

			__s_SommeSurTableau(temp, out somme, out nNbElement);

			Throw.IfNull( somme );
			return somme;
		}}

		/// <summary>
		/// Retourne la somme des membres sNomMembre d'un tableau de classes.
		/// </summary>
		/// <param name="obj">Tableau à analyser.</param>
		/// <param name="sNomMembre">Nom du membre à sommer.</param>
		/// <returns>Somme des mmebres.</returns>
		public static WDObjet GEN_Somme( WDObjet obj, string sNomMembre ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Somme, true ) ) {
			WDObjet somme = null;
			int nNbElement = 0;

			__s_SommeSurTableauMembre( obj, sNomMembre, out somme, out nNbElement );

			return somme;
		}}

		private static void __s_SommeSurTableauMembre(WDObjet obj, string sNomMembre, out WDObjet somme, out int nNbElement)	{
			IWDTableau tabInterne = __s_VerifTableau( obj, true );
			nNbElement = tabInterne.vGetNbElement();

			// An empty array sums to the integer 0 whatever the member's type, and the member's
			// type is not checked in that case.
			if( nNbElement == 0 )	{
				somme = new WDEntier( 0 );
				return;
			}

			somme = obj.GetSousElement( 1 ).GetMembre( sNomMembre ).Clone();

			// The type check is made on the first element's member only; later elements are added
			// as they come.
			switch( (WDObjet.WLTYPE) somme.GetTypeVar() ) {
				case WDObjet.WLTYPE.WLT_I4:
				case WDObjet.WLTYPE.WLT_I8:
				case WDObjet.WLTYPE.WLT_BOOL:
				case WDObjet.WLTYPE.WLT_CY:
				case WDObjet.WLTYPE.WLT_R8:
					break;
				default:
					Erreur.ThrowFatal( ErreurCore.FONCTION_INTERDITE_TYPE, somme.GetNomType() );
					break;
			}

			for( int i=2,nCount=nNbElement; i<=nCount; i++ )
				somme = somme.OpPlus( obj.GetSousElement( i ).GetMembre( sNomMembre ) );
		}

		// Moyenne sur tableau de type simple (pas de classes ni tableaux ni associatifs)
		private static WDObjet __s_Moyenne(WDObjet obj)	{
			int nNbElement = 0;
			WDObjet somme = null;
			__s_SommeSurTableau( obj, out somme, out nNbElement );

			Throw.IfNull( somme );
			// An empty array averages to the integer 0, so division by zero is never reached.
			if( nNbElement == 0 )
				return new WDEntier( 0 );

			// The sum is divided by the element count. For example, 2, 4 and 9 give 15 / 3 = 5.
			return somme.OpDiv( nNbElement );
		}

		private static WDObjet __s_Moyenne(WDObjet obj, int nColonne)	{
			IWDTableau tab = __s_VerifTableau( obj, true );

			if( tab.vGetNbDimension() != 2 )	{
				Erreur.ThrowFatal( ErreurTableau.TABLEAU_2_DIMENSION );
				return null;
			}
			
			// The same 1-based column check as the column sum.
			if( !UtilCore.s_bIndiceWLValide( nColonne, tab.vGetNbElement( 2 ) ) )	{
				Erreur.ThrowFatal( ErreurCore.INDICE_INVALIDE, nColonne, 1, tab.vGetNbElement( 2 ) );
				return null;
			}

			// The column is copied into a temporary one-dimensional array, as in the column sum,
			// so the count used for division is the number of rows.
			WDTableau temp = new WDTableauSimple();
            temp.vAllouerTableau(1, new int[] { 0 }, 0, tab.vGetTypeElement(), null, false);
			for( int i=0,nCount=tab.vGetNbElement(1); i<nCount; i++ )
				temp.vAjouterElement( obj.GetSousElement( i + 1 ).GetSousElement( nColonne ) );

			int nNbElement = 0;
			WDObjet somme = null;

			__s_SommeSurTableau(temp, out somme, out nNbElement);

			Throw.IfNull( somme );
			if( nNbElement == 0 )
				return new WDEntier( 0 );

			return somme.OpDiv( nNbElement );
		}

		private static WDObjet __s_Moyenne(WDObjet obj, string sNomMembre)	{ using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Moyenne, true ) ) {
			WDObjet somme = null;
			int nNbElement = 0;

			__s_SommeSurTableauMembre( obj, sNomMembre, out somme, out nNbElement );

			Throw.IfNull( somme );
			if( nNbElement == 0 )
				return new WDEntier( 0 );

			return somme.OpDiv( nNbElement );
		}}

		/// <summary>
		/// Calcule la moyenne de différentes façons.
		/// </summary>
		/// <overloads>
		///	<summary>
		///		Calcule la moyenne de différentes façons.
		///	</summary>
		///	<param name="obj">Tableau à sommer et la somme divisée par le nombre d'éléments du tableau sera retournée.</param>
		///	<returns>Valeur. Ne passse pas par le pool.</returns>
		///	<param name="obj">Tableau 2 dimensions dont on veut la moyenne d'une colonne.</param>
		///	<param name="nColonne">Colonne dont on veut la moyenne.</param>
		///	<returns>Valeur. Ne passse pas par le pool.</returns>
		/// <param name="obj">Tableau d'un type complexe.</param>
		/// <param name="sNomMembre">Nom du membre dont on veut la moyenne.</param>
		/// <returns>Valeur. Ne passse pas par le pool.</returns>
		/// <param name="args">
		/// <para>Suite de valeurs dont on veut la moyenne.</para>
		/// <para>Si le premier élément est un tableau, les autres ne doivent pas être fournis (utilisez les surcharges spécifiques).</para>
		/// </param>
		/// <returns>Valeur.</returns>
		/// </overloads>
		public static WDObjet GEN_Moyenne( params WDObjet [] args ) { using( AutoNotifieFonctionWL notifFct = new AutoNotifieFonctionWL( MSG.WL.Moyenne, true ) ) {
			// Moyenne called with no argument returns the integer 0.
			if( args.Length == 0 )
				return new WDEntier( 0 ); 

			if( args[0] is IWDTableau ) {
				if( args.Length == 1 ) {
					return __s_Moyenne( args[0] );
				} else if( args.Length == 2 ) {
					// With an array and a second argument, a numeric value picks a column and a
					// string-convertible value names a member. The numeric test runs first, so a
					// number is never read as a member name.
					if( args[1].EstTypeNumerique() )
						return __s_Moyenne( args[0], args[1].GetInt() );
					else if( args[1].EstConvertibleChaine() )
						return __s_Moyenne( args[0], args[1].GetString() );
				}
			}

			// Any case not matched above, including an array followed by more than one argument,
			// averages the arguments themselves. For example, Moyenne(2, 4, 9) adds them to 15 and
			// returns 15 / 3 = 5. The first argument is cloned so the addition does not work on
			// the caller's object.
			WDObjet somme = args[0].Clone();
			for( int i=1;i<args.Length;i++ )
				somme = somme.OpPlus( args[i] );

			return somme.OpDiv( args.Length );
		}}
	}
}
