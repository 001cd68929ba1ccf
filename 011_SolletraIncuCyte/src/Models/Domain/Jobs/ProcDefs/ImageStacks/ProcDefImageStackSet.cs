/*
 * A processing definition's set of image stacks, together with its cube, magnification, job type,
 * user, required channels, image size and pyramid levels. It is built either from a saved state,
 * which converts every part and chains to the main constructor, or directly from domain objects.
 * AddStack and RemoveStack change the owned list, set the pending-change flags and raise
 * ImageStacksChanged; ResetPendingChanges clears the flags again. Derived properties answer
 * questions about the stacks, such as chipping, well masking and 32-bit use. Disposal disposes
 * every remaining stack.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Users;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public class ProcDefImageStackSet : DisposableBase, IChangedImageStacks
    {
        /// <summary>
        /// The argument is the clearPhaseModel value passed to AddStack or RemoveStack.
        /// </summary>
        public event Action<bool> ImageStacksChanged;
        protected virtual void OnImageStacksChanged(bool clearPhaseModel)
        {
            ImageStacksChanged?.Invoke(clearPhaseModel);
        }

        public string Name { get; set; }
        public int ID { get; private set; }
        public Cube Cube { get; private set; }
        public ObjectiveMagnification Magnification { get; private set; }
        public JobType JobType { get; private set; }
        public User User { get; private set; }
        public IEnumerable<ImagePyramidLevel> ImagePyramidLevels { get; private set; }

        private List<ProcDefImageStack> _Stacks;

        /// <summary>
        /// CreateStacks and CreatePyramidLevels return lazy sequences. These are run once, by the
        /// ToList and ToArray calls in the main constructor.
        /// </summary>
        public ProcDefImageStackSet(
            ProcDefImageStackSetState aState,
            IScanVesselImageFactory aFactory)
            : this(
            aState.ID,
            new Cube(aState.Cube),
            aState.Magnification.ToObjectiveMagnification(),
            aState.JobType.ToJobType(),
            aState.Name,
            aState.Channels.ToImageChannelOnSet(),
            new User(aState.User),
            aState.AllChips,
            CreateStacks(aState, aFactory),
            CreatePyramidLevels(aState),
            aState.ImageSize
            ){ }

        public ProcDefImageStackSet(
            int id,
            Cube cube,
            ObjectiveMagnification magnification,
            JobType jobType,
            string name,
            ImageChannelOnSet channels,
            User user,
            bool allChips,
            IEnumerable<ProcDefImageStack> stacks,
            IEnumerable<ImagePyramidLevel> imagePyramids,
            ImageSize imageSize)
        {
            ID = id;
            Cube = cube;
            Magnification = magnification;
            JobType = jobType;
            Name = name;
            Channels = channels;
            // ToList runs the incoming sequence once and gives the set its own list. A lazy source
            // such as CreateStacks therefore creates each stack only once, not on every
            // enumeration.
            _Stacks = stacks.ToList();
            User = user;
            AllChips = allChips;
            ImageSize = imageSize;
            // Null levels become an empty array, so AddStack and the state conversion can
            // enumerate them without a null check.
            ImagePyramidLevels = imagePyramids != null ? imagePyramids.ToArray() : new ImagePyramidLevel[] { };
        }

        /// <summary>
        /// Collects the distinct acquisition type codes across all stacks, checks that they are
        /// compatible with each other, and returns the first one. With no stacks, First throws
        /// InvalidOperationException, so the set needs at least one stack.
        /// </summary>
        public AcquisitionTypeCode AssertedAcquisitionType()
        {
            IEnumerable<AcquisitionTypeCode> typeCodes = Stacks.Select(s => s.StackVessel.AcquisitionType.TypeCode).Distinct();

            SnAssert.IsTrue(IsCompatibleTypeCodeList(typeCodes));
            return typeCodes.First();
        }

        bool IsCompatibleTypeCodeList(IEnumerable<AcquisitionTypeCode> typecodes)
        {
            // True only when every code is compatible with the whole list. For example, with codes
            // {A, B} where only A passes, the count is 1 against 2, which gives false.
            return typecodes.Where(t => t.ToAcquisitionType().IsCompatibleInProcDefImageStackSetWith(typecodes)).Count() == typecodes.Count();
        }

        private static IEnumerable<ImagePyramidLevel> CreatePyramidLevels(ProcDefImageStackSetState state)
        {
            if (state == null) return null;

            if (state.ImagePyramids == null) return new ImagePyramidLevel[] { };

            return state.ImagePyramids.Select(i => new ImagePyramidLevel(i));
        }

        private static IEnumerable<ProcDefImageStack> CreateStacks(
            ProcDefImageStackSetState aState,
            IScanVesselImageFactory aFactory)
        {
            Cube cube = new Cube(aState.Cube);
            ImageChannelOnSet stackSetRequiredChannels = aState.Channels.ToImageChannelOnSet();
            JobType jt = aState.JobType.ToJobType();
            // Every saved stack is rebuilt with the set-level job type, required channels and
            // cube, not with values of its own.
            return aState.ImageStacks.Select(s => ProcDefImageStack.CreateForLoadSavedProcDef(s, jt, stackSetRequiredChannels, cube, aFactory));
        }

        public void ResetPendingChanges()
        {
            HasPendingAdditions = false;
            HasPendingRemovals = false;
        }

        public bool HasPendingChanges { get { return HasPendingAdditions || HasPendingRemovals; } }

        public IEnumerable<ProcDefImageStack> Stacks
        {
            get { return _Stacks; }
        }

        public void AddStack(ProcDefImageStack stack, IEnumerable<ImagePyramidLevel> stackSourceVesselImagePyramidLevels, bool clearPhaseModel)
        {
            SnAssert.NotNull(stack);
            // Pyramid levels are taken from the source vessel only when the set has no stacks and
            // no levels yet. Later stacks never change them, and the argument may be null in that
            // case.
            if (!_Stacks.Any()) // (no data for first stack)
            {
                if (ImagePyramidLevels == null || !ImagePyramidLevels.Any())
                {
                    SnAssert.NotNull(stackSourceVesselImagePyramidLevels);
                    ImagePyramidLevels = stackSourceVesselImagePyramidLevels.ToArray();
                }
            }
            _Stacks.Add(stack);
            HasPendingAdditions = true;
            // The flag is set and the list updated before the event is raised, so handlers see the
            // new stack.
            OnImageStacksChanged(clearPhaseModel);
        }

        public ProcDefImageStack GetInitialStack()
        {
            // Returns null, not an exception, when the set is empty.
            return Stacks?.Any() == true ? Stacks.First() : null;
        }

        public AddProcDefImageStack GetInitialAddProcDefImageStack()
        {
            ProcDefImageStack initialStack = GetInitialStack();
            return (initialStack != null ? new AddProcDefImageStack(initialStack) : null);
        }

        /// <summary>
        /// Yields the second stack through the last one, read lazily at enumeration time. A set
        /// with zero or one stack yields nothing.
        /// </summary>
        public IEnumerable<ProcDefImageStack> GetStacksWithoutInitial()
        {
            if (Stacks != null && Stacks.Count() > 1)
            {
                for (int i = 1; i < Stacks.Count(); i++)
                {
                    yield return Stacks.ElementAt(i);
                }
            }
        }

        public IEnumerable<AddProcDefImageStack> GetAddProcDefImageStacksWithoutInitial()
        {
            if (Stacks != null && Stacks.Count() > 1)
            {
                for (int i = 1; i < Stacks.Count(); i++)
                {
                    yield return new AddProcDefImageStack(Stacks.ElementAt(i));
                }
            }
        }

        /// <summary>
        /// Empty sets count as not chipped. Otherwise every stack must match the first stack on
        /// whether ChipInfo is present, and a mixed set throws.
        /// </summary>
        public bool ChippedPreview
        {
            get
            {
                ProcDefImageStack firstStack = Stacks.FirstOrDefault();
                if (firstStack == null) return false;
                bool firstStackChipped = (firstStack.ChipInfo != null);
                foreach (ProcDefImageStack s in Stacks)
                {
                    if ((s.ChipInfo != null) != firstStackChipped)
                        throw new UnexpectedCaseException("All stacks in a set must either be chipped or not chipped.");
                }
                return firstStackChipped;
            }
        }

        public bool WellMasked
        {
            get
            {
                // A chipped set is always well masked. Otherwise the result follows AllWell.
                return (ChippedPreview ? true : AllWell);
            }
        }

        public bool AllWell
        {
            get
            {
                ProcDefImageStack stack = Stacks.FirstOrDefault();
                // Only the first stack's acquisition type is checked, and an empty set gives
                // false.
                return stack?.StackVessel.AcquisitionType.AllWell ?? false;
            }
        }

        /// <summary>
        /// Flattens all stack images lazily, in stack order and then image order.
        /// </summary>
        public IEnumerable<IScanVesselImage> Images
        {
            get
            {
                foreach (ProcDefImageStack stack in Stacks)
                {
                    foreach (IScanVesselImage image in stack.Images)
                    {
                        yield return image;
                    }
                }
            }
        }

        public ImageSize ImageSize { get; }
        public ImageChannelOnSet Channels { get; private set; }

        /// <summary>
        /// true if at least one stack has been removed since the pending changes were last reset.
        /// </summary>        
        public bool HasPendingRemovals { get; private set; }

        public void RemoveStack(ProcDefImageStackIdentifier identifier, bool clearPhaseModel)
        {
            // A null or unknown identifier is ignored: no flag is set and no event is raised.
            if (identifier == null) return;
            ProcDefImageStack removeStack = GetStack(identifier);
            if (removeStack == null) return;
            HasPendingRemovals = true;
            _Stacks.Remove(removeStack);
            // The set owns its stacks, so a removed stack is disposed and must not be used
            // afterwards.
            removeStack.Dispose(); //dispose the stack.
            OnImageStacksChanged(clearPhaseModel);
        }

        public ProcDefImageStack GetStack(ProcDefImageStackIdentifier identifier)
        {
            // Matches by StackIdentifier.Equals and returns the first match, or null.
            return _Stacks.Where(stack => stack.StackIdentifier.Equals(identifier)).FirstOrDefault();
        }

        public bool ContainsStack(ProcDefImageStackIdentifier identifier)
        {
            if (identifier == null) return false;
            return GetStack(identifier) != null;
        }

        public bool HasPendingAdditions { get; private set; }

        public bool RequiresPhase { get { return Channels.Phase.On; } }
        public bool RequiresColor1 { get { return Channels.Colors.Color1 != null && Channels.Colors.Color1.On; } }
        public bool RequiresColor2 { get { return Channels.Colors.Color2 != null && Channels.Colors.Color2.On; } }
        /// <summary>
        /// True only when exactly two colors are collected: one or three both give false.
        /// </summary>
        public bool Requires2Colors { get { return Channels.Colors.Collected.Count() == 2; } }
        /// <summary>
        /// A missing Color3 counts as not required.
        /// </summary>
        public bool RequiresColor3 { get { return Channels.Colors.Color3?.On == true; } }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed == false)
            {
                if (userCalled == true)
                {
                    // The field is nulled before the stacks are disposed, so after disposal Stacks
                    // returns null. The stacks are disposed only on an explicit call and only
                    // once.
                    List<ProcDefImageStack> disposableStacks = _Stacks;
                    _Stacks = null;
                    disposableStacks?.ToList().ForEach(s => { s.Dispose(); });
                }
            }
            base.Dispose(userCalled);
        }

        public override string ToString()
        {
            return (SnDev.IsDebug) ? DebugString : Name;
        }

        public string DebugString
        {
            get
            {
                return "'{0}' ID={1} {2} {3} {4}stacks".FormatSafe(Name, ID, JobType.DebugName, Magnification, Stacks.Count());
            }
        }

        public bool AllChips { get; private set; }

        public bool Is32BitProhibited
        {
            get
            {
                // A set made only of chips never prohibits 32-bit. Otherwise any stack with an
                // all-well acquisition type prohibits it.
                if (AllChips) { return false; }

                return Stacks.Where(s => s.StackVessel.AcquisitionType.AllWell).Any();
            }
        }

        public ISearchProcDefImageStackSet ToSearchSet()
        {
            return new SearchProcDefImageStackSet(this);
        }

        public NewProcDefImageStackSet ToNewProcDefImageStackSet(string name, User user, JobType jt)
        {
            return new NewProcDefImageStackSet(this, name, user, jt);
        }
    }
}
