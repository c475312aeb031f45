using System;
using System.Collections.Generic;
using System.Threading;

using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Contexte;

namespace GARRIRO.Interne.Core.Contexte
{
    /// <summary>
    /// Classe privée alloue tous les contexte, checke la validité et la signaure, libère les contexte allouée par ce manager
    /// </summary>
    public sealed class ContexteManager : IDisposable
    {
        /// <summary>
        /// Maps a thread key to that thread's manager. A key is either a ManagedThreadId or a
        /// WDThread.ThreadId, so the two id spaces share this map.
        /// </summary>
        static Dictionary<int, ContexteManager> ms_ContextesManagersParThread = new Dictionary<int, ContexteManager>();
        /// <summary>
        /// Holds contexts whose Global flag is true. RegisterContexte routes them here whatever
        /// instance it is called on, and GetContexte checks this manager first.
        /// </summary>
        public static ContexteManager ms_ContexteManagerGlobal = null; // Contextes Global à tous les threads (partagés)
        /// <summary>
        /// Maps a context type to the class built by s__CreateContexte. Only the first class
        /// declared for a type is kept.
        /// </summary>
        static Dictionary<TypeContexte, Type> ms_CreateursContextes = new Dictionary<TypeContexte, Type>();

        static ContexteManager()
        {
            // The thread that first touches this class becomes the main thread. Current uses this
            // id as the key for any thread not known to the thread manager.
            __s_nMainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // Contexte Global crée dans le Main Thread
            ms_ContexteManagerGlobal = new ContexteManager();
            // CTX_EXEC is declared here so that ContexteExecution can be created without its own
            // static constructor having run first. Other types declare themselves in their own
            // static constructors.
            s_DeclareContexte(TypeContexte.CTX_EXEC, typeof(ContexteExecution));
        }
        public static void s_ForceInitStatique()
        {
            // Re-captures the main thread id when the static constructor may have run on some
            // other thread.
            __s_nMainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        static int       __s_nMainThreadId { get; set; }

        // --------------------------------------------------------
        // Nécessaire lorsque l'on veux créer un nouveau contexte pour un thread TPL non encore enregistré
        // --------------------------------------------------------
        public static ContexteManager Current
        {
            get
            {
                // Each read may create and register a new manager, so a read has side effects.
                return s__GetOrCreateContexteManagerThreadCourant();
            }
        }

        static void s__RegisterContexteManager(ContexteManager CtxManager)
        {
            // Dictionary.Add throws if a manager is already registered under this ManagedThreadId.
            lock (ms_ContextesManagersParThread)
                ms_ContextesManagersParThread.Add(Thread.CurrentThread.ManagedThreadId, CtxManager);
        }

        /// <summary>
        /// Toutes les execs this thread ont le meme ManagedThreadId  !!!!!
        /// </summary>
        static ContexteManager s__GetOrCreateContexteManagerThreadCourant()
        {
            ContexteManager contexteManager = null;

            // Le thread principal à l'ID qui a été trouvé à l'initialisation statique de SmartDispatch ou de ContexteManager sur demande explicite
            int threadKey = __s_nMainThreadId;

            // Dans les cas des contextes a instance par thread, seul le contexte du thread lancant peux effectuer l'instanciation
            IWDContexte ctx = null;
            // If the thread manager does not exist yet, every thread falls back to the main thread
            // key and shares its manager. The global map is read under its lock, as GetContexte does.
            bool bThreadManager;
            lock (ms_ContexteManagerGlobal)
                bThreadManager = ms_ContexteManagerGlobal.m_ContextesParType.TryGetValue(TypeContexte.CTX_THREADMANAGER, out ctx);
            if (bThreadManager)
            {
                WDThread thread = null;

                // A registered WDThread is keyed by its own ThreadId, so each worker gets a
                // separate manager. Unregistered threads share the main thread's manager.
                if (((ContexteThreadManager)ctx).bTryGetWDThreadByThread(System.Threading.Thread.CurrentThread, out thread))
                    threadKey = thread.ThreadId ;
            }

            // The manager is registered under the key it was looked up with, so that the next
            // lookup from the same thread finds it. The map is shared by all threads, so it is
            // read and written under its own lock.
            lock (ms_ContextesManagersParThread)
            if (!ms_ContextesManagersParThread.TryGetValue(threadKey, out contexteManager))
            {
                // cas du thread sans thread manager et initialisation
                contexteManager = new ContexteManager();
                ms_ContextesManagersParThread.Add(threadKey, contexteManager);
            }

            Throw.IfNull(contexteManager);
            return contexteManager;
        }

        /// <summary>
        /// Looks up the current ManagedThreadId, not the WDThread.ThreadId key used by Current. A
        /// manager stored under a WDThread id is therefore not found here.
        /// </summary>
        public static void s_LibereContexteManagerThreadCourant()
        {
            ContexteManager contexteManager = null;
            bool bTrouve;

            // Toutes les execs this thread ont le meme ManagedThreadId !!!!
            // The entry is removed under the map's lock and before Dispose, so a Current call made
            // during disposal creates a fresh manager instead of reusing this one.
            lock (ms_ContextesManagersParThread)
                bTrouve = ms_ContextesManagersParThread.TryGetValue(Thread.CurrentThread.ManagedThreadId, out contexteManager)
                    && ms_ContextesManagersParThread.Remove(Thread.CurrentThread.ManagedThreadId);
            if (bTrouve)
            {
                contexteManager.Dispose();

                // Dispose puts Statique contexts back into the map. This Clear drops them too,
                // because the whole manager is being discarded.
                contexteManager.m_ContextesParType.Clear();
            }
        }

        public static void s_LibereTousContextes()
        {
            // The per-thread managers stay in the map. After Dispose each of them keeps only its
            // Statique contexts. They are disposed from a copy taken under the map's lock, so that
            // a thread ending meanwhile can still release its own manager.
            List<ContexteManager> managers;
            lock (ms_ContextesManagersParThread)
                managers = new List<ContexteManager>(ms_ContextesManagersParThread.Values);
            foreach (ContexteManager item in managers)
            {
                item.Dispose();
            }

            // Pour les contextes "globaux"
            ms_ContexteManagerGlobal.Dispose();
        }

        Dictionary<TypeContexte, IWDContexte> m_ContextesParType = new Dictionary<TypeContexte, IWDContexte>();
        public ContexteManager()
        {
        }

        public void RegisterContexte(IWDContexte Ctx)
        {
            // Global contexts always go into the shared manager under its lock. Add throws if a
            // context of the same type is already registered.
            if (Ctx.Global)
            {
                lock (ms_ContexteManagerGlobal)
                    ms_ContexteManagerGlobal.m_ContextesParType.Add(Ctx.Type, Ctx);
            }
            else
            {
                // Per-thread map, under its own lock: threads unknown to the thread manager share
                // the main thread's manager.
                lock (m_ContextesParType)
                    m_ContextesParType.Add(Ctx.Type, Ctx);
            }
        }

        public IWDContexte GetContexte(TypeContexte type)
        {
            IWDContexte ctx = null;

            // The global map is checked first, so a global context shadows a per-thread context of
            // the same type.
            lock (ms_ContexteManagerGlobal)
            {
                ms_ContexteManagerGlobal.m_ContextesParType.TryGetValue(type, out ctx);
            }

            if (ctx == null)
            {
                lock (m_ContextesParType)
                if (!m_ContextesParType.TryGetValue(type, out ctx))
                {
                    // Created on first request. Its Global flag, not this manager, decides where
                    // RegisterContexte stores it. A global one that another thread registered
                    // meanwhile is the one returned, so the shared map keeps a single instance.
                    ctx = s__CreateContexte(type);
                    lock (ms_ContexteManagerGlobal)
                    {
                        IWDContexte ctxGlobal;
                        if (ctx.Global && ms_ContexteManagerGlobal.m_ContextesParType.TryGetValue(type, out ctxGlobal))
                            return ctxGlobal;
                        RegisterContexte(ctx);
                    }
                    return ctx;
                }
            }
            Throw.IfNull(ctx);
            return ctx;
        }

        /// <summary>
        /// Duplicate declarations are ignored, so calling this again from a static constructor is
        /// harmless.
        /// </summary>
        public static void s_DeclareContexte(TypeContexte type, Type ClassContexte)
        {
            if (!ms_CreateursContextes.ContainsKey(type))
                ms_CreateursContextes.Add(type, ClassContexte);
        }

        static IWDContexte s__CreateContexte(TypeContexte type)
        {
            Type createur = null;
            if (ms_CreateursContextes.TryGetValue(type, out createur))
            {
                // Invokes the first public constructor with no arguments. The registered class
                // must therefore expose a parameterless constructor first.
                return (IWDContexte)createur.GetConstructors()[0].Invoke(null);
            }
            throw new ArgumentException(String.Format(GARRIRO.MSG.Core.IDS_ERREURTYPECONTEXTEINCONNU, type)) ;
        }

        /// <summary>
        /// Order matters: the global manager is enqueued first, then the manager of the current
        /// thread. FromTombstone dequeues them in that same order.
        /// </summary>
        public static void ToTombstone(System.Collections.Generic.Queue<object> file)
        {
            // Must run on the UI thread, so that Current resolves to the main thread's manager.
            if (!UtilCore.bDansThreadUI())
                throw new Public.Core.WDException("Sérialisation des contextes impossible de puis un thread secondaire");

            // C'est l'estance global du ContexteManager qui est actuellement créée.
            file.Enqueue(ms_ContexteManagerGlobal);
            file.Enqueue(Current);
        }


        public static void FromTombstone(System.Collections.Generic.Queue<object> file)
        {
            // Replaces the shared manager. Contexts held by the previous instance are not disposed
            // here.
            ms_ContexteManagerGlobal = (ContexteManager)file.Dequeue();
            // Si le context du thread principal a deja ete cree on le supprime.
            lock (ms_ContextesManagersParThread)
            if (ms_ContextesManagersParThread.ContainsKey(System.Threading.Thread.CurrentThread.ManagedThreadId))
            {
                ms_ContextesManagersParThread.Remove(System.Threading.Thread.CurrentThread.ManagedThreadId);
            }

            var cMan = (ContexteManager)file.Dequeue();
            s__RegisterContexteManager(cMan);
        }

        #region serialisation
        /// <summary>
        /// A count followed by that many pairs of type and context, with the type as a boxed int.
        /// For example, {2, 3, ctxA, 5, ctxB} holds two entries.
        /// </summary>
        public object[] __SERIALISE
        {
            get
            {
                Queue<object> res = new Queue<object>();
                res.Enqueue(m_ContextesParType.Count);
                foreach (KeyValuePair<TypeContexte, IWDContexte> paire in m_ContextesParType)
                {
                    res.Enqueue((int)paire.Key);
                    res.Enqueue(paire.Value);
                }
                return res.ToArray();
            }
            set
            {
                m_ContextesParType = new Dictionary<TypeContexte, IWDContexte>();
                Queue<object> file = new Queue<object>(value);
                int cpt = (int)file.Dequeue();
                for (int i = 0; i < cpt; ++i)
                {
                    TypeContexte type = (TypeContexte)(int)file.Dequeue();
                    IWDContexte ictx = (IWDContexte)file.Dequeue();

                    m_ContextesParType.Add(type, ictx);
                }
            }
        }

        #endregion
        public void Dispose()
        {
            // Contexts flagged Statique outlive Dispose. Each one has its Dispose called, but it
            // stays registered so that later GetContexte calls return the same instance.
            Dictionary<TypeContexte, IWDContexte> contextesStatiques = new Dictionary<TypeContexte, IWDContexte>();
            // Libération des contextes dans la collection "globale"
            foreach (KeyValuePair<TypeContexte, IWDContexte> it in m_ContextesParType)
            {
                it.Value.Dispose();
                if (it.Value.Statique)
                {
                    contextesStatiques.Add(it.Key, it.Value);
                }
            }

            m_ContextesParType.Clear();
            foreach (KeyValuePair<TypeContexte, IWDContexte> it in contextesStatiques)
            {
                m_ContextesParType.Add(it.Key, it.Value);
            }
        }
    }
}
