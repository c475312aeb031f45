using System;
using System.Threading;

namespace GARRIRO.Interne.Util
{
	/// <summary>
	/// Signal d'attente entre threads (enveloppe d'un EventWaitHandle)
	/// </summary>
	public class Signal : IDisposable
	{
		private EventWaitHandle m_Evenement;

		/// <param name="bEtatInitial">vrai si le signal est déjà positionné</param>
		/// <param name="bAutoReset">vrai si le signal se réinitialise dès qu'une attente le consomme</param>
		public Signal(bool bEtatInitial, bool bAutoReset = true)
		{
			m_Evenement = new EventWaitHandle(bEtatInitial, bAutoReset ? EventResetMode.AutoReset : EventResetMode.ManualReset);
		}

		/// <summary>Attend le signal (-1 : sans limite). Renvoie faux si le délai est écoulé.</summary>
		public bool bAttend(int nMilliSecondes = Timeout.Infinite)
		{
			return m_Evenement.WaitOne(nMilliSecondes);
		}

		public bool bSignale()
		{
			return m_Evenement.Set();
		}

		public bool bResetSignal()
		{
			return m_Evenement.Reset();
		}

		public void Dispose()
		{
			m_Evenement.Close();
		}
	}
}
