namespace Solletra.IncuCyte.Models.Devices
{
    using Solletra.IncuCyte.Models.Devices.BuildTypes;
    using Solletra.IncuCyte.Models.Devices.Optics;

    /// <summary>
    /// Immutable pairing of a hardware config id with its build type. The two values are only set
    /// through the constructors.
    /// </summary>
    public class HardwareConfig
    {
        public HardwareConfig(int aHardwareConfigID, BuildType buildType)
        {
            this.HardwareConfigID = aHardwareConfigID;
            this.BuildType = buildType;

        }

        /// <summary>
        /// Converts the stored BuildTypeID into a BuildType, so the id must be one that ToBuildType
        /// recognises.
        /// </summary>
        public HardwareConfig(IHardwareConfigState aState) : this(aState.HardwareConfigID, aState.BuildTypeID.ToBuildType())
        {
        }

        /// <summary>
        /// Gets a value indicating the 'hardware config'.  NOTE: This is currently equivalent
        /// to the BuildType.TypeID value.
        /// </summary>
        public int HardwareConfigID { get; private set; }

        /// <summary>
        /// Gets a value indicating the hardware device type.
        /// </summary>
        public BuildType BuildType { get; private set; }

        /// <summary>
        /// The objective mount. The hardware configs stopped storing it in 2019C; the devices since
        /// carry the turret, whose objective is chosen per vessel.
        /// </summary>
        public ObjectiveMountType ObjectiveMountType => ObjectiveMountTypeCode.Turret.ToObjectiveMountType();

    }
}
