/*
 * Mutable pair of flags for whether color 1 and color 2 are on; both start false.
 */
using System;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties
{
    public class Color1OnColor2On
    {
        public Boolean Color1On = false;
        public Boolean Color2On = false;
    }
}
