/*
 * Describes named, ordered groups of acquired blender channels. Each set carries a name, an order
 * index and a list of channel-index objects that its constructor fills. The typical set lists
 * phase, colour 1 and colour 2 as channels 0, 1 and 2, in that order. The two chemotaxis sets
 * reuse it with the names Top and Bottom and the order indices 1 and 2.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
	public abstract class BlenderControlSet
	{
		public BlenderControlSet(string name, int orderIndex)
		{
			Name = name;
			OrderIndex = orderIndex;
			// Created here so subclass constructors, which run after this one, can append to it.
			OrderedBlenderControls = new List<IAcquiredBlenderControlIndex>();
		}

		public string Name { get; private set; }
		public int OrderIndex { get; private set; }

		public List<IAcquiredBlenderControlIndex> OrderedBlenderControls { get; private set; }
	}

	public class TypicalAcquiredControlSet : BlenderControlSet
	{
		/// <summary>
		/// An unnamed typical set with order index 1.
		/// </summary>
		public TypicalAcquiredControlSet() : this(string.Empty, 1){ }
		public TypicalAcquiredControlSet(string name, int orderIndex) : base(name, orderIndex)
		{
			// List order is the order of the controls: phase first, then the two colour channels.
			OrderedBlenderControls.Add(new PhaseBlenderControlIndex());
			OrderedBlenderControls.Add(new Color1BlenderControlIndex());
			OrderedBlenderControls.Add(new Color2BlenderControlIndex());
		}
	}

	public class ChemotaxisTopAcquiredControlSet : TypicalAcquiredControlSet
	{
		public ChemotaxisTopAcquiredControlSet() : base("Top", 1){ }
	}

	public class ChemotaxisBottomAcquiredControlSet : TypicalAcquiredControlSet
	{
		public ChemotaxisBottomAcquiredControlSet() : base("Bottom", 2) { }
	}

	public class PhaseBlenderControlIndex : IAcquiredBlenderControlIndex
	{
		public int ChannelIndex
		{
			get { return 0; }
		}
	}

	public class Color1BlenderControlIndex : IAcquiredBlenderControlIndex
	{
		public int ChannelIndex
		{
			get { return 1; }
		}
	}

	public class Color2BlenderControlIndex : IAcquiredBlenderControlIndex
	{
		public int ChannelIndex
		{
			get { return 2; }
		}
	}
}
