#region Imports

using System;

using System.Collections.Generic;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;

using GARRIRO.Public.IHM;

#endregion
namespace GARRIRO.Ui.Selection
{
	using GARRIRO.Public.IHM.ChampZR;

	/// <summary>
	///
	/// Comparateur multicritère pour tri dans classement ou entrainer tablistage
	///
	/// </summary>
	internal partial class SortDescriptorList
	{
		private partial class SortDescriptor
		{
			public SortDescriptor(String sDescTri)
			{
				// A leading "-" means descending and a leading "+" ascending; with no prefix the
				// order is ascending. For example, "-Nom" sorts by Nom in descending order.
				if (sDescTri.StartsWith("-"))
				{
					Ascending = false;
					AttributeName = sDescTri.Substring(1);
				}
				else if (sDescTri.StartsWith("+"))
				{
					Ascending = true;
					AttributeName = sDescTri.Substring(1);
				}
				else
				{
					Ascending = true;
					AttributeName = sDescTri;
				}
			}

			public SortDescriptor(String sNomAttribut, bool bCroissant)
			{
				AttributeName = sNomAttribut;
				Ascending = bCroissant;
			}

			/// <summary>
			/// Attribut !
			/// </summary>
			public String AttributeName
			{
				get { return cp; }
				set { cp = value; }
			}

			/// <summary>
			/// croissant
			/// </summary>
			public bool Ascending
			{
				get { return cq; }
				set { cq = value; }
			}
		}

		private class SortDescriptorComparer : IComparer<SortDescriptor>
		{
			public int Compare(SortDescriptor x, SortDescriptor y)
			{
				return String.Compare(x.AttributeName, y.AttributeName, StringComparison.Ordinal);
			}
		}

		public SortDescriptorList()
		{
			co = new List<SortDescriptor>();
		}

		/// <summary>
		/// Ajoute un critere de tri sur Attribut ou VisualC avec ou sans ordre specifié
		/// </summary>
		/// <param name="sDescTri"></param>
		/// <returns>True si ok, Faux si erreur</returns>
		public bool AddDescriptors(String sDescTri)
		{
			// The descriptors are tab-separated; each segment is parsed and added in turn, and a
			// rejected one stops the loop, leaving any earlier descriptors added.
			String[] tmpCollDesc = sDescTri.Split('\t');
			foreach (String sSegmentDeTri in tmpCollDesc)
			{
				SortDescriptor info = new SortDescriptor(sSegmentDeTri);
				if (!V(info))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Ajoute un nouveau critère de tri sur un attribut donné par son nom.
		/// </summary>
		public bool AddDescriptor(String sNomAttribut, bool bCroissant)
		{
			SortDescriptor infoTri = new SortDescriptor(sNomAttribut, bCroissant);
			return V(infoTri);
		}

		/// <summary>
		/// Supprime si il existe le critère de tri lié à un attribut.
		/// </summary>
		/// <param name="sNomAttribut"></param>
		public void RemoveDescriptor(String sNomAttribut)
		{
			// The search runs on name order, so the descriptor list must stay sorted for this
			// lookup; when no match is found, nothing is removed.
			SortDescriptor infoTri = new SortDescriptor(sNomAttribut, true);
			SortDescriptorComparer comparator = new SortDescriptorComparer();
			int pos = co.BinarySearch(infoTri, (IComparer<SortDescriptor>) comparator);

			if (pos >= 0)
			{
				co.RemoveAt(pos);
			}
		}
	}
}
