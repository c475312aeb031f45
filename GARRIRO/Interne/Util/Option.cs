namespace GARRIRO.Interne.Util
{
    /// <summary>
    /// Gère les options de type masque
    /// </summary>
    public static class Option
    {
        /// <summary>
        /// Analyse une valeur pour savoir si une option est activée
        /// </summary>
        /// <param name="nValeur">Valeur à analyser</param>
        /// <param name="nOption">Masque d'option à rechercher</param>
        /// <returns>true si l'option est activée dans la valeur</returns>
        public static bool bIsTrue(int nValeur, int nOption)
        {
            // Every bit of the mask must be set: with 0b0101 and a mask of 0b0110 the result is
            // false. A mask of 0 is always true.
            return ((nValeur & nOption) == nOption);
        }

        /// <summary>
        /// Analyse une valeur pour savoir si une option est désactivée
        /// </summary>
        /// <param name="nValeur">Valeur à analyser</param>
        /// <param name="nOption">Masque d'option à rechercher</param>
        /// <returns>true si l'option est désactivée dans la valeur</returns>
        public static bool bIsFalse(int nValeur, int nOption)
        {
            // True as soon as any bit of the mask is clear, so it is the exact negation of
            // bIsTrue.
            return ((nValeur & nOption) != nOption);
        }

        /// <summary>
        /// Active ou désactive l'option d'une valeur
        /// </summary>
        /// <param name="nValeur">Valeur à traiter</param>
        /// <param name="nOption">Masque d'option à agir</param>
        /// <param name="bValeurOption">true : activation</param>
        public static void Set(ref int nValeur, int nOption, bool bValeurOption)
        {
            if (bValeurOption)
                SetTrue(ref nValeur, nOption);
            else
                SetFalse(ref nValeur, nOption);
        }

        /// <summary>
        /// Active l'option d'une valeur
        /// </summary>
        /// <param name="nValeur">Valeur à traiter</param>
        /// <param name="nOption">Option à activer</param>
        public static void SetTrue(ref int nValeur, int nOption)
        {
            // Sets every bit of the mask and leaves the others unchanged.
            nValeur |= nOption;
        }

        /// <summary>
        /// Désactive l'option d'une valeur
        /// </summary>
        /// <param name="nValeur">Valeur à traiter</param>
        /// <param name="nOption">Option à désactiver</param>
        public static void SetFalse(ref int nValeur, int nOption)
        {
            // Clears every bit of the mask, so 0b0111 with a mask of 0b0101 gives 0b0010.
            nValeur &= ~nOption;
        }
    }
}
