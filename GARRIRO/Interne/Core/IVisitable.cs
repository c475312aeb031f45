using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.Core
{
    /// <summary>Interface désignant les classes acceptant un visiteur</summary>
    public interface IVisitable
    {
        /// <summary>Permet de visiter les attributs du fields</summary>
        /// <param name="visiteur">instance du visiteur</param>
        eResultatVisite Visite(IVisiteur visiteur);
    }
}
