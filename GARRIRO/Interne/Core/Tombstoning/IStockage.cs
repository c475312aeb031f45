using System;

namespace GARRIRO.Interne.Core.Tombstoning
{
    /// <summary>Gestion du stockage</summary>
    public interface IStockage
    {
        /// <summary>
        /// Sauvegarde la valeur dans un fichier
        /// </summary>
        /// <param name="token">jeton identifiant la valeur</param>
        /// <param name="value">valeur à sauvegarder</param>
        /// <returns>true si la valeur à bien été sauvegardée</returns>
        bool Backup(string token, object value);
        
        /// <summary>
        /// Charge la valeur depuis le fichier
        /// </summary>
        /// <typeparam name="T">Type connu de la valeur</typeparam>
        /// <param name="token">jeton identifiant la valeur</param>
        /// <returns>valeur chargée</returns>
        T Restore<T>(string token);
    }
}
