/*
 * Minute, second, hundredth and thousandth zones of a time mask. Each holds a fixed-width digit
 * string in Valeur and converts it to and from one field of a WDHeure. Minutes and seconds share a
 * base whose vSetCaractere ends the zone as soon as the first digit cannot start a value below 60.
 * The sub-second zones derive directly from ZoneSaisieDate and keep its typing behaviour. Every
 * conversion ignores a null WDHeure, uses the current clock when Valeur cannot be parsed, and
 * writes underscores back for an invalid time.
 */
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    internal abstract class ZoneSaisieMinuteSecondeBase : ZoneSaisieDate
    {
        public ZoneSaisieMinuteSecondeBase(int nPosition)
            : base(nPosition)
        {   
        }

        public override void vSetCaractere(char c, int nPositionDansZone, out int nOutNextPositionDansZone)
        {
            // '7' becomes "07" and moves to position 2, ending the zone. '0' to '5' fall through
            // to the base and wait for a second digit.
            if(nPositionDansZone == 0 && '6' <= c) // Plus que 6, invalide
            {
                // '_' also passes the code comparison above, so it is kept out of the padding
                // path.
                if(c != '_')
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendFormat("0{0}", c);
                    Valeur = sb.ToString();

                    nOutNextPositionDansZone = 2;
                    return;
                }
            }
            base.vSetCaractere(c, nPositionDansZone, out nOutNextPositionDansZone);
        }            
    }

    internal class ZoneSaisieMinute_Sur_2 : ZoneSaisieMinuteSecondeBase
    {
        public ZoneSaisieMinute_Sur_2(int nPosition)
            : base(nPosition)
        {   
        }
        
        public override int Taille
        {
            get { return 2; }
        }

        public override void vValeur2DateHeure(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

            int nval = 0;
            // Underscores become spaces so a partial entry parses: "4_" gives 4 minutes, while
            // "__" uses the current minute.
            string val = Valeur.Replace("_", " ");
            if(!int.TryParse(val, out nval))
            {
                heure.Minute = System.DateTime.Now.Minute;
                return;
            }
            heure.Minute = nval;
        }             

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

			// Joker si heure pas valide, pas de jondre lors d'une saisie
			if(heure.EstValide())
				Valeur = ValeurFormatee = heure.Minute.ToString("D2"); // Format avec 0 si 1 chiffres
			else
				Valeur = ValeurFormatee = "__";
        }               
    }

    internal class ZoneSaisieSeconde_Sur_2 : ZoneSaisieMinuteSecondeBase
    {
        public ZoneSaisieSeconde_Sur_2(int nPosition)
            : base(nPosition)
        {   
        }
        
        public override int Taille
        {
            get { return 2; }
        }

        public override void vValeur2DateHeure(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

            int nval = 0;
            // Same parse as the minute zone; "__" takes the current second.
            string val = Valeur.Replace("_", " ");
            if(!int.TryParse(val, out nval))
            {
                heure.Seconde = System.DateTime.Now.Second;
                return;
            }
            heure.Seconde = nval;
        }             

        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

			// Joker si heure pas valide, pas de jondre lors d'une saisie
			if(heure.EstValide())
				Valeur = ValeurFormatee = heure.Seconde.ToString("D2"); // Format avec 0 si 1 chiffres
			else
				Valeur = ValeurFormatee = "__";
        }               
    }

    internal class ZoneSaisieCentieme_Sur_2 : ZoneSaisieDate
    {
        public ZoneSaisieCentieme_Sur_2(int nPosition)
            : base(nPosition)
        {   
        }
        
        public override int Taille
        {
            get { return 2; }
        }

        public override void vValeur2DateHeure(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;
            int nval = 0;
            string val = Valeur.Replace("_", " ");
            if(!int.TryParse(val, out nval))
            {
                // This fallback stores the current millisecond as-is, not multiplied by 10 like a
                // typed value.
                heure.MilliSeconde = System.DateTime.Now.Millisecond;
                return;
            }
            // The two digits are hundredths, so "25" stores 250 ms.
            heure.MilliSeconde = nval * 10; // soit *10 ms
        }             

        /// <summary>
        /// Integer division truncates: 257 ms shows "25", and reading that back gives 250 ms.
        /// </summary>
        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

			// Joker si heure pas valide, pas de jondre lors d'une saisie
			if(heure.EstValide())
				Valeur = ValeurFormatee = (heure.MilliSeconde / 10).ToString("D2"); // Format avec 0 si 1 chiffres
			else
                Valeur = ValeurFormatee = "__";
        }               
    }

    internal class ZoneSaisieMillieme_Sur_3 : ZoneSaisieDate
    {
        public ZoneSaisieMillieme_Sur_3(int nPosition)
            : base(nPosition)
        {   
        }
        
        /// <summary>
        /// Three characters wide, so the invalid placeholder is three underscores.
        /// </summary>
        public override int Taille
        {
            get { return 3; }
        }

        public override void vValeur2DateHeure(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;
            int nval = 0;
            string val = Valeur.Replace("_", " ");
            if(!int.TryParse(val, out nval))
            {
                heure.MilliSeconde = System.DateTime.Now.Millisecond;
                return;
            }
            // Taken directly as milliseconds, e.g. "45_" parses as 45 ms, not 450.
            heure.MilliSeconde = nval;
        }             

        /// <summary>
        /// D3 pads to three digits, e.g. 7 ms shows "007".
        /// </summary>
        public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
        {
            if(heure == null)
                return;

			// Joker si heure pas valide, pas de jondre lors d'une saisie
			if(heure.EstValide())
				Valeur = ValeurFormatee = heure.MilliSeconde.ToString("D3"); // Format avec 0 si 1 chiffres
			else
				Valeur = ValeurFormatee = "___";
        }               
    }
}
