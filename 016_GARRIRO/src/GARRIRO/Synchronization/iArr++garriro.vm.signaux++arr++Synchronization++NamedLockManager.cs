namespace GARRIRO.Synchronization
{
    using GARRIRO.U.U;
    using GARRIRO.U.U.T;
    using GARRIRO.U.V;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// This is a singleton registry of locks keyed by name. The static constructor registers the
    /// type under ResourceKind.NamedLocks, which lets Instance resolve it.
    /// </summary>
    public class NamedLockManager : ResourceBase
    {
        internal Dictionary<string, LockEntry> Locks = new Dictionary<string, LockEntry>();

        static NamedLockManager()
        {
            ResourceRegistry.V(ResourceKind.NamedLocks, typeof(NamedLockManager));
        }

        public NamedLockManager()
        {
        }

        public static NamedLockManager Instance
        {
            get
            {
                return ResourceRegistry.b().V(ResourceKind.NamedLocks) as NamedLockManager;
            }
        }

        public override ResourceKind Kind
        {
            get
            {
                return ResourceKind.NamedLocks;
            }
        }

        public override bool IsSingleton
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The lookup and insert happen under a monitor on the dictionary, so concurrent first use
        /// of one name yields a single entry. A new entry starts unowned with auto-reset on.
        /// </summary>
        private LockEntry GetOrCreateLock(string name)
        {
            LockEntry entry;
            bool lockTaken = false;
            Dictionary<string, LockEntry> dictionary = null;
            try
            {
                // Because lockTaken is passed by ref, the finally block exits the monitor only if
                // Enter actually took it.
                Monitor.Enter((object) (dictionary = this.Locks), ref lockTaken);
                if (!this.Locks.TryGetValue(name, out entry))
                {
                    entry = new LockEntry(false, true);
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
            // This runs after the monitor is released, so tracking does not hold the dictionary
            // lock.
            LockTracker.T(entry);
            return entry;
        }

        /// <summary>
        /// The default timeout of -1 is passed through unchanged to the entry.
        /// </summary>
        public bool TryAcquire(string name, int timeout = -1)
        {
            LockEntry entry = this.GetOrCreateLock(name);
            return entry.T(timeout);
        }

        /// <summary>
        /// This does not take the dictionary monitor. For a duplicate name, Add still throws
        /// ArgumentException after the template call.
        /// </summary>
        public void Register(string name, bool initiallyOwned, bool autoReset)
        {
            if (this.Locks.ContainsKey(name))
            {
                MessageTemplate.T(ErrorMessages.ErrorTemplate, new object[] { name });
            }
            this.Locks.Add(name, new LockEntry(initiallyOwned, autoReset));
        }

        /// <summary>
        /// A name that is not present is ignored. The entry is disposed before it is removed.
        /// </summary>
        public void Unregister(string name)
        {
            LockEntry entry;
            if (this.Locks.TryGetValue(name, out entry))
            {
                entry.Dispose();
                this.Locks.Remove(name);
            }
        }

        /// <summary>
        /// Every entry is disposed before the map is cleared and base.Dispose runs.
        /// </summary>
        public override void Dispose()
        {
            foreach (LockEntry entry in this.Locks.Values)
            {
                entry.Dispose();
            }
            this.Locks.Clear();
            base.Dispose();
        }

        public void Acquire(string name)
        {
            LockEntry entry = this.GetOrCreateLock(name);
            entry.T();
        }

        /// <summary>
        /// Release, like Acquire and Reset, creates a fresh entry if the name is unknown.
        /// </summary>
        public void Release(string name)
        {
            LockEntry entry = this.GetOrCreateLock(name);
            entry.W();
        }

        public void Reset(string name)
        {
            LockEntry entry = this.GetOrCreateLock(name);
            entry.X();
        }
    }
}
