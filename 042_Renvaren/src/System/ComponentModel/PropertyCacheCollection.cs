/*
 * Caches, for each runtime type, which properties are written as XML attributes and which as
 * elements. The split is built once from TypeDescriptor on the first request for that type.
 */
namespace System.ComponentModel {
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

    class PropertyCacheCollection : Dictionary<Type, PropertyCache>
    {
        public PropertyCache Get(object data)
        {
            // data must not be null, because its runtime type is the cache key.
            PropertyCache cache = null; Type type = data.GetType();
            if (!TryGetValue(type, out cache))
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(type);

                cache = new PropertyCache();
                foreach (PropertyDescriptor d in properties)
                {
                    CustomPropertyDescriptor cd = new CustomPropertyDescriptor(d);

                    // Hidden properties are dropped. A name that is already among the element
                    // properties is skipped, so the first property with that name is kept.
                    if (cd.SerializationVisibility == DesignerSerializationVisibility.Hidden)
                        continue;

                    if (cache.XmlElements[d.Name] != null)
                        continue;

                    bool bIsAttribute = false; bool bIsIgnored = false;
                    // XmlIgnore wins over XmlAttribute whatever their order, and every property
                    // carrying neither becomes an element.
                    foreach (Attribute a in cd.Attributes)
                        if (a is System.Xml.Serialization.XmlAttributeAttribute)
                            bIsAttribute = true;
                        else if (a is System.Xml.Serialization.XmlIgnoreAttribute)
                        {
                            bIsIgnored = true;
                            break;
                        }

                    if (bIsIgnored)
                        continue;

                    if (bIsAttribute)
                        cache.XmlAttributes.Add(cd);
                    else
                        cache.XmlElements.Add(cd);
                }

                this[type] = cache;
            }

            return cache;
        }
    }
}
