/*
 * Bundles how one OBIS code is presented: a width, a function returning its localized caption, a
 * function turning a raw value into text, and a horizontal alignment that defaults to Far. The
 * AddRange extension copies key-value pairs into a dictionary of these objects one by one.
 */
using DevExpress.Utils;
using ConfigQuantum.Enums;
using System;
using System.Collections.Generic;
namespace ConfigQuantum.Models
{
    public class AccessoryObject
    {
        public string Obis { get; }
        public int Width { get; }
        public Func<string> LocalizationFunc { get; }
        public Func<object, string> GetValueFunc { get; }
        public HorzAlignment HorzAlignment { get; }
        public AccessoryObject(string obis, int width, Func<string> localizationFunc, Func<object, string> getValueFunc, HorzAlignment horzAlignment = HorzAlignment.Far)
        {
            Obis = obis;
            Width = width;
            LocalizationFunc = localizationFunc;
            GetValueFunc = getValueFunc;
            HorzAlignment = horzAlignment;
        }
    }
    public static class AccessoryObjectHelper
    {
        public static void AddRange(this Dictionary<string, AccessoryObject> dict, List<KeyValuePair<string, AccessoryObject>> listValues)
        {
            foreach (var item in listValues)
            {
                // Dictionary.Add throws on a key already present, and the pairs added before it
                // stay in the dictionary.
                dict.Add(item.Key, item.Value);
            }
        }
    }
}
