/*
 * Boolean value that stores one bool and sets it from numbers by the rule that nonzero means true.
 * It reads back as "1"/"0" text, 1/0 numbers, 1.0/0.0 currency, or bytes from WDConvertisseur.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using System.Collections.Generic;

namespace GARRIRO.Public.Core.Types
{
	public class WDBooleen : WDTypeSimple
	{
		private bool m_bBooleen = false;

		/// <summary>
		/// Shared instances, built once at type initialization and returned by False and True.
		/// </summary>
		private static WDBooleen m_False = new WDBooleen(false);
		private static WDBooleen m_True = new WDBooleen(true);

		public static WDBooleen False
		{
			get
			{
				return m_False;
			}
		}

		public static WDBooleen True
		{
			get
			{
				return m_True;
			}
		}





		public WDBooleen()
		{
			m_bBooleen = false;
		}

		public WDBooleen(int nEntier)
		{
			m_bBooleen = false;
			SetValeur(nEntier);
		}

		public WDBooleen(long lLong)
		{
			m_bBooleen = false;
			SetValeur(lLong);
		}

		public WDBooleen(string sChaine)
		{
			m_bBooleen = false;
			SetValeur(sChaine);
		}

		public WDBooleen(double dEntier)
		{
			m_bBooleen = false;
			SetValeur(dEntier);
		}

		public WDBooleen(bool bEntier)
		{
			m_bBooleen = bEntier;
		}

		public WDBooleen(WDObjet obj)
		{
			m_bBooleen = false;
			SetValeur(obj);
		}

		public override WDObjet Valeur
		{
			set
			{
				// The assigned value is first resolved through GetValeur, then reduced to its own
				// GetBool conversion.
				m_bBooleen = value.GetValeur().GetBool();
			}
		}





		public override void SetValeur(int nEntier)
		{
			m_bBooleen = (nEntier != 0);
		}

		public override void SetValeur(double dDouble)
		{
			// Any nonzero double is true; -0.0 equals 0 so it is false, while NaN differs from 0
			// and gives true.
			m_bBooleen = (dDouble != 0);
		}

		public override void SetValeur(long lLong)
		{
			m_bBooleen = (lLong != 0);
		}

		public override void SetValeur(bool bBooleen)
		{
			m_bBooleen = bBooleen;
		}

		public override void RazVariable()
		{
			m_bBooleen = false;
		}





		public override string GetNomType()
		{
			return MSG.Core.IDS_WLT_BOOL;
		}

		public override WLTYPE GetTypeVar()
		{
			return WLTYPE.WLT_BOOL;
		}




		public override string GetString()
		{
			return m_bBooleen ? "1" : "0";
		}

		public override int GetInt()
		{
			return m_bBooleen ? 1 : 0;
		}

		public override long GetLong()
		{
			return m_bBooleen ? 1 : 0;
		}

		public override double GetDouble()
		{
			return m_bBooleen ? 1 : 0;
		}

		public override bool GetBool()
		{
			return m_bBooleen;
		}

		public override decimal GetMonetaire()
		{
			// decimal(10, 0, 0, false, 1) is 10 scaled by one decimal place, so true yields 1.0
			// and false yields 0.0.
			return m_bBooleen ? new decimal(10, 0, 0, false, 1) : new decimal(0, 0, 0, false, 1);
		}

		public override byte[] GetDonneeBinaire()
		{
			return WDConvertisseur.s_BooleenVersByteArray(m_bBooleen);
		}

		/// <summary>
		/// Base state goes first and the bool last, and _vDeserialise must dequeue in this same
		/// order.
		/// </summary>
		protected override void _vSerialise(Queue<object> file)
		{
			base._vSerialise(file);
			file.Enqueue(m_bBooleen);
		}

		protected override void _vDeserialise(Queue<object> file)
		{
			base._vDeserialise(file);
			m_bBooleen = (bool)file.Dequeue();
		}
	}

}
