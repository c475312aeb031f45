using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.Core
{
	public class VisiteurIndirectionDescendantStrict : GARRIRO.Interne.Core.VisiteurIndirectionDescendantBase
	{

		public VisiteurIndirectionDescendantStrict (string sRecherche, TypeElementRecherche eRecherche) : base (sRecherche, eRecherche)
		{
		}


		protected override eResultatVisite _veActionSurElementNonTrouve ()
		{
			// The first non-matching element ends the search instead of descending into its
			// sub-elements.
			return eResultatVisite.Termine;
		}
	}
}
