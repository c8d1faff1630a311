/*
 * Pairs a string key with one of three value slots, string, int or short, whose property names the
 * Title constants repeat. The static helpers turn each value of an enum into a KeyValue keyed by
 * its EnumHelper description.
 */
using System;
using System.Collections.Generic;
using CyviTec.Helper;

namespace CyviTec.Model
{
    public class KeyValue
    {
        public const string IntValueTitle = "IntValue";
        public const string ShortValueTitle = "ShortValue";
        public const string ValueTitle = "Value";
        public string Key { get; set; }
        public int IntValue { get; set; }
        public short ShortValue { get; set; }
        public string Value { get; set; }

        public KeyValue()
        {

        }
        /// <summary>
        /// The overload chosen decides which slot is filled: new KeyValue("k", 5) fills IntValue, a
        /// short argument fills ShortValue, and the other slots keep their defaults.
        /// </summary>
        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }
        public KeyValue(string key, int value)
        {
            Key = key;
            IntValue = value;
        }
        public KeyValue(string key, short value)
        {
            Key = key;
            ShortValue = value;
        }
        /// <summary>
        /// Example: a member A = 1 with Description "Active" becomes Key "Active" with ShortValue
        /// 1. Convert.ToInt16 throws OverflowException for enum values outside the short range.
        /// </summary>
        public static List<KeyValue> GetEnumKeyValue<T>()
        {
            List<KeyValue> ret = new List<KeyValue>();
            foreach (object val in Enum.GetValues(typeof(T)))
            {
                KeyValue item = new KeyValue(EnumHelper.GetEnumDescription((Enum)val), Convert.ToInt16(val));
                ret.Add(item);
            }
            return ret;

        }
        /// <summary>
        /// Uses the same walk as GetEnumKeyValue, but the values go to IntValue through
        /// Convert.ToInt32.
        /// </summary>
        public static List<KeyValue> GetEnumIntKeyValue<T>()
        {
            List<KeyValue> ret = new List<KeyValue>();
            foreach (object val in Enum.GetValues(typeof(T)))
            {
                KeyValue item = new KeyValue(EnumHelper.GetEnumDescription((Enum)val), Convert.ToInt32(val));
                ret.Add(item);
            }
            return ret;

        }
        /// <summary>
        /// Produces the same list as GetEnumKeyValue.
        /// </summary>
        public static List<KeyValue> GetEnumShortKeyValue<T>()
        {
            List<KeyValue> ret = new List<KeyValue>();
            foreach (object val in Enum.GetValues(typeof(T)))
            {
                KeyValue item = new KeyValue(EnumHelper.GetEnumDescription((Enum)val), Convert.ToInt16(val));
                ret.Add(item);
            }
            return ret;

        }
    }
}
