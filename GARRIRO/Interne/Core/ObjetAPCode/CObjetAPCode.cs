/*
 * Base class for objects that carry executable code. It initialises them through a fixed
 * pre/main/post hook sequence and runs their code inside an execution-notification scope. It holds
 * a name, a type, a note and a note title, which it exposes through the generic property
 * accessors. It writes its identity, name, type and a backup of every readable property into a
 * serialisation queue, then reads them back and replays that backup. Visitors are dispatched to a
 * per-subclass method.
 */
using System.Collections.Generic;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Util;

#pragma warning disable 1591

namespace GARRIRO.Interne.Core.ObjetAPCode
{
	public abstract class CObjetAPCode : WDObjetImpl, IObjetAPCode, IVisitable
	{
		#region Variables membres internes

		/// <summary>
		/// Exclusive upper bound of the property values scanned during serialisation; a property
		/// whose enum value is at or above it is never backed up.
		/// </summary>
		private const int NB_PROPRIETES = 76;

		private WDChaine m_sNom = new WDChaine();
		private WDEntier m_nType = new WDEntier();
		private WDChaine m_sNote = new WDChaine();
		private WDChaine m_sTitreNote = new WDChaine();
		#endregion

		protected CObjetAPCode() : base()
		{
			// The identifier starts at zero; only derived classes can change it, through the
			// protected setter.
			GEN_QUID = 0;
		}

		/// <summary>
		/// The three hooks always run in this order; the default main hook forwards to
		/// GEN_vInitialiserObjet, so an override of _vInitialiserObjet that skips the base call
		/// also skips the generated initialisation.
		/// </summary>
		public void InitialiserObjet()
		{
			_vPreInitialiserObjet();
			_vInitialiserObjet();
			_vPostInitialiserObjet();
		}
		protected virtual void _vPreInitialiserObjet()
		{
		}
		protected virtual void _vInitialiserObjet()
		{
			GEN_vInitialiserObjet();
		}
		protected virtual void _vPostInitialiserObjet()
		{
		}
		protected virtual void GEN_vInitialiserObjet()
		{
		}

		#region parent
		
		public CObjetAPCode GEN_Parent { get; set; }

		#endregion

		#region GEN_Execute

		public WDObjet Execute(TypePCODE eTypeCode, params WDObjet[] args)
		{
			// The using block disposes the notification object even when the executed code throws,
			// and its PCode is the one handed to _vDoExecute.
			using (ContexteExecution.AutoNotifiePCode oAutoNotifie = new ContexteExecution.AutoNotifiePCode(eTypeCode, this))
			{
				try
				{
					return _vDoExecute(oAutoNotifie.PCode, args);
				}
				catch (RepriseSaisieException e)
				{
					// Traitement spécial du Retaper/Resaisir.
					e.Handle();
					// A RepriseSaisieException is handled here and turned into a void result, so
					// callers never see it; any other exception still propagates after the
					// notification object is disposed.
					return WDVoid.Instance;
				}
			}
		}

		/// <summary>
		/// Default body for objects without code: returns the void value and ignores the arguments.
		/// </summary>
		protected virtual WDObjet _vDoExecute(PCodeEnCours PCode, params WDObjet[] args)
		{
			return WDVoid.Instance;
		}
		
		#endregion
		#region GEN_QUID
		
		public ulong GEN_QUID { get; protected set; }
		
		#endregion
		#region GEN_QUID de l'acces au WL
		
		public string GEN_CheckSum { get; protected set; }

		#endregion
		#region nom
		
		public string GEN_Nom
		{
			get { return m_sNom.GetString(); }
			protected set { m_sNom.SetValeur(value); }
		}
		
		#endregion
		#region type
		
		public int GEN_Type
		{
			get { return m_nType.GetInt(); }
			protected set { m_nType.SetValeur(value); }
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Name and type are returned as the live field objects, not copies, so a caller that
		/// writes into them changes this object; unknown properties fall through to the base class.
		/// </summary>
		public override WDObjet GetPropriete(EPROPRIETE eProp)
		{
			switch (eProp)
			{
				case EPROPRIETE.PropNom:
					return m_sNom;
				case EPROPRIETE.PropType:
					return m_nType;
				case EPROPRIETE.PropNote:
					return m_sNote;
				case EPROPRIETE.PropTitreNote:
					return m_sTitreNote;
				default:
					return base.GetPropriete(eProp);
			}
		}

		/// <summary>
		/// Only the note and its title are stored here; every other property, name and type
		/// included, is handed to the base class.
		/// </summary>
		public override void SetPropriete(EPROPRIETE eProp, WDObjet newValue)
		{
			switch (eProp)
			{
				case EPROPRIETE.PropNote:
					m_sNote.SetValeur(newValue.GetString());
					break;
				case EPROPRIETE.PropTitreNote:
					m_sTitreNote.SetValeur(newValue.GetString());
					break;
				default:
					base.SetPropriete(eProp, newValue);
					break;
			}
		}

		#endregion

		#region Sérialisation
		/// <summary>
		/// The enqueue order must match _vDeserialise exactly (base entries, identifier, checksum,
		/// name, type, property dictionary), because the queue is read back positionally.
		/// </summary>
		protected override void _vSerialise(Queue<object> file)
		{
			base._vSerialise(file);
			file.Enqueue(GEN_QUID);
			file.Enqueue(GEN_CheckSum);
			file.Enqueue(m_sNom);
			file.Enqueue(m_nType);
			// Sérialisation générique des propriétés.
			Dictionary<EPROPRIETE, WDObjet> dicoBackupProperties = new Dictionary<EPROPRIETE, WDObjet>();
			// Every property from PropMin to NB_PROPRIETES - 1 is tried; a property that throws
			// WDException is skipped, and one that returns this object itself is left out so the
			// object is not stored inside its own backup.
			for (EPROPRIETE nPropriete = EPROPRIETE.PropMin; (int)nPropriete < NB_PROPRIETES; ++nPropriete)
			{
				try
				{
					WDObjet oProprieteValeur = GetPropriete(nPropriete);
					if (oProprieteValeur != this)
					{
						dicoBackupProperties[nPropriete] = oProprieteValeur;
					}
				}
				catch (WDException)
				{
					// Propriété non implémentée
				}
			}
			file.Enqueue(dicoBackupProperties);
		}

		protected override void _vDeserialise(Queue<object> file)
		{
			base._vDeserialise(file);
			GEN_QUID = (ulong)file.Dequeue();
			GEN_CheckSum = (string)file.Dequeue();
			m_sNom = (WDChaine)file.Dequeue();
			m_nType = (WDEntier)file.Dequeue();
			// Each Dequeue cast assumes the serialised order; if the order differed, the cast
			// would throw InvalidCastException.
			Dictionary<EPROPRIETE, WDObjet> dicoBackupProperties = (Dictionary<EPROPRIETE, WDObjet>)file.Dequeue();
			// The backup is replayed through SetPropriete; properties that cannot be written throw
			// WDException and are ignored, which is why name and type are restored directly from
			// the queue.
			foreach (EPROPRIETE eProp in dicoBackupProperties.Keys)
			{
				try
				{
					SetPropriete(eProp, dicoBackupProperties[eProp]);
				}
				catch (WDException)
				{
					// Propriété ReadOnly
				}
			}
		}
		#endregion Sérialisation
		public override WDObjet GetMembre(string sNomMembre)
		{
			// Reading a member by name is always rejected with the VARIABLE_PAS_OBJET fatal error.
			Erreur.ThrowFatal(ErreurCore.VARIABLE_PAS_OBJET);
			return null;
		}

		#region IVisitable

		public eResultatVisite Visite(IVisiteur visiteur)
		{
			return GEN_vVisite(visiteur);
		}
		/// <summary>
		/// Each concrete subclass decides how a visitor walks it; Visite only forwards to this.
		/// </summary>
		protected abstract eResultatVisite GEN_vVisite(IVisiteur visiteur);

		#endregion
	}
}
