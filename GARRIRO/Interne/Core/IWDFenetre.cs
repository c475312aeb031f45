using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using System.Windows.Controls;

namespace GARRIRO.Interne.Core
{
	/// <summary>Interface d'une fenêtre</summary>
	public interface IWDFenetre : IWDElementIHM, IVisitable
	{
		/// <summary>Identifiant unique pour la gestion de la navigation</summary>
        ulong Identifiant { get; }

		/// <summary>Initialiser les attributs de la fenêtre</summary>
		void InitialiserObjetFenetre();

		/// <summary>
        /// Evènement de lancement de la fenetre (avant fStdEvtLancement mais trop tard pour l'utilisation de la methode vEnchaine())
        /// </summary>
        void vInitialise(params WDObjet[] args);

		/// <summary>Valeur de retour de la fenêtre</summary>
        WDObjet ValeurRenvoyee { get; set; }

        /// <summary>Retourne la collection des fenêtres visibles</summary>
        UIElementCollection UIElementsAffiches { get; }

        /// <summary>Modificatio de valeur d'un champ</summary>
        void OnModificationChamp(IWDElementIHM champ);
	}
}
