/*
 * Date mask: it passes its format and true to the shared date/time base, which supplies all of its
 * behaviour.
 */
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_Date : MasqueSaisieDateHeureBase
    {
        public MasqueSaisie_Date(IUIControlPourMasque champ, string sFormat)
            : base(champ, sFormat, true)
        {
        }
    }
}
