using System;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    /// <summary>
    /// File size mask: integers only, with no sign and no decimals. The display is produced by
    /// UtilCore.sTailleVersChaine.
    /// </summary>
    public class MasqueSaisie_TailleFichier : MasqueSaisieNumeriqueBase
    {
        public MasqueSaisie_TailleFichier(IUIControlPourMasque champ)
            : base(champ)
        {
            SigneAutorise = false;
            DecimalAutorise = false;
            NombreChiffrePartieEntiere = null;
            NombreChiffrePartieDecimale = 0;
        }

        protected override void _vFormateValeurInterne2ValeurAffichee()
        {
            decimal d;

            // PAS DE DEV ET SANS signe ==> Object de type Int64 (SIGNEE).
            // PAS DE TRAITEMENT DE VERIF A CE NIVEAU POUR L'INSTANT

            if (!decimal.TryParse(m_UIChamp.ValeurInterne, out d))
            {
                m_UIChamp.ValeurAffichée = "";
                return;
            }

            m_UIChamp.ValeurAffichée = UtilCore.sTailleVersChaine(d, null);
        }
    }
}
