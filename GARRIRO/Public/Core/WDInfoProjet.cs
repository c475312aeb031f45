/*
 * Holds project and executable details and display masks as a global, static context. The static
 * constructor registers the type with ContexteManager, and GEN_Instance then fetches it from the
 * current manager. Each mask that is null or empty is built lazily from the current culture and
 * cached. Setting a mask to null or empty makes the next read rebuild it. Once built, a mask does
 * not follow later culture changes.
 */
namespace GARRIRO.Public.Core
{
	using GARRIRO;
	using GARRIRO.Interne.Core;
	using GARRIRO.Interne.Core.Contexte;
	using System;
	using System.Globalization;
	using System.Text;
	
	public class WDInfoProjet : IWDContexte
	{		
		public override TypeContexte Type { get { return TypeContexte.CTX_INFOPROJET; } }
		
		public override bool Global { get { return true;} }
		
		public override bool Statique { get { return true;} }
		
		/// <summary>
		/// Accessing GEN_Instance triggers this constructor first, so the type is registered before
		/// the lookup runs.
		/// </summary>
		static WDInfoProjet()
		{
			ContexteManager.s_DeclareContexte( TypeContexte.CTX_INFOPROJET, typeof( WDInfoProjet ) );
		}
		
		public static WDInfoProjet GEN_Instance
		{
			get
			{
				// The as cast yields null if the registered context is not a WDInfoProjet.
				return ContexteManager.Current .GetContexte( TypeContexte.CTX_INFOPROJET ) as WDInfoProjet;
			}
		}
		
		
		public String GEN_MoisAnnee { get; set; }
		
		public String GEN_JourSemaine { get; set; }
		
		public String GEN_NomProjet { get; set; }
		
		public String GEN_NomConfiguration { get; set; }
		
		public String GEN_NomPremiereFenetre { get; set; }
		
		public String GEN_NomAssembly { get; set; }
		
		String m_sMasqueNumerique;
		public String GEN_MasqueNumerique
		{
			get
			{
				if ( String.IsNullOrEmpty(m_sMasqueNumerique) == true )
				{
					double[] aPrecision = {-9.99999999999999e12}; // make sure a sample is always negative
					// For example, with "-" and "." this formats as "-9999999999999.99".
					String sLocaleSample = aPrecision[0].ToString( NumberFormatInfo.CurrentInfo);
					
					// The negative sign becomes "+", so the example gives "+9999999999999.99".
					m_sMasqueNumerique = sLocaleSample.Replace( NumberFormatInfo.CurrentInfo.NegativeSign, "+" );	
				}
				return m_sMasqueNumerique;
			}
			set
			{
				m_sMasqueNumerique = value;
			}
		}
		
		String m_sMasqueDate;
		public String GEN_MasqueDate
		{
			get
			{
				if ( String.IsNullOrEmpty(m_sMasqueDate) == true )
				{
					String sLocaleSample = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
					// Day and year letters become J and A in either case, so "M/d/yyyy" gives
					// "M/J/AAAA".
					sLocaleSample = sLocaleSample.Replace( "d", "J" );
					sLocaleSample = sLocaleSample.Replace( "D", "J" );
					sLocaleSample = sLocaleSample.Replace( "y", "A" );
					sLocaleSample = sLocaleSample.Replace( "Y", "A" );
						
					m_sMasqueDate = sLocaleSample;
				}
				return m_sMasqueDate;
			}
			set
			{
				m_sMasqueDate = value;
			}
		}
		
		String m_sMasqueHeure;
		public String GEN_MasqueHeure
		{
			get
			{
				if ( String.IsNullOrEmpty(m_sMasqueHeure) == true )
				{
					String sLocaleSample = DateTimeFormatInfo.CurrentInfo.LongTimePattern;
					// Only the AM/PM designator is rewritten, so "h:mm:ss tt" gives "h:mm:ss AM".
					sLocaleSample = sLocaleSample.Replace( "tt", "AM" );
						
					m_sMasqueHeure = sLocaleSample;
				}
				return m_sMasqueHeure;
			}
			set
			{
				m_sMasqueHeure = value;
			}
		}
		
		static String __sGetPatternDevise( )
		{		
			StringBuilder s = new StringBuilder();
			// With "," as the group separator and two decimals after ".", this builds
			// "+999,999,999,999.99".
			s.AppendFormat( "+999{0}999{0}999{0}999", NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator );

			// With zero currency decimals, neither the decimal separator nor any 9s are added.
			if( NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits > 0 )
			{
				s.Append( NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator );
				for( int iCurrencyDecimalDigit = 0; iCurrencyDecimalDigit < NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits; iCurrencyDecimalDigit++ )
				{
					s.Append( "9" );
				}
			}
			
			return s.ToString();
		}
		
		String m_sMasqueMonetaire;
		public String GEN_MasqueMonetaire
		{
			get
			{
				if ( String.IsNullOrEmpty(m_sMasqueMonetaire) == true )
				{
					m_sMasqueMonetaire = __sGetPatternDevise( );
				}
				return m_sMasqueMonetaire;
			}
			set
			{
				m_sMasqueMonetaire = value;
			}
		}
		
		String m_sMasqueMonetaireDevise;
		public String GEN_MasqueMonetaireDevise
		{
			get
			{
				if ( String.IsNullOrEmpty(m_sMasqueMonetaireDevise) == true )
				{
					String sLocaleSample = __sGetPatternDevise( );
					
					// A "$" symbol goes in front of the digits; any other symbol is added after
					// them.
					if ( NumberFormatInfo.CurrentInfo.CurrencySymbol == "$" )
						m_sMasqueMonetaireDevise = NumberFormatInfo.CurrentInfo.CurrencySymbol + sLocaleSample;
					else
						m_sMasqueMonetaireDevise = sLocaleSample + NumberFormatInfo.CurrentInfo.CurrencySymbol;
				}
				return m_sMasqueMonetaireDevise;
			}
			set
			{
				m_sMasqueMonetaireDevise = value;
			}
		}
		
		public String GEN_MasqueFichier { get; set; }
		
		public String GEN_NomExe { get; set; }
		
		public String GEN_DescriptionExe { get; set; }
		
		public String GEN_VersionExe { get; set; }
	}

}
