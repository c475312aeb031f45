/*
 * Owns one platform sensor and its subscription for a single handler. SetHandler creates the
 * sensor on its first call, sets the update interval from the handler's Frequence and subscribes
 * the handler. Start begins sampling, and Dispose stops, unsubscribes and releases the sensor.
 */
using System;
using Microsoft.Devices.Sensors;

namespace GARRIRO.Interne.WL.Capteur
{
	internal abstract class MotionWrapperBase<TSensor, TReading> : IMotionWrapper<TReading> where TSensor : SensorBase<TReading>, new() where TReading : ISensorReading
	{
		IMotionEventHandler<TReading> m_Handler = null;
		TSensor m_Motion = null;

		protected MotionWrapperBase()
		{
		}

		public virtual void Dispose()
		{
			if (m_Motion != null)
			{
				m_Motion.Stop();

				if (m_Handler != null)
				{
					m_Motion.CurrentValueChanged -= m_Handler.OnDetectionMouvement;
				}

				m_Motion.Dispose();
				m_Motion = null;
			}
		}

		public void SetHandler(IMotionEventHandler<TReading> handler)
		{
			// Detaches the old handler first, so a repeated call never leaves two handlers
			// subscribed.
			if (m_Handler != null && m_Motion != null)
			{
				m_Motion.CurrentValueChanged -= m_Handler.OnDetectionMouvement;
				m_Handler = null;
			}

			m_Handler = handler;

			if (m_Motion == null)
			{
				m_Motion = new TSensor();
			}

			// The handler must not be null, since its Frequence is read here.
			switch (m_Handler.Frequence)
			{
				case AttitudeConverter.FrequenceRapide :
					m_Motion.TimeBetweenUpdates = TimeSpan.FromMilliseconds(20);
					break;
				case AttitudeConverter.FrequenceMaximale :
					m_Motion.TimeBetweenUpdates = TimeSpan.Zero;
					break;
				case AttitudeConverter.FrequenceNormale :
				default :
					m_Motion.TimeBetweenUpdates = TimeSpan.FromMilliseconds(200);
					break;
			}

			m_Motion.CurrentValueChanged += handler.OnDetectionMouvement;
		}

		public void Start()
		{
			if (m_Motion == null)
			{
				return;
			}
			m_Motion.Start();
		}
	}
}
