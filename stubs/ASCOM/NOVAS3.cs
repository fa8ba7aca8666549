// Stand-in for the ASCOM Platform's NOVAS 3 wrapper (ASCOM.Astrometry.NOVAS.NOVAS3):
// DeltaT and LocalPlanet for the Sun and the Moon only, computed with standard
// low-precision published series (Sun: Meeus, "Astronomical Algorithms" ch. 25,
// about 0.01 deg; Moon: the main terms of Meeus ch. 47 (ELP-2000/82 truncated),
// about 0.01-0.02 deg geocentric; nutation: Meeus ch. 22 short series), then a
// topocentric parallax correction for the observer. Results are apparent RA/Dec
// of date (true equator and equinox), which is what a mount points in.
using System;

namespace ASCOM.Astrometry.NOVAS
{
    /// <summary>Sun and Moon positions; other bodies are not supported (non-zero return code).</summary>
    public class NOVAS3
    {
        private const double Rad = Math.PI / 180.0;
        private const double J2000 = 2451545.0;
        private const double EarthRadiusKm = 6378.14;
        private const double AuKm = 149597870.7;

        /// <summary>TT - UT1 in seconds: a quadratic fitted to the IERS values 2000-2024 (63.8 s, 66.1 s, 69.4 s, 69.2 s).</summary>
        public double DeltaT(double tjd)
        {
            double t = (tjd - J2000) / 365.25; // years since 2000.0
            return 63.8 + 0.23 * t + 0.0003 * t * t;
        }

        /// <summary>
        /// Topocentric apparent RA (hours, 0..24) and Dec (degrees) of the Sun or Moon for the
        /// observer, and its distance in AU. Returns 0, or 1 for a body it does not compute.
        /// </summary>
        public short LocalPlanet(double jdTt, Object3 ssBody, double deltaT, OnSurface position,
            Accuracy accuracy, ref double ra, ref double dec, ref double dis)
        {
            if (ssBody.Type != ObjectType.MajorPlanetSunOrMoon || (ssBody.Number != Body.Sun && ssBody.Number != Body.Moon))
            {
                return 1;
            }
            double raGeo, decGeo, kmGeo;
            Geocentric(ssBody.Number, jdTt, out raGeo, out decGeo, out kmGeo);

            // Observer's geocentric position (Meeus ch. 11), in Earth radii.
            double phi = position.Latitude * Rad;
            double u = Math.Atan(0.99664719 * Math.Tan(phi));
            double h = position.Height / (EarthRadiusKm * 1000.0);
            double rhoSin = 0.99664719 * Math.Sin(u) + h * Math.Sin(phi);
            double rhoCos = Math.Cos(u) + h * Math.Cos(phi);
            double theta = SiderealTimeHours(jdTt - deltaT / 86400.0, position.Longitude) * 15.0 * Rad;

            // Body minus observer, in the equatorial frame of date.
            double r = kmGeo / EarthRadiusKm, a = raGeo * 15.0 * Rad, d = decGeo * Rad;
            double x = r * Math.Cos(d) * Math.Cos(a) - rhoCos * Math.Cos(theta);
            double y = r * Math.Cos(d) * Math.Sin(a) - rhoCos * Math.Sin(theta);
            double z = r * Math.Sin(d) - rhoSin;
            double xy = Math.Sqrt(x * x + y * y);

            ra = Normalize(Math.Atan2(y, x) / Rad, 360.0) / 15.0;
            dec = Math.Atan2(z, xy) / Rad;
            dis = Math.Sqrt(xy * xy + z * z) * EarthRadiusKm / AuKm;
            return 0;
        }

        /// <summary>Geocentric apparent RA (hours), Dec (degrees) and distance (km) of the Sun or Moon.</summary>
        internal static void Geocentric(Body body, double jdTt, out double raHours, out double decDeg, out double km)
        {
            double t = (jdTt - J2000) / 36525.0;
            double lon, lat;
            if (body == Body.Sun)
            {
                SunEcliptic(t, out lon, out lat, out km);
            }
            else
            {
                MoonEcliptic(t, out lon, out lat, out km);
            }
            double dPsi, dEps;
            Nutation(t, out dPsi, out dEps);
            double eps = (MeanObliquity(t) + dEps) * Rad;
            double l = (lon + dPsi) * Rad, b = lat * Rad;
            raHours = Normalize(Math.Atan2(Math.Sin(l) * Math.Cos(eps) - Math.Tan(b) * Math.Sin(eps), Math.Cos(l)) / Rad, 360.0) / 15.0;
            decDeg = Math.Asin(Math.Sin(b) * Math.Cos(eps) + Math.Cos(b) * Math.Sin(eps) * Math.Sin(l)) / Rad;
        }

        /// <summary>Local apparent sidereal time in hours (Meeus 12.4 plus the equation of the equinoxes).</summary>
        internal static double SiderealTimeHours(double jdUt, double longitudeEast)
        {
            double t = (jdUt - J2000) / 36525.0;
            double gmst = 280.46061837 + 360.98564736629 * (jdUt - J2000) + 0.000387933 * t * t - t * t * t / 38710000.0;
            double dPsi, dEps;
            Nutation(t, out dPsi, out dEps);
            double eqEquinoxes = dPsi * Math.Cos((MeanObliquity(t) + dEps) * Rad);
            return Normalize(gmst + eqEquinoxes + longitudeEast, 360.0) / 15.0;
        }

        /// <summary>Julian date of a UTC instant.</summary>
        internal static double JulianDate(DateTime utc)
        {
            return 2440587.5 + (utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalDays;
        }

        internal static double Normalize(double value, double period)
        {
            value %= period;
            return value < 0 ? value + period : value;
        }

        // Sun, Meeus ch. 25 (geometric longitude plus aberration; nutation is added by the caller).
        private static void SunEcliptic(double t, out double lon, out double lat, out double km)
        {
            double l0 = 280.46646 + 36000.76983 * t + 0.0003032 * t * t;
            double m = (357.52911 + 35999.05029 * t - 0.0001537 * t * t) * Rad;
            double e = 0.016708634 - 0.000042037 * t - 0.0000001267 * t * t;
            double c = (1.914602 - 0.004817 * t - 0.000014 * t * t) * Math.Sin(m)
                     + (0.019993 - 0.000101 * t) * Math.Sin(2 * m)
                     + 0.000289 * Math.Sin(3 * m);
            double au = 1.000001018 * (1 - e * e) / (1 + e * Math.Cos(m + c * Rad));
            lon = l0 + c - 20.4898 / 3600.0 / au;
            lat = 0;
            km = au * AuKm;
        }

        // Moon, Meeus ch. 47: multiples of D, M, M', F; longitude (1e-6 deg) and distance (1e-3 km).
        private static readonly int[,] MoonLr =
        {
            { 0, 0, 1, 0, 6288774, -20905355 }, { 2, 0, -1, 0, 1274027, -3699111 },
            { 2, 0, 0, 0, 658314, -2955968 },   { 0, 0, 2, 0, 213618, -569925 },
            { 0, 1, 0, 0, -185116, 48888 },     { 0, 0, 0, 2, -114332, -3149 },
            { 2, 0, -2, 0, 58793, 246158 },     { 2, -1, -1, 0, 57066, -152138 },
            { 2, 0, 1, 0, 53322, -170733 },     { 2, -1, 0, 0, 45758, -204586 },
            { 0, 1, -1, 0, -40923, -129620 },   { 1, 0, 0, 0, -34720, 108743 },
            { 0, 1, 1, 0, -30383, 104755 },     { 2, 0, 0, -2, 15327, 10321 },
            { 0, 0, 1, 2, -12528, 0 },          { 0, 0, 1, -2, 10980, 79661 },
            { 4, 0, -1, 0, 10675, -34782 },     { 0, 0, 3, 0, 10034, -23210 },
            { 4, 0, -2, 0, 8548, -21636 },      { 2, 1, -1, 0, -7888, 24208 },
            { 2, 1, 0, 0, -6766, 30824 },       { 1, 0, -1, 0, -5163, -8379 },
            { 1, 1, 0, 0, 4987, -16675 },       { 2, -1, 1, 0, 4036, -12831 },
            { 2, 0, 2, 0, 3994, -10445 },       { 4, 0, 0, 0, 3861, -11650 },
            { 2, 0, -3, 0, 3665, 14403 },       { 0, 1, -2, 0, -2689, -7003 },
            { 2, 0, -1, 2, -2602, 0 },          { 2, -1, -2, 0, 2390, 10056 },
            { 1, 0, 1, 0, -2348, 6322 },        { 2, -2, 0, 0, 2236, -9884 },
        };

        // Multiples of D, M, M', F; latitude (1e-6 deg).
        private static readonly int[,] MoonB =
        {
            { 0, 0, 0, 1, 5128122 }, { 0, 0, 1, 1, 280602 },   { 0, 0, 1, -1, 277693 },
            { 2, 0, 0, -1, 173237 }, { 2, 0, -1, 1, 55413 },   { 2, 0, -1, -1, 46271 },
            { 2, 0, 0, 1, 32573 },   { 0, 0, 2, 1, 17198 },    { 2, 0, 1, -1, 9266 },
            { 0, 0, 2, -1, 8822 },   { 2, -1, 0, -1, 8216 },   { 2, 0, -2, -1, 4324 },
            { 2, 0, 1, 1, 4200 },    { 2, 1, 0, -1, -3359 },   { 2, -1, -1, 1, 2463 },
            { 2, -1, 0, 1, 2211 },   { 2, -1, -1, -1, 2065 },  { 0, 1, -1, -1, -1870 },
            { 4, 0, -1, -1, 1828 },  { 0, 1, 0, 1, -1794 },
        };

        private static void MoonEcliptic(double t, out double lon, out double lat, out double km)
        {
            double t2 = t * t, t3 = t2 * t, t4 = t3 * t;
            double lp = 218.3164477 + 481267.88123421 * t - 0.0015786 * t2 + t3 / 538841.0 - t4 / 65194000.0;
            double d = 297.8501921 + 445267.1114034 * t - 0.0018819 * t2 + t3 / 545868.0 - t4 / 113065000.0;
            double m = 357.5291092 + 35999.0502909 * t - 0.0001536 * t2 + t3 / 24490000.0;
            double mp = 134.9633964 + 477198.8675055 * t + 0.0087414 * t2 + t3 / 69699.0 - t4 / 14712000.0;
            double f = 93.2720950 + 483202.0175233 * t - 0.0036539 * t2 - t3 / 3526000.0 + t4 / 863310000.0;
            double a1 = 119.75 + 131.849 * t, a2 = 53.09 + 479264.290 * t, a3 = 313.45 + 481266.484 * t;
            double e = 1 - 0.002516 * t - 0.0000074 * t2;

            double sl = 0, sr = 0, sb = 0;
            for (int i = 0; i < MoonLr.GetLength(0); i++)
            {
                double arg = (MoonLr[i, 0] * d + MoonLr[i, 1] * m + MoonLr[i, 2] * mp + MoonLr[i, 3] * f) * Rad;
                double k = Math.Pow(e, Math.Abs(MoonLr[i, 1]));
                sl += k * MoonLr[i, 4] * Math.Sin(arg);
                sr += k * MoonLr[i, 5] * Math.Cos(arg);
            }
            for (int i = 0; i < MoonB.GetLength(0); i++)
            {
                double arg = (MoonB[i, 0] * d + MoonB[i, 1] * m + MoonB[i, 2] * mp + MoonB[i, 3] * f) * Rad;
                sb += Math.Pow(e, Math.Abs(MoonB[i, 1])) * MoonB[i, 4] * Math.Sin(arg);
            }
            // Additive terms (action of Venus, Jupiter and the flattening of the Earth).
            sl += 3958 * Math.Sin(a1 * Rad) + 1962 * Math.Sin((lp - f) * Rad) + 318 * Math.Sin(a2 * Rad);
            sb += -2235 * Math.Sin(lp * Rad) + 382 * Math.Sin(a3 * Rad) + 175 * Math.Sin((a1 - f) * Rad)
                + 175 * Math.Sin((a1 + f) * Rad) + 127 * Math.Sin((lp - mp) * Rad) - 115 * Math.Sin((lp + mp) * Rad);

            lon = Normalize(lp + sl / 1e6, 360.0);
            lat = sb / 1e6;
            km = 385000.56 + sr / 1000.0;
        }

        // Nutation in longitude and obliquity, degrees (Meeus ch. 22, 0.5" series).
        private static void Nutation(double t, out double dPsi, out double dEps)
        {
            double om = (125.04452 - 1934.136261 * t) * Rad;
            double ls = (280.4665 + 36000.7698 * t) * Rad;
            double lm = (218.3165 + 481267.8813 * t) * Rad;
            dPsi = (-17.20 * Math.Sin(om) - 1.32 * Math.Sin(2 * ls) - 0.23 * Math.Sin(2 * lm) + 0.21 * Math.Sin(2 * om)) / 3600.0;
            dEps = (9.20 * Math.Cos(om) + 0.57 * Math.Cos(2 * ls) + 0.10 * Math.Cos(2 * lm) - 0.09 * Math.Cos(2 * om)) / 3600.0;
        }

        private static double MeanObliquity(double t)
        {
            return 23.4392911 - (46.8150 * t + 0.00059 * t * t - 0.001813 * t * t * t) / 3600.0;
        }
    }
}
