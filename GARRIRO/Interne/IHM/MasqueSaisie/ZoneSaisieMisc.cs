using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    /* ZoneSaisieTexte_Fixe */
    internal class ZoneSaisieTexte_Fixe : ZoneSaisieDate_SansSaisie
    {
        /// <summary>
        /// Literal text between zones, such as a separator; it is never typed into.
        /// </summary>
        public ZoneSaisieTexte_Fixe(int nPosition, string sTexte)
            : base(nPosition)
        {
            Valeur = sTexte;
        }

        public override string Valeur
        {
            get { return base.Valeur; }
            set
            {
                // Every assignment also sets the formatted value, so the literal shows identically
                // in both.
                base.Valeur = value;
                // Force le ValeurFormatee
                ValeurFormatee = base.Valeur;
            }
        }
    }

    internal class ZoneSaisie_AMPM : ZoneSaisieDate
    {
        public ZoneSaisie_AMPM(int nPosition)
            : base(nPosition)
        {   
        }
        
        public override int Taille
        {
            get { return 2; }
        }

        public override void vSetCaractere(char c, int nPositionDansZone, out int nOutNextPositionDansZone)
        {
            // Cas spécial d'une première lettre saisie et pas la seconde, (le a, A, p, P)  
            if(nPositionDansZone == 0)
            {
                // A single 'A' or 'P' fills the whole zone and moves the cursor past it.
                if(char.ToUpper(c) == 'A')
                {
                    Valeur = @"AM";
                    nOutNextPositionDansZone = 2;
                    return;
                }
                if(char.ToUpper(c) == 'P')
                {
                    Valeur = @"PM";
                    nOutNextPositionDansZone = 2;
                    return;
                }
            }                
            else // Cas de la seconde lettre (le M)
            {
                // The second letter is already implied by the first, so 'M' only moves the cursor
                // on and leaves the value alone.
                if(char.ToUpper(c) == 'M')
                {
                    nOutNextPositionDansZone = 2;
                    return;
                }
            }
            
            // Any other character clears the zone and sends the cursor back to its start.
            Valeur = "__";
            nOutNextPositionDansZone = 0;
        }

        public override void vValeur2DateHeure(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;
            // ValeurAffichée à AM/PM
            if(Valeur == "PM" && heure.Heure < 12)
                // Attention, pas sur le même heure, (passé en param, nouvelle val), car heure "référence à l'originale"
                heure.Heure = heure.Heure + 12;
            // 12 AM is midnight.
            else if(Valeur == "AM" && heure.Heure == 12)
                heure.Heure = 0;
        }

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

            if(heure.EstValide())
            {
                // Affichage à 12h00 et pas à 0 après calcul
                if(heure.Heure >= 12)
                    ValeurFormatee = @"PM";
                else
                    ValeurFormatee = @"AM";
                Valeur = ValeurFormatee;
			}                
            else
				Valeur = ValeurFormatee = "";
        }
        
        // On autorise juste les caractère ['A', 'M', 'P']
        public override bool vbCaractereValide(char c)
        {
            // Case does not matter; the comparison runs on the upper-case form.
            char d = char.ToUpper(c);
            if(d != 'A' && d != 'M' && d != 'P')
                return false;
            return true;
        }
    }
}
