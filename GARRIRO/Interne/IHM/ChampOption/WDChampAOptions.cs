namespace GARRIRO.Interne.IHM.ChampOption
{
    using System.Collections.Generic;

    using GARRIRO.Interne.Constantes;
    using GARRIRO.Interne.IHM.ChampALibelle;
    using GARRIRO.Public.Core.Contexte;
    using GARRIRO.Public.Core.Types;

    /// <summary>
    /// A field with a caption and a list of options (switch, selector). The options are added in
    /// GEN_vInitialiserSousObjets, before the field's own initialisation, and are shown by the
    /// client zone UICtrl.
    /// </summary>
    public abstract class WDChampAOptions : WDChampALibelle
    {
        private List<WDOption> m_ListeOptions = new List<WDOption>();

        /// <summary>
        /// Client zone holding the options, set by each subclass in its constructor.
        /// </summary>
        public UIClientOptions UICtrl { get; protected set; }

        public List<WDOption> GEN_GetOption() {
            return this.m_ListeOptions;
        }

        /// <summary>
        /// The options exist before the field's generated initialisation, so its option style,
        /// column count and events apply to all of them; the default value comes last.
        /// </summary>
        protected override void _vInitialiserObjet() {
            this.GEN_vInitialiserSousObjets();
            this.GEN_vInitialiserObjet();
            this.SetDefaultValue();
        }

        protected virtual void GEN_vInitialiserSousObjets() {
        }

        protected virtual void SetDefaultValue() {
        }

        /// <summary>
        /// The option is initialised (its generated code runs) and placed after the previous ones.
        /// </summary>
        protected virtual void GEN_AjouteOption(WDOption option) {
            this.m_ListeOptions.Add(option);
            option.GEN_Parent = this;
            option.InitialiserObjet();
            this.UICtrl.AjouteOption(option.GetUIOption());
        }

        protected int GEN_NombreColonne {
            get {
                return this.GetPropriete(WDObjet.EPROPRIETE.PropNombreColonne).GetInt();
            }
            set {
                this.SetPropriete(WDObjet.EPROPRIETE.PropNombreColonne, new WDEntier(value));
            }
        }

        protected bool GEN_LibelleOptionMultilignes {
            get {
                return this.GetPropriete(WDObjet.EPROPRIETE.PropMultiligne).GetBool();
            }
            set {
                this.SetPropriete(WDObjet.EPROPRIETE.PropMultiligne, new WDBooleen(value));
            }
        }

        /// <summary>
        /// Gives the style to every option of the field.
        /// </summary>
        protected void GEN_SetStyleOption(string sNomPolice, double dTaille, uint nCouleur, bool bGras, bool bItalique, bool bSouligne) {
            foreach (WDOption option in this.m_ListeOptions) {
                option.GEN_SetStyleOption(sNomPolice, dTaille, nCouleur, bGras, bItalique, bSouligne);
            }
        }

        /// <summary>
        /// The client zone is told when the initialisation code starts and when it has run, so the
        /// value changes made by that code are not modifications.
        /// </summary>
        protected override WDObjet _vDoExecute(PCodeEnCours PCode, params WDObjet[] parametres) {
            switch (PCode.Type) {
                case TypePCODE.TRT_INIT:
                    this.UICtrl.HandleFamily(FamilleOption.INIT);
                    WDObjet resultat = base._vDoExecute(PCode, parametres);
                    this.UICtrl.HandleFamily(FamilleOption.FIN_INIT);
                    return resultat;

                case TypePCODE.TRT_MODIFICATION:
                    return this.GEN_vPCODE_Modification(PCode);

                default:
                    return base._vDoExecute(PCode, parametres);
            }
        }

        protected virtual WDObjet GEN_vPCODE_Modification(PCodeEnCours PCode) {
            return WDVoid.Instance;
        }

        public override void Release() {
            this.UICtrl.HandleFamily(FamilleOption.SORTIE);
            foreach (WDOption option in this.m_ListeOptions) {
                option.Release();
            }
            base.Release();
        }
    }
}
