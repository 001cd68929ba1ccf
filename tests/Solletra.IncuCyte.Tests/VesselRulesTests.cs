using System;
using Solletra.IncuCyte.Models.Data.EntityFramework.Extensions;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// Well (swell) naming and ordering that plate maps, vessel views and archives rest on.
    /// </summary>
    public class VesselRulesTests
    {
        [Fact]
        public void WellNamesParseToZeroBasedRowAndColumnAndBack()
        {
            var c10 = Swell.Parse("C10");

            Assert.Equal(2, c10.RowZeroBased);
            Assert.Equal(9, c10.ColumnZeroBased);
            Assert.Equal("C10", c10.Description);
            Assert.Equal(c10, Swell.Parse(c10.Description));
            Assert.Null(Swell.Parse("AA1"));
            Assert.True(Swell.TryParse("B3", out var b3));
            Assert.Equal(new Swell(1, 2), b3);
        }

        [Fact]
        public void WellIndexesAreLimitedToAByte()
        {
            Assert.True(Swell.ValuesInRange(255, 0));
            Assert.False(Swell.ValuesInRange(256, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => new Swell(0, -1));
            Assert.Throws<ArgumentOutOfRangeException>(() => Swell.Parse("A0"));
            Assert.Throws<ArgumentOutOfRangeException>(() => new SwellSite(256));
        }

        [Fact]
        public void WellListsSortByRowOrByColumn()
        {
            var wells = new SwellList { Swell.Parse("B1"), Swell.Parse("A2"), Swell.Parse("A1") };

            Assert.Equal("A1 A2 B1", wells.ToString());
            wells.Sort(SortBy.Column);
            Assert.Equal(new[] { "A1", "B1", "A2" }, wells.ConvertAll(s => s.Description));
        }

        [Fact]
        public void NumericVesselTypeNamesPastTheIntRangeStillSortAsNumbers()
        {
            Assert.Equal(1, IncuCyteConstants.Comparers.AlphaNumericCompare("3000000000", "10"));
        }

        [Fact]
        public void AVesselTypeWithoutAFlaskLipDepthGetsAnInsertCommand()
        {
            var plate = new Models.Data.EntityFramework.VesselType { VesselTypeID = 7, Name = "Plate 96", PlateWellDepth = 10.5f };

            string sql = plate.GetInsertCommand();

            Assert.StartsWith("INSERT INTO VesselTypes (", sql);
            Assert.Contains("'Plate 96', NULL, 0, 0, NULL, 10.5, NULL,", sql);
        }
    }
}
