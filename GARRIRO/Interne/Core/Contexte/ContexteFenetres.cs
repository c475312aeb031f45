using System;
using System.Collections.Generic;
using System.Windows.Controls;
using GARRIRO.Public;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;

namespace GARRIRO.Interne.Core.Contexte
{
	/// <summary>
	/// Global context that tracks window instances by identifier and by logical name, plus the
	/// stack of windows shown.
	/// </summary>
	public class ContexteFenetres : IWDContexte
	{
		public override TypeContexte Type
		{
			get { return TypeContexte.CTX_FENETRES; }
		}

		public override bool Global
		{
			get { return true; }
		}

		static ContexteFenetres()
		{
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_FENETRES, typeof(ContexteFenetres));
		}

		public static ContexteFenetres Instance
		{
			get
			{
				ContexteFenetres result = ContexteManager.Current.GetContexte(TypeContexte.CTX_FENETRES) as ContexteFenetres;
				return result;
			}
		}

		#region Champs

		/// <summary>
		/// Table de fenetres fantômes référencées par leur nom logique
		/// </summary>
		Dictionary<string, WDFenetreFantome> m_DictionnaireFantomes = new Dictionary<string, WDFenetreFantome>(ComparateurChaine.CompareNomLogique);

		/// <summary>
		/// Table des fenêtres instanciées
		/// Ensemble de liste de fenêtres, clé le nom logique de la fenêtre
		/// </summary>
		Dictionary<string, List<ulong>> m_DictionnairesFenetresInstanciees = new Dictionary<string, List<ulong>>(ComparateurChaine.CompareNomLogique);

		/// <summary>
		/// Table des fenêtres instanciées
		/// Table fenetre par identifiant
		/// </summary>
		Dictionary<ulong, IWDFenetre> m_FenetresInstanciees = new Dictionary<ulong, IWDFenetre>();

		/// <summary>
		/// Pile des identifiants des fenêtres actuellement affichées
		/// </summary>
		Stack<ulong> m_PileFenetresAffichees = new Stack<ulong>();

		#endregion

		public ContexteFenetres()
		{
			__ConstruitObjet();
		}

		/// <summary>
		/// Also called on deserialisation, because the event subscriptions are not part of the
		/// serialised state.
		/// </summary>
		private void __ConstruitObjet()
		{
			// Installation des notifications de création et destruction de fenêtre
			WDProjet.Instance.CreationFenetre += __NotifieCreationFenetre;
			WDProjet.Instance.DestructionFenetre += __NotifieDestructionFenetre;
		}

		/// <summary>
		/// Fonction appelée quand le contexte courant est dépilé
		/// </summary>
		public override void Dispose()
		{
			// Unsubscribes so that the project no longer calls back into a context that has been
			// popped.
			base.Dispose();

			// Désinstallation des notifications de création et destruction de fenêtre
			WDProjet.Instance.CreationFenetre -= __NotifieCreationFenetre;
			WDProjet.Instance.DestructionFenetre -= __NotifieDestructionFenetre;
		}

		/// <summary>
		/// Retourne la fenêtre fantome de nom de logique sNomLogique
		/// </summary>
		/// <param name="sNomLogique">Nom logique</param>
		/// <returns>fenêtre fantome de nom de logique sNomLogique</returns>
		public IWDFenetre GetFenetreByNom(string sNomLogique)
		{
			// A null or empty name means the window currently executing.
			if (String.IsNullOrEmpty(sNomLogique))
			{
				return ContexteExecution.s_GetContexteExecutionCourant().FenetreEnExecution;
			}

			WDFenetreFantome wdFenetreFantome = null;

			if (m_DictionnaireFantomes.TryGetValue(sNomLogique, out wdFenetreFantome))
			{
				// Returns the live instance when one exists; otherwise the phantom itself, so that
				// a window not yet opened can still be referenced.
				return wdFenetreFantome.WDFenetreCourante ?? wdFenetreFantome;
			}

			return null;
		}

		public IWDFenetre GetFenetreById(UInt64 nId)
		{
			IWDFenetre fen;
			if (m_FenetresInstanciees.TryGetValue(nId, out fen))
			{
				Throw.IfNull(fen);

				return fen;
			}

			return null;
		}

		/// <summary>
		/// Notification de déclaration d'une nouvelle fenêtre
		/// </summary>
		/// <param name="sNomLogique">nom logique de la fenêtre</param>
		public void NotifieDeclareFenetre(string sNomLogique)
		{
			// Declaring the same name more than once is a no-op.
			if (!m_DictionnaireFantomes.ContainsKey(sNomLogique))
			{
				m_DictionnaireFantomes.Add(sNomLogique, new WDFenetreFantome(sNomLogique));
			}
		}

		public void EmpileFenetreAffichee(IWDFenetre fen)
		{
			m_PileFenetresAffichees.Push(fen.Identifiant);
		}

		public void DepileFenetreAffichee(IWDFenetre fen)
		{
			// Pops the top of the stack without checking that it is fen, so pushes and pops must
			// pair in order.
			m_PileFenetresAffichees.Pop();
		}

		public IWDFenetre FenetreEnFermetureDemandee
		{
			get;
			set;
		}

		#region Utils

		public eResultatVisite VisiteFenetresAffichees(IVisiteur visiteur)
		{
			foreach (UInt64 curId in m_PileFenetresAffichees)
			{
				// Indexer throws KeyNotFoundException if a shown identifier has no instance
				// recorded.
				IWDFenetre fenetre = (m_FenetresInstanciees[curId]);

				eResultatVisite resultatVisite = fenetre.Visite(visiteur);
				if (resultatVisite == eResultatVisite.Abandon)
				{
					return resultatVisite;
				}
			}
			return eResultatVisite.Termine;
		}

		#endregion

		private void __NotifieCreationFenetre(IWDFenetre fen)
		{
			// Add throws on a duplicate identifier.
			m_FenetresInstanciees.Add(fen.Identifiant, fen);

			List<UInt64> list = null;

			// On récupère la liste des instances associée au nom logique
			if (!m_DictionnairesFenetresInstanciees.TryGetValue(fen.NomLogique, out list))
			{
				// Première instance de ce nom logique
				list = new List<UInt64>();

				m_DictionnairesFenetresInstanciees.Add(fen.NomLogique, list);
			}

			list.Add(fen.Identifiant);

			// Only the first instance of a name becomes the phantom's current window; later
			// instances leave it unchanged.
			if (list.Count == 1)
			{
				// Si c'est la première instance, on met l'info à jour dans le fantôme
				m_DictionnaireFantomes[fen.NomLogique].WDFenetreCourante = fen;
			}
		}

		private void __NotifieDestructionFenetre(IWDFenetre fen)
		{
			List<UInt64> list = m_DictionnairesFenetresInstanciees[fen.NomLogique];
			list.Remove(fen.Identifiant);

			WDFenetreFantome fantome = m_DictionnaireFantomes[fen.NomLogique];

			// Compared by reference. If another instance was current, the phantom keeps it.
			if (fantome.WDFenetreCourante == fen)
			{
				// C'était la fenêtre référencée dans le fantome

				if (list.Count > 0)
				{
					// Il reste des instances, on choisit la premiere de la liste
					fantome.WDFenetreCourante = m_FenetresInstanciees[list[0]];
				}
				else
				{
					// Il ne reste plus d'instance
					fantome.WDFenetreCourante = null;
				}
			}

			// Removed last, because the replacement lookup above reads this table.
			m_FenetresInstanciees.Remove(fen.Identifiant);
		}

		protected override void _vSerialise(Queue<object> file)
		{
			base._vSerialise(file);

			// Order matters: phantoms, shown stack, the count, then name and id array pairs;
			// _vDeserialise reads in exactly this order.
			file.Enqueue(m_DictionnaireFantomes);
			// ToArray lists the top of the stack first; _vDeserialise pushes it back in reverse.
			file.Enqueue(m_PileFenetresAffichees.ToArray());

			file.Enqueue(m_DictionnairesFenetresInstanciees.Keys.Count);
			foreach (string nomLogique in m_DictionnairesFenetresInstanciees.Keys)
			{
				file.Enqueue(nomLogique);
				file.Enqueue(m_DictionnairesFenetresInstanciees[nomLogique].ToArray());
			}
		}

		protected override void _vDeserialise(Queue<object> file)
		{
			base._vDeserialise(file);

			__ConstruitObjet();

			m_DictionnaireFantomes = (Dictionary<string, WDFenetreFantome>)file.Dequeue();
			// The array lists the top first, so it is pushed from its end.
			UInt64[] tabPile = (UInt64[])file.Dequeue();
			Array.Reverse(tabPile);
			m_PileFenetresAffichees = new Stack<UInt64>(tabPile);

			// m_FenetresInstanciees is not restored here; it is supplied through
			// SetDictionnaireFenetresInstanciees.
			m_DictionnairesFenetresInstanciees = new Dictionary<string, List<UInt64>>(ComparateurChaine.CompareNomLogique);
			int nNbFenetres = (Int32)file.Dequeue();
			for (int i = 0; i < nNbFenetres; i++)
			{
				string sNom = (String)file.Dequeue();
				List<UInt64> list = new List<ulong>((UInt64[])file.Dequeue());
				m_DictionnairesFenetresInstanciees.Add(sNom, list);
			}
		}

		public void SetDictionnaireFenetresInstanciees(Dictionary<UInt64, IWDFenetre> DicoFenetresInstanciees)
		{
			m_FenetresInstanciees = DicoFenetresInstanciees;
		}

		/// <summary>
		/// Implémentation d'une fenêtre fantome 
		/// Représente la fenêtre courante
		/// Permet de retrouver une fenêtre par son nom logique même si elle n'existe pas
		/// </summary>
		public class WDFenetreFantome : IWDFenetre
		{
			public WDFenetreFantome(string sNomLogique)
			{
				m_sNomLogique = sNomLogique;
                WDFenetreCourante = null;

				this.__SetDefaut();
			}

			private IWDFenetre m_WDFenetreCourante;

			public IWDFenetre WDFenetreCourante
			{
				get
				{
					return this.m_WDFenetreCourante;
				}

				set
				{
					// Before the link is cleared, the returned value is copied so that it can
					// still be read after the window is gone.
					if (value == null)
					{
						// La fenêtre en cours est détruite, on met les propriétés à jour
						this.__SauveProprietesFantomes();
					}

					this.m_WDFenetreCourante = value;
				}
			}

			private string m_sNomLogique;

			public string NomLogique
			{
				get
				{
					if (this.WDFenetreCourante != null)
					{
						return this.WDFenetreCourante.NomLogique;
					}

					return this.m_sNomLogique;
				}
				set
				{
					m_sNomLogique = value;
				}
			}
        
			public UInt64 Identifiant
			{
				get 
				{
					if (this.WDFenetreCourante == null)
					{
						// 0 is the same value as ConstantesCore.IDENTIFIANT_INVALIDE.
						return 0;
					}

					return this.WDFenetreCourante.Identifiant; 
				}
			}    

			public void InitialiserObjetFenetre()
			{
				if (this.WDFenetreCourante != null)
				{
					WDFenetreCourante.InitialiserObjetFenetre();
				}
			}
        
			public void vInitialise(params WDObjet[] args)
			{
				if (this.WDFenetreCourante != null)
				{
					this.WDFenetreCourante.vInitialise(args);
				}
			} 
        
			public eResultatVisite Visite(IVisiteur visiteur)
			{
				// With no live window the visit reports Invalide, not Termine.
				return this.WDFenetreCourante == null ? eResultatVisite.Invalide : this.WDFenetreCourante.Visite(visiteur);
			}

			public void Focus()
			{
				if (this.WDFenetreCourante != null)
				{
					this.WDFenetreCourante.Focus();
				}
			}

			public void OnModificationChamp(IWDElementIHM champ)
			{
				if (this.WDFenetreCourante != null)
				{
					this.WDFenetreCourante.OnModificationChamp(champ);
                }
			}

			public WDObjet ExecuteTraitement(TypePCODE type, params WDObjet[] parametres)
			{
				if (this.WDFenetreCourante != null)
				{
					return ((IWDElementIHM)(WDFenetreCourante)).ExecuteTraitement(type, parametres);
				}

				return WDObjet.NULL;
			}

			#region Propriétés courantes

			private WDObjet m_ValeurRenvoyee = WDVoid.Instance;

			public WDObjet ValeurRenvoyee
			{
				get
				{
					if (WDFenetreCourante != null)
					{
						return WDFenetreCourante.ValeurRenvoyee;
					}
					else
					{
						return m_ValeurRenvoyee;
					}
				}

				set
				{
					if (WDFenetreCourante != null)
					{
						WDFenetreCourante.ValeurRenvoyee = value;
					}

					// Always kept locally as well, so the value survives when the window is
					// destroyed.
					m_ValeurRenvoyee = value;
				}
			}

			public UIElementCollection UIElementsAffiches
			{
				get
				{
					if (WDFenetreCourante != null)
					{
						return WDFenetreCourante.UIElementsAffiches;
					}
					return null;
				}
			}

			#endregion

			/// <summary>
			/// Restauration des propriétés à partir de la fenêtre courante
			/// </summary>
			private void __SauveProprietesFantomes()
			{
				if (this.WDFenetreCourante == null)
				{
					return;
				}

				this.m_ValeurRenvoyee = this.WDFenetreCourante.ValeurRenvoyee;
			}

			/// <summary>
			/// Restauration des propriétés par défaut
			/// </summary>
			private void __SetDefaut()
			{
				this.m_ValeurRenvoyee = WDVoid.Instance;
			}
		}
	}
}
