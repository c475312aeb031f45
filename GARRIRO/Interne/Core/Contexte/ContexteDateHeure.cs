/*
 * Holds a default date string and a default time string in a global context registered with
 * ContexteManager. DateHeureDefaut joins the two strings, and Dispose clears both.
 */
using System;

namespace GARRIRO.Interne.Core.Contexte
{
	public class ContexteDateHeure : IWDContexte
	{
		private string m_sDateDefaut;

		private string m_sHeureDefaut;

		public string DateDefaut
		{
			get
			{
				return this.m_sDateDefaut;
			}
			set
			{
				this.m_sDateDefaut = value;
			}
		}

		public string HeureDefaut
		{
			get
			{
				return this.m_sHeureDefaut;
			}
			set
			{
				this.m_sHeureDefaut = value;
			}
		}

		public string DateHeureDefaut
		{
			get
			{
				// The parts are joined with no separator: a date "D" and a time "T" give "DT". If
				// either part is null the result is null, but empty strings still join.
				if (m_sDateDefaut != null && m_sHeureDefaut != null)
				{
					return m_sDateDefaut + m_sHeureDefaut;
				}

				return null;
			}
		}

		public override TypeContexte Type
		{
			get
			{
				return TypeContexte.CTX_DATEHEURE;
			}
		}

		public override bool Global
		{
			get
			{
				return true;
			}
		}

		static ContexteDateHeure()
		{
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_DATEHEURE, typeof(ContexteDateHeure));
		}

		public static ContexteDateHeure Instance
		{
			get
			{
				ContexteDateHeure result = ContexteManager.Current.GetContexte(TypeContexte.CTX_DATEHEURE) as ContexteDateHeure;
				return result;
			}
		}

		public override void Dispose()
		{
			this.m_sDateDefaut = null;
			this.m_sHeureDefaut = null;
			base.Dispose();
		}
	}
}
