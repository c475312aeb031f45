/*
 * Acts as a container for named global variables and for a map from logical procedure names to
 * generated names. Initialisation and termination each run a virtual hook inside a notification
 * scope. A visitor first walks the variables, then the procedures. The procedure map is filled on
 * the first visit that asks for procedures. A Parent result hands the visit to the running field
 * or window, or to the project if none is running.
 */
namespace GARRIRO.Public.Core
{
	using GARRIRO;
	using GARRIRO.Interne;
	using GARRIRO.Interne.Constantes;
	using GARRIRO.Interne.Core;
	using GARRIRO.Interne.Core.ObjetAPCode;
	using GARRIRO.Interne.Util;
	using GARRIRO.Public.Core;
	using GARRIRO.Public.Core.Contexte;
	using GARRIRO.Public.Core.Types;
	using System;
	using System.Collections.Generic;
	
	public class WDCollectionProcedure : CObjetAPCode
	{
		/// <summary>
		/// Stays null until the first visit that asks for procedures. That visit creates it and
		/// then calls GEN_vDeclareProcedures, so GEN_DeclareProcedure only finds a dictionary from
		/// that point on.
		/// </summary>
		private Dictionary<String,String> m_Procedures;
		
		private Dictionary<String, WDObjet> m_VariablesGlobales = new Dictionary<String, WDObjet>();
		
		public String NomLogique { get; set; }
		
		protected void GEN_AjouteVariableGlobale( String sNom, WDObjet Variable )
		{
			// Dictionary.Add throws if the name is already declared.
			m_VariablesGlobales.Add(sNom, Variable );
		}
		
		protected virtual WDObjet GEN_vPCODE_Initialisation ( PCodeEnCours PCode )
		{
			return WDVoid.Instance;
		}
		
		protected virtual WDObjet GEN_vPCODE_Terminaison ( PCodeEnCours PCode )
		{
			return WDVoid.Instance;
		}
		
		public void PCODE_Initialisation ()
		{
			// The using block disposes the notification scope even if the hook throws; the hook's
			// return value is dropped.
			using( ContexteExecution.AutoNotifiePCode pcode = new ContexteExecution.AutoNotifiePCode( TypePCODE.TRT_INIT, this ) )
			{
				GEN_vPCODE_Initialisation ( pcode.PCode );
			}
		}
		
		public void PCODE_Terminaison ()
		{
			using( ContexteExecution.AutoNotifiePCode pcode = new ContexteExecution.AutoNotifiePCode( TypePCODE.TRT_FERMETURE, this ) )
			{
				GEN_vPCODE_Terminaison ( pcode.PCode );
			}
		}
		
		public WDObjet GetVariableGlobale( String sNom )
		{
			WDObjet Variable = null;
			if ( m_VariablesGlobales.TryGetValue(sNom, out Variable) == true )
				return Variable;

			// The null return below is reached only if ThrowFatal returns instead of throwing.
			Erreur.ThrowFatal( ErreurCore.VARIABLE_GLOBALE_INEXISTANTE, sNom );
			return null;
		}
		
		protected void GEN_DeclareProcedure( String sNomLogique, String sNomGenere )
		{
			m_Procedures.Add( sNomLogique, sNomGenere );
		}
		
		protected virtual void GEN_vDeclareProcedures ()
		{
		}

		
		protected override eResultatVisite GEN_vVisite( IVisiteur visiteur )
		{
			eResultatVisite eResult = visiteur.VisiteCollection( this );
			// Only SousElement walks the children; any other result goes straight to the Parent
			// check.
			if ( eResult == eResultatVisite.SousElement )
			{
				if ( visiteur.bVisiteVariables() )
				{
					foreach( KeyValuePair< String,WDObjet> kvp in m_VariablesGlobales )
					{
						// Any result other than Abandon keeps the loop going, and the last one is
						// what reaches the Parent check.
						eResult = visiteur.VisiteVariableGlobale( kvp.Key, kvp.Value );
						if ( eResult == eResultatVisite.Abandon )
							return eResultatVisite.Abandon;
					}
				}

				if ( visiteur.bVisiteProcedures() )
				{
					if ( m_Procedures == null )
					{
						m_Procedures = new System.Collections.Generic.Dictionary<String,String>();
						GEN_vDeclareProcedures ();
					}
				
					foreach( KeyValuePair< String,String> kvp in m_Procedures )
					{
						// GetType() passes the runtime subclass, which holds the generated
						// procedures.
						eResult = visiteur.VisiteProcedure( kvp.Key, kvp.Value, GetType(), null );
						if ( eResult == eResultatVisite.Abandon )
							return eResultatVisite.Abandon;
					}
				}
			}
			
			if ( eResult == eResultatVisite.Parent )
			{
				CObjetAPCode ChampOuFenetreEnExecution = ContexteExecution.s_GetContexteExecutionCourant().ChampOuFenetreEnExecution;
				// With no field or window running, the search climbs to the project instead.
				if ( ChampOuFenetreEnExecution == null )
					return WDProjet.Instance.Visite( visiteur );
				return ChampOuFenetreEnExecution.Visite( visiteur );
			}
			return eResult;
		}
		
		public override WDObjet Valeur
		{
			get
			{
				// A collection has no value of its own, so both reading and writing fail.
				throw new System.InvalidOperationException(GARRIRO.MSG.WL.Valeur);
			}
			set
			{
				throw new System.InvalidOperationException(GARRIRO.MSG.WL.Valeur);
			}
		}

		public override String GetNomType()
		{
			throw new System.InvalidOperationException(GARRIRO.MSG.WL.PropType);
		}
	}

}
