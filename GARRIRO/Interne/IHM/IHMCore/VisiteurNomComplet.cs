using System;
using System.Text;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.IHMCore
{
	/// <summary>
	/// Builds a dotted full name while a visit climbs from an element up through its parents. Each
	/// visited level is put in front of the text already built, so the outermost parent ends up
	/// first.
	/// </summary>
	internal class VisiteurNomComplet : IVisiteur
	{
		private StringBuilder m_BuilderNomComplet = new StringBuilder();
		public string NomComplet { get { return m_BuilderNomComplet.ToString(); } }
		
		public VisiteurNomComplet()
		{}

		/// <summary>
		/// Inserts at the front with a dot separator only when text already exists, so the result
		/// never starts or ends with a dot. For example, "Btn" followed by "Fen" gives "Fen.Btn".
		/// </summary>
		void __AddParent(string sNom)
		{
			if (m_BuilderNomComplet.Length > 0)
				m_BuilderNomComplet.Insert(0, ".");
			m_BuilderNomComplet.Insert(0, sNom);
		}

		public eResultatVisite VisiteProjet(WDProjet projet)
		{
			// The project takes no part in the name: the visit ends there, and its windows are
			// not visited again.
			return eResultatVisite.Termine;
		}

		public eResultatVisite VisiteFenetre(IWDFenetre fenetre)
		{
			__AddParent(fenetre.NomLogique);
			// Parent stands for "this level is done, go on to the parent" and does not mean "end the
			// whole visit"; WDChamp.GEN_vVisite climbs to the parent on this result, and a window
			// hands it to the project.
			return eResultatVisite.Parent;
		}

		public eResultatVisite VisiteChamp(IWDChamp champ)
		{
			__AddParent(champ.NomLogique);
			return eResultatVisite.Parent;
		}

		public eResultatVisite VisiteMenu(IWDMenuPrincipal menu)
		{
			__AddParent(menu.NomLogique);
			return eResultatVisite.Parent;
		}

		public eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu)
		{
			__AddParent(OptionMenu.NomLogique);
			return eResultatVisite.Parent;
		}

		/// <summary>
		/// Variables, collections and procedures take no part in the name, so these return
		/// Termine.
		/// </summary>
		public eResultatVisite VisiteVariableGlobale(string sNom, WDObjet variable)
		{
			return eResultatVisite.Termine;
		}

		public eResultatVisite VisiteCollection(WDCollectionProcedure collection)
		{
			return eResultatVisite.Termine;
		}

		public eResultatVisite VisiteProcedure(string sNomLogique, string sNomGenere, Type typeObjet, object instance)
		{
			return eResultatVisite.Termine;
		}

		public bool bVisiteFenetres() { return true; }

		public bool bVisiteChamps() { return true; }

		public bool bVisiteVariables() { return false; }
		
		public bool bVisiteCollections() { return false; }

		public bool bVisiteProcedures() { return false; }

		public bool bVisiteMenus() { return true; }

		public bool bVisiteOptionsMenu() { return true; }

	}

}
