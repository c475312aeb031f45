/*
 * Base for composite values whose value is the object itself. Every scalar conversion reports
 * CONVERSION_INVALIDE with the source type name and the target type name, except GetDonneeBinaire,
 * which yields an empty array. Such values always count as allocated, member access reports
 * VARIABLE_PAS_OBJET, and Clone copies fields shallowly.
 */
using System;

namespace GARRIRO.Public.Core.Types
{

	public abstract class WDTypeComplexe : WDObjet
	{
		public override WDObjet Valeur
		{
			get
			{
				return this;
			}
		}

		public override string GetString()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_DSTRAW);
			return "";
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
		/// <summary>
		/// Binary conversion is not an error for composites; each call returns a new zero-length
		/// array.
		/// </summary>
		public override byte[] GetDonneeBinaire()
		{
			return new byte[0];
		}
		public override long GetDuree()
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.CONVERSION_INVALIDE, GetNomType(), MSG.Core.IDS_WLT_DUREE);
			return 0;
		}

		/// <summary>
		/// Composites count as allocated as soon as they exist.
		/// </summary>
		public override bool vIsAlloue()
		{
			return true;
		}


		public override WDObjet Clone()
		{
			// MemberwiseClone copies field references, so a cloned WDSerie shares its value array
			// with the original.
			return this.MemberwiseClone() as WDObjet;
		}


		/// <summary>
		/// Accessing a named member is reported as the variable not being an object.
		/// </summary>
		public override WDObjet GetMembre(String sNomMembre)
		{
			Interne.Core.Erreur.ThrowFatal(Interne.Core.ErreurCore.VARIABLE_PAS_OBJET);
			return null;
		}

	}

}
