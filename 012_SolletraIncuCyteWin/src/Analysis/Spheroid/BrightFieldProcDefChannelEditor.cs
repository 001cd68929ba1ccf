/*
 * Abstract base for controls that edit the bright-field channel settings of a spheroid engine
 * definition. Subclasses receive the definition, a read-only flag and up to three color channels
 * through LoadContext, and report edits through ProcDefChanged.
 */
using System;
using System.ComponentModel;

using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Analysis.Spheroid
{
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<BrightFieldProcDefChannelEditor, IcControlBase>))]
    public abstract class BrightFieldProcDefChannelEditor : IcControlBase
    {        
        public abstract event Action ProcDefChanged;

        public abstract bool SupportsUserBrightfieldObjectNaming { get; }

        public abstract void LoadContext(SphBaseEngDef engineDef, bool readOnly, JobType jobType, User currentUser, bool analyzesColor1, string color1Description, bool analyzesColor2, string color2Description, bool analyzesColor3, string color3Description);

        /// <summary>
        /// Neither check is virtual, so subclasses cannot override them, and both always return
        /// true.
        /// </summary>
        public bool ValidPreview()
        {
            return true;
        }

        public bool ValidSave()
        {
            return true;
        }
    }
}
