using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Device.Location;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Threading;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.MSG;
using GARRIRO.Interne.WL.Geo;

namespace GARRIRO.Public.WL.Geo
{
    /// <summary>
    ///  @brief Classe utilitaire pour la géolocalisation.
    /// </summary>
    public static class GeoApi
    {
        private static WDGeoPosition ToGeoPosition(WDObjet value, int paramIndex)
        {
            if (value == null)
                return null;
            WDGeoPosition wDGeoPosition = (WDGeoPosition)value.vCheckType(typeof(WDGeoPosition));
            if (wDGeoPosition != null)
                return wDGeoPosition;
            Erreur.ThrowFatal(ErreurCore.CONVERSION_PARAM_INVALIDE, new object[3]
            {
        value.GetNomType(),
        Messages.TypeName,
        paramIndex
            });
            return null;
        }
    }

    /**
	 * @brief Position absolue dans l'espace.
	 */
    public class WDGeoPosition : WDTypeComplexe
    {
        internal WDReel LatitudeValue = new WDReel();
        internal WDReel LongitudeValue = new WDReel();
        internal WDReel AltitudeValue = new WDReel();
        internal WDBooleen AltitudeKnown = new WDBooleen();
        internal WDReel CourseValue = new WDReel();
        internal WDBooleen CourseKnown = new WDBooleen();
        internal WDReel AccuracyValue = new WDReel();
        internal WDBooleen AccuracyKnown = new WDBooleen();
        internal WDReel SpeedValue = new WDReel();
        internal WDBooleen SpeedKnown = new WDBooleen();
        internal WDDateHeure TimestampValue = new WDDateHeure();
        /**
		 * @brief Constructeur.
		 * @param location La position, à partir d'un objet GeoPosition.
		 */
        public WDGeoPosition(GeoPosition<GeoCoordinate> location = null)
        {
            if (location == null)
                return;
            this.Load(location);
        }

        public override WDObjet Valeur
        {
            set
            {
                WDGeoPosition wdGeoPosition = value.vCheckType(typeof(WDGeoPosition)) as WDGeoPosition;
                if (wdGeoPosition == null)
                {
                    Erreur.ThrowFatal(ErreurCore.AFFECTATION_INTERDITE_EXEC);
                }
                else
                {
                    this.LatitudeValue.SetValeur((WDObjet)wdGeoPosition.LatitudeValue);
                    this.LongitudeValue.SetValeur((WDObjet)wdGeoPosition.LongitudeValue);
                    this.AltitudeValue.SetValeur((WDObjet)wdGeoPosition.AltitudeValue);
                    this.AltitudeKnown.SetValeur((WDObjet)wdGeoPosition.AltitudeKnown);
                    this.AccuracyValue.SetValeur((WDObjet)wdGeoPosition.AccuracyValue);
                    this.AccuracyKnown.SetValeur((WDObjet)wdGeoPosition.AccuracyKnown);
                    this.SpeedValue.SetValeur((WDObjet)wdGeoPosition.SpeedValue);
                    this.SpeedKnown.SetValeur((WDObjet)wdGeoPosition.SpeedKnown);
                    this.CourseValue.SetValeur((WDObjet)wdGeoPosition.CourseValue);
                    this.CourseKnown.SetValeur((WDObjet)wdGeoPosition.CourseKnown);
                    this.TimestampValue.SetValeur((WDObjet)wdGeoPosition.TimestampValue);
                }
            }
            get
            {
                return base.Valeur;
            }
        }

        /// @property wdLatitude Latitude du point dans sa forme décimale.
        public WDObjet Latitude
        {
            set
            {
                this.LatitudeValue.SetValeur(value);
                double num = this.LatitudeValue.GetDouble();
                if (num < -90.0 || num > 90.0)
                {
                    Erreur.ThrowFatal(GeoErrors.InvalidLatitude);
                }
            }
            get
            {
                return (WDObjet)this.LatitudeValue;
            }
        }

        /// @property wdLongitude Longitude du point dans sa forme décimale.
        public WDObjet Longitude
        {
            set
            {
                this.LongitudeValue.SetValeur(value);
                double num = this.LongitudeValue.GetDouble();
                if (num < -180.0 || num > 180.0)
                {
                    Erreur.ThrowFatal(GeoErrors.InvalidLongitude);
                }
            }
            get
            {
                return (WDObjet)this.LongitudeValue;
            }
        }

        /// @property wdAltitude Si l'altitude est connue, cette valeur est l'altitude où est situé le point. La valeur est en mètres au dessus du niveau de la mer.
        public WDObjet Altitude
        {
            set
            {
                this.AltitudeValue.SetValeur(value);
                this.AltitudeKnown.SetValeur(true);
            }
            get
            {
                return (WDObjet)this.AltitudeValue;
            }
        }

        /// @property HasAltitude Altitude connue.
        public WDObjet HasAltitude
        {
            set
            {
                this.AltitudeKnown.SetValeur(value);
            }
            get
            {
                return (WDObjet)this.AltitudeKnown;
            }
        }

        /// @property wdBearing Si la direction est connue, cette valeur est la direction suivie, en degrés par rapport au Nord géographique.
        public WDObjet Course
        {
            set
            {
                this.CourseValue.SetValeur(value);
                this.CourseKnown.SetValeur(true);
            }
            get
            {
                return (WDObjet)this.CourseValue;
            }
        }

        /// @property HasCourse Direction connue.
        public WDObjet HasCourse
        {
            set
            {
                this.CourseKnown.SetValeur(value);
            }
            get
            {
                return (WDObjet)this.CourseKnown;
            }
        }

        /// @property wdHorizontalAccuracy Précision horizontale du point en mètres.
        public WDObjet Accuracy
        {
            set
            {
                this.AccuracyValue.SetValeur(value);
                this.AccuracyKnown.SetValeur(true);
            }
            get
            {
                return (WDObjet)this.AccuracyValue;
            }
        }

        /// @property HasAccuracy Précision horizontale connue.
        public WDObjet HasAccuracy
        {
            set
            {
                this.AccuracyKnown.SetValeur(value);
            }
            get
            {
                return (WDObjet)this.AccuracyKnown;
            }
        }

        /// @property wdSpeed Si la vitesse est connue, cette valeur est la vitesse actuelle en m/s.
        public WDObjet Speed
        {
            set
            {
                this.SpeedValue.SetValeur(value);
                this.SpeedKnown.SetValeur(true);
            }
            get
            {
                return (WDObjet)this.SpeedValue;
            }
        }

        /// @property HasSpeed Vitesse connue.
        public WDObjet HasSpeed
        {
            set
            {
                this.SpeedKnown.SetValeur(value);
            }
            get
            {
                return (WDObjet)this.SpeedKnown;
            }
        }

        /// @property wdHorodatage Instant de la mesure (heure locale).
        public WDObjet Timestamp
        {
            set
            {
                this.TimestampValue.SetValeur(value);
            }
            get
            {
                return (WDObjet)this.TimestampValue;
            }
        }

        public override void Release()
        {
            this.LatitudeValue = (WDReel)null;
            this.LongitudeValue = (WDReel)null;
            this.AltitudeValue = (WDReel)null;
            this.AltitudeKnown = (WDBooleen)null;
            this.CourseValue = (WDReel)null;
            this.CourseKnown = (WDBooleen)null;
            this.AccuracyValue = (WDReel)null;
            this.AccuracyKnown = (WDBooleen)null;
            this.SpeedValue = (WDReel)null;
            this.SpeedKnown = (WDBooleen)null;
            this.TimestampValue = (WDDateHeure)null;
        }

        public override void RazVariable()
        {
            this.LatitudeValue.SetValeur(0);
            this.LongitudeValue.SetValeur(0);
            this.AltitudeValue.SetValeur(0);
            this.AltitudeKnown.SetValeur(false);
            this.CourseValue.SetValeur(0);
            this.CourseKnown.SetValeur(false);
            this.AccuracyValue.SetValeur(0);
            this.AccuracyKnown.SetValeur(false);
            this.SpeedValue.SetValeur(0);
            this.SpeedKnown.SetValeur(false);
            this.TimestampValue.RazVariable();
        }

        public override string GetNomType()
        {
            return Messages.TypeName;
        }

        public override WLTYPE GetTypeVar()
        {
            return WLTYPE.WLT_OBJ;
        }

        public override void SetPropriete(EPROPRIETE eProp, WDObjet newValue)
        {
            switch (eProp)
            {
                case EPROPRIETE.PropLatitude:
                    this.Latitude = newValue;
                    break;
                case EPROPRIETE.PropLongitude:
                    this.Longitude = newValue;
                    break;
                case EPROPRIETE.PropAltitude:
                    this.Altitude = newValue;
                    break;
                case EPROPRIETE.PropDirection:
                    this.Course = newValue;
                    break;
                case EPROPRIETE.PropPrecision:
                    this.Accuracy = newValue;
                    break;
                case EPROPRIETE.PropVitesse:
                    this.Speed = newValue;
                    break;
                case EPROPRIETE.PropDateMesure:
                    this.Timestamp = newValue;
                    break;
                default:
                    base.SetPropriete(eProp, newValue);
                    break;
            }
        }

        public GeoCoordinate Coordinate
        {
            get
            {
                return new GeoCoordinate(this.LatitudeValue.GetDouble(), this.LongitudeValue.GetDouble(), this.AltitudeValue.GetDouble(), this.AccuracyValue.GetDouble(), 0.0, this.SpeedValue.GetDouble(), this.CourseValue.GetDouble());
            }
        }

        private void Load(GeoPosition<GeoCoordinate> position)
        {
            if (!position.Location.IsUnknown)
            {
                if (!double.IsNaN(position.Location.Latitude))
                    this.LatitudeValue.SetValeur(position.Location.Latitude);
                else
                    this.LatitudeValue.SetValeur(0);
                if (!double.IsNaN(position.Location.Longitude))
                    this.LongitudeValue.SetValeur(position.Location.Longitude);
                else
                    this.LongitudeValue.SetValeur(0);
                if (!double.IsNaN(position.Location.Altitude))
                {
                    this.AltitudeValue.SetValeur(position.Location.Altitude);
                    this.AltitudeKnown.SetValeur(true);
                }
                else
                {
                    this.AltitudeValue.SetValeur(0);
                    this.AltitudeKnown.SetValeur(false);
                }
                if (!double.IsNaN(position.Location.Course))
                {
                    this.CourseValue.SetValeur(position.Location.Course);
                    this.CourseKnown.SetValeur(true);
                }
                else
                {
                    this.CourseValue.SetValeur(0);
                    this.CourseKnown.SetValeur(false);
                }
                if (!double.IsNaN(position.Location.HorizontalAccuracy))
                {
                    this.AccuracyValue.SetValeur(position.Location.HorizontalAccuracy);
                    this.AccuracyKnown.SetValeur(true);
                }
                else
                {
                    this.AccuracyValue.SetValeur(0);
                    this.AccuracyKnown.SetValeur(false);
                }
                if (!double.IsNaN(position.Location.Speed))
                {
                    this.SpeedValue.SetValeur(position.Location.Speed);
                    this.SpeedKnown.SetValeur(true);
                }
                else
                {
                    this.SpeedValue.SetValeur(0);
                    this.SpeedKnown.SetValeur(false);
                }
            }
            this.TimestampValue.SetValeur(position.Timestamp.LocalDateTime);
        }
    }
}

namespace GARRIRO.MSG
{
    /// <summary>
    ///   Classe de ressource fortement typée, destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode()]
    public class Messages
    {

        internal static ResourceManager ResourceMan;

        internal static CultureInfo ResourceCulture;

        internal Messages()
        {
        }

        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(Messages.ResourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("GARRIRO.T.U", typeof(Messages).Assembly);
                    Messages.ResourceMan = resourceManager;
                }
                return Messages.ResourceMan;
            }
        }

        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            set
            {
                Messages.ResourceCulture = value;
            }
            get
            {
                return Messages.ResourceCulture;
            }
        }

        public static string ErrorMessage
        {
            get
            {
                return Messages.ResourceManager.GetString("pcs_geo", Messages.ResourceCulture);
            }
        }

        public static string TimeoutMessage
        {
            get
            {
                return Messages.ResourceManager.GetString("bs_geo", Messages.ResourceCulture);
            }
        }

        public static string InvalidLatitudeMessage
        {
            get
            {
                return Messages.ResourceManager.GetString("geo_latitude_invalide", Messages.ResourceCulture);
            }
        }

        public static string InvalidLongitudeMessage
        {
            get
            {
                return Messages.ResourceManager.GetString("geo_longitude_invalide", Messages.ResourceCulture);
            }
        }

        public static string AccessDeniedMessage
        {
            get
            {
                return Messages.ResourceManager.GetString("geo_acces_refuse", Messages.ResourceCulture);
            }
        }

        public static string TypeName
        {
            get
            {
                return Messages.ResourceManager.GetString("wdgeoposition", Messages.ResourceCulture);
            }
        }

        public static string DefaultText
        {
            get
            {
                return Messages.ResourceManager.GetString("pcs_geo_singleshot", Messages.ResourceCulture);
            }
        }

    }

}
namespace GARRIRO.Interne.WL.Geo
{
    /**
     * @ingroup Runtime
     * @brief Géolocalisation.
     */
    public class GeoLocationProvider : IWDContexte
    {
        /**
         * @brief Obtient l'instance globale du fournisseur de géolocalisation.
         * @return {GeoLocationProvider} Null si non récupéré.
         */
        public static GeoLocationProvider Instance
        {
            get
            {
                return ContexteManager.Current.GetContexte(TypeContexte.CTX_GEO) as GeoLocationProvider;
            }
        }

        public override TypeContexte Type
        {
            get
            {
                return TypeContexte.CTX_GEO;
            }
        }

        internal const double KilometersToMiles = 0.621371192;
        internal GeoCoordinateWatcher watcher;
        internal WDCallback statusCallback;
        internal WDCallback positionCallback;

        static GeoLocationProvider()
        {
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_GEO, typeof(GeoLocationProvider));
        }

        public override bool Global
        {
            get
            {
                return true;
            }
        }

        /// @cond Internal Zone
        public GeoLocationProvider()
        {
        }

        /// @endcond

        public override void Dispose()
        {
            base.Dispose();
            if (this.HasWatcher())
                this.Stop();
        }

        public GeoLocationProvider.GeoStatus GetStatus()
        {
            GeoCoordinateWatcher geoCoordinateWatcher = this.GetWatcher(false);
            switch (geoCoordinateWatcher.Status)
            {
                case GeoPositionStatus.Ready:
                    return GeoLocationProvider.GeoStatus.wdGEOSTATUS_Active;
                case GeoPositionStatus.Initializing:
                    return GeoLocationProvider.GeoStatus.wdGEOSTATUS_Ready;
                case GeoPositionStatus.NoData:
                    return GeoLocationProvider.GeoStatus.wdGEOSTATUS_Active;
                case GeoPositionStatus.Disabled:
                    if (geoCoordinateWatcher.Permission == GeoPositionPermission.Denied)
                        return GeoLocationProvider.GeoStatus.wdGEOSTATUS_DeniedByUser;
                    return GeoLocationProvider.GeoStatus.wdGEOSTATUS_DeniedByPolicy;
                default:
                    return GeoLocationProvider.GeoStatus.wdGEOSTATUS_Initial;
            }
        }

        /**
         * @brief Arrête de notifier les changements d'état.
         */
        public void StopStatusNotification()
        {
            if (this.statusCallback != null)
            {
                this.statusCallback = null;
                GeoCoordinateWatcher geoCoordinateWatcher = this.GetWatcher(false);
                geoCoordinateWatcher.StatusChanged -= new EventHandler<GeoPositionStatusChangedEventArgs>(this.OnStatusChanged);
            }
        }

        /**
         * @brief Démarre de notifier les changements d'état.
         * @param callback Callback, à chaque notification, on recevra en paramètre un entier, la valeur sera de type \link GARRIRO::Interne::WL::Geo::GeoLocationProvider::GeoStatus GeoStatus \endlink.
         */
        public void StartStatusNotification(WDCallback callback)
        {
            bool flag = this.statusCallback == null;
            this.statusCallback = callback;
            if (!flag)
                return;
            GeoCoordinateWatcher geoCoordinateWatcher = this.GetWatcher(false);
            geoCoordinateWatcher.StatusChanged += new EventHandler<GeoPositionStatusChangedEventArgs>(this.OnStatusChanged);
        }

        /**
         * @brief Arrête de notifier les changements de position.
         */
        public void StopPositionNotification()
        {
            if (this.positionCallback != null)
            {
                this.positionCallback = null;
                GeoCoordinateWatcher geoCoordinateWatcher = this.GetWatcher(false);
                geoCoordinateWatcher.PositionChanged -= new EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>>(this.OnPositionChanged);
            }
        }

        /**
         * @brief Démarre de notifier les changements.
         * @param callback Callback, à chaque notification, on recevra en paramètre un objet de type \link GARRIRO::Public::WL::Geo::WDGeoPosition WDGeoPosition \endlink.
         * @param quality Précision de localisation, une des constantes \link GARRIRO::Interne::WL::Geo::GeoLocationProvider::GeoQuality GeoQuality \endlink.
         * @param minDistance Distance minimum parcourue en mètre avant de notifier le changement.
         */
        public void StartPositionNotification(WDCallback callback, int quality, double minDistance)
        {
            bool flag = this.positionCallback == null;
            this.positionCallback = callback;
            GeoCoordinateWatcher geoCoordinateWatcher = this.GetWatcher(true);
            if (minDistance != geoCoordinateWatcher.MovementThreshold)
            {
                geoCoordinateWatcher.MovementThreshold = minDistance;
                geoCoordinateWatcher.Stop();
                geoCoordinateWatcher.Start();
            }
            if (!flag)
                return;
            geoCoordinateWatcher.PositionChanged += new EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>>(this.OnPositionChanged);
        }

        /**
         * @brief Calcule la distance entre deux points (en mètres).
         * @param start Position de départ.
         * @param end Position d'arrivée.
         * @return Distance entre les points.
         */
        public double Distance(GARRIRO.Public.WL.Geo.WDGeoPosition start, GARRIRO.Public.WL.Geo.WDGeoPosition end)
        {
            return start.Coordinate.GetDistanceTo(end.Coordinate);
        }

        /**
         * @brief Obtient la position actuelle.
         * @return {\link GARRIRO::Public::WL::Geo::WDGeoPosition WDGeoPosition \endlink} Retourne la position courante.
         */
        public GARRIRO.Public.WL.Geo.WDGeoPosition GetPosition()
        {
            return new GARRIRO.Public.WL.Geo.WDGeoPosition(this.GetWatcher(true).Position);
        }

        public GARRIRO.Public.WL.Geo.WDGeoPosition GetPosition(int timeout)
        {
            UtilCore.ThrowMethodeDansThreadUI(GARRIRO.MSG.WL.GPSRecuperePosition);
            GeoCoordinateWatcher geoCoordinateWatcher = this.GetWatcher(true);
            Signal eventWaiter = new Signal(false, true);
            try
            {
                bool cancelled = false;
                Thread thread = new Thread(new ThreadStart(() =>
                {
                    while (!cancelled && geoCoordinateWatcher.Status == GeoPositionStatus.Initializing)
                        Thread.Sleep(250);
                    eventWaiter.bSignale();
                }));
                thread.IsBackground = true;
                thread.Start();
                if (eventWaiter.bAttend(timeout * 10))
                    return new GARRIRO.Public.WL.Geo.WDGeoPosition(geoCoordinateWatcher.Position);
                cancelled = true;
                Erreur.ThrowFatal(GeoErrors.Timeout);
                return new GARRIRO.Public.WL.Geo.WDGeoPosition(null);
            }
            finally
            {
                if (eventWaiter != null)
                    eventWaiter.Dispose();
            }
        }

        /**
         * @brief Arrête la localisation et les notifications.
         */
        public void Stop()
        {
            if (!this.HasWatcher())
                return;
            this.StopPositionNotification();
            this.StopStatusNotification();
            this.watcher.Stop();
            this.watcher.Dispose();
            this.watcher = null;
        }

        private GeoCoordinateWatcher GetWatcher(bool failIfDenied)
        {
            if (!this.HasWatcher())
                this.watcher = new GeoCoordinateWatcher();
            if (this.watcher.Permission == GeoPositionPermission.Denied || this.watcher.Status == GeoPositionStatus.Disabled)
            {
                if (failIfDenied)
                    Erreur.ThrowFatal(GeoErrors.AccessDenied);
                else
                    return this.watcher;
            }
            this.watcher.Start();
            if (this.watcher.Permission == GeoPositionPermission.Denied || this.watcher.Status == GeoPositionStatus.Disabled)
            {
                if (failIfDenied)
                    Erreur.ThrowFatal(GeoErrors.AccessDenied);
                else
                    return this.watcher;
            }
            return this.watcher;
        }

        private bool HasWatcher()
        {
            return this.watcher != null;
        }

        private void OnStatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            if (this.statusCallback == null)
                return;
            GeoLocationProvider.GeoStatus status = GeoLocationProvider.GeoStatus.wdGEOSTATUS_Initial;
            switch (e.Status)
            {
                case GeoPositionStatus.Ready:
                    status = GeoLocationProvider.GeoStatus.wdGEOSTATUS_Active;
                    break;
                case GeoPositionStatus.Initializing:
                    status = GeoLocationProvider.GeoStatus.wdGEOSTATUS_Ready;
                    break;
                case GeoPositionStatus.NoData:
                    status = GeoLocationProvider.GeoStatus.wdGEOSTATUS_Active;
                    break;
                case GeoPositionStatus.Disabled:
                    status = ((GeoCoordinateWatcher)sender).Permission == GeoPositionPermission.Denied ? GeoLocationProvider.GeoStatus.wdGEOSTATUS_DeniedByUser : GeoLocationProvider.GeoStatus.wdGEOSTATUS_DeniedByPolicy;
                    break;
            }
            if (status == GeoLocationProvider.GeoStatus.wdGEOSTATUS_Initial)
                return;
            this.statusCallback.AppelleMethode(new WDObjet[] { new WDEntier((int)status) });
        }

        private void OnPositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            if (this.positionCallback == null)
                return;
            GARRIRO.Public.WL.Geo.WDGeoPosition position = new GARRIRO.Public.WL.Geo.WDGeoPosition(e.Position);
            this.positionCallback.AppelleMethode(new WDObjet[] { position });
        }

        /**
         * @brief Indique la précision de la localisation.
         */
        public enum GeoQuality
        {
            wdGEOQUALITY_Low = 1,
            wdGEOQUALITY_Default = 2,
            wdGEOQUALITY_High = 3,
        }

        /**
         * @brief Indique l'état de la localisation.
         */
        public enum GeoStatus
        {
            wdGEOSTATUS_Initial = 0,
            wdGEOSTATUS_Ready = 1,
            wdGEOSTATUS_Active = 2,
            wdGEOSTATUS_DeniedByPolicy = 4,
            wdGEOSTATUS_DeniedByUser = 5,
        }
    }

    internal static class GeoErrors
    {
        /// @cond Internal Zone
        public static Erreur Unspecified
        {
            get;
        }
        /// @endcond

        public static Erreur Error
        {
            get
            {
                return new Erreur(Messages.ErrorMessage);
            }
        }

        public static Erreur DefaultError
        {
            get
            {
                return new Erreur(Messages.DefaultText);
            }
        }

        public static Erreur Timeout
        {
            get
            {
                return new Erreur(Messages.TimeoutMessage, typeof(GeoLocationException));
            }
        }

        public static Erreur AccessDenied
        {
            get
            {
                return new Erreur(Messages.AccessDeniedMessage, typeof(GeoLocationException));
            }
        }

        public static Erreur InvalidLatitude
        {
            get
            {
                return new Erreur(Messages.InvalidLatitudeMessage, typeof(GeoLocationException));
            }
        }

        public static Erreur InvalidLongitude
        {
            get
            {
                return new Erreur(Messages.InvalidLongitudeMessage, typeof(GeoLocationException));
            }
        }
    }

    /// <summary>
    ///   @brief Exception utilisée en interne pour signaler une erreur critique de localisation.
    /// </summary>
    public class GeoLocationException : GARRIRO.Public.Core.WDException
    {
        public GeoLocationException(Erreur e, params object[] args)
            : base(e, args)
        {
        }

        public GeoLocationException(Erreur e, Exception innerException, params object[] args)
            : base(e, innerException, args)
        {
        }
    }

}
