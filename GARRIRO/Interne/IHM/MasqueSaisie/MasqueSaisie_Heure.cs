/*
 * Time mask: it passes false to the shared date/time base and rebuilds its internal time by
 * parsing the internal text as a WDHeure.
 */
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_Heure : MasqueSaisieDateHeureBase
    {
        public MasqueSaisie_Heure(IUIControlPourMasque champ, string sFormat)
            : base(champ, sFormat, false)
        {
        }

        protected override void _vUpdateDateHeureInterne()
        {
            m_HeureInterne = new WDHeure(m_UIChamp.ValeurInterne);
        }
    }
}
