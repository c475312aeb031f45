/*
 * Day zones of a date mask. ZoneSaisieJour_Sur_1 is an editable two-character day number; the long
 * and short variants only display the weekday name and keep Valeur empty. Every method here
 * returns at once on a null date.
 */
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    internal class ZoneSaisieJour_Sur_1 : ZoneSaisieDate
    {
        public ZoneSaisieJour_Sur_1(int nPosition) : base(nPosition)
        {   
        }
        
        public override int Taille
        {
            get { return 2; }
        }

        public override void vValeur2DateHeure( WDDate date, WDHeure heure)
        {
            if(date == null)
                return;

            int nval = 0;
            // Underscores mark unfilled positions. Turning them into spaces lets int.TryParse,
            // which accepts surrounding white space by default, read a partial entry: "3_" gives
            // day 3, while "__" fails and today's day is used.
            string val = Valeur.Replace("_", " ");
            if(!int.TryParse(val, out nval))
            {
                date.Jour = System.DateTime.Now.Day;
                return;
            }
            date.Jour = nval;
        }

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(date == null)
                return;

            // Joker si date pas valide, pas de jondre lors d'une saisie
            if(date.EstValide())
            {
                // Valeur keeps the padded editing form, e.g. day 5 gives "05", while
                // ValeurFormatee shows "5".
                Valeur = date.Jour.ToString("D2"); // Format avec 0 si 1 chiffres
                ValeurFormatee = date.Jour.ToString();
            }
            else
            {
                // Same placeholder that vValeur2DateHeure treats as unparsable.
                ValeurFormatee = Valeur = "__";
            }                           
        }              
    }

    /* ZoneSaisieJour_Long */
    internal class ZoneSaisieJour_Long : ZoneSaisieDate_SansSaisie
    {      
        public ZoneSaisieJour_Long(int nPosition) : base(nPosition)
        {   
        }

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(date == null)
                return;

            // Joker si date pas valide, pas de jondre lors d'une saisie
            if(date.EstValide())
            {
                // The weekday from s_WDDateVersJourDeLaSemaine is cast to int and turned into a
                // full day name.
                ValeurFormatee = GARRIRO.Interne.Util.UtilDateHeure.UtilDateHeure.s_JourEnLettre(
                    (int)GARRIRO.Interne.Util.UtilDateHeure.UtilDateHeure.s_WDDateVersJourDeLaSemaine(date));
            }
            else
            {
                ValeurFormatee = "";
            }                
            // toujours vide
            Valeur = "";
        }              
    }

    /* ZoneSaisieJour_Court */
    internal class ZoneSaisieJour_Court : ZoneSaisieDate_SansSaisie
    {      
        public ZoneSaisieJour_Court(int nPosition) : base(nPosition)
        {   
        }

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(date == null)
                return;

            // Joker si date pas valide, pas de jondre lors d'une saisie
            if(date.EstValide())
            {
                // Same as the long form, but through s_JourEnLettreSur3.
                ValeurFormatee = GARRIRO.Interne.Util.UtilDateHeure.UtilDateHeure.s_JourEnLettreSur3(
                    (int)GARRIRO.Interne.Util.UtilDateHeure.UtilDateHeure.s_WDDateVersJourDeLaSemaine(date), false);                    
            }
            else
            {
                ValeurFormatee = "";
            }                
            // toujours vide
            Valeur = "";
        }              
    }
}
