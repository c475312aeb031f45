/*
 * Turns a date or time format string into an ordered list of fixed-width zones, each owning one
 * slice of the displayed text, and sends each typed character to the zone under the caret. The
 * constructor parses the format once, placing zones end to end. Typed characters go through
 * veCaractereValide, which edits one zone, moves the stored caret and selection, then redraws by
 * joining the zone texts. vToValeurInterne reads the field's internal value into a date and a
 * time, lets every zone write its part into them, and serialises the result.
 * vForceValeurInterne2ValeurAffichee goes the other way, filling the zones from the internal value
 * and showing their formatted text.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.UtilDateHeure;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
	/// <summary>
	/// Description résumée de MasqueSaisieDate.
	/// </summary>
	public class MasqueSaisieDateHeureBase : MasqueSaisieBase
	{
		/// <summary>
		/// Rebuilt from the field's internal value by _vUpdateDateHeureInterne before each
		/// conversion. Zones write their digits into these objects or read them back, and either
		/// one can be null.
		/// </summary>
		protected		WDDate				m_DateInterne;
		protected		WDHeure				m_HeureInterne;

		private			bool				m_bEstTypeDate;
		/// <summary>
		/// A mask is either a date mask or a time mask. This flag decides whether 'M' means month
		/// or minute, and whether vToValeurInterne emits the date part.
		/// </summary>
		private			bool				m_bEstTypeHeure { get { return !m_bEstTypeDate; } }
		private			string				m_sFormat = "";
		/// <summary>
		/// Set when the format contains an AM or AP token. It is copied onto every hour zone once
		/// the whole format has been parsed.
		/// </summary>
		private			bool				m_bAMPM = false;
        /// <summary>
        /// Caret and selection are kept here between keystrokes. Every redraw copies them to the
        /// field, so set them before calling a __Zones2… method.
        /// </summary>
        private			int					m_nPositionCaret;
        private			int					m_nTailleSelection;
		/// <summary>
		/// Zones are kept in format order, with contiguous positions starting at 0.
		/// __GetZoneByPosition relies on this ascending order.
		/// </summary>
		private			List<ZoneSaisieDate> m_ListeZoneSaisie = new List<ZoneSaisieDate>();

		public MasqueSaisieDateHeureBase(IUIControlPourMasque champ, string sFormat, bool bEstTypeDate)
			: base(champ)
		{
			m_bEstTypeDate = bEstTypeDate;
			m_sFormat = sFormat;
			// The zone list is fixed for the mask's lifetime. With a null format it stays empty,
			// so every typed character is refused because no zone is found.
			__AnalyseFormat();
		}


		public override void vToValeurAffichee()
		{
			__Zones2ValeurAffichee();
		}

		private void __Zones2ValeurAffichee()
		{
			// Joins the raw Valeur of each zone, so the displayed length is the sum of the zone
			// widths. For example, zones "__", "/", "__", "/", "____" give "__/__/____".
			StringBuilder sbValeur = new StringBuilder();
			foreach (ZoneSaisieDate zone in m_ListeZoneSaisie)
				sbValeur.Append(zone.Valeur);

			m_UIChamp.ValeurAffichée = sbValeur.ToString();
			m_UIChamp.PositionCaret = m_nPositionCaret;
			m_UIChamp.LongueurSelection = m_nTailleSelection;
		}

		private void __Zones2ValeurAfficheeFormatee()
		{
			// Same as __Zones2ValeurAffichee but uses ValeurFormatee. Month-name zones show their
			// name here, while their raw Valeur is "".
			StringBuilder sbValeur = new StringBuilder();
			foreach (ZoneSaisieDate zone in m_ListeZoneSaisie)
				sbValeur.Append(zone.ValeurFormatee);

			m_UIChamp.ValeurAffichée = sbValeur.ToString();
			m_UIChamp.PositionCaret = m_nPositionCaret;
			m_UIChamp.LongueurSelection = m_nTailleSelection;
		}

		public override void vToValeurInterne()
		{
			// Reloads the date and time first, so digits typed in a zone overwrite only that
			// zone's component. Every other component keeps what the field already held.
			_vUpdateDateHeureInterne();

			foreach (ZoneSaisieDate zone in m_ListeZoneSaisie)
				zone.vValeur2DateHeure(m_DateInterne, m_HeureInterne);

            string sDate = "";
            if (m_DateInterne != null)
            {
                sDate = WDConvertisseur.s_WDDateVersChaineBrute(m_DateInterne);
            }

            string sHeure = "";
            if (m_HeureInterne != null)
            {
                sHeure = WDConvertisseur.s_WDHeureVersChaineBrute(m_HeureInterne);
            }

            // The raw date string is followed by the raw time string. A time-only mask drops the
            // date string even when one was parsed.
            m_UIChamp.ValeurInterne = string.Format("{0}{1}", (m_bEstTypeHeure ? "" : sDate), sHeure);
        }


		public override void vOnChampEntree()
		{
			__Zones2ValeurAffichee();
			// Passing null selects the first editable zone. If there is none, the stored caret is
			// left as it was.
			__HighLightZone(null);
			m_UIChamp.PositionCaret		 = m_nPositionCaret;
			m_UIChamp.LongueurSelection  = m_nTailleSelection;
		}


		public override void vOnSupprimeCaractere(int nPosition, int nNombre)
		{
			// Only the zone that contains the deletion start is edited. Fixed-text zones ignore
			// vSetCaractere.
			ZoneSaisieDate zone = __GetZoneByPosition(nPosition);
			if (zone != null)
			{
				int nInutile = 0;
				for (int i = 0; i < nNombre; i++)
				{
					// The base vSetCaractere blanks the given offset and everything after it in
					// the zone. So deleting at offset 2 of "1984" leaves "19__", and later
					// iterations only repeat that blanking.
					zone.vSetCaractere('_', (nPosition + i) - zone.Position, out nInutile);
				}
                // selon la spec on revient a gauche lors d'une suppression
				m_nPositionCaret = nPosition;
				// The caret moves back to the deletion start with no selection. If no zone was
				// found, the caret fields stay unchanged.
				m_nTailleSelection = 0;
			}
			// The internal value is updated before the redraw so that the blanked digits fall back
			// to the defaults the zones use when their text does not parse.
			vToValeurInterne();
			__Zones2ValeurAffichee();
		}


		/// <summary>
		/// Left empty so that a change of internal value does not redraw the zones, which the base
		/// class would do. The display is refreshed through vForceValeurInterne2ValeurAffichee
		/// instead.
		/// </summary>
		public override void vOnChangeValeurInterne()
		{
		}

		protected virtual void _vUpdateDateHeureInterne()
		{
			// The `as` casts leave a part null when the parsed value lacks it. The zones and
			// vToValeurInterne check for null before using it.
			WDDateHeure dh = new WDDateHeure(m_UIChamp.ValeurInterne);
			m_DateInterne = dh.PartieDate as WDDate;
			m_HeureInterne = dh.PartieHeure as WDHeure;
		}

		public override ACTIONSAISIE veCaractereValide( char c, int nPosition )
		{
			ZoneSaisieDate zone = __GetZoneByPosition(nPosition);
			// A position before the first zone, or any position in an empty zone list, is refused
			// outright.
			if (zone == null)
				return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;

			if (zone.vbCaractereValide(c))
			{
				int nNextPosition = -1;
				// nNextPosition is the offset inside the zone where typing continues. A zone may
				// push it to Taille or beyond to mark itself complete, or return the same offset
				// to refuse the digit.
				zone.vSetCaractere(c, nPosition - zone.Position, out nNextPosition);
				// S'il n'y a pas de progression (par exemple lors de la saisie de '0', pour l'année ou le jour),
				// on restaure tout simplement la sélection
				if (nPosition - zone.Position == nNextPosition)
				{
					__Zones2ValeurAffichee();
					return ACTIONSAISIE.RestaureSelection;
				}
				// Si on a saisi un caractère supprimant toute la zone,
				// alors on saute à la zone suivante
				if (nNextPosition >= zone.Taille)
				{
					// For example, typing '5' at offset 0 of a two-digit day zone stores "05" and
					// returns 2. Since 2 is at least the width of 2, the next editable zone is
					// selected.
					__HighLightZoneSuivante (zone);
				}
				else
				{
					// Il faut restaurer la sélection de manière intelligente
					// Car si on a 6 chiffres à saisir successivement,
					// c'est bête de devoir resélectionner systématiquement des zones petites de 1 car.
					if (zone.Position + nNextPosition > nPosition)
					{
						// Moves the caret just after the typed digit and selects the rest of the
						// zone. For example, a year zone at 6 that receives '1' at position 6
						// gives caret 7 and selection 3, so the next digit replaces the remaining
						// blanks.
						m_nPositionCaret = zone.Position + nNextPosition;
						m_nTailleSelection = zone.Taille - nNextPosition;
					}
				}
				__Zones2ValeurAffichee();
				return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;
			}
			switch (c)
			{
				case ' ': case '/': case ':':
					// A separator jumps to the next editable zone without changing the current
					// one. None is returned so the caller applies no further change.
					__HighLightZoneSuivante(zone);
					m_UIChamp.PositionCaret      = m_nPositionCaret;
					m_UIChamp.LongueurSelection  = m_nTailleSelection;

					vToValeurAffichee();
					return ACTIONSAISIE.None;
				default:
					break;
			}
			// Any other character is refused, and the display is redrawn with the stored
			// selection.
			__Zones2ValeurAffichee();
			return ACTIONSAISIE.RestaureSelection;
		}

		public override void vForceValeurInterne2ValeurAffichee()
		{
			// Reloads the date and time, lets each zone take its text from them, then shows the
			// formatted text rather than the raw editing text.
			_vUpdateDateHeureInterne();

			foreach (ZoneSaisieDate zone in m_ListeZoneSaisie)
				zone.vDateHeure2Valeur(m_DateInterne, m_HeureInterne);

			__Zones2ValeurAfficheeFormatee();
		}

		private ZoneSaisieDate __GetZoneByPosition( int nPosition )
		{
			// Returns the last zone whose start is at or before the position. A position past the
			// end maps to the last zone, and a negative one gives null. For example, in
			// "JJ/MM/AAAA" with zones at 0, 2, 3, 5 and 6, position 4 falls in the month zone at
			// 3.
			if (m_ListeZoneSaisie.Count == 0)
				return null;
			ZoneSaisieDate zone = null;
			foreach (ZoneSaisieDate zoneTest in m_ListeZoneSaisie)
			{
				if (zoneTest.Position <= nPosition)
				{
					zone = zoneTest;
				}
				if (nPosition < zoneTest.Position)
				{
					break;
				}
			}
			return zone;
		}

		private void __HighLightZoneSuivante( ZoneSaisieDate zoneCourante )
		{
			// With no current zone, the caret goes to 0 with no selection.
			if (m_ListeZoneSaisie.Count == 0 || zoneCourante == null)
			{
				m_nPositionCaret = 0;
				m_nTailleSelection = 0;
				return;
			}
			foreach (ZoneSaisieDate zone in m_ListeZoneSaisie)
			{
				if (zone.Position > zoneCourante.Position && zone.EnSaisie)
				{
					__HighLightZone(zone);
					return;
				}
			}
			// No editable zone follows, so the caret goes to the end of the current zone with
			// nothing selected.
			m_nPositionCaret = zoneCourante.Position + zoneCourante.Taille;
			m_nTailleSelection = 0;
		}

		private void __HighLightZone( ZoneSaisieDate zone )
		{
			// A null zone means the first editable zone. If no zone is editable, the stored caret
			// and selection are left unchanged.
			if (zone == null && m_ListeZoneSaisie.Count > 0)
			{
				foreach (ZoneSaisieDate z in m_ListeZoneSaisie)
				{
					if (z.EnSaisie)
					{
						zone = z;
						break;
					}
				}
			}

			if (zone != null)
			{
				m_nPositionCaret = zone.Position;
				m_nTailleSelection = zone.Taille;
			}
		}

		private void __AnalyseFormat()
		{
			// Hour zones are collected so that the AM/PM flag, which may appear later in the
			// format, can be applied after the scan.
			List<ZoneSaisieHeureBase> ListeZonesHeures = new List<ZoneSaisieHeureBase>();
			if (m_sFormat == null)
				return;

			char[] chars = m_sFormat.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				char c = chars[i];
				switch (c)
				{
					case 'A':
						// Tokens are matched longest first at index i. The loop then skips the
						// token's remaining letters, since the for loop adds one more.
						if (m_sFormat.IndexOf("AAAA", i) == i)
						{
							__AjouteZone(new ZoneSaisieAnnee_Sur_4(i));
							i += 3;
							break;
						}
						if (m_sFormat.IndexOf("AA", i) == i)
						{
							__AjouteZone(new ZoneSaisieAnnee_Sur_2(i));
							i += 1;
							break;
						}
						// An 'A' that starts no year token but is followed by 'M' or 'P' becomes a
						// two-character AM/PM zone.
						if (m_sFormat.IndexOf("AM", i) == i || m_sFormat.IndexOf("AP", i) == i)
						{
							__AjouteZone(new ZoneSaisie_AMPM(i));
							m_bAMPM = true;
							i += 1;
							break;
						}
						// A lone 'A' becomes literal text.
						__AjouteZoneTexteFixe(i, c.ToString());
						break;
					// 'J' and 'D' produce the same zones.
					case 'J':
						if (m_sFormat.IndexOf("JJJJ", i) == i)
						{
							__AjouteZone(new ZoneSaisieJour_Long(i));
							i += 3;
							break;
						}
						if (m_sFormat.IndexOf("JJJ", i) == i)
						{
							__AjouteZone(new ZoneSaisieJour_Court(i));
							i += 2;
							break;
						}
						if (m_sFormat.IndexOf("JJ", i) == i)
						{
							__AjouteZone(new ZoneSaisieJour_Sur_2(i));
							i += 1;
							break;
						}
						__AjouteZone(new ZoneSaisieJour_Sur_1(i));
						break;
					case 'D':
						if (m_sFormat.IndexOf("DDDD", i) == i)
						{
							__AjouteZone(new ZoneSaisieJour_Long(i));
							i += 3;
							break;
						}
						if (m_sFormat.IndexOf("DDD", i) == i)
						{
							__AjouteZone(new ZoneSaisieJour_Court(i));
							i += 2;
							break;
						}
						if (m_sFormat.IndexOf("DD", i) == i)
						{
							__AjouteZone(new ZoneSaisieJour_Sur_2(i));
							i += 1;
							break;
						}
						__AjouteZone(new ZoneSaisieJour_Sur_1(i));
						break;
					// In a time mask, "MM" is read as minutes and a lone 'M' as literal text.
					// Lowercase "mm" means minutes in both kinds of mask.
					case 'M': // Ou m! (minutes)
						if (m_bEstTypeDate)
						{
							if (m_sFormat.IndexOf("MMMM", i) == i)
							{
								__AjouteZone(new ZoneSaisieMois_Long(i));
								i += 3;
								break;
							}
							if (m_sFormat.IndexOf("MMM", i) == i)
							{
								__AjouteZone(new ZoneSaisieMois_Court(i));
								i += 2;
								break;
							}
							if (m_sFormat.IndexOf("MM", i) == i)
							{
								__AjouteZone(new ZoneSaisieMois_Sur_2(i));
								i += 1;
								break;
							}
							__AjouteZone(new ZoneSaisieMois_Sur_1(i));
						}
						else
						{
							if (m_sFormat.IndexOf("MM", i) == i)
							{
								__AjouteZone(new ZoneSaisieMinute_Sur_2(i));
								i += 1;
								break;
							}
							__AjouteZoneTexteFixe(i, c.ToString());
						}
						break;
					case 'm':
						if (m_sFormat.IndexOf("mm", i) == i)
						{
							__AjouteZone(new ZoneSaisieMinute_Sur_2(i));
							i += 1;
							break;
						}
						__AjouteZoneTexteFixe(i, c.ToString());
						break;
					case 'Y':
						if (m_sFormat.IndexOf("YYYY", i) == i)
						{
							__AjouteZone(new ZoneSaisieAnnee_Sur_4(i));
							i += 3;
							break;
						}
						if (m_sFormat.IndexOf("YY", i) == i)
						{
							__AjouteZone(new ZoneSaisieAnnee_Sur_2(i));
							i += 1;
							break;
						}
						__AjouteZoneTexteFixe(i, c.ToString());
						break;
					case 'S': case 's':
						// The two letters must have the same case, so "Ss" is kept as literal
						// text.
						if (m_sFormat.IndexOf( c == 'S' ? "SS" : "ss", i) == i)
						{
							__AjouteZone(new ZoneSaisieSeconde_Sur_2(i));
							i += 1;
							break;
						}
						__AjouteZoneTexteFixe(i, c.ToString());
						break;
					case 'H':
						if (m_sFormat.IndexOf("HH", i) == i)
						{
							var zone = new ZoneSaisieHeure_Sur_2(i);
							__AjouteZone(zone);
							i += 1;
							ListeZonesHeures.Add(zone);
							break;
						}
						var zone1 = new ZoneSaisieHeure_Sur_1(i);
						// A lone 'H' still makes an hour zone.
						__AjouteZone(zone1);
						ListeZonesHeures.Add(zone1);
						break;
					case 'C': // Centieme
						// "CCC" becomes a three-digit zone and "CC" a two-digit one, while a lone
						// 'C' is literal text.
						if (m_sFormat.IndexOf("CCC", i) == i)
						{
							__AjouteZone(new ZoneSaisieMillieme_Sur_3(i));
							i += 2;
							break;
						}
						if (m_sFormat.IndexOf("CC", i) == i)
						{
							__AjouteZone(new ZoneSaisieCentieme_Sur_2(i));
							i += 1;
							break;
						}
						__AjouteZoneTexteFixe(i, c.ToString());
						break;
					default:
						// Consecutive literal characters are merged into one fixed-text zone by
						// __AjouteZoneTexteFixe.
						__AjouteZoneTexteFixe(i, c.ToString());
						break;
				}
			}
			foreach (var zone in ListeZonesHeures)
				zone.ModeAMPM = m_bAMPM;
		}

		/// <summary>
		/// Tail of the zone list. It gives the next zone's start and lets runs of literal text
		/// merge.
		/// </summary>
		ZoneSaisieDate m_LastAddedZone = null;

		private void __AjouteZone(ZoneSaisieDate zone)
		{
			int nNext = 0;
			if (m_LastAddedZone != null)
			{
				// The position passed to each zone's constructor is overwritten here with the end
				// of the previous zone, so positions are in display characters, not format
				// characters. Taille is read at this moment, and a month-name zone reports 0 then.
				nNext = m_LastAddedZone.Position + m_LastAddedZone.Taille;
			}
			zone.Position = nNext;
			m_ListeZoneSaisie.Add(zone);
			m_LastAddedZone = zone;
		}

		/// <summary>
		/// Pour concaténer les zones de textes fixes
		/// </summary>
		/// <param name="nPosition">position dans le masque</param>
		/// <param name="sTexte">Chaine de caractère à ajouter à la zone de texte</param>
		private void __AjouteZoneTexteFixe(int nPosition, string sTexte)
		{
			if (m_LastAddedZone != null  && m_LastAddedZone is ZoneSaisieTexte_Fixe)
			{
				// The merged text is stored in the last zone, so no later zone position needs to
				// shift.
				m_LastAddedZone.Valeur = "" + m_LastAddedZone.Valeur + sTexte;
				return;
			}
			__AjouteZone(new ZoneSaisieTexte_Fixe(nPosition, sTexte));
		}
	}

	#region Zone Saisie Date et lien avec les valeurs

	/// <summary>
	/// One slice of the displayed text, starting at Position and Taille characters wide. It holds
	/// the raw editing text and the formatted text, and converts between them and the date or time
	/// components.
	/// </summary>
	abstract class ZoneSaisieDate
	{
		public int		Position { get; set; }
		public virtual String	Valeur
		{
			// The getter passes the stored text through UtilChaine.CompleterChaine with Taille and
			// '_'. The setter stores the text as given.
			get { return UtilChaine.CompleterChaine(m_sValeur, this.Taille, '_'); }
			// Affectation de la valeur de la zone - sans completion
			// la completion est à tout moment de convenance pour la classe dérivée
			set { m_sValeur = value; }
		}

        public String ValeurFormatee { get; protected set; }

		public abstract int		Taille { get; }
		public virtual bool		EnSaisie { get { return true; } }

		private String	m_sValeur = "";

		protected ZoneSaisieDate(int nPosition)
		{
			Position = nPosition;
		}

		public virtual void vSetCaractere( char c, int nPositionDansZone, out int nOutNextPositionDansZone )
		{
			// Keeps the characters before the offset, writes c, and blanks the rest. For example,
			// "1234" with '9' at offset 1 becomes "19__" and returns 2.
			StringBuilder sbValeur = new StringBuilder();

			char[] chars = this.Valeur.ToCharArray();

			for (int i = 0; i < chars.Length; ++i)
			{
				if (i < nPositionDansZone)
				{
					sbValeur.Append(chars[i]);
				}
				else if (i == nPositionDansZone)
				{
					sbValeur.Append(c);
				}
				else
				{
					sbValeur.Append('_');
				}
			}
			m_sValeur = sbValeur.ToString();
			nOutNextPositionDansZone = (nPositionDansZone + 1);
		}

		public virtual void vValeur2DateHeure(WDDate date, WDHeure heure)
		{ }

		public virtual void vDateHeure2Valeur(WDDate date, WDHeure heure)
		{ }

		public virtual bool vbCaractereValide( char c )
		{
			// Only the digits 0 to 9 are typed into an editable zone. Separators are handled by
			// the mask.
			return ('0' <= c && c <= '9');
		}

	}

	// Zones non modifiables
	abstract class ZoneSaisieDate_SansSaisie : ZoneSaisieDate
	{
		/// <summary>
		/// Zones that are never typed into. Their width follows the length of the last text
		/// assigned.
		/// </summary>
		public override bool	EnSaisie { get { return false; } }
		public ZoneSaisieDate_SansSaisie(int nPosition) : base(nPosition)
		{ }

		public override int		Taille
		{
			get { return m_nTaille; }
		}
		public override string	Valeur
		{
			get { return base.Valeur; }
			set
			{
				base.Valeur = value;
				m_nTaille = value.Length;
			}
		}

		public override void vSetCaractere( char c, int nPositionDansZone, out int nOutNextPositionDansZone )
		{
			// Reports an offset past its end and leaves the text unchanged. The mask never sends
			// typed characters here, because vbCaractereValide refuses them all.
			nOutNextPositionDansZone = (this.Valeur.Length + 1);
		}

		public override bool vbCaractereValide( char c )
		{
			return false;
		}

		private int m_nTaille = 0;
	}

	/// <summary>
	/// Zone de l'année sur 4 car.
	/// </summary>
	class ZoneSaisieAnnee_Sur_4 : ZoneSaisieDate
	{
		public ZoneSaisieAnnee_Sur_4(int nPosition)
			: base(nPosition)
		{ }
		public override int Taille
		{
			get { return 4; }
		}

		public override void vSetCaractere( char c, int nPositionDansZone, out int nOutNextPositionDansZone )
		{
			// A first digit of '0' fills "200_", and '3' to '9' fill "19x_", so '8' gives "198_".
			// Both jump to the last digit at offset 3, while '1' and '2' are typed normally. The
			// check c != '_' lets deletion go through the base method.
			if (nPositionDansZone == 0)
			{
				if (c == '0' || ('3' <= c && c != '_'))
				{
					StringBuilder sbValeur = new StringBuilder();
					if (c == '0')
						this.Valeur = "200_";
					else
						this.Valeur = string.Format("19{0}_", c.ToString());

					nOutNextPositionDansZone = 3;
					return;
				}
			}
			base.vSetCaractere(c, nPositionDansZone, out nOutNextPositionDansZone);
		}

		public override void vValeur2DateHeure(WDDate date, WDHeure heure)
		{
			if (date == null)
				return;
			int nValeur = 0;
			// Blanks count as 0, so "19__" reads as 1900. If the text does not parse, the current
			// year is used.
			string sValeur = this.Valeur.Replace("_", "0");
			if (!int.TryParse(sValeur, out nValeur))
			{
				date.Annee = DateTime.Now.Year;
				return;
			}
			// A small value gets 2000 added when the sum is still before the current year. For
			// example, "0015" is read as 15 and becomes 2015 once the current year is later.
			if (2000 + nValeur < DateTime.Now.Year)
			{
				date.Annee = 2000 + nValeur;
				return;
			}
			date.Annee = nValeur;
		}

		public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
		{
			if (date == null)
				return;

			// An invalid date shows placeholder underscores.
			if( date.EstValide())
				Valeur = ValeurFormatee = date.Annee.ToString();
			else
				Valeur = ValeurFormatee = "____";
		}
	}

	/// <summary>
	/// Zone de l'année sur 2 car.
	/// </summary>
	class ZoneSaisieAnnee_Sur_2 : ZoneSaisieDate
	{
		public ZoneSaisieAnnee_Sur_2(int nPosition)
			: base(nPosition)
		{ }
		public override int Taille
		{
			get { return 2; }
		}

		public override void vValeur2DateHeure(WDDate date, WDHeure heure)
		{
			if (date == null)
				return;

			int nValeur = 0;
			// Blanks become spaces, so "__" fails to parse and gives the current year. "5_"
			// becomes "5 ", which int.TryParse accepts as 5 because trailing white space is
			// allowed by default.
			string sValeur = this.Valeur.Replace("_", " ");
			if (!int.TryParse(sValeur, out nValeur))
			{
				date.Annee = DateTime.Now.Year;
				return;
			}
			// Two-digit pivot: 2000+n when that is before the current year, otherwise 1900+n. For
			// example, "45" gives 1945 while 2045 is still ahead.
			if (2000 + nValeur < DateTime.Now.Year)
			{
				date.Annee = 2000 + nValeur;
				return;
			}
			date.Annee = 1900 + nValeur;
		}

		public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
		{
			if (date == null)
				return;

			if ( date.EstValide())
				Valeur = ValeurFormatee = date.Annee.ToString().Substring(2, 2);
			else
				Valeur = ValeurFormatee = "__";
		}
	}

	class ZoneSaisieMois_Sur_2 : ZoneSaisieDate
	{
		public ZoneSaisieMois_Sur_2(int nPosition)
			: base(nPosition)
		{ }
		public override int Taille
		{
			get { return 2; }
		}
		public override void vSetCaractere( char c, int nPositionDansZone, out int nOutNextPositionDansZone )
		{
			// A first digit of 2 to 9 fills "0x" and marks the zone complete, so '7' gives "07". A
			// first digit of 0 or 1 waits for a second digit.
			if (nPositionDansZone == 0 && '2' <= c && c != '_')
			{
				StringBuilder sbValeur = new StringBuilder();
				this.Valeur = string.Format("0{0}", c.ToString());
				nOutNextPositionDansZone = 2;
				return;
			}
			// After a leading 1, a second digit of 3 or more is refused so months stop at 12, and the
			// caret stays put.
			if (nPositionDansZone == 1 && this.Valeur[0] == '1' && c != '_' && c >= '3')
			{
				// Returning the same offset makes veCaractereValide restore the selection without
				// moving on.
				nOutNextPositionDansZone = 1;
				return;
			}
			base.vSetCaractere(c, nPositionDansZone, out nOutNextPositionDansZone);
		}

		public override void vValeur2DateHeure( WDDate date, WDHeure heure )
		{
			if (date == null)
				return;

			int nValeur = 0;
			// Blanks become spaces before parsing, so "1_" reads as month 1. An empty zone gives
			// the current month.
			string sValeur = this.Valeur.Replace("_", " ");
			if (!int.TryParse(sValeur, out nValeur))
			{
				date.Mois = DateTime.Now.Month;
				return;
			}
			date.Mois = nValeur;
		}

		public override void vDateHeure2Valeur( WDDate date, WDHeure heure )
		{
			if (date == null)
				return;

			if ( date.EstValide() )
                Valeur = ValeurFormatee = date.Mois.ToString("D2");
			else
				Valeur = ValeurFormatee = "__";
		}
	}

	class ZoneSaisieMois_Sur_1 : ZoneSaisieDate
	{
		public ZoneSaisieMois_Sur_1(int nPosition)
			: base(nPosition)
		{ }
		public override int Taille
		{
			// Edited over two characters like the two-digit month, but with no completion on the
			// first digit. Only the formatted text drops the leading zero.
			get { return 2; }
		}

		public override void vValeur2DateHeure( WDDate date, WDHeure heure )
		{
			if (date == null)
				return;
			
			int nValeur = 0;
			string sValeur = this.Valeur.Replace("_", " ");
			if (!int.TryParse(sValeur, out nValeur))
			{
				date.Mois = DateTime.Now.Month;
				return;
			}
			date.Mois = nValeur;
		}

		public override void vDateHeure2Valeur( WDDate date, WDHeure heure )
		{
			if (date == null)
				return;
			if ( date.EstValide() )
			{
                // For example, month 3 is formatted as "3" but kept as "03" for editing.
                ValeurFormatee = date.Mois.ToString();
                Valeur = date.Mois.ToString("D2");
			}
			else
				Valeur = ValeurFormatee = "__";
		}
	}

	class ZoneSaisieMois_Long : ZoneSaisieDate_SansSaisie
	{
		/// <summary>
		/// Display-only zone. After forcing, its raw text is "", so it takes no room in the editing
		/// display and its formatted text holds the month from UtilDateHeure.
		/// </summary>
		public ZoneSaisieMois_Long(int nPosition)
			: base(nPosition)
		{ }
		public override void vDateHeure2Valeur( WDDate date, WDHeure heure )
		{
			if (date == null)
				return;

			if ( date.EstValide() )
				ValeurFormatee = UtilDateHeure.s_MoisEnLettre(date.Mois);
			else
				ValeurFormatee = "";
			Valeur = "";
		}
	}

	class ZoneSaisieMois_Court : ZoneSaisieDate_SansSaisie
	{
		/// <summary>
		/// Same as the long form, but with the UtilDateHeure short month text.
		/// </summary>
		public ZoneSaisieMois_Court(int nPosition)
			: base(nPosition)
		{ }
		public override void vDateHeure2Valeur( WDDate date, WDHeure heure )
		{
			if (date == null)
				return;

			if ( date.EstValide() )
				ValeurFormatee = UtilDateHeure.s_MoisEnLettreSur3(date.Mois, false);
			else
				ValeurFormatee = "";
			Valeur = "";
		}
	}

	class ZoneSaisieJour_Sur_2 : ZoneSaisieDate
	{
		public ZoneSaisieJour_Sur_2(int nPosition)
			: base(nPosition)
		{ }
		public override int Taille
		{
			get { return 2; }
		}

		public override void vSetCaractere(char c, int nPositionDansZone, out int nOutNextPositionDansZone)
		{
			// A first digit of 4 to 9 fills "0x" and completes the zone, so '4' gives "04".
			if (nPositionDansZone == 0
				&& '4' <= c && c != '_')
			{
				StringBuilder sbValeur = new StringBuilder();
				this.Valeur = string.Format("0{0}", c.ToString());
				nOutNextPositionDansZone = 2;
				return;
			}
			// After a leading '3', a second digit of 2 or more is refused and the caret stays put.
			// Days stop at 31 whatever the month.
			if (nPositionDansZone == 1 && this.Valeur[0] == '3'
				&& '2' <= c && c != '_')
			{
				nOutNextPositionDansZone = nPositionDansZone;
				return;
			}
			base.vSetCaractere(c, nPositionDansZone, out nOutNextPositionDansZone);
		}

		public override void vValeur2DateHeure(WDDate date, WDHeure heure)
		{
			if (date == null)
				return;

			int nValeur = 0;
			// Blanks become spaces, so "__" gives the current day and "3_" gives day 3.
			string sValeur = this.Valeur.Replace("_", " ");
			if (!int.TryParse(sValeur, out nValeur))
			{
				date.Jour = DateTime.Now.Day;
				return;
			}
			date.Jour = nValeur;
		}

		public override void vDateHeure2Valeur(WDDate date, WDHeure heure)
		{
			if (date == null)
				return;
			
			if (date.EstValide())
				Valeur = ValeurFormatee = date.Jour.ToString("D2");
			else
				Valeur = ValeurFormatee = "__";
		}
	}
	#endregion
}
