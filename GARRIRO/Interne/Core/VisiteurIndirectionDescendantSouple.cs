using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.Core
{
	public class VisiteurIndirectionDescendantSouple : GARRIRO.Interne.Core.VisiteurIndirectionDescendantBase
	{

		public VisiteurIndirectionDescendantSouple (string sRecherche, TypeElementRecherche eRecherche) : base (sRecherche, eRecherche)
		{
		}


		protected override eResultatVisite _veActionSurElementNonTrouve ()
		{
			// A non-matching element does not stop the search; its sub-elements are still visited.
			return eResultatVisite.SousElement;
		}
	}
}
