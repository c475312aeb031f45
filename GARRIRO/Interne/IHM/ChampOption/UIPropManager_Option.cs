namespace GARRIRO.Interne.IHM.ChampOption
{
    using GARRIRO.Interne.IHM.IHMCore;
    using GARRIRO.Public.Core.Types;

    public partial class UIPropManager_Option : UIPropManager_Police
    {
        internal UIOption OptionButton;
        internal string Caption = "";

        public UIPropManager_Option(UIOption uiElem) : base(uiElem) {
            this.OptionButton = uiElem;
        }

        /// <summary>
        /// Libelle is kept in Caption here rather than forwarded to the base class.
        /// </summary>
        protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue) {
            if (eProp == WDObjet.EPROPRIETE.PropLibelle) {
                outValue = new WDChaine(this.Caption);
                return true;
            }
            return base._vbTryGetPropriete(eProp, out outValue);
        }

        /// <summary>
        /// Setting Libelle stores the string and calls ActualiseLibelle() to refresh. newValue must not be null,
        /// or GetString throws.
        /// </summary>
        protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue) {
            if (eProp == WDObjet.EPROPRIETE.PropLibelle) {
                this.Caption = newValue.GetString();
                this.ActualiseLibelle();
                return true;
            }
            return base._vbTrySetPropriete(eProp, newValue);
        }

        /// <summary>
        /// Shows the stored caption in the option's label.
        /// </summary>
        internal void ActualiseLibelle() {
            this.OptionButton.Label.Text = this.Caption;
        }
    }
}
