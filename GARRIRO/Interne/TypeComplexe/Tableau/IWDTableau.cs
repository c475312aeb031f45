using GARRIRO.Interne.TypeComplexe.Tableau;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.TypeComplexe.Tableau {

	/// <summary>Les constantes pour les tableaux</summary>
	public static class ConstanteTableau {

		/// <summary>Option de recherche dans un tableau</summary>
		public enum OPT_TABLEAU_CHERCHE {
			/// <summary>Recherche dichotomique <i>(pour tableau associatif et tableau trié)</i></summary>
			TC_DICHOTOMIQUE = 1,
			/// <summary>Recherche linéaire au premier élément</summary>
			TC_LINEAIRE = 2,
			/// <summary>Recherche linéaire au premier élément</summary>
			TC_LINEAIRE_PREMIER = 2,
			/// <summary>Recherche linéaire au suivant</summary>
			TC_LINEAIRE_SUIVANT = 3,
			/// <summary>Recherche linéaire au précédent</summary>
			TC_LINEAIRE_PRECEDENT = 4,
			/// <summary>Recherche linéaire au dernier élément</summary>
			TC_LINEAIRE_DERNIER = 5
		}

		/// <summary>Option d'informations sur un tableau</summary>
		public enum OPT_TABLEAU_INFO {
			/// <summary>Nombre de dimensions du tableau</summary>
			TI_NOMBREDIMENSIONS = 1,
			/// <summary>Nombre d'éléments dans une dimension du tableau</summary>
			TI_DIMENSION = 2,
			/// <summary>Type des éléments du tableau</summary>
			TI_TYPEELEMENT = 3,
			/// <summary>Taille des éléments du tableau</summary>
			TI_TAILLEELEMENT = 4,
			/// <summary>Taille totale du tableau</summary>
			TI_TAILLETOTALE = 5,
			/// <summary>Indique si le tableau est dynamique ou de taille fixe</summary>
			TI_DYNAMIQUE = 6,
			/// <summary>Nombre total d'éléments du tableau</summary>
			TI_NOMBRETOTAL = 7,
			/// <summary>Nombre de lignes du tableau</summary>
			TI_NOMBRELIGNES = 8,
			/// <summary>Nombre de colonnes du tableau en une ligne</summary>
			TI_NOMBRECOLONNES = 9,
			/// <summary>Indique si le tableau associatif peut contenir des doublons</summary>
			TI_ASSOCIATIF_AVEC_DOUBLON = 10,
			/// <summary>Indique le type des clés d'un tableau associatif</summary>
			TI_TYPE_CLE = 11
		}

		/// <summary>Type de tri pour un tableau</summary>
		public enum OPT_TABLEAU_TRIE {
			/// <summary>Tri croissant</summary>
			TT_CROISSANT = 1,
			/// <summary>Tri décroissant</summary>
			TT_DECROISSANT = 2,
			/// <summary>Tri sur une propriété</summary>
			TT_COLONNE = 3,
			/// <summary>Tri sur le membre d'un objet</summary>
			TT_MEMBRE = 4,
			/// <summary>Tri sur le résultat d'un appel de procédure</summary>
			TT_FONCTION = 5
		}
	}

	/// <summary>Interface d'un tableau WinDev</summary>
	public interface IWDTableau {

		/// <summary>Insérer un élément dans le tableau WinDev</summary>
		/// <param name="position">La position à laquelle on veut insérer l'élément</param>
		/// <param name="element">L'élément à insérer dans le tableau</param>
		void vInsererElement(WDObjet position, WDObjet element);

		/// <summary>Supprimer un élément d'un tableau</summary>
		/// <param name="position">La position de l'élément ou l'élément lui-même</param>
		void vSupprimerElement(WDObjet position);

		/// <summary>Vide le tableau (mais ne le désalloue pas)</summary>
		void vViderTableau();

		/// <summary>Copie un tableau dans cette instance</summary>
		/// <param name="tableauSource">Le tableau source</param>
		void vCopierTableau(IWDTableau tableauSource);

		/// <summary>Retourne le nombre de dimension du tablau</summary>
		/// <returns>Le nombre de dimensions</returns>
		int vGetNbDimension();

		/// <summary>Retourne le nombre de colonnes du tableau</summary>
		/// <returns>Le nombre de colonnes</returns>
		int vGetNbColonne();

		/// <summary>Retourne le nombre d'éléments d'une dimension du tableau</summary>
		/// <param name="nDimension">Le numéro de la dimension</param>
		/// <returns>Le nombre d'éléments de la dimension</returns>
		int vGetNbElement(int nDimension);

		/// <summary>Retourne le nombre d'éléments dans le tableau</summary>
		/// <returns>Le nombre d'éléments</returns>
		int vGetNbElement();

		/// <summary>Retourne le nombre total d'éléments dans le tableau (en multipliant les dimensions entre elles)</summary>
		/// <returns>Le nombre d'éléments</returns>
		int vGetNbElementTotal();

		/// <summary>Retourne le type d'élément du tableau</summary>
		/// <returns>Le type des éléments du tableau</returns>
		/// <remarks>Si c'est un type complexe, le type est DBID_COMPLEXE_.</remarks>
		int vGetTypeElement();

		/// <summary>Retourne le nom de la classe des éléments dans le cas d'un tableau de collection ou de piles ou vide dans les autres cas.</summary>
		/// <returns>Le nom de la classe</returns>
		string vGetNomClasse();

		/// <summary>Indique si le tableau est dynamique ou de dimensions fixes</summary>
		/// <returns><c>true</c> si le tableau est dynamique, <c>false</c> sinon</returns>
		bool vIsDynamique();

		/// <summary>Indique si le tableau est alloué ( la variable tableau n'est pas vide)</summary>
		/// <returns><c>true</c> si le tableau est alloué, <c>false</c> s'il ne l'est pas</returns>
		bool vIsAlloue();

		/// <summary>Retourne si le tableau associatif accepte les doublons</summary>
		/// <returns><c>true</c> si les doublons sont acceptés, <c>false</c> sinon</returns>
		bool vIsAvecDoublons();

		/// <summary>Retourne le type de la clé du tableau associatif</summary>
		/// <returns>le type de la clé</returns>
		/// <remarks>booléen, chaîne, nombre ou monétaire</remarks>
		int vGetTypeCleTableau();

		/// <summary>Retourne si le tableau est classé</summary>
		/// <returns><c>true</c> si le tableau est classé, <c>false</c> sinon</returns>
		bool vIsTableauClasse();
	}
}
