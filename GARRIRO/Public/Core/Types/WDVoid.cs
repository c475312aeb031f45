/*
 * Placeholder for a procedure call that produced no value; reading its Reference raises the fatal
 * VALEUR_RETOUR_ATTENDUE error, naming the procedure when one was given.
 */
using System;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core.Contexte;

namespace GARRIRO.Public.Core.Types
{
  public class WDVoid : WDObjet_Proxy
  {
    string m_sProcedure;

    public WDVoid()
    {

    }

    public WDVoid(string sNomProcedure)
    {
      m_sProcedure = sNomProcedure;
    }

    public override WDObjet Reference
    {
      get
      {
        __ErreurAccesInterdit();
        return this;
      }
    }

    public override void Release()
    {
      // After Release the name is cleared, so a later access error carries an empty argument.
      m_sProcedure = null;
    }

    private void __ErreurAccesInterdit()
    {
      if (String.IsNullOrEmpty(m_sProcedure))
      {
        Erreur.ThrowFatal(ErreurCore.VALEUR_RETOUR_ATTENDUE, "");
      }
      else
        Erreur.ThrowFatal(ErreurCore.VALEUR_RETOUR_ATTENDUE, m_sProcedure);
    }

    /// <summary>
    /// Shared instance with no procedure name.
    /// </summary>
    static public readonly WDVoid Instance = new WDVoid();
  }
}
