/*
 * Keeps a random generator in a context object registered with the context manager, and draws
 * reals and integers from it. If nothing has initialised it, it seeds itself with 0.
 */
namespace GARRIRO.Interne.WL.Hasard 
{
	using System;
	using GARRIRO.Interne.Core.Contexte;

	public class ContexteHasard : IWDContexte
	{
		private Random m_Random;

		/// <summary>
		/// Runs before the first static access such as Instance, so the type is declared before the
		/// manager is asked for it.
		/// </summary>
		static ContexteHasard() 
		{
			// Déclaration du type de Contexte
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_HASARD, typeof(ContexteHasard));
		}

		public override TypeContexte Type {
			get {
				return TypeContexte.CTX_HASARD;
			}
		}

		public override bool Global {
			get {
				return false;
			}
		}

		public static ContexteHasard Instance {
			get {
				return ContexteManager.Current.GetContexte(TypeContexte.CTX_HASARD) as ContexteHasard;
			}
		}

		public override void Dispose() 
		{
			m_Random = null;

			base.Dispose();
		}

		public void Initialise(int? nSeed)
		{
			if (nSeed != null) 
			{
				m_Random = new Random(nSeed.Value);
			}
			else
			{
				m_Random = new Random();
			}
		}

		public double dGetReelAleatoire()
		{
			// Without a prior Initialise the seed is 0, so the sequence repeats from run to run.
			if (m_Random == null)
				Initialise(0);

			return m_Random.NextDouble();
		}

		public int nGetEntierAleatoire(int nValeurMax)
		{
			if (m_Random == null)
				Initialise(0);

			return m_Random.Next(nValeurMax);
		}

		public int nGetEntierAleatoire(int nValeurMin, int nValeurMax)
		{
			if (m_Random == null)
				Initialise(0);

			// Makes the upper bound inclusive: (1, 6) calls Next(1, 7) and yields 1 to 6.
			return m_Random.Next(nValeurMin,nValeurMax+1);
		}

	}
}
