using System;
using System.Collections.Generic;
using GARRIRO.Interne;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;

namespace GARRIRO.Public.Core.Contexte
{
	/// <summary>
	/// Contexte sur la pile de contexte qui contient les infos sur le pcode et les fonctions WL en cours d'exécution
	/// </summary>
	public class ContexteExecution : IWDContexte
	{
		public override TypeContexte Type
		{
			get { return TypeContexte.CTX_EXEC; }
		}

		public override bool Global
		{
			get { return false; }
		}

		private string m_sFonctionWLEnCours;

		private Stack<PCodeEnCours> m_PilePCode = new Stack<PCodeEnCours>();

		private bool m_bErreurDetectee;

		private ErreurNonFatale m_ErreurNonFataleEnCours;

		private WDException m_ExceptionEncours;

		private bool m_bFonctionProtegeeThread;

		/// <summary>
		/// Disposed and set to null in Dispose, so the getter returns null afterwards.
		/// </summary>
		private Signal m_SignalAttenteOperation = new Signal(false, true);

		/// <summary>
		/// Volatile so that a read from another thread sees the latest value.
		/// </summary>
		private volatile bool m_bMustStop;

		public ContexteExecution()
		{
		}

		public static ContexteExecution s_GetContexteExecutionCourant()
		{
			return ContexteManager.Current.GetContexte(TypeContexte.CTX_EXEC) as ContexteExecution;
		}

		public override void Dispose()
		{
			this.m_bErreurDetectee = false;
			this.m_bFonctionProtegeeThread = false;
			this.m_ErreurNonFataleEnCours = null;
			this.m_ExceptionEncours = null;
			this.m_PilePCode.Clear();
			this.m_sFonctionWLEnCours = null;
			this.m_SignalAttenteOperation.Dispose();
			this.m_SignalAttenteOperation = null;
			base.Dispose();
		}

		/// <summary>
		/// Fonction WL en cours
		/// </summary>
		public string FonctionWLEnCours
		{
			get
			{
				return this.m_sFonctionWLEnCours;
			}
		}

		/// <summary>
		/// état actuel de ErreurDeteclee
		/// </summary>
		public bool ErreurDetectee
		{
			get
			{
				return this.m_bErreurDetectee;
			}
		}

		/// <summary>
		/// GEN_ErreurDetectee
		/// </summary>
		public static WDBooleen GEN_ErreurDetectee
		{
			get
			{
				return new WDBooleen(s_GetContexteExecutionCourant().ErreurDetectee);
			}
		}

		/// <summary>
		/// état actuel de ErreurNonFataleEnCours
		/// </summary>
		public ErreurNonFatale ErreurNonFataleEnCours
		{
			get
			{
				return this.m_ErreurNonFataleEnCours;
			}
		}

		/// <summary>
		/// état actuel de ExceptionEnCours
		/// </summary>
		public WDException ExceptionEncours
		{
			get
			{
				return this.m_ExceptionEncours;
			}
		}

		/// <summary>
		/// Notification d'une erreur non fatale
		/// </summary>
		public void NotifieErreurNonFatale(ErreurNonFatale erreur)
		{
			// A non-fatal error stays recorded until the next NotifieDebutFonctionWL clears the
			// flag.
			Throw.IfNull(erreur);

			this.m_bErreurDetectee = true;
			this.m_ErreurNonFataleEnCours = erreur;
		}

		/// <summary>
		/// Notification d'une erreur fatale
		/// </summary>
		public void NotifieErreurFatale(WDException exception)
		{
			Throw.IfNull(exception);

			// Does not set ErreurDetectee; only non-fatal errors raise that flag.
			this.m_ExceptionEncours = exception;
		}
		
		/// <summary>
		/// RAZ d'une erreur fatale dans le context si l'exception est celle fournie
		/// </summary>
		/// <param name="exceptionSpecifique">exception concernée (si null, efface l'erreure fatale enregistrée)</param>
		public void RAZErreurFatale(WDException exceptionSpecifique = null)
		{
			// A specific exception clears the fatal error only if it is the same instance that is
			// stored, so a stale handler cannot erase a newer error.
			if (exceptionSpecifique != null && exceptionSpecifique != m_ExceptionEncours)
			{
				// On n'efface pas l'erreur fatale
				return;
			}

			m_ExceptionEncours = null;
		}

		/// <summary>
		/// Notifie debut execution fonction WL
		/// </summary>
		public void NotifieDebutFonctionWL(string sFonction, bool bFctProtegeeThread)
		{
			this.m_sFonctionWLEnCours = sFonction; 
			// Every new WL function starts with ErreurDetectee false.
			this.m_bErreurDetectee = false;
			m_bFonctionProtegeeThread = bFctProtegeeThread;
		}

		public void NotifieFinFonctionWL()
		{
			// Set to an empty string rather than null, so after the first end the property is
			// never null until Dispose.
			this.m_sFonctionWLEnCours = "";

			__FinExecFctWLProtegeeThread();
		}

		private void __FinExecFctWLProtegeeThread()
		{
		}

		/// <summary>
		/// La pile des PCodes en cours
		/// </summary>
		public Stack<PCodeEnCours> PilePCode
		{
			get
			{
				return this.m_PilePCode;
			}
		}

		/// <summary>
		/// Le contexte contenant la notification de debut d'exécution du PCode
		/// </summary>
		public void NotifieDebutPCode(PCodeEnCours PCode)
		{
			// The first PCode pushed onto an empty stack becomes the top level and stays so until
			// the stack is empty again.
			if (this.m_PilePCode.Count == 0)
			{
				PCodeTopLevel = PCode;
			}

			this.m_PilePCode.Push(PCode);
		}

		/// <summary>
		/// Le contexte contenant la notification de fin d'exécution du PCode
		/// </summary>
		public void NotifieFinPCode()
		{
			// Stack.Pop throws if the stack is empty, so every end must match a begin.
			this.m_PilePCode.Pop();
			if (this.m_PilePCode.Count == 0)
			{
				PCodeTopLevel = null;
			}
		}

		/// <summary>
		/// La fenêtre en cours d'exécution
		/// </summary>
		public IWDFenetre FenetreEnCours
		{
			get;
			set;
		}

		/// <summary>
		/// Le champ en cours d'exécution
		/// </summary>
		public IWDChamp ChampEnCours
		{
			get
			{
				// Null when the top-level object is not a field (IWDChamp), even if it is a
				// window.
				IWDChamp champ = ObjetAPCodeTopLevel as IWDChamp;
				return champ;
			}
		}

		/// <summary>
		/// L'objet du PCode de premier niveau
		/// </summary>
		public CObjetAPCode ObjetAPCodeTopLevel
		{
			get
			{
				if (PCodeTopLevel == null)
				{
					return null;
				}

				return PCodeTopLevel.ObjetACodeConteneur;
			}
		}

		public PCodeEnCours PCodeTopLevel
		{
			get;
			private set;
		}

		/// <summary>
		/// L'objet C-code en cours d'exécution
		/// </summary>
		public CObjetAPCode ObjetAPCodeEnExecution
		{
			get
			{
				if (this.m_PilePCode.Count > 0)
				{
					// Peek gives the innermost PCode, the one most recently pushed.
					return this.m_PilePCode.Peek().ObjetACodeConteneur;
				}

				return null;
			}
		}

		/// <summary>
		/// fonction WL GEN_MoiMeme
		/// </summary>
		public static CObjetAPCode GEN_MoiMeme
		{
			get
			{
				CObjetAPCode ObjACode = s_GetContexteExecutionCourant().ChampOuFenetreEnExecution;
				if (ObjACode == null)
				{
					// Throws when no field or window is on the stack.
					Erreur.ThrowFatal(ErreurCore.MOIMEME_SANS_OBJET);
				}

				return ObjACode;
			}
		}

		/// <summary>
		/// GEN_MaFenetre
		/// </summary>
		public static CObjetAPCode GEN_MaFenetre
		{
			get
			{
				if (s_GetContexteExecutionCourant().FenetreEnExecution == null)
				{
					Erreur.ThrowFatal(ErreurCore.MAFENETRE_SANS_FENETRE);

					return null;
				}

				return s_GetContexteExecutionCourant().FenetreEnExecution as CObjetAPCode;
			}
		}

		/// <summary>
		/// La fenetre en cours d'execution
		/// </summary>
		public IWDFenetre FenetreEnExecution
		{
			get
			{
				// Stack enumeration runs from the innermost PCode outward. A PCode with no
				// containing object stops the search with null and does not look at outer levels.
				foreach (PCodeEnCours PCode in this.m_PilePCode)
				{
					if (PCode.ObjetACodeConteneur == null)
					{
						return null;
					}

					if (PCode.ObjetACodeConteneur is IWDChamp)
					{
						// For a field, this returns the window that contains it.
						return (PCode.ObjetACodeConteneur as IWDChamp).Fenetre;
					}

					if (PCode.ObjetACodeConteneur is IWDFenetre)
					{
						return PCode.ObjetACodeConteneur as IWDFenetre;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// L'objet C-code en cours d'exécution où le choix a été fait entre champ ou fenêtre
		/// </summary>
		public CObjetAPCode ChampOuFenetreEnExecution
		{
			get
			{
				// Same walk as FenetreEnExecution, but it returns the field itself instead of its
				// window.
				foreach (PCodeEnCours PCode in this.m_PilePCode)
				{
					if(PCode.ObjetACodeConteneur == null)
					{
						return null;
					}

					if (PCode.ObjetACodeConteneur is IWDChamp)
					{
						return PCode.ObjetACodeConteneur;
					}

					if (PCode.ObjetACodeConteneur is IWDFenetre)
					{
						return PCode.ObjetACodeConteneur;
					}
				}

				return null;
			}
		}

		public Signal SignalAttenteOperation
		{
			get
			{
				return m_SignalAttenteOperation;
			}
		}

		public bool MustStop
		{
			get
			{
				return m_bMustStop;
			}
		}

		/// <summary>
		/// Helper contenant la notification d'exécution d'une fonction WL, et la notification de fin automatiquement à la fin du dispose
		/// </summary>
		public class AutoNotifieFonctionWL : IDisposable
		{
			private ContexteExecution m_Ctx;

			public ContexteExecution ContexteExec
			{
				get
				{
					return this.m_Ctx;
				}
			}

			public AutoNotifieFonctionWL(string sFonction, bool bFctProtegeeThread = false)
			{
				this.m_Ctx = ContexteManager.Current.GetContexte(TypeContexte.CTX_EXEC) as ContexteExecution;
				Throw.IfNull(this.m_Ctx);
				
				this.m_Ctx.NotifieDebutFonctionWL(sFonction, bFctProtegeeThread);
			}

			public void Dispose()
			{
				Throw.IfNull(this.m_Ctx);
				
				this.m_Ctx.NotifieFinFonctionWL();
			}
		}

		/// <summary>
		/// Helper contenant la notification d'exécution d'un PCode, et la notification de fin automatiquement à la fin du dispose
		/// </summary>
		public abstract class HelperNotificationPCodeBase : IDisposable
		{
			protected ContexteExecution m_Ctx;

			public ContexteExecution ContexteExec
			{
				get
				{
					return this.m_Ctx;
				}
			}

			public PCodeEnCours PCode
			{
				get;
				protected set;
			}

			/// <summary>
			/// Pops whatever PCode is on top, not necessarily this one, so using blocks must nest
			/// properly.
			/// </summary>
			public void Dispose()
			{
				Throw.IfNull(this.m_Ctx);

				this.m_Ctx.NotifieFinPCode();
				PCode = null;
			}
		}

		public class AutoNotifiePCode : HelperNotificationPCodeBase
		{
			public AutoNotifiePCode(TypePCODE type, CObjetAPCode ObjetContenantLePCode)
			{
				// A hard cast: it throws InvalidCastException if the context is of the wrong type,
				// unlike the 'as' plus null check in AutoNotifieFonctionWL.
				this.m_Ctx = (ContexteExecution)ContexteManager.Current.GetContexte(TypeContexte.CTX_EXEC);

				this.PCode = new PCodeEnCours(type, ObjetContenantLePCode);
				this.m_Ctx.NotifieDebutPCode(PCode);
			}
		}

		/// <summary>
		/// Helper contenant la notification d'exécution du PCode d'appel de la fonction, avec notif du nom de la procédure
		/// </summary>
		public class GEN_AutoNotifieProcedure : HelperNotificationPCodeBase
		{
			public GEN_AutoNotifieProcedure(string sLibelleProcedureWL, CObjetAPCode ObjetContenantLePCode)
			{
				m_Ctx = (ContexteExecution)ContexteManager.Current.GetContexte(TypeContexte.CTX_EXEC);

				// A null object means a global procedure (TRT_PROCEDURE_PROJET); otherwise the PCode is a
				// function of that object.
				TypePCODE typePCode = ObjetContenantLePCode == null ? TypePCODE.TRT_PROCEDURE_PROJET : TypePCODE.TRT_PROCEDURE;
				this.PCode = new PCodeEnCours(typePCode, ObjetContenantLePCode);
				this.PCode.GEN_Libelle = sLibelleProcedureWL;

				m_Ctx.NotifieDebutPCode(PCode);
			}

			public GEN_AutoNotifieProcedure(string sLibelleProcedureWL, Type classe)
			{
				m_Ctx = (ContexteExecution)ContexteManager.Current.GetContexte(TypeContexte.CTX_EXEC);

				// With no class, or with no collection matching the class, the PCode is recorded
				// as TRT_PROCEDURE_PROJET with a null object.
				WDCollectionProcedure collection = null;
				if (classe != null)
				{
					collection = ContexteCollections.Instance.GetCollectionParType(classe);
				}

				TypePCODE typePCode = collection == null ? TypePCODE.TRT_PROCEDURE_PROJET : TypePCODE.TRT_PROCEDURE;
				this.PCode = new PCodeEnCours(typePCode, collection);
				this.PCode.GEN_Libelle = sLibelleProcedureWL;

				m_Ctx.NotifieDebutPCode(PCode);
			}
		}
	}
}
