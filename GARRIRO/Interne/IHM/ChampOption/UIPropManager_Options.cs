/*
 * Maps the group-level properties of a switch or selector onto its UIClientOptions panel. The
 * column count and multi-line flag are read from and written to the panel's NombreColonne and
 * MultiLine, which lay the grid out again or rewrap the captions. A colour write is copied to each
 * option, and every other property falls through to the base manager.
 */
namespace GARRIRO.Interne.IHM.ChampOption
{
    using GARRIRO.Interne.IHM.IHMCore;
    using GARRIRO.Public.Core.Types;

    public class UIPropManager_Options : UIPropManager
    {
        internal UIClientOptions OptionPanel;

        public UIPropManager_Options(UIClientOptions uiOptions) : base(uiOptions) {
            this.OptionPanel = uiOptions;
        }

        /// <summary>
        /// The column count and the multi-line captions are handled here, and the text colour is
        /// given to every option; every other property goes to the base.
        /// </summary>
        protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue) {
            switch (eProp) {
                case WDObjet.EPROPRIETE.PropNombreColonne:
                    outValue = new WDEntier(this.OptionPanel.NombreColonne);
                    return true;
                case WDObjet.EPROPRIETE.PropMultiligne:
                    outValue = new WDBooleen(this.OptionPanel.MultiLine);
                    return true;
            }
            return base._vbTryGetPropriete(eProp, out outValue);
        }

        protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue) {
            switch (eProp) {
                case WDObjet.EPROPRIETE.PropNombreColonne:
                    // The grid is rebuilt at once; a count of zero or less is laid out as one
                    // column.
                    this.OptionPanel.NombreColonne = newValue.GetInt();
                    return true;
                case WDObjet.EPROPRIETE.PropMultiligne:
                    this.OptionPanel.MultiLine = newValue.GetBool();
                    return true;
                // Only writes handle the colour. Each option applies it through its own property
                // manager, and true is returned even when there are no options.
                case WDObjet.EPROPRIETE.PropCouleur:
                    foreach (UIOption option in this.OptionPanel.Options) {
                        option.SetPropriete(eProp, newValue);
                    }
                    return true;
            }
            return base._vbTrySetPropriete(eProp, newValue);
        }
    }
}
