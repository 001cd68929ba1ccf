using NativeLayouts;

/*======================================================================================*/

namespace MivoVio.Spheroid
{
    //***************************************************************************************
    // CLASS DEFINITION
    public class SpheroidFactory
    {
    }
}
