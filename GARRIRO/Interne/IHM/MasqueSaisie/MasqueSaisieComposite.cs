using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
	/// <summary>
	/// Masque de saisie [.NET] composé de 2 (ou + ?) masques.
	/// </summary>
	public class MasqueSaisieComposite : MasqueSaisieBase
	{
		protected List<IMasqueSaisie> m_ListeMasque = new List<IMasqueSaisie>();

		private ValeurMasqueLocal	m_ValeurLocalePourMasque = null;

		/// <summary>
		/// Each child mask is pointed at the shared local value, not the real field, so the chain
		/// in vToValeurInterne and vToValeurAffichee works on one buffer.
		/// </summary>
		public override void vSetUIChamp(IUIControlPourMasque champ)
		{
			base.vSetUIChamp(champ);

			m_ValeurLocalePourMasque = new ValeurMasqueLocal(champ);
			foreach (MasqueSaisieBase _masque in m_ListeMasque)
			{
				_masque.vSetUIChamp(m_ValeurLocalePourMasque);
			}
		}
		/// <summary>
		/// Création d'un masque combinant plusieurs autres masques.
		/// </summary>
        public MasqueSaisieComposite(IUIControlPourMasque ChampPourMasque, params Type[] ClassesMasqueCombines)
            : base(ChampPourMasque)
		{
            if (ChampPourMasque != null)
            {
				m_ValeurLocalePourMasque = new ValeurMasqueLocal(ChampPourMasque);
            }

			foreach (Type cls in ClassesMasqueCombines)
			{
				__AjouteMasque(cls);
			}
		}

		public MasqueSaisieComposite(IUIControlPourMasque ChampPourMasque, params MasqueSaisieBase[] MasqueCombines)
			: base(ChampPourMasque)
		{
			if (ChampPourMasque != null)
			{
				m_ValeurLocalePourMasque = new ValeurMasqueLocal(ChampPourMasque);
			}
			foreach (MasqueSaisieBase Masque in MasqueCombines)
			{
				_AjouteMasque(Masque);
			}
		}

		/// <summary>
		/// Takes the first public constructor found and passes the local value as its only
		/// argument, so each listed class needs a constructor taking a single field argument.
		/// </summary>
		private void __AjouteMasque(Type ClassMasque)
		{
			ConstructorInfo constr = ClassMasque.GetConstructors()[0];
			IMasqueSaisie masque = constr.Invoke(new object[] { m_ValeurLocalePourMasque }) as IMasqueSaisie;
			m_ListeMasque.Add(masque);
		}

		protected void _AjouteMasque(MasqueSaisieBase mask)
		{
			mask.vSetUIChamp(m_ValeurLocalePourMasque);
			m_ListeMasque.Add(mask);
		}


		/// <summary>
		/// Each mask's stored output becomes the next mask's displayed input, so list order decides
		/// the result. Only the final value is written to the real field.
		/// </summary>
		public override void vToValeurInterne()
		{
			// On part de la source
			m_ValeurLocalePourMasque.UpdateFromSource();
			// Et on propage la valeur successivement entre les différents masques
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				masque.vToValeurInterne();
				m_ValeurLocalePourMasque.ValeurAffichée = m_ValeurLocalePourMasque.ValeurInterne;
			}

			// et à la fin on sauvegarde tout
			m_UIChamp.ValeurInterne = m_ValeurLocalePourMasque.ValeurInterne;
		}

		/// <summary>
		/// Mirror of vToValeurInterne: each mask's displayed output is fed back as the next mask's
		/// stored input.
		/// </summary>
		public override void vToValeurAffichee()
		{
			// On part de la source
			m_ValeurLocalePourMasque.UpdateFromSource();
			// Et on propage la valeur successivement entre les différents masques
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				masque.vToValeurAffichee();
				m_ValeurLocalePourMasque.ValeurInterne = m_ValeurLocalePourMasque.ValeurAffichée;
			}

			// et à la fin on sauvegarde tout
			m_UIChamp.ValeurAffichée = m_ValeurLocalePourMasque.ValeurAffichée;
		}

		/// <summary>
		/// Accepts the key as soon as one child accepts it; an empty list rejects every key.
		/// </summary>
		public override bool vbToucheValide( Key eTouche, int PlatformKeyCode )
		{
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				if (masque.vbToucheValide(eTouche, PlatformKeyCode))
					return true;
			}
			return false;
		}

		public override ACTIONSAISIE veCaractereValide( char c, int nPosition )
		{
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				// Tested as a flag so that results combining Valide with other flags
				// still count as accepted.
				if (Option.bIsTrue((int)masque.veCaractereValide(c, nPosition), (int)ACTIONSAISIE.Valide))
					return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;
			}
			return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
		}
	}


	/// <summary>
	/// Masque composite qui exige que toutes les conditions soient vraies pour que la saisie soit validée.
	/// </summary>
	public class MasqueSaisieComposite_ET : MasqueSaisieComposite
	{
        public MasqueSaisieComposite_ET(params Type[] MasqueComposes)
			: base(null, MasqueComposes)
		{
        }

        public MasqueSaisieComposite_ET(params MasqueSaisieBase[] MasqueComposes)
            : base(null, MasqueComposes)
        {
        }

        public MasqueSaisieComposite_ET(Type ClassMasque, MasqueSaisieBase Masque)
            : base(null, ClassMasque)
        {
            _AjouteMasque(Masque);
        }

		/// <summary>
		/// Every child is asked even after one refuses, so each sees every key. An empty list
		/// accepts every key.
		/// </summary>
		public override bool vbToucheValide( Key eTouche, int PlatformKeyCode )
		{
			bool bValidee = true;
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				bValidee &= masque.vbToucheValide(eTouche, PlatformKeyCode);
			}
			return bValidee;
		}

		public override ACTIONSAISIE veCaractereValide( char c, int nPosition )
		{
			bool bValidee = true;
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				bValidee &= Option.bIsTrue((int)masque.veCaractereValide(c, nPosition), (int)ACTIONSAISIE.Valide);
			}
			if (!bValidee)
				return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
			return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;
		}

	}


	/// <summary>
	/// Masque composite qui exige que seulement une condition sur toutes soit vraies pour que la saisie soit validée.
	/// </summary>
	public class MasqueSaisieComposite_OU : MasqueSaisieComposite
	{
        public MasqueSaisieComposite_OU(params Type[] ClassMasqueComposes)
			: base(null, ClassMasqueComposes)
		{
		}

        public MasqueSaisieComposite_OU(params MasqueSaisieBase[] MasqueComposes)
            : base(null, MasqueComposes)
		{
		}

		/// <summary>
		/// Unlike the base composite, this asks every child rather than stopping at the first that
		/// accepts. An empty list rejects every key.
		/// </summary>
		public override bool vbToucheValide( Key eTouche, int PlatformKeyCode )
		{
			bool bValide = false;
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				bValide |= masque.vbToucheValide(eTouche, PlatformKeyCode);
			}
			return bValide;
		}

		public override ACTIONSAISIE veCaractereValide( char c, int nPosition )
		{
			bool bValide = false;
			foreach (IMasqueSaisie masque in m_ListeMasque)
			{
				bValide |= Option.bIsTrue((int)masque.veCaractereValide(c, nPosition), (int)ACTIONSAISIE.Valide);
			}
			if (!bValide)
				return ACTIONSAISIE.AnnuleSaisie | ACTIONSAISIE.RestaureSelection;
			return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;
		}
	}
}
