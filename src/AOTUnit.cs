/*
 * Holds one unit's conversion setup and converts values between that unit and an internal form.
 * toInternal and fromInternal choose a routine from AOTUnits by comparing ConvType with four
 * AOTUnits constants. They pass the same Conv_fact array and differ only in the direction flag,
 * CONVIN or CONVOUT. A ConvType matching none of the four, including null, is handled by
 * User_conv.
 */
namespace IS.Helper
{
    public class AOTUnit
    {

        /// <summary>
        /// Two-element factor array handed unchanged to whichever AOTUnits routine ConvType
        /// selects; nothing in this class reads, resizes or validates it.
        /// </summary>
        public double[] Conv_fact = new double[2];

        public string UnitSiteName { get; set; }
        public string UnitName { get; set; }
        public string Category { get; set; }

        /// <summary>
        /// Decides the routine in both directions; any value other than the four checked constants
        /// falls through to User_conv.
        /// </summary>
        public string ConvType { get; set; }

        #region Methods
        /// <summary>
        /// Every branch overwrites result, so the returned value always comes from one AOTUnits
        /// routine called with CONVIN, never the untouched input.
        /// </summary>
        public double toInternal(double Value)
        {
            double result = Value;

            if (this.ConvType  == AOTUnits.norm_conv)
            {
                result = AOTUnits.Norm_conv(AOTUnits.CONVIN, Value, this.Conv_fact);
            }
            else if (ConvType  == AOTUnits.gpress_conv)
            {
                result = AOTUnits.Gpress_conv(AOTUnits.CONVIN, Value, this.Conv_fact);
            }

            else if (ConvType  == AOTUnits.temp_conv)
            {
                result = AOTUnits.Temp_conv(AOTUnits.CONVIN, Value, this.Conv_fact);
            }
            else if (ConvType  == AOTUnits.api_conv)
            {
                result = AOTUnits.API_conv(AOTUnits.CONVIN, Value, this.Conv_fact);
            }
            else
            {
                result = AOTUnits.User_conv(AOTUnits.CONVIN, Value, this.Conv_fact);
            }

            return result;
        }

        /// <summary>
        /// The branch order matches toInternal, so a given ConvType reaches the same routine in
        /// both directions, here with CONVOUT.
        /// </summary>
        public double fromInternal(double Value)
        {
            double result = Value;

            if (ConvType  == AOTUnits.norm_conv)
            {
                result = AOTUnits.Norm_conv(AOTUnits.CONVOUT, Value, this.Conv_fact);
            }
            else if (ConvType  == AOTUnits.gpress_conv)
            {
                result = AOTUnits.Gpress_conv(AOTUnits.CONVOUT, Value, this.Conv_fact);
            }
            else if (ConvType  == AOTUnits.temp_conv)
            {
                result = AOTUnits.Temp_conv(AOTUnits.CONVOUT, Value, this.Conv_fact);
            }
            else if (ConvType  == AOTUnits.api_conv)
            {
                result = AOTUnits.API_conv(AOTUnits.CONVOUT, Value, this.Conv_fact);
            }
            else
            {
                result = AOTUnits.User_conv(AOTUnits.CONVOUT, Value, this.Conv_fact);
            }

            return result;
        }
        #endregion
    }
}
