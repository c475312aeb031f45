using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
namespace GenerationPhone7
{
	//Définition de la collection des procédures externes des pages, fenêtres et états
	public class GWDCPProcedures_globales_de_Pocket_Pocker : WDCollectionProcedure
	{
		/// <summary>
		/// This collection declares no global procedures, so the runtime finds none here by name.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
		}
		
		//Expression du constructeur
		public GWDCPProcedures_globales_de_Pocket_Pocker() : base()
		{}
		
	} // GWDCPProcedures_globales_de_Pocket_Pocker
	
} // namespace GenerationPhone7
