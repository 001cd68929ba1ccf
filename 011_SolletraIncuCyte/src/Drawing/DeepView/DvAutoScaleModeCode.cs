namespace Solletra.IncuCyte.Drawing.DeepView {
  /// <summary>
  /// Values start at 1, so a default zero value is not a named member.
  /// </summary>
  public enum DvAutoScaleModeCode {
    None = 0x01, // Should not happen
    Swell = 0x02,
    Vessel = 0x03,
    // Vessel scaling that the view keeps (the ATP acquisition reads it as plain Vessel)
    VesselPersistent = 0x04,
    // The names the blend controls use: manual scaling, and the vessel (all) or well (selected) toggle.
    Off = None,
    Manual = None,
    ManualScale = None,
    SmartWholeWell = Swell,
    All = Vessel,
    Selected = Swell
  }
}
