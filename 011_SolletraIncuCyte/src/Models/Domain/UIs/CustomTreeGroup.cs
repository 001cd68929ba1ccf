/*
 * Named group for a custom tree whose identity is its name. Two groups are equal when their
 * GroupName strings match ordinally and case-sensitively, the hash code comes from the name, and
 * ToString shows the name.
 */
namespace Solletra.IncuCyte.Models.Domain.UIs
{
    public class CustomTreeGroup
    {
        public CustomTreeGroup(string groupName)
        {
            GroupName = groupName;
        }

        public override bool Equals(object obj)
        {
            var other = obj as CustomTreeGroup;
            if (other == null)
            {
                return false;
            }

            return this.GroupName == other.GroupName;
        }

        public override int GetHashCode()
        {
            return this.GroupName.GetHashCode();
        }

        public override string ToString()
        {
            return GroupName;
        }

        public string GroupName { get; private set; }
    }
}
