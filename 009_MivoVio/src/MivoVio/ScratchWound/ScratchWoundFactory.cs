using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;

/*======================================================================================*/

namespace MivoVio.ScratchWound
{
    //***************************************************************************************
    // CLASS DEFINITION
    public class ScratchWoundFactory
    {
    }
}
//*****************************************************************************
