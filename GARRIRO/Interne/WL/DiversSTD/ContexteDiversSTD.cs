/*
 * Holds per-context state for miscellaneous functions: an automatic color cursor and an identifier
 * counter. The static constructor registers the type with ContexteManager and fills both palettes
 * once. Instance returns the current context's object, so each context has its own cursor and
 * counter. nGetNextCouleurSympa reads the cursor, then advances it. nGetCouleurSympa picks a
 * palette, wraps indexes past its end and shifts the third TSL component once per completed turn.
 */
using System;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.Couleur;

namespace GARRIRO.Interne.WL.DiversSTD
{
	public class ContexteDiversSTD : IWDContexte
	{
		private const int nCOULEUR_DEFAUT = 0;
		private const int nCOULEUR_SOMBRE = 1;
		private const int nCOULEUR_PASTEL = 2;

		private const int nMAX_LIMI_DONNECOULEUR = 92;
		private const int nMIN_LIMI_DONNECOULEUR = 10;
		private const double dCOEF = 4.5;
		private const int nNBTOURCLAIR = 2;
		private const int nNBTOURMAX = 11;

		/// <summary>
		/// Both palettes hold 11 entries. Series 0 reads this one; series 1 and 2 read the _TMap
		/// one.
		/// </summary>
		private static uint[] __s_TabCouleurSympa;
		private static uint[] __s_TabCouleurSympa_TMap;

		private int m_nIndiceCouleurAuto;

		private int m_nIdentifiantCourant;

		public override TypeContexte Type
		{
			get { return TypeContexte.CTX_DIVERSSTD; }
		}

		public override bool Global
		{
			get { return false; }
		}

		static ContexteDiversSTD()
		{
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_DIVERSSTD, typeof(ContexteDiversSTD));

			__s_InitCouleursSympa();
		}

		public static ContexteDiversSTD Instance
		{
			get { return ContexteManager.Current.GetContexte(TypeContexte.CTX_DIVERSSTD) as ContexteDiversSTD; }
		}

		public override void Dispose()
		{
			base.Dispose();
		}

		#region Infos couleurs

		private static void __s_InitCouleursSympa()
		{
			__s_TabCouleurSympa = new uint[]{
				6930431,	//	couleur 1
				13082111,	//	couleur 2
				16293335,	//	couleur 3
				16753586,	//	couleur 4
				15249255,	//	couleur 5
				15123301,	//	couleur 6
				13358942,	//	couleur 7
				7463816,	//	couleur 8
				3400880,	//	couleur 9
				2878424,	//	couleur 10
				4248831		//	couleur 11
			};

			__s_TabCouleurSympa_TMap = new uint[]{
				2998158,	//	couleur 1
				14924906,	//	couleur 2
				13403187,	//	couleur 3
				9408399,	//	couleur 4
				16670123,	//	couleur 5
				15739277,	//	couleur 6
				6730751,	//	couleur 7
				3117270,	//	couleur 8
				16766016,	//	couleur 9
				11625687,	//	couleur 10
				11350988	//	couleur 11
			};
		}

		#endregion Infos couleurs

		public uint nGetNextCouleurSympa(int nSerie = 0)
		{
			// The cursor is read before it is incremented, so the first call uses index 0.
			uint nCouleur = nGetCouleurSympa(m_nIndiceCouleurAuto, nSerie);
			m_nIndiceCouleurAuto++;
			return nCouleur;
		}

		public uint nGetCouleurSympa(int nIndiceC, int nSerie)
		{
			// Vérifie que le paramètre entré indique bien une série existante
			if (nSerie < nCOULEUR_DEFAUT || nSerie > nCOULEUR_PASTEL)
				nSerie = nCOULEUR_DEFAUT;

			// Vérifie que l'indice de couleur entré est supérieur à 0
			if (nIndiceC < 0)
				nIndiceC = 0;

			uint[] tabCouleurRef = nSerie == nCOULEUR_DEFAUT ? __s_TabCouleurSympa : __s_TabCouleurSympa_TMap;
			// Within the palette, series 0 and 1 return the stored color unchanged. Pastel always
			// goes on to be recomputed.
			if ((nIndiceC < tabCouleurRef.Length) && (nSerie != nCOULEUR_PASTEL))
				return tabCouleurRef[nIndiceC];
			int nNumCouleur = (int)(nIndiceC % __s_TabCouleurSympa.Length);

			uint nRetour = tabCouleurRef[nNumCouleur];
			int[] tabTSL = UtilCouleur.s_RGB2TSL((int)nRetour);

			// Example: index 25 gives color 25 % 11 = 3 and turn 25 / 11 = 2. Turns wrap back to 0
			// after 11.
			int nNbTour = (int)(nIndiceC / tabCouleurRef.Length);
			nNbTour %= nNBTOURMAX;
			if (nNbTour == 0 && nSerie != nCOULEUR_PASTEL)
				return nRetour;
			// Turns 1 and 2 add 4.5 each. Later turns subtract: turn 5 gives -(5-2)*4.5 = -13.5.
			double dTeinte = tabTSL[2];

			//d'abord on clarifie :
			if (nNbTour <= nNBTOURCLAIR)
				dTeinte += nNbTour * dCOEF;
			else //puis on assombrit
				dTeinte -= (nNbTour - nNBTOURCLAIR) * dCOEF;

			if (nSerie == nCOULEUR_PASTEL)
			{
				// Pastel scales the value by 1.5 and keeps it within 80 to 99, even on turn 0.
				dTeinte *= 1.5;
				if (dTeinte < 80)
					dTeinte = 80;
				if (dTeinte > 99)
					dTeinte = 99;
			}
			else
			{
				if (dTeinte >= nMAX_LIMI_DONNECOULEUR)
					dTeinte = nMAX_LIMI_DONNECOULEUR;

				if (dTeinte < nMIN_LIMI_DONNECOULEUR)
					dTeinte = nMIN_LIMI_DONNECOULEUR;
			}

			return (uint)UtilCouleur.s_nTSLToRGB(tabTSL[0], tabTSL[1], (int)Math.Round(dTeinte));

		}


		public int nGetNextIdentifiant()
		{
			// The counter is incremented before it is returned, so the first identifier is 1.
			m_nIdentifiantCourant++;
			return m_nIdentifiantCourant;
		}
	}
}
