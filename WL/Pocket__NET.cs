using System;
using System.Runtime.Remoting.Lifetime;
using System.Security.Principal;
using System.Windows.Forms;

namespace WL {
	/// <summary>
	/// Classe principale d'execution en mode distant
	/// </summary>
	public class Pocket__NET 
	{
		[MTAThread]
		static int Main()
		{
			// The exit code of the run becomes the process exit code.
			return CWDDotNetExecution.RunWL();
		}
	}
}
