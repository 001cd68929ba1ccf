/*
 * Represents the three outline rendering styles as objects that compare equal by their type code,
 * while each code maps to one cached instance. ToOutlineMode creates an instance the first time
 * its code is asked for and returns the same one afterwards, and All enumerates through it in the
 * order Solid, Outline, Skeleton. Display text comes from Description through ToString.
 */
using System.Collections.Generic;

namespace Solletra.Drawing
{
    /// <summary>
    /// How an OCSS should be rendered
    /// </summary>
    public abstract class OutlineMode
    {
        /// <summary>
        ///  Formal type code identifying the mode
        /// </summary>
        public abstract OutlineModeCode TypeCode { get; }

        /// <summary>
        /// Text that can be displayed to a user explaining the mode.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Iterate over all known modes.
        /// </summary>
        public static IEnumerable<OutlineMode> All
        {
            get
            {
                // The sequence is produced lazily on every enumeration, and each item comes from
                // the shared cached instances, not from new objects.
                yield return OutlineModeCode.Solid.ToOutlineMode();
                yield return OutlineModeCode.Outline.ToOutlineMode();
                yield return OutlineModeCode.Skeleton.ToOutlineMode();
            }
        }
        
        /// <summary>
        /// Equality depends only on TypeCode, so two separately constructed instances of the same
        /// mode still compare equal; GetHashCode uses the same key to stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as OutlineMode;
            if (o == null) { return false; }
            return TypeCode == o.TypeCode;
        }

        public override int GetHashCode()
        {
            return TypeCode.GetHashCode();
        }
    
        /// <summary>
        /// Returns the user-facing description, so a mode shows as its text wherever it is turned
        /// into a string.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }


    public class SolidOutlineMode : OutlineMode
    {
        public override OutlineModeCode TypeCode { get { return OutlineModeCode.Solid; } }

        public override string Description { get { return "Solid"; } }
    }


    public class OutlineOutlineMode : OutlineMode
    {
        public override OutlineModeCode TypeCode { get { return OutlineModeCode.Outline;} }

        public override string Description { get { return "Outline"; } }
    }


    public class SkeletonOutlineMode : OutlineMode
    {
        public override OutlineModeCode TypeCode { get { return OutlineModeCode.Skeleton;} }

        public override string Description { get { return "Skeleton"; } }
    }
    

    /// <summary>
    /// Extensions to convert mode codes into mode instances.
    /// Singletons let reference comparisons and the like work better.
    /// </summary>
    public static class OutlineModeCodeExtensions
    {
        /// <summary>
        /// Backing fields for the cached instances; each one stays null until its property is first
        /// read.
        /// </summary>
        private static SolidOutlineMode _Solid;
        private static OutlineOutlineMode _Outline;
        private static SkeletonOutlineMode _Skeleton;

        private static SolidOutlineMode Solid
        {
            get
            {
                if (_Solid == null) { _Solid = new SolidOutlineMode(); }
                return _Solid;
            }
        }

        private static OutlineOutlineMode Outline
        {
            get
            {
                if (_Outline == null) { _Outline = new OutlineOutlineMode(); }
                return _Outline;
            }
        }

        private static SkeletonOutlineMode Skeleton
        {
            get
            {
                if (_Skeleton == null) { _Skeleton = new SkeletonOutlineMode(); }
                return _Skeleton;
            }
        }


        /// <summary>
        /// Maps each code to its single cached instance, so reference comparisons between modes
        /// obtained here match the Equals result.
        /// </summary>
        public static OutlineMode ToOutlineMode(this OutlineModeCode code)
        {
            switch (code)
            {
                case OutlineModeCode.Solid:    return Solid;
                case OutlineModeCode.Outline:  return Outline;
                case OutlineModeCode.Skeleton: return Skeleton;
                // Any code value other than the three handled ones throws instead of returning
                // null.
                default:  throw new UnexpectedCaseException(code);
            }
        }
    }
}
