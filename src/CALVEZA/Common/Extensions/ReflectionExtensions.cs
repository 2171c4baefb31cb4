using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CALVEZA.Common.Extensions
{
    /// <summary>
    /// Reflection Extensions
    /// </summary>
    public static class ReflectionExtensions
    {
        /// <summary>
        /// Gets an embedded resource in an assembly and output its content as string
        /// </summary>
        /// <param name="assembly">the <see cref="Assembly"/></param>
        /// <param name="name">the suffix(name) of an embedded resource</param>
        /// <returns>
        /// Null if the resource was not found; otherwise, the resource as string
        /// </returns>
        public static string GetManifestResourceString(this Assembly assembly, string name)
        {
            // GetManifestResourceStream matches the full manifest name exactly, so the name that
            // ends with the given suffix is looked up first. A using statement accepts a null
            // stream, which lets the check inside return null for a missing resource.
            name = assembly.GetManifestResourceNames().FirstOrDefault(resource => resource.EndsWith(name, StringComparison.Ordinal));
            using (var stream = name == null ? null : assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                {
                    return null;
                }
                // StreamReader detects the encoding from a byte order mark and otherwise reads
                // UTF-8. Disposing the reader also closes the stream. The outer using then
                // disposes it a second time, which streams permit.
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Determines whether a type has a custom attribute of the specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="type">the source type</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// true if an attribute of this type is found; otherwise, false
        /// </returns>
        public static bool HasAttribute<T>(this Type type, bool inherit = true)
        {
            // T has no Attribute constraint. Matching is by assignability, so asking for a base
            // attribute type also finds derived attributes.
            return type.GetCustomAttributes(typeof(T), inherit).Length != 0;
        }

        /// <summary>
        /// Determines whether a property has a custom attribute of the specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="info">the source property</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// true if an attribute of this type is found; otherwise, false
        /// </returns>
        public static bool HasAttribute<T>(this PropertyInfo info, bool inherit = true)
        {
            // For properties, GetCustomAttributes ignores inherit. Attributes on an overridden
            // base property are not found even when it is true.
            return info.GetCustomAttributes(typeof(T), inherit).Length != 0;
        }

        /// <summary>
        /// Determines whether a method has a custom attribute of the specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="info">the source method</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// true if an attribute of this type is found; otherwise, false
        /// </returns>
        public static bool HasAttribute<T>(this MethodInfo info, bool inherit = true)
        {
            // For methods, inherit makes attributes on an overridden base declaration count when
            // the attribute type allows inheritance.
            return info.GetCustomAttributes(typeof(T), inherit).Length != 0;
        }

        /// <summary>
        /// Determines whether a field has a custom attribute of the specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="info">the source field</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// true if an attribute of this type is found; otherwise, false
        /// </returns>
        public static bool HasAttribute<T>(this FieldInfo info, bool inherit = true)
        {
            // Fields cannot be overridden, so inherit has no effect here.
            return info.GetCustomAttributes(typeof(T), inherit).Length != 0;
        }

        /// <summary>
        /// Retrieves a custom attribute of a specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="type">the source type</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an instance of the attribute type, or <c>default</c> if an attribute of that type is not found
        /// </returns>
        public static T GetAttribute<T>(this Type type, bool inherit = true) where T : Attribute
        {
            var attributes = type.GetCustomAttributes(typeof(T), inherit);
            // With several matching attributes only the first is returned, and the array order is
            // not the declaration order. No match gives null.
            return attributes.Length == 0 ? default : (T) attributes[0];
        }

        /// <summary>
        /// Retrieves a custom attribute of a specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="info">the source property</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an instance of the attribute type, or <c>default</c> if an attribute of that type is not found
        /// </returns>
        public static T GetAttribute<T>(this PropertyInfo info, bool inherit = true) where T : Attribute
        {
            var attributes = info.GetCustomAttributes(typeof(T), inherit);
            // As with HasAttribute for properties, inherit does not reach base property
            // declarations.
            return attributes.Length == 0 ? default : (T) attributes[0];
        }

        /// <summary>
        /// Retrieves a custom attribute of a specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="info">the source method</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an instance of the attribute type, or <c>default</c> if an attribute of that type is not found
        /// </returns>
        public static T GetAttribute<T>(this MethodInfo info, bool inherit = true) where T : Attribute
        {
            var attributes = info.GetCustomAttributes(typeof(T), inherit);
            return attributes.Length == 0 ? default : (T) attributes[0];
        }

        /// <summary>
        /// Retrieves a custom attribute of a specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="info">the source field</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an instance of the attribute type, or <c>default</c> if an attribute of that type is not found
        /// </returns>
        public static T GetAttribute<T>(this FieldInfo info, bool inherit = true) where T : Attribute
        {
            var attributes = info.GetCustomAttributes(typeof(T), inherit);
            return attributes.Length == 0 ? default : (T) attributes[0];
        }

        /// <summary>
        /// Retrieves an enumerable collection of custom attributes of a specified type applied to a type
        /// </summary>
        /// <typeparam name="T">the type of the attributes</typeparam>
        /// <param name="type">the source type</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an <see cref="IEnumerable{T}"/> of custom attributes, or an empty collection <see cref="Enumerable.Empty{Attribute}"/>
        /// if no custom attributes of the specified type are applied to the type
        /// </returns>
        public static IEnumerable<T> GetAttributes<T>(this Type type, bool inherit = true) where T : Attribute
        {
            // The result is never null: no match gives an empty sequence. The cast cannot fail
            // because every element was already filtered by typeof(T).
            return type.GetCustomAttributes(typeof(T), inherit).Cast<T>();
        }

        /// <summary>
        /// Retrieves an enumerable collection of custom attributes of a specified type applied to a type
        /// </summary>
        /// <typeparam name="T">the type of the attributes</typeparam>
        /// <param name="info">the source property</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an <see cref="IEnumerable{T}"/> of custom attributes, or an empty collection <see cref="Enumerable.Empty{Attribute}"/>
        /// if no custom attributes of the specified type are applied to the property
        /// </returns>
        public static IEnumerable<T> GetAttributes<T>(this PropertyInfo info, bool inherit = true) where T : Attribute
        {
            // Here too, inherit is ignored for properties.
            return info.GetCustomAttributes(typeof(T), inherit).Cast<T>();
        }

        /// <summary>
        /// Retrieves an enumerable collection of custom attributes of a specified type applied to a type
        /// </summary>
        /// <typeparam name="T">the type of the attributes</typeparam>
        /// <param name="info">the source method</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an <see cref="IEnumerable{T}"/> of custom attributes, or an empty collection <see cref="Enumerable.Empty{Attribute}"/>
        /// if no custom attributes of the specified type are applied to the method
        /// </returns>
        public static IEnumerable<T> GetAttributes<T>(this MethodInfo info, bool inherit = true) where T : Attribute
        {
            return info.GetCustomAttributes(typeof(T), inherit).Cast<T>();
        }

        /// <summary>
        /// Retrieves an enumerable collection of custom attributes of a specified type applied to a type
        /// </summary>
        /// <typeparam name="T">the type of the attributes</typeparam>
        /// <param name="info">the source field</param>
        /// <param name="inherit">set to true to search the attribute's inheritance chain to find the attribute</param>
        /// <returns>
        /// an <see cref="IEnumerable{T}"/> of custom attributes, or an empty collection <see cref="Enumerable.Empty{Attribute}"/>
        /// if no custom attributes of the specified type are applied to the field
        /// </returns>
        public static IEnumerable<T> GetAttributes<T>(this FieldInfo info, bool inherit = true) where T : Attribute
        {
            return info.GetCustomAttributes(typeof(T), inherit).Cast<T>();
        }

        /// <summary>
        /// Gets the public settable instance properties
        /// </summary>
        /// <param name="obj">the object to get the properties from</param>
        /// <returns>
        /// an array of <see cref="PropertyInfo"/> with the settable properties
        /// </returns>
        public static PropertyInfo[] GetPublicInstanceWritablePropertyInfos(object obj)
        {
            // obj must not be null. The properties come from the runtime type of obj, not from any
            // declared type.
            return obj.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.CanWrite)
                .ToArray();
        }

        /// <summary>
        /// Retrieves a custom attribute of a specified type
        /// </summary>
        /// <typeparam name="T">the type of the attribute</typeparam>
        /// <param name="enumVal">the enum with the custom attribute</param>
        /// <returns>
        /// an instance of the attribute type, or <c>default</c> if an attribute of that type is not found
        /// </returns>
        public static T GetAttribute<T>(this Enum enumVal) where T : Attribute
        {
            // enumVal.ToString() must name one declared member. A combined flags value such as "A,
            // B" or an undefined number makes GetMember return an empty array, and the [0] index
            // then throws. Inherit is fixed at false.
            var attributes = enumVal.GetType().GetMember(enumVal.ToString())[0]
                .GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? default : (T) attributes[0];
        }

        /// <summary>
        /// Gets the type's properties
        /// </summary>
        /// <param name="type">the <see cref="Type"/></param>
        /// <param name="propertyFilter">the property filter</param>
        /// <returns>
        /// the type's properties
        /// </returns>
        public static IDictionary<string, PropertyDescriptor> GetProperties(this Type type, Func<PropertyDescriptor, bool> propertyFilter = null)
        {
            var properties = new Dictionary<string, PropertyDescriptor>();
            // TypeDescriptor also returns properties supplied by a registered
            // TypeDescriptionProvider, not only reflected ones.
            var descriptors = TypeDescriptor.GetProperties(type);
            foreach (PropertyDescriptor descriptor in descriptors)
            {
                // A null filter keeps every property.
                if (propertyFilter == null || propertyFilter(descriptor))
                {
                    // Names are keys under the default ordinal, case-sensitive comparer. If two
                    // descriptors share a name, the later one replaces the earlier.
                    properties[descriptor.Name] = descriptor;
                }
            }
            return properties;
        }

        /// <summary>
        /// Gets the type's properties
        /// </summary>
        /// <typeparam name="T">the type</typeparam>
        /// <param name="propertyFilter">the property filter</param>
        /// <returns>
        /// the type's properties
        /// </returns>
        public static IDictionary<string, PropertyDescriptor> GetProperties<T>(Func<PropertyDescriptor, bool> propertyFilter = null)
        {
            // This gives the same result as calling GetProperties on typeof(T).
            return GetProperties(typeof(T), propertyFilter);
        }
    }
}
