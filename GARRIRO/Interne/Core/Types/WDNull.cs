using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.Core.Types
{
	/// <summary>
	/// Littéral NULL du WL (WDObjet.NULL) : une seule instance.<br/>
	/// Affecté à une instance ou à un tableau, il les libère (vEstTypeNull) ; lu comme valeur simple,
	/// il donne la valeur vide de chaque type ("", 0, faux), comme WDObjetImpl sans valeur.
	/// </summary>
	public class WDNull : WDTypeSimple
	{
		private static WDNull s_Instance;

		/// <summary>
		/// WDObjet.NULL is set from here during WDObjet's static initialisation, so neither this
		/// method nor the constructor reads any WDObjet static.
		/// </summary>
		public static WDNull getInstance()
		{
			if (s_Instance == null)
				s_Instance = new WDNull();
			return s_Instance;
		}

		private WDNull()
		{
		}

		public override WDObjet Valeur
		{
			set
			{
				// The literal itself cannot receive a value.
				Erreur.ThrowFatal(ErreurCore.AFFECTATION_INTERDITE_EXEC, GetNomType());
			}
		}

		public override bool vEstTypeNull()
		{
			return true;
		}

		public override bool vIsNull()
		{
			return true;
		}

		public override string GetNomType()
		{
			return MSG.Core.IDS_WLT_EMPTY;
		}

		public override WDObjet.WLTYPE GetTypeVar()
		{
			return WDObjet.WLTYPE.WLT_EMPTY;
		}

		public override string GetString()
		{
			return "";
		}

		public override int GetInt()
		{
			return 0;
		}

		public override long GetLong()
		{
			return 0;
		}

		public override double GetDouble()
		{
			return 0;
		}

		public override bool GetBool()
		{
			return false;
		}

		/// <summary>
		/// Nothing to reset: the literal has no value.
		/// </summary>
		public override void RazVariable()
		{
		}

		/// <summary>
		/// The literal stays single: a copy is the same instance.
		/// </summary>
		public override WDObjet Clone()
		{
			return this;
		}
	}
}
