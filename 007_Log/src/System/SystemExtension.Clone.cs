using DesignPatterns;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;

namespace System
{
    public static class SystemExtension
    {
        /// <summary>
        /// Create a clone object class by Json
        /// </summary>
        /// <typeparam name="T">base type</typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T CloneByJson<T>(this T source)
        {
            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null)) return default(T);

            // Replace stops collections built by the constructor from being appended to, and
            // Ignore drops back-references instead of failing on a reference loop.
            JsonSerializerSettings jsonSchema = new JsonSerializerSettings
            {
                ObjectCreationHandling = ObjectCreationHandling.Replace,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            // Round trip through JSON, so only members Json.NET serializes are copied and a
            // JsonIgnore property comes back with its default.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source, jsonSchema), jsonSchema);

        }


        /// <summary>
        /// Create a clone object class
        /// </summary>
        /// <typeparam name="T">base type</typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T CloneByProperties<T>(this T source)
        {

            // Don't clone a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null)) return default(T);

            // The runtime type needs a public parameterless constructor; without one
            // GetConstructor returns null and Invoke throws.
            T lreturn = (T)source.GetType().GetConstructor(new Type[0]).Invoke(new object[0]);
            CopyProperties(source, lreturn);

            return lreturn;
        }


        /// <summary>
        /// Shallow copy: reference-typed values are shared between source and destination, not
        /// cloned.
        /// </summary>
        static private void CopyProperties(this object source, object destination)
        {
            // If any this null throw an exception
            if (source == null || destination == null)
                throw new Exception("Source or/and destination objects are null");

            Type myObjectType, typeDest;

            typeDest = destination.GetType();
            myObjectType = source.GetType();
            var propert = myObjectType.GetProperties();

            foreach (PropertyInfo p in propert.Where(s => s.CanRead))
            {
                var toProperty = typeDest.GetProperty(p.Name);

                // DataContext is skipped by name, so the clone does not take the source's
                // DataContext.
                if (toProperty == null || toProperty.Name == "DataContext" || !toProperty.CanWrite) continue;

                /* skip the field if it has a private set */
                if (toProperty.GetSetMethod(true) != null && toProperty.GetSetMethod(true).IsPrivate) continue;

                // skip the property if it has no public setter or a static one
                if (toProperty.GetSetMethod() == null || (toProperty.GetSetMethod().Attributes & MethodAttributes.Static) != 0)
                    continue;
                // Copy data from source object to a destination object
                // This is done using the source property types and names
                // If the destination property is not assignable from the source it is skipped.

                if (toProperty.PropertyType.IsAssignableFrom(p.PropertyType))
                        toProperty.SetValue(destination, p.GetValue(source, null), null);
            }


        }
    }
}
