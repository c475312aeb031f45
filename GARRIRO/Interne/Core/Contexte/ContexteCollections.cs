/*
 * Keeps one instance of each declared procedure collection in a global context, keyed by logical
 * name. DeclareCollection creates each instance by reflection. InitialisationCollections then runs
 * every initialisation, and TerminaisonCollections runs the terminations in the opposite order.
 * The static constructor registers the class with ContexteManager, which supplies the current
 * instance.
 */
using System;
using System.Collections.Generic;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core;

namespace GARRIRO.Interne.Core.Contexte
{
	public class ContexteCollections : IWDContexte
	{
		private Dictionary<string, WDCollectionProcedure> m_Collections = new Dictionary<string, WDCollectionProcedure>(ComparateurChaine.CompareNomLogique);

		public override TypeContexte Type
		{
			get
			{
				return TypeContexte.CTX_COLLECTIONS;
			}
		}

		public override bool Global
		{
			get
			{
				return true;
			}
		}

		static ContexteCollections()
		{
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_COLLECTIONS, typeof(ContexteCollections));
		}

		public static ContexteCollections Instance
		{
			get
			{
				ContexteCollections result = ContexteManager.Current.GetContexte(TypeContexte.CTX_COLLECTIONS) as ContexteCollections;
				return result;
			}
		}

		public override void Dispose()
		{
			this.m_Collections.Clear();
			base.Dispose();
		}

		/// <summary>
		/// TypeCollection needs a parameterless constructor and must derive from
		/// WDCollectionProcedure, or the cast fails; declaring a name twice makes Add throw.
		/// </summary>
		public void DeclareCollection(string sNom, Type TypeCollection)
		{
			WDCollectionProcedure collectionProcedure = (WDCollectionProcedure)Activator.CreateInstance(TypeCollection);
			collectionProcedure.NomLogique = sNom;

			this.m_Collections.Add(sNom, collectionProcedure);
		}

		public void InitialisationCollections()
		{
			foreach (WDCollectionProcedure collection in this.m_Collections.Values)
			{
				collection.PCODE_Initialisation();
			}
		}

		public void TerminaisonCollections()
		{
			if (this.m_Collections.Values.Count == 0)
			{
				return;
			}

			// The values are copied to an array so they can be walked by index from the last one
			// back.
			WDCollectionProcedure[] extVals = new WDCollectionProcedure[this.m_Collections.Values.Count];
			this.m_Collections.Values.CopyTo(extVals, 0);

			// Les collections sont terminées dans l'ordre inverse de leur initialisation
			for (int i = extVals.Length - 1; i >= 0; i--)
			{
				WDCollectionProcedure collection = extVals[i];
				collection.PCODE_Terminaison();
			}
		}

		/// <summary>
		/// A null or empty name returns null at once; otherwise the dictionary's comparer decides
		/// which names match.
		/// </summary>
		public WDCollectionProcedure GetCollectionByNom(string sNomLogique)
		{
			if (String.IsNullOrEmpty(sNomLogique))
			{
				return null;
			}

			WDCollectionProcedure collection = null;

			if (this.m_Collections.TryGetValue(sNomLogique, out collection) == true)
			{
				return collection;
			}

			return null;
		}

		/// <summary>
		/// Returns the first collection, in the order of the dictionary's values, that is an
		/// instance of the type or of a subtype; returns null when none matches.
		/// </summary>
		public WDCollectionProcedure GetCollectionParType(Type classe)
		{
			foreach (WDCollectionProcedure collection in this.m_Collections.Values)
			{
				if (classe.IsInstanceOfType(collection))
				{
					return collection;
				}
			}

			return null;
		}

		/// <summary>
		/// Stops at the first collection whose visit returns Abandon and passes that result on;
		/// otherwise returns Termine.
		/// </summary>
		public eResultatVisite VisiteCollections(IVisiteur visiteur)
		{
			foreach (WDCollectionProcedure coll in m_Collections.Values)
			{
				eResultatVisite resultatVisite = coll.Visite(visiteur);
				if (resultatVisite == eResultatVisite.Abandon)
				{
					return resultatVisite;
				}
			}
			return eResultatVisite.Termine;
		}
	}
}
