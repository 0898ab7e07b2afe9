using System;
using System.Globalization;
using IS.Helper;

namespace Example
{
    /// <summary>
    /// Converts a value between two units of the catalogue: Example.exe 212 F K
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Example.exe <value> <from unit> <to unit>");
                return 1;
            }
            double value = double.Parse(args[0], CultureInfo.InvariantCulture);
            Console.WriteLine(AOTUnits.ConvertValue(value, args[1], args[2]).ToString(CultureInfo.InvariantCulture));
            return 0;
        }
    }
}
