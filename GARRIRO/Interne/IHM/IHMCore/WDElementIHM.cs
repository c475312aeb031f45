using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Exception;

namespace GARRIRO.Interne.IHM.IHMCore
{
	public abstract class WDElementIHM : CObjetAPCode, IWDElementIHM
	{
		#region
		/// <summary>
		/// Anchoring values entered in the editor. The doubles hold the entered integers divided by
		/// 1000; for example, 500 is stored as 0.5.
		/// </summary>
		public new class stAncrage
		{
			public enum FlagAncrageActif
			{
				AncreY = 0x0001,
				AncreHauteur = 0x0002,
				AncreX = 0x0004,
				AncreLargeur = 0x0008,
			}

			public stAncrage()
			{
				dY = 0;
				dHauteur = 0;
				dX = 0;
				dLargeur = 0;
			}

			public double dY { get; set; }
			public double dHauteur { get; set; }
			public double dX { get; set; }
			public double dLargeur { get; set; }
			public bool bAncreX { get; set; }
			public bool bAncreY { get; set; }
			public bool bAncreLargeur { get; set; }
			public bool bAncreHauteur { get; set; }

			/// <summary>
			/// Packs the four bools into one int using the FlagAncrageActif bits, for instance X
			/// and Width together give 0x0004 | 0x0008 = 12. SetAncragesActifs does the reverse.
			/// </summary>
			public int GetAncragesActifs()
			{
				int nAncragesActifs = 0;
				Option.Set(ref nAncragesActifs, (int)FlagAncrageActif.AncreX, bAncreX);
				Option.Set(ref nAncragesActifs, (int)FlagAncrageActif.AncreY, bAncreY);
				Option.Set(ref nAncragesActifs, (int)FlagAncrageActif.AncreLargeur, bAncreLargeur);
				Option.Set(ref nAncragesActifs, (int)FlagAncrageActif.AncreHauteur, bAncreHauteur);
				return nAncragesActifs;
			}

			public void SetAncragesActifs(int nAncragesActifs)
			{
				bAncreX = Option.bIsTrue(nAncragesActifs, (int)stAncrage.FlagAncrageActif.AncreX);
				bAncreY = Option.bIsTrue(nAncragesActifs, (int)stAncrage.FlagAncrageActif.AncreY);
				bAncreLargeur = Option.bIsTrue(nAncragesActifs, (int)stAncrage.FlagAncrageActif.AncreLargeur);
				bAncreHauteur = Option.bIsTrue(nAncragesActifs, (int)stAncrage.FlagAncrageActif.AncreHauteur);
			}
		}

		#endregion

		private stAncrage m_stAncrage = new stAncrage();
		public IWDFenetre GEN_Fenetre { get; protected set; }
		abstract protected void _vFocus();

		public override WDObjet GetPropriete(WDObjet.EPROPRIETE eProp)
		{
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropNomComplet:
					{
						// Calcul le nom complet de l'element IHM:
						// visitera le parent avec un Visiteur permettant de créer le nom 
						// du type : Nom de la fenêtre + Nom du menu + .... + Nom du champ
						VisiteurNomComplet visiteur = new VisiteurNomComplet();
						this.Visite(visiteur);
						return new WDChaine(visiteur.NomComplet);
					}
				case WDObjet.EPROPRIETE.PropTauxAncrageBas:
					// The scaling is reversed here to give integer thousandths back, and the cast
					// truncates. A stored value of 0.5 returns 500.
					return new WDEntier((int)(m_stAncrage.dY * 1000));
				case WDObjet.EPROPRIETE.PropTauxAncrageDroite:
					return new WDEntier((int)(m_stAncrage.dX * 1000));
				case WDObjet.EPROPRIETE.PropTauxAncrageHauteur:
					return new WDEntier((int)(m_stAncrage.dHauteur * 1000));
				case WDObjet.EPROPRIETE.PropTauxAncrageLargeur:
					return new WDEntier((int)(m_stAncrage.dLargeur * 1000));
				case WDObjet.EPROPRIETE.PropAncrage:
					return new WDEntier(m_stAncrage.GetAncragesActifs());
				default:
					return base.GetPropriete(eProp);
			}

		}
		public override void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropTauxAncrageBas:
					// GetInt() / 1000.0 uses floating division. Integer division would round every
					// value below 1000 down to 0.
					m_stAncrage.dY = newValue.GetInt() / 1000.0;
					break;
				case WDObjet.EPROPRIETE.PropTauxAncrageDroite:
					m_stAncrage.dX = newValue.GetInt() / 1000.0;
					break;
				case WDObjet.EPROPRIETE.PropTauxAncrageHauteur:
					m_stAncrage.dHauteur = newValue.GetInt() / 1000.0;
					break;
				case WDObjet.EPROPRIETE.PropTauxAncrageLargeur:
					m_stAncrage.dLargeur = newValue.GetInt() / 1000.0;
					break;

				case WDObjet.EPROPRIETE.PropAncrage:
					m_stAncrage.SetAncragesActifs(newValue.GetInt());
					break;
				default:
					base.SetPropriete(eProp, newValue);
					break;
			}
		}
		/// <summary>
		/// Le nom logique est le GEN_Nom de l'objet ; c'est lui que VisiteurNomComplet insère dans
		/// le nom complet.
		/// </summary>
		public virtual string NomLogique { get { return GEN_Nom; } protected set { GEN_Nom = value; } }

		void IWDElementIHM.Focus()
		{
			_vFocus();
		}

		public WDObjet ExecuteTraitement(TypePCODE type, params WDObjet[] parametres)
		{
			return Execute(type, parametres);
		}

		public stAncrage Ancrage()
		{
			return m_stAncrage;
		}

		/// <summary>
		///  Set ancrage correspond aux valeur de l'ancrage saisi dans l'editeur pour cet objet
		///  X et Y stock en 1000eme
		/// </summary>
		/// <param name="nX">X de l'objet au moment de l'ouverture de la fenetre</param>
		/// <param name="nY">Y de l'objet au moment de l'ouverture de la fenetre</param>
		/// <param name="nLargeur">Largeur de l'objet au moment de l'ouverture de la fenetre</param>
		/// <param name="nHauteur">Hauteur de l'objet au moment de l'ouverture de la fenetre</param>
		/// <param name="nAncragesActifs">Valeur saisi en ancrage actif dans l'editeur</param>
		protected void GEN_SetAncrage(int nX, int nY, int nLargeur, int nHauteur, int nAncragesActifs = 0)
		{
			// The 1.0 factor forces a double division, so nX = 250 gives 0.25 and not 0. The
			// active anchors default to none.
			m_stAncrage.dX = (nX * 1.0) / 1000;
			m_stAncrage.dY = (nY * 1.0) / 1000;
			m_stAncrage.dLargeur = (nLargeur * 1.0) / 1000;
			m_stAncrage.dHauteur = (nHauteur * 1.0) / 1000;
			m_stAncrage.SetAncragesActifs(nAncragesActifs);
		}

		/// <summary>
		/// Does nothing by default. WDChamp passes the offsets on to its native control.
		/// </summary>
		public virtual void vAppliqueAncrage(double dOffsetX, double dOffsetY)
		{
		}
	}
}
