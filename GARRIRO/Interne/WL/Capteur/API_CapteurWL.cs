/*
 * Wraps the platform accelerometer and motion sensors for a context-scoped service.
 * MotionSensorService builds one wrapper per sensor kind on first use, hands it a detection
 * handler and starts it, and the wrapper then forwards each reading to that handler. A handler
 * compares each reading with the one it stored last, checks it against an optional threshold, and
 * calls a user procedure with three axis values. AttitudeConverter holds the shared flag and
 * frequency constants and the radians-to-degrees conversion. Stopping a detection disposes its
 * wrapper and clears the field, so a later start builds a fresh one.
 */
using System;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util;
using GARRIRO.Resources;
using GARRIRO.Public.Core.Types;
using Microsoft.Devices.Sensors;
using System.Threading;
using Microsoft.Xna.Framework;

namespace GARRIRO.Interne.WL.Capteur
{
	/// <summary>
	/// Binds MotionWrapperBase to the accelerometer sensor; all its behaviour comes from the base
	/// class.
	/// </summary>
	internal class AccelerometerWrapper : MotionWrapperBase<Accelerometer, AccelerometerReading>
	{
		public AccelerometerWrapper()
		{
		}
	}

	// Motion - Use the Motion sensor to detect motions on compatible devices
	internal class MotionWrapper : MotionWrapperBase<Motion, MotionReading>
	{
		public MotionWrapper()
		{
		}
	}

	public partial class MotionSensorService : IWDContexte
	{
		internal AccelerometerWrapper Accelerometer;
		internal MotionWrapper Motion;

		internal Microsoft.Devices.Sensors.Motion m_Motion = null;

		internal C_Capteur_DetectionSecousse Secoue = null;
		internal MotionWrapper MotionSecoue = null;
		
		/// <summary>
		/// Runs once, before the type is first used, so ContexteManager has CTX_CAPTEUR associated
		/// with this type when Instance asks for it.
		/// </summary>
		static MotionSensorService()
		{
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_CAPTEUR, typeof(MotionSensorService));
		}
		public MotionSensorService()
		{
		}
	
		public override TypeContexte Type 
		{ 
			get 
			{ 
				return TypeContexte.CTX_CAPTEUR; 
			} 
		}

		public override Boolean Global
		{
			get
			{
				return true;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1304:Specify CultureInfo")]
		public static MotionSensorService Instance
		{
			// Returns null if GetContexte yields something that is not a MotionSensorService,
			// because of the as cast.
			get
			{
				return ContexteManager.Current.GetContexte(TypeContexte.CTX_CAPTEUR) as MotionSensorService;
			}
		}

		/// <summary>
		/// Sensor subscriptions are torn down first, while the service's fields are still intact.
		/// </summary>
		public override void Dispose()
		{
			StopAll();
			base.Dispose();
		}


		/// <summary>
		/// Stops the two wrapper-based detections first, then releases the one-shot Motion used by
		/// GetOrientation, then the shake and movement detections; each shown stop method does
		/// nothing when its field is already null.
		/// </summary>
		private void StopAll()
		{
			this.StopCallbackChangementAcceleration();
			this.StopCallbackChangementOrientation();
			this.DisposeMotion();

			this.StopCallbackSecoue();
			this.StopCallbackMouvement();
		}
		internal void Reset()
		{
			this.StopAll();
		}

		/// <summary>
		/// The ref parameter lets the caller's field receive a wrapper built on first use, and a
		/// later call reuses it and only swaps the handler. SetHandler must come before Start
		/// because the wrapper creates its sensor in SetHandler, and Start does nothing without
		/// one.
		/// </summary>
		private void StartWrapper<TMotionWrapper, TMotionReading>(ref TMotionWrapper motion, IMotionEventHandler<TMotionReading> handler) where TMotionWrapper : IMotionWrapper<TMotionReading>, new() where TMotionReading : ISensorReading
		{
			if (motion == null)
			{
				motion = new TMotionWrapper();
			}

			motion.SetHandler(handler);
			motion.Start();
		}

		/// <summary>
		/// Disposing stops and unsubscribes the sensor, and resetting the field makes the next
		/// StartWrapper build a new wrapper. A second call is harmless because the null check skips
		/// it.
		/// </summary>
		private void StopWrapper<TMotionWrapper ,TMotionReading>(ref TMotionWrapper motion)where TMotionWrapper : IMotionWrapper<TMotionReading>where TMotionReading : ISensorReading
		{
			if(motion != null)
			{
				motion.Dispose();
				motion = default(TMotionWrapper);
			}
		}

		/// <summary>
		/// Starting again while running replaces the previous handler on the same accelerometer
		/// wrapper instead of adding a second one.
		/// </summary>
		internal void StartCallbackChangementAcceleration(C_Capteur_DetectionChangementAcceleration handler)
		{
			this.StartWrapper<AccelerometerWrapper, AccelerometerReading>(ref this.Accelerometer, handler);
		}

		internal void StopCallbackChangementAcceleration()
		{
			this.StopWrapper<AccelerometerWrapper, AccelerometerReading>(ref this.Accelerometer);
		}

		/// <summary>
		/// Uses the same mechanism as the acceleration path, but on the Motion sensor, whose
		/// readings carry attitude.
		/// </summary>
		internal void StartCallbackChangementOrientation(C_Capteur_DetectionChangementOrientation handler)
		{
			this.StartWrapper<MotionWrapper, MotionReading>(ref this.Motion, handler);
		}

		internal void StopCallbackChangementOrientation()
		{
			this.StopWrapper<MotionWrapper, MotionReading>(ref this.Motion);
		}

		/// <summary>
		/// Blocks the calling thread, polling every 5 ms, until the sensor reports valid data, then
		/// stops it. Later calls skip the wait while IsDataValid is true. The result is pitch, roll
		/// and yaw in degrees.
		/// </summary>
		internal Vector3 GetOrientation()
		{
			// starting the sensor is asynchronous
			// call Start and wait for data ready before using.
			if (m_Motion == null)
			{
				m_Motion = new Motion();
			}

			if (!m_Motion.IsDataValid)
			{
				m_Motion.Start();

				while (!m_Motion.IsDataValid)
				{
					Thread.Sleep(5);
				}

				m_Motion.Stop();
			}

			return AttitudeConverter.ToDegrees(m_Motion.CurrentValue.Attitude);
		}

		/// <summary>
		/// Releases the sensor created by GetOrientation, so the next GetOrientation creates a new
		/// one.
		/// </summary>
		private void DisposeMotion()
		{
			if (m_Motion != null)
			{
				m_Motion.Dispose();
				m_Motion = null;
			}
		}
	}
	internal static class CallbackRegistrations
	{
		public static Erreur Capteur
		{
			get
			{
				// A new Erreur is built on every read of this property.
				return new Erreur(Resources2.Text);
			}
		}

	}
	internal static class AttitudeConverter
	{
		/// <summary>
		/// Axis selectors are bit flags 1, 2 and 4, so AxeTous = 7 combines all three. The
		/// Orientation constants use the same scheme, with the values for X and Y swapped.
		/// </summary>
		internal const int AxeZ = 1;
		internal const int AxeY = 2;
		internal const int AxeX = 4;
		internal const int AxeTous = 7;

		/// <summary>
		/// Read by MotionWrapperBase.SetHandler: Normale gives 200 ms between updates, Rapide 20 ms
		/// and Maximale TimeSpan.Zero. Any other value falls back to 200 ms.
		/// </summary>
		internal const int FrequenceNormale = 1;
		internal const int FrequenceMaximale = 2;
		internal const int FrequenceRapide = 3;

		internal const int OrientationZ = 1;
		internal const int OrientationX = 2;
		internal const int OrientationY = 4;
		internal const int OrientationTous = 7;

		internal const int DureeCourte = 250;
		internal const int DureeMoyenne = 500;
		internal const int DureeLongue = 750;

		/// <summary>
		/// Multiplies by 180/π, about 57.2958, so a pitch of 1.5708 rad becomes 90. The result
		/// holds pitch in X, roll in Y and yaw in Z.
		/// </summary>
		public static Vector3 ToDegrees(this AttitudeReading attitude)
		{
			float dRadianEnDegre = 57.295776f;
			return new Vector3(attitude.Pitch * dRadianEnDegre, attitude.Roll * dRadianEnDegre, attitude.Yaw * dRadianEnDegre);
		}
	}

	/// <summary>
	/// Calls the user procedure when acceleration on a selected axis rises by more than the
	/// threshold since the previous reading. With no threshold, it calls it on every reading.
	/// </summary>
	internal class C_Capteur_DetectionChangementAcceleration : MotionEventHandler<AccelerometerReading>
	{
		/// <summary>
		/// Axis flags chosen by the caller, tested with Option.bIsTrue against AxeZ, AxeY and AxeX.
		/// </summary>
		internal int m_nAxeDeplacement;
		/// <summary>
		/// Holds the last scaled reading, starting at zero; the next reading is compared with it,
		/// and the callback reports it.
		/// </summary>
		internal Vector3 m_vectChangement = new Vector3(0f, 0f, 0f);
		
		public C_Capteur_DetectionChangementAcceleration(WDCallback callback, int nAxeDeplacement, int nFrequence, double? dSeuil) : base(callback, nFrequence, dSeuil)
		{
			m_nAxeDeplacement = nAxeDeplacement;
		}

		/// <summary>
		/// Readings are scaled by ten before comparing, and axes are tested in the order Z, Y, X,
		/// where the first one over the threshold decides. Only increases count, because the
		/// difference is not taken in absolute value. Example: threshold 2, stored Z 0, new Z 0.3
		/// scales to 3, and 3 − 0 &gt; 2, so the callback fires. The stored value is overwritten
		/// whether or not it fires.
		/// </summary>
		protected override bool _vbMouvementDeclencheCallback(SensorReadingEventArgs<AccelerometerReading> e)
		{
			Vector3 vectAcceleration = e.SensorReading.Acceleration;
			
			MultiplieParDix(ref vectAcceleration);
			
			Boolean bDeclencherCallback = false;

			if (Seuil != null)
			{
				if (Option.bIsTrue(m_nAxeDeplacement, AttitudeConverter.AxeZ) && vectAcceleration.Z - m_vectChangement.Z > Seuil)
				{
					bDeclencherCallback = true;
				}
				else if (Option.bIsTrue(m_nAxeDeplacement, AttitudeConverter.AxeY) && vectAcceleration.Y - m_vectChangement.Y > Seuil)
				{
					bDeclencherCallback = true;
				}
				else if (Option.bIsTrue(m_nAxeDeplacement, AttitudeConverter.AxeX) && vectAcceleration.X - m_vectChangement.X > Seuil)
				{
					bDeclencherCallback = true;
				}
			}
			else
			{
				bDeclencherCallback = true;
			}

			// Must happen before _vExecuteCallback runs, because that method reads these fields
			// rather than the event's reading.
			m_vectChangement.X = vectAcceleration.X;
			m_vectChangement.Y = vectAcceleration.Y;
			m_vectChangement.Z = vectAcceleration.Z;
			return bDeclencherCallback;
		}

		protected override void _vExecuteCallback(SensorReadingEventArgs<AccelerometerReading> e)
		{
			// Arguments go in the order Z, Y, X, with Z sign-inverted and 0 for any axis not
			// selected.
			WDObjet wAxeZ = new WDReel(Option.bIsTrue(m_nAxeDeplacement, AttitudeConverter.AxeZ) ? -m_vectChangement.Z : 0f);
			WDObjet wAxeY = new WDReel(Option.bIsTrue(m_nAxeDeplacement, AttitudeConverter.AxeY) ? m_vectChangement.Y : 0f);
			WDObjet wAxeX = new WDReel(Option.bIsTrue(m_nAxeDeplacement, AttitudeConverter.AxeX) ? m_vectChangement.X : 0f);

			this.m_Callback.AppelleMethode(new WDObjet[] { wAxeZ, wAxeY, wAxeX });
		}
		
		/// <summary>
		/// Scales in place through ref, since Vector3 is a value type.
		/// </summary>
		private void MultiplieParDix(ref Vector3 vectAcceleration)
		{
			vectAcceleration.X = vectAcceleration.X * 10;
			vectAcceleration.Y = vectAcceleration.Y * 10;
			vectAcceleration.Z = vectAcceleration.Z * 10;
		}
	}

	// Détection de changement d'orientation 
	internal class C_Capteur_DetectionChangementOrientation : MotionEventHandler<MotionReading>
	{
		/// <summary>
		/// Orientation flags chosen by the caller, tested against OrientationZ, OrientationX and
		/// OrientationY.
		/// </summary>
		internal int m_nOrientation;
		internal Vector3 m_Orientation = new Vector3(0f, 0f, 0f);

		public C_Capteur_DetectionChangementOrientation(WDCallback callback, int nAxeOrientation, int nFrequence, double? dSeuil) : base(callback, nFrequence, dSeuil)
		{
			m_nOrientation = nAxeOrientation;
		}

		/// <summary>
		/// Uses the same rule as the acceleration handler, but on attitude in degrees, with no
		/// scaling. X is pitch, Y roll and Z yaw, tested in the order Z, X, Y. Example: threshold
		/// 10, stored yaw 5°, new yaw 20° gives 15 &gt; 10, so the callback fires.
		/// </summary>
		protected override bool _vbMouvementDeclencheCallback(SensorReadingEventArgs<MotionReading> e)
		{
			Vector3 vectAccelerationActuelle = AttitudeConverter.ToDegrees(e.SensorReading.Attitude);

			Boolean bDeclencherCallback = false;
			if (Seuil != null)
			{
				if (Option.bIsTrue(m_nOrientation, AttitudeConverter.OrientationZ) && vectAccelerationActuelle.Z - m_Orientation.Z > Seuil)
				{
					bDeclencherCallback = true;
				}
				else if (Option.bIsTrue(m_nOrientation, AttitudeConverter.OrientationX) && vectAccelerationActuelle.X - m_Orientation.X > Seuil)
				{
					bDeclencherCallback = true;
				}
				else if (Option.bIsTrue(m_nOrientation, AttitudeConverter.OrientationY) && vectAccelerationActuelle.Y - m_Orientation.Y > Seuil)
				{
					bDeclencherCallback = true;
				}
			}
			else
			{
				bDeclencherCallback = true;
			}

			m_Orientation.X = vectAccelerationActuelle.X;
			m_Orientation.Y = vectAccelerationActuelle.Y;
			m_Orientation.Z = vectAccelerationActuelle.Z;
			return bDeclencherCallback;
		}

		protected override void _vExecuteCallback(SensorReadingEventArgs<MotionReading> e)
		{
			// The three arguments are the stored Z, X and Y values in that order, each 0 when its
			// flag is not selected.
			WDObjet wAxeZ = new WDReel(Option.bIsTrue(m_nOrientation, AttitudeConverter.OrientationZ) ? m_Orientation.Z : 0f);
			WDObjet wAxeY = new WDReel(Option.bIsTrue(m_nOrientation, AttitudeConverter.OrientationX) ? m_Orientation.X : 0f);
			WDObjet wAxeX = new WDReel(Option.bIsTrue(m_nOrientation, AttitudeConverter.OrientationY) ? m_Orientation.Y : 0f);

			this.m_Callback.AppelleMethode(new WDObjet[] { wAxeZ, wAxeY, wAxeX });
		}
	}

	internal partial class C_Capteur_DetectionSecousse : IMotionEventHandler<MotionReading>
	{
		/// <summary>
		/// Shake timing windows, stored in ticks and exposed in milliseconds by DelaiDebut and
		/// DelaiFin.
		/// </summary>
		internal long m_nTicksDebut;
		internal long m_nTicksFin;
		/// <summary>
		/// Selects the branch of OnDetectionMouvement: continue a shake already begun, or look for
		/// one starting.
		/// </summary>
		internal bool m_bDemarre;
		internal DateTimeOffset m_dtDebut;
		internal DateTimeOffset m_dtPrecedent;
		internal DateTimeOffset m_dtFin;
		internal WDCallback m_Callback;
		internal WDCallback m_EndCallback;
		internal int m_nTypeSecoue;

		public WDCallback Callback
		{
			get { return m_Callback; }
			set { m_Callback = value; }
		}
		public WDCallback EndCallback
		{
			get { return m_EndCallback; }
			set { m_EndCallback = value; }
		}
		public int TypeSecoue
		{
			get { return m_nTypeSecoue; }
			set { m_nTypeSecoue = value; }
		}

		public int DelaiDebut
		{
			get
			{
				return TicksToMs(m_nTicksDebut);
			}
			set
			{
				m_nTicksDebut = MsToTicks(value);
			}
		}

		public int DelaiFin
		{
			get
			{
				return TicksToMs(m_nTicksFin);
			}
			set
			{
				m_nTicksFin = MsToTicks(value);
			}
		}

		/// <summary>
		/// Always FrequenceRapide, so the wrapper samples every 20 ms whatever the caller set.
		/// </summary>
		public int Frequence
		{
			get { return AttitudeConverter.FrequenceRapide; }
		}

		public void OnDetectionMouvement(object sender, SensorReadingEventArgs<MotionReading> e)
		{
			if (m_bDemarre)
			{
				if (IsSecouSimple(e))
				{
					DoSecouSimple();
				}
			}
			else if (IsSecouSimpleStart(e))
			{
				StartSecouSimple();
			}
		}

		/// <summary>
		/// Uses 10 000 ticks per millisecond, the .NET TimeSpan tick.
		/// </summary>
		private long MsToTicks(int nMs)
		{
			// 500 ms gives 5,000,000 ticks. TicksPerMillisecond is a long, so the product is
			// computed in long arithmetic.
			return nMs * TimeSpan.TicksPerMillisecond;
		}

		private int TicksToMs(long nTicks)
		{
			// Integer division truncates, so 12,345 ticks read back as 1 ms; the cast to int
			// assumes the result fits.
			return (int)(nTicks / TimeSpan.TicksPerMillisecond);
		}

		private float GetForce(MotionReading reading)
		{
			// Magnitude of the device's own acceleration vector, scaled by a fixed factor.
			return reading.DeviceAcceleration.Length() * 1200f;
		}
	}
}
namespace GARRIRO.Interne.WL.Capteur
{
	/// <summary>
	/// The handler method has the signature of a sensor's CurrentValueChanged event, so it can be
	/// subscribed directly; the wrapper reads Frequence to set the update interval.
	/// </summary>
	internal interface IMotionEventHandler<TReading> where TReading : ISensorReading
	{
		void OnDetectionMouvement(object sender, Microsoft.Devices.Sensors.SensorReadingEventArgs<TReading> e);

		int Frequence { get; }
	}
}
namespace GARRIRO.Interne.WL.Capteur
{
	/// <summary>
	/// SetHandler must be called before Start; Dispose stops and releases the sensor.
	/// </summary>
	internal interface IMotionWrapper<TReading> : IDisposable where TReading : ISensorReading
	{
		void Start();
		void SetHandler(IMotionEventHandler<TReading> handler);
	}
}
