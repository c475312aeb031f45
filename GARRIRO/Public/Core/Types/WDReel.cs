/*
 * Real-number value of the runtime type system, held in one double. Constructors and setters
 * convert integers and booleans into it, getters convert it out through WDConvertisseur, and
 * serialisation appends it after the base class fields.
 */
using System;
using System.Collections.Generic;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Util;

namespace GARRIRO.Public.Core.Types
{
  public class WDReel : WDTypeSimple
  {
    /// <summary>
    /// Tolerance of s_bEgalite: two values are equal when their difference is strictly between
    /// -0.000001 and 0.000001, so 1.0 and 1.0000005 are equal.
    /// </summary>
    static private double EPSILON_R8 = 0.000001;

    public WDReel()
    {
      this.m_dReel = 0;
    }
    public WDReel(Double dEntier)
    {
      this.m_dReel = dEntier;
    }

    public WDReel(Int32 nEntier)
    {
      this.m_dReel = 0;
      this.SetValeur(nEntier);
    }

    public WDReel(Int64 lLong)
    {
      this.m_dReel = 0;
      this.SetValeur(lLong);
    }

    public WDReel(String sEntier)
    {
      this.m_dReel = 0;
      this.SetValeur(sEntier);
    }

    public WDReel(Boolean bEntier)
    {
      this.m_dReel = 0;
      this.SetValeur(bEntier);
    }

    public WDReel(WDObjet obj)
    {
      this.m_dReel = 0;
      this.SetValeur(obj);
    }
    public override WDObjet Valeur
    {
      set
      {
        // Reads the argument through GetValeur before taking it as a double.
        this.m_dReel = value.GetValeur().GetDouble();
      }
    }

    public override void SetValeur(Int32 nEntier)
    {
      m_dReel = nEntier;
    }

    public override void SetValeur(Double dDouble)
    {
      m_dReel = dDouble;
    }

    public override void SetValeur(Int64 lLong)
    {
      m_dReel = lLong;
    }

    public override void SetValeur(Boolean bBooleen)
    {
      // true becomes 1 and false becomes 0.
      if (bBooleen == true)
        m_dReel = 1;
      else
        m_dReel = 0;
    }

    public override void RazVariable()
    {
      m_dReel = 0;
    }

    public override string GetNomType()
    {
      return GARRIRO.MSG.Core.IDS_WLT_R8;
    }

    public override WDObjet.WLTYPE GetTypeVar()
    {
      return WLTYPE.WLT_R8;
    }

    public override String GetString()
    {
      return WDConvertisseur.s_DoubleVersChaine(m_dReel);
    }

    public override Int32 GetInt()
    {
      return WDConvertisseur.s_DoubleVersEntier32(m_dReel);
    }

    public override Int64 GetLong()
    {
      return WDConvertisseur.s_DoubleVersEntier64(m_dReel);
    }

    public override double GetDouble()
    {
      return m_dReel;
    }

    public override Boolean GetBool()
    {
      // Only exactly zero is false; NaN compares unequal to zero and gives true.
      if (m_dReel == 0)
        return false;
      return true;
    }

    public override decimal GetMonetaire()
    {
      // The decimal cast throws OverflowException for NaN, infinities or magnitudes beyond the
      // range of decimal.
      return (decimal)m_dReel;
    }

    public override Int64 GetDuree()
    {
      return GetLong();
    }

    public override byte[] GetDonneeBinaire()
    {
      return WDConvertisseur.s_DoubleVersByteArray(m_dReel);
    }

    override public void vOpInc()
    {
      m_dReel++;
    }

    override public void vOpDec()
    {
      m_dReel--;
    }

    public static bool s_bEgalite(double dValeur1, double dValeur2)
    {
      bool bEgal = ((dValeur1 - dValeur2) < EPSILON_R8) && ((dValeur1 - dValeur2) > -EPSILON_R8);
      return bEgal;
    }

    protected override void _vSerialise(Queue<object> file)
    {
      base._vSerialise(file);

      // Written after the base fields, so _vDeserialise must read in the same order; the unboxing
      // cast there requires the queued item to be a boxed double.
      file.Enqueue(this.m_dReel);
    }

    protected override void _vDeserialise(Queue<object> file)
    {
      base._vDeserialise(file);

      this.m_dReel = (double)(file.Dequeue());
    }

    Double m_dReel;
  }
}
