/*
 * A flat snapshot of a Cube: its ID, name and color states. It converts both ways through the
 * Cube-taking constructor and ToCube.
 */
using Solletra.IncuCyte.Models.Domain;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class CubeState
    {
        public int ID;
        public string Name;

        public CubeColorStateSet Colors { get; set; }

        public CubeState()
        {
        }

        public CubeState(int id, string name, 
                            CubeColorStateSet cubeColorStateSet)
        {
            ID = id;
            Name = name;
            Colors = cubeColorStateSet;
        }

        public CubeState(Cube c) :
            this(c.ID, c.Name, c.Colors.ToCubeColorStateSet())
        {
        }

        public Cube ToCube()
        {
            return new Cube(this);
        }

        /// <summary>
        /// Scans Colors.All in slot order and returns the first state whose ID matches. It throws
        /// CubeColorNotFoundException when none matches, and NullReferenceException when Colors is
        /// null.
        /// </summary>
        public CubeColorState GetCubeColor(int cubeColorID)
        {
            foreach (CubeColorState c in Colors.All)
            {
                if (c.ID == cubeColorID)
                    return c;
            }

            throw new CubeColorNotFoundException("CubeColor ID={0} not found.", cubeColorID);
        }

        public override string ToString()
        {
            // For example, Name "X" and ID 3 give "X (ID=3)".
            return StringExtensions.FormatSafe("{0} (ID={1})", Name, ID);
        }
    }
}
