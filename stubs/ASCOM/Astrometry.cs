// Stand-in for the ASCOM Platform (ASCOM.Astrometry): the body/object/accuracy
// enums (real names and values) and the Object3 / OnSurface structures that the
// NOVAS3 stand-in takes. ASCOM.Astrometry.AstroUtils is only named in `using`
// directives, so it holds a single internal placeholder class.
namespace ASCOM.Astrometry
{
    /// <summary>Solar-system bodies, numbered as in NOVAS.</summary>
    public enum Body
    {
        Mercury = 1,
        Venus = 2,
        Earth = 3,
        Mars = 4,
        Jupiter = 5,
        Saturn = 6,
        Uranus = 7,
        Neptune = 8,
        Pluto = 9,
        Sun = 10,
        Moon = 11
    }

    /// <summary>Kind of celestial object.</summary>
    public enum ObjectType
    {
        MajorPlanetSunOrMoon = 0,
        MinorPlanet = 1,
        ObjectLocatedOutsideSolarSystem = 2
    }

    /// <summary>Accuracy requested from NOVAS.</summary>
    public enum Accuracy
    {
        Full = 0,
        Reduced = 1
    }

    /// <summary>A celestial object for NOVAS.</summary>
    public struct Object3
    {
        public string Name;
        public Body Number;
        public ObjectType Type;
    }

    /// <summary>An observer on the Earth's surface (longitude east positive, height in metres).</summary>
    public struct OnSurface
    {
        public double Latitude;
        public double Longitude;
        public double Height;
        public double Temperature;
        public double Pressure;
    }
}

namespace ASCOM.Astrometry.AstroUtils
{
    /// <summary>Placeholder so that `using ASCOM.Astrometry.AstroUtils;` compiles.</summary>
    internal static class AstroUtilsNamespace
    {
    }
}
