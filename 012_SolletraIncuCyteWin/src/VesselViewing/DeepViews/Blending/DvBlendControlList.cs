using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    /// <summary>
    /// Keeps the blend controls and the channel config manager in step. A change in any one control
    /// makes every control write its state back into the config, and then the manager is told once.
    /// </summary>
    public class DvBlendControlList
    {
        private DvEngineChannelConfigManager _configManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="DvBlendControlList"/> class.
        /// </summary>
        /// <param name="configManager"></param>
        public DvBlendControlList(DvEngineChannelConfigManager configManager)
        {
            _configManager = configManager;
            
            Controls = new List<IDvBlendControl>();
        }

        /// <summary>
        /// Gets the controls.
        /// </summary>
        /// <value>The controls.</value>
        public List<IDvBlendControl> Controls { get; private set; }

        /// <summary>
        /// Updates the config manager.
        /// </summary>
        /// <param name="configManager">The config manager.</param>
        public void UpdateConfigManager(DvEngineChannelConfigManager configManager)
        {
            // Only swaps the reference. Controls already in the list are not reloaded; the new
            // manager is used by later Add calls and the next change.
            _configManager = configManager;
        }

        /// <summary>
        /// Adds the specified dv blend control.
        /// </summary>
        /// <param name="dvBlendControl">The dv blend control.</param>
        public void Add(IDvBlendControl dvBlendControl)
        {
            if (dvBlendControl == null)
            {
                return;
            }

            // A duplicate add is ignored, so the handler is never attached twice and a control
            // loads from config only once.
            if (Controls.Contains(dvBlendControl) == false)
            {
                // The control loads before it is subscribed, so any change events it raises while
                // loading do not reach this list.
                dvBlendControl.UpdateFromConfig(_configManager);
                dvBlendControl.BlendControlChanged += dvBlendControl_BlendControlChanged;

                Controls.Add(dvBlendControl);
            }
        }

        /// <summary>
        /// Removes the specified dv blend control.
        /// </summary>
        /// <param name="dvBlendControl">The dv blend control.</param>
        public void Remove(IDvBlendControl dvBlendControl)
        {
            if (Controls.Contains(dvBlendControl))
            {
                dvBlendControl.BlendControlChanged -= dvBlendControl_BlendControlChanged;

                Controls.Remove(dvBlendControl);
            }
        }

        /// <summary>
        /// Dvs the blend control_ changed.
        /// </summary>
        private void dvBlendControl_BlendControlChanged()
        {
            // Every control writes, not only the one that changed, and each gets the full list so
            // it can look at the others. ConfigsUpdated runs once, after all writes are done.
            Controls.ForEach(x => x.UpdateConfig(_configManager, Controls));

            _configManager.ConfigsUpdated();
        }
    }
}
