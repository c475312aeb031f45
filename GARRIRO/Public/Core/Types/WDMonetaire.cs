using System;
using System.Collections.Generic;
using GARRIRO.Interne.Core.Types;

namespace GARRIRO.Public.Core.Types
{
  /// <summary>
  /// Currency value holding a decimal; every integer, real, string, boolean and object input is
  /// stored as that decimal.
  /// </summary>
  public class WDMonetaire : WDTypeSimple
  {
    public WDMonetaire()
    {
      this.m_dMonetaire = 0;
    }

    public WDMonetaire(Decimal dMonetaire)
    {
      this.m_dMonetaire = dMonetaire;
    }

    public override WDObjet Valeur
    {
      set
      {
        this.m_dMonetaire = value.GetValeur().GetMonetaire();
      }
    }

    public override void RazVariable()
    {
      m_dMonetaire = 0;
    }

    public override string GetNomType()
    {
      return GARRIRO.MSG.Core.IDS_WLT_CY;
    }

    public override WDObjet.WLTYPE GetTypeVar()
    {
      return WLTYPE.WLT_CY;
    }

    public override String GetString()
    {
      return WDConvertisseur.s_DecimalVersChaine(m_dMonetaire);
    }

    /// <summary>
    /// Integer reads truncate toward zero and saturate at the integer range.
    /// </summary>
    public override Int32 GetInt()
    {
      return WDConvertisseur.s_MonetaireVersEntier32(m_dMonetaire);
    }

    public override Int64 GetLong()
    {
      return WDConvertisseur.s_MonetaireVersEntier64(m_dMonetaire);
    }

    public override double GetDouble()
    {
      return (double)m_dMonetaire;
    }

    public override Boolean GetBool()
    {
      return m_dMonetaire != 0;
    }

    public override decimal GetMonetaire()
    {
      return m_dMonetaire;
    }

    /// <summary>
    /// A duration is the same integer conversion as GetLong.
    /// </summary>
    public override Int64 GetDuree()
    {
      return GetLong();
    }

    /// <summary>
    /// The 16 bytes of the decimal: low, middle and high 32-bit parts of the value, then the
    /// flags word (scale and sign).
    /// </summary>
    public override byte[] GetDonneeBinaire()
    {
      int[] tabParties = Decimal.GetBits(m_dMonetaire);
      byte[] tabOctets = new byte[16];
      for (int i = 0; i < 4; i++)
        Buffer.BlockCopy(BitConverter.GetBytes(tabParties[i]), 0, tabOctets, i * 4, 4);
      return tabOctets;
    }

    override public void vOpInc()
    {
      m_dMonetaire++;
    }

    override public void vOpDec()
    {
      m_dMonetaire--;
    }

    /// <summary>
    /// Exact comparison (no epsilon, unlike reals): negative, 0 or positive.
    /// </summary>
    public static int s_nCompare(decimal dValeur1, decimal dValeur2)
    {
      return Decimal.Compare(dValeur1, dValeur2);
    }

    protected override void _vSerialise(Queue<object> file)
    {
      base._vSerialise(file);

      file.Enqueue(this.m_dMonetaire);
    }

    protected override void _vDeserialise(Queue<object> file)
    {
      base._vDeserialise(file);

      this.m_dMonetaire = (decimal)(file.Dequeue());
    }

    Decimal m_dMonetaire;
  }
}
