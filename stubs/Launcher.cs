// Stand-in for the phone platform: the launcher (mono Phone.exe <app assembly>), commands on stdin, the screen as text on stdout.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Phone
{
	static class Launcher
	{
		/// <summary>
		/// Starts the application, prints the screen, then for each line read on stdin (tap X Y, tap "TEXT", type TEXT,
		/// erase N, back, quit, wait MS) runs it on the UI thread and prints the screen again. The end of stdin closes the
		/// application. The exit code is the host's (0 closed, 1 ended by an exception, 2 no application).
		/// </summary>
		static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: mono Phone.exe <application assembly>  (commands on stdin: tap X Y, tap \"TEXT\", type TEXT, erase N, back, wait MS, quit)");
				return 2;
			}
			try
			{
				Host.Start(args[0]);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
				return 2;
			}
			__Affiche();

			// stdin is read on its own thread, so the UI thread (and its timers) keeps running between commands.
			BlockingCollection<string> lignes = new BlockingCollection<string>();
			Thread lecteur = new Thread(() =>
			{
				string s;
				while ((s = Console.ReadLine()) != null)
					lignes.Add(s);
				lignes.CompleteAdding();
			}) { IsBackground = true };
			lecteur.Start();

			while (!Host.Exited)
			{
				string ligne;
				if (!lignes.TryTake(out ligne, 100))
				{
					if (lignes.IsCompleted)
						Host.Quit();
					continue;
				}
				Console.WriteLine("> " + ligne);
				Host.Command(ligne);
				if (!Host.Exited)
					__Affiche();
			}
			return Host.ExitCode;
		}

		static void __Affiche()
		{
			foreach (string s in Host.Screen())
				Console.WriteLine(s);
		}
	}
}
