using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.DomainModel;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// The device names the user has connected to, kept in the user preferences in the order they
    /// were first used.
    /// </summary>
    public class ServerNameCollection : List<string>
    {
        private const string PrefKey = "servernames";
        private const char Separator = ';';

        public ServerNameCollection()
        {
            AddRange(StaticUserPreferences.GetPref(PrefKey, "")
                .Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries)
                .Select(n => n.Trim())
                .Where(n => n.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase));
        }

        public void Save()
        {
            StaticUserPreferences.SetPref(PrefKey, string.Join(Separator.ToString(), this));
        }
    }
}
