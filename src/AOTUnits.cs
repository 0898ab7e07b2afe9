/*
 * Keeps one shared registry of named measurement units and converts numbers between them through
 * an internal base value. GetAOTUnitSets builds the registry on first use by running
 * initializeUnitSets, which registers every unit through add_unit; the static Convert methods then
 * find units by name with GetUnit and pass values through AOTUnit.toInternal and fromInternal.
 * Each unit stores a tag string and up to two factors, and Norm_conv, Temp_conv, Gpress_conv,
 * API_conv and User_conv hold scaling formulas selected by a CONVIN or CONVOUT direction. The
 * short add_unit overload reads the static TypeBeingAdded and SetBeingAdded fields, so they must
 * be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace IS.Helper
{
    /// <summary>
    /// A constructed instance starts with both maps empty. Only GetAOTUnitSets pairs construction
    /// with initializeUnitSets, so the static helpers see a filled registry, while an instance made
    /// with new stays empty until initializeUnitSets is called on it.
    /// </summary>
    public class AOTUnits
    {
        /// <summary>
        /// Holds the registry that every static helper reads. It is null until the first
        /// GetAOTUnitSets call. Because it is public and writable, assigning another instance
        /// redirects GetUnit and all Convert methods to that instance, and assigning null makes the
        /// next call build and fill a fresh one.
        /// </summary>
        public static AOTUnits SingleUnitSets = null;

        /// <summary>
        /// Units grouped twice. The outer key is the unit system passed to add_unit (SIUnits,
        /// FieldUnits or ADFieldUnits in initializeUnitSets), the inner key is the category such as
        /// TEMP or PRESS, and each list keeps registration order. HasUnit keeps names unique within
        /// one list, but the same name may sit in several lists with different factors, for example
        /// m with factor 1 under LENGTH and 1e-10 under RADIUSGY.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<AOTUnit>>> UnitSets { get; set; }

        /// <summary>
        /// Flat lookup by unit name alone, with no system or category in the key. Only the first
        /// add_unit call for a name creates the entry, and later calls never replace it, so a name
        /// registered in several categories resolves to its first one: kW comes from POWER, not
        /// WORK. Keys use the default string comparer, so matching is exact and case-sensitive.
        /// </summary>
        public Dictionary<string,AOTUnit> Units { get; set; }

        /// <summary>
        /// Direction codes for the formula functions. CONVIN moves a value from a unit toward the
        /// internal base, and CONVOUT moves an internal value into the unit. Each formula returns
        /// its input unchanged for any other integer. Both fields are writable statics, so
        /// reassigning them changes which branch every formula takes.
        /// </summary>
        public static int CONVIN = 1;
        public static int CONVOUT = 0;

        /// <summary>
        /// Tag strings passed as convType to add_unit and stored on each unit as ConvType.
        /// initializeUnitSets passes these fields rather than literals. Their values echo the
        /// formula method names, with api_conv holding API_conv in upper case, unlike the other
        /// three.
        /// </summary>
        public static String norm_conv = "norm_conv";
        public static String temp_conv = "temp_conv";
        public static String gpress_conv = "gpress_conv";
        public static String api_conv = "API_conv";

        /// <summary>
        /// Creates the two empty maps that add_unit fills; nothing is registered here.
        /// </summary>
        public AOTUnits()
        {
            UnitSets = new Dictionary<string, Dictionary<string, List<AOTUnit>>>();
            Units = new Dictionary<string, AOTUnit>();
        }

        /// <summary>
        /// Lazily creates the single registry. The first call constructs it, stores it in
        /// SingleUnitSets and runs initializeUnitSets; later calls return the stored instance
        /// without rebuilding it. Because the field is assigned before the table is filled, an
        /// exception thrown during initializeUnitSets leaves a partly filled instance in place, and
        /// later calls return it as it is.
        /// </summary>
        public static AOTUnits GetAOTUnitSets()
        {
            if(SingleUnitSets==null)
            {
                SingleUnitSets = new AOTUnits();

                SingleUnitSets.initializeUnitSets();

            }

            return SingleUnitSets;

            
        }

        /// <summary>
        /// Resolves a unit by exact, case-sensitive name through the shared registry, building the
        /// registry first if needed. Unknown names return null rather than throwing, and every
        /// Convert method relies on that to fall back to the unconverted value. A null name is not
        /// screened here and reaches Dictionary.ContainsKey, which throws ArgumentNullException.
        /// </summary>
        public static AOTUnit GetUnit(String unitName)
        {

            if(GetAOTUnitSets().Units.ContainsKey(unitName))
            {
                return GetAOTUnitSets().Units[unitName];

            }

            return null;
        }

        /// <summary>
        /// Converts between two named units in two steps: the source unit maps the value to the
        /// internal base, then the target unit maps it out. No category check is made, so two names
        /// from different categories still pass through both steps. If either name is empty or
        /// unknown, the input comes back unchanged and the caller gets no signal.
        /// </summary>
        public static double ConvertValue(double oldValue, String fromUnit,String toUnit)
        {
            double NewValue = oldValue;

            // Empty names return before any registry lookup. A null name does not equal the empty
            // string, so it goes on to GetUnit.
            if(fromUnit=="" || toUnit=="")
            {
                return NewValue;
            }

            AOTUnit oldUnit = GetUnit(fromUnit);

            AOTUnit newUnit = GetUnit(toUnit);

            // An unknown name on either side leaves the value untouched, so half a conversion is
            // never applied.
            if(oldUnit==null || newUnit==null)
            {

                return NewValue;
            }

            // Order matters: the result of toInternal feeds fromInternal, so the internal base is
            // the only common point between any two units.
            NewValue = oldUnit.toInternal(NewValue);

            NewValue = newUnit.fromInternal(NewValue);

            return NewValue;

        }

        /// <summary>
        /// Treats the input as an internal base value and applies only the target unit's
        /// fromInternal, which makes it the second half of ConvertValue on its own. Empty or
        /// unknown names return the input unchanged, and a null name throws inside GetUnit.
        /// </summary>
        public static double ConvertToDisplayValue(double oldValue,String toUnit) 
        {
            double NewValue = oldValue;

            if (toUnit == "")
            {
                return NewValue;
            }

            AOTUnit newUnit = GetUnit(toUnit);

            if ( newUnit == null)
            {

                return NewValue;
            }




            NewValue = newUnit.fromInternal(NewValue);

            return NewValue;

        }

        /// <summary>
        /// Display value in the named unit back to the internal base. Empty or unknown names return
        /// the value unchanged.
        /// </summary>
        public static double ConvertFromDisplayValue(double oldValue, String fromUnit)
        {
            double NewValue = oldValue;

            if (fromUnit == "")
            {
                return NewValue;
            }

            AOTUnit oldUnit = GetUnit(fromUnit);

            if (oldUnit == null)
            {

                return NewValue;
            }




            // Only the source unit's toInternal runs, which makes this the first half of
            // ConvertValue. For a unit whose toInternal and fromInternal undo each other, calling
            // ConvertToDisplayValue and then this method gives back the starting value up to
            // rounding.
            NewValue = oldUnit.toInternal(NewValue);

            return NewValue;

        }


        /// <summary>
        /// Shared state for the four-argument add_unit: the category and unit system that the next
        /// registrations go into. Both start empty, and while either is empty the short overload
        /// does nothing. They are static, so every instance shares them. After initializeUnitSets
        /// finishes they keep the last values it set, DESIGNPRESSURE and FieldUnits, so a later
        /// short add_unit call lands in that group.
        /// </summary>
        public static String TypeBeingAdded = "";
        public static String SetBeingAdded = "";

        /// <summary>
        /// Pure scaling with the factor in conv_fact[0]: CONVIN divides and CONVOUT multiplies, so
        /// the factor is how many of the unit make one internal unit. With factor 1e3, CONVIN turns
        /// 5000 into 5 and CONVOUT turns 5 back into 5000. A factor of 0 makes CONVIN divide by
        /// zero, which with doubles yields infinity or NaN rather than an exception.
        /// </summary>
        public static double Norm_conv(int direction, double value, double[] conv_fact)
        {
            

            if (direction == CONVIN)
            {
                return (value) / (conv_fact[0]);
            }
            else if (direction == CONVOUT)
            {
                return (value) * (conv_fact[0]);
            }

            return value;
        }

        /// <summary>
        /// Linear conversion with scale a in conv_fact[0] and offset b in conv_fact[1]. CONVIN
        /// computes (value - b) / a and CONVOUT computes value × a + b. With a = 1.8 and b = 32,
        /// CONVOUT turns 100 into 212 and CONVIN turns 212 back into 100. With a = 1 and b =
        /// 273.15, CONVOUT turns 0 into 273.15.
        /// </summary>
        public static double Temp_conv(int direction, double value, double[] conv_fact)
        {

             if (direction == CONVIN)
             {
                 return (value - conv_fact[1]) / (conv_fact[0]);
             }
             else if (direction == CONVOUT)
             {
                 double returnValue = ((value) * (conv_fact[0])) + (conv_fact[1]);

                 
                 // Snaps a result that is tiny next to the offset to exactly 0, which hides
                 // rounding residue. When value × a nearly cancels b, for example with a = 1.8, b
                 // = 32 and a value close to -17.7778, the sum can be a residue of order 1e-15
                 // instead of 0. Divided by 32 that is far below 1e-12, so 0 is returned. The test
                 // is skipped when b is 0, which avoids dividing by zero, and the CONVIN branch
                 // has no such snap.
                 if (conv_fact[1] != 0)
                 {
                     returnValue = Math.Abs(returnValue / conv_fact[1]) > Math.Pow(10, -12) ? returnValue : 0;

                 }
                
                 return returnValue;
            }

            return value;
        }

        /// <summary>
        /// Gauge-style linear conversion with scale a in conv_fact[0] and offset b in conv_fact[1],
        /// with the offset applied at the opposite sign from Temp_conv. CONVIN computes (value + b)
        /// / a and CONVOUT computes value × a - b. With a = 0.01 and b = 1.01325, CONVIN turns 1
        /// into 201.325 and CONVOUT turns 201.325 back into 1. With a = 1 and b = 101.325, an
        /// internal 101.325 becomes 0.
        /// </summary>
        public static double Gpress_conv(int direction, double value, double[] conv_fact)
        {


            if (direction == CONVIN)
            {
                return (value + conv_fact[1]) / (conv_fact[0]);
            }
            else if (direction == CONVOUT)
            {
                double returnValue = (value) * (conv_fact[0]) - (conv_fact[1]);

                // Same near-zero snap as in Temp_conv: a result whose ratio to b is at most 1e-12
                // becomes 0. An internal value equal to b / a therefore reads as exactly 0 rather
                // than a rounding remainder. The check is skipped when b is 0.
                if (conv_fact[1] != 0)
                {
                    returnValue = Math.Abs(returnValue / conv_fact[1]) > Math.Pow(10, -12) ? returnValue : 0;

                }

                return returnValue;

                
             }

            return value;
        }

        /// <summary>
        /// Reciprocal conversion using conv_fact[0] as k and the fixed constants 141.5 and 131.5.
        /// CONVIN computes k × 141.5 / (value + 131.5) and CONVOUT computes k × 141.5 / value -
        /// 131.5; each undoes the other. With k = 997.9879, CONVIN maps 10 to 997.9879, CONVOUT
        /// maps 997.9879 back to 10, and CONVIN maps 0 to about 1073.9. conv_fact[1] is not read.
        /// </summary>
        public static double API_conv (int direction, double value, double[] conv_fact)
    {


        if (direction == CONVIN)
        {
            // Exact-equality guard for the one input that would divide by zero: it returns 0
            // instead of infinity. Inputs that are merely close to -131.5 still give very large
            // results.
            if(value==-131.5)
            {
                return 0;
            }

            return conv_fact[0] * 141.5 / (value + 131.5);


        }
        else if (direction == CONVOUT)
        {
            // An internal value of exactly 0 would divide by zero, so it is reported as 0.
            if (value != 0)
            {
                return conv_fact[0] * 141.5 / (value) - 131.5;
            }
            else
            {
                return 0;
            }


        }

        return value;
    }

        


        /// <summary>
        /// Two-mode conversion. The mode is in conv_fact[0], b in conv_fact[1] and c in
        /// conv_fact[2], so the array needs at least three slots. Mode 1 is linear: CONVIN computes
        /// (value - c) / b and CONVOUT computes b × value + c; with b = 2 and c = 5, 15 goes in as
        /// 5 and 5 comes out as 15. Mode 2 is reciprocal: CONVIN computes b / (value - c) and
        /// CONVOUT computes b / value + c; with b = 10 and c = 1, 6 goes in as 2 and 2 comes out as
        /// 6.
        /// </summary>
        public static double User_conv (int direction, double value, double[] conv_fact)
    
        {
            if (direction == CONVIN)
            {
                // The mode is compared as an exact double, so only 1 and 2 are recognized. Any
                // other mode falls through and returns the input unchanged.
                if (conv_fact[0] == 1)
                {
                    return (value - conv_fact[2]) / conv_fact[1];

                }
                else if (conv_fact[0] == 2)
                {
                    // When value equals c the reciprocal is undefined, so control falls through
                    // and the input is returned unchanged instead of infinity.
                    if (value != conv_fact[2])
                    {
                        return (conv_fact[1]) / (value - conv_fact[2]);
                    }

                }
            }
            else if (direction == CONVOUT)
            {
                if (conv_fact[0] == 1)
                {
                    return ((conv_fact[1]) * (value) + (conv_fact[2]));

                }
                else if (conv_fact[0] == 2)
                {
                    // A zero input in mode 2 would divide by zero, so it likewise falls through to
                    // the unchanged value.
                    if (value != 0)
                    {
                        return (conv_fact[1]) / (value) + (conv_fact[2]);
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Registers one unit in both structures. The name goes into Units only if it is absent.
        /// Then the system and category containers are created on demand, and the unit joins that
        /// category list unless the list already holds the name. Each of the two insertions builds
        /// its own AOTUnit object, so the Units entry and the list entry are separate instances
        /// even on the first registration. Repeating a call with the same system, category and name
        /// changes nothing.
        /// </summary>
        public void add_unit(String unitSiteName,String category, String unitName, String convType, double conv1, double conv2 = 0)
        {
            Dictionary<string, List<AOTUnit>> unitSet = null;

            // First registration wins. A later call with this name but a different category, tag
            // or factors leaves the Units entry as it is; only the category list receives the new
            // values.
            if (!Units.ContainsKey(unitName))
            {
                AOTUnit newUnit = new AOTUnit()
                {
                    UnitSiteName = unitSiteName,
                    UnitName = unitName,
                    Category = category,
                    ConvType = convType
                };

                // conv1 fills slot 0, which every formula reads as its scale. conv2 fills slot 1,
                // which Temp_conv and Gpress_conv read as the offset; it defaults to 0. Nothing is
                // written beyond slot 1.
                newUnit.Conv_fact[0] = conv1;
                newUnit.Conv_fact[1] = conv2;

                Units.Add(unitName,newUnit);
            }


            // The system-level map is created the first time a system name appears, so UnitSets
            // only ever holds systems that received at least one unit.
            if (UnitSets.ContainsKey(unitSiteName))
            {
                unitSet = UnitSets[unitSiteName];
            }
            else
            {
                unitSet = new Dictionary<string, List<AOTUnit>>();

                UnitSets.Add(unitSiteName, unitSet);

            }


            List<AOTUnit> units = null;

            // Category lists are also created on first use inside their system. A category
            // registered only for FieldUnits therefore has no key under SIUnits, and indexing it
            // there throws KeyNotFoundException.
            if (unitSet.ContainsKey(category))
            {
                units = unitSet[category];
            }
            else
            {
                units = new List<AOTUnit>();

                unitSet.Add(category, units);
            }


            // Duplicate check by name within this list. Because of it, a second run of
            // initializeUnitSets adds nothing: every name is already present both in Units and in
            // its list.
            if(!HasUnit(units,unitName))
            {
            AOTUnit newUnit = new AOTUnit()
            {
                UnitSiteName = unitSiteName,
                UnitName = unitName,
                Category = category,
                ConvType = convType
            };

            newUnit.Conv_fact[0] = conv1;
            newUnit.Conv_fact[1] = conv2;

            units.Add(newUnit);
            
            }
        }

        /// <summary>
        /// Short form that takes the system from SetBeingAdded and the category from
        /// TypeBeingAdded, then forwards to the full overload. If either field is empty, the call
        /// returns without registering anything and without reporting it.
        /// </summary>
        public void add_unit(String UnitName, String ConvType, double Conv1, double Conv2 = 0)
        {            
            if (TypeBeingAdded != "" && SetBeingAdded != "")
            {
                add_unit(SetBeingAdded, TypeBeingAdded, UnitName, ConvType, Conv1, Conv2);
            }
        }

        private bool HasUnit(List<AOTUnit> Set,string UnitName)
        {
            // Linear scan that compares names with string ==, which is ordinal and case-sensitive,
            // so kg and Kg count as different units. Each registration costs one pass over the
            // list.
            foreach (AOTUnit unit in Set)
            {
                if (unit.UnitName == UnitName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Registers the whole unit table in order. Some calls name the system and category
        /// directly; others set TypeBeingAdded and SetBeingAdded and use the short overload. Order
        /// carries meaning: the first category to register a name owns it in Units, and within each
        /// list the units appear in call order. In most categories one unit has factor 1 and offset
        /// 0, which under Norm_conv or Temp_conv is the identity, so that unit reads the same as
        /// the internal base.
        /// </summary>
        public void initializeUnitSets()
        {
            //temperature
            add_unit("SIUnits", "TEMP", "C", temp_conv, 1, 0);
            // C has scale 1 and offset 0, so internal temperatures read as C. K keeps scale 1 and
            // adds 273.15: under Temp_conv an internal 0 becomes 273.15 and an internal 100
            // becomes 373.15.
            add_unit("SIUnits", "TEMP", "K", temp_conv, 1, 273.15);
            // The two FieldUnits temperatures share scale 1.8 and differ only in offset. Under
            // Temp_conv an internal 100 becomes 212 with offset 32 and 671.67 with offset 491.67.
            add_unit("FieldUnits", "TEMP", "F", temp_conv, 1.8, 32);
            add_unit("FieldUnits", "TEMP", "R", temp_conv, 1.8, 491.67);

            //pressure
            add_unit("SIUnits", "PRESS", "kPa", norm_conv, 1, 0);
            // kPa has factor 1, so internal pressure reads as kPa. Under Norm_conv, Pa with factor
            // 1e3 turns an internal 101.325 into 101325, and MPa with 1e-3 turns it into 0.101325.
            // kg/m-s2 carries the same factor as Pa.
            add_unit("SIUnits", "PRESS", "Pa", norm_conv, 1e3, 0);
            add_unit("SIUnits", "PRESS", "MPa", norm_conv, 1e-3, 0);
            add_unit("SIUnits", "PRESS", "kg/m-s2", norm_conv, 1e3, 0);
            // psia and psi share one factor, and both are registered so either spelling resolves
            // through GetUnit. torr and mmHg(0C) likewise carry identical factors.
            add_unit("FieldUnits", "PRESS", "psia", norm_conv, 0.1450377, 0);
            add_unit("FieldUnits", "PRESS", "psi", norm_conv, 0.1450377, 0);
            add_unit("FieldUnits", "PRESS", "lbf/ft2", norm_conv, 20.88543, 0);
            add_unit("FieldUnits", "PRESS", "torr", norm_conv, 7.500615, 0);
            add_unit("FieldUnits", "PRESS", "mmHg(0C)", norm_conv, 7.500615, 0);	
            add_unit("FieldUnits", "PRESS", "inHg(32F)", norm_conv, 0.2952992, 0);	
            add_unit("FieldUnits", "PRESS", "inHg(60F)", norm_conv, 0.296134, 0);	
            add_unit("FieldUnits", "PRESS", "cmH2O(4C)", norm_conv, 1.019744E+01, 0);
            add_unit("FieldUnits", "PRESS", "inH2O(60F)", norm_conv, 4.018647, 0);
            // Gauge pressures use gpress_conv, and each offset equals its scale times 101.325,
            // rounded in some rows. So under Gpress_conv an internal 101.325 reads as 0 in kPag (1
            // × 101.325 - 101.325) and in bar_g (1.01325 - 1.01325), and an internal 201.325 reads
            // as 1 bar_g.
            add_unit("FieldUnits", "PRESS", "kPag", gpress_conv, 1, 101.325);
            add_unit("FieldUnits", "PRESS", "MPag", gpress_conv, 1e-3, 0.101325);
            add_unit("FieldUnits", "PRESS", "bar_g", gpress_conv, 1e-2, 1.01325);
            add_unit("FieldUnits", "PRESS", "mbar_g", gpress_conv, 10, 1013.25);
            add_unit("FieldUnits", "PRESS", "N/m2_g", gpress_conv, 1e3, 101325);
            // For atm_g the scale 0.009869233 times 101.325 comes to about 1.0000, which matches
            // its offset of 1. ate and kg/cm2_g share both of their numbers.
            add_unit("FieldUnits", "PRESS", "atm_g", gpress_conv, 0.009869233, 1);
            add_unit("FieldUnits", "PRESS", "ate", gpress_conv, 0.01019716, 1.033227);
            add_unit("FieldUnits", "PRESS", "kg/cm2_g", gpress_conv, 0.01019716, 1.033227);
            add_unit("FieldUnits", "PRESS", "psig", gpress_conv, 0.1450377, 14.696);
            add_unit("FieldUnits", "PRESS", "lbf/ft2_g", gpress_conv, 20.88543, 2116.216);
            add_unit("FieldUnits", "PRESS", "torr_g", gpress_conv, 7.500615, 760);
            add_unit("FieldUnits", "PRESS", "mmHg(0C)_g", gpress_conv, 7.500615, 760);
            add_unit("FieldUnits", "PRESS", "inHg(32F)_g", gpress_conv, 0.2952992, 29.92119);
            add_unit("FieldUnits", "PRESS", "inHg(60F)_g", gpress_conv, 0.296134, 30.00057);
            add_unit("FieldUnits", "PRESS", "cmH2O(4C)_g", gpress_conv, 1.019744E+01, 1.033256E+03);
            add_unit("FieldUnits", "PRESS", "inH2O(60F)_g", gpress_conv, 4.018647, 4.071894E+02);
            //

            //Mass Energy
            //Enthalpy/Heat Load
            add_unit("SIUnits", "ENTHALPY", "kJ/h", norm_conv, 3600.0e00, 0);
            // kJ/s has factor 1, so internal enthalpy flow reads as kJ/s. Under Norm_conv an
            // internal 2 becomes 7200 kJ/h, 120 kJ/min and 7.2 MJ/h.
            add_unit("SIUnits", "ENTHALPY", "kJ/min", norm_conv, 60.0, 0);
            add_unit("SIUnits", "ENTHALPY", "kJ/s", norm_conv, 1.0, 0);
            add_unit("SIUnits", "ENTHALPY", "MJ/h", norm_conv, 3.6, 0);
            //Power Energy Consumption
            add_unit("SIUnits", "POWER", "kW", norm_conv, 1.0, 0);
            // kW has factor 1 here. MW divides by 1000 and the per-day energy units multiply by
            // 24, so an internal 5 reads as 120 kWh/day or 0.12 MWh/day.
            add_unit("SIUnits", "POWER", "MW", norm_conv, 1.0e-3, 0);
            add_unit("SIUnits", "POWER", "kWh/day", norm_conv, 24e00, 0);
            add_unit("SIUnits", "POWER", "MWh/day", norm_conv, 0.024, 0);
            //Enthalpy/Heat Load
            add_unit("FieldUnits", "ENTHALPY", "Btu/hr", norm_conv, 3412.14084, 0);
            // Btu/hr and Btu/h are two spellings registered with one factor, so either resolves.
            add_unit("FieldUnits", "ENTHALPY", "Btu/h", norm_conv, 3412.14084, 0);
            add_unit("FieldUnits", "ENTHALPY", "Btu(tc)/hr", norm_conv, 3414.42576, 0);
            //Power Energy Consumption
            add_unit("FieldUnits", "POWER", "hp", norm_conv, 1.3410216, 0);
            add_unit("FieldUnits", "POWER", "Mkcal/h", norm_conv, 0.8604216, 0);
            //Work (Shaft Work)
            //
            add_unit("SIUnits", "WORK", "kW", norm_conv, 1, 0);
            // kW for WORK is a name that POWER registered first, so Units keeps the POWER instance
            // and this category list gets its own instance with factor 1. hp is also already in
            // Units from POWER, so GetUnit("hp") returns the POWER factor, while this list stores
            // 1.341.
            add_unit("FieldUnits", "WORK", "hp", norm_conv, 1.341, 0);
            //Molar Enthalpy
            //
            add_unit("SIUnits", "MOLEENTH", "kJ/kgmole", norm_conv, 1, 0);
            // kJ/kgmole is the factor-1 unit. J/gmole also carries factor 1, so values pass
            // through unchanged, while J/kgmole multiplies by 1000 and MJ/kgmole divides by 1000.
            add_unit("SIUnits", "MOLEENTH", "J/gmole", norm_conv, 1, 0);
            add_unit("SIUnits", "MOLEENTH", "J/kgmole", norm_conv, 1000, 0);
            add_unit("SIUnits", "MOLEENTH", "kcal/gmole", norm_conv, 0.000239006, 0);
            add_unit("SIUnits", "MOLEENTH", "MJ/kgmole", norm_conv, 0.001, 0);
            //
            add_unit("FieldUnits", "MOLEENTH", "Btu/lbmole", norm_conv, 0.4299226, 0);
            // kkcal/kgmole reuses the kcal/gmole factor. The SCF-based units step by 1000 from one
            // another: 0.001132992, 1.132992 and 1132.992.
            add_unit("FieldUnits", "MOLEENTH", "kkcal/kgmole", norm_conv, 0.000239006, 0);
            add_unit("FieldUnits", "MOLEENTH", "Btu/SCF", norm_conv, 0.001132992, 0);
            add_unit("FieldUnits", "MOLEENTH", "Btu/MSCF", norm_conv, 1.132992, 0);
            add_unit("FieldUnits", "MOLEENTH", "Btu/MMSCF", norm_conv, 1132.992, 0);
            //Mass Enthalpy
            add_unit("SIUnits", "MASSENTH", "kJ/kg", norm_conv, 1, 0);
            // Mass enthalpy mirrors MOLEENTH, with kJ/kg as the factor-1 unit. J/kg multiplies by
            // 1000, and kcal/g shares 0.000239006 with kcal/gmole.
            add_unit("SIUnits", "MASSENTH", "J/g", norm_conv, 1, 0);
            add_unit("SIUnits", "MASSENTH", "J/kg", norm_conv, 1000, 0);
            add_unit("SIUnits", "MASSENTH", "kcal/g", norm_conv, 0.000239006, 0);
            add_unit("SIUnits", "MASSENTH", "MJ/kg", norm_conv, 0.001, 0);
            //
            add_unit("FieldUnits", "MASSENTH", "Btu/lb", norm_conv, 0.4299226, 0);
            //Mass Entropy 
            //
            add_unit("SIUnits", "MASSENTRO", "kJ/g-C", norm_conv, 1e-3, 0);
            // Each C and K pair carries one factor and uses norm_conv with no offset, so a
            // per-degree value converts the same whichever temperature scale the name mentions.
            // kJ/kg-K has factor 1. The kcal, cal and J variants step by powers of 1000: kcal/g
            // 0.000239006, kcal/kg and cal/g 0.239006, cal/kg 239.006.
            add_unit("SIUnits", "MASSENTRO", "kJ/g-K", norm_conv, 1e-3, 0);
            add_unit("SIUnits", "MASSENTRO", "kJ/kg-C", norm_conv, 1, 0);
            add_unit("SIUnits", "MASSENTRO", "kJ/kg-K", norm_conv, 1, 0);
            add_unit("SIUnits", "MASSENTRO", "J/g-C", norm_conv, 1, 0);
            add_unit("SIUnits", "MASSENTRO", "J/g-K", norm_conv, 1, 0);
            add_unit("SIUnits", "MASSENTRO", "J/kg-C", norm_conv, 1000, 0);
            add_unit("SIUnits", "MASSENTRO", "J/kg-K", norm_conv, 1000, 0);
            add_unit("SIUnits", "MASSENTRO", "kcal/g-C", norm_conv, 0.000239006, 0);
            add_unit("SIUnits", "MASSENTRO", "kcal/g-K", norm_conv, 0.000239006, 0);
            add_unit("SIUnits", "MASSENTRO", "kcal/kg-C", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "MASSENTRO", "kcal/kg-K", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "MASSENTRO", "cal/g-C", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "MASSENTRO", "cal/g-K", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "MASSENTRO", "cal/kg-C", norm_conv, 239.006, 0);
            add_unit("SIUnits", "MASSENTRO", "cal/kg-K", norm_conv, 239.006, 0);
            //
            add_unit("FieldUnits", "MASSENTRO", "Btu/lb-F", norm_conv, 0.2388459, 0);
            add_unit("FieldUnits", "MASSENTRO", "Btu/lb-F", norm_conv, 0.2388459, 0);
            // Btu/lb-F and Btu/lb-R share 0.2388459, just as the SI C and K pairs share their
            // factors.
            add_unit("FieldUnits", "MASSENTRO", "Btu/lb-R", norm_conv, 0.2388459, 0);
            //Molar Entropy 
            //
            add_unit("SIUnits", "ENTROPY", "kJ/gmole-C", norm_conv, 1e-3, 0);
            // Molar entropy repeats the mass-entropy pattern: kJ/kgmole-K has factor 1, and each C
            // and K pair has identical factors.
            add_unit("SIUnits", "ENTROPY", "kJ/gmole-K", norm_conv, 1e-3, 0);
            add_unit("SIUnits", "ENTROPY", "kJ/kgmole-C", norm_conv, 1, 0);
            add_unit("SIUnits", "ENTROPY", "kJ/kgmole-K", norm_conv, 1, 0);
            add_unit("SIUnits", "ENTROPY", "J/gmole-C", norm_conv, 1, 0);
            add_unit("SIUnits", "ENTROPY", "J/gmole-K", norm_conv, 1, 0);
            add_unit("SIUnits", "ENTROPY", "J/kgmole-C", norm_conv, 1000, 0);
            add_unit("SIUnits", "ENTROPY", "J/kgmole-K", norm_conv, 1000, 0);
            add_unit("SIUnits", "ENTROPY", "kcal/gmol-C", norm_conv, 0.000239006, 0);
            add_unit("SIUnits", "ENTROPY", "kcal/gmol-K", norm_conv, 0.000239006, 0);
            add_unit("SIUnits", "ENTROPY", "kcal/kgmol-C", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "ENTROPY", "kcal/kgmol-K", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "ENTROPY", "cal/gmole-C", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "ENTROPY", "cal/gmole-K", norm_conv, 0.239006, 0);
            add_unit("SIUnits", "ENTROPY", "cal/kgmole-C", norm_conv, 239.006, 0);
            add_unit("SIUnits", "ENTROPY", "cal/kgmole-K", norm_conv, 239.006, 0);
            //
            add_unit("FieldUnits", "ENTROPY", "Btu/lbmole-F", norm_conv, 0.2388459, 0);
            add_unit("FieldUnits", "ENTROPY", "Btu/lbmole-F", norm_conv, 0.2388459, 0);
            add_unit("FieldUnits", "ENTROPY", "Btu/lbmole-R", norm_conv, 0.2388459, 0);
            //Mole Volume
            //
            add_unit("SIUnits", "MOLEVOL", "m3/gmole", norm_conv, 1e-3, 0);
            // m3/kgmole has factor 1, and L/gmole matches it. kJ/kgmole-kPa also has factor 1, and
            // the kJ/kgmole-atm factor 101.325 is the same number the PRESS gauge offsets are
            // built on.
            add_unit("SIUnits", "MOLEVOL", "m3/kgmole", norm_conv, 1.0, 0);
            add_unit("SIUnits", "MOLEVOL", "L/gmole", norm_conv, 1.0, 0);
            add_unit("SIUnits", "MOLEVOL", "cm3/gmole", norm_conv, 1e3, 0);
            add_unit("SIUnits", "MOLEVOL", "mL/gmole", norm_conv, 1e3, 0);
            add_unit("SIUnits", "MOLEVOL", "kJ/kgmole-kPa", norm_conv, 1, 0);
            add_unit("SIUnits", "MOLEVOL", "kJ/kgmole-atm", norm_conv, 101.325, 0);
            add_unit("SIUnits", "MOLEVOL", "cal/gmole-atm", norm_conv, 24.217256, 0);
            //
            add_unit("FieldUnits", "MOLEVOL", "ft3/lbmole", norm_conv, 16.01846, 0);
            //Molar Density
            //
            add_unit("SIUnits", "DENSITY", "kgmole/m3", norm_conv, 1.0, 0);
            // kgmole/m3 and gmole/L both have factor 1. gmol/m3 multiplies by 1000, and the
            // per-cm3 and per-mL units divide by 1000.
            add_unit("SIUnits", "DENSITY", "gmole/L", norm_conv, 1.0, 0);
            add_unit("SIUnits", "DENSITY", "gmol/m3", norm_conv, 1e3, 0);
            add_unit("SIUnits", "DENSITY", "gmole/cm3", norm_conv, 1e-3, 0);
            add_unit("SIUnits", "DENSITY", "gmole/mL", norm_conv, 1e-3, 0);
            //
            add_unit("FieldUnits", "DENSITY", "lbmole/ft3", norm_conv, 0.062428, 0);
            //Mass Density
            //
            add_unit("SIUnits", "MASSDENS", "kg/m3", norm_conv, 1, 0);
            // kg/m3 has factor 1, so internal density reads as kg/m3. g/cm3 with factor 1e-3 turns
            // an internal 998 into 0.998.
            add_unit("SIUnits", "MASSDENS", "g/L", norm_conv, 1, 0);
            add_unit("SIUnits", "MASSDENS", "g/cm3", norm_conv, 1e-3, 0);
            add_unit("SIUnits", "MASSDENS", "g/mL", norm_conv, 1e-3, 0);
            //
            add_unit("FieldUnits", "MASSDENS", "lb/ft3", norm_conv, 0.062428, 0);
            // API uses api_conv with k = 997.9879 and no offset. Under API_conv an API of 10 goes
            // in as 997.9879 and an API of 0 as about 1073.9, while an API of 20 gives about
            // 932.1. Higher API values therefore mean lower internal densities, so the scale runs
            // opposite to kg/m3.
            add_unit("FieldUnits", "MASSDENS", "API", api_conv, 997.9879, 0);
            // The SG units scale density through Norm_conv. With the SG_H2O4 factor 1e-3, an
            // internal 1000 reads as 1.0. The other two SG factors differ only slightly from 1e-3.
            add_unit("FieldUnits", "MASSDENS", "SG_60/60api", norm_conv, 1.002016156708914e-03, 0);
            add_unit("FieldUnits", "MASSDENS", "SG_H2O60nbs", norm_conv, 1.0010611247922797e-03, 0);
            add_unit("FieldUnits", "MASSDENS", "SG_H2O4", norm_conv, 1.0e-03, 0);
            //Standard Density
            //
            add_unit("SIUnits", "STDDEN", "kg/m3", norm_conv, 1, 0);
            // Standard density reuses most MASSDENS names, so Units keeps the MASSDENS instances
            // for those names; the entries in these lists carry the same factors. API_60 is a new
            // name with the same api_conv factor as API, and SG_60/60nbs and SG_15/4 are new names
            // too.
            add_unit("SIUnits", "STDDEN", "g/L", norm_conv, 1, 0);
            add_unit("SIUnits", "STDDEN", "g/cm3", norm_conv, 1e-3, 0);
            add_unit("SIUnits", "STDDEN", "g/mL", norm_conv, 1e-3, 0);
            //
            add_unit("FieldUnits", "STDDEN", "lb/ft3", norm_conv, 0.062428, 0);
            add_unit("FieldUnits", "STDDEN", "API_60", api_conv, 997.9879, 0);
            add_unit("FieldUnits", "STDDEN", "SG_60/60api", norm_conv, 1.002016156708914e-03, 0);
            add_unit("FieldUnits", "STDDEN", "SG_60/60nbs", norm_conv, 1.0010611247922797e-03, 0);
            add_unit("FieldUnits", "STDDEN", "SG_15/4", norm_conv, 1.0e-03, 0);
            //
            add_unit("SIUnits", "STDGASDEN", "kg/m3", norm_conv, 1, 0);
            // Standard gas density keeps only kg/m3 and g/cm3 on the SI side. SG_rel_to_air is a
            // plain multiplier, so under Norm_conv an internal 1 reads as about 0.818.
            add_unit("SIUnits", "STDGASDEN", "g/cm3", norm_conv, 1e-3, 0);
            //
            add_unit("FieldUnits", "STDGASDEN", "lb/ft3", norm_conv, 0.062428, 0);
            add_unit("FieldUnits", "STDGASDEN", "SG_rel_to_air", norm_conv, 0.8180829045215442, 0);
            //Thermal Conductivity
            //
            add_unit("SIUnits", "TCOND", "W/m-K", norm_conv, 1, 0);
            //
            add_unit("FieldUnits", "TCOND", "Btu/hr-ft-F", norm_conv, 0.577789, 0);
            // Btu/hr-ft-F and Btu/h-ft-F share 0.577789. Kcal/m-hr-C reuses the 0.8604216 factor
            // already used for Mkcal/h in POWER.
            add_unit("FieldUnits", "TCOND", "Btu/h-ft-F", norm_conv, 0.577789, 0);
            add_unit("FieldUnits", "TCOND", "Kcal/m-hr-C", norm_conv, 0.8604216, 0);
            add_unit("FieldUnits", "TCOND", "cal/cm-s-C", norm_conv, 0.00239006, 0);
            //Liquid and Solid Viscosities
            //
            add_unit("SIUnits", "VISC", "cP", norm_conv, 1, 0);
            // cP and mPa-s both have factor 1, so internal viscosity reads as cP. Pa-s, kg/s-m and
            // N-s/m2 share 0.001, and P, dyn-s/cm2 and g/s-cm share 0.01, so an internal 250 reads
            // as 0.25 Pa-s or 2.5 P.
            add_unit("SIUnits", "VISC", "mP", norm_conv, 10, 0);
            add_unit("SIUnits", "VISC", "microP", norm_conv, 10000, 0);
            add_unit("SIUnits", "VISC", "P", norm_conv, 0.01, 0);
            add_unit("SIUnits", "VISC", "Pa-s", norm_conv, 0.001, 0);
            add_unit("SIUnits", "VISC", "mPa-s", norm_conv, 1, 0);
            add_unit("SIUnits", "VISC", "kg/s-m", norm_conv, 0.001, 0);
            add_unit("SIUnits", "VISC", "N-s/m2", norm_conv, 0.001, 0);
            add_unit("SIUnits", "VISC", "dyn-s/cm2", norm_conv, 0.01, 0);
            add_unit("SIUnits", "VISC", "g/s-cm", norm_conv, 0.01, 0);
            add_unit("SIUnits", "VISC", "mN-s/m2", norm_conv, 1, 0);
            //
            add_unit("FieldUnits", "VISC", "lbf-s/ft2", norm_conv, 2.088e-05, 0);
            // lbm/h-ft is 3600 times lbm/s-ft to within rounding: 0.000671969 × 3600 ≈ 2.41909.
            add_unit("FieldUnits", "VISC", "lbm/s-ft", norm_conv, 0.000671969, 0);
            add_unit("FieldUnits", "VISC", "lbm/h-ft", norm_conv, 2.41909, 0);
            add_unit("FieldUnits", "VISC", "slug/h-ft", norm_conv, 0.0751874, 0);
            add_unit("FieldUnits", "VISC", "poundals/ft2", norm_conv, 0.000671971, 0);
            //
            add_unit("SIUnits", "VISC", "cSt", norm_conv, 1, 0);
            //Surface Tension
            //
            add_unit("SIUnits", "SURTEN", "dyne/cm", norm_conv, 1, 0);
            // dyne/cm and dyn/cm are two spellings with factor 1, so internal surface tension
            // reads as dyn/cm.
            add_unit("SIUnits", "SURTEN", "dyn/cm", norm_conv, 1, 0);
            //
            add_unit("FieldUnits", "SURTEN", "lbf/ft", norm_conv, 6.852179e-05, 0);
            add_unit("FieldUnits", "SURTEN", "lbf/in", norm_conv, 5.71014e-06, 0);
            // These calls name SIUnits directly, so they join the SIUnits SURTEN list even though
            // they come after the FieldUnits rows. mN/m has factor 1 like dyn/cm, and N/m turns an
            // internal 72 into 0.072.
            add_unit("SIUnits", "SURTEN", "kgf/m", norm_conv, 0.000101972, 0);
            add_unit("SIUnits", "SURTEN", "kgf/cm", norm_conv, 1.01972e-06, 0);
            add_unit("SIUnits", "SURTEN", "mN/m", norm_conv, 1, 0);
            add_unit("SIUnits", "SURTEN", "N/cm", norm_conv, 1e-05, 0);
            add_unit("SIUnits", "SURTEN", "kN/m", norm_conv, 1e-06, 0);
            add_unit("SIUnits", "SURTEN", "N/m", norm_conv, 0.001, 0);
            //Heat Transfer Coefficient
            //
            add_unit("SIUnits", "UA", "kJ/C-h", norm_conv, 3600, 0);
            // kJ/C-s has factor 1. kJ/C-h multiplies by 3600 and W/C by 1000, so an internal 2
            // reads as 7200 kJ/C-h or 2000 W/C.
            add_unit("SIUnits", "UA", "kJ/C-s", norm_conv, 1, 0);
            add_unit("SIUnits", "UA", "W/C", norm_conv, 1000, 0);
            //
            add_unit("FieldUnits", "UA", "Btu/F-hr", norm_conv, 1895.63364, 0);
            // Btu/F-hr and Btu/F-h are two spellings with one factor. kcal/C-h uses 860.4216, a
            // thousand times the Mkcal/h factor in POWER.
            add_unit("FieldUnits", "UA", "Btu/F-h", norm_conv, 1895.63364, 0);
            add_unit("FieldUnits", "UA", "kcal/C-h", norm_conv, 860.4216, 0);
            //Heat Flux
            //
            add_unit("SIUnits", "HEATFLUX", "kJ/h-m2", norm_conv, 3600.0, 0);
            // Heat flux follows the same pattern, with kJ/s-m2 as factor 1: an internal 1 reads as
            // 3600 kJ/h-m2 or 1000 W/m2.
            add_unit("SIUnits", "HEATFLUX", "kJ/s-m2", norm_conv, 1.0, 0);
            add_unit("SIUnits", "HEATFLUX", "W/m2", norm_conv, 1e3, 0);
            //
            add_unit("FieldUnits", "HEATFLUX", "Btu/hr-ft2", norm_conv, 316.998252, 0);
            add_unit("FieldUnits", "HEATFLUX", "Btu/h-ft2", norm_conv, 316.998252, 0);
            add_unit("FieldUnits", "HEATFLUX", "kcal/h-m2", norm_conv, 860.4216, 0);
            //Film Transfer Coefficient
            //
            TypeBeingAdded = "HTCOEFF";
            // From here on, most blocks use the short add_unit overload. Each block sets
            // TypeBeingAdded and then SetBeingAdded, and every short call that follows lands in
            // that system and category until one of the fields is reassigned. Setting only
            // SetBeingAdded later in a block keeps the current category. Film coefficients use
            // kJ/s-m2-C as factor 1.
            SetBeingAdded = "SIUnits";
            add_unit("kJ/h-m2-C", norm_conv, 3600.0, 0);
            add_unit("kJ/s-m2-C", norm_conv, 1.0, 0);
            add_unit("W/m2-C", norm_conv, 1e3, 0);
            //
            SetBeingAdded = "FieldUnits";
            // The field rows inherit TypeBeingAdded from the start of the block; only
            // SetBeingAdded changes. Btu/hr-ft2-F and Btu/h-ft2-F share 176.110056.
            add_unit("Btu/hr-ft2-F", norm_conv, 176.110056, 0);
            add_unit("Btu/h-ft2-F", norm_conv, 176.110056, 0);
            add_unit("kcal/h-m2-C", norm_conv, 860.4216, 0);
            add_unit("cal/s-m2-C", norm_conv, 239.006, 0);
            add_unit("cal/s-cm2-C", norm_conv, 0.0239006, 0);
            //IDLH Coefficients
            //
            TypeBeingAdded = "IDLHTERM_C";
            // The four IDLHTERM blocks share one shape: per-g and per-kg SI forms that differ by a
            // factor of 1000, and field forms per R raised to a power, each spelled with and
            // without the caret.
            SetBeingAdded = "SIUnits";
            add_unit("kJ/g-K^2", norm_conv, 1e-3, 0);
            add_unit("kJ/kg-K^2", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            // The field factors for the four powers, 0.1326922, 0.07371787, 0.04095437 and
            // 0.02275243, each come to about the previous one divided by 1.8, which is the scale
            // between C and F in TEMP.
            add_unit("Btu/lb-R^2", norm_conv, 0.1326922, 0);
            add_unit("Btu/lb-R2", norm_conv, 0.1326922, 0);
            add_unit("kcal/kg-K^2", norm_conv, 0.239006, 0);
            //
            TypeBeingAdded = "IDLHTERM_D";
            SetBeingAdded = "SIUnits";
            add_unit("kJ/g-K^3", norm_conv, 1e-3, 0);
            add_unit("kJ/kg-K^3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Btu/lb-R^3", norm_conv, 0.07371787, 0);
            add_unit("Btu/lb-R3", norm_conv, 0.07371787, 0);
            add_unit("kcal/kg-K^3", norm_conv, 0.239006, 0);
            //
            TypeBeingAdded = "IDLHTERM_E";
            SetBeingAdded = "SIUnits";
            add_unit("kJ/g-K^4", norm_conv, 1e-3, 0);
            add_unit("kJ/kg-K^4", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Btu/lb-R^4", norm_conv, 0.04095437, 0);
            add_unit("Btu/lb-R4", norm_conv, 0.04095437, 0);
            add_unit("kcal/kg-K^4", norm_conv, 0.239006, 0);
            //
            TypeBeingAdded = "IDLHTERM_F";
            SetBeingAdded = "SIUnits";
            add_unit("kJ/g-K^5", norm_conv, 1e-3, 0);
            add_unit("kJ/kg-K^5", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Btu/lb-R^5", norm_conv, 0.02275243, 0);
            add_unit("Btu/lb-R5", norm_conv, 0.02275243, 0);
            add_unit("kcal/kg-K^5", norm_conv, 0.239006, 0);
            //
            TypeBeingAdded = "GIBBSTERM_C";
            // GIBBSTERM_C reuses the IDLHTERM_C factors on a molar basis: kJ/kgmol-K^2 is 1, and
            // both field spellings use 0.1326922.
            SetBeingAdded = "SIUnits";
            add_unit("kJ/gmol-K^2", norm_conv, 1e-3, 0);
            add_unit("kJ/kgmol-K^2", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Btu/lbmolR^2", norm_conv, 0.1326922, 0);
            add_unit("Btu/lbmole-R2", norm_conv, 0.1326922, 0);
            add_unit("kcal/kgmol-K^2", norm_conv, 0.239006, 0);
            //

            //mass & mole rates
            //
            //mole flow
            TypeBeingAdded = "FLOW";
            // Molar flow uses kgmole/s as factor 1, so an internal 1 reads as 3600 kgmole/h or
            // 1000 gmole/s. The gas-volume names here are still converted as mole flows with fixed
            // multipliers, and each per-day form is 24 times its per-hour form: 85119.9696 × 24 =
            // 2042879.27.
            SetBeingAdded = "SIUnits";
            add_unit("kgmole/h", norm_conv, 3600.0, 0);
            add_unit("kgmole/min", norm_conv, 60.0, 0);
            add_unit("kgmole/s", norm_conv, 1.0, 0);
            add_unit("m3/h_(gas)", norm_conv, 85119.9696, 0);
            add_unit("m3/d_(gas)", norm_conv, 2.042879292e+06, 0);
            add_unit("Nm3/h(gas)", norm_conv, 80690.4, 0);
            add_unit("Nm3/d(gas)", norm_conv, 1.9365696e+06, 0);
            add_unit("gmole/h", norm_conv, 3.6e+06, 0);
            add_unit("gmole/min", norm_conv, 60000.0, 0);
            add_unit("gmole/s", norm_conv, 1000.0, 0);

            //
            SetBeingAdded = "FieldUnits";
            // The lbmole/hr factor is 3600 × 2.2046 = 7936.56, the seconds-to-hours step combined
            // with the MASS factor for lb. The standard-cubic-feet rates step by 1000 from scfd to
            // MSCFD or kscfd to MMSCFD, and each per-day form is about 24 times its per-hour form.
            add_unit("lbmole/hr", norm_conv, 7936.56, 0);
            add_unit("lbmole/h", norm_conv, 7936.56, 0);
            add_unit("MMSCFH", norm_conv, 3.0116196, 0);
            add_unit("MMSCFD", norm_conv, 72.2788776, 0);
            add_unit("kscfd", norm_conv, 72278.8776, 0);
            add_unit("MSCFD", norm_conv, 72278.8776, 0);
            add_unit("MSCFH", norm_conv, 3011.6196, 0);
            add_unit("scfd", norm_conv, 7.22788776e+07, 0);
            //
            //mass flow
            TypeBeingAdded = "MASSFLOW";
            // Mass flow uses kg/s as factor 1, so an internal 1 reads as 3600 kg/h, 3.6 tonne/h or
            // 86.4 tonne/d. Factors shrink by 1000 for each larger mass unit, as with Mg/hr at 3.6
            // and Gg/hr at 0.0036.
            SetBeingAdded = "SIUnits";
            add_unit("kg/h", norm_conv, 3600.0, 0);
            add_unit("kg/min", norm_conv, 60.0, 0);
            add_unit("kg/s", norm_conv, 1.0, 0);
            add_unit("kg/d", norm_conv, 86400.0, 0);
            add_unit("kg/wk", norm_conv, 604800.0, 0);
            add_unit("kg/year", norm_conv, 3.1557588e+07, 0);
            add_unit("Mg/hr", norm_conv, 3.6, 0);
            add_unit("Mg/d", norm_conv, 86.4, 0);
            add_unit("Gg/hr", norm_conv, 0.0036, 0);
            add_unit("Gg/d", norm_conv, 0.0864, 0);
            add_unit("tonne/d", norm_conv, 86.4, 0);
            add_unit("tonne/h", norm_conv, 3.6, 0);
            add_unit("tonne/year", norm_conv, 31536.0, 0);
            add_unit("kilo tonne/h", norm_conv, 0.0036, 0);
            add_unit("kilo tonne/d", norm_conv, 0.0864, 0);
            add_unit("kilo tonne/year", norm_conv, 31.557588, 0);
            add_unit("g/d", norm_conv, 8.64e+07, 0);
            add_unit("g/h", norm_conv, 3.6e+06, 0);
            add_unit("g/min", norm_conv, 60000.0, 0);
            add_unit("g/s", norm_conv, 1000.0, 0);
            //
            SetBeingAdded = "FieldUnits";
            // The lb/hr factor is 3600 × 2.2046 = 7936.56, the same as lbmole/hr in FLOW, and the
            // Mlb and MMlb forms divide it by 1000 and 1e6. The short-ton and long-ton rows follow
            // the same per-minute, per-hour, per-day and per-year pattern.
            add_unit("lb/hr", norm_conv, 7936.56, 0);
            add_unit("Mlb/hr", norm_conv, 7.93656, 0);
            add_unit("MMlb/hr", norm_conv, 0.00793656, 0);
            add_unit("Mlb/day", norm_conv, 190.47744, 0);
            add_unit("MMlb/day", norm_conv, 0.19047744, 0);
            add_unit("lb/s", norm_conv, 2.204624, 0);
            add_unit("lb/min", norm_conv, 132.277407, 0);
            add_unit("lb/day", norm_conv, 190479.348, 0);
            add_unit("lb/wk", norm_conv, 1.3333564e+06, 0);
            add_unit("lb/year", norm_conv, 6.957248e+07, 0);
            add_unit("Mlb/year", norm_conv, 69572.48, 0);
            add_unit("MMlb/year", norm_conv, 69.57248, 0);
            add_unit("klb/day", norm_conv, 190.479348, 0);
            add_unit("tn(short)/min", norm_conv, 0.06613844, 0);
            add_unit("tn(short)/h", norm_conv, 3.96828, 0);
            add_unit("tn(short)/d", norm_conv, 95.239674, 0);
            add_unit("tn(short)/year", norm_conv, 34786.36, 0);
            add_unit("kilo tn(short)/year", norm_conv, 34.78636, 0);
            add_unit("mega tn(short)/year", norm_conv, 0.03478636, 0);
            add_unit("tn(long)/min", norm_conv, 0.059052444, 0);
            add_unit("tn(long)/h", norm_conv, 3.5431416, 0);
            add_unit("tn(long)/d", norm_conv, 85.0353984, 0);
            add_unit("tn(long)/year", norm_conv, 31037.97, 0);
            add_unit("kilo ton(short)/d", norm_conv, 0.095239674, 0);
            add_unit("kilo ton(short)/h", norm_conv, 0.003968317, 0);
            add_unit("kilo ton(long)/d", norm_conv, 0.0850353984, 0);
            add_unit("kilo ton(long)/h", norm_conv, 0.003543147, 0);
            add_unit("kilo ton(long)/year", norm_conv, 31.03797, 0);
            add_unit("mega ton(long)/year", norm_conv, 0.03103797, 0);
            //
            //volumetric flow
            TypeBeingAdded = "VOLFLOW";
            // Volumetric flow uses m3/s as factor 1. Mcum and MMcum divide by 1000 and 1e6, while
            // L, mL and cm3 multiply by 1000 and 1e6, so an internal 0.5 reads as 1800 m3/h or 500
            // L/s.
            SetBeingAdded = "SIUnits";
            add_unit("m3/h", norm_conv, 3600.0, 0);
            add_unit("m3/min", norm_conv, 60.0, 0);
            add_unit("m3/s", norm_conv, 1.0, 0);
            add_unit("m3/d", norm_conv, 86400.0, 0);
            add_unit("m3/year", norm_conv, 3.155758786e+07, 0);
            add_unit("Mcum/s", norm_conv, 0.001, 0);
            add_unit("MMcum/s", norm_conv, 1e-06, 0);
            add_unit("Mcum/h", norm_conv, 3.6, 0);
            add_unit("MMcum/h", norm_conv, 0.0036, 0);
            add_unit("Mcum/d", norm_conv, 86.4, 0);
            add_unit("MMcum/d", norm_conv, 0.0864, 0);
            add_unit("Mcum/year", norm_conv, 31557.58786, 0);
            add_unit("MMcum/year", norm_conv, 31.55758786, 0);
            add_unit("L/h", norm_conv, 3.6e+06, 0);
            add_unit("L/d", norm_conv, 8.64e+07, 0);
            add_unit("L/min", norm_conv, 60000.0, 0);
            add_unit("L/s", norm_conv, 1000.0, 0);
            add_unit("L/wk", norm_conv, 6.048e+08, 0);
            add_unit("L/year", norm_conv, 3.1536e+10, 0);
            add_unit("mL/h", norm_conv, 3.6e+09, 0);
            add_unit("mL/min", norm_conv, 6e+07, 0);
            add_unit("mL/s", norm_conv, 1e+06, 0);
            add_unit("cm3/h", norm_conv, 3.6e+09, 0);
            add_unit("cm3/min", norm_conv, 6e+07, 0);
            add_unit("cm3/s", norm_conv, 1e+06, 0);
            add_unit("ul/min", norm_conv, 6e+10, 0);
            //
            SetBeingAdded = "FieldUnits";
            // Field volumetric flows are multipliers from m3/s. The thousand-barrel entries divide
            // the barrel rate by 1000, for example barrel/day 543438.72 and kbpd 543.43872.
            add_unit("barrel/day", norm_conv, 543438.72, 0);
            add_unit("kbpd", norm_conv, 543.43872, 0);
            add_unit("kbph", norm_conv, 22.643338, 0);
            add_unit("MBPH", norm_conv, 0.022643338, 0);
            add_unit("barrel/hr", norm_conv, 22643.28, 0);
            add_unit("barrel/year", norm_conv, 1.984914649e+08, 0);
            add_unit("kb/year", norm_conv, 198491.4649, 0);
            add_unit("MB/year", norm_conv, 198.4914649, 0);
            add_unit("Mgal/day", norm_conv, 22824.25, 0);
            add_unit("MMgal/day", norm_conv, 22.82425, 0);
            add_unit("USGPS", norm_conv, 264.1722, 0);
            add_unit("USGPM", norm_conv, 15850.296, 0);
            add_unit("USGPH", norm_conv, 951019.2, 0);
            add_unit("USGPD", norm_conv, 2.2824464e+07, 0);
            add_unit("USG/wk", norm_conv, 1.59771208e+08, 0);
            add_unit("USGPY", norm_conv, 8.330903486e+09, 0);
            add_unit("MUSGPM", norm_conv, 15.850322, 0);
            add_unit("MMUSGPM", norm_conv, 0.015850322, 0);
            add_unit("MUSGPH", norm_conv, 951.022349, 0);
            add_unit("MMUSGPH", norm_conv, 0.951022349, 0);
            add_unit("UKGPM", norm_conv, 13198.149, 0);
            add_unit("UKGPH", norm_conv, 791891.04, 0);
            add_unit("UKGPD", norm_conv, 1.89973936e+07, 0);
            add_unit("UKGPY", norm_conv, 6.936929438e+09, 0);
            add_unit("ft3/s", norm_conv, 35.314725, 0);
            add_unit("ft3/min", norm_conv, 2118.88002, 0);
            add_unit("ft3/hr", norm_conv, 127132.812, 0);
            add_unit("ft3/day", norm_conv, 3.05118756e+06, 0);
            add_unit("ft3/d", norm_conv, 3.05118756e+06, 0);
            add_unit("ft3/year", norm_conv, 1.113683721e+09, 0);
            add_unit("Mcuft/min", norm_conv, 2.11888002, 0);
            add_unit("Mcuft/h", norm_conv, 127.132812, 0);
            add_unit("MMcuft/h", norm_conv, 0.12713812, 0);
            add_unit("Mcuft/d", norm_conv, 3051.18981, 0);
            add_unit("MMcuft/d", norm_conv, 3.05118981, 0);
            //
            //standard gas flow
            TypeBeingAdded = "STDGASFLOW";
            // Standard gas flow uses STD_m3/s as factor 1. MMSCFD, MSCFD, MMSCFH and MSCFH were
            // registered first under FLOW, so Units and GetUnit keep the FLOW factors for those
            // names; the factors written here are reached only through this category's lists in
            // UnitSets.
            SetBeingAdded = "SIUnits";
            add_unit("STD_m3/h", norm_conv, 3600.0, 0);
            add_unit("STD_m3/d", norm_conv, 86400.0, 0);
            add_unit("STD_m3/min", norm_conv, 60.0, 0);
            add_unit("STD_m3/s", norm_conv, 1.0, 0);
            add_unit("Nm3/h", norm_conv, 3412.659114, 0);
            add_unit("Nm3/d", norm_conv, 81903.81873, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("MMSCFD", norm_conv, 3.05118054, 0);
            add_unit("kn_m3/h", norm_conv, 3.406155444802, 0);
            add_unit("kn_m3/d", norm_conv, 81.747730675248, 0);
            add_unit("MSCFD", norm_conv, 3051.18054, 0);
            add_unit("MMSCFH", norm_conv, 0.12713252249999998, 0);
            add_unit("MSCFH", norm_conv, 127.1325225, 0);
            add_unit("Mn_m3/h", norm_conv, 0.003406155444802, 0);
            add_unit("Mn_m3/d", norm_conv, 0.08174773067524799, 0);
            //
            //actual gas flow
            TypeBeingAdded = "ACTGASFLOW";
            // ACT_m3/s has factor 1. ft3/min is a VOLFLOW name already in Units, so only this
            // category's list carries the 2118.8808 factor for it. ACFM is a new name carrying the
            // same number.
            SetBeingAdded = "SIUnits";
            add_unit("ACT_m3/h", norm_conv, 3600.0, 0);
            add_unit("ACT_m3/min", norm_conv, 60.0, 0);
            add_unit("ACT_m3/s", norm_conv, 1.0, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ACFM", norm_conv, 2118.8808, 0);
            add_unit("ft3/min", norm_conv, 2118.8808, 0);
            //
            //length
            TypeBeingAdded = "LENGTH";
            // Length uses m as factor 1, so an internal 2.5 reads as 250 cm, about 8.2021 ft or
            // about 98.425 in.
            SetBeingAdded = "SIUnits";
            add_unit("m", norm_conv, 1.0, 0);
            add_unit("cm", norm_conv, 100.0, 0);
            add_unit("km", norm_conv, 0.001, 0);
            add_unit("mm", norm_conv, 1000.0, 0);
            add_unit("micron", norm_conv, 1e+06, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft", norm_conv, 3.28083989501, 0);
            add_unit("in", norm_conv, 39.3700787402, 0);
            add_unit("miles", norm_conv, 0.000621371192237, 0);
            //
            //head
            TypeBeingAdded = "HEAD";
            // HEAD reuses the LENGTH names m, cm, ft and in, which Units already holds from
            // LENGTH, so these instances exist only in the HEAD lists. The energy-per-mass forms
            // scale by a fixed 9.81: an internal 10 reads as 98.1 m2/s2 or 0.0981 kJ/kg.
            SetBeingAdded = "SIUnits";
            add_unit("m", norm_conv, 1.0, 0);
            add_unit("cm", norm_conv, 100.0, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft", norm_conv, 3.28083989501, 0);
            add_unit("lbf-ft/lbm", norm_conv, 3.28083989501, 0);
            add_unit("in", norm_conv, 39.3700787402, 0);
            add_unit("kJ/kg", norm_conv, 0.00981, 0);
            add_unit("m2/s2", norm_conv, 9.81, 0);
            //
            //major_minor_length
            TypeBeingAdded = "MMLENGTH";
            // MMLENGTH has SI entries only, so UnitSets["FieldUnits"] has no MMLENGTH key.
            SetBeingAdded = "SIUnits";
            add_unit("m", norm_conv, 1.0, 0);
            add_unit("mm", norm_conv, 1000.0, 0);
            //
            //radius_gyration
            TypeBeingAdded = "RADIUSGY";
            // Here Angstrom has factor 1 and m has 1e-10, the reverse of LENGTH. Since m is
            // already in Units from LENGTH, GetUnit("m") returns the LENGTH unit, and this factor
            // is reachable only through the RADIUSGY lists.
            SetBeingAdded = "SIUnits";
            add_unit("Angstrom", norm_conv, 1.0, 0);
            add_unit("m", norm_conv, 1e-10, 0);
            SetBeingAdded = "FieldUnits";
            add_unit("Angstrom", norm_conv, 1.0, 0);
            //
            //dipole_moment
            TypeBeingAdded = "DIPMOMENT";
            // Debye is the factor-1 unit in both systems. The same name is added to each list, and
            // Units keeps the first instance.
            SetBeingAdded = "SIUnits";
            add_unit("Debye", norm_conv, 1.0, 0);
            add_unit("coulomb meter", norm_conv, 3.335641e-30, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Debye", norm_conv, 1.0, 0);
            //
            //area
            TypeBeingAdded = "AREA";
            // Area uses m2 as factor 1, so an internal 2 reads as 20000 cm2 or about 21.53 ft2.
            SetBeingAdded = "SIUnits";
            add_unit("m2", norm_conv, 1, 0);
            add_unit("cm2", norm_conv, 10000, 0);
            add_unit("mm2", norm_conv, 1000000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft2", norm_conv, 10.76391, 0);
            add_unit("in2", norm_conv, 1550, 0);
            //
            //volume
            TypeBeingAdded = "VOLUME";
            // Volume uses m3 as factor 1, so an internal 0.1 reads as 100 L or about 3.531467 ft3.
            SetBeingAdded = "SIUnits";
            add_unit("m3", norm_conv, 1, 0);
            add_unit("cm3", norm_conv, 1000000, 0);
            add_unit("mm3", norm_conv, 1000000000, 0);
            add_unit("L", norm_conv, 1000, 0);
            add_unit("mL", norm_conv, 1000000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft3", norm_conv, 35.31467, 0);
            add_unit("in3", norm_conv, 61023.7, 0);
            add_unit("gal", norm_conv, 264.17, 0);
            add_unit("bbl", norm_conv, 6.2898106, 0);
            //
            //velocity
            TypeBeingAdded = "VELOCITY";
            // Velocity uses m/s as factor 1, so an internal 10 reads as 36 km/h, 600 m/min or
            // about 32.8084 ft/s.
            SetBeingAdded = "SIUnits";
            add_unit("m/s", norm_conv, 1, 0);
            add_unit("m/min", norm_conv, 60, 0);
            add_unit("m/h", norm_conv, 3600, 0);
            add_unit("km/h", norm_conv, 3.6, 0);
            add_unit("cm/s", norm_conv, 100, 0);
            add_unit("cm/min", norm_conv, 6000, 0);
            add_unit("cm/h", norm_conv, 360000, 0);
            add_unit("mm/s", norm_conv, 1000, 0);
            add_unit("mm/h", norm_conv, 3600000, 0);
            add_unit("mm/d", norm_conv, 86400000, 0);
            // The literal 2592000000 is larger than int.MaxValue, so C# types it as uint, and it
            // widens to double for the conv1 parameter. It is 30 times the mm/d factor: 86400000 ×
            // 30.
            add_unit("mm/30d", norm_conv, 2592000000 , 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft/s", norm_conv, 3.28084, 0);
            add_unit("MPH", norm_conv, 2.236936, 0);
            add_unit("mi/h", norm_conv, 2.236936292, 0);
            add_unit("ft/min", norm_conv, 196.85, 0);
            add_unit("ft/hr", norm_conv, 11811, 0);
            add_unit("in/s", norm_conv, 39.37038874, 0);
            add_unit("in/min", norm_conv, 2362.20491, 0);
            add_unit("in/h", norm_conv, 141733.1986, 0);
            add_unit("in/d", norm_conv, 3401591.945, 0);
            //
            //small velocity - mm/year/ in/year
            TypeBeingAdded = "SMALLVELOCITY";
            // mm/year has factor 1. The fractions are written with a double operand, as in 1 /
            // 365.0, because 1 / 365 in integer arithmetic would give 0 and turn every conversion
            // into a multiplication by zero.
            SetBeingAdded = "SIUnits";
            add_unit("mm/year", norm_conv, 1, 0);
            add_unit("mm/day", norm_conv, 1 / 365.0, 0);
            //
            SetBeingAdded = "FieldUnits";
            // 1 / 25.4 divides by a double literal, so under Norm_conv an internal 25.4 reads as 1
            // in/year. in/day divides further by 365.
            add_unit("in/year", norm_conv, 1 / 25.4, 0);
            add_unit("in/day", norm_conv, 1 / (25.4 * 365), 0);
            //
            //time
            TypeBeingAdded = "TIME";
            // seconds has factor 1, so internal time is in seconds; hours uses 1 / 3600.0 and
            // turns an internal 7200 into 2. months divides by 86400 × 365.2422 / 12 and years by
            // 86400 × 365, and every denominator keeps a double operand.
            SetBeingAdded = "SIUnits";
            add_unit("seconds", norm_conv, 1, 0);
            add_unit("minutes", norm_conv, 1 / 60.0, 0);
            add_unit("hours", norm_conv, 1 / 3600.0, 0);
            add_unit("days", norm_conv, 1 / 86400.0, 0);
            add_unit("weeks", norm_conv, 1 / (86400.0 * 7), 0);
            add_unit("months", norm_conv, 1 / (86400.0 * 365.2422 / 12), 0);
            add_unit("years", norm_conv, 1 / (86400.0 * 365), 0);
            //
            //fouling
            TypeBeingAdded = "FOULING";
            // C-m2/kW has factor 1 and C-m2/W uses 0.001. The hour-based forms come from dividing
            // by 3600: 1/3600 ≈ 0.000277778 for C-h-m2/kJ.
            SetBeingAdded = "SIUnits";
            add_unit("C-h-m2/J", norm_conv, 2.77778e-07, 0);
            add_unit("C-h-m2/kJ", norm_conv, 0.000277778, 0);
            add_unit("C-h-m2/kcal", norm_conv, 0.00116222, 0);
            add_unit("C-m2/W", norm_conv, 0.001, 0);
            add_unit("C-m2/kW", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("F-hr-ft2/Btu", norm_conv, 0.00567827, 0);
            add_unit("F-h-ft2/Btu", norm_conv, 0.00567827, 0);
            //
            //cake loading
            TypeBeingAdded = "CAKELOADING";
            // m/kg has factor 1, and m/g divides by 1000.
            SetBeingAdded = "SIUnits";
            add_unit("m/g", norm_conv, 0.001, 0);
            add_unit("m/kg", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft/lb", norm_conv, 1.48818, 0);
            //
            //permeability
            TypeBeingAdded = "PERMEABILITY";
            SetBeingAdded = "SIUnits";
            add_unit("m3/s2", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft3/s2", norm_conv, 35.31467, 0);
            //
            //mass
            TypeBeingAdded = "MASS";
            // Mass uses kg as factor 1. lb uses 2.2046, the same multiplier built into lbmole/hr
            // and lb/hr, so an internal 10 reads as 22.046 lb.
            SetBeingAdded = "SIUnits";
            add_unit("kg", norm_conv, 1, 0);
            add_unit("g", norm_conv, 1000, 0);
            add_unit("tonne", norm_conv, 0.001, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb", norm_conv, 2.2046, 0);
            add_unit("ton(long)", norm_conv, 0.000984206, 0);
            add_unit("tn(short)", norm_conv, 0.00110231, 0);
            add_unit("oz", norm_conv, 35.27, 0);
            //
            //mass velocity
            TypeBeingAdded = "MASSVEL";
            // kg/s-m2 has factor 1, and kg/h-m2 multiplies by 3600.
            SetBeingAdded = "SIUnits";
            add_unit("kg/s-m2", norm_conv, 1, 0);
            add_unit("kg/h-m2", norm_conv, 3600, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/s-ft2", norm_conv, 0.2048161, 0);
            add_unit("lb/hr-ft2", norm_conv, 737.3378, 0);
            //
            //rvs - reids vapor span
            TypeBeingAdded = "RVS";
            // The time unit is squared here, so kg/m-h2 is 3600 squared, 12960000, times kg/m-s2.
            SetBeingAdded = "SIUnits";
            add_unit("kg/m-s2", norm_conv, 1, 0);
            add_unit("kg/m-h2", norm_conv, 12960000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/ft-s2", norm_conv, 0.671969, 0);
            add_unit("lb/ft-hr2", norm_conv, 8708718, 0);
            add_unit("lb/in-s2", norm_conv, 0.055997, 0);
            //
            //area per volume
            TypeBeingAdded = "AREAPERVOLUME";
            SetBeingAdded = "SIUnits";
            add_unit("m2/m3", norm_conv, 1, 0);
            add_unit("cm2/cm3", norm_conv, 0.01, 0);
            add_unit("mm2/mm3", norm_conv, 0.001, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft2/ft3", norm_conv, 0.3048, 0);
            add_unit("in2/in3", norm_conv, 0.0254, 0);
            //
            //1/length
            TypeBeingAdded = "PERLENGTH";
            // Per-length units invert the length factors: 1/cm uses 0.01 where the LENGTH entry
            // for cm uses 100, and 1/km uses 1000.
            SetBeingAdded = "SIUnits";
            add_unit("1/m", norm_conv, 1, 0);
            add_unit("1/cm", norm_conv, 0.01, 0);
            add_unit("1/mm", norm_conv, 0.001, 0);
            add_unit("1/km", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/ft", norm_conv, 0.3048, 0);
            add_unit("1/in", norm_conv, 0.0254, 0);
            add_unit("1/yd", norm_conv, 0.9144, 0);
            add_unit("1/mi", norm_conv, 1609.3445, 0);
            //
            //F-factor
            TypeBeingAdded = "FFACTOR";
            SetBeingAdded = "SIUnits";
            add_unit("sqrt(kg-m3)/s", norm_conv, 1, 0);
            add_unit("sqrt(g-L)/min", norm_conv, 60000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("sqrt(lb-gal)/min", norm_conv, 1447.978, 0);
            add_unit("sqrt(lb-ft3)/h", norm_conv, 31764.88, 0);
            //
            //Sound Friction Factor
            TypeBeingAdded = "FS";
            SetBeingAdded = "SIUnits";
            add_unit("sqrt(Pa)", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft/(s/sqrt(lb/ft3))", norm_conv, 0.8197326, 0);
            //
            //1/area
            TypeBeingAdded = "PERAREA";
            SetBeingAdded = "SIUnits";
            add_unit("1/m2", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/ft2", norm_conv, 0.09290304, 0);
            //
            //mass/emissions
            TypeBeingAdded = "MASSEMISSIONS";
            // kg/kJ has factor 1, and the other energy bases scale by 1000 per step. An internal
            // 0.05 reads as 50000 kg/GJ or 50 kg/MJ, and tonne/GJ carries the same factor as
            // kg/MJ.
            SetBeingAdded = "SIUnits";
            add_unit("kg/kJ", norm_conv, 1, 0);
            add_unit("kg/GJ", norm_conv, 1e+06, 0);
            add_unit("kg/J", norm_conv, 1e-03, 0);
            add_unit("kg/MJ", norm_conv, 1e+03, 0);
            add_unit("tonne/GJ", norm_conv, 1000, 0);
            add_unit("kg/kcal", norm_conv, 4.183996, 0);
            add_unit("kg/MMkcal", norm_conv, 4.183996e+06, 0);
            add_unit("tonne/MMkcal", norm_conv, 4183.996, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/Btu", norm_conv, 2.325976, 0);
            add_unit("lb/MMBtu", norm_conv, 2325976, 0);
            add_unit("MMlb/MMBtu", norm_conv, 2.325976, 0);
            add_unit("ton(long)/MMBtu", norm_conv, 1038.392, 0);
            add_unit("tn(short)/MMBtu", norm_conv, 1162.999, 0);
            //
            //water content
            TypeBeingAdded = "WATERCONTENT";
            // mg/STD_m3 has factor 1. The gram forms divide by 1000 through 1/(1000.0) and
            // 1.054895869/(1000), which stay in double arithmetic, and the Nm3 forms carry the
            // extra 1.054895869 multiplier.
            SetBeingAdded = "SIUnits";
            add_unit("mg/Nm3", norm_conv, 1.054895869, 0);
            add_unit("mg/STD_m3", norm_conv, 1, 0);
            add_unit("g/STD_m3", norm_conv, 1/(1000.0), 0);
            add_unit("g/Nm3", norm_conv, 1.054895869/(1000), 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/MMSCF", norm_conv, 0.06231076, 0);
            add_unit("lb/SCF", norm_conv, 6.231076e-08, 0);
            add_unit("lb/MSCF", norm_conv, 6.231076e-05, 0);
            //
            //pressure/unit vertical pitch
            TypeBeingAdded = "PRESSPERLENGTH";
            // kPa/m has factor 1. kPa/km and Pa/m both multiply by 1000, and bar/m divides by 100.
            SetBeingAdded = "SIUnits";
            add_unit("kPa/m", norm_conv, 1, 0);
            add_unit("mmH2O/m", norm_conv, 101.9744, 0);
            add_unit("cmH2O/m", norm_conv, 10.19744, 0);
            add_unit("kPa/km", norm_conv, 1000, 0);
            add_unit("bar/m", norm_conv, 0.01, 0);
            add_unit("bar/km", norm_conv, 10, 0);
            add_unit("Pa/m", norm_conv, 1000, 0);
            add_unit("N/m2-m", norm_conv, 1000, 0);
            add_unit("atm/m", norm_conv, 0.009869233, 0);
            add_unit("at/m", norm_conv, 0.01019716, 0);
            add_unit("psi/ft", norm_conv, 0.04420749, 0);
            add_unit("mbar/m", norm_conv, 10, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("inH2O/ft", norm_conv, 1.22369336, 0);
            add_unit("psi/100_ft", norm_conv, 4.420749, 0);
            add_unit("lbf/ft2-ft", norm_conv, 6.36587906, 0);
            add_unit("torr/ft", norm_conv, 2.28618745, 0);
            add_unit("mmHg(0C)/ft", norm_conv, 2.28618745, 0);
            add_unit("inHg(32F)/ft", norm_conv, 0.09000738, 0);
            //
            //volumetric flow/unit vertical pitch
            TypeBeingAdded = "VFLOWPERLENGTH";
            SetBeingAdded = "SIUnits";
            add_unit("m3/h-m", norm_conv, 3600, 0);
            add_unit("m3/min-m", norm_conv, 60, 0);
            add_unit("m3/s-m", norm_conv, 1, 0);
            add_unit("L/h-m", norm_conv, 3.6e+06, 0);
            add_unit("L/min-m", norm_conv, 60000, 0);
            add_unit("L/s-m", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("USGPM/ft", norm_conv, 4831.170228, 0);
            add_unit("USGPH/ft", norm_conv, 289870.704, 0);
            add_unit("USGPM/in", norm_conv, 402.597519, 0);
            add_unit("ft3/hr-ft", norm_conv, 38750.076 , 0);
            add_unit("barrel/hr-ft", norm_conv, 6902.424, 0);
            //
            //volumetric flow/unit area
            TypeBeingAdded = "VFLOWPERAREA";
            SetBeingAdded = "SIUnits";
            add_unit("m3/h-m2", norm_conv, 3600, 0);
            add_unit("m3/min-m2", norm_conv, 60, 0);
            add_unit("m3/s-m2", norm_conv, 1, 0);
            add_unit("cm3/s-cm2", norm_conv, 100, 0);
            add_unit("L/h-m2", norm_conv, 3.6e+06, 0);
            add_unit("L/min-m2", norm_conv, 60000, 0);
            add_unit("L/s-m2", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("USGPM/ft2", norm_conv, 1472.5404, 0);
            add_unit("USGPM/in2", norm_conv, 10.22593312, 0);
            add_unit("USGPH/ft2", norm_conv, 88352.568, 0);
            add_unit("ft3/s-ft2", norm_conv, 3.280839895, 0);
            add_unit("ft3/min-ft2", norm_conv, 196.8503937, 0);
            add_unit("ft3/hr-ft2", norm_conv, 11811.024, 0);
            add_unit("bbl/hr-ft2", norm_conv, 2103.858, 0);
            //
            //moles
            TypeBeingAdded = "MOLES";
            // kgmole has factor 1 and gmole multiplies by 1000. The gas-volume names use fixed
            // multipliers, with SCF, MSCF and MMSCF stepping by 1000.
            SetBeingAdded = "SIUnits";
            add_unit("kgmole", norm_conv, 1, 0);
            add_unit("gmole", norm_conv, 1000, 0);
            add_unit("m3_(gas)", norm_conv, 2.3644436e+01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbmole", norm_conv, 2.2046, 0);
            add_unit("MMSCF", norm_conv, 8.36561e-04, 0);
            add_unit("MSCF", norm_conv, 8.36561e-01, 0);
            add_unit("SCF", norm_conv, 836.561, 0);
            //
            //reaction rate
            TypeBeingAdded = "RXNRATE";
            // kgmole/m3-s and gmole/L-s both have factor 1. The per-hour forms multiply by 3600,
            // and the per-cm3 and per-mL forms divide by 1000.
            SetBeingAdded = "SIUnits";
            add_unit("kgmole/m3-s", norm_conv, 1, 0);
            add_unit("kgmole/m3-h", norm_conv, 3600, 0);
            add_unit("gmole/L-s", norm_conv, 1, 0);
            add_unit("gmole/L-h", norm_conv, 3600, 0);
            add_unit("gmole/cm3-s", norm_conv, 1e-03, 0);
            add_unit("gmole/cm3-h", norm_conv, 3.6, 0);
            add_unit("gmole/mL-s", norm_conv, 1e-03, 0);
            add_unit("gmole/mL-h", norm_conv, 3.6, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbmole/ft3-hr", norm_conv, 224.738292, 0);
            add_unit("lbmole/ft3-h", norm_conv, 224.738292, 0);
            add_unit("lbmole/ft3-min", norm_conv, 3.74563821, 0);
            add_unit("lbmole/ft3-s", norm_conv, 0.0624273, 0);
            //
            //valve coefficient molar
            TypeBeingAdded = "VALVECVMOLE";
            // kgmole/s-kPa has factor 1. The hour and atm forms combine steps: kgmole/s-atm is
            // 101.325, and kgmole/h-atm is 364770 = 3600 × 101.325.
            SetBeingAdded = "SIUnits";
            add_unit("kgmole/h-kPa", norm_conv, 3600, 0);
            add_unit("kgmole/h-Pa", norm_conv, 3.6, 0);
            add_unit("kgmole/min-kPa", norm_conv, 60, 0);
            add_unit("kgmole/s-kPa", norm_conv, 1, 0);
            add_unit("kgmole/h-atm", norm_conv, 364770, 0);
            add_unit("kgmole/s-atm", norm_conv, 101.325, 0);
            add_unit("kgmole/h-bar", norm_conv, 3.6e+05, 0);
            add_unit("kgmole/s-bar", norm_conv, 100, 0);
            add_unit("kgmole/h-mmHg(OC)", norm_conv, 479.96064, 0);
            add_unit("kgmole/h-mmH2O", norm_conv, 35.302978, 0);
            add_unit("kgmole/h-cmH2O(4C)", norm_conv, 353.02978, 0);
            add_unit("gmole/h-kPa", norm_conv, 3600000, 0);
            add_unit("gmole/min-kPa", norm_conv, 60000, 0);
            add_unit("gmole/s-kPa", norm_conv, 1000, 0);
            // 364769.9878e+03 is exponent notation for 364769987.8, a thousand times the kg/h-atm
            // figure in VALVECVMASS.
            add_unit("gmole/h-atm", norm_conv, 364769.9878e+03, 0);
            add_unit("gmole/h-bar", norm_conv, 3.6e+08, 0);
            add_unit("gmole/h-mmHg(OC)", norm_conv, 479960.6432, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbmole/h-psia", norm_conv, 54722.6, 0);
            add_unit("lbmole/min-psia", norm_conv, 912.0194, 0);
            add_unit("lbmole/s-psia", norm_conv, 15.20032, 0);
            add_unit("lbmole/h-atm", norm_conv, 804179.2104, 0);
            add_unit("lbmole/h-inH2O(60F)", norm_conv, 1974.95127, 0);
            add_unit("lbmole/h-inHg(32F)", norm_conv, 26876.57806, 0);
            add_unit("lbmole/h-lbf/ft2", norm_conv, 380.0080726, 0);
            add_unit("lbmole/s-atm", norm_conv, 223.383114, 0);
            add_unit("MMSCF/h-psia", norm_conv, 20.76439, 0);
            add_unit("MMSCF/min-psia", norm_conv, 0.34607319, 0);
            add_unit("MMSCF/h-inH2O(60F)", norm_conv, 0.74941133, 0);
            add_unit("MMSCF/h-inHg(32F)", norm_conv, 10.19853626, 0);
            add_unit("MSCF/h-psia", norm_conv, 20764.3916e+000, 0);
            add_unit("SCF/h-psia", norm_conv, 20764391.6, 0);
            //
            //valve coefficient mass
            TypeBeingAdded = "VALVECVMASS";
            // Mass valve coefficients mirror the molar block, with kg in place of kgmole and the
            // same multipliers on the SI side.
            SetBeingAdded = "SIUnits";
            add_unit("kg/h-kPa", norm_conv, 3600, 0);
            add_unit("kg/h-Pa", norm_conv, 3.6, 0);
            add_unit("kg/min-kPa", norm_conv, 60, 0);
            add_unit("kg/s-kPa", norm_conv, 1, 0);
            add_unit("kg/h-atm", norm_conv, 364769.9878, 0);
            add_unit("kg/s-atm", norm_conv, 101.325, 0);
            add_unit("kg/h-bar", norm_conv, 360000, 0);
            add_unit("kg/s-bar", norm_conv, 100, 0);
            add_unit("kg/h-mmHg(OC)", norm_conv, 479.9606432, 0);
            add_unit("kg/h-mmH2O", norm_conv, 35.302978, 0);
            add_unit("kg/h-cmH2O(4C)", norm_conv, 353.02978, 0);
            add_unit("g/h-kPa", norm_conv, 3600000, 0);
            add_unit("g/min-kPa", norm_conv, 60000, 0);
            add_unit("g/s-kPa", norm_conv, 1000, 0);
            add_unit("g/h-atm", norm_conv, 364769.9878e+003, 0);
            add_unit("g/h-bar", norm_conv, 3.6e+008, 0);
            add_unit("g/h-mmHg(OC)", norm_conv, 479960.6432, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/h-psia", norm_conv, 54721.1656, 0);
            add_unit("lb/min-psia", norm_conv, 912.019427, 0);
            add_unit("lb/s-psia", norm_conv, 15.2003238, 0);
            add_unit("lb/h-atm", norm_conv, 804179.2104, 0);
            add_unit("lb/h-inH2O(60F)", norm_conv, 1974.95127, 0);
            add_unit("lb/h-inHg(32F)", norm_conv, 26876.57806, 0);
            add_unit("lb/h-lbf/ft2", norm_conv, 380.0080726, 0);
            add_unit("lb/s-atm", norm_conv, 223.383114, 0);
            //
            //valve coefficient volumetric
            TypeBeingAdded = "VALVECVVOL";
            // m3/s-kPa has factor 1. L/h-atm uses 3.6477e+08 and mL/h-atm uses 3.6477e+11, which
            // differ by a factor of 1000.
            SetBeingAdded = "SIUnits";
            add_unit("m3/h-kPa", norm_conv, 3600.0, 0);
            add_unit("m3/min-kPa", norm_conv, 60.0, 0);
            add_unit("m3/s-kPa", norm_conv, 1.0, 0);
            add_unit("cm3/h-kPa", norm_conv, 3.6e+09, 0);
            add_unit("L/h-kPa", norm_conv, 3600000.0, 0);
            add_unit("L/h-atm", norm_conv, 3.6477e+08, 0);
            add_unit("L/h-mmHg(OC)", norm_conv, 479960.6432, 0);
            add_unit("mL/h-kPa", norm_conv, 3.6e+09, 0);
            add_unit("mL/h-atm", norm_conv, 3.6477e+11, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft3/h-psia", norm_conv, 876550.1108, 0);
            add_unit("ft3/min-psia", norm_conv, 14609.16851, 0);
            add_unit("ft3/s-psia", norm_conv, 243.48614, 0);
            add_unit("in3/h-psia", norm_conv, 1.514677356e+09, 0);
            add_unit("barrel/h-psia", norm_conv, 156119.9605, 0);
            add_unit("USGPM/psia", norm_conv, 109283.9724, 0);
            add_unit("USGPH/psia", norm_conv, 6557048.271e+000, 0);
            //
            //frequency
            TypeBeingAdded = "FREQUENCY";
            // Hz and per sec have factor 1. rpm, 1/min and per min multiply by 60 and per hr by
            // 3600, so an internal 50 reads as 3000 rpm.
            SetBeingAdded = "SIUnits";
            add_unit("Hz", norm_conv, 1, 0);
            add_unit("kHz", norm_conv, 1e-03, 0);
            add_unit("MHz", norm_conv, 1e-06, 0);
            add_unit("per sec", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("rpm", norm_conv, 60, 0);
            add_unit("1/min", norm_conv, 60, 0);
            add_unit("per min", norm_conv, 60, 0);
            add_unit("per hr", norm_conv, 3600, 0);
            //
            //percent
            TypeBeingAdded = "PERCENT";
            // % has factor 1: fract. turns an internal 50 into 0.5, and ppm turns an internal 1
            // into 10000. The same names are added to both systems, and Units keeps the SI
            // instances.
            SetBeingAdded = "SIUnits";
            add_unit("%", norm_conv, 1, 0);
            add_unit("fract.", norm_conv, 1e-2, 0);
            add_unit("ppm", norm_conv, 10000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("%", norm_conv, 1, 0);
            add_unit("fract.", norm_conv, 1e-2, 0);
            add_unit("ppm", norm_conv, 10000, 0);
            //
            //enthalpy per length
            TypeBeingAdded = "ENTHALPYPERLENGTH";
            // kJ/s-m and kW/m have factor 1. kcal/h-m uses 860.4216, and cal/h-m multiplies that
            // by 1000.
            SetBeingAdded = "SIUnits";
            add_unit("kJ/h-m", norm_conv, 3600, 0);
            add_unit("kJ/s-m", norm_conv, 1, 0);
            add_unit("kW/m", norm_conv, 1, 0);
            add_unit("kcal/h-m", norm_conv, 860.4216, 0);
            add_unit("cal/h-m", norm_conv, 860421.6, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Btu/hr-ft", norm_conv, 1040.0205, 0);
            add_unit("Btu/h-ft", norm_conv, 1040.0205, 0);
            add_unit("Btu(tc)/hr-ft", norm_conv, 1040.717, 0);
            add_unit("MMBtu/hr-ft", norm_conv, 0.00104002053, 0);
            add_unit("MMBtu(tc)/hr-ft", norm_conv, 0.00104071653, 0);
            add_unit("hp-ft", norm_conv, 0.4087434, 0);
            //
            //BWR coefficient A
            TypeBeingAdded = "BWR_A";
            // In each BWR block the SI side has a factor-1 kPa or m form, with Pa at 1000 and bar
            // at 0.01 where they are present. Each field form has a space spelling and a hyphen
            // spelling that share one factor.
            SetBeingAdded = "SIUnits";
            add_unit("kPa m9/mol3", norm_conv, 1, 0);
            add_unit("Pa m9/mol3", norm_conv, 1000, 0);
            add_unit("bar m9/mol3", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("psi ft9/lbmol3", norm_conv, 0.596133564352, 0);
            add_unit("psi-ft9/lbmole3", norm_conv, 0.596133564352, 0);
            //
            //BWR coefficient A0
            TypeBeingAdded = "BWR_A0";
            SetBeingAdded = "SIUnits";
            add_unit("kPa m6/mol2", norm_conv, 1, 0);
            add_unit("Pa m6/mol2", norm_conv, 1000, 0);
            add_unit("bar m6/mol2", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("psi ft6/lbmol2", norm_conv, 0.0372154026535, 0);
            add_unit("psi-ft6/lbmole2", norm_conv, 0.0372154026535, 0);
            //
            //BWR coefficient B
            TypeBeingAdded = "BWR_B";
            SetBeingAdded = "SIUnits";
            add_unit("m6/mol2", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft6/lbmol2", norm_conv, 256.591168863, 0);
            add_unit("ft6/lbmole2", norm_conv, 256.591168863, 0);
            //
            //BWR coefficient B0
            TypeBeingAdded = "BWR_B0";
            SetBeingAdded = "SIUnits";
            add_unit("m3/mol", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft3/lbmol", norm_conv, 16.018463374, 0);
            //
            //BWR coefficient C
            TypeBeingAdded = "BWR_C";
            SetBeingAdded = "SIUnits";
            add_unit("kPa m9 K2/mol3", norm_conv, 1, 0);
            add_unit("bar m9 K2/mol3", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("psi ft9 F2/lbmol3", norm_conv, 1.9314727485, 0);
            add_unit("psi-ft9-F2/lbmole3", norm_conv, 1.9314727485, 0);

            //
            //BWR coefficient C0
            TypeBeingAdded = "BWR_C0";
            SetBeingAdded = "SIUnits";
            add_unit("kPa m6 K2/mol2", norm_conv, 1, 0);
            add_unit("bar m6 K2/mol2", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("psi ft6 F2/lbmol2", norm_conv, 0.120577904597, 0);
            add_unit("psi-ft6-F2/lbmole2", norm_conv, 0.120577904597, 0);

            //
            //BWR coefficient alpha
            TypeBeingAdded = "BWR_ALPHA";
            SetBeingAdded = "SIUnits";
            add_unit("m9/mol3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft9/lbmol3", norm_conv, 4110.1962405, 0);

            //
            //power per flow
            TypeBeingAdded = "POWERPERFLOW";
            // kW/kgmole/s and kJ/kgmole both have factor 1. kJ/kgmole and Btu/lbmole were
            // registered under MOLEENTH with the same factors, so Units already holds those
            // instances.
            SetBeingAdded = "SIUnits";
            add_unit("kW/kgmole/s", norm_conv, 1, 0);
            add_unit("kJ/kgmole", norm_conv, 1, 0);
            add_unit("kW/kgmole/h", norm_conv, 2.7780000e-04, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("hp/lbmole/s", norm_conv, 6.0827000e-01, 0);
            add_unit("hp-s/lbmole", norm_conv, 6.0827000e-01, 0);
            add_unit("hp/lbmole/h", norm_conv, 1.6896000e-04, 0);
            add_unit("hp/MMSCFH", norm_conv, 4.4528000e-01, 0);
            add_unit("hp/MMSCFD", norm_conv, 0.0185530, 0);
            add_unit("Btu/lbmole", norm_conv, 0.4299226, 0);
            //
            //moles per mass
            TypeBeingAdded = "MOLESPERMASS";
            SetBeingAdded = "SIUnits";
            // kgmol/kg and gmol/g have factor 1. gmol/kg multiplies by 1000, and STD_m3/kg uses
            // the same 2.3644436e+01 as m3_(gas) in MOLES.
            add_unit("kgmol/kg", norm_conv, 1, 0);
            add_unit("gmol/g", norm_conv, 1, 0);
            add_unit("gmol/kg", norm_conv, 1000, 0);
            add_unit("STD_m3/kg", norm_conv, 2.3644436e+01, 0);
            add_unit("kgmol/kg", norm_conv, 1, 0);
            add_unit("STD_m3/kg", norm_conv, 2.3644436e+01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbmol/lb", norm_conv, 1, 0);
            add_unit("lbmole/lb", norm_conv, 1, 0);
            add_unit("SCF/lb", norm_conv, 379.460, 0);
            //
            //per volume
            //
            TypeBeingAdded = "PERVOLUME";
            // per m3 has factor 1. per L and per mL divide by 1000 and 1e6, the inverse of the
            // VOLUME factors for L and mL.
            SetBeingAdded = "SIUnits";
            add_unit("per m3", norm_conv, 1, 0);
            add_unit("per L", norm_conv, 0.001, 0);
            add_unit("per mL", norm_conv, 1e-06, 0);
            add_unit("per cm3", norm_conv, 1e-06, 0);
            add_unit("per m3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/bbl", norm_conv, 0.158987299, 0);
            // per ft3 and 1/ft3 share 0.028317, which times the VOLUME factor for ft3, 35.31467,
            // comes to about 1.
            add_unit("per ft3", norm_conv, 0.028317, 0);
            add_unit("1/ft3", norm_conv, 0.028317, 0);
            add_unit("1/gal", norm_conv, 0.003785411784, 0);
            //
            //per mass/volume
            //
            TypeBeingAdded = "PERMASSVOL";
            SetBeingAdded = "SIUnits";
            add_unit("per kg-m3", norm_conv, 1, 0);
            add_unit("per kg-m3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("per lb-ft3", norm_conv, 0.012844, 0);
            add_unit("1/lb-ft3", norm_conv, 0.012844, 0);
            //
            //Gas-Oil Ratio
            //
            TypeBeingAdded = "GASOILRATIO";
            // STD_m3/m3 has factor 1 and SCF/bbl uses 5.614583. VOLRATIO later registers SCF/bbl
            // with another factor, but GASOILRATIO comes first, so Units keeps this one.
            SetBeingAdded = "SIUnits";
            add_unit("STD_m3/m3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("SCF/bbl", norm_conv, 5.614583, 0);
            //
            //Oil Vol
            TypeBeingAdded = "OILVOLUME";
            // OILVOLUME reuses the VOLUME names m3, cm3, L and ft3, so Units keeps the VOLUME
            // instances and these exist only in the OILVOLUME lists.
            SetBeingAdded = "SIUnits";
            add_unit("m3", norm_conv, 1, 0);
            add_unit("cm3", norm_conv, 1000000, 0);
            add_unit("L", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("bbl", norm_conv, 6.289811, 0);
            add_unit("ft3", norm_conv, 35.314670, 0);
            //
            //Specific Volume
            TypeBeingAdded = "SPECIFICVOL";
            // m3/kg and L/g share factor 1, and cm3/g and mL/g multiply by 1000.
            SetBeingAdded = "SIUnits";
            add_unit("m3/kg", norm_conv, 1, 0);
            add_unit("L/g", norm_conv, 1, 0);
            add_unit("cm3/g", norm_conv, 1000, 0);
            add_unit("mL/g", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft3/lb", norm_conv, 16.018453, 0);
            add_unit("bbl/lb", norm_conv, 2.85301017421182, 0);
            //
            //Compressibility
            TypeBeingAdded = "COMPRESSIB";
            // 1/kPa has factor 1. The per-pressure units invert the PRESS pattern, so 1/MPa
            // multiplies by 1000 where MPa divides.
            SetBeingAdded = "SIUnits";
            add_unit("1/kPa", norm_conv, 1, 0);
            add_unit("1/MPa", norm_conv, 1000, 0);
            add_unit("1/bar", norm_conv, 100, 0);
            add_unit("m2/N", norm_conv, 0.001, 0);
            add_unit("1/atm", norm_conv, 101.325, 0);
            add_unit("cm2/kg", norm_conv, 98.06652, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/psia", norm_conv, 6.894759, 0);
            add_unit("ft2/lbf", norm_conv, 0.04788027, 0);
            add_unit("1/torr", norm_conv, 0.1333224, 0);
            //
            //energy per volume and flow
            //
            TypeBeingAdded = "VOLENTHFLOW";
            SetBeingAdded = "SIUnits";
            add_unit("kJ/m3-s", norm_conv, 1, 0);
            add_unit("cal/cm3-s", norm_conv, 0.0002390057, 0);
            add_unit("cal/L-s", norm_conv, 0.2390057, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("BTU/ft3-h", norm_conv, 96.6211, 0);
            //
            //energy per mass flow
            TypeBeingAdded = "MASSENTHFLOW";
            SetBeingAdded = "SIUnits";
            add_unit("kJ/kg-s", norm_conv, 1, 0);
            add_unit("kW/kg", norm_conv, 1, 0);
            add_unit("cal/g-s", norm_conv, 0.2390057, 0);
            // 0.2390057*1000 is a constant double expression that gives 239.0057 for cal/kg-s.
            add_unit("cal/kg-s", norm_conv, 0.2390057*1000, 0);
            add_unit("kcal/kg-s", norm_conv, 0.2390057, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("BTU/lb-h", norm_conv, 1547.819, 0);
            //
            //molar transfer coefficient
            TypeBeingAdded = "MTCOEFF";
            SetBeingAdded = "SIUnits";
            add_unit("kgmol/m2-s-Pa", norm_conv, 1, 0);
            add_unit("kgmol-s/kg-m", norm_conv, 1, 0);
            add_unit("kgmol/m2-s-kPa", norm_conv, 1000, 0);
            add_unit("gmol/m2-s-torr", norm_conv, 133322, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbmol/ft2-s-psi", norm_conv, 1412.193, 0);
            add_unit("lbmol/ft2-s-atm", norm_conv, 20752.78, 0);
            //
            //diffusivity
            //
            TypeBeingAdded = "DIFFUSIVITY";
            // m2/s is the only SI entry. cm2/s and mm2/s go into the FieldUnits list with 10000
            // and 1000000.
            SetBeingAdded = "SIUnits";
            add_unit("m2/s", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("cm2/s", norm_conv, 10000, 0);
            add_unit("mm2/s", norm_conv, 1000000, 0);
            //
            //mass reaction rate
            TypeBeingAdded = "MASSRXNRATE";
            SetBeingAdded = "SIUnits";
            add_unit("kgmol/kg-s", norm_conv, 1, 0);
            add_unit("gmol/g-s", norm_conv, 1, 0);
            add_unit("gmol/kg-s", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbmol/lb-s", norm_conv, 1, 0);
            //
            //mole yield
            TypeBeingAdded = "MOLEYIELD";
            SetBeingAdded = "SIUnits";
            add_unit("kgmol/kg", norm_conv, 1, 0);
            add_unit("gmol/g", norm_conv, 1, 0);
            add_unit("gmol/kg", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbmol/lb", norm_conv, 1, 0);
            //
            //mass yield
            TypeBeingAdded = "MASSYIELD";
            SetBeingAdded = "SIUnits";
            add_unit("kg/kg", norm_conv, 1, 0);
            add_unit("g/kg", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/lb", norm_conv, 1, 0);
            //
            //HCost Cost
            TypeBeingAdded = "HCOST";
            // Cost has factor 1 in both systems, and $ matches it. Every other currency is a fixed
            // multiplier stored in this table, and nothing here updates them. Each MM entry is its
            // currency multiplier times 1e-6: 0.53457 × 1e-6 = 5.3457e-07.
            SetBeingAdded = "SIUnits";
            add_unit("Cost", norm_conv, 1, 0);
            add_unit("UK£", norm_conv, 0.53457, 0);
            add_unit("$", norm_conv, 1, 0);
            add_unit("€", norm_conv, 0.79599, 0);
            add_unit("Jap¥", norm_conv, 118.662, 0);
            add_unit("A$", norm_conv, 1.32233, 0);
            add_unit("Bt", norm_conv, 69.793, 0);
            add_unit("Can$", norm_conv, 1.13516, 0);
            add_unit("Cr", norm_conv, 4308, 0);
            add_unit("DKr", norm_conv, 5.92801, 0);
            add_unit("FI", norm_conv, 0.5341, 0);
            add_unit("HK$", norm_conv, 7.78735, 0);
            add_unit("NewPeso", norm_conv, 10.84064, 0);
            add_unit("NKr", norm_conv, 6.74972, 0);
            add_unit("NZ$", norm_conv, 1.505, 0);
            add_unit("Peso(Argentina)", norm_conv, 3.0933, 0);
            add_unit("Peso(Phillipines)", norm_conv, 50.10506, 0);
            add_unit("R", norm_conv, 26.90299, 0);
            add_unit("S$", norm_conv, 1.57485, 0);
            add_unit("SFr", norm_conv, 1.26609, 0);
            add_unit("SKr", norm_conv, 7.3547, 0);
            add_unit("SR", norm_conv, 3.7506, 0);
            add_unit("T$", norm_conv, 33.21597, 0);
            add_unit("Won", norm_conv, 966.464, 0);
            add_unit("MMUK£", norm_conv, 5.3457e-07, 0);
            add_unit("MM$", norm_conv, 1e-06, 0);
            add_unit("MM€", norm_conv, 7.959899999999999e-07, 0);
            add_unit("MMJap¥", norm_conv, 0.000118662, 0);
            add_unit("MMA$", norm_conv, 1.32233e-06, 0);
            add_unit("MMBt", norm_conv, 6.9793e-05, 0);
            add_unit("MMCan$", norm_conv, 1.13516e-06, 0);
            add_unit("MMCr", norm_conv, 0.004308, 0);
            add_unit("MMDKr", norm_conv, 5.92801e-06, 0);
            add_unit("MMFI", norm_conv, 5.341e-07, 0);
            add_unit("MMHK$", norm_conv, 7.78735e-06, 0);
            add_unit("MMNewPeso", norm_conv, 1.084064e-05, 0);
            add_unit("MMNKr", norm_conv, 6.74972e-06, 0);
            add_unit("MMNZ$", norm_conv, 1.5049999999999998e-06, 0);
            add_unit("MMPeso(Argentina)", norm_conv, 3.0933e-06, 0);
            add_unit("MMPeso(Phillipines)", norm_conv, 5.010506e-05, 0);
            add_unit("MMR", norm_conv, 2.690299e-05, 0);
            add_unit("MMS$", norm_conv, 1.57485e-06, 0);
            add_unit("MMSFr", norm_conv, 1.26609e-06, 0);
            add_unit("MMSKr", norm_conv, 7.3547e-06, 0);
            add_unit("MMSR", norm_conv, 3.7505999999999997e-06, 0);
            add_unit("MMT$", norm_conv, 3.3215970e-05, 0);
            add_unit("MMWon", norm_conv, 0.000966464, 0);
            //
            //
            SetBeingAdded = "FieldUnits";
            // The FieldUnits list repeats the SI currency entries with identical factors. Units
            // already holds every one of these names from the SI block.
            add_unit("Cost", norm_conv, 1, 0);
            add_unit("UK£", norm_conv, 0.53457, 0);
            add_unit("$", norm_conv, 1, 0);
            add_unit("€", norm_conv, 0.79599, 0);
            add_unit("Jap¥", norm_conv, 118.662, 0);
            add_unit("A$", norm_conv, 1.32233, 0);
            add_unit("Bt", norm_conv, 69.793, 0);
            add_unit("Can$", norm_conv, 1.13516, 0);
            add_unit("Cr", norm_conv, 4308, 0);
            add_unit("DKr", norm_conv, 5.92801, 0);
            add_unit("FI", norm_conv, 0.5341, 0);
            add_unit("HK$", norm_conv, 7.78735, 0);
            add_unit("NewPeso", norm_conv, 10.84064, 0);
            add_unit("NKr", norm_conv, 6.74972, 0);
            add_unit("NZ$", norm_conv, 1.505, 0);
            add_unit("Peso(Argentina)", norm_conv, 3.0933, 0);
            add_unit("Peso(Phillipines)", norm_conv, 50.10506, 0);
            add_unit("R", norm_conv, 26.90299, 0);
            add_unit("S$", norm_conv, 1.57485, 0);
            add_unit("SFr", norm_conv, 1.26609, 0);
            add_unit("SKr", norm_conv, 7.3547, 0);
            add_unit("SR", norm_conv, 3.7506, 0);
            add_unit("T$", norm_conv, 33.21597, 0);
            add_unit("Won", norm_conv, 966.464, 0);
            add_unit("MMUK£", norm_conv, 5.3457e-07, 0);
            add_unit("MM$", norm_conv, 1e-06, 0);
            add_unit("MM€", norm_conv, 7.959899999999999e-07, 0);
            add_unit("MMJap¥", norm_conv, 0.000118662, 0);
            add_unit("MMA$", norm_conv, 1.32233e-06, 0);
            add_unit("MMBt", norm_conv, 6.9793e-05, 0);
            add_unit("MMCan$", norm_conv, 1.13516e-06, 0);
            add_unit("MMCr", norm_conv, 0.004308, 0);
            add_unit("MMDKr", norm_conv, 5.92801e-06, 0);
            add_unit("MMFI", norm_conv, 5.341e-07, 0);
            add_unit("MMHK$", norm_conv, 7.78735e-06, 0);
            add_unit("MMNewPeso", norm_conv, 1.084064e-05, 0);
            add_unit("MMNKr", norm_conv, 6.74972e-06, 0);
            add_unit("MMNZ$", norm_conv, 1.5049999999999998e-06, 0);
            add_unit("MMPeso(Argentina)", norm_conv, 3.0933e-06, 0);
            add_unit("MMPeso(Phillipines)", norm_conv, 5.010506e-05, 0);
            add_unit("MMR", norm_conv, 2.690299e-05, 0);
            add_unit("MMS$", norm_conv, 1.57485e-06, 0);
            add_unit("MMSFr", norm_conv, 1.26609e-06, 0);
            add_unit("MMSKr", norm_conv, 7.3547e-06, 0);
            add_unit("MMSR", norm_conv, 3.7505999999999997e-06, 0);
            add_unit("MMT$", norm_conv, 3.3215970e-05, 0);
            add_unit("MMWon", norm_conv, 0.000966464, 0);
            //

            //Cost per time
            TypeBeingAdded = "HCOSTPERTIME";
            // Cost/s has factor 1 in both systems. Cost/year uses 3.15576e+07, which is 365.25 ×
            // 86400.
            SetBeingAdded = "SIUnits";
            add_unit("Cost/s", norm_conv, 1, 0);
            add_unit("Cost/min", norm_conv, 60, 0);
            add_unit("Cost/hr", norm_conv, 3600, 0);
            add_unit("Cost/day", norm_conv, 86400, 0);
            add_unit("Cost/year", norm_conv, 3.1557600e+07, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Cost/s", norm_conv, 1, 0);
            add_unit("Cost/min", norm_conv, 60, 0);
            add_unit("Cost/hr", norm_conv, 3600, 0);
            add_unit("Cost/day", norm_conv, 86400, 0);
            add_unit("Cost/year", norm_conv, 3.1557600e+07, 0);
            //
            //Cost per energy
            TypeBeingAdded = "HCOSTPERENERGY";
            // Cost/kJ has factor 1, and Cost/kW-h is 3600 times it: an internal 0.01 per kJ reads
            // as 36 per kW-h. Cost/J divides by 1000.
            SetBeingAdded = "SIUnits";
            add_unit("Cost/kJ", norm_conv, 1, 0);
            add_unit("Cost/J", norm_conv, 0.001, 0);
            add_unit("Cost/MJ", norm_conv, 1000, 0);
            add_unit("Cost/kW-h", norm_conv, 3600, 0);
            add_unit("Cost/kcal", norm_conv, 4.183996, 0);
            add_unit("Cost/cal", norm_conv, 0.004183996, 0);

            //
            SetBeingAdded = "FieldUnits";
            add_unit("Cost/Btu", norm_conv, 1.0541851, 0);
            add_unit("Cost/Btu(tc)", norm_conv, 1.0534945, 0);
            add_unit("Cost/MMBtu", norm_conv, 1.0541851e06, 0);
            add_unit("Cost/MMBtu(tc)", norm_conv, 1.0534945e06, 0);
            //
            //Cv Dynamics
            TypeBeingAdded = "CVDYN";
            SetBeingAdded = "SIUnits";
            add_unit("USGPM(60F,1psi)", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("USGPM(60F,1psi)", norm_conv, 1, 0);
            //
            //Kturb Dynamics
            TypeBeingAdded = "KTURBDYN";
            // The bar forms are written as 3600 * 10 and 1 * 10, integer products that become
            // 36000 and 10 before reaching the double parameter.
            SetBeingAdded = "SIUnits";
            add_unit("kg/hr/sqrt(kPa-kg/m3)", norm_conv, 3600, 0);
            add_unit("kg/s/sqrt(kPa-kg/m3)", norm_conv, 1, 0);
            add_unit("kg/hr/sqrt(bar-kg/m3)", norm_conv, 3600 * 10, 0);
            add_unit("kg/s/sqrt(bar-kg/m3)", norm_conv, 1 * 10, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/hr/sqrt(psia-lb/ft3)", norm_conv, 83407.76640000001, 0);
            add_unit("lb/s/sqrt(psia-lb/ft3)", norm_conv, 23.168824, 0);
            //
            //Kla Dynamics
            TypeBeingAdded = "KLAMDYN";
            SetBeingAdded = "SIUnits";
            add_unit("sqrt(kg/s/(kPa-kg/m3))", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("sqrt(lb/s/(psia-lb/ft3))", norm_conv, 15.603957, 0);
            //
            //Surge Dynamics
            //
            TypeBeingAdded = "SURGEADYN";
            // SURGEADYN uses the LENGTH factor for m and the ft factor rounded to six significant
            // figures.
            SetBeingAdded = "SIUnits";
            add_unit("m", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft", norm_conv, 3.28084, 0);
            //
            TypeBeingAdded = "SURGEBDYN";
            SetBeingAdded = "SIUnits";
            add_unit("m/(m6/s2)", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft/(ft6/s2)", norm_conv, 0.00263072, 0);
            add_unit("ft-s2/ft6", norm_conv, 0.00263072, 0);

            TypeBeingAdded = "SURGECDYN";
            SetBeingAdded = "SIUnits";
            add_unit("m/(m3/s)", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft/(ft3/s)", norm_conv, 0.092903034, 0);
            add_unit("ft-s/ft3", norm_conv, 0.092903034, 0);

            TypeBeingAdded = "SURGEDDYN";
            SetBeingAdded = "SIUnits";
            add_unit("m/(m9/s3)", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ft/(ft9/s3)", norm_conv, 7.449370764e-05, 0);
            add_unit("ft-s3/ft9", norm_conv, 7.449370764e-05, 0);

            //
            //Operatore Rate convert
            TypeBeingAdded = "QOPENRATE";
            SetBeingAdded = "SIUnits";
            add_unit("%/s", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("%/s", norm_conv, 1, 0);
            //Angular Rota Inertan
            TypeBeingAdded = "ROTATINERTIA";
            SetBeingAdded = "SIUnits";
            add_unit("kg-m2", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb-ft2", norm_conv, 23.73033, 0);
            //Floss Factor
            TypeBeingAdded = "FLOSSFACTOR";
            SetBeingAdded = "SIUnits";
            add_unit("kg-m2/s", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb-ft2/s", norm_conv, 23.73033, 0);
            //
            //Force
            TypeBeingAdded = "FORCE";
            // newton and kg-m/s2 have factor 1. kN divides by 1000, and dyn multiplies by almost
            // exactly 100000.
            SetBeingAdded = "SIUnits";
            add_unit("newton", norm_conv, 1, 0);
            add_unit("kg-m/s2", norm_conv, 1, 0);
            add_unit("kN", norm_conv, 0.001, 0);
            add_unit("dyn", norm_conv, 99999.99999999999, 0);
            add_unit("kgf", norm_conv, 0.10197110138986612, 0);
            add_unit("tonf", norm_conv, 0.00010036130068245685, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbf", norm_conv, 0.22481003551998563, 0);
            add_unit("pdl", norm_conv, 7.232749891508752, 0);
            //
            //Torque
            TypeBeingAdded = "TORQUE";
            // N-m and kg-m2/s2 have factor 1. lbf-in is about 12 times lbf-ft: 0.737562 × 12 =
            // 8.850744 ≈ 8.85075.
            SetBeingAdded = "SIUnits";
            add_unit("N-m", norm_conv, 1, 0);
            add_unit("kg-m2/s2", norm_conv, 1, 0);
            add_unit("kgf-m", norm_conv, 0.101972, 0);
            add_unit("tonf-ft", norm_conv, 0.000329269, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbf-ft", norm_conv, 0.737562, 0);
            add_unit("lbf-in", norm_conv, 8.85075, 0);
            //
            //Actual Liquid Density
            TypeBeingAdded = "ACTLIQDENSITY";
            SetBeingAdded = "SIUnits";
            add_unit("kg/m3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lb/ft3", norm_conv, 0.0624279605761446, 0);
            //Electric flow
             TypeBeingAdded = "ELECFLOW";
            SetBeingAdded = "SIUnits";
            //
            SetBeingAdded = "FieldUnits";
            add_unit("kW-h/h", norm_conv, 1, 0);
            add_unit("kW-h/d", norm_conv, 24, 0);
            //emissions - mgpm
            TypeBeingAdded = "EMISSIONS";
            // mg/mile is the factor-1 unit in both systems. The mg/km literal has more digits than
            // a double holds, so it is rounded to the nearest double, and an internal 100 reads as
            // about 62.137 mg/km.
            SetBeingAdded = "SIUnits";
            add_unit("mg/mile", norm_conv, 1, 0);
            add_unit("mg/km", norm_conv, 0.6213711922373339696174683228452, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("mg/mile", norm_conv, 1, 0);
            add_unit("mg/km", norm_conv, 0.6213711922373339696174683228452, 0);
            //
            //energy
            TypeBeingAdded = "ENERGY";
            // kJ has factor 1, so an internal 1000 reads as 1 MJ or 1000000 J. Gcal and MMkcal
            // share one factor.
            SetBeingAdded = "SIUnits";
            add_unit("kJ", norm_conv, 1, 0);
            add_unit("MJ", norm_conv, 0.001, 0);
            add_unit("GJ", norm_conv, 0.000001, 0);
            add_unit("kW-hr", norm_conv, 0.00027777778, 0); // 1/3600
            add_unit("MW-hr", norm_conv, 2.7777778e-07, 0); // 1/3600000
            add_unit("J", norm_conv, 1000, 0);
            add_unit("kW-yr", norm_conv, 3.1709792e-08, 0); // 1/(3600*24*365)
            add_unit("cal", norm_conv, 239.00574, 0);
            add_unit("kcal", norm_conv, 0.23900574, 0);
            add_unit("Mcal", norm_conv, 0.00023900574, 0);
            add_unit("Gcal", norm_conv, 2.3900574e-07, 0);
            add_unit("MMkcal", norm_conv, 2.3900574e-07, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("lbf-ft", norm_conv, 737.5621, 0);
            add_unit("Btu", norm_conv, 0.947817, 0);
            add_unit("MMBtu", norm_conv, 0.0000009478172, 0);
            add_unit("Btu(tc)", norm_conv, 0.94922185, 0);
            add_unit("MMBtu(tc)", norm_conv, 9.4922185e-07, 0);

            //electric foe
            TypeBeingAdded = "ELECTRICFOE";
            SetBeingAdded = "SIUnits";
            add_unit("teFOE/kW-h", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("bblFOE/kW-h", norm_conv, 6.29603061908069, 0);

            //foe factor
            TypeBeingAdded = "FOEFACTOR";
            SetBeingAdded = "SIUnits";
            add_unit("teFOE/te", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("bblFOE/lb", norm_conv, 0.00285583145010138, 0);
            add_unit("teFOE/lb", norm_conv, 0.00045359237, 0);
            add_unit("bblFOE/te", norm_conv, 6.29603061908069, 0);
            //foe flow
            TypeBeingAdded = "FOEFLOW";
            // teFOE/h has factor 1, and each per-day entry is 24 times its per-hour partner:
            // 6.29603061908069 × 24 = 151.104734857937 for bblFOE.
            SetBeingAdded = "SIUnits";
            add_unit("teFOE/h", norm_conv, 1, 0);
            add_unit("teFOE/d", norm_conv, 24, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("bblFOE/h", norm_conv, 6.29603061908069, 0);
            add_unit("bblFOE/d", norm_conv, 151.104734857937, 0);
            add_unit("lbFOE/h", norm_conv, 2204.62262184878, 0);
            add_unit("lbFOE/d", norm_conv, 52910.9429243706, 0);
            //lead level
            TypeBeingAdded = "LEADLEVEL";
            SetBeingAdded = "SIUnits";
            add_unit("kgPb/m3", norm_conv, 1, 0);
            add_unit("gPb/l", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ccTEL/gal", norm_conv, 3.57484882270565, 0);
            add_unit("lTEL/m3", norm_conv, 13.5322748594885, 0);
            add_unit("ccTEL/Impgal", norm_conv, 4.29321442731946, 0);
            add_unit("ccTEL/l", norm_conv, 13.5322748594885, 0);
            //perfoe
            TypeBeingAdded = "PERFOE";
            SetBeingAdded = "SIUnits";
            add_unit("1/teFOE", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/bblFOE", norm_conv, 0.158830231379341, 0);
            add_unit("1/lbFOE", norm_conv, 0.00045359237, 0);
            //permass
            TypeBeingAdded = "PERMASS";
            // 1/kg has factor 1. 1/g and 1/tonne invert the MASS steps, so an internal 5 reads as
            // 0.005 per g and 5000 per tonne.
            SetBeingAdded = "SIUnits";
            add_unit("1/kg", norm_conv, 1, 0);
            add_unit("1/g", norm_conv, 0.001, 0);
            add_unit("1/tonne", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/lb", norm_conv, 0.45359237, 0);
            add_unit("1/ton", norm_conv, 1016.0469088, 0);
            add_unit("1/tn", norm_conv, 907.18474, 0);
            add_unit("1/oz", norm_conv, 0.0283495231250, 0);
            //permole
            TypeBeingAdded = "PERMOLE";
            SetBeingAdded = "SIUnits";
            add_unit("1/kgmole", norm_conv, 1, 0);
            add_unit("1/gmole", norm_conv, 0.001, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/lbmole", norm_conv, 0.45359237, 0);
            //pertime
            TypeBeingAdded = "PERTIME";
            SetBeingAdded = "SIUnits";

            //
            SetBeingAdded = "FieldUnits";
            add_unit("1/seconds", norm_conv, 1, 0);
            add_unit("1/minutes", norm_conv, 60, 0);
            add_unit("1/hours", norm_conv, 3600, 0);
            add_unit("1/days", norm_conv, 86400, 0);
            add_unit("1/years", norm_conv, 31536000, 0);

            //pervapvol
            TypeBeingAdded = "PERVAPVOL";
            SetBeingAdded = "SIUnits";
            add_unit("1/nm3", norm_conv, 1, 0);
            add_unit("1/knm3", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            // 28.316846592 / 1000 is a double division that gives 0.028316846592 for 1/nft3, a
            // thousandth of the 1/knft3 factor.
            add_unit("1/nft3", norm_conv, 28.316846592 / 1000, 0);
            add_unit("1/knft3", norm_conv, 28.316846592, 0);

            //steamratio
            TypeBeingAdded = "STEAMRATIO";
            SetBeingAdded = "SIUnits";
            add_unit("kgsteam/m3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            // 1 / 119.826420468183 divides an int by a double literal, so the result stays in
            // floating point.
            add_unit("lbsteam/gal", norm_conv, 1 / 119.826420468183, 0);
            add_unit("gsteam/l", norm_conv, 1, 0);
            add_unit("lbsteam/impgal", norm_conv, 0.0100224128549605, 0);

            //vapor volume
            TypeBeingAdded = "VAPVOL";
            SetBeingAdded = "SIUnits";
            add_unit("nm3", norm_conv, 1, 0);
            add_unit("knm3", norm_conv, 0.001, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("nft3", norm_conv, 35.3146667214886, 0);
            add_unit("knft3", norm_conv, 0.0353146667214886, 0);

            //volumetric ratio
            TypeBeingAdded = "VOLRATIO";
            SetBeingAdded = "SIUnits";
            add_unit("nm3/m3", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("nft3/bbl", norm_conv, 5.61458333333333, 0);
            add_unit("SCF/bbl", norm_conv, 5.934406574901153, 0);

            //volspecener
            TypeBeingAdded = "VOLSPECENER";
            SetBeingAdded = "SIUnits";
            add_unit("MJ/m3", norm_conv, 1, 0);
            add_unit("Mkcal/m3", norm_conv, 0.000238845896627496, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("MMBtu/gal", norm_conv, 3.58787809631098e-06, 0);
            add_unit("MMBtu/Impgal", norm_conv, 0.00000430886193248517, 0);
            add_unit("MMBtu/bbl", norm_conv, 0.000150690880045061, 0);

            //volconc
            TypeBeingAdded = "VOLCONC";
            SetBeingAdded = "SIUnits";
            // Each concentration block alternates SetBeingAdded between the two systems while
            // TypeBeingAdded stays the same, so vol %, ppmvol and vol/vol each land in both lists,
            // in that order. The factors 1, 10000 and 0.01 match those of PERCENT.
            add_unit("vol %", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("vol %", norm_conv, 1, 0);
            //
            SetBeingAdded = "SIUnits";
            add_unit("ppmvol", norm_conv, 10000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ppmvol", norm_conv, 10000, 0);
            //
            SetBeingAdded = "SIUnits";
            add_unit("vol/vol", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("vol/vol", norm_conv, 0.01, 0);

            //masscomc
            TypeBeingAdded = "MASSCONC";
            // MASSCONC and MOLCONC follow the VOLCONC pattern with wt and mol names.
            SetBeingAdded = "SIUnits";
            add_unit("wt %", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("wt %", norm_conv, 1, 0);
            //
            SetBeingAdded = "SIUnits";
            add_unit("ppmwt", norm_conv, 10000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ppmwt", norm_conv, 10000, 0);
            //
            SetBeingAdded = "SIUnits";
            add_unit("wt/wt", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("wt/wt", norm_conv, 0.01, 0);

            //molconc
            TypeBeingAdded = "MOLCONC";
            SetBeingAdded = "SIUnits";
            add_unit("mol %", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("mol %", norm_conv, 1, 0);
            //
            SetBeingAdded = "SIUnits";
            add_unit("ppmmol", norm_conv, 10000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("ppmmol", norm_conv, 10000, 0);
            //
            SetBeingAdded = "SIUnits";
            add_unit("mol/mol", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("mol/mol", norm_conv, 0.01, 0);
            //concentration

            TypeBeingAdded = "CONCENTRATION";
            add_unit("%", norm_conv, 1, 0);
            add_unit("ppm", norm_conv, 10000, 0);
            add_unit("%/%", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "SIUnits";
            //
            SetBeingAdded = "FieldUnits";
            add_unit("%", norm_conv, 1, 0);
            add_unit("ppm", norm_conv, 10000, 0);
            add_unit("%/%", norm_conv, 0.01, 0);

            //deactrate
            TypeBeingAdded = "DEACTRATE";
            // C/(bbl/lb) and F/(bbl/lb) use norm_conv with no offset, so only the 1.8 degree scale
            // applies.
            SetBeingAdded = "SIUnits";
            add_unit("C/(bbl/lb)", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("F/(bbl/lb)", norm_conv, 1.8, 0);
            //acidity
            TypeBeingAdded = "ACIDITY";
            SetBeingAdded = "SIUnits";
            add_unit("mg KOH/g", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("mg KOH/g", norm_conv, 1, 0);
            //ELECPOTENTIAL
            TypeBeingAdded = "ELECPOTENTIAL";
            SetBeingAdded = "SIUnits";
            add_unit("V", norm_conv, 1, 0);
            add_unit("mV", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("V", norm_conv, 1, 0);
            add_unit("mV", norm_conv, 1000, 0);


            //ELECCOND
            TypeBeingAdded = "ELECCOND";
            // S/m and 1/ohm-m have factor 1, and S/cm and 1/ohm-cm share 0.01.
            SetBeingAdded = "SIUnits";
            add_unit("S/m", norm_conv, 1, 0);
            add_unit("S/cm", norm_conv, 0.01, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("S/ft", norm_conv, 0.3048, 0);
            add_unit("S/in", norm_conv, 0.0254, 0);
            add_unit("1/ohm-m", norm_conv, 1, 0);
            add_unit("1/ohm-cm", norm_conv, 0.01, 0);

            //MOLARELECCOND
            TypeBeingAdded = "MOLARELECCOND";
            // S-m2/kgmole has factor 1. The cm2 forms multiply by 10000 and the gmole forms divide
            // by 1000, which gives 10 for S-cm2/gmole.
            SetBeingAdded = "SIUnits";
            add_unit("S-m2/kgmole", norm_conv, 1, 0);
            add_unit("S-cm2/kgmole", norm_conv, 10000, 0);
            add_unit("S-m2/gmole", norm_conv, 0.001, 0);
            add_unit("S-cm2/gmole", norm_conv, 10, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("S-ft2/lbmole", norm_conv, 4.882477736, 0);
            add_unit("S-in2/lbmole", norm_conv, 703.076794, 0);
            add_unit("cm2/ohm-kgmole", norm_conv, 10000, 0);
            add_unit("cm2/ohm-gmole", norm_conv, 10, 0);



            //costperfoe
            TypeBeingAdded = "COSTPERFOE";
            SetBeingAdded = "SIUnits";
            add_unit("Cost/teFOE", norm_conv, 1, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Cost/bblFOE", norm_conv, 0.158830231379341, 0);
            add_unit("Cost/lbFOE", norm_conv, 0.00045359237, 0);



            //costpermass
            TypeBeingAdded = "COSTPERMASS";
            // Cost/kg has factor 1, and the per-mass cost factors equal the PERMASS factors, so an
            // internal 2 per kg reads as about 0.90718 per lb.
            SetBeingAdded = "SIUnits";
            add_unit("Cost/kg", norm_conv, 1, 0);
            add_unit("Cost/g", norm_conv, 0.001, 0);
            add_unit("Cost/tonne", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Cost/lb", norm_conv, 0.45359237, 0);
            add_unit("Cost/ton", norm_conv, 1016.0469088, 0);
            add_unit("Cost/tn", norm_conv, 907.18474, 0);
            add_unit("Cost/oz", norm_conv, 0.0283495231250, 0);



            //costpermole
            TypeBeingAdded = "COSTPERMOLE";
            SetBeingAdded = "SIUnits";
            add_unit("Cost/kgmole", norm_conv, 1, 0);
            add_unit("Cost/gmole", norm_conv, 0.001, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Cost/lbmole", norm_conv, 0.45359237, 0);

            //costpervolume
            TypeBeingAdded = "COSTPERVOLUME";
            // Cost per volume reuses the PERVOLUME multipliers.
            SetBeingAdded = "SIUnits";
            add_unit("Cost/m3", norm_conv, 1, 0);
            add_unit("Cost/L", norm_conv, 0.001, 0);
            add_unit("Cost/mL", norm_conv, 1e-06, 0);
            add_unit("Cost/cm3", norm_conv, 1e-06, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Cost/bbl", norm_conv, 0.158987299, 0);
            add_unit("Cost/ft3", norm_conv, 0.028317, 0);
            add_unit("Cost/gal", norm_conv, 0.003785411784, 0);

            //apifireeqncorr
            TypeBeingAdded = "APIFIREEQNCORR";
            // These factors follow the HEATFLUX pattern, with kJ/s-m1.64 as the factor-1 unit.
            SetBeingAdded = "SIUnits";
            add_unit("kJ/h-m1.64", norm_conv, 3600.0, 0);
            add_unit("kJ/s-m1.64", norm_conv, 1.0, 0);
            add_unit("W/m1.64", norm_conv, 1e3, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("Btu/hr-ft1.64", norm_conv, 486.196231812, 0);
            add_unit("Btu/h-ft1.64", norm_conv, 486.196231812, 0);
            //

            //distgaspi
            TypeBeingAdded = "DISTGASPI";
            SetBeingAdded = "SIUnits";
            add_unit("sm3/s-Pa2-m", norm_conv, 1, 0);
            SetBeingAdded = "FieldUnits";
            add_unit("sm3/s-Pa2-m", norm_conv, 1, 0);

            //distliqpi
            TypeBeingAdded = "DISTLIQPI";
            SetBeingAdded = "SIUnits";
            add_unit("sm3/s-Pa-m", norm_conv, 1, 0);
            SetBeingAdded = "FieldUnits";
            add_unit("sm3/s-Pa-m", norm_conv, 1, 0);

            //gaspi
            TypeBeingAdded = "GASPI";
            SetBeingAdded = "SIUnits";
            add_unit("sm3/s-Pa2", norm_conv, 1, 0);
            SetBeingAdded = "FieldUnits";
            add_unit("sm3/s-Pa2", norm_conv, 1, 0);


            //gasraterecip
            TypeBeingAdded = "GASRATERECIP";
            SetBeingAdded = "SIUnits";
            add_unit("s/sm3", norm_conv, 1, 0);
            SetBeingAdded = "FieldUnits";
            add_unit("s/sm3", norm_conv, 1, 0);


            //jonesgasa
            TypeBeingAdded = "JONESGASA";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("Pa2/sm6-s2", norm_conv, 1, 0);
            //jonesgasb
            TypeBeingAdded = "JONESGASB";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("Pa2/sm3-s", norm_conv, 1, 0);
            //jonesliqa
            TypeBeingAdded = "JONESLIQA";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("Pa-s2/sm6", norm_conv, 1, 0);
            //jonesliqb
            TypeBeingAdded = "JONESLIQB";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("Pa/sm3-s", norm_conv, 1, 0);
            //liqpi
            TypeBeingAdded = "LIQPI";
            SetBeingAdded = "SIUnits";
            add_unit("sm3/s/Pa", norm_conv, 1, 0);
            add_unit("sm3/s/Pa", norm_conv, 1, 0);
            SetBeingAdded = "FieldUnits";
            add_unit("stb/d/psi", norm_conv, 3.746891766e9, 0);
            //liqraterecip
            TypeBeingAdded = "LIQRATERECIP";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("s/sm3", norm_conv, 1, 0);
            //permeabilityres
            TypeBeingAdded = "PERMEABILITYRES";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("m2", norm_conv, 1, 0);
            //shots
            TypeBeingAdded = "SHOTS";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("Shots/m2", norm_conv, 1, 0);
            //angle
            TypeBeingAdded = "ANGLE";
            SetBeingAdded = "SIUnits";
            SetBeingAdded = "FieldUnits";
            add_unit("deg", norm_conv, 1, 0);
            // With factor 0.017453292, an internal 180 deg reads as about 3.14159 rad under
            // Norm_conv.
            add_unit("rad", norm_conv, 0.017453292, 0);
            //fluid potential
            TypeBeingAdded = "FLUIDPOTENTIAL";
            // kJ/kg has factor 1 and m2/s2 multiplies by 1000. Both names already sit in Units,
            // from MASSENTH and HEAD, so GetUnit returns those earlier factors, and these apply
            // only through the FLUIDPOTENTIAL lists.
            SetBeingAdded = "SIUnits";
            add_unit("kJ/kg", norm_conv, 1, 0);
            add_unit("m2/s2", norm_conv, 1000, 0);
            SetBeingAdded = "FieldUnits";
            add_unit("lbf-ft/lbm", norm_conv, 334.5550213191, 0);

            //flowtotemplink
            TypeBeingAdded = "FLOWTOTEMPLINK";
            // The C forms scale only, through norm_conv. Each factor is the reciprocal of the
            // matching TEMPTOFLOWLINK factor, for instance 1.0 / 3600 here against 3600 for
            // (Kg/h)/C.
            SetBeingAdded = "SIUnits";
            add_unit("C/(Kg/h)", norm_conv, 1.0 / 3600, 0);
            add_unit("C/(Kg/min)", norm_conv, 1.0 / 60, 0);
            add_unit("C/(Kg/s)", norm_conv, 1, 0);
            add_unit("C/(Kg/d)", norm_conv, 1.0 / (24 * 3600), 0);
            // After the integer product, 1.0 / (24 * 3600) * 1000 evaluates left to right: 1.0 /
            // 86400, about 1.1574e-05, then times 1000, about 0.011574.
            add_unit("C/(tonne/d)", norm_conv, 1.0 / (24 * 3600) * 1000, 0);
            add_unit("C/(tonne/h)", norm_conv, 1.0 / 3600 * 1000, 0);
            add_unit("C/(g/h)", norm_conv, 1.0 / 3600 / 1000, 0);
            add_unit("C/(g/min)", norm_conv, 1.0 / 60 / 1000, 0);
            add_unit("C/(g/s)", norm_conv, 1.0 / 1000, 0);

            add_unit("K/(Kg/h)", temp_conv, 1.0 / 3600, 273.15);
            add_unit("K/(Kg/min)", temp_conv, 1.0 / 60, 273.15);
            add_unit("K/(Kg/s)", temp_conv, 1, 273.15);
            add_unit("K/(Kg/d)", temp_conv, 1.0 / (24 * 3600), 273.15);
            add_unit("K/(tonne/d)", temp_conv, 1.0 / (24 * 3600) * 1000, 273.15);
            add_unit("K/(tonne/h)", temp_conv, 1.0 / 3600 * 1000, 273.15);
            add_unit("K/(g/h)", temp_conv, 1.0 / 3600 / 1000, 273.15);
            add_unit("K/(g/min)", temp_conv, 1.0 / 60 / 1000, 273.15);
            add_unit("K/(g/s)", temp_conv, 1.0 / 1000, 273.15);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("F/(lb/hr)", temp_conv, 0.00022679851220175996, 32);
            add_unit("F/(Mlb/hr)", temp_conv, 0.22679851220175995, 32);
            add_unit("F/(lb/day)", temp_conv, 9.449843349946788e-06, 32);
            add_unit("F/(klb/day)", temp_conv, 0.009449843349946788, 32);
            add_unit("F/(tn(short)/h)", temp_conv, 0.4535970244035199, 32);
            add_unit("F/(tn(short)/d)", temp_conv, 0.018899686699893576, 32);
            add_unit("R/(lb/hr)", temp_conv, 0.00022679851220175996, 491.67);
            add_unit("R/(Mlb/hr)", temp_conv, 0.22679851220175995, 491.67);
            add_unit("R/(lb/day)", temp_conv, 9.449843349946788e-06, 491.67);
            add_unit("R/(klb/day)", temp_conv, 0.009449843349946788, 491.67);
            add_unit("R/(tn(short)/h)", temp_conv, 0.4535970244035199, 491.67);
            add_unit("R/(tn(short)/d)", temp_conv, 0.018899686699893576, 491.67);
            TypeBeingAdded = "TEMPTOFLOWLINK";
            // (Kg/s)/C has factor 1, and the C and K variants carry equal factors. 24 * 3600 and
            // 3600 * 1000 are integer products, 86400 and 3600000, widened to double.
            SetBeingAdded = "SIUnits";
            add_unit("(Kg/h)/C", norm_conv, 3600, 0);
            add_unit("(Kg/min)/C", norm_conv, 60, 0);
            add_unit("(Kg/s)/C", norm_conv, 1, 0);
            add_unit("(Kg/d)/C", norm_conv, 24 * 3600, 0);
            add_unit("(tonne/d)/C", norm_conv, 86.4, 0);
            add_unit("(tonne/h)/C", norm_conv, 3.6, 0);
            add_unit("(g/h)/C", norm_conv, 3600 * 1000, 0);
            add_unit("(g/min)/C", norm_conv, 60 * 1000, 0);
            add_unit("(g/s)/C", norm_conv, 1000, 0);
            add_unit("(Kg/h)/K", norm_conv, 3600, 0);
            add_unit("(Kg/min)/K", norm_conv, 60, 0);
            add_unit("(Kg/s)/K", norm_conv, 1, 0);
            add_unit("(Kg/d)/K", norm_conv, 24 * 3600, 0);
            add_unit("(tonne/d)/K", norm_conv, 86.4, 0);
            add_unit("(tonne/h)/K", norm_conv, 3.6, 0);
            add_unit("(g/h)/K", norm_conv, 3600 * 1000, 0);

            add_unit("(g/min)/K", norm_conv, 60 * 1000, 0);
            add_unit("(g/s)/K", norm_conv, 1000, 0);
            //
            SetBeingAdded = "FieldUnits";
            // Each factor is the matching MASSFLOW field factor divided by 1.8: 7936.56 / 1.8 =
            // 4409.2 for (lb/hr)/F. The F and R variants share values.
            add_unit("(lb/hr)/F", norm_conv, 4409.2, 0);
            add_unit("(Mlb/hr)/F", norm_conv, 4.4092, 0);
            add_unit("(lb/day)/F", norm_conv, 105821.86, 0);
            add_unit("(klb/day)/F", norm_conv, 105.82185999999999, 0);
            add_unit("(tn(short)/h)/F", norm_conv, 2.2046, 0);
            add_unit("(tn(short)/d)/F", norm_conv, 52.91092999999999, 0);
            add_unit("(lb/hr)/R", norm_conv, 4409.2, 0);
            add_unit("(Mlb/hr)/R", norm_conv, 4.4092, 0);
            add_unit("(lb/day)/R", norm_conv, 105821.86, 0);
            add_unit("(klb/day)/R", norm_conv, 105.82185999999999, 0);
            add_unit("(tn(short)/h)/R", norm_conv, 2.2046, 0);
            add_unit("(tn(short)/d)/R", norm_conv, 52.91092999999999, 0);
            //designpress
            TypeBeingAdded = "DESIGNPRESSURE";
            // DESIGNPRESSURE registers gauge names with norm_conv and no offset. kPag, MPag and
            // the others were registered first under PRESS with gpress_conv, so Units and GetUnit
            // keep the offset versions, and these scale-only factors apply only through the
            // DESIGNPRESSURE lists.
            SetBeingAdded = "SIUnits";
            add_unit("kPag", norm_conv, 1, 0);
            add_unit("MPag", norm_conv, 0.001, 0);
            add_unit("bar_g", norm_conv, 1e-2, 0);
            add_unit("mbar_g", norm_conv, 10, 0);
            add_unit("N/m2_g", norm_conv, 1e3, 0);
            add_unit("atm_g", norm_conv, 0.009869233, 0);
            add_unit("ate", norm_conv, 0.01019716, 0);
            add_unit("kg/cm2_g", norm_conv, 0.01019716, 0);
            //
            SetBeingAdded = "FieldUnits";
            add_unit("psig", norm_conv, 0.1450377, 0);
            add_unit("lbf/ft2_g", norm_conv, 20.88543, 0);
            add_unit("torr_g", norm_conv, 7.500615, 0);
            add_unit("mmHg(0C)_g", norm_conv, 7.500615, 0);
            add_unit("inHg(32F)_g", norm_conv, 0.2952992, 0);
            add_unit("inHg(60F)_g", norm_conv, 0.296134, 0);
            add_unit("cmH2O(4C)_g", norm_conv, 1.019744E+01, 0);
            add_unit("inH2O(60F)_g", norm_conv, 4.018647, 0);
            //AD
            add_unit("ADFieldUnits", "PRESS", "bar", gpress_conv, 1e-2, 0);
            // These two calls name the ADFieldUnits system directly and leave TypeBeingAdded and
            // SetBeingAdded unchanged. bar uses gpress_conv with offset 0, so Gpress_conv skips
            // the snap and an internal 100 reads as 1. kg/hr carries the kg/h factor 3600 under a
            // name not yet in Units.
            add_unit("ADFieldUnits", "MASSFLOW", "kg/hr", norm_conv, 3600.0, 0);
        }
    }
}
