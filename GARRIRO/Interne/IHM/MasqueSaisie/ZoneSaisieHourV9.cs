/*
 * Hour zones of a time mask: one pads a single early digit to two characters, the other keeps it
 * alone, and both share ModeAMPM. vSetCaractere ends the zone early when the first digit cannot
 * start a valid two-digit hour. vValeur2DateHeure parses Valeur into WDHeure.Heure, and
 * vDateHeure2Valeur writes it back. For PM, ZoneSaisie_AMPM's vValeur2DateHeure adds 12 to an hour
 * below 12.
 */
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    internal abstract class ZoneSaisieHeureBase : ZoneSaisieDate
    {           
        /// <summary>
        /// When true, a first digit of 2 or more completes the zone, and hours above 12 are shown
        /// minus 12.
        /// </summary>
        public bool ModeAMPM { get; set; }

        public ZoneSaisieHeureBase(int nPosition) : base(nPosition)
        {   
        }
    }

    internal class ZoneSaisieHeure_Sur_2 : ZoneSaisieHeureBase
    {
        public ZoneSaisieHeure_Sur_2(int nPosition)
            : base(nPosition)
        {   
        }
        
        public override int Taille
        {
            get { return 2; }
        }

        public override void vSetCaractere(char c, int nPositionDansZone, out int nOutNextPositionDansZone)
        {
            if(nPositionDansZone == 0)
            {
                // Characters compare by code. In 24-hour mode, '3' to '9' cannot start a two-digit
                // hour: typing '4' gives "04" and moves to position 2, ending the zone. Lower
                // digits go to the base and wait for a second digit.
                if('3' <= c || (ModeAMPM && '2' <= c)) // Les heures sur 1 chiffre supple. à 3, mais en AM/PM 2
                {
                    // '_' has a higher code than '3' and passes the test above, so it is excluded
                    // here and handled by the base.
                    if(c != '_')
                    {
                        var sb = new System.Text.StringBuilder();
                        sb.AppendFormat("0{0}", c);
                        Valeur = sb.ToString();

                        nOutNextPositionDansZone = 2;
                        return;
                    }
                }
            }
            base.vSetCaractere(c, nPositionDansZone, out nOutNextPositionDansZone);
        }

        public override void vValeur2DateHeure(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

            int nval = 0;
            // "7_" becomes "7 " and parses as 7; "__" fails and the current hour is used.
            string val = Valeur.Replace("_", " ");
            if(!int.TryParse(val, out nval))
            {
                heure.Heure = System.DateTime.Now.Hour;
                return;
            }
            heure.Heure = nval;
        }

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

			// Joker si heure pas valide, pas de jondre lors d'une saisie
			if(heure.EstValide())
            {
                // In AM/PM mode, 15 is shown as "03".
                int nval = heure.Heure;
                
                // Dans le cas de l'AM/PM, on affiche pas plus de 12
                if(ModeAMPM && nval > 12)
                    nval -= 12;

                Valeur = ValeurFormatee = nval.ToString("D2"); // Format avec 0 si 1 chiffres
            }
			else
            {
				Valeur = ValeurFormatee = "__";
			}
        }
    }

    internal class ZoneSaisieHeure_Sur_1 : ZoneSaisieHeureBase
    {
        public ZoneSaisieHeure_Sur_1(int nPosition)
            : base(nPosition)
        {   
        }
        
        public override int Taille
        {
            get { return 2; }
        }

        public override void vSetCaractere(char c, int nPositionDansZone, out int nOutNextPositionDansZone)
        {
            if(nPositionDansZone == 0)
            {
                if('3' <= c || (ModeAMPM && '2' <= c)) // Les heures sur 1 chiffre supple. à 3, mais en AM/PM 2
                {
                    if(c != '_')
                    {
                        // Unlike ZoneSaisieHeure_Sur_2, the digit is stored alone, e.g. '4' gives
                        // Valeur "4", though Taille stays 2.
                        Valeur = c.ToString();

                        nOutNextPositionDansZone = 2;
                        return;
                    }
                }
            }
            base.vSetCaractere(c, nPositionDansZone, out nOutNextPositionDansZone);
        }   

        public override void vValeur2DateHeure(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

            int nval = 0;
            string val = Valeur.Replace("_", " ");
            if(!int.TryParse(val, out nval))
            {
                heure.Heure = System.DateTime.Now.Hour;
                return;
            }
            heure.Heure = nval;
        }             

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

			// Joker si heure pas valide, pas de jondre lors d'une saisie
			if(heure.EstValide())
            {
                int nval = heure.Heure;

                // Dans le cas de l'AM/PM, on affiche pas plus de 12
                if(ModeAMPM && nval > 12)
                    nval -= 12;

                // The display form drops the zero, e.g. 9 shows "9", while Valeur is "09" so the
                // zone is full for editing.
                ValeurFormatee = nval.ToString(); // Peu importe
                Valeur = nval.ToString("D2");
            }
			else
            {
				Valeur = ValeurFormatee = "__";
			}
        }

    }

}
