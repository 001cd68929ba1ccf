namespace Solletra.IncuCyte.Models.Devices.Optics
{
    /// <summary>
    /// The colour-name helpers of Cube in the form most callers use (cube.Color1NameSafe()), which
    /// also works on a null cube.
    /// </summary>
    public static class CubeNameExtensions
    {
        public static string Color1NameSafe(this Cube c)
        {
            return Cube.Color1NameSafe(c);
        }

        public static string Color2NameSafe(this Cube c, bool notAtp = true)
        {
            return Cube.Color2NameSafe(c, notAtp);
        }

        public static string Color3NameSafe(this Cube c)
        {
            return Cube.Color3NameSafe(c);
        }
    }
}
