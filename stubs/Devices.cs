// Stand-in for the phone platform: Microsoft.Devices (the device type) and Microsoft.Devices.Sensors (motion sensors whose
// readings are set by the host).
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Microsoft.Devices
{
	public enum DeviceType { Device, Emulator }

	public static class Environment
	{
		public static DeviceType DeviceType { get { return DeviceType.Device; } }
	}
}

namespace Microsoft.Devices.Sensors
{
	public interface ISensorReading
	{
	}

	public class SensorReadingEventArgs<T> : EventArgs where T : ISensorReading
	{
		public T SensorReading { get; set; }
	}

	/// <summary>
	/// A sensor reports nothing by itself: the host (or a test) calls Report, which hands the reading to every started
	/// sensor of that kind, on the caller's thread.
	/// </summary>
	public abstract class SensorBase<T> : IDisposable where T : ISensorReading
	{
		static readonly List<SensorBase<T>> s_Demarres = new List<SensorBase<T>>();

		public event EventHandler<SensorReadingEventArgs<T>> CurrentValueChanged;

		public TimeSpan TimeBetweenUpdates { get; set; }

		public bool IsDataValid { get; private set; }

		public T CurrentValue { get; private set; }

		public void Start()
		{
			lock (s_Demarres)
				if (!s_Demarres.Contains(this))
					s_Demarres.Add(this);
		}

		public void Stop()
		{
			lock (s_Demarres)
				s_Demarres.Remove(this);
		}

		public void Dispose()
		{
			Stop();
		}

		/// <summary>The host's reading, given to every started sensor of this kind.</summary>
		public static void Report(T reading)
		{
			SensorBase<T>[] capteurs;
			lock (s_Demarres)
				capteurs = s_Demarres.ToArray();
			foreach (SensorBase<T> capteur in capteurs)
			{
				capteur.CurrentValue = reading;
				capteur.IsDataValid = true;
				EventHandler<SensorReadingEventArgs<T>> h = capteur.CurrentValueChanged;
				if (h != null)
					h(capteur, new SensorReadingEventArgs<T> { SensorReading = reading });
			}
		}
	}

	public struct AccelerometerReading : ISensorReading
	{
		public Vector3 Acceleration { get; set; }
	}

	public class Accelerometer : SensorBase<AccelerometerReading>
	{
	}

	public struct AttitudeReading
	{
		public float Pitch { get; set; }
		public float Roll { get; set; }
		public float Yaw { get; set; }
	}

	public struct MotionReading : ISensorReading
	{
		public AttitudeReading Attitude { get; set; }
		public Vector3 DeviceAcceleration { get; set; }
	}

	public class Motion : SensorBase<MotionReading>
	{
	}
}
