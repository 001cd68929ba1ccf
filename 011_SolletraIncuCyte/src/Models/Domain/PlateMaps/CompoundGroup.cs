/*
 * Groups a plate map's replicates into compound groups. Each group pairs one compound's display
 * name with the other well items it is combined with and the valid wells that hold that
 * combination. GetCompoundGroupsFromReplicates walks the replicates that touch at least one valid
 * well. For each compound it merges in wells from later replicates that have the same compound
 * name and an equal set of other items. ToString builds the identity string that is used both to
 * skip groups already built and to sort the result; the two description methods render a group for
 * display.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class CompoundGroup
    {
        public string CompoundName { get; }
        /// <summary>
        /// The lists are stored as passed in and are not copied, so a caller that keeps a reference
        /// shares them with this group.
        /// </summary>
        public List<Swell> Swells { get; }
        public List<WellItem> OtherWellItems { get; }

        public CompoundGroup(string compoundName, List<Swell> swells, List<WellItem> otherWellItems)
        {
            CompoundName = compoundName;
            Swells = swells;
            OtherWellItems = otherWellItems;
        }

        /// <summary>
        /// Appends " - " and a text for each other item, in list order, to the compound name: cell
        /// types go through NameWellCellTypeDescriptionFormatter and every other item uses
        /// Description.Value. For example, compound "X" with items described "a" and "b" gives "X -
        /// a - b". Because order matters, the same items in a different order produce a different
        /// string.
        /// </summary>
        public override string ToString()
        {
            string description = CompoundName;
            foreach (var item in OtherWellItems)
            {
                if (item is WellCellType)
                    description += " - " + new NameWellCellTypeDescriptionFormatter((WellCellType)item).Format();
                else
                    description += " - " + item.Description.Value;
            }

            return description;
        }

        public static List<CompoundGroup> GetCompoundGroupsFromReplicates(List<Replicate> allReplicatesInPlateMap, List<Swell> validSwells)
        {
            // begin by ignoring replicates that impact no valid wells
            List<CompoundGroup> compoundGroups = new List<CompoundGroup>();
            // A replicate is kept only if at least one of its WellAreas is among validSwells; this
            // membership test depends on how Swell defines equality.
            var validReplicates = allReplicatesInPlateMap.Where(rep => rep.WellAreas.Intersect(validSwells).Any()).ToList();

            for (int i = 0; i < validReplicates.Count(); i++)
            {
                Replicate pmArea = validReplicates[i];
                foreach (var compound in pmArea.WellItems.WellCompounds())
                {
                    // This is a reference comparison, so only this exact compound instance is left
                    // out; any other compound in the replicate stays among the other items.
                    var otherItems = pmArea.WellItems.Where(wi => (object)wi != (object)compound);
                    // ToList makes a new list, so the AddRange below does not change the
                    // replicate's own WellAreas.
                    List<Swell> swells = pmArea.WellAreas.ToList();
                    // definition of whether one compound group includes the same well item list as another that exists
                    CompoundGroup groupToCheckIfExists = new CompoundGroup(compound.Compound.DisplayName, swells, otherItems.ToList());
                    // Duplicate detection compares ToString results, so it depends on compound
                    // name, item descriptions and item order, not on the wells. The first
                    // replicate in list order that produces a given string creates the group.
                    if (!compoundGroups.Any(g => g.ToString() == groupToCheckIfExists.ToString()))
                    {
                        // Only replicates after index i are scanned for wells to merge into this
                        // group.
                        for (int k = i + 1; k < validReplicates.Count(); k++)
                        {
                            Replicate pmAreaRemainder = validReplicates[k];
                            var replicateRemainderCompounds = pmAreaRemainder.WellItems.WellCompounds();
                            // Unlike the reference exclusion above, here every compound with the
                            // same display name is removed from the remainder's items.
                            var replicateRemainderOtherItems = pmAreaRemainder.WellItems.Where(wi => wi.TypeCode != ItemTypeCode.Compound || (((wi) as WellCompound).Compound.DisplayName != compound.Compound.DisplayName));
                            var swellsRemainder = pmAreaRemainder.WellAreas.ToList();
                            bool hasTheSameCompound = replicateRemainderCompounds.Any(wc => wc.Compound.DisplayName == compound.Compound.DisplayName);
                            // Order does not matter for this set-like check. For example,
                            // otherItems {A, B} and remainder {B, A} give counts 2 == 2 and an
                            // intersect count of 2, so they match. Intersect uses WellItem
                            // equality and drops repeated items, so duplicate items change the
                            // count.
                            bool hasTheSameOtherItems = (replicateRemainderOtherItems.Count() == otherItems.Count()) && (otherItems.Intersect(replicateRemainderOtherItems).Count() == replicateRemainderOtherItems.Count());

                            // if (replicateRemainder has the same compound as the one being compared (defining the group) and the other items in the replicate are the same, we should include the wells (union the lists)
                            if (hasTheSameCompound && hasTheSameOtherItems)
                            {
                                // Wells may repeat at this point; they are made distinct and
                                // limited to validSwells before the group is built.
                                swells.AddRange(swellsRemainder);
                            }
                        }

                        // we intersect to eliminate swells on all other plates and only show swell objects for this one
                        swells = swells.Distinct().Intersect(validSwells).ToList();
                        // The group gets the merged wells, already made distinct and limited to
                        // validSwells, while its other items come from the defining replicate.
                        CompoundGroup compoundGroup = new CompoundGroup(compound.Compound.DisplayName, swells, otherItems.ToList());
                        compoundGroups.Add(compoundGroup);
                    }
                }
            }

            // make the list alphabetical
            compoundGroups.Sort(delegate (CompoundGroup g1, CompoundGroup g2)
            {
                // Sorts by the same identity string, using string.CompareTo, which compares with
                // the current culture.
                return g1.ToString().CompareTo(g2.ToString());
            });
            return compoundGroups;
        }

        public string OneLineDescription()
        {
            return ToString();
        }

        /// <summary>
        /// Writes the compound name and a trailing space. If other items exist, it then writes
        /// their Description.Value texts, joined with newlines and with a newline before and after.
        /// Unlike ToString, cell types are not passed through the name formatter here.
        /// </summary>
        public string MultiLineDescription()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(CompoundName + " ");
            if (OtherWellItems.Any())
            {
                sb.Append(System.Environment.NewLine);
                sb.Append(OtherWellItems.Select(wi => wi.Description.Value).Join(System.Environment.NewLine));
                sb.Append(System.Environment.NewLine);
            }
            return sb.ToString();
        }

    }
}
