/*
 * Example model whose instances each hold an id, name, color, an optional error and a copied list
 * of SimpleItem children, serialized to JSON under short keys. A static sample list draws its
 * children from SimpleItem.MasterList, and ToString renders an item with its children for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Example
{
    /// <summary>
    /// Opt-in means only members marked JsonProperty are written: the id, name, color, error and
    /// child list.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ComplexItem
    {
        public static readonly List<ComplexItem> MasterList = new List<ComplexItem>();


        /// <summary>
        /// Reading SimpleItem.MasterList runs SimpleItem's static constructor first, so all five
        /// items exist here. Bob gets all five, Jeff and Gustav get none, Sandy gets indexes 1–2
        /// (Cat, Bear) and Zoe gets index 4 (Shark). The initializers then replace the default
        /// color.
        /// </summary>
        static ComplexItem()
        {
            MasterList.Add(new ComplexItem(Guid.NewGuid(), "Bob", SimpleItem.MasterList) { Color = "Black" });
            MasterList.Add(new ComplexItem(Guid.NewGuid(), "Jeff", SimpleItem.MasterList.GetRange(0, 0)) { Color = "Red" });
            MasterList.Add(new ComplexItem(Guid.NewGuid(), "Sandy", SimpleItem.MasterList.GetRange(1, 2)) { Color = "Blue" });
            MasterList.Add(new ComplexItem(Guid.NewGuid(), "Zoe", SimpleItem.MasterList.GetRange(4, 1)) { Color = "Green" });
            MasterList.Add(new ComplexItem(Guid.NewGuid(), "Gustav", SimpleItem.MasterList.GetRange(0, 0)) { Color = "White" });
        }

        private readonly Guid _uniqueId;
        private string _name;
        [JsonProperty("s")]
        private readonly List<SimpleItem> _simpleList;


        public ComplexItem(Guid uniqueId, string name, IEnumerable<SimpleItem> s)
        {
            _uniqueId = uniqueId;
            Name = name;
            // Copies the given sequence, so later changes to the source list do not reach this
            // item.
            _simpleList = new List<SimpleItem>(s);
            Color = "N/A";
        }


        [JsonProperty("id")]
        public Guid UniqueId { get { return _uniqueId; }}


        [JsonProperty("n")]
        public string Name
        {
            get { return _name; }
            private set
                {
                Console.WriteLine("Setting the ComplexItem.Name property");
                _name = value;
            }
        }


        public IEnumerable<SimpleItem> GetSimpleList()
        {
            return _simpleList;
        }


        [JsonProperty("c")]
        public string Color { get; private set; }

        [JsonProperty("e")]
        public Exception LastError { get; set; }


        public override string ToString()
        {
            var sb = new StringBuilder();
            // Has Error is true whenever LastError is set.
            sb.AppendLine(string.Format("UniqueId = {0}, Name = {1}, Color = {2}, Has Error = {3}",UniqueId, Name, Color, LastError != null));
            var list = GetSimpleList().ToList();
            if (!list.Any())
                sb.AppendLine("No children items");
            else
            {
                sb.AppendLine("Children items:");
                list.ForEach(item => sb.AppendLine("    " + item));
            }
            return sb.ToString();
        }
    }
}
