/*
 * Wraps .NET reflection behind one shared instance so callers can build objects, call methods and
 * read or write properties by type name. Every public overload follows the same chain: it finds
 * the type in a given assembly or in the calling assembly, looks up the member by name and
 * parameter-type array, then invokes it. Each lookup passes through GetObject, which turns a null
 * result into an MFException in the Reflection category. Overloads that name a class instead of
 * passing an object build a fresh instance with its public parameterless constructor for the call.
 * XML overloads first call Parse(XmlNode) on a companion class named after the target plus
 * "Parser", then use its result for construction or property setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using ManagedFramework.Plugin;

namespace ManagedFramework.Utility
{
    /// <summary>
    /// Keeps no per-call state. The only instance field is the shared empty type array, so the
    /// single instance is reused for every call.
    /// </summary>
    public class Reflection
    {
        #region Private Methods

        /// <summary>
        /// Public overloads take the local name before the namespace and swap them here. For
        /// example, namespace "App.Ui" and local name "Form" give "App.Ui.Form".
        /// </summary>
        private string GetFullClassName(string classNamespace, string localClassName)
        {
            return classNamespace + '.' + localClassName;
        }

        /// <summary>
        /// Wraps one argument for MethodBase.Invoke. A null value still yields a one-element array,
        /// so one null argument is passed rather than none.
        /// </summary>
        private object[] MakeObjectCast(object value)
        {
            return new object[] {value};
        }

        /// <summary>
        /// Builds the one-entry signature used to find single-parameter methods and constructors.
        /// The lookup therefore depends on the Type passed in, not on the runtime type of the
        /// value.
        /// </summary>
        private Type[] MakeTypeCast(Type type)
        {
            return new Type[] {type};
        }

        /// <summary>
        /// Central null check for every lookup. A non-null result is returned unchanged, while null
        /// becomes an MFException carrying the detail code and the searched name. Callers can
        /// therefore cast the result without testing it.
        /// </summary>
        private object GetObject(object obj, ExceptionDetail exDetails, string detailsMessagge)
        {
            if (obj != null)
            {
                return obj;
            }

            throw new MFException(ExceptionCategory.Reflection, exDetails, detailsMessagge);
        }

        private Type GetType(Assembly assembly, string fullClassName)
        {
            // Assembly.GetType returns null rather than throwing for an unknown name, and
            // GetObject turns that into ClassNotFound. The name must be namespace-qualified.
            return (Type) GetObject(assembly.GetType(fullClassName), ExceptionDetail.ClassNotFound, fullClassName);
        }

        private MethodInfo GetMethod(Type type, string methodName, Type[] types)
        {
            // Type.GetMethod with a type array only matches public methods whose parameters fit
            // those types. An empty array selects the parameterless overload, and no match raises
            // MethodNotFound with the method name.
            return (MethodInfo) GetObject(type.GetMethod(methodName, types), ExceptionDetail.MethodNotFound, methodName);
        }

        private MethodInfo GetPropertySetMethod(Type type, string propertyName)
        {
            // Two checks share the PropertyNotFound code. First the public property must exist;
            // then it must have a public setter, because GetSetMethod() returns null when the
            // setter is missing or not public.
            PropertyInfo property = (PropertyInfo) GetObject(type.GetProperty(propertyName), ExceptionDetail.PropertyNotFound, propertyName);
            return (MethodInfo) GetObject(property.GetSetMethod(), ExceptionDetail.PropertyNotFound, propertyName);
        }

        private MethodInfo GetPropertyGetMethod(Type type, string propertyName)
        {
            // The same two-step check as the setter lookup, applied to the public getter, so a
            // write-only property raises PropertyNotFound.
            PropertyInfo property = (PropertyInfo) GetObject(type.GetProperty(propertyName), ExceptionDetail.PropertyNotFound, propertyName);
            return (MethodInfo) GetObject(property.GetGetMethod(), ExceptionDetail.PropertyNotFound, propertyName);
        }

        private object InvokeParse(Assembly assembly, string fullClassName, XmlNode node)
        {
            // Finds the parser class, named by adding "Parser" to the target's full name in the
            // same assembly. It builds that class with its parameterless constructor and calls its
            // Parse method taking an XmlNode. The result type depends on the caller: object[,] for
            // construction, Hashtable for property setting.
            return InvokeMethod(assembly, fullClassName + "Parser", "Parse", node, typeof (XmlNode));
        }

        private object InvokeParse(object invoker, XmlNode node)
        {
            // Takes the assembly and full name from an existing object. For an instance of
            // App.Ui.Form, the parser is App.Ui.FormParser from the assembly that defines that
            // type.
            return InvokeMethod(invoker.GetType().Assembly, invoker.GetType().FullName + "Parser", "Parse", node, typeof (XmlNode));
        }

        /// <summary>
        /// The parser result is read as a two-column table: column 0 holds constructor arguments
        /// and column 1 holds their Types. Both array sizes come from the number of rows.
        /// </summary>
        private object CreateXml(Assembly assembly, string fullClassName, XmlNode node)
        {
            // For a parser result {{"abc", typeof(string)}, {5, typeof(int)}}, the loops below
            // produce arguments ["abc", 5] and types [string, int]. That selects a public (string,
            // int) constructor, while a result with zero rows selects the parameterless one.
            var parseResult = (object[,]) InvokeParse(assembly, fullClassName, node);
            var args = new object[parseResult.GetLength(0)];
            var argsType = new Type[parseResult.GetLength(0)];

            for (int i = 0; i < parseResult.GetLength(0); i++)
            {
                args[i] = parseResult[i, 0];
            }

            for (int i = 0; i < parseResult.GetLength(0); i++)
            {
                // The second column must hold Type objects, since each entry is cast to Type here.
                argsType[i] = (Type) parseResult[i, 1];
            }

            return Create(assembly, fullClassName, args, argsType);
        }

        private object Create(Assembly assembly, string fullClassName, object[] arguments, Type[] types)
        {
            // Looks up a public instance constructor whose parameters match the type array by
            // position. Null arguments with the empty type array run the parameterless
            // constructor.
            ConstructorInfo constructor = GetType(assembly, fullClassName).GetConstructor(types);

            if (constructor != null)
            {
                try
                {
                    return constructor.Invoke(arguments);
                }
                catch (Exception e)
                {
                    // Any exception raised while constructing is rethrown as
                    // ConstructorInvokingNotValid. The class name and caught message go into the
                    // details, and the caught stack trace is kept on the new exception.
                    throw new MFException(ExceptionCategory.Reflection, ExceptionDetail.ConstructorInvokingNotValid, fullClassName + " " + e.Message) {StackTrace = e.StackTrace};
                }
            }

            // Reached when no public constructor matches the signature. This differs from
            // ClassNotFound, which GetType raises before this point.
            throw new MFException(ExceptionCategory.Reflection, ExceptionDetail.ConstructorNotValid, fullClassName);
        }

        private void InvokePropertySetMethodList(object invoker, Hashtable properties)
        {
            // Sets every entry on the same object, using the key as property name and the value as
            // the new value. A null table does nothing, and keys must be strings. Order follows
            // Hashtable enumeration, which is not defined. The first missing property or setter
            // stops the loop with an MFException, leaving earlier properties already set.
            if (properties != null)
            {
                foreach (string propertyName in properties.Keys)
                {
                    InvokePropertySetMethod(invoker, propertyName, properties[propertyName]);
                }
            }
        }

        private void __InvokePropertySetMethods(Assembly assembly, string fullClassName, Hashtable properties)
        {
            // Builds one new instance with its parameterless constructor and applies the whole
            // table to it. The instance is not returned or stored.
            InvokePropertySetMethodList(CreateObject(assembly, fullClassName), properties);
        }

        private void __InvokePropertySetMethods(object invoker, Hashtable properties)
        {
            // Applies the table to an object the caller already holds, so the changes stay visible
            // through the caller's reference.
            InvokePropertySetMethodList(invoker, properties);
        }

        #endregion

        #region Invoke Static Method

        /// <summary>
        /// Static calls pass null as the target to MethodInfo.Invoke, so the resolved method must
        /// be static. The overloads in this region differ only in three ways: where the assembly
        /// comes from, how the class name is given, and whether arguments are none, an array with
        /// types, or one value with its type.
        /// </summary>
        public object InvokeStaticMethod(Assembly assembly, string fullClassName, string methodName)
        {
            return GetMethod(GetType(assembly, fullClassName), methodName, emptyTypes).Invoke(null, null);
        }


        public object InvokeStaticMethod(Assembly assembly, string localClassName, string classNamespace, string methodName)
        {
            return GetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), methodName, emptyTypes).Invoke(null, null);
        }

        public object InvokeStaticMethod(Assembly assembly, string fullClassName, string methodName, object[] parameters, Type[] types)
        {
            // types picks the overload and parameters is what gets passed. They must line up in
            // count and order for the call to succeed.
            return GetMethod(GetType(assembly, fullClassName), methodName, types).Invoke(null, parameters);
        }

        public object InvokeStaticMethod(Assembly assembly, string localClassName, string classNamespace, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), methodName, types).Invoke(null, parameters);
        }

        public object InvokeStaticMethod(Assembly assembly, string fullClassName, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(assembly, fullClassName), methodName, MakeTypeCast(type)).Invoke(null, MakeObjectCast(parameter));
        }

        public object InvokeStaticMethod(Assembly assembly, string localClassName, string classNamespace, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), methodName, MakeTypeCast(type)).Invoke(null, MakeObjectCast(parameter));
        }

        public object InvokeStaticMethod(string fullClassName, string methodName)
        {
            // Assembly.GetCallingAssembly yields the assembly of the code that called this method,
            // so the class is looked up where the caller lives rather than in this library.
            return GetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), methodName, emptyTypes).Invoke(null, null);
        }

        public object InvokeStaticMethod(string localClassName, string classNamespace, string methodName)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), methodName, emptyTypes).Invoke(null, null);
        }

        public object InvokeStaticMethod(string fullClassName, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), methodName, types).Invoke(null, parameters);
        }

        public object InvokeStaticMethod(string localClassName, string classNamespace, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), methodName, types).Invoke(null, parameters);
        }

        public object InvokeStaticMethod(string fullClassName, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), methodName, MakeTypeCast(type)).Invoke(null, MakeObjectCast(parameter));
        }

        public object InvokeStaticMethod(string localClassName, string classNamespace, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), methodName, MakeTypeCast(type)).Invoke(null, MakeObjectCast(parameter));
        }

        #endregion

        #region Invoke Method

        public object InvokeMethod(object invoker, string methodName)
        {
            // Resolves the method from the object's runtime type, so a public method declared on a
            // derived type is found even when the reference is typed as a base.
            return GetMethod(invoker.GetType(), methodName, emptyTypes).Invoke(invoker, null);
        }

        public object InvokeMethod(object invoker, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(invoker.GetType(), methodName, types).Invoke(invoker, parameters);
        }

        public object InvokeMethod(object invoker, string methodName, object parameter, Type type)
        {
            return GetMethod(invoker.GetType(), methodName, MakeTypeCast(type)).Invoke(invoker, MakeObjectCast(parameter));
        }


        public object InvokeMethod(Assembly assembly, string fullClassName, string methodName)
        {
            // Creates a fresh instance for each call with the public parameterless constructor and
            // invokes the method on it. That instance is not kept, so only the return value and
            // effects outside the object remain. The method is resolved before the object is
            // built, so a missing method fails without running the constructor.
            return GetMethod(GetType(assembly, fullClassName), methodName, emptyTypes).Invoke(CreateObject(assembly, fullClassName), null);
        }

        public object InvokeMethod(Assembly assembly, string localClassName, string classNamespace, string methodName)
        {
            // The full name is built twice, once for the type lookup and once for construction,
            // and both times it is the same string.
            return GetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), methodName, emptyTypes).Invoke(CreateObject(assembly, GetFullClassName(classNamespace, localClassName)), null);
        }

        public object InvokeMethod(Assembly assembly, string fullClassName, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(GetType(assembly, fullClassName), methodName, types).Invoke(CreateObject(assembly, fullClassName), parameters);
        }

        public object InvokeMethod(Assembly assembly, string localClassName, string classNamespace, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), methodName, types).Invoke(CreateObject(assembly, GetFullClassName(classNamespace, localClassName)), parameters);
        }

        public object InvokeMethod(Assembly assembly, string fullClassName, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(assembly, fullClassName), methodName, MakeTypeCast(type)).Invoke(CreateObject(assembly, fullClassName), MakeObjectCast(parameter));
        }

        public object InvokeMethod(Assembly assembly, string localClassName, string classNamespace, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), methodName, MakeTypeCast(type)).Invoke(CreateObject(assembly, GetFullClassName(classNamespace, localClassName)), MakeObjectCast(parameter));
        }

        public object InvokeMethod(string fullClassName, string methodName)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), methodName, emptyTypes).Invoke(CreateObject(Assembly.GetCallingAssembly(), fullClassName), null);
        }

        public object InvokeMethod(string localClassName, string classNamespace, string methodName)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), methodName, emptyTypes).Invoke(CreateObject(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), null);
        }

        public object InvokeMethod(string fullClassName, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), methodName, types).Invoke(CreateObject(Assembly.GetCallingAssembly(), fullClassName), parameters);
        }

        public object InvokeMethod(string localClassName, string classNamespace, string methodName, object[] parameters, Type[] types)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), methodName, types).Invoke(CreateObject(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), parameters);
        }

        public object InvokeMethod(string fullClassName, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), methodName, MakeTypeCast(type)).Invoke(CreateObject(Assembly.GetCallingAssembly(), fullClassName), MakeObjectCast(parameter));
        }

        public object InvokeMethod(string localClassName, string classNamespace, string methodName, object parameter, Type type)
        {
            return GetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), methodName, MakeTypeCast(type)).Invoke(CreateObject(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), MakeObjectCast(parameter));
        }

        #endregion

        #region Invoke PropertySet Method

        public void InvokePropertySetStaticMethod(Assembly assembly, string fullClassName, string propertyName, object value)
        {
            // Static setters are invoked with a null target, with the value wrapped as the
            // setter's single argument.
            GetPropertySetMethod(GetType(assembly, fullClassName), propertyName).Invoke(null, MakeObjectCast(value));
        }

        public void InvokePropertySetStaticMethod(Assembly assembly, string localClassName, string classNamespace, string propertyName, object value)
        {
            GetPropertySetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(null, MakeObjectCast(value));
        }

        public void InvokePropertySetStaticMethod(string fullClassName, string propertyName, object value)
        {
            GetPropertySetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), propertyName).Invoke(null, MakeObjectCast(value));
        }

        public void InvokePropertySetStaticMethod(string localClassName, string classNamespace, string propertyName, object value)
        {
            GetPropertySetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(null, MakeObjectCast(value));
        }

        public void InvokePropertySetMethod(object invoker, string propertyName, object value)
        {
            // Sets the property on the caller's own object, finding the setter from its runtime
            // type.
            GetPropertySetMethod(invoker.GetType(), propertyName).Invoke(invoker, MakeObjectCast(value));
        }

        public void InvokePropertySetMethod(Assembly assembly, string fullClassName, string propertyName, object value)
        {
            // The object receiving the value is built here with the parameterless constructor and
            // is neither returned nor kept.
            GetPropertySetMethod(GetType(assembly, fullClassName), propertyName).Invoke(CreateObject(assembly, fullClassName), MakeObjectCast(value));
        }

        public void InvokePropertySetMethod(Assembly assembly, string localClassName, string classNamespace, string propertyName, object value)
        {
            GetPropertySetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(CreateObject(assembly, GetFullClassName(classNamespace, localClassName)), MakeObjectCast(value));
        }

        public void InvokePropertySetMethods(Assembly assembly, string fullClassName, Hashtable properties)
        {
            // Creates one instance and applies every table entry to it through the private helper.
            __InvokePropertySetMethods(assembly, fullClassName, properties);
        }

        public void InvokePropertySetMethods(Assembly assembly, string localClassName, string classNamespace, Hashtable properties)
        {
            __InvokePropertySetMethods(assembly, GetFullClassName(classNamespace, localClassName), properties);
        }

        public void InvokePropertySetMethods(object invoker, Hashtable properties)
        {
            __InvokePropertySetMethods(invoker, properties);
        }


        public void InvokePropertySetMethods(Assembly assembly, string fullClassName, XmlNode node)
        {
            // The parser, found from the same assembly and class name, must return a Hashtable of
            // property names to values. That table is then applied to a new instance of the target
            // class, not to the parser.
            InvokePropertySetMethods(assembly, fullClassName, (Hashtable) InvokeParse(assembly, fullClassName, node));
        }

        public void InvokePropertySetMethods(Assembly assembly, string localClassName, string classNamespace, XmlNode node)
        {
            InvokePropertySetMethods(assembly, GetFullClassName(classNamespace, localClassName), (Hashtable) InvokeParse(assembly, GetFullClassName(classNamespace, localClassName), node));
        }

        public void InvokePropertySetMethods(object invoker, XmlNode node)
        {
            // The parser is chosen from the object's runtime type, and the parsed values are set
            // on that same object.
            InvokePropertySetMethods(invoker, (Hashtable) InvokeParse(invoker, node));
        }

        public void InvokePropertySetMethod(string fullClassName, string propertyName, object value)
        {
            GetPropertySetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), propertyName).Invoke(CreateObject(Assembly.GetCallingAssembly(), fullClassName), MakeObjectCast(value));
        }

        public void InvokePropertySetMethod(string localClassName, string classNamespace, string propertyName, object value)
        {
            GetPropertySetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(CreateObject(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), MakeObjectCast(value));
        }

        public void InvokePropertySetMethods(string fullClassName, Hashtable properties)
        {
            __InvokePropertySetMethods(Assembly.GetCallingAssembly(), fullClassName, properties);
        }

        public void InvokePropertySetMethods(string localClassName, string classNamespace, Hashtable properties)
        {
            __InvokePropertySetMethods(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName), properties);
        }


        public void InvokePropertySetMethods(string fullClassName, XmlNode node)
        {
            InvokePropertySetMethods(Assembly.GetCallingAssembly(), fullClassName, (Hashtable) InvokeParse(Assembly.GetCallingAssembly(), fullClassName, node));
        }

        public void InvokePropertySetMethods(string localClassName, string classNamespace, XmlNode node)
        {
            InvokePropertySetMethods(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName), (Hashtable) InvokeParse(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName), node));
        }

        #endregion

        #region Invoke PropertyGet Method

        public object InvokePropertyGetStaticMethod(Assembly assembly, string fullClassName, string propertyName)
        {
            // Static getters take no arguments, so both the target and the argument list passed to
            // Invoke are null.
            return GetPropertyGetMethod(GetType(assembly, fullClassName), propertyName).Invoke(null, null);
        }

        public object InvokePropertyGetStaticMethod(Assembly assembly, string localClassName, string classNamespace, string propertyName)
        {
            return GetPropertyGetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(null, null);
        }

        public object InvokePropertyGetStaticMethod(string fullClassName, string propertyName)
        {
            return GetPropertyGetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), propertyName).Invoke(null, null);
        }

        public object InvokePropertyGetStaticMethod(string localClassName, string classNamespace, string propertyName)
        {
            return GetPropertyGetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(null, null);
        }

        public object InvokePropertyGetMethod(object invoker, string propertyName)
        {
            // Reads the property from the given object through its public getter, found from the
            // runtime type.
            return GetPropertyGetMethod(invoker.GetType(), propertyName).Invoke(invoker, null);
        }

        public object InvokePropertyGetMethod(Assembly assembly, string fullClassName, string propertyName)
        {
            // Reads from a newly built instance, so the result reflects a fresh object after its
            // parameterless constructor has run.
            return GetPropertyGetMethod(GetType(assembly, fullClassName), propertyName).Invoke(CreateObject(assembly, fullClassName), null);
        }

        public object InvokePropertyGetMethod(Assembly assembly, string localClassName, string classNamespace, string propertyName)
        {
            return GetPropertyGetMethod(GetType(assembly, GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(CreateObject(assembly, GetFullClassName(classNamespace, localClassName)), null);
        }

        public object InvokePropertyGetMethod(string fullClassName, string propertyName)
        {
            return GetPropertyGetMethod(GetType(Assembly.GetCallingAssembly(), fullClassName), propertyName).Invoke(CreateObject(Assembly.GetCallingAssembly(), fullClassName), null);
        }

        public object InvokePropertyGetMethod(string localClassName, string classNamespace, string propertyName)
        {
            return GetPropertyGetMethod(GetType(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), propertyName).Invoke(CreateObject(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName)), null);
        }

        #endregion

        #region Create Object

        public object CreateObject(Assembly assembly, string localClassName, string classNamespace)
        {
            // Every construction overload ends in Create or CreateXml. The no-argument forms pass
            // null arguments with the empty type array, which selects the parameterless
            // constructor.
            return Create(assembly, GetFullClassName(classNamespace, localClassName), null, emptyTypes);
        }

        public object CreateObject(string localClassName, string classNamespace)
        {
            return Create(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName), null, emptyTypes);
        }

        public object CreateObject(Assembly assembly, string localClassName, string classNamespace, object[] arguments, Type[] types)
        {
            return Create(assembly, GetFullClassName(classNamespace, localClassName), arguments, types);
        }

        public object CreateObject(string localClassName, string classNamespace, object[] arguments, Type[] types)
        {
            return Create(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName), arguments, types);
        }

        public object CreateObject(Assembly assembly, string localClassName, string classNamespace, object argument, Type type)
        {
            // The constructor is matched by the Type given, not by the argument's runtime type.
            // For example, typeof(object) finds only a constructor taking object.
            return Create(assembly, GetFullClassName(classNamespace, localClassName), MakeObjectCast(argument), MakeTypeCast(type));
        }

        public object CreateObject(string localClassName, string classNamespace, object argument, Type type)
        {
            return Create(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName), MakeObjectCast(argument), MakeTypeCast(type));
        }

        public object CreateObject(Assembly assembly, string localClassName, string classNamespace, XmlNode node)
        {
            // XML forms delegate to CreateXml, which reads the constructor arguments from the
            // companion parser.
            return CreateXml(assembly, GetFullClassName(classNamespace, localClassName), node);
        }

        public object CreateObject(string localClassName, string classNamespace, XmlNode node)
        {
            return CreateXml(Assembly.GetCallingAssembly(), GetFullClassName(classNamespace, localClassName), node);
        }

        public object CreateObject(Assembly assembly, string fullClassName)
        {
            return Create(assembly, fullClassName, null, emptyTypes);
        }

        public object CreateObject(string fullClassName)
        {
            return Create(Assembly.GetCallingAssembly(), fullClassName, null, emptyTypes);
        }

        public object CreateObject(Assembly assembly, string fullClassName, object[] arguments, Type[] types)
        {
            return Create(assembly, fullClassName, arguments, types);
        }

        public object CreateObject(Assembly assembly, string fullClassName, object argument, Type type)
        {
            return Create(assembly, fullClassName, MakeObjectCast(argument), MakeTypeCast(type));
        }

        public object CreateObject(Assembly assembly, string fullClassName, XmlNode node)
        {
            return CreateXml(assembly, fullClassName, node);
        }

        public object CreateObject(string fullClassName, XmlNode node)
        {
            return CreateXml(Assembly.GetCallingAssembly(), fullClassName, node);
        }

        public object CreateObject(string completeName, object[] argument, Type[] type)
        {
            // Splits at the first dot into a plugin name and a full class name.
            // "Alpha.App.Ui.Form" gives plugin "Alpha" and class "App.Ui.Form", which is built
            // from that plugin's assembly. A name with no dot, or one starting with a dot, returns
            // null instead of throwing.
            int nameSep = completeName.IndexOf('.');
            if (nameSep > 0)
            {
                string pluginName = completeName.Substring(0, nameSep);
                string className = completeName.Substring(nameSep + 1);
                return CreateObject(List.Instance[pluginName].Assembly, className, argument, type);
            }

            return null;
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Created once by the static constructor and exposed through Instance.
        /// </summary>
        private static readonly Reflection instance;
        /// <summary>
        /// Shared zero-length signature used for parameterless method and constructor lookups.
        /// </summary>
        private Type[] emptyTypes = new Type[0];

        /// <summary>
        /// Private, so outside code reaches the object only through Instance.
        /// </summary>
        private Reflection()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Runs once before the class is first used, so instance is set before Instance can be
        /// read.
        /// </summary>
        static Reflection()
        {
            instance = new Reflection();
        }

        public static Reflection Instance
        {
            get { return instance; }
        }

        #endregion
    }
}
