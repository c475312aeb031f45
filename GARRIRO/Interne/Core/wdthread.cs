using System;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.Constantes;
using System.Threading;
using GARRIRO.Interne.Core.Contexte;
using System.Diagnostics.Contracts;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Navigation;

namespace GARRIRO.Interne.Core
{
	/// <summary>
	/// Description of WDThread.
	/// </summary>
	public class WDThread
	{
		private Thread m_Thread;
		private String sNomThread;
		private Signal m_Signal; //Signal pour la finalisation. En général, c'est un wait[Thread]
		
		public String NomThread{
			get{ return sNomThread; }
		}
		
		public Thread ThreadSysteme{
			get{ return m_Thread; }
		}
		
		public Int32 ThreadId{
			// Returns -1 before Execute is called and after the thread body has finished.
			get{ return m_Thread == null ? -1 : m_Thread.ManagedThreadId; }
		}
		
		public WDThread(String sNom)
		{
			this.sNomThread = sNom;
		}
		
		///<summary>
		///	Démarre une procédure en tâche de fond
		///</summary>
		public void Execute(Action start)
		{
			// Thread aborts and ThreadArreteException end the thread silently; the internal normal
			// exceptions are rethrown on the UI thread; anything else shows the error page. Every
			// path ends in __FinExecutionThread.
			m_Thread = new Thread(new ThreadStart(delegate {
				try{
					__DebutExecutionThread();
					start();
				}
				catch(ThreadAbortException){}
				catch(ThreadArreteException){}
				catch(WDExceptionNormaleInterne ex){
					// Rethrowing on the UI thread sends the exception to the application's
					// UnhandledException handler; the thread does not wait for it.
					System.Windows.Deployment.Current.Dispatcher.BeginInvoke(new Action(delegate{throw ex;}));
				}
				catch(System.Exception ex){
					ErreurWL.AfficheErreur(ex);
				}finally{
					__FinExecutionThread();
				}
			}));
			m_Thread.Name = sNomThread;
			// A background thread does not keep the process alive on exit.
			m_Thread.IsBackground = true; //Arrête le thread 
			
			// Registration happens before Start, so the thread is registered before its
			// LibereThread call can run. The same manager object is the lock used when releasing
			// it.
			lock(ContexteThreadManager.s_GetContexteThreadManager()){
				ContexteThreadManager.s_GetContexteThreadManager().EnregistreThread(this);
			}
			m_Thread.Start();
		}//Execute
		
		private void __FinExecutionThread(){
			lock(ContexteThreadManager.s_GetContexteThreadManager()){
				ContexteThreadManager.s_GetContexteThreadManager().LibereThread(this);
				
				// Cleared under the same lock, after which ThreadId returns -1.
				m_Thread = null;
			}
		}//__FinExecutionThread

		private void __DebutExecutionThread(){
		}//__DebutExecutionThread
		
		///<summary>
		///	Informations bas niveau sur le thread
		///</summary>
		public Signal Signal{
			get{ 
				// Created lazily on first access and reused afterwards.
				if(m_Signal == null)
					m_Signal = new Signal(false, true);
				return m_Signal; }
		}//Signal
	}
}
