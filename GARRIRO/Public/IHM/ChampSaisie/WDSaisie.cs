/*
 * Public entry-field object that builds its UISaisie visual and links it back to itself, then
 * drives the client zone through generated properties. Entry, exit and modification processing
 * codes go to virtual hooks that return void by default, and all other codes go to the base class.
 * After rendering initialisation, the control is moved and enlarged by the UIZoneSaisie margin
 * according to where the label sits. The position and width properties convert between editing and
 * execution DPI and add or remove that margin, so reads and writes match up.
 */
using GARRIRO.Interne;
using GARRIRO.Interne.IHM;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.IHM.MasqueSaisie;
using GARRIRO.Interne.IHM.ChampALibelle;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using IHMSaisie = GARRIRO.Interne.IHM.ChampSaisie;

namespace GARRIRO.Public.IHM.ChampSaisie
{
    public class WDSaisie : WDChampALibelle
    {
        private IHMSaisie.UIClientSaisie m_UIClientSaisie;
        private IHMSaisie.UISaisie m_UISaisie;

        /// <summary>
        /// Selects how the value is returned: TelQuel returns the internal value unchanged, and
        /// each other member names the date or time pattern used to format it.
        /// </summary>
        public enum TYPERETOUR
        {
            TelQuel,
            AAAAMMJJ,
            AAMMJJ,
            AAAA_MM_JJ,
            JJ_MM_AAAA,
            JJMMAAAA,
            JJMMAA,
            MMJJAAAA,
            MMJJAA,
            AAAAMMJJHHmmSS,
            AAAAMMJJHHmmSSCCC,
            HHMM,
            HHMMSS,
            HHMMSSCC,
            HH_MM_SS
        }

        public WDSaisie()
        {
            // The visual must exist before it becomes UIControl and receives this object as its
            // ChampWD; the client is cached afterwards, once UISaisie has created it.
            m_UISaisie = new IHMSaisie.UISaisie();
            UIControl = m_UISaisie;
            UIControl.ChampWD = this;
            m_UIClientSaisie = m_UISaisie.UIClientSaisie;
        }

        public override string GetNomType()
        {
            return MSG.ChampSaisie.ChampDeSaisie;
        }

        /// <summary>
        /// Sealed, so derived classes change behaviour through the GEN_vPCODE hooks rather than by
        /// overriding this dispatch.
        /// </summary>
        protected sealed override WDObjet _vDoExecute(
                                                PCodeEnCours PCode,
                                                params WDObjet[] parametres)
        {
            switch (PCode.Type)
            {
                case Interne.Constantes.TypePCODE.TRT_ENTREE: return GEN_vPCODE_Entree(PCode);
                case Interne.Constantes.TypePCODE.TRT_SORTIE: return GEN_vPCODE_Sortie(PCode);
                case Interne.Constantes.TypePCODE.TRT_MODIFICATION: return GEN_vPCODE_Modification(PCode);

                default: return base._vDoExecute(PCode, parametres);
            }
        }

        #region Redéfinition de _vPostInitialiserObjet()

        /// <summary>
        /// Cette fonction est appellée par le rendu juste après initialisation de l'objet,
        /// donc après initialisation de la position.
        /// </summary>
        protected override void _vPostInitialiserObjet()
        {
            // The base runs first because the shift below relies on m_stPosTailleInitiale being
            // initialised.
            base._vPostInitialiserObjet();

            // Example with a margin of 12 and an initial X=100, Y=50: a label on the left gives
            // the origin (100, 38), while Externe, ACheval or Interne gives (88, 38).
            switch (m_UISaisie.PositionLibelle)
            {
                case POSITIONLIBELLE.Inconnu:
                case POSITIONLIBELLE.AGauche:
                case POSITIONLIBELLE.AGaucheCentre:

                // Ici le point d'origine doit être décalé
                UtilIHMCore.SetPosition(UIControl, m_stPosTailleInitiale.X, m_stPosTailleInitiale.Y - IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE);
                break;

                // On a besoin d'un décalage du point d'origine pour les positions internes principalement
                case POSITIONLIBELLE.Externe:
                case POSITIONLIBELLE.ACheval:
                case POSITIONLIBELLE.Interne:
                UtilIHMCore.SetPosition(UIControl, m_stPosTailleInitiale.X - IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE, m_stPosTailleInitiale.Y - IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE);
                break;

                // Les autres positions sont bien gérées par le RC.
                default:
                // Whatever the label position, the size is grown by 24 in each direction, so a 200
                // by 40 field becomes 224 by 64.
                break;
            }

            //
            // Les dimensions doivent être modifiées quelle que soit la position.
            //

            UtilIHMCore.SetTaille(UIControl, m_stPosTailleInitiale.Largeur + IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE * 2, m_stPosTailleInitiale.Hauteur + IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE * 2);
        }

        #endregion

        #region Propriétés Générées par WDPlus

        /// <summary>
        /// P_TYPESAISIE - ESaisieType
        /// </summary>
        protected int GEN_TypeSaisie
        {
            get { return (int)m_UIClientSaisie.TypeSaisie; }
            // The integer is cast straight to TYPESAISIE without any range check.
            set { m_UIClientSaisie.TypeSaisie = (MasqueSaisieFactory.TYPESAISIE)value; }
        }

        /// <summary>
        /// P_POSZONESAISIE - Taille
        /// </summary>
        protected int GEN_PositionZoneSaisie
        {
            // Converts execution-DPI units back to editing DPI, after adding back the margin that the
            // setter removes.
            get { return Interne.Util.DPI.s_n2DPIEdition(m_UIClientSaisie.PositionZoneSaisie + IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE); }
            // Example: if the value converts to 50 in execution DPI, 38 is stored; the getter adds
            // 12 back before converting 50 to editing DPI.
            set { m_UIClientSaisie.PositionZoneSaisie = Interne.Util.DPI.s_d2DPIExec(value) - IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE; }
        }

        /// <summary>
        /// P_LARGZONESAISIE - Taille
        /// </summary>
        protected int GEN_LargeurZoneSaisie
        {
            // The margin on both sides is taken off before converting: a stored width of 174 gives
            // 150, which is then converted to editing DPI.
            get { return Interne.Util.DPI.s_n2DPIEdition(m_UIClientSaisie.LargeurZoneSaisie - IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE * 2); }
            // The setter adds 24 after the DPI conversion, so the getter returns the width that
            // was set.
            set { m_UIClientSaisie.LargeurZoneSaisie = Interne.Util.DPI.s_d2DPIExec(value) + IHMSaisie.UIZoneSaisie.s_nTAILLE_MARGE * 2; }
        }

        protected void GEN_SetStyleSaisie(string sNomPolice, double dTaille, uint nCouleur, bool bGras, bool bItalique)
        {
            // The label position is passed as Inconnu because this style applies only to the
            // entry text.
            m_UIClientSaisie.SetStyleSaisie(sNomPolice, dTaille, nCouleur, bGras, bItalique, POSITIONLIBELLE.Inconnu);
        }

        /// <summary>
        /// The return type chosen here drives how the property manager formats the value read back
        /// from the field.
        /// </summary>
        protected int GEN_ValeurRetournee
        {
            get { return (int)m_UIClientSaisie.ValeurRetournee; }
            set { m_UIClientSaisie.ValeurRetournee = (TYPERETOUR)value; }
        }

        /// <summary>
        /// The entry, exit and modification hooks return WDVoid.Instance unless a subclass
        /// overrides them.
        /// </summary>
        protected virtual WDObjet GEN_vPCODE_Entree(PCodeEnCours PCode)
        {
            return WDVoid.Instance;
        }

        protected virtual WDObjet GEN_vPCODE_Sortie(PCodeEnCours PCode)
        {
            return WDVoid.Instance;
        }

        protected virtual WDObjet GEN_vPCODE_Modification(PCodeEnCours PCode)
        {
            return WDVoid.Instance;
        }

        #endregion
    }
}
