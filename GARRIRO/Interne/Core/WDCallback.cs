/*
 * Invokes a method found by reflection with WDObjet arguments and returns a WDObjet.
 * AppelleMethode fits the argument count to the method's signature, then AppelleMethodeDirect
 * invokes on the stored instance and returns a WDVoid carrying the procedure name when the result
 * is null or not a WDObjet.
 */
using System;
using System.Reflection;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core;

namespace GARRIRO.Interne.Core
{
  public class WDCallback
  {
    String m_sNomMethode;
    MethodInfo m_Methode;
    Object m_Instance;
        
    public WDCallback(String sNomMethode, MethodInfo methode , Object instance)
    {
      this.m_Methode = methode;
      this.m_sNomMethode = sNomMethode;
      this.m_Instance = instance;
    }

    public WDObjet AppelleMethodeDirect(WDObjet[] tabParametres)
    {
      Object objResult = null;
      try
      {
        objResult = m_Methode.Invoke(this.m_Instance, tabParametres);
      }
      catch (TargetInvocationException e)
      {
        throw e.InnerException;
      }
      if (objResult == null)
      {
        return new WDVoid(this.m_sNomMethode);
      }
      if (objResult is WDObjet)
      {
        return objResult as WDObjet;
      }
      return new WDVoid(this.m_sNomMethode);
    }

    public WDObjet AppelleMethode(params WDObjet[] parametres)
    {
      int nNbParametres = m_Methode.GetParameters().Length;
      int nNbParamAppelle = parametres.Length;

      // When arguments are missing, the count is extended over the following optional parameters
      // up to the first required one; for f(a, b = ..., c = ...) called with one argument it
      // becomes 3, and b and c receive new WDVoid objects rather than their declared defaults.
      if (nNbParamAppelle < nNbParametres)
      {
        for (; nNbParamAppelle < nNbParametres; nNbParamAppelle++)
        {
          if (m_Methode.GetParameters()[nNbParamAppelle].IsOptional == false)
          {
            break;
          }
        }
      }
      else
      {
        // Extra arguments are dropped: four arguments for a two-parameter method pass only the
        // first two.
        nNbParamAppelle = nNbParametres;
      }

      WDObjet[] parametresDirect = new WDObjet[nNbParamAppelle];
      for (int i = 0; i < nNbParamAppelle; i++)
      {
        if (i < parametres.Length)
        {
          parametresDirect[i] = parametres[i];
        }
        else
        {
          parametresDirect[i] = new WDVoid();
        }
      }

      return this.AppelleMethodeDirect(parametresDirect);

    }
  }
}
