
/*
 * Phase model type for code Std5Bright5G, displayed as Brightness; PhaseModelTypeCodeExtensions
 * hands out one shared instance.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public class Std5Bright5G : PhaseModelType
    {
        public override PhaseModelTypeCode TypeCode
        {
            get { return PhaseModelTypeCode.Std5Bright5G; }
        }
        public override string Name
        {
            get { return "Brightness"; }
        }
    }
}
