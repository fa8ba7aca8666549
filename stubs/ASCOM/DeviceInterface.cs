// Stand-in for the ASCOM Platform (ASCOM.DeviceInterface): the enums and the
// ITrackingRates interface that the telescope driver interface uses, with the
// real member names, order and numeric values.
namespace ASCOM.DeviceInterface
{
    /// <summary>Tracking rates of a mount.</summary>
    public enum DriveRates
    {
        driveSidereal = 0,
        driveLunar = 1,
        driveSolar = 2,
        driveKing = 3
    }

    /// <summary>Geometry of a mount.</summary>
    public enum AlignmentModes
    {
        algAltAz = 0,
        algPolar = 1,
        algGermanPolar = 2
    }

    /// <summary>Directions of a guide pulse.</summary>
    public enum GuideDirections
    {
        guideNorth = 0,
        guideSouth = 1,
        guideEast = 2,
        guideWest = 3
    }

    /// <summary>The tracking rates a mount supports; the indexer is 1-based.</summary>
    public interface ITrackingRates
    {
        int Count { get; }

        DriveRates this[int index] { get; }
    }
}
