using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.Core
{
    /// <summary>
    /// Interface de base des éléments d'interface
    /// </summary>
    public interface IWDElementIHM : IVisitable
    {
        /// <summary>Nom logique de l'élément</summary>
        string NomLogique { get; }

        /// <summary>Donne le focus à l'élément</summary>
        void Focus();

        /// <summary>Exécute un traitement de l'élément</summary>
        /// <param name="type">Type du traitement</param>
        /// <param name="parametres">Paramètres optionnels</param>
        /// <returns>Retour du traitement</returns>
        WDObjet ExecuteTraitement(TypePCODE type, params WDObjet[] parametres);
    }
}
