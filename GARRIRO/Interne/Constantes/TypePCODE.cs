/*
 * Enumerates the kinds of code that IWDElementIHM.ExecuteTraitement,
 * IWDMenuPrincipal.ExecuteTraitementMenu and IObjetAPCode.Execute receive as their first argument,
 * so a caller picks which piece of an element's code to run. Every member has an explicit value,
 * so moving a declaration changes nothing, but changing a value changes which number selects that
 * code. Values are not contiguous; the CS1591 suppression only silences missing XML documentation
 * warnings.
 */
#pragma warning disable 1591
namespace GARRIRO.Interne.Constantes
{
    public enum TypePCODE
    {
        
        TRT_FERMETURE = 2,
        
        TRT_DEPLACEMENT = 3,
        
        TRT_REDIMENSIONNEMENT = 5,
        
        TRT_PROCEDURE_PROJET = 9,
        
        /// <summary>
        /// Declaration order is not numeric order: TRT_PRISE_FOCUS (11) comes before TRT_PROCEDURE
        /// (10), and 9 and 10 are listed apart.
        /// </summary>
        TRT_PRISE_FOCUS = 11,
        
        TRT_PROCEDURE = 10,
        
        TRT_PERTE_FOCUS = 12,
        
        TRT_CHANGE_TAILLE_FEN = 13,
        
        TRT_INIT = 14,
        
        TRT_ENTREE = 15,
        
        TRT_SORTIE = 16,
        
        TRT_MODIFICATION = 17,
        
        TRT_CLIC = 18,
        
        TRT_ENTREE_LIGNE = 19,
        
        TRT_SORTIE_LIGNE = 20,
        
        TRT_AFFICHAGE_LIGNE = 21,
        
        TRT_LECTURE_PREMIER = 22,
        
        TRT_LECTURE_SUIVANT = 23,
        
        TRT_LECTURE_PRECEDENT = 24,
        
        TRT_LECTURE_DERNIER = 25,
        
        TRT_SPIN_PLUS = 26,
        
        TRT_SPIN_MOINS = 27,
        
        TRT_MODIFICATION_POTENTIOMETRE = 28,
        
        TRT_FIN_MODIFICATION = 29,
        
        TRT_CLIC_DROIT = 30,
        
        TRT_DOUBLE_CLIC = 31,
        
        TRT_OPTION_MENU = 32,
        
        TRT_SELECTION = 33,
        
        TRT_OUVERTURE = 34,
        
        TRT_FIN_INITIALISATION = 35,
        
        TRT_ENROULE_DEROULE_BRANCHE = 36,
        
        TRT_OUVERTURE_POPUP = 116,
        
        TRT_FERMETURE_POPUP = 117,
        
		#region WL 18.0
		/// <summary>
		/// The members from here on use values from 1101 upward, well apart from the earlier range
		/// that ends at 117.
		/// </summary>
		TRT_DOUBLE_CLIC_DROIT = 1101,
		
		TRT_BOUTON_GAUCHE_ENFONCE = 1102,
		
		TRT_BOUTON_MILIEU_ENFONCE = 1103,
		
		TRT_BOUTON_DROIT_ENFONCE = 1104,
		
		TRT_BOUTON_GAUCHE_RELACHE = 1105,
		
		TRT_BOUTON_MILIEU_RELACHE = 1106,
		
		TRT_BOUTON_DROIT_RELACHE = 1107,
		
		TRT_TOUCHE_ENFONCEE = 1108,
		
		TRT_TOUCHE_RELACHEE = 1109,
		
		TRT_TOUCHE_APPUYEE = 1110,
		
		TRT_SURVOL_SOURIS = 1111,
		
		TRT_ROULETTE_SOURIS = 1112,
		
		/// <summary>
		/// Value 1113 is skipped, so the sequence jumps from 1112 to 1114.
		/// </summary>
		TRT_AFFECTATION_VALEUR = 1114,
		
		TRT_RECUPERATION_VALEUR = 1115,
		
		TRT_DECLARATION_GLOBALE = 1116,
		
		TRT_FERMETURE_PROJET = 1117,
		
		TRT_POST_INITIALISATION = 1118,
		#endregion
		
		#region WL 18.0
		TRT_METHODE_CLASSE = 1119,
		
		TRT_CONSTRUCTEUR_CLASSE = 1120,
		
		TRT_DESTRUCTEUR_CLASSE = 1121,
		#endregion

		/// <summary>
		/// Server code run through the link with the development environment: while it is the
		/// top-level code, APIIHMCore defers opening and closing windows. The runtime itself never
		/// runs code of this type.
		/// </summary>
		Link = 1200,
    }
}
