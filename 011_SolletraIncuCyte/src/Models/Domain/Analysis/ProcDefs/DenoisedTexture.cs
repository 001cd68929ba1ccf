
/*
 * Phase model type for code DenoisedTexture; PhaseModelTypeCodeExtensions creates one instance and
 * reuses it.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public class DenoisedTexture : PhaseModelType
    {
        public override PhaseModelTypeCode TypeCode
        {
            get { return PhaseModelTypeCode.DenoisedTexture; }
        }
        public override string Name
        {
            get { return "DenoisedTexture"; }
        }
    }
}
