/*
 * Base for objects that are not plain values, such as fields, windows and collections. Each typed
 * getter forwards to Valeur and returns an empty default when Valeur is null: empty string, 0,
 * false, null or WLT_EMPTY. Allocation always reports true, reset and release do nothing, and
 * cloning hands back the same instance.
 */
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core.Exception;

#pragma warning disable 1591

namespace GARRIRO.Public.Core.Types
{
	public abstract class WDObjetImpl : WDObjet
	{
		public override string GetString()
		{
			// Example: an object with no underlying value reads as "" here and as 0 from GetInt,
			// instead of throwing.
			if (Valeur == null)
			{
				return "";
			}
			return Valeur.GetString();
		}
		
		public override int GetInt()
		{
			if (Valeur == null)
			{
				return 0;
			}
			return Valeur.GetInt();
		}
		public override long GetLong()
		{
			if (Valeur == null)
			{
				return 0;
			}
			return Valeur.GetLong();
		}
		public override double GetDouble()
		{
			if (Valeur == null)
			{
				return 0;
			}
			return Valeur.GetDouble();
		}
		public override bool GetBool()
		{
			if (Valeur == null)
			{
				return false;
			}
			return Valeur.GetBool();
		}
		public override string GetDate()
		{
			if (Valeur == null)
			{
				return "";
			}
			return Valeur.GetDate();
		}
		public override string GetHeure()
		{
			if (Valeur == null)
			{
				return "";
			}
			return Valeur.GetHeure();
		}
		public override string GetDateHeure()
		{
			if (Valeur == null)
			{
				return "";
			}
			return Valeur.GetDateHeure();
		}
		public override decimal GetMonetaire()
		{
			if (Valeur == null)
			{
				return 0;
			}
			return Valeur.GetMonetaire();
		}
		public override long GetDuree()
		{
			if (Valeur == null)
			{
				return 0;
			}
			return Valeur.GetDuree();
		}
		public override byte[] GetDonneeBinaire()
		{
			if (Valeur == null)
			{
				// Unlike the other getters, the binary getter's empty default is null, so callers
				// must check it.
				return null;
			}
			return Valeur.GetDonneeBinaire();
		}
		
		public override WLTYPE GetTypeVar()
		{
			if (Valeur == null)
			{
				// With no underlying value, the type reported is WLT_EMPTY rather than the
				// object's own kind.
				return WLTYPE.WLT_EMPTY;
			}
			return Valeur.GetTypeVar();
		}
		
		/// <summary>
		/// Such objects always count as allocated, whatever Valeur holds.
		/// </summary>
		public override bool vIsAlloue()
		{
			return true;
		}
		
		/// <summary>
		/// Resetting does nothing, because this object holds no value of its own to clear.
		/// </summary>
		public override void RazVariable()
		{
		}
		
		public override void Release()
		{
		}
		
		/// <summary>
		/// Un objet de ce niveau (champ, fenêtre, collection) n'est pas une valeur : il n'est pas copié.
		/// </summary>
		public override WDObjet Clone()
		{
			return this;
		}
	}
}
