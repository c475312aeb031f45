namespace GARRIRO.Interne.IHM.ChampZR
{
    /// <summary>
    /// All values are compile-time constants, so callers in other assemblies get them copied in at
    /// build time and a changed value only takes effect after those callers are rebuilt.
    /// ziOrigineEcran and tdAfficheDestination share the bit 0x00010000, and
    /// TABLEAU_ECHANGE_ELEMENT is the sign bit, so combining flags with | cannot tell those apart.
    /// The navigation strings are matched by exact text; tdPagePrecedent holds "tdPagePrecedente",
    /// which differs from its own name.
    /// </summary>
    internal static class ChampZRConst
    {
        /// <summary>
        /// Windev: WL.ch
        /// </summary>
        public static class WL
        {
            /// <summary>
            /// Windev: ziNumLigne
            /// </summary>
            public const int ziNumLigne = 1;

            /// <summary>
            /// Windev: ziNomChamp
            /// </summary>
            public const int ziNomChamp = 4;

            /// <summary>
            /// Windev: ziOrigineEcran
            /// </summary>
            public const int ziOrigineEcran = 0x00010000;

            /// <summary>
            /// Windev: ligneSelectionnee
            /// </summary>
            public const int ligneSelectionnee = -1;

            /// <summary>
            /// Windev: tdSuivant
            /// </summary>
            public const string tdSuivant = "tdSuivant";

            /// <summary>
            /// Windev: tdPrecedent
            /// </summary>
            public const string tdPrecedent = "tdPrecedent";

            /// <summary>
            /// Windev: tdPageSuivante
            /// </summary>
            public const string tdPageSuivante = "tdPageSuivante";

            /// <summary>
            /// Windev: tdPagePrecedent
            /// </summary>
            public const string tdPagePrecedent = "tdPagePrecedente";

            /// <summary>
            /// Windev: tdPremier
            /// </summary>
            public const string tdPremier = "tdPremier";

            /// <summary>
            /// Windev: tdDernier
            /// </summary>
            public const string tdDernier = "tdDernier";

            /// <summary>
            /// Windev: TABLEAU_DEPLACE_ELEMENT
            /// </summary>
            public const int TABLEAU_DEPLACE_ELEMENT = 0;

            /// <summary>
            /// Windev: TABLEAU_ECHANGE_ELEMENT
            /// </summary>
            public const int TABLEAU_ECHANGE_ELEMENT = unchecked((int)0x80000000);

            /// <summary>
            /// Windev: tdAfficheDestination
            /// </summary>
            public const int tdAfficheDestination = 0x00010000;
        }
    }
}
