/*
 * Looks a key up as a static string property of the resource class named in Translate, by
 * reflection. A key with no such property, including null, is caught and yields an empty string; a
 * non-string property yields null.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace IS.Helper.Localisation
{
    public static class LanguageDictionary
    {
        private static Dictionary<string, Dictionary<string, string>> _dictionaries = new Dictionary<string, Dictionary<string, string>>();

        public static string Translate(string key)
        {
            Type resourceType = typeof(AspenTech.AspenOperatorTraining.Localization.AOTResource);
            string translation = string.Empty;
            try
            {
                translation = resourceType.GetProperty(key).GetValue(null, null) as string;
            }
            catch (Exception)
            {

            }
            return  translation;
        }
    }
}
