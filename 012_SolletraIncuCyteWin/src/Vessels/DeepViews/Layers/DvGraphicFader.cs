using System;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
  public class DvGraphicFader
  {
    public float Fade { get; private set; }
    public bool NeedsPaint { get; private set; }

    int _fadeTime_ms;
    DateTime _startTime = DateTime.MinValue;

    public DvGraphicFader(int fadeTime_ms)
    {
      this._fadeTime_ms = fadeTime_ms;
    }

    /// <summary>
    /// Reinitialize the state of this object
    /// </summary>
    public void Begin()
    {
      NeedsPaint = true;
      Fade = 0;
      _startTime = DateTime.MinValue;
    }

    /// <summary>
    /// Calculates the current fade amount, such that
    /// [0 is max, 1 is min]
    /// </summary>
    public void CalculateFade()
    {
      // The clock starts on the first CalculateFade after Begin, not at Begin, so the fade time
      // counts from the first paint.
      if (_startTime == DateTime.MinValue)
        _startTime = DateTime.Now;
      TimeSpan elapsed = DateTime.Now - _startTime;
      float elapsedFraction = ((float)elapsed.TotalMilliseconds) / _fadeTime_ms;

      // Fade rises linearly from 0; for a 1000 ms fade it is 0.5 at 500 ms, and NeedsPaint turns
      // false once it goes past 1.
      Fade = 1.0f * (elapsedFraction);
      NeedsPaint = (Fade <= 1.0f);
    }

  }
}
