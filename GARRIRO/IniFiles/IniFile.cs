#region Using Directives

using System ;
using System.Collections.Generic ;
using System.IO ;
using System.Text;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util.DiskFile;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;

#endregion

namespace GARRIRO.IniFiles
{
    /// <summary>
    /// Classe représentant un fichier de paramètres de type INI
    /// </summary>
	public class IniFile
    {
        #region Champs privés

        /// <summary>
        /// Dictionnaire listant les sections contenues dans le fichier
        /// </summary>
        internal Dictionary<string, IniSection> sections ;

		#endregion

        #region Constructeur

        public IniFile()
		{
            sections = new Dictionary<string, IniSection> () ;
		}

		#endregion
		
        #region Méthodes d'accès aux fichiers INI

        /// <summary>
        /// Méthode de lecture d'un fichier INI
        /// </summary>
        /// <param name="sNomSection">Si null ou String.Empty -> toutes les sections. Dans ce cas, ne pas préciser le mot clé</param>
        /// <param name="sNomMotCle">Si vide -> toutes les clés de la section</param>
        /// <param name="sNonTrouve">Valeur si la clé n'est pas trouvée</param>
        /// <param name="sNomFichier">Nom du fichier INI</param>
        /// <returns></returns>
        public static string ReadValue( string sNomSection , string sNomMotCle , string sNonTrouve , string sNomFichier )
		{
            // A null key returns the fallback, but an empty key lists keys or sections. So null
            // and "" are not interchangeable here.
            if ( sNomFichier == null || sNomMotCle == null )
            {
                return sNonTrouve ;
            }
            IniFile oINI = new IniFile() ;
            using ( DiskFile oDiskFile = new DiskFile() )
            {
			    try
			    {
                    oDiskFile.Ouvre( sNomFichier , DiskFile.eModeAcces.READ , DiskFile.eModePartage.DENYWRITE , DiskFile.eModeOuverture.OPEN ) ;
                    // Load logs and swallows its own errors, so an unreadable file yields an empty
                    // INI rather than the fallback.
                    oINI.Load( oDiskFile ) ;
			    }
			    catch ( GARRIRO.Public.Core.WDException )
			    {
                    return sNonTrouve ;
                }
            }
            
            // With no section and no key, the result is the list of section names, one per line,
            // each ending in CRLF.
            if ( string.IsNullOrEmpty( sNomSection ) && string.IsNullOrEmpty( sNomMotCle ) )
            {
                return oINI.ToText() ;
            }
            else if ( string.IsNullOrEmpty( sNomMotCle ) )
            {
                // On veut toute une section
                if ( ! oINI.HasSection( sNomSection ) )
                {
                    return sNonTrouve ;
                }
                else
                {
                    // Returns the section's key names, not the values, e.g. "a\r\nb\r\n".
                    return oINI.GetSection( sNomSection ).ToText() ;
                }
            }
            else
            {
                if ( ! oINI.HasSection( sNomSection ) )
                {
                    return sNonTrouve ;
                }
                if ( ! oINI.HasKey( sNomSection , sNomMotCle ) )
                {
                    return sNonTrouve ;
                }
                else
                {
                    return oINI.GetValue( sNomSection , sNomMotCle ) ;
                }
            }
		}

        /// <summary>
        /// Méthode d'écriture dans un fichier INI
        /// </summary>
        /// <param name="sNomSection">Si null ou String.Empty -> échec</param>
        /// <param name="NomMotCle">Si null ou String.Empty -> supprimer la section</param>
        /// <param name="Valeur">Si null ou String.Empty -> supprimer la clé</param>
        /// <param name="sNomFichier">Nom du fichier INI</param>
        /// <returns></returns>
        public static bool WriteValue( string sNomSection , GARRIRO.Public.Core.Types.WDObjet NomMotCle , GARRIRO.Public.Core.Types.WDObjet Valeur , string sNomFichier, Encoding eEncoding )
        {
            bool bOk = true ;
            // An empty section name fails before the file is touched.
            if ( string.IsNullOrEmpty( sNomSection ) )
            {
                return false ;
            }
            IniFile oINI = new IniFile() ;
            using ( DiskFile oDiskFile = new DiskFile() )
            {
                try
                {
                    // The file is opened READWRITE because it is loaded and then rewritten
                    // through the same storage object; it is created if it does not exist yet.
                    oDiskFile.Ouvre( sNomFichier , DiskFile.eModeAcces.READWRITE , DiskFile.eModePartage.DENYREAD , DiskFile.eModeOuverture.OPENCREATE ) ;
                    // The file must be loaded first, since Save rewrites every section in memory;
                    // skipping the load would erase all other settings.
                    oINI.Load( oDiskFile ) ;   // Au préalable il faut lire le fichier
                    string sNomMotCle = "" ;
                    if ( NomMotCle != null )
                    {
                        sNomMotCle = NomMotCle.GetString() ;
                    }
                    string sValeur = "" ;
                    if ( Valeur != null )
                    {
                        sValeur = Valeur.GetString() ;
                    }

                    // An empty key deletes the whole section. An empty value deletes just the key.
                    // Neither result is checked, so deleting something absent still saves and
                    // returns true.
                    if ( string.IsNullOrEmpty( sNomMotCle ) )
                    {
                        oINI.RemoveSection( sNomSection ) ;
                    }
                    else if ( string.IsNullOrEmpty( sValeur ) )
                    {
                        oINI.RemoveKey( sNomSection , sNomMotCle ) ;
                    }
                    else
                    {
                        // The section is created only when missing. AddSection fails only if the
                        // name already exists after normalization, which HasSection has just ruled
                        // out.
                        if ( ! oINI.HasSection( sNomSection ) && ! oINI.AddSection( sNomSection ) )
                        {
                            return false ;
                        }
                        bOk = oINI.SetValue( sNomSection , sNomMotCle , sValeur ) ;
                    }
				
				    if ( bOk )
                    {
                        oINI.Save( oDiskFile , eEncoding ) ;
                    }
                    return bOk ;
                }
                catch ( GARRIRO.Public.Core.WDException e )
                {
                    Erreur.NotifieNonFatal( e ) ;
                    return false ;
                }
			    finally
			    {
				    if ( oDiskFile != null )
				    {
					    // Runs after Save, so the storage is released only once the rewrite has
					    // finished.
					    oDiskFile.Ferme() ;
				    }
			    }
            }
		}
		#endregion

		#region Méthodes liées aux sections

		// Cette méthode récupère la valeur associée à une clé dans une section donnée
		public string GetValue( string sNomSection , string sNomMotCle )
		{
			// Tester si la section existe
			if ( HasSection( sNomSection ) )
			{
				IniSection oTemp = GetSection( sNomSection ) ;
				
				if ( oTemp.HasKey( sNomMotCle ) )
				{
					return oTemp.GetValue( sNomMotCle ) ;
				}
			}
			
			return null ;
		}

		// Cette méthode ajoute ou change une clé dans une section donnée
		public bool SetValue( string sNomSection , string sNomMotCle , string sValeur )
		{
			if ( this.HasSection( sNomSection ) )
			{
				IniSection oTemp = GetSection( sNomSection ) ;
				
				oTemp.SetValue( sNomMotCle , sValeur ) ;
				return true ;
			}
			else
			{
				return false ;
			}
		}
		
		// Cette méthode supprime une clé dans une section donnée
		public bool RemoveKey( string sNomSection , string sNomMotCle )
		{
			if ( ! this.HasSection( sNomSection ) )
			{
				return false ;
			}
			
			IniSection oSection = GetSection( sNomSection ) ;
			return oSection.RemoveKey( sNomMotCle ) ;
		}

		// Cette méthode vérifie l'existence d'une clé dans une section donnée
		public bool HasKey( string sNomSection , string sNomMotCle )
		{
			if ( ! this.HasSection( sNomSection ) )
			{
				return false ;
			}
			
			IniSection oSection = GetSection( sNomSection ) ;
			return oSection.HasKey( sNomMotCle ) ;
		}

		// Cette méthode supprime une section
		public bool RemoveSection( string sNomSection )
		{
            // Section names are matched case-insensitively and without surrounding spaces, e.g. "
            // Main " and "main" are the same section.
            string sNomSectionCle = NormalizeKey( sNomSection ) ;
            if ( ! this.HasSection( sNomSectionCle ) )
			{
				return false ;
			}
            
			return sections.Remove( sNomSectionCle ) ;
		}

        // Cette méthode vérifie l'existence d'une section
        public bool HasSection( string sNomSection )
        {
            return sections.ContainsKey( NormalizeKey( sNomSection ) ) ;
        }

        // Cette méthode ajoute une section
        public bool AddSection( string sNomSection )
        {
            string scle = NormalizeKey( sNomSection ) ;
            if ( ! this.HasSection( scle ) )
            {
                // The key is normalized, but the section keeps its original spelling for output. A
                // name containing '[' or ']', or only blanks, is stored with an empty name.
                sections.Add( scle , new IniSection( sNomSection ) ) ;
                return true ;
            }
            return false ;
        }

        // Donne la liste des noms de toutes les sections
        public string ToText()
        {
            StringBuilder oStringBuilder = new StringBuilder() ;
            foreach( IniSection oSection in sections.Values )
            {
                // Dictionary value order follows insertion while nothing has been removed, so this
                // usually reflects file order.
                oStringBuilder.Append( oSection.Name ).Append( "\r\n" ) ;
            }
            return oStringBuilder.ToString() ;
        }

        public void Save( DiskFile oDiskFile , Encoding eEncoding )
		{
            StreamWriter oWriter = null ;
			
			try
			{
                // Sauvegarder le fichier de configuration, section par section
                oDiskFile.SetTaille( 0L ) ;
                // The writer is never disposed, so the underlying stream stays open for the caller
                // to close.
                oWriter = new StreamWriter( oDiskFile.FileStream , eEncoding ) ;
                foreach ( IniSection oSection in sections.Values )
				{
					// Sauvegarder le nom de la section
					oWriter.WriteLine( oSection.ToHeader() ) ;
					// Sauvegarder les valeurs de la section
					oSection.WriteEntries( oWriter ) ;
				}
                oWriter.Flush() ;
			}
			catch ( System.Exception e )
			{
                // Errors are logged and not rethrown, so WriteValue still returns true after a
                // failed save.
                Erreur.NotifieNonFatalAvecErreurSysteme( ErreurDiskFile.XFILE_WRITE , e , oDiskFile.NomFichier ) ;
			}
				
			finally
			{
                oWriter = null;
			}
		}
        
        public void Load( DiskFile oDiskFile )
        {
            String sFichierLigne = null ;
            
            // Initialiser le flux de sortie et le délimiteur pour la section en cours
            StreamReader oReader = null ;

			try
			{
                // A byte order mark selects the encoding. Without one, the reader's default of
                // UTF-8 applies.
                oReader = new StreamReader ( oDiskFile.FileStream , true ) ; // Détecte automatiquement l'encodage grâce à la BOM
            
                IniSection oSectionEnCours = null;

				while ( ! oReader.EndOfStream )
				{
					sFichierLigne = oReader.ReadLine().Trim() ;
					
					// Si l'on n a pas detecté de changement de section, on essaye d'inserer cette ligne dans la section en cours
					if ( oSectionEnCours != null && ! oSectionEnCours.ParseLine( sFichierLigne ) )
					{
						oSectionEnCours = null;
					}

					if ( oSectionEnCours == null )
					{
						// Recherche de debut de première section
						if ( !sFichierLigne.Equals( "" ) && sFichierLigne[ 0 ] == IniSection.SectionStart)
						{
							// On vérifie que la section contient bien le caractère de fin 
							int iFin = sFichierLigne.IndexOf( IniSection.SectionEnd ) ;
							if ( iFin >= 0 )
							{
								// Récupérer le nom de la section et le stocker dans la structure de données
								string nomSection = sFichierLigne.Substring( 1 , iFin - 1 ) ;

								// A repeated header merges into the existing section, and later
								// keys overwrite earlier ones.
								AddSection( nomSection );
								
								// GetSection returns null when the name is invalid, e.g. "[]", so
								// the following lines are skipped.
								oSectionEnCours = GetSection( nomSection );
							}
						}
					}
				}
			}
			catch (System.Exception e)
			{
                Erreur.NotifieNonFatalAvecErreurSysteme( ErreurDiskFile.XFILE_READ , e , oDiskFile.NomFichier ) ;
			}
			finally
			{
				oReader = null ;
			}	
		}
				
		// Permet de récuperer une section du fichier de configuration à partir d'un nom
		private IniSection GetSection( string sNomSection)
		{
            IniSection oTemp ;
            if( sections.TryGetValue( NormalizeKey( sNomSection ) , out oTemp ) )
            {
                return oTemp ;
            }
			return null ;
		}
        private static string NormalizeKey( string sNomSection )
        {
            // ToLower is culture-sensitive, so lookups may vary with the current culture. A null
            // name throws here.
            return sNomSection.ToLower().Trim() ;
        }
		#endregion

        #region Classes supplémentaires

        /// <summary>
        /// Classe représentant une section du fichier INI
        /// Contient une liste de couples clé / valeur
        /// </summary>
        public class IniSection
        {
            #region Champs privés

            internal string sectionName ;
            private Dictionary<string, IniEntry> entries ;

            #endregion

            #region Constantes privées

            internal static readonly char KeyValueSeparator = '=' ;
            internal static readonly char CommentChar = ';' ;
            internal static readonly char SectionStart = '[' ;
            internal static readonly char SectionEnd = ']' ;
            internal static readonly char[] SectionDelimiters = new char[] { IniSection.SectionStart , IniSection.SectionEnd } ;

            #endregion

            #region Constructeurs

            public IniSection( string sNom )
            {
                if( ! IniSection.IsValidName( sNom ) )
                {
                    // Invalid names become "", which ToHeader writes as "[]".
                    sNom = "" ;
                }
                sectionName = sNom ;
                entries = new Dictionary<string, IniEntry>() ;
            }

            #endregion

            #region Propriétés publiques en lecture seule

            public string Name
            {
                get
                {
                    return sectionName ;
                }
            }

            #endregion

            #region Méthodes publiques

            public string ToText()
            {
                StringBuilder oStringBuilder = new StringBuilder();
				
                foreach( IniEntry oValeur in entries.Values )
                {
                    // Lists the keys in their original casing rather than the normalized
                    // dictionary keys.
                    oStringBuilder.Append( oValeur.Key.Trim() ).Append( "\r\n" ) ;
                }
                return oStringBuilder.ToString() ;
            }

            public bool HasKey( string sCle )
            {
                return entries.ContainsKey( IniFile.NormalizeKey( sCle ) );
            }

            public string ToHeader()
            {
                return IniSection.SectionStart + sectionName.Trim() + IniSection.SectionEnd ;
            }

            public string GetValue( string sCle )
            {
                string sCle2 = IniFile.NormalizeKey( sCle );
                if( this.HasKey( sCle2 ) )
                {
                    // The key passed in is already normalized; normalizing again leaves it
                    // unchanged.
                    return this.GetEntry( sCle2 ).Value ;
                }
                return null ;
            }

            public void SetValue( string sCle , string sValeur )
            {
                string sCle2 = IniFile.NormalizeKey( sCle );
                if( this.HasKey( sCle2 ) )
			    {
                    this.GetEntry( sCle2 ).Value = sValeur ;
                    return ;
			    }
			
                // A ce point, On ajoute une paire clé-valeur
                IniEntry oTemp = new IniEntry( sCle , sValeur ) ;
                // An invalid key, such as one that is blank, is stored under its normalized name
                // but written with an empty key.
                entries.Add( sCle2, oTemp ) ;
			
                return ;
            }

            public bool RemoveKey( string sCle )
            {
                string sCle2 = IniFile.NormalizeKey( sCle ) ;
                if( this.HasKey( sCle2 ) )
                {
                    entries.Remove( sCle2 ) ;
                    return true ;
                }
                return false ;
            }

            public bool ParseLine( string sLigne )
            {
                sLigne = sLigne.Trim() ;
                if( ( ! sLigne.Equals( "" ) ) && sLigne[ 0 ] == IniSection.SectionStart )
                {
                    // Returning false hands the header line back to Load to start a new section.
                    return false ; // Nom de section : non valide
                }

                int index = -1 ;

                if ( sLigne.Equals( "" ) ) return true ;
                // Only a ';' at the start of a line marks a comment. A comment is dropped, so it
                // is not written back on save.
                if ( sLigne[0] == IniSection.CommentChar) return true ;

                bool bVirgule = false ;
                // Only the first '=' splits the line, so "a=b=c" gives key "a" and value "b=c".
                for (int i = 0, l = sLigne.Length; i < l && index < 0; i++)
                {
                    bVirgule = ( sLigne[i] == IniSection.KeyValueSeparator ) ;
                    if ( bVirgule ) index = i;
                }

                // A line starting with '=' has no key and is discarded.
                if (index != 0)
                {
                    if (index < 0)
                    {
                        // A line without '=' becomes a key with an empty value. Such a key is
                        // written back as "key = ".
                        SetValue( sLigne , "" );
                    }
                    else
                    {										
                        SetValue( sLigne.Substring( 0 , index) , sLigne.Substring( index + 1 ) );
                    }
                }
                return true;
            }

            public void WriteEntries( StreamWriter oWriter )
            {
                foreach( IniEntry oPair in entries.Values )
                {
                    // Each entry is written as "key = value", with spaces around the '=', whatever
                    // the original spacing.
                    oWriter.WriteLine( oPair.ToString() ) ;
                }
            }

            #endregion

            #region Méthodes privées

            private IniEntry GetEntry( string sNomCle )
            {
                IniEntry oValeur ;
                if( entries.TryGetValue( sNomCle , out oValeur ) )
                {
                    return oValeur ;
                }
			    return null ;
            }

            private static bool IsValidName( string nom )
            {
                // Le nom ne doit pas être "" ou de la forme "[NomSection]"
                if (nom.Trim().Equals(""))
                {
                    return false;
                }
                else if (nom.IndexOfAny( IniSection.SectionDelimiters ) >= 0)
                {
                    return false;
                }
                return true;
            }

            #endregion
        }

        /// <summary>
        /// Classe représentant un coube Clé / valeur dans le fichier INI
        /// </summary>
        class IniEntry
        {
            #region Champs privés

            internal string entryKey ;	//  Représente le couple Clé   : Valeur
            internal string entryValue ;

            #endregion

            #region Constantes privées

            internal static readonly char Separator = '=' ;
            /// <summary>
            /// Each of these characters is removed from a value, so a "\r\n" or a lone "\n" never
            /// splits an entry over several lines.
            /// </summary>
            internal static readonly string LineBreaks = "\n\r" ;

            #endregion

            #region Constructeurs

            public IniEntry(string sNom, string sValeur)
            {
                if( ! IniEntry.IsValidKey( sNom ) )
                {
                    sNom = "" ;
                }
                this.Key = sNom ;
                this.Value = sValeur ;
            }

            #endregion

            #region Propriétés

            public string Key
            {
                get
                {
                    return entryKey ;
                }
                set
                {
                    entryKey = value ;
                }
            }

            public string Value
            {
                get
                {
                    return entryValue ;
                }
                set
                {
                    if ( value == null )
                    {
                        // A null value is kept as null. ToString would then throw on Trim.
                        entryValue = value ;
                        return ;
                    }
                    string v = value.Trim() ;
                    // On supprime les retours à la ligne
                    string[] t = v.Split( LineBreaks.ToCharArray() , StringSplitOptions.RemoveEmptyEntries ) ;
                    StringBuilder oStringBuilder = new StringBuilder();
                    for ( int i = 0 ; i < t.Length ; i++ )
                    {
                        oStringBuilder.Append( t[i] ) ;
                    }
                    entryValue = oStringBuilder.ToString() ;
                }
            }

            #endregion

            #region Méthodes

            public override string ToString()
            {
                // A value that began with spaces loses them, since both the setter and this line
                // trim.
                return entryKey.Trim() + ' ' + IniEntry.Separator + ' ' + entryValue.Trim() ;
            }

            private static bool IsValidKey( string nom )
            {
                // Le nom de la valeur ne doit pas contenir '=' et ne doit pas être vide ("")
                if ( nom.Trim().Equals("") )
                {
                    return false;
                }
				else if ( nom.IndexOf( IniEntry.Separator ) >= 0)
                {
                    return false;
                }
                return true;
            }

            #endregion
        }

        #endregion
    }
}
