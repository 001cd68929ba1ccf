using System;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    /// <summary>
    /// Acquisition Profile Optical Configuration
    /// </summary>
    public class ScanOpticsConfigState : OpticsConfigState
    {
        public ScanOpticsConfigState() { }

        public int ID;
        /// <summary>
        /// Plain DateTime, wrapped into SnDateTime when the config is rebuilt.
        /// </summary>
        public DateTime CubeCreatedAt;
    }
}
