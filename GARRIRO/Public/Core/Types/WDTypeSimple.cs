/*
 * Base for scalar values whose value is the object itself. Each conversion reports
 * CONVERSION_INVALIDE naming the source and target types unless a subclass overrides it, while
 * binary conversion yields an empty array. Scalars always count as allocated, Release does
 * nothing, and Clone is a shallow field copy.
 */
using System;

namespace GARRIRO.Public.Core.Types
{

	public abstract class WDTypeSimple : WDObjet
	{
		public WDTypeSimple()
		{
		}

		public WDTypeSimple(WDObjet obj)
		{
			// The virtual SetValeur runs before the derived constructor's body, so a subclass
			// override sees only that subclass's field initializers, not the assignments in its
			// constructor.
			SetValeur(obj);
		}
		
		//Valeur de l'objet
		public override WDObjet Valeur
		{
			get
			{
				return this;
			}
		}

		public override int GetInt()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_I4);
			return 0;
		}
		public override long GetLong()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_I8);
			return 0;
		}
		public override double GetDouble()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_R8);
			return 0;
		}
		public override bool GetBool()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_BOOL);
			return false;
		}
		public override string GetDate()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_DATE);
			return null;
		}
		public override string GetHeure()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_TIME);
			return null;
		}
		public override string GetDateHeure()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_DATETIME);
			return null;
		}
		public override decimal GetMonetaire()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_CY);
			return new decimal(0);
		}
		public override byte[] GetDonneeBinaire()
		{
			return new byte[0];
		}
		public override long GetDuree()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_DUREE);
			return 0;
		}


		public override bool vIsAlloue()
		{
			return true;
		}

		public override void Release()
		{
		}


		public override WDObjet Clone()
		{
			// A shallow copy is enough for immutable fields such as bool or string; WDBuffer
			// overrides this method to copy its byte array.
			return this.MemberwiseClone() as WDObjet;
		}


		public override WDObjet GetMembre(String sNomMembre)
		{
			// Scalars have no named members, so member access is reported as the variable not
			// being an object.
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.VARIABLE_PAS_OBJET);
			return null;
		}

	}
}
