/*
 * Plain field containers for a stack set. The shared base stores name, magnification, job type,
 * user, channels, chip flag and an image size split into width, height and microns per pixel.
 * ProcDefImageStackSetState adds the ID, cube, per-stack states and pyramid levels needed to
 * rebuild a ProcDefImageStackSet. NewProcDefImageStackSet instead carries a cube ID and only the
 * initial stack, for creating a new set from an existing one.
 */
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Users;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public abstract class ProcDefImageStackSetStateBase
    {
        public string Name;
        public ObjectiveMagnificationCode Magnification;
        public JobTypeCode JobType;
        public UserState User;
        public int Width_pixels;
        public int Height_pixels;
        public float MicronsPerPixel;
        public ImageChannelOnStateSet Channels;
        public bool AllChips;

        protected ProcDefImageStackSetStateBase() { }

        protected ProcDefImageStackSetStateBase(ProcDefImageStackSet pdiss)
        {
            SnAssert.NotNull(pdiss);
            // The source set must have at least one channel turned on.
            SnAssert.IsTrue(pdiss.Channels.AnyOn());
            AllChips = pdiss.AllChips;
            Channels = pdiss.Channels.ToImageChannelOnStateSet();
            JobType = pdiss.JobType.TypeCode;
            Magnification = pdiss.Magnification.TypeCode;
            Name = pdiss.Name;
            User = new UserState(pdiss.User);
            ImageSize = pdiss.ImageSize;
        }

        /// <summary>
        /// Computed from the three stored fields: the getter builds a new ImageSize on each read,
        /// and the setter splits a value back into the fields.
        /// </summary>
        public ImageSize ImageSize
        {
            get
            {
                return new ImageSize(Width_pixels, Height_pixels, MicronsPerPixel);
            }
            set
            {
                Width_pixels = value.Size_pixels.Width;
                Height_pixels = value.Size_pixels.Height;
                MicronsPerPixel = value.MicronsPerPixel;
            }
        }
    }
    public class ProcDefImageStackSetState : ProcDefImageStackSetStateBase
    {
        public int ID;

        public CubeState Cube;
        public List<ProcDefImageStackState> ImageStacks;
        public List<ImagePyramidLevelState> ImagePyramids;

        public ProcDefImageStackSetState()
        {
            // Unlike the base, this constructor starts Channels as an empty set, not null.
            Channels = new ImageChannelOnStateSet();
        }

        public ProcDefImageStackSetState(ProcDefImageStackSet pdiss)
            : base(pdiss)
        {
            ID = pdiss.ID;
            Cube = pdiss.Cube?.ToCubeState();
            ImageSize = pdiss.ImageSize;
            // Each stack state is created with the owning set's ID.
            ImageStacks = pdiss.Stacks.Select(s => ProcDefImageStackState.Create(s, pdiss.ID)).ToList();
            // Each pyramid level is stored as its level plus its image size as a size state.
            ImagePyramids = pdiss.ImagePyramidLevels.Select(ipl => new ImagePyramidLevelState(ipl.PyramidLevel, new SnSizeState(ipl.ImageSize))).ToList();
        }
    }

    public class NewProcDefImageStackSet : ProcDefImageStackSetStateBase
    {
        public int CubeID;
        public AddProcDefImageStack InitialStack;

        public NewProcDefImageStackSet()
        {
        }

        public NewProcDefImageStackSet(ProcDefImageStackSet pdiss, string name, User user, JobType jt)
            : base(pdiss)
        {
            // Name, user and job type come from the arguments and override the values the base
            // copied from the source set.
            Name = name;
            User = new UserState(user);
            JobType = jt.TypeCode;
            // CubeID stays 0 when the source set has no cube.
            if (pdiss.Cube != null)
                CubeID = pdiss.Cube.ID;
            // Null when the source set has no stacks.
            InitialStack = pdiss.GetInitialAddProcDefImageStack();
        }
    }
}
