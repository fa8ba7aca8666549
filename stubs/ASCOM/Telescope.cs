// Stand-in for the ASCOM Platform's telescope driver (ASCOM.DriverAccess.Telescope):
// a simulated German-equatorial mount at a fixed site, computed lazily from the PC clock.
//
// Pointing model (true pointing, RA hours / Dec degrees):
// - tracking off: the sky drifts, RA of the pointing grows at the sidereal rate (15.041067"/s);
// - tracking on: RA grows at (sidereal - TrackingRate) + RightAscensionRate (seconds of RA per
//   second), Dec at DeclinationRate ("/s); sidereal tracking with zero offsets holds still;
// - PulseGuide: GuideRate (deg/s) x duration, spread over the pulse (East = RA up, North = Dec up);
// - SlewToCoordinates: there at once; SyncToCoordinates: only the reported coordinates change
//   (reported = true + sync offset). Altitude/Azimuth/SiderealTime use the mount clock (UTCDate).
// The camera stand-in reads the true pointing of the connected mount through Active/GetPointing.
using System;
using System.Collections.Generic;
using ASCOM.Astrometry;
using ASCOM.Astrometry.NOVAS;
using ASCOM.DeviceInterface;

namespace ASCOM.DriverAccess
{
    /// <summary>The simulated mount.</summary>
    public class Telescope : AscomDriver
    {
        /// <summary>Id of the one driver, as Chooser.Choose returns it.</summary>
        internal const string SimulatorId = "ALVILIO.Simulator.Telescope";

        // Site: the Royal Observatory Greenwich (51° 28' 40" N, 0° 00' 05" W, 46 m).
        private const double Latitude = 51.4778;
        private const double Longitude = -0.0014;
        private const double Elevation = 46.0;

        private const double SiderealArcsecPerSecond = 15.041067; // = 0.0041781 deg/s
        // Drive rates in arcsec of RA per second, indexed by DriveRates (sidereal, lunar, solar, King).
        private static readonly double[] DriveArcsecPerSecond = { 15.041067, 14.685, 15.0, 15.0369 };

        private static volatile Telescope active;

        private readonly object sync = new object();
        private readonly List<Pulse> pulses = new List<Pulse>();
        private DateTime updated;            // UTC instant the true pointing refers to
        private double ra, dec;              // true pointing
        private double syncRa, syncDec;      // reported minus true pointing
        private double targetRa = double.NaN, targetDec = double.NaN;
        private bool tracking, slewing, doesRefraction;
        private DriveRates trackingRate = DriveRates.driveSidereal;
        private double raRate, decRate;
        private double guideRateRa = SiderealArcsecPerSecond / 3600.0 / 2.0;
        private double guideRateDec = SiderealArcsecPerSecond / 3600.0 / 2.0;
        private TimeSpan clockOffset;

        private struct Pulse
        {
            public GuideDirections Direction;
            public DateTime Start, End;
            public double Rate; // degrees per second
        }

        private sealed class Rates : ITrackingRates
        {
            private static readonly DriveRates[] All =
                { DriveRates.driveSidereal, DriveRates.driveLunar, DriveRates.driveSolar, DriveRates.driveKing };

            public int Count { get { return All.Length; } }

            public DriveRates this[int index]
            {
                get
                {
                    if (index < 1 || index > All.Length)
                    {
                        throw new ArgumentOutOfRangeException("index", index, "Tracking rates are numbered 1.." + All.Length);
                    }
                    return All[index - 1];
                }
            }
        }

        /// <summary>Opens the driver with this id; the mount starts on the Sun, not tracking.</summary>
        public Telescope(string telescopeId)
        {
            if (telescopeId != SimulatorId)
            {
                throw new ArgumentException("No telescope driver \"" + telescopeId + "\" is installed (the only one is " + SimulatorId + ").", "telescopeId");
            }
            updated = DateTime.UtcNow;
            NOVAS3 novas = new NOVAS3();
            double jd = NOVAS3.JulianDate(updated), deltaT = novas.DeltaT(jd), dis = 0;
            Object3 sun = new Object3 { Name = "Sun", Number = Body.Sun, Type = ObjectType.MajorPlanetSunOrMoon };
            OnSurface site = new OnSurface { Latitude = Latitude, Longitude = Longitude, Height = Elevation, Pressure = 1000, Temperature = 15 };
            novas.LocalPlanet(jd + deltaT / 86400.0, sun, deltaT, site, Accuracy.Full, ref ra, ref dec, ref dis);
        }

        // ---- camera stand-in hook ----

        /// <summary>The telescope most recently connected; null once it is disconnected.</summary>
        internal static Telescope Active { get { return active; } }

        /// <summary>The true pointing now (without the sync offset).</summary>
        internal void GetPointing(out double raHours, out double decDegrees)
        {
            lock (sync)
            {
                Advance();
                raHours = ra;
                decDegrees = dec;
            }
        }

        internal override void OnConnectedChanged(bool nowConnected)
        {
            if (nowConnected)
            {
                active = this;
            }
            else if (active == this)
            {
                active = null;
            }
        }

        // ---- capabilities and fixed properties ----

        public AlignmentModes AlignmentMode { get { return AlignmentModes.algGermanPolar; } }
        public double ApertureDiameter { get { return 0.1; } }                      // metres
        public double ApertureArea { get { return Math.PI * 0.05 * 0.05; } }        // square metres
        public double FocalLength { get { return 1.0; } }                           // metres
        public bool AtHome { get { return false; } }
        public bool AtPark { get { return false; } }
        public bool CanFindHome { get { return false; } }
        public bool CanPark { get { return false; } }
        public bool CanPulseGuide { get { return true; } }
        public bool CanSetDeclinationRate { get { return true; } }
        public bool CanSetGuideRates { get { return true; } }
        public bool CanSetPark { get { return false; } }
        public bool CanSetPierSide { get { return false; } }
        public bool CanSetRightAscensionRate { get { return true; } }
        public bool CanSetTracking { get { return true; } }
        public bool CanSlew { get { return true; } }
        public bool CanSlewAltAz { get { return false; } }
        public bool CanSlewAltAzAsync { get { return false; } }
        public bool CanSlewAsync { get { return false; } }
        public bool CanSync { get { return true; } }
        public bool CanSyncAltAz { get { return false; } }
        public bool CanUnpark { get { return false; } }
        public object EquatorialSystem { get { return "equTopocentric"; } }
        public double SiteLatitude { get { return Latitude; } }
        public double SiteLongitude { get { return Longitude; } }
        public double SiteElevation { get { return Elevation; } }
        public short SlewSettleTime { get { return 0; } }
        public ITrackingRates TrackingRates { get { return new Rates(); } }

        public bool DoesRefraction
        {
            get { return doesRefraction; }
            set { doesRefraction = value; }
        }

        // ---- coordinates ----

        public double RightAscension
        {
            get { lock (sync) { Advance(); return NOVAS3.Normalize(ra + syncRa, 24.0); } }
        }

        public double Declination
        {
            get { lock (sync) { Advance(); return Clamp(dec + syncDec); } }
        }

        public double Altitude
        {
            get { double alt, az; Horizontal(out alt, out az); return alt; }
        }

        /// <summary>Azimuth in degrees from North through East.</summary>
        public double Azimuth
        {
            get { double alt, az; Horizontal(out alt, out az); return az; }
        }

        /// <summary>Local apparent sidereal time in hours, from the mount clock.</summary>
        public double SiderealTime
        {
            get { return NOVAS3.SiderealTimeHours(NOVAS3.JulianDate(UTCDate), Longitude); }
        }

        /// <summary>"pierEast" (looking West, object west of the meridian) or "pierWest".</summary>
        public object SideOfPier
        {
            get { return HourAngle() >= 0 ? "pierEast" : "pierWest"; }
        }

        public DateTime UTCDate
        {
            get { return DateTime.SpecifyKind(DateTime.UtcNow + clockOffset, DateTimeKind.Utc); }
            set { clockOffset = (value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : value) - DateTime.UtcNow; }
        }

        public double TargetRightAscension
        {
            get { if (double.IsNaN(targetRa)) { throw new InvalidOperationException("Target right ascension has not been set"); } return targetRa; }
        }

        public double TargetDeclination
        {
            get { if (double.IsNaN(targetDec)) { throw new InvalidOperationException("Target declination has not been set"); } return targetDec; }
        }

        // ---- tracking and rates ----

        public bool Tracking
        {
            get { return tracking; }
            set { RequireConnected(); lock (sync) { Advance(); tracking = value; } }
        }

        public DriveRates TrackingRate
        {
            get { return trackingRate; }
            set
            {
                if (!Enum.IsDefined(typeof(DriveRates), value))
                {
                    throw new ArgumentOutOfRangeException("value", value, "Unknown tracking rate");
                }
                RequireConnected();
                lock (sync) { Advance(); trackingRate = value; }
            }
        }

        /// <summary>Offset to the RA rate while tracking, in seconds of RA per second.</summary>
        public double RightAscensionRate
        {
            get { return raRate; }
            set { RequireConnected(); lock (sync) { Advance(); raRate = value; } }
        }

        /// <summary>Offset to the Dec rate while tracking, in arcseconds per second.</summary>
        public double DeclinationRate
        {
            get { return decRate; }
            set { RequireConnected(); lock (sync) { Advance(); decRate = value; } }
        }

        /// <summary>Guide rate in RA, degrees per second.</summary>
        public double GuideRateRightAscension
        {
            get { return guideRateRa; }
            set { guideRateRa = value; }
        }

        /// <summary>Guide rate in Dec, degrees per second.</summary>
        public double GuideRateDeclination
        {
            get { return guideRateDec; }
            set { guideRateDec = value; }
        }

        // ---- motion ----

        public bool Slewing { get { return slewing; } }

        public bool IsPulseGuiding
        {
            get
            {
                DateTime now = DateTime.UtcNow;
                lock (sync) { return pulses.Exists(p => p.End > now); }
            }
        }

        /// <summary>Moves at the guide rate for duration milliseconds; returns at once, IsPulseGuiding stays true meanwhile.</summary>
        public void PulseGuide(GuideDirections direction, int duration)
        {
            RequireConnected();
            if (duration < 0)
            {
                throw new ArgumentOutOfRangeException("duration", duration, "Pulse duration must not be negative");
            }
            lock (sync)
            {
                Advance();
                DateTime start = DateTime.UtcNow;
                bool raAxis = direction == GuideDirections.guideEast || direction == GuideDirections.guideWest;
                pulses.Add(new Pulse { Direction = direction, Start = start, End = start.AddMilliseconds(duration), Rate = raAxis ? guideRateRa : guideRateDec });
            }
        }

        /// <summary>Points at (RA hours, Dec degrees) at once.</summary>
        public void SlewToCoordinates(double rightAscension, double declination)
        {
            CheckCoordinates(rightAscension, declination);
            RequireConnected();
            lock (sync)
            {
                Advance();
                pulses.Clear();
                targetRa = rightAscension;
                targetDec = declination;
                ra = NOVAS3.Normalize(rightAscension - syncRa, 24.0);
                dec = Clamp(declination - syncDec);
                slewing = false;
            }
        }

        /// <summary>Declares that the mount points at (RA, Dec): the reported coordinates change, the pointing does not.</summary>
        public void SyncToCoordinates(double rightAscension, double declination)
        {
            CheckCoordinates(rightAscension, declination);
            RequireConnected();
            lock (sync)
            {
                Advance();
                targetRa = rightAscension;
                targetDec = declination;
                syncRa = NOVAS3.Normalize(rightAscension - ra + 12.0, 24.0) - 12.0;
                syncDec = declination - dec;
            }
        }

        public void AbortSlew()
        {
            RequireConnected();
            slewing = false;
        }

        // ---- model ----

        // Brings the true pointing up to now (caller holds the lock).
        private void Advance()
        {
            DateTime now = DateTime.UtcNow;
            double dt = (now - updated).TotalSeconds;
            if (dt <= 0)
            {
                return;
            }
            double raArcsec = tracking
                ? SiderealArcsecPerSecond - DriveArcsecPerSecond[(int)trackingRate] + raRate * 15.0
                : SiderealArcsecPerSecond;
            ra += raArcsec * dt / 3600.0 / 15.0;
            dec += tracking ? decRate * dt / 3600.0 : 0.0;
            foreach (Pulse p in pulses)
            {
                double seconds = ((p.End < now ? p.End : now) - (p.Start > updated ? p.Start : updated)).TotalSeconds;
                if (seconds <= 0)
                {
                    continue;
                }
                double degrees = p.Rate * seconds;
                switch (p.Direction)
                {
                    case GuideDirections.guideEast: ra += degrees / 15.0; break;
                    case GuideDirections.guideWest: ra -= degrees / 15.0; break;
                    case GuideDirections.guideNorth: dec += degrees; break;
                    case GuideDirections.guideSouth: dec -= degrees; break;
                }
            }
            pulses.RemoveAll(p => p.End <= now);
            ra = NOVAS3.Normalize(ra, 24.0);
            dec = Clamp(dec);
            updated = now;
        }

        // Hour angle of the reported pointing, hours in -12..12.
        private double HourAngle()
        {
            return NOVAS3.Normalize(SiderealTime - RightAscension + 12.0, 24.0) - 12.0;
        }

        private void Horizontal(out double altitude, out double azimuth)
        {
            const double rad = Math.PI / 180.0;
            double h = HourAngle() * 15.0 * rad, d = Declination * rad, phi = Latitude * rad;
            altitude = Math.Asin(Math.Sin(phi) * Math.Sin(d) + Math.Cos(phi) * Math.Cos(d) * Math.Cos(h)) / rad;
            azimuth = NOVAS3.Normalize(Math.Atan2(-Math.Cos(d) * Math.Sin(h),
                Math.Sin(d) * Math.Cos(phi) - Math.Cos(d) * Math.Sin(phi) * Math.Cos(h)) / rad, 360.0);
        }

        private static double Clamp(double declination)
        {
            return Math.Max(-90.0, Math.Min(90.0, declination));
        }

        private static void CheckCoordinates(double rightAscension, double declination)
        {
            if (!(rightAscension >= 0 && rightAscension <= 24))
            {
                throw new ArgumentOutOfRangeException("rightAscension", rightAscension, "Right ascension must be 0..24 hours");
            }
            if (!(declination >= -90 && declination <= 90))
            {
                throw new ArgumentOutOfRangeException("declination", declination, "Declination must be -90..90 degrees");
            }
        }
    }
}
