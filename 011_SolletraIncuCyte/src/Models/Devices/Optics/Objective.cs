using Solletra.Diagnostics;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class Objective
    {
        /// <summary>
        /// JSON path takes the wrapper type. Code paths use the public overload with a code, which
        /// reuses cached wrappers.
        /// </summary>
        [JsonConstructor]
        Objective(int id, SnSizeF correctedFov_mm, string name, ObjectiveMagnification magnification, float magnificationFactor, int? installedPositionID, bool isInstalled)
        {
            // FOV and name are required. installedPositionID may be null.
            SnAssert.NotNull(correctedFov_mm, name);
            this.CorrectedFov_mm = correctedFov_mm;
            this.ID = id;
            this.Magnification = magnification;
            this.MagnificationFactor = magnificationFactor;
            this.Name = name;
            this.InstalledPositionID = installedPositionID;
            this.IsInstalled = isInstalled;
        }


        public Objective(int id, SnSizeF correctedFov_mm, string name, ObjectiveMagnificationCode magnificationCode, float magnificationFactor, int? installedPositionID, bool isInstalled)
            : this(
                id,
                correctedFov_mm,
                name,
                magnificationCode.ToObjectiveMagnification(),
                magnificationFactor,
                installedPositionID,
                isInstalled)

        { }

        public Objective(ObjectiveState aState)
            : this(
                  aState.ID,
                  new SnSizeF(aState.CorrectedFov_mm),
                  aState.Name,
                  aState.MagnificationCode,
                  aState.MagnificationFactor,
                  aState.InstalledPositionID,
                  aState.IsInstalled
                  )
        { }

        /// <summary>
        /// Null-tolerant factory for optional objectives, as in schedules. The constructor itself
        /// would dereference a null state.
        /// </summary>
        public static Objective CreateObjective(ObjectiveState aState)
        {
            if (aState == null)
            {
                return null;
            }
            return new Objective(aState);
        }

        #region ***** Properties *****
        public SnSizeF CorrectedFov_mm { get; private set; }
        public int ID { get; private set; }
        public string Name { get; private set; }
        public ObjectiveMagnification Magnification { get; private set; }
        /// <summary>
        /// Possible null value.
        /// Objective  installation positions are instrument-controlled design factors,
        /// conveyed at instrument initialization, and immutable for the life of an instrument.
        /// Based on installed position of objective, this value is populated via instrument data file.
        /// This would be one of the values in ObjectiveInstalledPosition.  It shouldn't be value 0 (none) as the
        /// dropdown shouldn't list objectives that don't have installed positions.
        /// </summary>
        public int? InstalledPositionID { get; private set; }
        /// <summary>
        /// Gets/sets a value that denotes that the objective has been physically installed
        /// into the system. This is important since the online liscensor only allows installed
        /// objectives to be licensed.
        /// </summary>
        public bool IsInstalled { get; private set; }
        /// <summary>
        /// not to be confused with magnification for use in two numerical aperture calculations
        /// From database.
        /// </summary>
        public float MagnificationFactor { get; private set; }
        #endregion

        #region ***** Methods *****

        public ObjectiveState StateDeepCopy()
        {
            return new ObjectiveState(this);
        }

        /// <summary>
        /// Determines if this object is equal to another one  based upon determining
        /// if both objects are the same type and both object IDs are the same.
        /// </summary>
        /// <param name="obj">The object to compare with the current object</param>
        /// <returns>True if this and the other parameter are equal, else false.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as Objective;
            if (other == null)
            {
                return false;
            }
            // Equality is by ID only, so FOV, name and installation status are ignored.
            return this.ID == other.ID;
        }

        /// <summary>
        /// This should return a number that is as close to unique as possible.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        /// <summary>
        /// Converts the object to a string.
        /// </summary>
        /// <returns>The objective's name.</returns>
        public override string ToString()
        {
            return this.Name;
        }
        #endregion
    }


    public static class ObjectiveMagnificationCodeExtensions
    {
        public static string Description(this ObjectiveMagnificationCode code)
        {
            switch (code)
            {
                case ObjectiveMagnificationCode.x04:
                    return "4x";
                case ObjectiveMagnificationCode.x10:
                    return "10x";
                case ObjectiveMagnificationCode.x20:
                    return "20x";
                default:
                    // Only the three listed magnifications are supported. Adding an enum value
                    // requires a case here and in ToObjectiveMagnification.
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Lazily cached wrappers, so each code normally maps to one shared instance. Creation is
        /// unsynchronised, but Equals compares TypeCode, so a duplicate instance still compares
        /// equal.
        /// </summary>
        static Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnification x04;
        static Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnification x10;
        static Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnification x20;
        public static ObjectiveMagnification ToObjectiveMagnification(this ObjectiveMagnificationCode code)
        {
            
            switch (code)
            {
                case ObjectiveMagnificationCode.x04:
                    if (x04 == null)
                        x04 = new ObjectiveMagnification(code);
                    return x04;
                case ObjectiveMagnificationCode.x10:
                    if (x10 == null)
                        x10 = new ObjectiveMagnification(code);
                    return x10;
                case ObjectiveMagnificationCode.x20:
                    if (x20 == null)
                        x20 = new ObjectiveMagnification(code);
                    return x20;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Returns the enum's underlying int, not the magnification, unless the enum values were
        /// defined to match.
        /// </summary>
        public static int ToValue(this ObjectiveMagnificationCode val)
        {
            return (int)val;
        }
    }

    /// <summary>
    /// Represents the objective magnification such as 20X.  Implemented as a wrapper class to ObjectiveMagnificationCode
    /// that contains a TypeCode and that is bound to an objective class.
    /// An alternative could have been to create an InstrumentEnumBase class that all the instrument modules 
    /// could start from vs plain enums, but opted against as it would require a bunch of refactoring, such as
    /// existing plain enum objects, values cast from ints (e.g. db), switch statements, etc, to convert them and check
    /// those conversions.
    /// </summary>
    public class ObjectiveMagnification
    {
        public static ObjectiveMagnification MagnificationDefault
        {
            get
            {
                // The default magnification is 10x.
                return ObjectiveMagnificationCode.x10.ToObjectiveMagnification();
            }
        }

        public ObjectiveMagnification(ObjectiveMagnificationCode code)
        {
            this.TypeCode = code;
        }

        public ObjectiveMagnificationCode TypeCode { get; private set; }
        public string Description { get => this.TypeCode.Description(); }

        public override bool Equals(object obj)
        {
            var other = obj as ObjectiveMagnification;
            if (other == null)
            {
                return false;
            }
            return this.TypeCode == other.TypeCode;
        }

        public override int GetHashCode()
        {
            return this.TypeCode.GetHashCode();
        }

        public override string ToString()
        {
            return this.Description;
        }

        public static IEnumerable<ObjectiveMagnification> All
        {
            get
            {
                // Throws UnexpectedCaseException if the enum gains a value without a matching
                // case.
                return from code in Enum.GetValues(typeof(ObjectiveMagnificationCode)).Cast<ObjectiveMagnificationCode>()
                       select code.ToObjectiveMagnification();
            }
        }
    }
}
