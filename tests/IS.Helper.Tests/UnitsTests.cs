/*
 * xUnit tests of the AOTUnits catalogue and its conversions. They check that the catalogue is one
 * shared instance, grouped by unit set and then by category, and that name lookup finds units.
 * They also cover conversion between two units and to and from display values for each formula
 * type, the fallbacks for empty or unknown names, and which entry wins when a name is registered
 * twice.
 */
using System.Linq;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void CatalogueListsUnitsBySetAndCategoryAndConvertsBetweenThem()
        {
            AOTUnits units = AOTUnits.GetAOTUnitSets();
            // Repeated calls must return the very same object, not an equal copy.
            Assert.Same(units, AOTUnits.GetAOTUnitSets());
            Assert.Equal(new[] { "C", "K" }, units.UnitSets["SIUnits"]["TEMP"].Select(u => u.UnitName));
            Assert.Equal(new[] { "F", "R" }, units.UnitSets["FieldUnits"]["TEMP"].Select(u => u.UnitName));
            Assert.Equal("PRESS", AOTUnits.GetUnit("psig").Category);
            Assert.Null(AOTUnits.GetUnit("no such unit"));

            Assert.Equal(373.15, AOTUnits.ConvertValue(212, "F", "K"), 9);
            // 200 kPa less one atmosphere (101.325) is 98.675 kPa gauge, which the test expects as
            // 14.31154 psig.
            Assert.Equal(14.31154, AOTUnits.ConvertValue(200, "kPa", "psig"), 9);
            // An internal 100 displays as 212 F, so internal temperatures here behave as Celsius.
            Assert.Equal(212, AOTUnits.ConvertToDisplayValue(100, "F"), 9);
            Assert.Equal(100, AOTUnits.ConvertFromDisplayValue(212, "F"), 9);
        }

        [Fact]
        public void EachFormulaConvertsBothWays()
        {
            // Linear: 5 kPa is 5000 Pa.
            Assert.Equal(5000, AOTUnits.ConvertToDisplayValue(5, "Pa"), 9);
            Assert.Equal(5, AOTUnits.ConvertFromDisplayValue(5000, "Pa"), 9);
            // Both units scale the same base, so one mL is 0.001 L.
            Assert.Equal(0.001, AOTUnits.ConvertValue(1, "mL/h-atm", "L/h-atm"), 9);
            // Temperature offset, with the residue of absolute zero snapped to 0.
            Assert.Equal(-40, AOTUnits.ConvertValue(-40, "C", "F"), 9);
            // Compared with no precision argument, so the result must be exactly 0.
            Assert.Equal(0, AOTUnits.ConvertValue(-273.15, "C", "K"));
            // Gauge pressure: one atmosphere reads as exactly 0 gauge.
            Assert.Equal(98.675, AOTUnits.ConvertToDisplayValue(200, "kPag"), 9);
            Assert.Equal(200, AOTUnits.ConvertFromDisplayValue(98.675, "kPag"), 9);
            Assert.Equal(0, AOTUnits.ConvertValue(101.325, "kPa", "kPag"));
            // API gravity, and the two zero cases at its poles.
            Assert.Equal(997.9879, AOTUnits.ConvertFromDisplayValue(10, "API"), 9);
            Assert.Equal(10, AOTUnits.ConvertToDisplayValue(997.9879, "API"), 9);
            // -131.5 is the pole where the API formula would divide by zero; 0 is expected
            // instead.
            Assert.Equal(0, AOTUnits.ConvertFromDisplayValue(-131.5, "API"));
            Assert.Equal(0, AOTUnits.ConvertToDisplayValue(0, "API"));
        }

        [Fact]
        public void UnknownConversionTypeUsesTheUserFormula()
        {
            // With no ConvType set, the expected numbers fit 2·5+10=20 and its inverse
            // (20−10)/2=5.
            var linear = new AOTUnit { Conv_fact = new double[] { 1, 2, 10 } };
            Assert.Equal(20, linear.fromInternal(5));
            Assert.Equal(5, linear.toInternal(20));

            // The expected numbers fit 8/2+1=5 and its inverse 8/(5−1)=2.
            var reciprocal = new AOTUnit { ConvType = "other", Conv_fact = new double[] { 2, 8, 1 } };
            Assert.Equal(5, reciprocal.fromInternal(2));
            Assert.Equal(2, reciprocal.toInternal(5));
            // The poles hand the value back unchanged.
            Assert.Equal(0, reciprocal.fromInternal(0));
            Assert.Equal(1, reciprocal.toInternal(1));
        }

        [Fact]
        public void EmptyOrUnknownUnitsLeaveTheValueAndTheFirstRegistrationWins()
        {
            // An empty or unknown name on either side returns the input unchanged.
            Assert.Equal(7, AOTUnits.ConvertValue(7, "", "K"));
            Assert.Equal(7, AOTUnits.ConvertValue(7, "C", "no such unit"));
            Assert.Equal(7, AOTUnits.ConvertToDisplayValue(7, ""));
            Assert.Equal(7, AOTUnits.ConvertFromDisplayValue(7, "no such unit"));

            // "kPag" is registered again under DESIGNPRESSURE as a plain scale; by name it keeps
            // the gauge formula of its first registration.
            Assert.Equal(AOTUnits.gpress_conv, AOTUnits.GetUnit("kPag").ConvType);
            // The DESIGNPRESSURE entry is a separate object that keeps its own plain formula.
            AOTUnit design = AOTUnits.GetAOTUnitSets().UnitSets["SIUnits"]["DESIGNPRESSURE"].Single(u => u.UnitName == "kPag");
            Assert.Equal(AOTUnits.norm_conv, design.ConvType);
        }
    }
}
