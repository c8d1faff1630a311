/*
 * Gives models JSON cloning into any type T, JSON text output and reflection copying of
 * properties.
 */
using Newtonsoft.Json;
using System.Reflection;
namespace CyviTec.Model
{
    public class BaseModel
    {
        public T Clone<T>()
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(this)); ;
        }

        /// <summary>
        /// Reads each property of this object's runtime type from instance, so instance must have
        /// all of them and every property needs a setter.
        /// </summary>
        public void Copy<T>(T instance)
        {
            foreach (PropertyInfo propertyInfo in this.GetType().GetProperties())
            {
                var value = propertyInfo.GetValue(instance, null);
                propertyInfo.SetValue(this, value);
            }
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
