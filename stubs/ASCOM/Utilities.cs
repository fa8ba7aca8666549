// Stand-in for the ASCOM Platform utilities (ASCOM.Utilities): Util formats
// sexagesimal strings and converts local dates to UTC / Julian dates; Chooser
// "chooses" the one driver this stand-in has (the simulated mount), without a dialog.
using System;
using System.Globalization;
using ASCOM.Astrometry.NOVAS;
using ASCOM.DriverAccess;

namespace ASCOM.Utilities
{
    /// <summary>Formatting and date helpers.</summary>
    public class Util
    {
        /// <summary>Degrees as "DD° MM' SS\"" ("-" in front of negatives).</summary>
        public string DegreesToDMS(double degrees)
        {
            return Sexagesimal(degrees, 3600, "° ", "' ", "\"");
        }

        /// <summary>Degrees as "DD° MM'".</summary>
        public string DegreesToDM(double degrees)
        {
            return Sexagesimal(degrees, 60, "° ", "'", null);
        }

        /// <summary>Hours as "HH:MM:SS".</summary>
        public string HoursToHMS(double hours)
        {
            return Sexagesimal(hours, 3600, ":", ":", "");
        }

        /// <summary>Julian date of the UTC instant of a local date.</summary>
        public double DateLocalToJulian(DateTime localDate)
        {
            return NOVAS3.JulianDate(localDate.ToUniversalTime());
        }

        /// <summary>UTC instant of a local date.</summary>
        public DateTime DateLocalToUTC(DateTime localDate)
        {
            return localDate.ToUniversalTime();
        }

        // Rounds |value| to whole units (1/60 or 1/3600) and writes it as 2-digit fields with the given separators.
        private static string Sexagesimal(double value, int unitsPerWhole, string sep1, string sep2, string sep3)
        {
            long units = (long)Math.Round(Math.Abs(value) * unitsPerWhole, MidpointRounding.AwayFromZero);
            string sign = value < 0 && units > 0 ? "-" : "";
            CultureInfo c = CultureInfo.InvariantCulture;
            if (unitsPerWhole == 60)
            {
                return sign + (units / 60).ToString("00", c) + sep1 + (units % 60).ToString("00", c) + sep2;
            }
            return sign + (units / 3600).ToString("00", c) + sep1 + (units / 60 % 60).ToString("00", c) + sep2
                + (units % 60).ToString("00", c) + sep3;
        }
    }

    /// <summary>Driver chooser: there is one telescope driver, the simulated mount; no dialog is shown.</summary>
    public class Chooser
    {
        private string deviceType = "Telescope";

        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        /// <summary>Returns the id of the simulated mount (or "" — "cancelled" — for another device type).</summary>
        public string Choose(string driverProgId)
        {
            // driverProgId is ignored here; ASCOM's Chooser uses it to preselect a driver in its
            // dialog.
            return string.Equals(deviceType, "Telescope", StringComparison.OrdinalIgnoreCase) ? Telescope.SimulatorId : "";
        }

        /// <summary>Releases the chooser: this stand-in holds nothing.</summary>
        public void Dispose()
        {
        }
    }
}
