/*
 * Carries a progress percentage to event handlers, stored as given without range checks.
 */
using System;

namespace Solletra.Win.Controls
{
    public class ProgressChangedEventArgs : EventArgs
    {
        public int Percent { get; set; }

        public ProgressChangedEventArgs(int newPercent)
        {
            this.Percent = newPercent;
        }
    }
}
