using System.Threading;
using System.Windows;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.VM;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Le projet des tests VM et dessin (l'hôte fait tourner son thread UI).</summary>
	public class ProjetTestVM : WDProjet
	{
		protected override void GEN_vOnInit()
		{
			// Les collections restent déclarées d'un démarrage du projet à l'autre.
			if (ContexteCollections.Instance.GetCollectionByNom("COL_TestVM") == null)
				GEN_DeclareCollection("COL_TestVM", typeof(COL_TestVM));
			GEN_DeclareFenetre("FEN_TestDessin", typeof(FEN_TestDessin));
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_TestDessin";
		}

		public static void s_Demarre()
		{
			// TimerTests has no Dispose, so a running ProjetTestVM is reused. It is restarted only
			// after it exits or when another application is current.
			if (Application.Current is ProjetTestVM && !Phone.Host.Exited)
				return;
			// Cleared so that the wait below sees the new window, not one from an earlier start.
			FEN_TestDessin.s_Fenetre = null;
			Phone.Host.Start(typeof(ProjetTestVM));
			// La fenêtre est ouverte une fois ses champs placés.
			SpinWait.SpinUntil(() => FEN_TestDessin.s_Fenetre != null && FEN_TestDessin.s_Fenetre.mImage2.GetFrameworkElementDessinChampImage().ActualWidth > 0, 10000);
		}
	}

	public class COL_TestVM : WDCollectionProcedure
	{
		public static int s_nTics;

		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("Tic", "fWD_Tic");
		}

		public static void fWD_Tic()
		{
			// Interlocked because the timer may call the procedure on a thread other than the
			// test's.
			Interlocked.Increment(ref s_nTics);
		}
	}

	[Collection("Telephone")]
	public class TimerTests
	{
		public TimerTests()
		{
			ProjetTestVM.s_Demarre();
		}

		[Fact]
		public void ChronoFinArreteLaMesure()
		{
			APIVM.GEN_ChronoDebut(7);
			Thread.Sleep(60);
			Assert.True(APIVM.GEN_ChronoValeur(7).EnMilliSecondes >= 50);
			long nFin = APIVM.GEN_ChronoFin(7).EnMilliSecondes;
			Thread.Sleep(30);
			// After ChronoFin, ChronoValeur stays at the end value even as time passes.
			Assert.Equal(nFin, APIVM.GEN_ChronoValeur(7).EnMilliSecondes);
		}

		[Fact]
		public void TimerSysAppelleLaProcedureJusquAFinTimerSys()
		{
			// "COL_TestVM.Tic" names the procedure declared by the collection above.
			int nTimer = APIVM.GEN_TimerSys(new WDChaine("COL_TestVM.Tic"), 2).GetInt();
			Thread.Sleep(200);
			Assert.True(APIVM.GEN_FinTimerSys(nTimer).GetBool());
			// Calls already queued run now, so the count is settled before it is read; 100 ms
			// later it must not have changed.
			Phone.Host.RunPending();
			int nTics = COL_TestVM.s_nTics;
			Assert.True(nTics > 0);
			Thread.Sleep(100);
			Assert.Equal(nTics, COL_TestVM.s_nTics);
		}

		[Fact]
		public void FinTimerSysRenvoieFauxSansTimer()
		{
			// 4242 is a number no timer was given.
			Assert.False(APIVM.GEN_FinTimerSys(4242).GetBool());
			// Hors d'un timer, il n'y a pas de timer courant.
			Assert.False(APIVM.GEN_FinTimerSys().GetBool());
		}

		[Fact]
		public void ThreadEtatSignaleUnThreadEnAttenteDeSignal()
		{
			WDThread thread = new WDThread("AttendSignal");
			thread.Execute(() => thread.Signal.bAttend(5000));
			Thread.Sleep(100);
			// 1 while the thread waits on its signal, and -1 once it has been signalled and has
			// ended.
			Assert.Equal(1, APIThread.GEN_ThreadEtat("AttendSignal").GetInt());
			thread.Signal.bSignale();
			Thread.Sleep(100);
			Assert.Equal(-1, APIThread.GEN_ThreadEtat("AttendSignal").GetInt());
		}
	}
}
