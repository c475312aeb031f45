/*
 * Creates a button at run time from a name, a position, a size and a callback. The constructor
 * keeps these values and attaches the button to the window. GEN_vInitialiserObjet then applies
 * them to the system visual, so a click routed through WDBouton ends in the supplied callback.
 */
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;


namespace GARRIRO.Interne.IHM.ChampBouton
{
	/// <summary>
	/// Bouton simple (crée dynamiquement).
	/// </summary>
	public class BoutonSimple : GARRIRO.Public.IHM.ChampBouton.WDBouton
	{
		private WDFenetre m_MaFenetre;
		private string Nom;
		private int x;
		private int y;
		private int l;
		private int h;
		private TraitementClic traitementClic;
		
		public delegate void TraitementClic();

		public BoutonSimple(WDFenetre Fenetre, string _Nom, int _x, int _y, int _l, int _h, TraitementClic _traitementClic)
		{
			m_MaFenetre = Fenetre;
			Nom = _Nom;
			x = _x;
			y = _y;
			l = _l;
			h = _h;
			traitementClic = _traitementClic;
			
			GEN_Parent = Fenetre;
			Fenetre.AjouteChamp(this);
		}
		
		protected sealed override void GEN_vInitialiserObjet()
		{
			// This switches UIControl to the system visual. _vPostInitialiserObjet then sees that
			// choice, keeps the system visual and releases the graphic one.
			GEN_UtiliseControleSysteme = true;
		
			base.GEN_vInitialiserObjet();
			
			GEN_Fenetre = m_MaFenetre;
			GEN_Nom = Nom;
			Valeur = new WDChaine(Nom);
			GEN_SetPositionInitiale(x, y);
			GEN_SetTailleInitiale(l, h);
			GEN_ActiveEvenement_Clic();	
		}
		
		protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours PCode)
		{
			traitementClic();
			return WDVoid.Instance;
		}
	}
}
