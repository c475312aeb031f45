/*
 * Builds an empty runtime value for a WLTYPE code. Each scalar code maps to a new instance of its
 * WDObjet subclass, while structure, object and dino codes go to __s_GetInstance, which works from
 * a reflected constructor. Any other code, or an exception while building, ends in
 * Erreur.ThrowFatal with TYPE_ELEMENT_WIN_PHONE.
 */
using System;
using System.Reflection;

using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.Core.Types
{
    public static class WDAllocateur
	{
		public static WDObjet s_GetInstance(WDObjet.WLTYPE type)
		{
			// With no constructor, structure, object and dino codes yield an unallocated
			// WDInstanceDynamique.
			return s_GetInstance(type, null, false);
		}

		public static WDObjet s_GetInstance(WDObjet.WLTYPE type, ConstructorInfo constructeur, bool bDynamique)
		{
			switch(type)
			{
				case WDObjet.WLTYPE.WLT_BOOL: return new WDBooleen();
				case WDObjet.WLTYPE.WLT_DSTR:
				case WDObjet.WLTYPE.WLT_CAR: return new WDChaine();
				case WDObjet.WLTYPE.WLT_BIN:
				case WDObjet.WLTYPE.WLT_MEMOIMG: return new WDBuffer();
				case WDObjet.WLTYPE.WLT_DATE : return new WDDate();
				case WDObjet.WLTYPE.WLT_DATETIME : return new WDDateHeure();
				case WDObjet.WLTYPE.WLT_DUREE : return new WDDuree();
				case WDObjet.WLTYPE.WLT_I4 : return new WDEntier();
				case WDObjet.WLTYPE.WLT_TIME : return new WDHeure();
				case WDObjet.WLTYPE.WLT_CY : return new WDMonetaire();
				case WDObjet.WLTYPE.WLT_R8 : return new WDReel();
				case WDObjet.WLTYPE.WLT_I8 : return new WDEntier8();
				case WDObjet.WLTYPE.WLT_STRUCT :
				case WDObjet.WLTYPE.WLT_OBJ :
				case WDObjet.WLTYPE.WLT_DINO : return __s_GetInstance(constructeur, bDynamique);
			}
			Erreur.ThrowFatal(ErreurCore.TYPE_ELEMENT_WIN_PHONE);
			return null;
		}

		private static WDObjet __s_GetInstance(ConstructorInfo constructor, bool bDynamique)
		{
			try
			{
				// No constructor gives a dynamic instance typed as IWDClasse, and bDynamique gives
				// one typed as the constructor's class; in both cases no object is built.
				if (constructor == null)
					return new WDInstanceDynamique();
				else if (bDynamique)
					return new WDInstanceDynamique(constructor.DeclaringType);
				else
				{
					// Every parameter is passed as null: a constructor taking three parameters
					// gets new object[3], and one taking none gets a null array.
					object[] tabParams = null;
					int nNbParams = constructor.GetParameters().Length;
					if (nNbParams > 0)
						tabParams = new object[nNbParams];

					// Structures are returned as built. Other types are wrapped in WDInstance, so
					// a result not implementing IWDInstanciable fails its cast and is caught
					// below.
					if (typeof(IWDStructure).IsAssignableFrom(constructor.DeclaringType))
						return (WDObjet)constructor.Invoke(tabParams);
					else
						return new WDInstance((IWDInstanciable)constructor.Invoke(tabParams));
				}
			}
			catch (System.Exception)
			{
			}
			Erreur.ThrowFatal(ErreurCore.TYPE_ELEMENT_WIN_PHONE);
			return null;
		}
	}

}
