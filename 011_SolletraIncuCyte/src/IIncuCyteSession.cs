/*
 * Describes an open IncuCyte session: its identifiers, descriptor, type, user preferences and
 * tooltip, its API set, and a way to write its identity into a crash report. The session type
 * codes and auto-scale modes are defined alongside it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Solletra.OSes;

namespace Solletra.IncuCyte
{
public interface IIncuCyteSession
    {
        #region Public properties
        string                  SessionIdentifier { get; }
        string                  SessionIdentifierShort { get; }
        string                  SessionDescriptor { get; }
        SessionType             SessionType { get; }
        IncuCyteUserPreferences UserPrefs { get; }
        string                  ToolTip { get; }
        #endregion

        #region functionality
        #region API's
        Apis.IApiSet               Apis();
        #endregion API's

        #region Crash Reporting
        void    IdentifyToMainCrashReport (StringBuilder sb, Func<IEnumerable<IScreen>> getAllScreens, bool withGui = true, int xmlIdent = 0);
        #endregion Crash Reporting
        #endregion functionality
    }

public enum SessionTypeCode  { Device = 1, Archive = 2, Demo = 3 }

/// <summary>
/// Values count up from 1: None 1, Swell 2, Vessel 3.
/// </summary>
public enum UserPrefAutoScaleModeCode { None = 1, Swell, Vessel}
}
