/*
 * Exposes the random functions as public calls. Each one wraps its work in an
 * AutoNotifieFonctionWL with its message, fetches the current context's ContexteHasard and wraps
 * the result in WDReel or WDEntier. Initialising with or without a seed replaces the generator
 * that later draws use.
 */
namespace GARRIRO.Public.WL.Hasard
{
	using GARRIRO.Interne.Core;
	using GARRIRO.Interne.WL.Hasard;
	using static GARRIRO.Public.Core.Contexte.ContexteExecution;
	using GARRIRO.Public.Core.Types;

	public static class APIHasard 
	{
		public static void GEN_InitHasard() 
		{
			using (AutoNotifieFonctionWL autoNotifieFonction = 
				new AutoNotifieFonctionWL(MSG.WL.InitHasard))
			{
				ContexteHasard contexteHasard = ContexteHasard.Instance;
				contexteHasard.Initialise(null);
			}
		}
		
		public static void GEN_InitHasard(int nSeed) 
		{
			using (AutoNotifieFonctionWL autoNotifieFonction = 
				new AutoNotifieFonctionWL(MSG.WL.InitHasard))
			{
				ContexteHasard contexteHasard = ContexteHasard.Instance;
				contexteHasard.Initialise(nSeed);
			}
		}
		
		public static WDReel GEN_Hasard()
		{
			using (AutoNotifieFonctionWL autoNotifieFonction = 
				new AutoNotifieFonctionWL(MSG.WL.Hasard))
			{
				ContexteHasard contexteHasard = ContexteHasard.Instance;
				// Gives a real in [0, 1), as Random.NextDouble returns.
				return new WDReel(contexteHasard.dGetReelAleatoire());
			}
		}

		public static WDEntier GEN_Hasard(int nValeurMax)
		{
			using (AutoNotifieFonctionWL autoNotifieFonction = 
				new AutoNotifieFonctionWL(MSG.WL.Hasard))
			{
				// Ranges start at 1, so a maximum below 1 is rejected; with 6 the result is 1 to
				// 6.
				if (nValeurMax < 1)
					{
					Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE,1);
				}
				ContexteHasard contexteHasard = ContexteHasard.Instance;
				return new WDEntier(contexteHasard.nGetEntierAleatoire(1, nValeurMax));
			}
		}
		
		public static WDEntier GEN_Hasard(int nValeurMin, int nValeurMax)
		{
			using (AutoNotifieFonctionWL autoNotifieFonction = 
				new AutoNotifieFonctionWL(MSG.WL.Hasard))
			{
				// Reversed bounds are swapped, so (10, 3) draws from 3 to 10 inclusive.
				if (nValeurMax < nValeurMin)
				{
					int nTmp = nValeurMax;
					nValeurMax = nValeurMin;
					nValeurMin = nTmp;
				}
				ContexteHasard contexteHasard = ContexteHasard.Instance;
				return new WDEntier(contexteHasard.nGetEntierAleatoire(nValeurMin, nValeurMax));
			}
		}
 
	}
}
