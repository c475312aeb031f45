using System;
using Microsoft.Devices.Sensors;

namespace GARRIRO.Interne.WL.Capteur
{
	public partial class MotionSensorService
	{
		/// <summary>
		/// Drops the shake handler.
		/// </summary>
		private void StopCallbackSecoue()
		{
			this.Secoue = null;
		}

		/// <summary>
		/// Stops and releases the motion sensor that the shake handler listens to.
		/// </summary>
		private void StopCallbackMouvement()
		{
			this.StopWrapper<MotionWrapper, MotionReading>(ref this.MotionSecoue);
		}
	}

	/// <summary>
	/// A shake starts once the force stays at or above FORCE_SECOUSSE for DelaiDebut (Callback), and ends once it
	/// stays below for DelaiFin (EndCallback).
	/// </summary>
	internal partial class C_Capteur_DetectionSecousse
	{
		/// <summary>
		/// Force of an acceleration of 1 g (see GetForce).
		/// </summary>
		private const float FORCE_SECOUSSE = 1200f;

		private bool IsSecouSimpleStart(SensorReadingEventArgs<MotionReading> e)
		{
			DateTimeOffset dtMaintenant = DateTimeOffset.Now;
			if (GetForce(e.SensorReading) < FORCE_SECOUSSE)
			{
				m_dtDebut = default(DateTimeOffset);
				return false;
			}
			if (m_dtDebut == default(DateTimeOffset))
			{
				m_dtDebut = dtMaintenant;
			}
			m_dtPrecedent = dtMaintenant;
			return (dtMaintenant - m_dtDebut).Ticks >= m_nTicksDebut;
		}

		private void StartSecouSimple()
		{
			m_bDemarre = true;
			if (m_Callback != null)
			{
				m_Callback.AppelleMethode();
			}
		}

		private bool IsSecouSimple(SensorReadingEventArgs<MotionReading> e)
		{
			DateTimeOffset dtMaintenant = DateTimeOffset.Now;
			if (GetForce(e.SensorReading) >= FORCE_SECOUSSE)
			{
				m_dtPrecedent = dtMaintenant;
				return false;
			}
			m_dtFin = dtMaintenant;
			return (m_dtFin - m_dtPrecedent).Ticks >= m_nTicksFin;
		}

		private void DoSecouSimple()
		{
			m_bDemarre = false;
			m_dtDebut = default(DateTimeOffset);
			if (m_EndCallback != null)
			{
				m_EndCallback.AppelleMethode();
			}
		}
	}
}
