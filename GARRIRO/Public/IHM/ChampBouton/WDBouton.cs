/*
 * Models a button field that holds two candidate visuals, a graphic one and a system one, until
 * initialisation keeps one and releases the other. GEN_UtiliseControleSysteme chooses the
 * candidate, and _vPostInitialiserObjet keeps whichever is current and pushes the rest style to
 * it. Font and colour properties are stored in the rest style instead of being passed to the base
 * field. The hover and pressed styles are created on first write by the protected setters. Execute
 * requests with the click code go to the overridable GEN_vPCODE_Clic.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using IHMCoreConst = GARRIRO.Interne.IHM.IHMCore.IHMCoreConst;


namespace GARRIRO.Public.IHM.ChampBouton
{
	public class WDBouton : GARRIRO.Interne.IHM.IHMCore.WDChamp
	{
		/// <summary>
		/// Becomes null once the system visual is kept; the members below test for that.
		/// </summary>
		private GARRIRO.Interne.IHM.ChampBouton.UIBoutonGraphique m_UIBoutonGraphique;
		private GARRIRO.Interne.IHM.ChampBouton.UIBouton m_UIBoutonSysteme;
		
		
		public WDBouton()
		{
			__ConstruitObjet();
		}
		
		/// <summary>
		/// Builds both visuals and makes the graphic one current, so the graphic button is used
		/// unless GEN_UtiliseControleSysteme switches it. Deserialisation calls this again before
		/// the base reads its data.
		/// </summary>
		private void __ConstruitObjet()
		{
			m_UIBoutonGraphique = new GARRIRO.Interne.IHM.ChampBouton.UIBoutonGraphique();
			m_UIBoutonSysteme = new GARRIRO.Interne.IHM.ChampBouton.UIBouton();
			UIControl = m_UIBoutonGraphique;
			UIControl.ChampWD = this;
		}
		
		public override string GetNomType()
		{
			return GARRIRO.MSG.ChampBouton.Bouton;
		}
		
		
		/// <summary>
		/// Opération exécutée post-construction d’objet.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
		protected override void _vPostInitialiserObjet()
		{
			base._vPostInitialiserObjet();
			
			// UIControl holds the system visual when GEN_UtiliseControleSysteme(true) was the last
			// choice; otherwise the graphic visual is kept. Either way, only one of the two fields
			// stays non-null afterwards.
			if(m_UIBoutonSysteme == UIControl)
			{
				UIControl = m_UIBoutonSysteme;
				UIControl.ChampWD = this;
				
				m_UIBoutonGraphique.vRelease();
				m_UIBoutonGraphique = null;
			} 	
			else
			{
				UIControl = m_UIBoutonGraphique;
				UIControl.ChampWD = this;
				
				m_UIBoutonSysteme.vRelease();
				m_UIBoutonSysteme = null;
			}
			
			// The graphic visual always receives the rest style. The system visual receives it
			// only when a font name has been set, since a null sNomPolice marks a style not yet
			// initialised.
			if(m_UIBoutonGraphique != null)
				m_UIBoutonGraphique.AppliqueStyleVisuel(m_stStyleRepos);
			if(m_UIBoutonSysteme != null && m_stStyleRepos.sNomPolice != null)
				m_UIBoutonSysteme.AppliqueStyleVisuel(m_stStyleRepos);
		}
		
		public override GARRIRO.Public.Core.Types.WDObjet GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp)
		{
			// These values are read from the rest style, not from the visual, so they report the
			// stored values even while a hover or pressed style is shown. PropCouleur returns the
			// stored value, which may be the automatic marker rather than the resolved colour.
			switch(eProp)
			{
			case EPROPRIETE.PropPoliceNom:
				return GARRIRO.Public.Core.Types.WDObjet.Create(m_stStyleRepos.sNomPolice);
			case EPROPRIETE.PropPoliceTaille:
				return GARRIRO.Public.Core.Types.WDObjet.Create(m_stStyleRepos.dTaille);
			case EPROPRIETE.PropPoliceGras:
				return GARRIRO.Public.Core.Types.WDObjet.Create(m_stStyleRepos.bGras);
			case EPROPRIETE.PropPoliceItalique:
				return GARRIRO.Public.Core.Types.WDObjet.Create(m_stStyleRepos.bItalique);
			case EPROPRIETE.PropPoliceSouligne:
				return GARRIRO.Public.Core.Types.WDObjet.Create(m_stStyleRepos.bSouligne);
			case EPROPRIETE.PropCouleur:
				return GARRIRO.Public.Core.Types.WDObjet.Create(m_stStyleRepos.nCouleur);
			case EPROPRIETE.PropCouleurFond:
				return GARRIRO.Public.Core.Types.WDObjet.Create(m_stStyleRepos.nCouleurFond);
			default:
				return base.GetPropriete(eProp);
			}
		}

		public override void SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue)
		{
			switch(eProp)
			{
			case EPROPRIETE.PropPoliceNom:
				// Writes only update the rest style; nothing in this method pushes them to the
				// visual.
				m_stStyleRepos.sNomPolice = newValue.GetString();
				break;
			case EPROPRIETE.PropPoliceTaille:
				m_stStyleRepos.dTaille = newValue.GetDouble();
				break;
			case EPROPRIETE.PropPoliceGras:
				m_stStyleRepos.bGras = newValue.GetBool();
				break;
			case EPROPRIETE.PropPoliceItalique:
				m_stStyleRepos.bItalique = newValue.GetBool();
				break;
			case EPROPRIETE.PropPoliceSouligne:
				m_stStyleRepos.bSouligne = newValue.GetBool();
				break;
			case EPROPRIETE.PropCouleur:
				// The int is cast to uint, so a negative value such as -1 becomes 0xFFFFFFFF.
				m_stStyleRepos.nCouleur = (uint)newValue.GetInt();
				break;
			case EPROPRIETE.PropCouleurFond:
				m_stStyleRepos.nCouleurFond = (uint)newValue.GetInt();
				break;
			default:
				base.SetPropriete(eProp, newValue);
				break;
			}
		}

		
		protected override GARRIRO.Public.Core.Types.WDObjet _vDoExecute(GARRIRO.Public.Core.Contexte.PCodeEnCours PCode, params GARRIRO.Public.Core.Types.WDObjet[] args)
		{
			switch(PCode.Type)
			{
			// Only the click code is handled here; every other code goes to the base.
			case GARRIRO.Interne.Constantes.TypePCODE.TRT_CLIC:
				return GEN_vPCODE_Clic(PCode);
			}
			
			return base._vDoExecute(PCode, args);
		}
		
		/// <summary>
		/// Does nothing by default; BoutonSimple overrides it to run its callback.
		/// </summary>
		protected virtual GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Clic(GARRIRO.Public.Core.Contexte.PCodeEnCours PCode)
		{
			return GARRIRO.Public.Core.Types.WDVoid.Instance;
		}
		
		protected int GEN_NbEtapesAnimation
		{
			// Without the graphic visual, reads report one animation step and writes are dropped.
			get { return m_UIBoutonGraphique == null ? 1 : m_UIBoutonGraphique.ImageFond.nNbEtapeAnimation; }
			set
			{
				if(m_UIBoutonGraphique != null)
					m_UIBoutonGraphique.ImageFond.nNbEtapeAnimation = value;
			}
		}
		
		protected int GEN_PositionLibelle
		{
			// Without the graphic visual, the getter reports 4, but the setter still records the
			// value in the rest style.
			get { return m_UIBoutonGraphique == null ? 4 : (int)m_UIBoutonGraphique.PositionLibelle; }
			set
			{
				m_stStyleRepos.nPositionLibelle = value;
				
				if(m_UIBoutonGraphique != null)
					m_UIBoutonGraphique.PositionLibelle = (GARRIRO.Interne.IHM.ChampBouton.UIBoutonGraphique.POSITIONLIBELLEBOUTON)value;
			}
		}
		
		protected bool GEN_UtiliseControleSysteme
		{
			// Only swaps UIControl. The unchosen visual is released later by
			// _vPostInitialiserObjet, which detects the choice by comparing UIControl.
			set
			{
				if(value)
				{
					UIControl = m_UIBoutonSysteme;
					UIControl.ChampWD = this;
				}				
				else
				{
					UIControl = m_UIBoutonGraphique;					
					UIControl.ChampWD = this;
				}
			}
		}
		
		/// <summary>
		/// Obtenir le style d'un état visuel spécifique.
		/// </summary>
		/// <param name="eEtat">Etat visuel.</param>
		/// <returns>Le style d'un état visuel.</returns>
		internal stStyleEtatBouton GetStyleEtatVisuel(GARRIRO.Interne.IHM.IHMCore.IHMCoreConst.eEtatVisuel eEtat)
		{
			// en mode système, rien d’autre à appliquer que ce qui est spécifié
			if(m_UIBoutonGraphique == null)
				return m_stStyleRepos;

			// In graphic mode, Survol and Enfonce return their own styles, which are null if never
			// set. Normal, Grise and any other state use the rest style.
			switch(eEtat)
			{
				case IHMCoreConst.eEtatVisuel.Survol:
					return m_stStyleSurvol;
				case IHMCoreConst.eEtatVisuel.Enfonce:
					return m_stStyleEnfonce;
				case IHMCoreConst.eEtatVisuel.Normal:
				case IHMCoreConst.eEtatVisuel.Grise:
				default:
					return m_stStyleRepos;
			}
		}
		
		/// <summary>
		/// Holds the font, colours and label position for one visual state, plus the theme colours
		/// used in place of the automatic marker.
		/// </summary>
		internal class stStyleEtatBouton
		{
			private System.Windows.Media.Color m_coColorAutomatiqueTexte;
			private System.Windows.Media.Color m_coColorAutomatiqueFond;
			
			/// <summary>
			/// Nom de la police.
			/// </summary>
			/// <remarks>
			/// Si <c>null</c>, la propriété n’est pas encore initialisée dans PC-Code.
			/// </remarks> 
			public string sNomPolice;
			
			/// <summary>
			/// Taille de police.
			/// </summary>
			public double dTaille;
			
			/// <summary>
			/// Couleur du premier plan
			/// </summary>
			/// <remarks>
			/// <c>0xFF000001</c> : couleur automatique, fonction de la configuration du système.
			/// </remarks>
			public uint nCouleur = GARRIRO.Interne.Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique;
			
			/// <summary>
			/// Couleur de fond.
			/// </summary>
			/// <remarks>
			/// <c>0xFF000001</c> : couleur automatique, fonction de la configuration du système.
			/// </remarks>
			public uint nCouleurFond = GARRIRO.Interne.Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique;
			
			/// <summary>
			/// Indique si le texte doit être mis en gras
			/// </summary>
			public bool bGras;
			
			/// <summary>
			/// Indique si le texte doit être mis en italique
			/// </summary>
			public bool bItalique;
			
			/// <summary>
			/// Indique si le texte doit être souligné
			/// </summary>
			public bool bSouligne;
			
			/// <summary>
			/// Positionnement du libellé
			/// </summary>
			public int nPositionLibelle;

			internal stStyleEtatBouton(System.Windows.Media.Color coColorAutomatiqueTexte, System.Windows.Media.Color coColorAutomatiqueFond)
			{
				m_coColorAutomatiqueTexte = coColorAutomatiqueTexte;
				m_coColorAutomatiqueFond = coColorAutomatiqueFond;
			}
			
			/// <summary>
			/// Retourne la couleur "réelle" prenant en compte la couleur automatique à la place de la valeur magique "couleur automatique" si elle est définie.
			/// </summary>
			/// <returns>Au format #AABBGGRR.</returns>
			public uint nGetCouleurReelle()
			{
				// Example: if nCouleur is still Automatique, the result is built from the R, G and
				// B of the theme text colour given to the constructor. Any other stored value is
				// returned unchanged.
				return this.nCouleur == GARRIRO.Interne.Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique ? (uint)GARRIRO.Interne.Util.Couleur.UtilCouleur.s_nConstruitRGB(m_coColorAutomatiqueTexte.R, m_coColorAutomatiqueTexte.G, m_coColorAutomatiqueTexte.B) : this.nCouleur;
			}
			
			/// <summary>
			/// Retourne la couleur de fond "réelle" prenant en compte la couleur automatique à la place de la valeur magique "couleur automatique" si elle est définie.
			/// </summary>
			/// <returns>Au format #AABBGGRR.</returns>
			public uint nGetCouleurFondReelle()
			{
				return this.nCouleurFond == GARRIRO.Interne.Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique ? (uint)GARRIRO.Interne.Util.Couleur.UtilCouleur.s_nConstruitRGB(m_coColorAutomatiqueFond.R, m_coColorAutomatiqueFond.G, m_coColorAutomatiqueFond.B) : this.nCouleurFond;
			}
		}

		private stStyleEtatBouton m_stStyleEnfonce;
		/// <summary>
		/// Created on first access with the contrast theme colours, so only the setters below bring
		/// the pressed style into existence.
		/// </summary>
		private stStyleEtatBouton __StyleEnfonce { get { return m_stStyleEnfonce ?? (m_stStyleEnfonce = new stStyleEtatBouton(GARRIRO.Interne.Util.Couleur.UtilCouleur.SystemColors.PhoneContrastForegroundColor, GARRIRO.Interne.Util.Couleur.UtilCouleur.SystemColors.PhoneContrastBackgroundColor)); } }
		private stStyleEtatBouton m_stStyleSurvol;
		private stStyleEtatBouton __StyleSurvol { get { return m_stStyleSurvol ?? (m_stStyleSurvol = new stStyleEtatBouton(GARRIRO.Interne.Util.Couleur.UtilCouleur.SystemColors.PhoneForegroundColor, GARRIRO.Interne.Util.Couleur.UtilCouleur.SystemColors.PhoneBackgroundColor)); } }
		/// <summary>
		/// The rest style exists from construction and uses the normal theme colours.
		/// </summary>
		private stStyleEtatBouton m_stStyleRepos = new stStyleEtatBouton(GARRIRO.Interne.Util.Couleur.UtilCouleur.SystemColors.PhoneForegroundColor, GARRIRO.Interne.Util.Couleur.UtilCouleur.SystemColors.PhoneBackgroundColor);

		/// <summary>
		/// Each setter writes one member of the pressed style and creates that style if needed.
		/// </summary>
		protected string GEN_StyleEnfonce_NomPolice { set { __StyleEnfonce.sNomPolice = value; } }
		protected double GEN_StyleEnfonce_Taille { set { __StyleEnfonce.dTaille = value; } }
		protected uint GEN_StyleEnfonce_Couleur { set { __StyleEnfonce.nCouleur = value; } }
		protected bool GEN_StyleEnfonce_Gras { set { __StyleEnfonce.bGras = value; } }
		protected bool GEN_StyleEnfonce_Italique { set { __StyleEnfonce.bItalique = value; } }
		protected bool GEN_StyleEnfonce_Souligne { set { __StyleEnfonce.bSouligne = value; } }
		protected int GEN_StyleEnfonce_PositionLibelle { set { __StyleEnfonce.nPositionLibelle = value; } }
		protected uint GEN_StyleEnfonce_CouleurFond { set { __StyleEnfonce.nCouleurFond = value; } }
		
		/// <summary>
		/// The same pattern applies to the hover style.
		/// </summary>
		protected string GEN_StyleSurvol_NomPolice { set { __StyleSurvol.sNomPolice = value; } }
		protected double GEN_StyleSurvol_Taille { set { __StyleSurvol.dTaille = value; } }
		protected uint GEN_StyleSurvol_Couleur { set { __StyleSurvol.nCouleur = value; } }
		protected bool GEN_StyleSurvol_Gras { set { __StyleSurvol.bGras = value; } }
		protected bool GEN_StyleSurvol_Italique { set { __StyleSurvol.bItalique = value; } }
		protected bool GEN_StyleSurvol_Souligne { set { __StyleSurvol.bSouligne = value; } }
		protected int GEN_StyleSurvol_PositionLibelle { set { __StyleSurvol.nPositionLibelle = value; } }
		protected uint GEN_StyleSurvol_CouleurFond { set { __StyleSurvol.nCouleurFond = value; } }
		
		#region Serialisation/Deserialisation
		
		protected override void _vSerialise(System.Collections.Generic.Queue<object> file)
		{
			base._vSerialise(file);
		}
		
		/// <summary>
		/// Gives the object fresh visuals, with the graphic one current, before the base data is
		/// read.
		/// </summary>
		protected override void _vDeserialise(System.Collections.Generic.Queue<object> file)
		{
			__ConstruitObjet();
			
			base._vDeserialise(file);
		}
		
		#endregion
	}
}
