// Stand-in for the phone platform: System.Windows.Threading (the UI thread's dispatcher queue and timers).
using System;
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
	public sealed class DispatcherOperation
	{
		internal DispatcherOperation() { }
	}

	/// <summary>
	/// The queue of the UI thread. One thread (started by the host) takes the callbacks in order and ticks the timers
	/// that are due; an exception escaping a callback goes to Application.UnhandledException.
	/// </summary>
	public sealed class Dispatcher
	{
		readonly Queue<Action> m_File = new Queue<Action>();
		readonly List<DispatcherTimer> m_Timers = new List<DispatcherTimer>();
		Thread m_Thread;
		internal bool m_bEnCours;
		internal DateTime m_DerniereActivite = DateTime.UtcNow;

		internal Dispatcher() { }

		public bool CheckAccess()
		{
			return Thread.CurrentThread == m_Thread;
		}

		public DispatcherOperation BeginInvoke(Action a)
		{
			Poste(a);
			return new DispatcherOperation();
		}

		public DispatcherOperation BeginInvoke(Delegate d, params object[] args)
		{
			Poste(() => d.DynamicInvoke(args));
			return new DispatcherOperation();
		}

		internal void Poste(Action a)
		{
			lock (m_File)
			{
				m_File.Enqueue(a);
				m_DerniereActivite = DateTime.UtcNow;
				Monitor.PulseAll(m_File);
			}
		}

		/// <summary>Nothing queued or running, and nothing queued for the given time.</summary>
		internal bool bInactif(TimeSpan calme)
		{
			lock (m_File)
				return m_File.Count == 0 && !m_bEnCours && DateTime.UtcNow - m_DerniereActivite >= calme;
		}

		internal void Vide()
		{
			lock (m_File)
			{
				m_File.Clear();
				m_Timers.Clear();
			}
		}

		internal void AjouteTimer(DispatcherTimer t)
		{
			lock (m_File)
			{
				if (!m_Timers.Contains(t))
					m_Timers.Add(t);
				Monitor.PulseAll(m_File);
			}
		}

		internal void RetireTimer(DispatcherTimer t)
		{
			lock (m_File)
				m_Timers.Remove(t);
		}

		/// <summary>Starts the UI thread once; it lives as long as the process.</summary>
		internal void Demarre()
		{
			lock (m_File)
			{
				if (m_Thread != null)
					return;
				m_Thread = new Thread(__Boucle) { IsBackground = true, Name = "UI" };
				m_Thread.SetApartmentState(ApartmentState.STA);
				m_Thread.Start();
			}
		}

		void __Boucle()
		{
			Phone.SynchronisationUI contexte = new global::Phone.SynchronisationUI(this);
			bool bActivite = false;
			while (true)
			{
				Action action = null;
				DispatcherTimer timer = null;
				lock (m_File)
				{
					while (m_File.Count == 0)
					{
						DateTime maintenant = DateTime.UtcNow;
						DateTime prochain = DateTime.MaxValue;
						foreach (DispatcherTimer t in m_Timers)
							if (t.m_Echeance < prochain)
							{
								prochain = t.m_Echeance;
								timer = t;
							}
						if (timer != null && prochain <= maintenant)
							break;
						timer = null;
						if (bActivite)
							break;
						if (prochain == DateTime.MaxValue)
							Monitor.Wait(m_File);
						else
							Monitor.Wait(m_File, TimeSpan.FromMilliseconds(Math.Min(int.MaxValue, Math.Max(1, (prochain - maintenant).TotalMilliseconds))));
					}
					if (m_File.Count > 0)
					{
						action = m_File.Dequeue();
						timer = null;
						m_bEnCours = true;
					}
				}

				if (SynchronizationContext.Current != contexte)
					SynchronizationContext.SetSynchronizationContext(contexte);

				if (action != null)
				{
					Execute(action);
					lock (m_File)
					{
						m_bEnCours = false;
						m_DerniereActivite = DateTime.UtcNow;
					}
					bActivite = true;
				}
				else if (timer != null)
				{
					timer.m_Echeance = DateTime.UtcNow + timer.Interval;
					Execute(timer.LeveTick);
					bActivite = true;
				}
				else
				{
					// The queue has drained after some work: one layout pass (measure/arrange once per render).
					bActivite = false;
					Execute(() => bActivite = global::Phone.Host.PasseLayout());
				}
			}
		}

		/// <summary>Runs a callback; an exception escaping it goes to the application.</summary>
		internal static void Execute(Action a)
		{
			try
			{
				a();
			}
			catch (Exception ex)
			{
				global::Phone.Host.ExceptionNonGeree(ex);
			}
		}
	}

	/// <summary>Ticks from the UI thread's loop every Interval while it is enabled.</summary>
	public class DispatcherTimer
	{
		internal DateTime m_Echeance;
		bool m_bActif;

		public TimeSpan Interval { get; set; }

		public bool IsEnabled
		{
			get { return m_bActif; }
			set { if (value) Start(); else Stop(); }
		}

		public event EventHandler Tick;

		public void Start()
		{
			m_Echeance = DateTime.UtcNow + Interval;
			m_bActif = true;
			Deployment.s_Dispatcher.AjouteTimer(this);
		}

		public void Stop()
		{
			m_bActif = false;
			Deployment.s_Dispatcher.RetireTimer(this);
		}

		internal void LeveTick()
		{
			if (m_bActif && Tick != null)
				Tick(this, EventArgs.Empty);
		}
	}
}
