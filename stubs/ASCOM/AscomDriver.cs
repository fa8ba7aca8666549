// Stand-in for the ASCOM Platform's driver access layer (ASCOM.DriverAccess.AscomDriver):
// the members every ASCOM device shares. Here it is the base of the simulated mount;
// CommandString accepts raw commands unchanged and records the most recent ones.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ASCOM.DriverAccess
{
    /// <summary>Common members of an ASCOM device driver.</summary>
    public class AscomDriver
    {
        private const int CommandsKept = 100;
        private readonly List<string> commands = new List<string>();
        private bool connected;

        internal AscomDriver()
        {
        }

        public bool Connected
        {
            get { return connected; }
            set
            {
                connected = value;
                OnConnectedChanged(value);
            }
        }

        public string Name { get { return "ALVILIO mount simulator"; } }

        public string Description { get { return "Simulated German-equatorial mount (ALVILIO stand-in for an ASCOM telescope driver)"; } }

        public string DriverInfo { get { return "ALVILIO stand-in for the ASCOM Platform; the mount is simulated from the PC clock."; } }

        public string DriverVersion { get { return "1.0"; } }

        public short InterfaceVersion { get { return 3; } }

        public ArrayList SupportedActions { get { return new ArrayList(); } }

        /// <summary>Passes a command to the device: accepted unchanged, recorded, answered with "".</summary>
        public string CommandString(string command, bool raw)
        {
            RequireConnected();
            lock (commands)
            {
                commands.Add(command);
                if (commands.Count > CommandsKept)
                {
                    commands.RemoveAt(0);
                }
            }
            // Every command gets an empty answer; a real driver returns the device's reply.
            return "";
        }

        /// <summary>Releases the driver: the simulated mount holds nothing but its connection.</summary>
        public void Dispose()
        {
            Connected = false;
        }

        /// <summary>The driver's setup dialog: this stand-in has nothing to set up and shows nothing.</summary>
        public void SetupDialog()
        {
        }

        /// <summary>The most recent CommandString commands, oldest first.</summary>
        internal IList<string> RecentCommands
        {
            get { lock (commands) { return commands.ToArray(); } }
        }

        internal virtual void OnConnectedChanged(bool nowConnected)
        {
        }

        internal void RequireConnected()
        {
            if (!connected)
            {
                throw new InvalidOperationException("Not connected");
            }
        }
    }
}
