using System;
using System.Reflection;
using System.Collections.Generic;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public class ReflectionHelper
    {

        /// <summary>
        /// Gets the property info by providing one name.
        /// It looks recursively through the other properties to find it.
        /// </summary>
        /// <param name="rootObject">The root object, or a property info whose type is searched.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <remarks>The property with the specified name must be an public property.</remarks>
        public static PropertyInfo GetPropertyInfo(
            Object rootObject, String propertyName)
        {
            Type rootType = null;

            // A PropertyInfo argument stands for its property type, not the PropertyInfo object
            // itself, so recursive calls search the nested type.
            if (rootObject is PropertyInfo)
            {
                rootType = ((PropertyInfo)rootObject).PropertyType;
            }
            else
            {
                // A null rootObject throws NullReferenceException here.
                rootType = rootObject.GetType();
            }

            // GetProperties returns only public properties, so non-public ones are never matched.
            PropertyInfo[] pis = rootType.GetProperties();


            foreach (PropertyInfo pi in pis)
            {
                // The comparison is case-sensitive; "name" does not match "Name".
                if (pi.Name.Equals(propertyName))
                {
                    return pi;
                }
            }

            HashSet<Type> visited = new HashSet<Type>();
            visited.Add(rootType);
            foreach (PropertyInfo pi in pis)
            {
                PropertyInfo found = FindNested(pi.PropertyType, propertyName, visited);
                if (found != null)
                {
                    return found;
                }
            }

            return null;

        }

        private static PropertyInfo FindNested(Type type, String propertyName, HashSet<Type> visited)
        {
            if (!visited.Add(type))
            {
                return null;
            }
            PropertyInfo[] pis = type.GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                if (pi.Name.Equals(propertyName))
                {
                    return pi;
                }
            }
            foreach (PropertyInfo pi in pis)
            {
                PropertyInfo found = FindNested(pi.PropertyType, propertyName, visited);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }


    }
}
