/// <summary>
/// Optics test outcomes, where zero is Unknown, the default for an unset value.
/// </summary>
public enum OpticsTestResults
{
    Unknown = 0,
    Success = 1,
    LamphouseMismatch = 2,
    Failed = 3,
    ServerDetectionFailed = 4,
    CubeUnchanged = 5
}
