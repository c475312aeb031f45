/*
 * Base class of the detection handlers. OnDetectionMouvement, subscribed to sensor updates, asks
 * the subclass whether a reading should fire and only then runs the subclass's callback.
 */
using GARRIRO.Interne.Core;
using Microsoft.Devices.Sensors;

namespace GARRIRO.Interne.WL.Capteur
{
	internal abstract class MotionEventHandler<TReading> : IMotionEventHandler<TReading> where TReading : ISensorReading
	{
		protected WDCallback m_Callback;
		int m_nFrequence;
		/// <summary>
		/// Null means no threshold; the shown subclasses then fire on every reading.
		/// </summary>
		double? m_dSeuil = null;

		protected abstract void _vExecuteCallback(SensorReadingEventArgs<TReading> e);

		protected MotionEventHandler(WDCallback callback, int nFrequence, double? dSeuil)
		{
			m_Callback = callback;
			m_nFrequence = nFrequence;
			m_dSeuil = dSeuil;
		}

		public int Frequence
		{
			get { return m_nFrequence; }
		}

		public double? Seuil
		{
			get { return m_dSeuil; }
		}

		public void OnDetectionMouvement(object sender, SensorReadingEventArgs<TReading> e)
		{
			if (_vbMouvementDeclencheCallback(e))
			{
				_vExecuteCallback(e);
			}
		}

		/// <summary>
		/// A subclass that does not override this never fires.
		/// </summary>
		protected virtual bool _vbMouvementDeclencheCallback(SensorReadingEventArgs<TReading> e)
		{
			return false;
		}
	}
}
