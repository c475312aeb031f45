/*
 * Manages notes stored as one text file each, named by numeric ID under the directory in
 * GWDPPhone7_Notes.vWD_gsRepNotes. Every file operation builds its path through
 * fWD_donneCheminFichierNote. fWD_iDDisponible probes IDs from 1 upward for the first missing
 * file. fWD_donneTitre and fWD_donneContenu split a note's text on vWD_gsSep. Each procedure runs
 * inside a GEN_AutoNotifieProcedure scope.
 */
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.Chaine;

namespace GenerationPhone7
{
	public class GWDCPCOL_ProceduresGlobales : WDCollectionProcedure
	{
		#region PROCEDURES
		public static WDObjet fWD_iDDisponible()
		{
			using ( new ContexteExecution.GEN_AutoNotifieProcedure( "IDDisponible", typeof( GenerationPhone7.GWDCPCOL_ProceduresGlobales ) ) )
			{

				WDObjet disponible  = new WDBooleen();
				WDObjet nb_notes  = new WDEntier();
				WDObjet id_dispo  = new WDEntier();
				disponible.SetValeur( false );
				nb_notes.SetValeur( 1 );
				id_dispo.SetValeur( -1 );
				// The loop stops only at the first ID whose file is absent, so with 1.txt and
				// 2.txt present it returns 3, and a gap left by a deleted note is reused first.
				while( disponible.OpEgal( false ) )
				{
				
				if( ( GARRIRO.Public.WL.Fichier.APIFichier.GEN_FFichierExiste( fWD_donneCheminFichierNote( nb_notes ).GetString() ) ).OpEgal( false ) )
				{
					id_dispo.SetValeur( nb_notes );
					disponible.SetValeur( true );
				}
				else
				{
					nb_notes.vOpInc();
				}

				}
			

				return id_dispo;
			}
		}
		public static WDObjet fWD_donneCheminFichierNote( WDObjet vWD_nID )
		{
			using ( new ContexteExecution.GEN_AutoNotifieProcedure( "DonneCheminFichierNote", typeof( GenerationPhone7.GWDCPCOL_ProceduresGlobales ) ) )
			{

				// With ID 5 this yields the directory followed by "/5.txt".
				return ( ( ( GenerationPhone7.GWDPPhone7_Notes.vWD_gsRepNotes ).OpPlus( @"/" ) ).OpPlus( vWD_nID ) ).OpPlus( @".txt" );
			}
		}
		public static WDObjet fWD_supprimeNote( WDObjet vWD_nIDNote )
		{
			using ( new ContexteExecution.GEN_AutoNotifieProcedure( "SupprimeNote", typeof( GenerationPhone7.GWDCPCOL_ProceduresGlobales ) ) )
			{

				// Returns whatever the file deletion call reports.
				return GARRIRO.Public.WL.Fichier.APIFichier.GEN_FSupprime( fWD_donneCheminFichierNote( vWD_nIDNote ).GetString() );
			}
		}
		public static WDObjet fWD_donneTitre( WDObjet vWD_sNote )
		{
			using ( new ContexteExecution.GEN_AutoNotifieProcedure( "DonneTitre", typeof( GenerationPhone7.GWDCPCOL_ProceduresGlobales ) ) )
			{

				// Field 1, the text before the first separator, is the title.
				return GARRIRO.Public.WL.Chaine.APIChaine.GEN_ExtraitChaine( vWD_sNote, 1, GenerationPhone7.GWDPPhone7_Notes.vWD_gsSep, 0 );
			}
		}
		public static WDObjet fWD_donneContenu( WDObjet vWD_sNote )
		{
			using ( new ContexteExecution.GEN_AutoNotifieProcedure( "DonneContenu", typeof( GenerationPhone7.GWDCPCOL_ProceduresGlobales ) ) )
			{

				// Field 2, the text after the first separator, is the content.
				return GARRIRO.Public.WL.Chaine.APIChaine.GEN_ExtraitChaine( vWD_sNote, 2, GenerationPhone7.GWDPPhone7_Notes.vWD_gsSep, 0 );
			}
		}
		#endregion
		protected override void GEN_vDeclareProcedures()
		{
			// Maps each procedure's name to its C# method, so a renamed method needs this entry
			// updated.
			GEN_DeclareProcedure( @"IDDisponible", @"fWD_iDDisponible" );
			GEN_DeclareProcedure( @"DonneCheminFichierNote", @"fWD_donneCheminFichierNote" );
			GEN_DeclareProcedure( @"SupprimeNote", @"fWD_supprimeNote" );
			GEN_DeclareProcedure( @"DonneTitre", @"fWD_donneTitre" );
			GEN_DeclareProcedure( @"DonneContenu", @"fWD_donneContenu" );
		}
	}
}
