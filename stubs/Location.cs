// Stand-in for the phone platform: System.Device.Location (the GPS watcher reports the position named by GARRIRO_GPS, "lat;lon").
using System;
using System.Globalization;

namespace System.Device.Location
{
	public enum GeoPositionStatus { Ready, Initializing, NoData, Disabled }

	public enum GeoPositionPermission { Unknown, Granted, Denied }

	/// <summary>A point on the Earth; Unknown has no latitude or longitude (NaN).</summary>
	public class GeoCoordinate
	{
		public static readonly GeoCoordinate Unknown = new GeoCoordinate(double.NaN, double.NaN);

		public GeoCoordinate(double latitude, double longitude)
			: this(latitude, longitude, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN)
		{
		}

		public GeoCoordinate(double latitude, double longitude, double altitude, double horizontalAccuracy, double verticalAccuracy,
			double speed, double course)
		{
			Latitude = latitude;
			Longitude = longitude;
			Altitude = altitude;
			HorizontalAccuracy = horizontalAccuracy;
			Speed = speed;
			Course = course;
		}

		public double Latitude { get; private set; }
		public double Longitude { get; private set; }
		public double Altitude { get; private set; }
		public double HorizontalAccuracy { get; private set; }
		public double Speed { get; private set; }
		public double Course { get; private set; }

		public bool IsUnknown { get { return double.IsNaN(Latitude) || double.IsNaN(Longitude); } }

		/// <summary>The great-circle distance in metres (haversine formula).</summary>
		public double GetDistanceTo(GeoCoordinate other)
		{
			const double dRayonTerre = 6376500.0;
			double dLat1 = Latitude * Math.PI / 180, dLat2 = other.Latitude * Math.PI / 180;
			double dSinLat = Math.Sin((dLat2 - dLat1) / 2), dSinLon = Math.Sin((other.Longitude - Longitude) * Math.PI / 360);
			double a = dSinLat * dSinLat + Math.Cos(dLat1) * Math.Cos(dLat2) * dSinLon * dSinLon;
			return dRayonTerre * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
		}
	}

	public class GeoPosition<T>
	{
		public GeoPosition(DateTimeOffset timestamp, T location)
		{
			Timestamp = timestamp;
			Location = location;
		}

		public DateTimeOffset Timestamp { get; private set; }
		public T Location { get; private set; }
	}

	public class GeoPositionStatusChangedEventArgs : EventArgs
	{
		public GeoPositionStatusChangedEventArgs(GeoPositionStatus status)
		{
			Status = status;
		}

		public GeoPositionStatus Status { get; private set; }
	}

	public class GeoPositionChangedEventArgs<T> : EventArgs
	{
		public GeoPositionChangedEventArgs(GeoPosition<T> position)
		{
			Position = position;
		}

		public GeoPosition<T> Position { get; private set; }
	}

	/// <summary>
	/// No GPS here: the position is the one that the environment variable GARRIRO_GPS names ("lat;lon", decimal point). With
	/// none set, the location service is off: Start leaves the watcher Disabled, with no position. With one set, Start leaves
	/// it Initializing, and the fix comes on the UI thread, as from the phone: Ready, then StatusChanged and PositionChanged.
	/// Stop leaves it Disabled. Permission is always granted.
	/// </summary>
	public class GeoCoordinateWatcher : IDisposable
	{
		public const string VariablePosition = "GARRIRO_GPS";

		volatile GeoPosition<GeoCoordinate> m_Position = new GeoPosition<GeoCoordinate>(DateTimeOffset.MinValue, GeoCoordinate.Unknown);
		volatile int m_nStatus = (int)GeoPositionStatus.NoData;

		public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;
		public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;

		public GeoPositionStatus Status { get { return (GeoPositionStatus)m_nStatus; } }
		public GeoPositionPermission Permission { get { return GeoPositionPermission.Granted; } }
		public GeoPosition<GeoCoordinate> Position { get { return m_Position; } }
		public double MovementThreshold { get; set; }

		public void Start()
		{
			if (Status == GeoPositionStatus.Ready || Status == GeoPositionStatus.Initializing)
				return;
			string s = Environment.GetEnvironmentVariable(VariablePosition);
			if (string.IsNullOrEmpty(s))
			{
				m_nStatus = (int)GeoPositionStatus.Disabled;
				System.Windows.Deployment.s_Dispatcher.Poste(() => __Previent(GeoPositionStatus.Disabled));
				return;
			}
			string[] tab = s.Split(';');
			GeoCoordinate point = new GeoCoordinate(double.Parse(tab[0], CultureInfo.InvariantCulture), double.Parse(tab[1], CultureInfo.InvariantCulture));
			m_nStatus = (int)GeoPositionStatus.Initializing;
			System.Windows.Deployment.s_Dispatcher.Poste(() =>
			{
				// Stopped in the meantime: no fix.
				if (Status != GeoPositionStatus.Initializing)
					return;
				m_Position = new GeoPosition<GeoCoordinate>(DateTimeOffset.Now, point);
				m_nStatus = (int)GeoPositionStatus.Ready;
				__Previent(GeoPositionStatus.Ready);
				if (PositionChanged != null)
					PositionChanged(this, new GeoPositionChangedEventArgs<GeoCoordinate>(m_Position));
			});
		}

		public void Stop()
		{
			m_nStatus = (int)GeoPositionStatus.Disabled;
		}

		public void Dispose()
		{
			Stop();
		}

		void __Previent(GeoPositionStatus statut)
		{
			if (StatusChanged != null)
				StatusChanged(this, new GeoPositionStatusChangedEventArgs(statut));
		}
	}
}
