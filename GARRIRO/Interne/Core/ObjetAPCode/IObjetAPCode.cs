using System;

using GARRIRO.Interne.Constantes;

using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.Core.ObjetAPCode
{
    /// <summary>Interface générique pour les objets ayant du code</summary>
    public interface IObjetAPCode
    {
        /// <summary>Execute le P-CODE de l'objet</summary>
        /// <param name="eTypeCode">Type d'objet</param>
        /// <param name="args">Paramètres optionnels</param>
        /// <returns>Retour de la fonction</returns>
        WDObjet Execute(TypePCODE eTypeCode, params WDObjet[] args);
    }
}
