namespace App.Ui.Options
{
    using GARRIRO.Public.Core.Types;

    public class OptionContainer : GARRIRO.U.T.T.m
    {
        internal OptionGroupBase OptionPanel;

        /// <summary>
        /// Passes every property straight to the base; this type handles none itself.
        /// </summary>
        protected override bool ApplyProperty(WDObjet.EPROPRIETE eProp, WDObjet newValue) {
            return base.ApplyProperty(eProp, newValue);
        }
    }
}
