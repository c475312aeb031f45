using GARRIRO.Interne.Core;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.WL.Capteur;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;

namespace GARRIRO.Public.WL.Capteur
{
	public static partial class APICapteur
	{
		/// <summary>
		/// The procedure is found by name (three parameters: Z, Y, X) and called from each reading that passes the
		/// threshold. It replaces any earlier acceleration detection.
		/// </summary>
		private static WDObjet m_vStart_DetectionChangementAcceleration(string sNomProcedure, int nAxeDeplacement, int nFrequence, double? dSeuil)
		{
			using (new AutoNotifieFonctionWL(MSG.WL.CapteurDetecteChangementAcceleration))
			{
				WDCallback callback = WDProjet.Instance.GetProcedureParIndirection(sNomProcedure, 3);
				MotionSensorService.Instance.StartCallbackChangementAcceleration(new C_Capteur_DetectionChangementAcceleration(callback, nAxeDeplacement, nFrequence, dSeuil));
				return new WDBooleen(true);
			}
		}

		/// <summary>
		/// Same as the acceleration detection, on the motion sensor's attitude (in degrees).
		/// </summary>
		private static WDObjet m_vStart_DetectionChangementOrientation(string sNomProcedure, int nOrientation, int nFrequence, double? dSeuil)
		{
			using (new AutoNotifieFonctionWL(MSG.WL.CapteurDetecteChangementOrientation))
			{
				WDCallback callback = WDProjet.Instance.GetProcedureParIndirection(sNomProcedure, 3);
				MotionSensorService.Instance.StartCallbackChangementOrientation(new C_Capteur_DetectionChangementOrientation(callback, nOrientation, nFrequence, dSeuil));
				return new WDBooleen(true);
			}
		}
	}
}
