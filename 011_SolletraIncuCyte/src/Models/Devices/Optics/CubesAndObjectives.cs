/*
 * Plain holder pairing a settable objective collection with a settable cube collection.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class CubesAndObjectives
    {
        public IEnumerable<Objective> Objectives { get; set; }
        public IEnumerable<Cube> Cubes { get; set; }
    }
}
