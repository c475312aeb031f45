/*
 * Proxy holding a reference to a WL object instance together with its declared Type, so the
 * variable can still report a type while unallocated. Reads through Reference or Valeur reach the
 * held object. Assignment through Valeur copies the value into that object, or rebinds the
 * reference when a subclass makes _vIsInstanceDynamique return true.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using System;
using System.Reflection;

// Code C# correspondant aux instances WL en mémoire (variables de type objet)
namespace GARRIRO.Public.Core.Types
{
	/// <summary>
	/// Instance WL
	/// </summary>
	public class WDInstance : WDObjet_Proxy
	{
		protected WDObjet m_reference = null;
		protected Type m_type = null;


		public WDInstance(IWDInstanciable reference)
		{
			m_reference = (WDObjet)reference;
			// The declared type is taken from the wrapped object's runtime type, so this
			// constructor needs a non-null reference.
			m_type = reference.GetType();
		}

		protected internal WDInstance(IWDInstanciable reference, Type type)
		{
			m_reference = (WDObjet)reference;
			m_type = type;
		}

		public override void vLiberer()
		{
			m_reference = null;
		}

		public override void Release()
		{
			vLiberer();
		}


		public override string GetNomType()
		{
			return m_reference == null ? MSG.Core.IDS_WLT_OBJET_DYNAMIQUE : m_reference.GetNomType();
		}

		public override WLTYPE GetTypeVar()
		{
			if (m_reference != null)
				return base.GetTypeVar();
			// When unallocated, the kind comes from the declared type, checked as structure, then
			// class, then dino. A type implementing several of these takes the first match, and
			// anything else counts as an object.
			if (typeof(IWDStructure).IsAssignableFrom(m_type))
				return WLTYPE.WLT_STRUCT;
			if (typeof(IWDClasse).IsAssignableFrom(m_type))
				return WLTYPE.WLT_OBJ;
			if (typeof(IWDDino).IsAssignableFrom(m_type))
				return WLTYPE.WLT_DINO;
			return WLTYPE.WLT_OBJ;
		}

		//Indique si l'instance autorise une reference null (pour surcharge)
		protected virtual bool _vIsInstanceDynamique()
		{
			return false;
		}

		public override bool vIsAlloue()
		{
			return m_reference != null;
		}

		public override bool vEstTypeNull()
		{
			return false;
		}

		public override void RazVariable()
		{
			if (_vIsInstanceDynamique())
				vLiberer();
			else
				base.RazVariable();
		}


		public override WDObjet Reference
		{
			get
			{
				// Reading an unallocated reference reports either a dino error or a dynamic-object
				// error, depending on the declared type.
				if (m_reference == null)
				{
					if (typeof(IWDDino).IsAssignableFrom(m_type))
						Erreur.ThrowFatal(ErreurCore.DINO_PAS_ALLOUE, GetNomType());
					else
						Erreur.ThrowFatal(ErreurCore.DYNAMIQUE_PAS_ALLOUE, GetNomType());
				}
				return m_reference;
			}
		}

		public override void vOpPriseReference(WDObjet obj)
		{
			base.vOpPriseReference(obj);
		}

		public override void vOpCopie(WDObjet obj)
		{
			base.vOpCopie(obj);
		}

		public override bool vOpInstanceOf(Type type)
		{
			return m_reference != null && type.IsInstanceOfType(m_reference);
		}

		//Valeur de l'objet
		public override WDObjet Valeur
		{
			get
			{
				return Reference;
			}
			set
			{
				__Affecter(value, !_vIsInstanceDynamique());
			}
		}

		//Comparaison avec une référence null
		public override bool vIsNull()
		{
			return m_reference == null;
		}


		//Affectation générique
		private void __Affecter(WDObjet obj, bool bCopie)
		{
			// A null value releases the reference. An unallocated source is an error in copy mode
			// but releases the reference in rebind mode.
			if (obj.vEstTypeNull())
			{
				vLiberer();
				return;
			}

			if (!obj.vIsAlloue())
			{
				if (bCopie)
					Erreur.ThrowFatal(ErreurCore.AFFECTATION_PAS_ALLOUE);
				else
					vLiberer();
				return;
			}

			if (bCopie)
			{
				base.Valeur = obj;
			}
			else
			{
				WDObjet objRef = obj.vCheckType(typeof(IWDInstanciable)) as WDObjet;
				if (objRef != null && objRef.GetTypeVar() == GetTypeVar())
				{
					// Rebinding requires the source to match this variable's WLTYPE and to be an
					// instance of the declared type. For example, a derived-class object fits a
					// base-class variable, while an object of a sibling class clears the reference
					// instead.
					if (m_type.IsInstanceOfType(objRef))
						m_reference = objRef;
					else
						vLiberer();
					return;
				}
				Erreur.ThrowFatal(ErreurCore.POO_AFFECTATION_INTERDITE);
			}
		}

	}

}
