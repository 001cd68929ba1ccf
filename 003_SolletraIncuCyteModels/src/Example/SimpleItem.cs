/*
 * Holds a small ID/value pair with a static sample list, which ComplexItem uses to build child
 * lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Example
{
    /// <summary>
    /// IsReference makes Json.NET write each instance once and refer to repeats by id, so items
    /// shared between several ComplexItem lists keep their identity.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class SimpleItem
    {
        /// <summary>
        /// Filled in ID order 1–5, so the index ranges ComplexItem takes are one below the IDs
        /// (index 1 is ID 2).
        /// </summary>
        public static readonly List<SimpleItem> MasterList = new List<SimpleItem>();


        static SimpleItem()
        {
            MasterList.Add(new SimpleItem { ID = 1, Value = "Dog"});
            MasterList.Add(new SimpleItem { ID = 2, Value = "Cat" });
            MasterList.Add(new SimpleItem { ID = 3, Value = "Bear" });
            MasterList.Add(new SimpleItem { ID = 4, Value = "Pig" });
            MasterList.Add(new SimpleItem { ID = 5, Value = "Shark" });
        }


        public int ID { get; set; }
        public string Value { get; set; }


        public override string ToString()
        {
            return string.Format("ID = {0}, Value = {1}", ID, Value);
        }
    }
}
