/*
 * Public entry points for change detection; each overload forwards its arguments. The overloads
 * without a threshold pass null, so every sensor update calls the procedure.
 */
using GARRIRO.Interne.WL.Capteur;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Public.WL.Capteur
{
	public static partial class APICapteur
	{
		/// <summary>
		/// With only a procedure name, all three axes are watched at the normal 200 ms rate.
		/// </summary>
		public static WDObjet GEN_CapteurDetecteChangementAcceleration(string sNomProcedure, int nAxeDeplacement = AttitudeConverter.AxeTous, int nFrequence = AttitudeConverter.FrequenceNormale)
		{
			return m_vStart_DetectionChangementAcceleration(sNomProcedure, nAxeDeplacement, nFrequence, null);
		}
		
		public static WDObjet GEN_CapteurDetecteChangementAcceleration(string sNomProcedure, int nAxeDeplacement, int nFrequence, double dSeuil)
		{
			return m_vStart_DetectionChangementAcceleration(sNomProcedure, nAxeDeplacement, nFrequence, dSeuil);
		}

		/// <summary>
		/// Defaults to all orientation axes at the normal rate.
		/// </summary>
		public static WDObjet GEN_CapteurDetecteChangementOrientation(string sNomProcedure, int nOrientation = AttitudeConverter.OrientationTous, int nFrequence = AttitudeConverter.FrequenceNormale)
		{
			return m_vStart_DetectionChangementOrientation(sNomProcedure, nOrientation, nFrequence, null);
		}
		public static WDObjet GEN_CapteurDetecteChangementOrientation(string sNomProcedure, int nOrientation, int nFrequence, double dSeuil)
		{
			return m_vStart_DetectionChangementOrientation(sNomProcedure, nOrientation, nFrequence, dSeuil);
		}
	}
}
