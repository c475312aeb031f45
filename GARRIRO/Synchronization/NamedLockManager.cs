/*
 * Keeps a process-wide registry of named Signal objects, declared to ContexteManager under
 * CTX_SIGNAUX so that Instance can fetch it from the current context. Acquire, TryAcquire, Release
 * and Reset all go through GetOrCreateLock, which creates an unowned auto-reset Signal for an
 * unknown name, so these calls never fail on a missing name. Register rejects an existing name,
 * and Unregister disposes and removes an entry.
 */
namespace GARRIRO.Synchronization
{
    using GARRIRO.Interne.Core;
    using GARRIRO.Interne.Core.Contexte;
    using GARRIRO.Interne.Util;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// This is a singleton registry of locks keyed by name. The static constructor registers the
    /// type under TypeContexte.CTX_SIGNAUX, which lets Instance resolve it.
    /// </summary>
    public class NamedLockManager : IWDContexte
    {
        /// <summary>
        /// This instance is also the monitor held by every lookup, add and remove except Dispose.
        /// </summary>
        internal Dictionary<string, Signal> Locks = new Dictionary<string, Signal>();

        static NamedLockManager()
        {
            // Runs once before the type is first used, so the context type is declared before
            // Instance asks for it.
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_SIGNAUX, typeof(NamedLockManager));
        }

        public NamedLockManager()
        {
        }

        public static NamedLockManager Instance
        {
            get
            {
                // Yields null when the current context holds no NamedLockManager, because as does
                // not throw.
                return ContexteManager.Current.GetContexte(TypeContexte.CTX_SIGNAUX) as NamedLockManager;
            }
        }

        public override TypeContexte Type
        {
            get
            {
                return TypeContexte.CTX_SIGNAUX;
            }
        }

        public override bool Global
        {
            get
            {
                return true;
            }
        }

        private Signal GetOrCreateLock(string name)
        {
            Signal entry;
            bool lockTaken = false;
            Dictionary<string, Signal> dictionary = null;
            try
            {
                // The lockTaken flag lets finally exit the monitor only if Enter actually took it.
                Monitor.Enter((object) (dictionary = this.Locks), ref lockTaken);
                if (!this.Locks.TryGetValue(name, out entry))
                {
                    // For example, Release("a") on an empty registry creates "a" here and then
                    // signals it.
                    entry = new Signal(false, true);
                    this.Locks.Add(name, entry);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(dictionary);
                }
            }
            Throw.IfNull(entry);
            return entry;
        }

        public bool TryAcquire(string name, int timeout = -1)
        {
            Signal entry = this.GetOrCreateLock(name);
            return entry.bAttend(timeout);
        }

        /// <summary>
        /// This takes the dictionary monitor, as GetOrCreateLock does. A duplicate name is a fatal
        /// WL error.
        /// </summary>
        public void Register(string name, bool initiallyOwned, bool autoReset)
        {
            lock (this.Locks)
            {
                if (this.Locks.ContainsKey(name))
                {
                    Erreur.ThrowFatal(ErrorMessages.ErrorTemplate, new object[] { name });
                }
                this.Locks.Add(name, new Signal(initiallyOwned, autoReset));
            }
        }

        /// <summary>
        /// A name that is not present is ignored. The entry is disposed before it is removed, under
        /// the dictionary monitor.
        /// </summary>
        public void Unregister(string name)
        {
            Signal entry;
            lock (this.Locks)
            {
                if (this.Locks.TryGetValue(name, out entry))
                {
                    entry.Dispose();
                    this.Locks.Remove(name);
                }
            }
        }

        public override void Dispose()
        {
            // Runs without the Locks monitor, so it must not overlap other calls on this instance.
            foreach (Signal entry in this.Locks.Values)
            {
                entry.Dispose();
            }
            this.Locks.Clear();
            base.Dispose();
        }

        public void Acquire(string name)
        {
            Signal entry = this.GetOrCreateLock(name);
            // Unlike TryAcquire, this passes no timeout and discards the result of bAttend.
            entry.bAttend();
        }

        public void Release(string name)
        {
            Signal entry = this.GetOrCreateLock(name);
            entry.bSignale();
        }

        public void Reset(string name)
        {
            Signal entry = this.GetOrCreateLock(name);
            entry.bResetSignal();
        }
    }
}
