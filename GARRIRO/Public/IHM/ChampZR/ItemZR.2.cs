/*
 * ItemZR is a single row of a repeated zone, and much of its behaviour comes from `an`. The row
 * takes its starting width from `an`'s width property and its height from `an.GEN_HauteurLigne`.
 * When its size changes, it shifts its children by the gap between the two widths. Sub-elements
 * are found first by attribute name, which returns an ItemAttribute tied to this row, and then by
 * field name. Values that are neither a number nor a string are unwrapped one level through Valeur
 * before the lookup.
 */
#region Imports

using System;

using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;

using GARRIRO.Ui.Selection;
using GARRIRO.U.U.V;
using GARRIRO.U.V;

#endregion

namespace GARRIRO.Public.IHM.ChampZR
{
	public partial class ItemZR : global::T.T.T.T.Z
	{
		public override String GetNomType()
		{
			return GARRIRO.T.U.Z;
		}

		protected override GARRIRO.U.V.VisitResult GEN_vVisite(GARRIRO.U.V.IVisitor visiteur)
		{
			// Every call throws, so any visitor that reaches a row through this override stops
			// with InvalidOperationException.
			throw new InvalidOperationException("ItemZR:vVisite");
		}

		/// <summary>
		/// Each added field must implement FieldBehavior, or the cast throws InvalidCastException.
		/// The field gets `a()` before the base class registers it.
		/// </summary>
		protected override void GEN_AjouteChamp(GARRIRO.Ui.Selection.FieldElement Champ)
		{
			((GARRIRO.U.U.V.FieldBehavior) Champ).a();
			base.GEN_AjouteChamp(Champ);
		}

		protected override void GEN_vInitialiserObjet()
		{
			base.GEN_vInitialiserObjet();
			// Base initialization runs first, then the size is set. Each new row starts as wide as
			// `an` and as tall as `an`'s row height.
			base.GEN_SetTailleInitiale(an.GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PROP_LARGEUR).GetInt(), an.GEN_HauteurLigne);
		}

		protected override void ApplySizeChange()
		{
			base.ApplySizeChange();
			// Compares the row's width with the list's width and shifts the row's children
			// horizontally by their difference; nothing moves when the two are equal.
			int nW = an.GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PROP_LARGEUR).GetInt(); // basic width
			int nR = GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PROP_LARGEUR).GetInt();
			// For example, if `an` is 300 wide and the row is 280, the children move by +20 on X
			// and not at all on Y.
			if (nR != nW)
			{
				((GARRIRO.Ui.Selection.TranslatableElement) this).TranslateItems(nW - nR, 0);
			}
		}

		public GARRIRO.Public.IHM.ChampZR.AttributZR GEN_GetAttributParNom(String sNomAttribut)
		{
			// If the name is unknown, `an` reports the error itself and returns null.
			GARRIRO.Public.IHM.ChampZR.AttributZR attr = an.GEN_GetAttributParNom(sNomAttribut);
			GARRIRO.U.V.ObjectRegistry.T(attr);

			// Wrapping the attribute in ItemAttribute makes its GetItem return this row instead of
			// any other.
			return new GARRIRO.Ui.Selection.ItemAttribute(attr, this);
		}

		/// <summary>
		/// Ex:
		///		sNomAttribut = "Colonne2";
		/// </summary>
		public GARRIRO.Public.Core.Types.WDObjet GEN_GetValeurAttribut(String sNomAttribut)
		{
			GARRIRO.Public.IHM.ChampZR.AttributZR attributZR = an.GEN_GetAttributParNom(sNomAttribut);
			if (attributZR == null)
			{
				// Here a missing name gives null without another error; `an.GEN_GetAttributParNom`
				// has already reported it.
				return null;
			}
			return GEN_GetValeurAttribut(attributZR);
		}

		public override WDObjet GetSousElement(String Nom)
		{
			GARRIRO.Public.IHM.ChampZR.AttributZR attr;
			// Attribute names are tried before field names. TryGetAttribute reports nothing on a
			// miss, so the search falls through quietly to `base.W`.
			if (an.TryGetAttribute(Nom, out attr))
			{
				return new GARRIRO.Ui.Selection.ItemAttribute(attr, this);
			}
			else
			{
				GARRIRO.Ui.Selection.FieldElement infoSousItem = base.W(Nom);
				if (infoSousItem != null)
				{
					return infoSousItem;
				}
				else
				{
					// If the name is neither an attribute nor a field, the name is reported and
					// null is returned.
					GARRIRO.U.U.ErrorReport.T(GARRIRO.U.U.ErrorReportFactory.W(), Nom);
				}
			}
			return null;
		}

		public override WDObjet GetSousElement(WDObjet SousElement)
		{
			WDObjet SousElementValeurCache;

			// The checks run in a fixed order: number, then string, then the same two tests on
			// Valeur. A number goes to the int overload and a string to the name lookup.
			if (SousElement.EstTypeNumerique())
			{
				return GetSousElement(SousElement.GetInt());
			}
			else if (SousElement.EstTypeChaine())
			{
				return GetSousElement(SousElement.GetString());
			}
			else if ((SousElementValeurCache = SousElement.Valeur) != null)
			{
				if (SousElementValeurCache.EstTypeNumerique())
				{
					return GetSousElement(SousElementValeurCache.GetInt());
				}
				else if (SousElementValeurCache.EstTypeChaine())
				{
					return GetSousElement(SousElementValeurCache.GetString());
				}
			}

			// A value with no usable type is reported using its string form, and the method
			// returns null.
			GARRIRO.U.U.ErrorReport.T(GARRIRO.U.U.ErrorReportFactory.W(), SousElement.GetString());
			return null;
		}
	}
}
