/*
 * Declares WDVisualStateManager, an empty subclass of the platform VisualStateManager that adds no
 * members and keeps all its inherited behaviour.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Interne.Core;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.IHMCore
{
	public class WDVisualStateManager : VisualStateManager
	{		
	}
	
}
