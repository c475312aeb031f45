/*
 * Supplies a fixed set of named Erreur values, each built on demand from a message identifier in
 * MSG.Tableau. Callers read a static property and get back a new Erreur whose first constructor
 * argument is that identifier and whose second is null. Nothing is cached or shared between reads,
 * so the class holds no state and needs no call order.
 */
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.TypeComplexe.Tableau
{
   /// <summary>
   /// Static and without fields: the properties have no backing storage or setters, so nothing here
   /// can change at run time.
   /// </summary>
   public static class ErreurTableau
   {
      /// <summary>
      /// Each read runs the getter again and constructs a new Erreur, so two reads of the same
      /// property give two distinct objects. Code that compares them by reference will see them as
      /// different unless Erreur supplies its own equality.
      /// </summary>
      public static Erreur TABLEAU_MAX_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_MAX_DIMENSION, null); } }
      public static Erreur TABLEAU_ERREUR_INDICE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_ERREUR_INDICE, null); } }
      public static Erreur TABLEAU_VALEUR_MEME_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_VALEUR_MEME_DIMENSION, null); } }
      public static Erreur TABLEAU_ERREUR_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_ERREUR_DIMENSION, null); } }
      public static Erreur TABLEAU_VALEUR_COHERENT { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_VALEUR_COHERENT, null); } }
      public static Erreur TABLEAU_COLONNE_INCORRECTE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_COLONNE_INCORRECTE, null); } }
      public static Erreur TABLEAU_TYPE_ELEMENT { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_TYPE_ELEMENT, null); } }
      public static Erreur TABLEAU_LIBERE_AUTOMATIQUE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_LIBERE_AUTOMATIQUE, null); } }
      public static Erreur TABLEAU_UNE_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_UNE_DIMENSION, null); } }
      public static Erreur TABLEAU_COPIE_DESTINATION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_COPIE_DESTINATION, null); } }
      public static Erreur TABLEAU_COPIE_MEME_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_COPIE_MEME_DIMENSION, null); } }
      public static Erreur TABLEAU_COPIE_MEME_TYPE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_COPIE_MEME_TYPE, null); } }
      public static Erreur TABLEAU_1_DIMENSION_MEMBRE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_1_DIMENSION_MEMBRE, null); } }
      /// <summary>
      /// Naming follows one rule throughout: a property named X passes MSG.Tableau.IDS_X, for
      /// example TABLEAU_TRI_COLONNE uses IDS_TABLEAU_TRI_COLONNE. Adding an error therefore means
      /// adding the identifier in MSG.Tableau and a matching property here.
      /// </summary>
      public static Erreur TABLEAU_TRI_COLONNE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_TRI_COLONNE, null); } }
      public static Erreur TABLEAU_TRI_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_TRI_DIMENSION, null); } }
      public static Erreur TABLEAU_NON_TRIE_DICHOTOMIQUE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_NON_TRIE_DICHOTOMIQUE, null); } }
      public static Erreur TABLEAU_CHANGE_NB_DIM { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_CHANGE_NB_DIM, null); } }
      public static Erreur TABLEAU_1_2_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_1_2_DIMENSION, null); } }
      public static Erreur TABLEAU_2_DIMENSION { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_2_DIMENSION, null); } }
      public static Erreur TABLEAU_DEJA_LIBERE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_DEJA_LIBERE, null); } }
      public static Erreur TABLEAU_PAS_ALLOUE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_PAS_ALLOUE, null); } }
      public static Erreur TABLEAU_TYPE_TRI_SIMPLE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_TYPE_TRI_SIMPLE, null); } }
      public static Erreur TABLEAU_TYPE_TRI_AVANCE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_TYPE_TRI_AVANCE, null); } }
      public static Erreur TABLEAU_CHERCHE_SANS_VALEUR { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_CHERCHE_SANS_VALEUR, null); } }
      public static Erreur TABLEAU_CONVERSION_IMPOSSIBLE { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_CONVERSION_IMPOSSIBLE, null); } }
      /// <summary>
      /// The null second argument is the same for every property, so none of these errors is built
      /// with anything beyond its message identifier.
      /// </summary>
      public static Erreur TABLEAU_CHERCHE_INDICE_ENTIER { get { return new Erreur(MSG.Tableau.IDS_TABLEAU_CHERCHE_INDICE_ENTIER, null); } }
   }
}
