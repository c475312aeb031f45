using System;
using System.Text;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.UtilPOO;

using GARRIRO.Interne.TypeComplexe.Tableau;
using GARRIRO.Interne.Core;
using System.Reflection;
using GARRIRO.Public.Core.Types;
namespace GARRIRO.Public.TypeComplexe.Tableau
{
	/// <summary>Classe correspondant au type complexe Tableau à une dimension</summary>
	public class WDTableauSimple : WDTableau
	{
		#region Methodes publiques

		/// <summary>Constructeur sans paramètres</summary>
		public WDTableauSimple()
		{
		}

		/// <summary>Constructeur principal</summary>
		/// <param name="nNbDimensionRestant">Nombre de dimensions restantes</param>
		/// <param name="tabDimension">Tableau contenant le nombre d'éléments alloué pour chaque dimension</param>
		/// <param name="nDimension">Dimension courante</param>
		/// <param name="nType">Type des éléments stockés</param>
		/// <param name="classe">Classe d'introspection</param>
		public WDTableauSimple(int nNbDimensionRestant, int[] tabDimension, int nDimension, int nType, Type classe = null, bool bDynamique = false, ConstructorInfo constructeur = null)
		{
			// The type and the dynamic flag are set first because vIsTableauClasse and the element
			// allocator below read them.
			m_nType = nType;
			m_bDynamique = bDynamique;
			if(vIsTableauClasse())
			{
				// When a level is built recursively, the parent passes down the constructor it
				// already resolved, so it is looked up only once for the whole tree.
				if(constructeur == null && classe != null)
				{
					m_constructeur = UtilPOO.s_GetConstructeurClasseTableau(classe, bDynamique);
				}
				else
				{
					m_constructeur = constructeur;
				}
			}
			// The whole tabDimension array is stored by reference at every level. m_nNbDimension
			// is therefore the total depth, not the number of dimensions left below this level.
			m_nNbDimension = tabDimension.Length;
			// The current dimension is stored 1-based. A level is a leaf when it equals
			// m_nNbDimension, which is what vRedimensionner tests.
			m_nDimensionCourante = nDimension + 1;
			m_nNbElementParDimension = tabDimension;
			if(m_nNbDimension > 1)
			{
				// Index 1 is the second dimension. For a 3x4 array, every level records 4 columns.
				m_nNbColonne = tabDimension[1];
			}
			m_nNbElement = tabDimension[nDimension];
			try
			{
				// More than one dimension remaining means this level holds rows, not values. For
				// dimensions {3,4}, the top level gets 3 children and each child gets 4 values.
				if(nNbDimensionRestant > 1)
				{
					m_tableau = new WDTableauSimple[tabDimension[nDimension]];
					nNbDimensionRestant--;
					nDimension++;
					for(int i = 0; i < m_tableau.Length; i++)
					{
						m_tableau[i] = new WDTableauSimple(nNbDimensionRestant, tabDimension, nDimension, nType, null, m_bDynamique, m_constructeur);
					}
					// Only one of m_tableau and m_valeurs is non-null at a time. The other methods
					// branch on which one is set.
					m_valeurs = null; // On garde la valeur null pour les tab à multidim
				}
				else
				{
					m_tableau = null;
					m_valeurs = new WDObjet[tabDimension[nDimension]];
					for(int i = 0; i < m_valeurs.Length; i++)
					{
						// Every slot gets a default instance of the element type, so no leaf cell
						// starts out null.
						m_valeurs[i] = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)nType, m_constructeur, m_bDynamique);
					}
				}
			}
			catch(System.OutOfMemoryException)
			{
				// An allocation failure for a large dimension is reported as a runtime memory
				// error instead of escaping as a CLR exception.
				Erreur.ThrowFatal(ErreurCore.NO_MORE_MEMORY);
			}
			// This is set only after every level below is built.
			m_bAlloue = true;
		}

		/// <summary>Vérification de la compatibilité du type du tableau pour une affectation</summary>
		/// <param name="tableau">Tableau à l'origine de l'affectation</param>
		/// <returns>Exactitude de la validité de l'affectation</returns>
		protected override bool _vVerifCompatAffectation(WDTableau tableau)
		{
			return tableau is WDTableauSimple;
		}

		/// <summary>Alloue le tableau après sa création</summary>
		/// <param name="nNbDimensionRestant">Nombre de dimensions restantes</param>
		/// <param name="tabDimension">Tableau contenant le nombre d'éléments alloué pour chaque dimension</param>
		/// <param name="nDimension">Dimension courante</param>
		/// <param name="nType">Type des éléments stockés</param>
		/// <param name="classe">Type de l'élément pour les tableaux de classes</param>
		public override void vAllouerTableau(int nNbDimensionRestant, int[] tabDimension, int nDimension, int nType, Type classe = null, bool bDynamique = false)
		{
			// Every field is reset before reallocation, so nothing from a previous shape survives.
			m_tableau = null;
			m_valeurs = null;
			m_nDimensionCourante = 0;
			m_nNbElement = 0;
			m_nNbDimension = 0;
			m_nType = 0;
			m_nNbColonne = 0;
			m_nNbElementParDimension = null;
			m_nPositionCourante = 0;

			m_nType = nType;
			m_bDynamique = bDynamique;

			// Unlike the constructor, this keeps the existing m_constructeur when no class is
			// given.
			if(vIsTableauClasse() && classe != null)
			{
				m_constructeur = UtilPOO.s_GetConstructeurClasseTableau(classe, bDynamique);
			}
			m_nNbDimension = tabDimension.Length;
			m_nDimensionCourante = nDimension + 1;
			m_nNbElementParDimension = tabDimension;
			if(m_nNbDimension > 1)
			{
				m_nNbColonne = tabDimension[1];
			}
			m_nNbElement = tabDimension[nDimension];
			try
			{
				if(nNbDimensionRestant > 1)
				{
					m_tableau = new WDTableauSimple[tabDimension[nDimension]];
					nNbDimensionRestant--;
					nDimension++;
					for(int i = 0; i < m_tableau.Length; i++)
					{
						m_tableau[i] = new WDTableauSimple(nNbDimensionRestant, tabDimension, nDimension, nType, null, m_bDynamique, m_constructeur);
					}
					m_valeurs = null; // On garde la valeur null pour les tab à multidim
				}
				else
				{
					m_tableau = null;
					m_valeurs = new WDObjet[tabDimension[nDimension]];
					for(int i = 0; i < m_valeurs.Length; i++)
					{
						m_valeurs[i] = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)nType, m_constructeur, m_bDynamique);
					}
				}
			}
			catch(System.OutOfMemoryException)
			{
				Erreur.ThrowFatal(ErreurCore.NO_MORE_MEMORY);
			}
			m_bAlloue = true;
		}

		/// <summary>Indique s'il s'agit d'un tableau simple(dynamique)</summary>
		/// <returns>Retourne toujours vrai</returns>
		public override bool vIsDynamique()
		{
			// This type is always dynamic, so explicit freeing is refused below.
			return true;
		}

		/// <summary>Ne fait rien puis retourne une erreur</summary>
		public override void vLiberer()
		{
			// Memory for this array type is managed automatically. Freeing it by hand is always an
			// error.
			Erreur.ThrowFatal(ErreurTableau.TABLEAU_LIBERE_AUTOMATIQUE);
		}

		/// <summary>Met tous les éléments à null</summary>
		public override void vLiberationTableau()
		{
			// Only leaf values are nulled. The shape and m_nNbElement stay as they are, so a leaf
			// keeps its length but its slots become null.
			if(m_valeurs != null)
			{
				for(int i = m_valeurs.Length, index = 0; index < i; index++)
				{
					m_valeurs[index] = null;
				}
				return;
			}
			if(m_tableau != null)
			{
				for(int i = 0; i < m_tableau.Length; i++)
				{
					m_tableau[i].vLiberationTableau();
				}
			}
		}

		/// <summary>Ajoute un élément à la fin du tableau</summary>
		/// <param name="obj">Objet à ajouter au tableau</param>
		/// <returns>La position où l'élément à été insèré</returns>
		public override int vAjouterElement(WDObjet obj)
		{
			// Appending is allowed on one-dimensional arrays only. Anything else falls through to
			// the fatal error.
			if(m_nNbDimension == 1)
			{
				// An array argument is flattened: each of its elements is appended in turn.
				// Anything else appends a single element.
				bool estTableau = obj != null && obj is WDTableau;

				// For example, appending a 3-element array to a 2-element array gives 5 elements.
				int nbInsert = estTableau ? ((WDTableau)obj).vGetNbElementTotal() : 1;

				WDObjet[] tabNew = new WDObjet[m_nNbElement + nbInsert];
				Array.Copy(m_valeurs, 0, tabNew, 0, m_valeurs.Length);
				m_valeurs = tabNew;
				m_nNbElement += nbInsert;

				if(estTableau)
				{
					for(int i = 0; i < nbInsert; i++)
					{
						// A fresh instance is created and its value is copied in, so the caller's
						// object is never stored directly.
						m_valeurs[m_nNbElement - nbInsert + i] = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)m_nType, m_constructeur, m_bDynamique);
						WDObjet tmpObj = ((WDTableau)obj).GetXiemeElement(i + 1);
						// A null source element leaves the default value in place.
						if(tmpObj != null)
						{
							m_valeurs[m_nNbElement - nbInsert + i].SetValeur(tmpObj);
						}
					}
				}
				else
				{
					m_valeurs[m_nNbElement - 1] = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)m_nType, m_constructeur, m_bDynamique);
					// Si la valeur retournée est nulle, on laisse l'élément sous sa forme par défaut
					if(obj != null)
					{
						m_valeurs[m_nNbElement - 1].SetValeur(obj);
					}
				}
				// The new count is also the 1-based position of the last element added.
				return m_nNbElement;
			}
			Erreur.ThrowFatal(ErreurTableau.TABLEAU_UNE_DIMENSION);
			return -1;
		}

		/// <summary>Insère un élément à une position donnée dans le tableau</summary>
		/// <param name="obj">Objet à insérer dans le tableau</param>
		/// <param name="nIndice">Position de l'élément dans le tableau</param>
		/// <returns>La position où l'élément à été insèré</returns>
		public override int vInsererElement(WDObjet obj, int nIndice)
		{
			if(m_nNbDimension == 1)
			{
				// Indices are 1-based. n+1 is accepted and means "after the last element", just
				// like 0.
				if(nIndice < 0 || nIndice > m_nNbElement + 1)
				{
					Erreur.ThrowFatal(ErreurTableau.TABLEAU_ERREUR_INDICE, 1, m_nNbElement, nIndice);
				}
				if(nIndice == 0)
				{
					// Zero means append. With 4 elements, this becomes position 5.
					nIndice = m_nNbElement + 1;
				}

				bool estTableau = obj != null && obj is WDTableau;
				int nbInsert = estTableau ? ((WDTableau)obj).vGetNbElementTotal() : 1;
				
				WDObjet[] tabNew = new WDObjet[m_nNbElement + nbInsert];
				int i = 0;
				int j = 0;
				// nIndice is 1-based, while the storage array is 0-based.
				int nIndicePosTableau = nIndice - 1;
				while(i < tabNew.Length)
				{
					// Existing elements are copied around a gap of nbInsert slots starting at
					// nIndicePosTableau. For example, inserting 2 at position 2 into [a,b,c] gives
					// [a,_,_,b,c].
					if((!estTableau && i != nIndicePosTableau) ||
						(estTableau && (i < nIndicePosTableau || i >= nIndicePosTableau + nbInsert)))
					{
						tabNew[i] = m_valeurs[j];
						j++;
						i++;
					}
					else
					{
						// Gap slots get a default instance. For array inserts they are replaced
						// below.
						tabNew[i] = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)m_nType, m_constructeur, m_bDynamique);
						i++;
					}
				}
				m_valeurs = tabNew;
				m_nNbElement += nbInsert;

				if(estTableau)
				{
					for(i = 0; i < nbInsert; i ++)
					{
						m_valeurs[nIndicePosTableau + i] = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)m_nType, m_constructeur, m_bDynamique);
						WDObjet tmpObj = ((WDTableau)obj).GetXiemeElement(i + 1);
						if(tmpObj != null)
						{
							m_valeurs[nIndicePosTableau + i].SetValeur(tmpObj);
						}
					}
				}
				else
				{
					if(obj != null)
					{
						m_valeurs[nIndicePosTableau].SetValeur(obj);
					}
				}
				// The returned position is 1-based, with 0 already resolved to the end.
				return nIndice;
			}
			Erreur.ThrowFatal(ErreurTableau.TABLEAU_UNE_DIMENSION);
			return -1;
		}

		/// <summary>Supprime l'élément à une position donnée du tableau</summary>
		/// <param name="nIndice">Position de l'élément à supprimer du tableau</param>
		public override void vSupprimerElement(int nIndice)
		{
			if(m_nNbDimension == 1)
			{
				// This is the 1-based position of the element to remove. An empty array rejects
				// every index.
				if(nIndice < 1 || nIndice > m_nNbElement)
				{
					Erreur.ThrowFatal(ErreurTableau.TABLEAU_ERREUR_INDICE, 1, m_nNbElement, nIndice);
				}
				WDObjet[] tabNew = new WDObjet[m_nNbElement - 1];
				int i = 0;
				int j = 0;
				while(i < m_valeurs.Length)
				{
					// Every element except the one at nIndice-1 is copied, in order.
					if(i != nIndice - 1)
					{
						tabNew[j] = m_valeurs[i];
						i++;
						j++;
					}
					else
					{
						i++;
					}
				}
				m_valeurs = tabNew;
				m_nNbElement--;
				return;
			}
			Erreur.ThrowFatal(ErreurTableau.TABLEAU_UNE_DIMENSION);
		}

		/// <summary>Vide les éléments du tableau</summary>
		public override void vViderTableau()
		{
			// This resets the shared dimension array in place. Because every level holds the same
			// array reference, all levels see zero sizes.
			m_nNbElement = 0;
			m_nNbColonne = 0;
			m_nPositionCourante = 0;
			if(m_nNbElementParDimension != null)
			{
				for(int i = 0; i < m_nNbElementParDimension.Length; i++)
				{
					m_nNbElementParDimension[i] = 0;
				}
			}
			if(m_valeurs != null)
			{
				// An empty array is kept rather than null, so that this level is still recognised
				// as a leaf.
				m_valeurs = new WDObjet[0];
			}
			if(m_tableau != null)
			{
				for(int i = m_tableau.Length, j = 0; j < i; j++)
				{
					// Children are emptied before the row array is dropped.
					m_tableau[j].vViderTableau();
				}
				m_tableau = new WDTableau[0];
			}
		}

		/// <summary>Copie les valeurs d'un tableau dans le tableau appelant</summary>
		/// <param name="tableau">Tableau à copier</param>
		public override void vCopierTableau(IWDTableau tableau)
		{
			if(!(tableau is WDTableau))
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_COPIE_DESTINATION);
			}
			WDTableau tableauOrigine = (WDTableau)tableau;
			// Copying requires the same number of dimensions and the same element type. The sizes
			// themselves may differ.
			if(m_nNbDimension != tableauOrigine.vGetNbDimension())
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_COPIE_MEME_DIMENSION);
			}
			if(m_nType != tableauOrigine.vGetTypeElement())
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_COPIE_MEME_TYPE);
			}
			// Redimensioning to the source sizes first guarantees that _CopierValeur finds the
			// same shape on both sides.
			vRedimensionner(tableauOrigine.GetNbElementParDimension(), 0);
			_CopierValeur(tableauOrigine);
		}

		/// <summary>Copie les valeurs d'un tableau dans le tableau appelant</summary>
		/// <param name="tableau">Tableau à copier</param>
		protected void _CopierValeur(WDTableau tableau)
		{
			// Values are copied into the existing instances through SetValeur, so this array never
			// shares element objects with the source.
			if(m_valeurs != null)
			{
				WDObjet[] tab = tableau.GetTabValeur();
				// The copy stops at the shorter length. Extra cells on either side are left
				// untouched.
				for (int i = 0, nbElement = Math.Min(tab.Length, m_valeurs.Length); i < nbElement; i++)
				{
					m_valeurs[i].SetValeur(tab[i]);
				}
			}
			else if(m_tableau != null)
			{
				WDObjet[] tab = tableau.GetTabTableau();
				for (int i = 0, nbElement = Math.Min(m_tableau.Length, tab.Length); i < nbElement; i++)
				{
					((WDTableauSimple)m_tableau[i])._CopierValeur((WDTableau)tab[i]);
				}
			}
		}

		/// <summary>Redimensionne le tableau</summary>
		/// <param name="tabDimensions">Tableau contenant le nouveau nombre d'éléments de chaque dimension</param>
		/// <param name="nDimensionCourante">Dimension courante</param>
		public override void vRedimensionner(int[] tabDimensions, int nDimensionCourante)
		{
			// The sizes may change but the number of dimensions may not.
			if(tabDimensions.Length != m_nNbDimension)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_CHANGE_NB_DIM);
			}
			if(m_nNbDimension > 1)
			{
				m_nNbColonne = tabDimensions[1];
			}
			// A negative size is clamped to 0, which empties this level.
			m_nNbElement = Math.Max(0, tabDimensions[nDimensionCourante]);
			m_nNbElementParDimension = tabDimensions;
			// This is not the last dimension, so the rows are resized and the change is carried
			// down to every child.
			if(m_nDimensionCourante != m_nNbDimension)
			{
				WDTableauSimple[] tableauRedim = new WDTableauSimple[m_nNbElement];
				// Existing rows are kept in place up to the new length. Rows past the new length
				// are dropped.
				Array.Copy(m_tableau, 0, tableauRedim, 0, Math.Min(m_tableau.Length, tableauRedim.Length));
				nDimensionCourante++;
				if(tableauRedim.Length > m_tableau.Length)
				{
					for(int i = m_tableau.Length; i < tableauRedim.Length; i++)
					{
						// New rows are built with only the dimensions remaining below this level.
						// For {5,4} grown from 3 rows, rows 3 and 4 are created with 4 cells each.
						tableauRedim[i] = new WDTableauSimple(m_nNbDimension - nDimensionCourante, tabDimensions, nDimensionCourante, m_nType, null, m_bDynamique, m_constructeur);
					}
				}
				for(int i = 0; i < tableauRedim.Length; i++)
				{
					// Every row, old and new, is resized so that existing rows pick up the new
					// column count.
					tableauRedim[i].vRedimensionner(tabDimensions, nDimensionCourante);
				}
				m_tableau = tableauRedim;
			}
			else
			{
				WDObjet[] valeurRedim = new WDObjet[m_nNbElement];
				// Leaf resize: existing values are kept, and each added slot gets a default
				// instance. For example, going from 3 to 5 adds 2 defaults.
				Array.Copy(m_valeurs, 0, valeurRedim, 0, Math.Min(m_valeurs.Length, valeurRedim.Length));
				if(valeurRedim.Length > m_valeurs.Length)
				{
					for(int i = m_valeurs.Length; i < valeurRedim.Length; i++)
					{
						valeurRedim[i] = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)m_nType, m_constructeur, m_bDynamique);
					}
				}
				m_valeurs = valeurRedim;
			}
		}

		/// <summary>Tri le tableau avec le premier comparer ou le deuxieme</summary>
		/// <param name="bCroissant">Tri croissant ? Si faux alors le tri est décroissant</param>
		public override void vTrier(bool bCroissant)
		{
			if(m_nNbDimension <= 2)
			{
				// A one-dimensional array is sorted by value. A two-dimensional array is sorted by
				// column 1. Anything deeper is rejected.
				if(m_nNbDimension == 1)
				{
					if(m_valeurs != null)
					{
						Array.Sort(m_valeurs, new ComparateurTableauSimple(bCroissant));
					}
				}
				else if(m_tableau != null)
				{
					// Whole rows are reordered, so the cells of a row stay together.
					Array.Sort(m_tableau, new ComparateurTableauColonne(1, bCroissant));
				}
			}
			else
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_TRI_COLONNE);
			}
		}

		/// <summary>Tri le tableau en fonction d'une colonne</summary>
		/// <param name="nColonne">Numéro de la colonne pour le tri</param>
		/// <param name="bCroissant">Tri croissant ? Si faux alors le tri est décroissant</param>
		public override void vTrierColonne(int nColonne, bool bCroissant)
		{
			if(vGetNbDimension() == 1)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_TRI_DIMENSION);
			}
			// Columns are 1-based and must not exceed the column count.
			if(nColonne < 1 || nColonne > vGetNbColonne())
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_COLONNE_INCORRECTE, nColonne, vGetNbColonne());
			}
			if(m_nNbDimension <= 2)
			{
				if(m_tableau != null)
				{
					Array.Sort(m_tableau, new ComparateurTableauColonne(nColonne, bCroissant));
				}
			}
			else
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_TRI_DIMENSION);
			}
		}

		/// <summary>Tri le tableau en fonction de plusieurs colonnes</summary>
		/// <param name="lstColonne">Tableau contenant le numéro des colonnes, avec leur état(positif pour croissant, négatif pour décroissant)</param>
		public override void vTrierColonnes(int[] lstColonne)
		{
			if(vGetNbDimension() == 1)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_TRI_DIMENSION);
			}
			if(m_nNbDimension <= 2)
			{
				if(m_tableau != null)
				{
					Array.Sort(m_tableau, new ComparateurTableauColonnes(lstColonne));
				}
			}
			else
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_TRI_DIMENSION);
			}
		}

		/// <summary>Tri le tableau en fonction d'un membre d'un tableau de classe</summary>
		/// <param name="sNomMembres">Nom des membres de la classe, séparés par ';' et préfixés par '+' ou '-'</param>
		public override void vTrierTableauClasse(string sNomMembres)
		{
			// For example, "+nom;-age" sorts ascending by nom and then descending by age. A name
			// without a prefix sorts ascending.
			string[] tab = sNomMembres.Split(';');
			bool[] tabOrdre = new bool[tab.Length];
			Type type = base.m_constructeur.DeclaringType;
			for (int i = 0; i < tab.Length; i++)
			{
				string strNomMembre = tab[i];
				// An empty entry, such as one left by a trailing ';', keeps its default ordering
				// flag of false.
				if (!strNomMembre.Equals(""))
				{
					char carOperateurRecherche = strNomMembre[0];
					switch (carOperateurRecherche)
					{
						case '+':
							tabOrdre[i] = true;
							strNomMembre = strNomMembre.Substring(1, strNomMembre.Length - 1);
							tab[i] = strNomMembre;
							break;
						case '-':
							tabOrdre[i] = false;
							strNomMembre = strNomMembre.Substring(1, strNomMembre.Length - 1);
							tab[i] = strNomMembre;
							break;
						default:
							tabOrdre[i] = true;
							break;
					}
					WDObjet classe = null;
					// With no leaf values there is nothing to check. The loop is left and the sort
					// step does nothing.
					if (this.m_valeurs == null)
					{
						break;
					}
					// Member names are checked against the first non-null element only.
					for (int j = 0; j < this.m_valeurs.Length; j++)
					{
						classe = this.m_valeurs[j];
						if (classe != null)
						{
							break;
						}
					}
					// If every element is null, nothing can be checked or sorted, and the method
					// returns without sorting.
					if (classe == null)
					{
						return;
					}
					WDObjet tmpObj = ((IWDClasse)classe).GetMembreByName(strNomMembre);
					if (tmpObj == null)
					{
						// An unknown member name is a fatal error that names the class.
						Erreur.ThrowFatal(ErreurCore.POO_MEMBRE_INCONNU, strNomMembre, type.Name);
					}
				}
			}
			if(m_nNbDimension == 1)
			{
				if(m_valeurs != null)
				{
					Array.Sort(m_valeurs, new ComparateurTableauClasse(tab, tabOrdre));
				}
			}
			else
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_1_DIMENSION_MEMBRE);
			}
		}

		/// <summary>Recherche un élément dans le tableau par une agorithmeme de dichotomie</summary>
		/// <param name="tab">Tableau dans lequel le recherche s'effectue</param>
		/// <param name="element">Elément recherché dans le tableau</param>
		/// <param name="nIndiceColonne">Indice de la colonne sur laquelle on effectue la recherche, -1 si on ne tient pas compte de la colonne</param>
		/// <returns>Index de l'élément trouvé, -1 si la recherche n'a pas abouti</returns>
		public override int vRechercheDichotomique(WDObjet[] tab, WDObjet element, int nIndiceColonne)
		{
			if(tab == null)
				return -1;
			// A boolean search value is converted to a boolean first, so comparisons use boolean
			// semantics.
			if(m_nType == (int)WDObjet.WLTYPE.WLT_BOOL)
			{
				element = new WDBooleen(element);
			}
			// The range is half-open, 0 to Length. The found index is 0-based and is returned
			// 1-based.
			int i = __Dichotomie(tab, element, 0, tab.Length, nIndiceColonne);
			if(i != -1)
				return i + 1;
			return -1;
		}

		/// <summary>Retourne l'indice de départ de l'opérateur de recherche linéaire</summary>
		/// <param name="nTypeRecherche">Type de recherche linéaire, voir ConstanteTableau.OPT_TABLEAU_CHERCHER*</param>
		/// <param name="nNbElement">Nombre d'éléments dans le tableau</param>
		/// <returns>Indice de départ pour l'opérateur de recherche linéaire</returns>
		private int __GetIndiceDepartRechercheLineaire(int nTypeRecherche, int nNbElement)
		{
			int nIndiceDepart = -1;
			// Start indices are 0-based. The next and previous searches start one step away from
			// the last hit held in m_nPositionCourante. An unknown type returns -1, which the
			// callers treat as not found.
			switch((ConstanteTableau.OPT_TABLEAU_CHERCHE)nTypeRecherche)
			{
				case ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE:
					nIndiceDepart = 0;
					break;
				case ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_SUIVANT:
					nIndiceDepart = m_nPositionCourante + 1;
					break;
				case ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_PRECEDENT:
					nIndiceDepart = m_nPositionCourante - 1;
					break;
				case ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_DERNIER:
					nIndiceDepart = nNbElement - 1;
					break;
			}
			return nIndiceDepart;
		}

		/// <summary>Recherche un élément dans le tableau de manière linéaire</summary>
		/// <param name="tab">Tableau dans lequel le recherche s'effectue</param>
		/// <param name="element">Elément recherché dans le tableau</param>
		/// <param name="nType">Type de recherche linéaire, voir ConstanteTableau.OPT_TABLEAU_CHERCHER*</param>
		/// <param name="nIndiceDepart">Indice de départ pour la recherche dans le tableau</param>
		/// <param name="nIndiceColonne">Indice de la colonne sur laquelle on effectue la recherche, -1 si on ne tient pas compte de la colonne</param>
		/// <returns>Index de l'élément trouvé, -1 si la recherche n'a pas abouti</returns>
		public override int vRecherche(WDObjet[] tab, WDObjet element, int nType, int nIndiceDepart, int nIndiceColonne)
		{
			bool bRechercheNormal = true;
			if(tab == null)
			{
				m_nPositionCourante = -1;
				return -1;
			}
			if(m_nType == (int)WDObjet.WLTYPE.WLT_BOOL)
			{
				element = new WDBooleen(element);
			}
			// The previous and last searches scan backwards. All other search types scan forwards.
			bRechercheNormal = nType != (int)ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_PRECEDENT &&
				nType != (int)ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_DERNIER;
			// -1 means the start position is derived from the search type and the current
			// position.
			if(nIndiceDepart == -1)
			{
				nIndiceDepart = __GetIndiceDepartRechercheLineaire(nType, tab.Length);
				// A negative start, for example a previous search from position 0, ends the search
				// with no result.
				if(nIndiceDepart < 0)
				{
					m_nPositionCourante = -1;
					return - 1;
				}
			}

			// Boucle normale
			if(bRechercheNormal)
			{
				if(nIndiceColonne != -1)
				{
					for(int i = nIndiceDepart; i < tab.Length; i++)
					{
						if(tab[i].GetSousElement(nIndiceColonne).OpEgal(element))
						{
							// The hit is stored 0-based for the next and previous searches. The
							// caller receives it 1-based.
							m_nPositionCourante = i;
							return i + 1;
						}
					}
				}
				else
				{
					for(int i = nIndiceDepart; i < tab.Length; i++)
					{
						if(tab[i].OpEgal(element))
						{
							m_nPositionCourante = i;
							return i + 1;
						}
					}
				}
			}
			else
				// Boucle inverse (pour linéaire précédent et dernier)
				if(nIndiceColonne != -1)
				{
					for(int i = nIndiceDepart; i >= 0; i--)
					{
						if(tab[i].GetSousElement(nIndiceColonne).OpEgal(element))
						{
							m_nPositionCourante = i;
							return i + 1;
						}
					}
				}
				else
				{
					for(int i = nIndiceDepart; i >= 0; i--)
					{
						if(tab[i].OpEgal(element))
						{
							m_nPositionCourante = i;
							return i + 1;
						}
					}
				}
			// A miss resets the current position to -1, so a following next search restarts at
			// index 0.
			m_nPositionCourante = -1;
			return -1;
		}

		/// <summary>Recherche un élément dans le tableau linéairement sur plusieurs colonnes</summary>
		/// <param name="tab">Tableau dans lequel le recherche s'effectue</param>
		/// <param name="tabElement">Tableau contenant la valeur des colonnes recherchées</param>
		/// <param name="nType">Type de recherche linéaire, voir ConstanteTableau.OPT_TABLEAU_CHERCHER*</param>
		/// <param name="nIndiceDepart">Indice de départ pour la recherche dans le tableau</param>
		/// <param name="tabIndiceColonne">Indices des colonnes sur lesquelles on effectue la recherche</param>
		/// <returns>Index de l'élément trouvé, -1 si la recherche n'a pas abouti</returns>
		public override int vRechercheMultiColonne(WDObjet[] tab, WDObjet[] tabElement, int nType, int nIndiceDepart, int[] tabIndiceColonne)
		{
			bool bRechercheNormal = true;
			if(tab == null)
			{
				m_nPositionCourante = -1;
				return -1;
			}
			bRechercheNormal = nType != (int)ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_PRECEDENT &&
				nType != (int)ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_DERNIER;
			if(nIndiceDepart == -1)
			{
				nIndiceDepart = __GetIndiceDepartRechercheLineaire(nType, tab.Length);
				if(nIndiceDepart < 0)
				{
					m_nPositionCourante = -1;
					return -1;
				}
			}

			// Boucle normale
			if(bRechercheNormal)
			{
				int eltMin, i;
				for(eltMin = tab.Length, i = nIndiceDepart; i < eltMin; i++)
				{
					// Search values are read from index 1 of tabElement. The value for column
					// tabIndiceColonne[k] is tabElement[k+1].
					if(tab[i].GetSousElement(tabIndiceColonne[0]).OpEgal(tabElement[1]))
					{
						bool colonneEgal = true;
						for(int colonne = 1; colonneEgal && colonne < tabIndiceColonne.Length; colonne++)
						{
							// Rows are fetched again through the 1-based GetSousElement, hence the
							// i + 1.
							colonneEgal = GetSousElement(i + 1).GetSousElement(tabIndiceColonne[colonne]).OpEgal(tabElement[colonne + 1]);
						}
						if(colonneEgal)
						{
							m_nPositionCourante = i;
							return i + 1;
						}
					}
				}
			}
			else
				// Boucle inverse (pour linéaire précédent et dernier)
			{
				for(int i = nIndiceDepart; i >= 0; i--)
				{
					if(tab[i].GetSousElement(tabIndiceColonne[0]).OpEgal(tabElement[1]))
					{
						bool colonneEgal = true;
						for(int colonne = 1; colonneEgal && colonne < tabIndiceColonne.Length; colonne++)
						{
							colonneEgal = GetSousElement(i + 1).GetSousElement(tabIndiceColonne[colonne]).OpEgal(tabElement[colonne + 1]);
						}
						if(colonneEgal)
						{
							m_nPositionCourante = i;
							return i + 1;
						}
					}
				}
			}
			m_nPositionCourante = -1;
			return -1;
		}

		
		/// <summary>Recherche l'élément par dichotomie</summary>
		/// <param name="tab">Tableau de l'élément</param>
		/// <param name="element">Elément recherché</param>
		/// <param name="nIndiceDepart">Indice de départ</param>
		/// <param name="nIndiceFin">Indice de fin</param>
		/// <param name="nIndiceColonne">Indice de la colonne</param>
		/// <returns>Index de l'élément trouvé, -1 en cas d'echec</returns>
		private int __Dichotomie(WDObjet[] tab, WDObjet element, int nIndiceDepart, int nIndiceFin, int nIndiceColonne)
		{
			if(nIndiceDepart > nIndiceFin)
			{
				return -1;
			}
			// For example, with start 0 and end 10 the middle is 5.
			int nIndiceMilieu = (nIndiceDepart + nIndiceFin) / 2;
			if(nIndiceMilieu < 0 || nIndiceMilieu >= tab.Length)
			{
				return -1;
			}
			WDObjet elementMilieu = null;
			WDObjet elementDebut = null;
			WDObjet elementFin = null;
			if(nIndiceColonne != -1)
			{
				elementDebut = tab[nIndiceDepart].GetSousElement(nIndiceColonne);
				elementMilieu = tab[nIndiceMilieu].GetSousElement(nIndiceColonne);
				// The last element of the range is at nIndiceFin-1. If the first element is
				// greater than the last, the data is treated as unsorted and the search fails
				// fatally.
				elementFin = (nIndiceFin > nIndiceDepart) ? tab[nIndiceFin - 1].GetSousElement(nIndiceColonne) : null;
			}
			else
			{
				elementDebut = tab[nIndiceDepart];
				elementMilieu = tab[nIndiceMilieu];
				elementFin = (nIndiceFin > nIndiceDepart) ? tab[nIndiceFin - 1] : null;
			}
			if(elementDebut != null && elementFin != null && elementDebut.OpSup(elementFin))
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_NON_TRIE_DICHOTOMIQUE);
				return -1;
			}
			// Recursion continues in the half that can still contain the value. An equal middle
			// element is returned as the hit.
			if(elementMilieu.OpInf(element))
			{
				return __Dichotomie(tab, element, nIndiceMilieu + 1, nIndiceFin, nIndiceColonne);
			}
			if(elementMilieu.OpSup(element))
			{
				return __Dichotomie(tab, element, nIndiceDepart, nIndiceMilieu - 1, nIndiceColonne);
			}
			return nIndiceMilieu;

		}

		/// <summary>Recherche de manière dichotomique un élément du tableau de classe</summary>
		/// <param name="tab">Tableau dans lequel le recherche s'effectue</param>
		/// <param name="tabElement">Valeur des membres à comparer pour la recherche</param>
		/// <param name="lstNomMembre">Nom des membre de la classe pour la recherche</param>
		/// <returns>L'index de l'élément trouvé, -1 en cas d'échec</returns>
		public override int vRechercheDichotomiqueClasse(WDObjet[] tab, WDObjet[] tabElement, string[] lstNomMembre)
		{
			if(tab == null)
				return -1;
			if(vGetNbDimension() > 1)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_1_DIMENSION_MEMBRE);
			}
			// Only the first member name and the first value are used for this search.
			string strNomMembre = lstNomMembre[0];
			WDObjet element = tabElement[0];
			int i = __DichotomieTableauClasse(tab, element, 0, tab.Length, strNomMembre);
			if(i != -1)
				return i + 1;
			return -1;
		}

		/// <summary>Recherche de manière dichotomique un élément de la première colonne d'un tableau de classe</summary>
		/// <param name="tab">Tableau de l'élément</param>
		/// <param name="element">Elément recherché</param>
		/// <param name="nIndiceDepart">Indice de départ</param>
		/// <param name="nIndiceFin">Indice de fin</param>
		/// <param name="strNomMembre">Nom du membre du tableau de classe</param>
		/// <returns>Index de l'élément trouvé, -1 en cas d'echec</returns>
		private int __DichotomieTableauClasse(WDObjet[] tab, WDObjet element, int nIndiceDepart, int nIndiceFin, string strNomMembre)
		{
			if(nIndiceDepart > nIndiceFin)
			{
				return -1;
			}
			int nIndiceMilieu = (nIndiceDepart + nIndiceFin) / 2;
			if(nIndiceMilieu < 0 || nIndiceMilieu >= tab.Length)
			{
				return -1;
			}
			WDObjet elementMilieu = null;
			WDObjet elementDebut = null;
			WDObjet elementFin = null;
			elementDebut = ((IWDClasse)tab[nIndiceDepart]).GetMembreByName(strNomMembre);
			elementMilieu = ((IWDClasse)tab[nIndiceMilieu]).GetMembreByName(strNomMembre);
			elementFin = (nIndiceFin > nIndiceDepart) ? ((IWDClasse)tab[nIndiceFin - 1]).GetMembreByName(strNomMembre) : null;
			// A member missing from any of the three sampled elements is fatal.
			if(elementDebut == null || elementMilieu == null || (elementFin == null && nIndiceFin > nIndiceDepart))
			{
				Erreur.ThrowFatal(ErreurCore.POO_MEMBRE_INCONNU, strNomMembre, this.m_constructeur.DeclaringType.Name);
			}
			if(elementDebut != null && elementFin != null && elementDebut.OpSup(elementFin))
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_NON_TRIE_DICHOTOMIQUE);
				return -1;
			}
			if(elementMilieu.OpInf(element))
			{
				return __DichotomieTableauClasse(tab, element, nIndiceMilieu + 1, nIndiceFin, strNomMembre);
			}
			if(elementMilieu.OpSup(element))
			{
				return __DichotomieTableauClasse(tab, element, nIndiceDepart, nIndiceMilieu - 1, strNomMembre);
			}
			return nIndiceMilieu;

		}

		/// <summary>Recherche un élément dans un tableau d'objets</summary>
		/// <param name="tab">Tableau dans lequel la recherche s'effectue</param>
		/// <param name="lstNomMembre">Liste des membres de la classe pour la recherche</param>
		/// <param name="tabElement">Tableau d'élément servant de référence pour la recherche</param>
		/// <param name="nType">Type de la recherche</param>
		/// <param name="nIndiceDepart">Indice de départ du tableau</param>
		/// <returns>L'index de l'élément trouvé, -1 en cas d'échec</returns>
		public override int vRechercheTableauClasse(WDObjet[] tab, string[] lstNomMembre, WDObjet[] tabElement, int nType, int nIndiceDepart)
		{
			if(vGetNbDimension() > 1)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_1_DIMENSION_MEMBRE);
			}
			bool bRechercheNormal = true;
			if(tab == null)
			{
				m_nPositionCourante = -1;
				return -1;
			}
			bRechercheNormal = nType != (int)ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_PRECEDENT &&
				nType != (int)ConstanteTableau.OPT_TABLEAU_CHERCHE.TC_LINEAIRE_DERNIER;
			if(nIndiceDepart == -1)
			{
				nIndiceDepart = __GetIndiceDepartRechercheLineaire(nType, tab.Length);
				if(nIndiceDepart < 0)
				{
					m_nPositionCourante = -1;
					return -1;
				}
			}
			if(bRechercheNormal)
			{
				int eltMin, i;
				for(eltMin = tab.Length, i = nIndiceDepart; i < eltMin;i++)
				{
					int indice = -1;
					// An element matches only when every listed member equals its value. The first
					// mismatch moves on to the next element.
					for(int j = lstNomMembre.Length, k = 0; k < j; k++)
					{
						WDObjet element = ((IWDClasse)tab[i]).GetMembreByName(lstNomMembre[k]);
						if(element == null)
						{
							Erreur.ThrowFatal(ErreurCore.POO_MEMBRE_INCONNU, lstNomMembre[k], this.m_constructeur.DeclaringType.Name);
						}
						if(element.OpEgal(tabElement[k]))
						{
							indice = i;
						}
						else
						{
							indice = -1;
							break;
						}
					}

					if(indice >= 0)
					{
						m_nPositionCourante = i;
						return i + 1;
					}
				}
			}
			else
			{
				for(int i = nIndiceDepart; i >= 0; i--)
				{
					int nIndiceStock = -1;
					for(int j = lstNomMembre.Length, k = 0; k < j; k++)
					{
						WDObjet element = ((IWDClasse)tab[i]).GetMembreByName(lstNomMembre[k]);
						if(element == null)
						{
							Erreur.ThrowFatal(ErreurCore.POO_MEMBRE_INCONNU, lstNomMembre[k], this.m_constructeur.DeclaringType.Name);
						}
						if(element.OpEgal(tabElement[k]))
						{
							nIndiceStock = i;
						}
						else
						{
							nIndiceStock = -1;
							break;
						}
					}
					if(nIndiceStock >= 0)
					{
						m_nPositionCourante = i;
						return i + 1;
					}
				}
			}
			m_nPositionCourante = -1;
			return -1;
		}
		
		/// <summary>Converti le tableau en chaine de caractère</summary>
		/// <param name="buffer">Chaine de sortie</param>
		/// <param name="strSeparateurLigne">Séparateur de ligne</param>
		/// <param name="strSeparateurColonne">Séparateur de colonne</param>
		public override void vVersChaine(StringBuilder buffer, string strSeparateurLigne, string strSeparateurColonne)
		{
			if(m_nNbDimension > 2)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_1_2_DIMENSION);
			}
			// An array of a class type that is not a complex type cannot be converted to text.
			if(m_constructeur != null && !vIsTableauClasse())
			{
				String nomClasse = this.m_constructeur.DeclaringType.Name;
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_CONVERSION_IMPOSSIBLE, nomClasse);
			}
			if(m_tableau != null)
			{
				// Rows are separated by the line separator and cells by the column separator. For
				// example, [[1,2],[3,4]] with "\n" and ";" gives "1;2\n3;4".
				for(int i = m_tableau.Length, j = 0; j<i; j++)
				{
					if(j > 0)
						buffer.Append(strSeparateurLigne);
					m_tableau[j].vVersChaine(buffer, strSeparateurLigne, strSeparateurColonne);
				}
				return;
			}
			if(m_valeurs != null)
			{
				for(int i = m_valeurs.Length, j = 0; j < i; j++)
				{
					if(j > 0)
						buffer.Append(strSeparateurColonne);
					switch((WDObjet.WLTYPE)m_nType)
					{
						case WDObjet.WLTYPE.WLT_OBJ:
						case WDObjet.WLTYPE.WLT_STRUCT:
						case WDObjet.WLTYPE.WLT_DINO:
							// Complex elements write their members through the element's own
							// conversion.
							buffer.Append(((IWDClasse)m_valeurs[j]).MembresVersChaine());
							break;
						default:
							buffer.Append(m_valeurs[j].GetString());
							break;
					}
				}
			}
		}

		/// <summary>Converti la chaine de caractère donné en rentré en tableau</summary>
		/// <param name="strChaine">Chaine à convertir</param>
		/// <param name="strSeparateurLigne">Séparateur de ligne</param>
		/// <param name="strSeparateurColonne">Séparateur de colonne</param>
		public override void vDepuisChaine(string strChaine, string strSeparateurLigne, string strSeparateurColonne)
		{
			if(m_nNbDimension > 2)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_1_2_DIMENSION);
			}
			bool bTableauClasse = vIsTableauClasse();
			if(bTableauClasse && m_nNbDimension > 1)
			{
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_1_DIMENSION_MEMBRE);
			}
			if (m_constructeur != null && ! bTableauClasse)
			{
				String nomClasse = this.m_constructeur.DeclaringType.Name;
				Erreur.ThrowFatal(ErreurTableau.TABLEAU_CONVERSION_IMPOSSIBLE, nomClasse);
			}
			// The row count comes from the number of line pieces. The column count comes from the
			// first line only.
			string[] lignes = strChaine.Split(new string[]{strSeparateurLigne}, StringSplitOptions.None);
			int nbLignes = lignes.Length;
			string[] cellules = lignes[0].Split(new string[]{strSeparateurColonne}, StringSplitOptions.None);
			int nbCellules = cellules.Length;
			// A class array is always one-dimensional. Otherwise the array keeps its own number of
			// dimensions, which a resize cannot change: a line of a one-dimensional array is one
			// value, and a two-dimensional array takes the first line's cells as its columns.
			int nDimension = bTableauClasse ? 1 : m_nNbDimension;
			// Si la dimension connu du tableau n'est pas identique a la taille des ligne et colonnes
			// On redimension le tableau et on met a jour ses nouvelles dimension
			if(nDimension != m_nNbDimension || (nDimension == 1 && m_nNbElement != nbLignes)
				|| (nDimension == 2 && (m_nNbElementParDimension[0] != nbLignes 
					|| m_nNbElementParDimension[1] != nbCellules)))
			{
				int[] dimensions = nDimension == 2 ? new int[]{nbLignes, nbCellules} : new int[]{nbLignes};
				// The array is reshaped only when the text's shape differs, so existing instances
				// are reused when the shape matches.
				vRedimensionner(dimensions, 0);
			}
			// On extrait les valeurs de la chaine
			for(int i = 1; i <= nbLignes; i++)
			{
				if(i > 1)
				{
					// The first line was already split above.
					cellules = lignes[i - 1].Split(new string[]{strSeparateurColonne}, StringSplitOptions.None);
				}
				if(vIsTableauClasse())
				{
					if(m_nNbDimension == 1)
					{
						((IWDClasse)GetSousElement(i)).ChaineVersMembre(cellules);
					}
					continue;
				}
				if(nDimension == 2)
				{
					for(int j = 1; j <= nbCellules; j++)
					{
						// A short line fills only its leading cells. The remaining cells keep
						// their previous values.
						if(j > cellules.Length)
							break;
						string strValeur = cellules[j - 1];
						// Extra cells on a line are joined back into the last column. For example,
						// with 2 columns, "a;b;c" gives "a" and "b;c".
						if(j == nbCellules && cellules.Length > nbCellules)
						{
							StringBuilder strReste = new StringBuilder(strValeur);
							// on inclut la valeur du séparateur dans la dernière cellule
							int k = j + 1;
							while(k <= cellules.Length)
							{
								strReste.Append(strSeparateurColonne);
								strReste.Append(cellules[k - 1]);
								k++;
							}
							strValeur = strReste.ToString() ;
						}
						
						GetSousElement(i).GetSousElement(j).SetValeur(strValeur);
					}
				}
				else
					GetSousElement(i).SetValeur(lignes[i - 1]);
			}
		}

		#endregion

	}
}
