using System;

namespace GARRIRO.Interne.Core
{
	/// <summary>
	/// Type d'élément à rechercher dans le contexte des fenêtres
	/// </summary>
	[Flags]
	#pragma warning disable 1591
	public enum TypeElementRecherche : byte
    {
        /// <summary>
        /// IND_ANY is the union of the three single flags (value 7); when tested with
        /// Option.bIsTrue it requires all three.
        /// </summary>
        IND_ANY = 1 << 0 | 1 << 1 | 1 << 2,
        IND_FENETRE = 1 << 0,
        IND_CHAMP = 1 << 1,
        IND_VARIABLE = 1 << 2
    }
}
