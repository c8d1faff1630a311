/*
 * Turns an object's public properties into a URL query string, in two styles. One fills an
 * encoding query collection and joins collection values with commas under one key; the other
 * builds the text by hand and repeats the key once per element. Both skip null properties and
 * follow reflection property order.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;

namespace CyviTec.Helper
{
    public static class ApiQueryParameterHelper
    {
        /// <summary>
        /// Example: Ids = [1, 2], Active = true, Name = "" gives Ids=1%2c2&amp;Active=true. The
        /// comma is URL-encoded, bools are lower-cased and empty strings are dropped.
        /// </summary>
        public static string ConvertToApiQueryParameters2(object obj)
        {
            var collection = System.Web.HttpUtility.ParseQueryString(string.Empty);

            foreach (var prop in obj.GetType().GetProperties())
            {
                var value = prop.GetValue(obj);
                if (value != null)
                {
                    // Strings are IEnumerable of char, so they are excluded here. An empty
                    // collection adds no key at all.
                    if (value is System.Collections.IEnumerable && !(value is string))
                    {
                        var e = ((IEnumerable)value).Cast<object>();
                        if (e.Any())
                        {
                            collection[prop.Name] = string.Join(",", e);
                        }
                    }
                    else if (value is bool)
                    {
                        var v = (bool)value;
                        collection[prop.Name] = v.ToString().ToLower();
                    }
                    else if (value != null && value.ToString().Length > 0)
                    {
                        collection[prop.Name] = value.ToString();
                    }
                }
            }
            return collection.ToString();
        }
        /// <summary>
        /// Unlike the method above, empty strings stay as Name=, bools come out as True or False
        /// and property names are not encoded. Ids = [1, 2] gives Ids=1&amp;Ids=2.
        /// </summary>
        public static string ConvertToApiQueryParameters(object obj)
        {

            var sb = new StringBuilder();

            foreach (var prop in obj.GetType().GetProperties())
            {
                var value = prop.GetValue(obj);
                if (value != null)
                {
                    var propName = prop.Name;
                    var propValue = value.ToString();
                    if (value is System.Collections.IEnumerable && !(value is string))
                    {
                        foreach (var val in (IEnumerable)value)
                        {
                            sb.Append(string.Format("{0}={1}&", propName, HttpUtility.UrlEncode(System.Convert.ToString(val))));
                        }
                    }
                    else
                    {
                        sb.Append(propName + "=" + HttpUtility.UrlEncode(propValue) + "&");
                    }
                }
            }
            // Drops the trailing & left by the last pair. An object with no non-null properties
            // yields an empty string.
            if (sb.Length > 0)
                sb.Length--;
            return sb.ToString();
        }


    }
}
