namespace App.Ui.Options
{
    using GARRIRO.Public.Core.Types;

    public partial class CaptionedButtonProxy : GARRIRO.U.T.T.n
    {
        internal OptionButton OptionButton;
        internal string Caption = "";

        public CaptionedButtonProxy(OptionButton uiElem) : base(uiElem) {
            this.OptionButton = uiElem;
        }

        /// <summary>
        /// Libelle is kept in Caption here rather than forwarded to the base class.
        /// </summary>
        protected override bool GetProperty(WDObjet.EPROPRIETE eProp, out WDObjet outValue) {
            if (eProp == WDObjet.EPROPRIETE.Libelle) {
                outValue = new WDChaine(this.Caption);
                return true;
            }
            return base.GetProperty(eProp, out outValue);
        }

        /// <summary>
        /// Setting Libelle stores the string and calls U() to refresh. newValue must not be null,
        /// or GetString throws.
        /// </summary>
        protected override bool SetProperty(WDObjet.EPROPRIETE eProp, WDObjet newValue) {
            if (eProp == WDObjet.EPROPRIETE.Libelle) {
                this.Caption = newValue.GetString();
                this.U();
                return true;
            }
            return base.SetProperty(eProp, newValue);
        }
    }
}
