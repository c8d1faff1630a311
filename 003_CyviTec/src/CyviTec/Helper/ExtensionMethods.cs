/*
 * Gathers general extension helpers: JSON and reflection object copying, PATCH requests on
 * HttpClient, an array membership test, day-boundary rounding of a DateTime and reading a
 * StringLength limit. The helpers share no state and can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace CyviTec.Helper
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Round-trips through JSON text, so only members Json.NET serializes are copied, and the
        /// result shares no references with the source.
        /// </summary>
        public static T DeepCopy<T>(this T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }
        public static Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri, HttpContent content)
        {
            var request = new HttpRequestMessage(new HttpMethod("PATCH"), requestUri)
            {
                Content = content
            };

            return client.SendAsync(request);
        }

        public static Task<HttpResponseMessage> PatchAsync(this HttpClient client, Uri requestUri, HttpContent content)
        {
            var request = new HttpRequestMessage(new HttpMethod("PATCH"), requestUri)
            {
                Content = content
            };

            return client.SendAsync(request);
        }
        /// <summary>
        /// Makes a shallow copy: each readable and writable public instance property of the static
        /// type T is set on destination. Reference-type values therefore end up shared by both
        /// objects.
        /// </summary>
        public static void LightCopy<T>(this T source, T destination)
        {
            if (source == null || destination == null)
            {
                throw new ArgumentNullException("Source or/and Destination object is null");
            }
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo prop in properties)
            {
                if (prop.CanRead && prop.CanWrite)
                {
                    var value = prop.GetValue(source, null);
                    prop.SetValue(destination, value, null);
                }
            }
        }
        public static bool find<T>(this T[] array, T target)
        {
            return array.Contains(target);
        }
        /// <summary>
        /// A metrric of 0 gives 00:00:00 of the same day, and any other value gives 23:59:59 with
        /// zero milliseconds. For example, 14:30:15 becomes 23:59:59 for 1. The result's Kind is
        /// Unspecified.
        /// </summary>
        public static DateTime StartEndOfDate(this DateTime array, short metrric)//0=start else=end
        {
            if (metrric == 0)
                return new DateTime(array.Year, array.Month, array.Day, 0, 0, 0);

            return new DateTime(array.Year, array.Month, array.Day, 23, 59, 59);
        }
        /// <summary>
        /// propertyName must name a public instance property of obj's runtime type. The result is
        /// its StringLength maximum, or -1 when obj is null or has no such attribute; PushSession's
        /// PushToken1 gives 512.
        /// </summary>
        public static int GetMaxLength<T>(this T obj, string propertyName) where T : class
        {
            if (obj != null)
            {
                var fruit = obj.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
                var attr = fruit.GetCustomAttribute(typeof(StringLengthAttribute), false);
                StringLengthAttribute ftAttr = attr as StringLengthAttribute;
                if (attr != null)
                    return ftAttr.MaximumLength;
            }
            return -1;
        }
    }
}
