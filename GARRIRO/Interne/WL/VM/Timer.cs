/*
 * Runs numbered callbacks on the UI dispatcher and keeps them in a table held by the global timer
 * context. On each Tick, Timer invokes its stored callback with no arguments and publishes its own
 * number through the static NumeroTimerCourant while the callback runs. ContexteTimer registers
 * itself with ContexteManager. GetTimer fetches or creates a timer by number, and FinTimer stops
 * an existing timer without creating one. Active and Desactive make their Stop and Start calls
 * through SmartDispatch.s_DansThreadUI.
 */
using System;
using System.Collections.Generic;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
using System.Windows.Threading;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core.Contexte;

namespace GARRIRO.Interne.WL.VM
{
    public class Timer : System.Windows.Threading.DispatcherTimer
    {
        private WDCallback m_Callback;

        private int m_nNumero = -1;
        private static int ms_nNumeroCourant = -1;

        public Timer(int nNumero) : base()
        {
            m_nNumero = nNumero;
            this.Tick += new System.EventHandler(TimerHandler);
        }

        public void Active(WDCallback Callback, int nPeriode)
        {
            SmartDispatch.s_DansThreadUI(() =>
                {
                    // Stopping first makes a reactivation restart the count with the new callback
                    // and period instead of keeping the old tick schedule.
                    this.Stop();
                    m_Callback = Callback;
                    // The period is in hundredths of a second, so nPeriode 50 gives 500 ms.
                    this.Interval = new TimeSpan(0, 0, 0, 0, nPeriode * 10);
                    this.Start();
                });
        }

        public void Desactive()
        {
            SmartDispatch.s_DansThreadUI(() =>
                {
                    this.Stop();
                });
        }

        public int Numero
        {
            get { return m_nNumero; }
        }

        public static int NumeroTimerCourant
        {
            get { return ms_nNumeroCourant; }
        }

        private void TimerHandler(object sender, System.EventArgs e)
        {
            WDObjet[] aWDP = new WDObjet[0];

            // Saving and restoring puts NumeroTimerCourant back to its previous value once the
            // callback returns, which is -1 when no tick was in progress.
            int nNumeroTimerCourantSauvegarde = ms_nNumeroCourant;
            ms_nNumeroCourant = m_nNumero;

            m_Callback.AppelleMethode(aWDP);

            ms_nNumeroCourant = nNumeroTimerCourantSauvegarde;
        }
    }

    public class ContexteTimer : IWDContexte
    {
        public override TypeContexte Type
        {
            get
            {
                return TypeContexte.CTX_TIMER;
            }
        }

        public override bool Global
        {
            get
            {
                return true;
            }
        }

        static ContexteTimer()
        {
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_TIMER, typeof(ContexteTimer));
        }

        public static ContexteTimer Instance
        {
            get { return ContexteManager.Current.GetContexte(TypeContexte.CTX_TIMER) as ContexteTimer; }
        }

        private Dictionary<int, Timer> m_TableTimer = new Dictionary<int, Timer>();

        private Timer __GetTimer(int nTimer, bool bCreationSiInexistant)
        {
            Timer timer = null;

            // Timer inconnu: on retourne un timer non actif; sinon on crée un nouveau timer
            if (nTimer == -1 && bCreationSiInexistant)
            {
                // With -1, the first disabled timer met while enumerating the table is reused and
                // nothing is created. Otherwise the number becomes one past the highest enabled
                // number, and at least 1. For example, enabled timers 1 and 3 with none disabled
                // give 4.
                nTimer = 1;
                foreach (KeyValuePair<int, Timer> kvp in m_TableTimer)
                {
                    if (kvp.Value.IsEnabled)
                    {
                        if (nTimer <= kvp.Value.Numero)
                            nTimer = kvp.Value.Numero + 1;
                    }
                    else
                    {
                        bCreationSiInexistant = false;
                        nTimer = kvp.Value.Numero;
                        timer = kvp.Value;
                        break;
                    }
                }
            }
            else
            {
                // An explicit number, or -1 when creation is off as in FinTimer, is a plain
                // lookup, and a hit returns at once.
                if (m_TableTimer.TryGetValue(nTimer, out timer))
                    return timer;
            }

            if (bCreationSiInexistant)
            {
                // A DispatcherTimer binds to the dispatcher of the thread that constructs it, so
                // the timer is created inside s_DansThreadUI.
                SmartDispatch.s_DansThreadUI(() =>
                {
                    timer = new Timer(nTimer);
                });
                m_TableTimer.Add(nTimer, timer);
            }
            return timer;
        }

        public static Timer GetTimer(int nTimer)
        {
            ContexteTimer contexte = ContexteTimer.Instance;
            Throw.IfNull(contexte);
            Timer Timer = contexte.__GetTimer(nTimer, true);
            Throw.IfNull(Timer);
            return Timer;
        }

        /// <summary>
        /// No timer is created here: an unknown number (or -1 outside a timer) returns false.
        /// </summary>
        public static bool FinTimer(int nTimer)
        {
            ContexteTimer contexte = ContexteTimer.Instance;
            Throw.IfNull(contexte);

            Timer Timer = contexte.__GetTimer(nTimer, false);
            if (Timer == null)
                return false;
            Timer.Desactive();
            return true;
        }
    }
}
