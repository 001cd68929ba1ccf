using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    /// <summary>
    /// Represents optical setting values to use to configure device upon startup of scan. 
    /// (Except for internal hardware changes that should have been completed in ANOTHER scan prior to starting).
    /// </summary>
    public class ScanOpticsConfig : OpticsConfig
    {
        [JsonConstructor]
        public ScanOpticsConfig(int id, Objective objective, Cube cube, SnDateTime cubeCreatedAt) : base(objective, cube)
        {
            // Re-checks objective, so scan configs always require an objective and cube creation
            // time.
            SnAssert.NotNull(objective, cube, cubeCreatedAt);

            ID = id;
            CubeCreatedAt = cubeCreatedAt;
        }

        public ScanOpticsConfig(ScanOpticsConfigState aState)
            : this
            (
            aState.ID,
            new Objective(aState.Objective),
            new Cube(aState.Cube),
            new SnDateTime(aState.CubeCreatedAt)
            )
        { }

        public int ID { get; private set; }
        public SnDateTime CubeCreatedAt { get; private set; }
    }
}
