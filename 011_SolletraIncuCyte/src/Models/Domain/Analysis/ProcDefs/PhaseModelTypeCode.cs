/*
 * Lists the phase model variants. The first is set to 1 and the rest count up from it, so Ent9Std5
 * is 1 and DenoisedTexture is 11. Inserting a member in the middle renumbers every member after
 * it.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public enum PhaseModelTypeCode
    {
        Ent9Std5 = 1,
        Ent9Std5Prob9,
        Ent9Std5Bright9,
        Ent9Prob9,
        Ent9Bright9,
        Ent15Std9,
        Ent15Std9Prob15,
        Ent9Prob9Bright9,
        Ent5Std5,  
        Std5Bright5G, 
        DenoisedTexture
    }
}
