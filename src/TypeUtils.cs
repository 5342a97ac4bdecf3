using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace ClassHierarchyViewer
{
    /// <summary>
    /// Provides helper methods for working with types.
    /// </summary>
    internal static class TypeUtils
    {
        // Some private statics here to reduce lookups of the "common" types
        private static Dictionary<Type, string> _typeKeywords;
        private static readonly Type _objectType = typeof(object);
        private static readonly Type _enumType = typeof(System.Enum);
        private static readonly Type _valueType = typeof(System.ValueType);

        /// <summary>
        /// Static constructor that builds the lookup of type keywords.
        /// This also has the nice side-effect of "early loading" these types.
        /// </summary>
        static TypeUtils()
        {
            // Only local names requested with aliases use this table, so any type missing from it
            // shows under its framework name.
            _typeKeywords = new Dictionary<Type, string>
            {
                { typeof(object), "object"},
                { typeof(string), "string" },
                { typeof(char), "char" },
                { typeof(bool), "bool" },
                { typeof(byte), "byte" },
                { typeof(sbyte), "sbyte" },
                { typeof(short), "short" },
                { typeof(ushort), "ushort" },
                { typeof(int), "int" },
                { typeof(uint), "uint" },
                { typeof(long), "long" },
                { typeof(ulong), "ulong" },
                { typeof(float), "float" },
                { typeof(double), "double" },
                { typeof(decimal), "decimal" },
                { typeof(void), "void" },
            };
        }

        /// <summary>
        /// Gets the accessibility of a given method.
        /// </summary>
        /// <param name="method">The method to check.</param>
        /// <returns>The method's accessibility.</returns>
        internal static Accessibility GetMethodAccessibility(MethodInfo method)
        {
            // The access checks are mutually exclusive, so their order does not matter. Anything
            // matching none of them, including private members, falls through to Private.
            if (method.IsPublic)
            {
                return Accessibility.Public;
            }
            else if (method.IsAssembly)
            {
                return Accessibility.Assembly;
            }
            else if (method.IsFamily)
            {
                return Accessibility.Family;
            }
            else if (method.IsFamilyOrAssembly)
            {
                return Accessibility.FamilyOrAssembly;
            }
            else if (method.IsFamilyAndAssembly)
            {
                return Accessibility.FamilyAndAssembly;
            }
            return Accessibility.Private;
        }

        /// <summary>
        /// Gets the Types that derive from the given type, limited to the given assemblies
        /// </summary>
        /// <param name="type">The base Type.</param>
        /// <param name="assemblies">The range of Assemblies to look for derived Types in.</param>
        /// <returns>An enumerable sequence of Types.</returns>
        internal static IEnumerable<Type> GetDerivedTypes(this Type type, IEnumerable<Assembly> assemblies)
        {
            // short circuit for value types
            if (type.IsValueType)
            {
                // Structs and enums are sealed, so no type can derive from them. The empty result
                // avoids scanning every assembly.
                return Type.EmptyTypes;
            }

            if (type.IsInterface)
            {
                // GetInterfaces also returns inherited interfaces, so a class that only inherits
                // an implementation from its base class is listed too. Comparing generic
                // definitions lets a constructed IList<int> match IList<>, and a constructed
                // IList<int> matches itself. Derived interfaces are listed before classes, and
                // each group is sorted by name.
                return assemblies.SelectMany(asm => asm.GetTypes(), (asm, t) => new { asm = asm, t = t })
                                   .Where(c => c.t.GetInterfaces().Any(i =>
                                        // for regular types, or close generic ones:
                                        type == i || (i.IsGenericType && type == i.GetGenericTypeDefinition())))
                                   .OrderByDescending(c => c.t.IsInterface)
                                   .ThenBy(c => c.t.Name)
                                   .Select(c => c.t);
            }

            // handle everything else
            return assemblies.SelectMany(asm => asm.GetTypes(), (asm, t) => new { asm = asm, t = t })
                                   .Where(c => c.t.BaseType == type)
                                   .OrderBy(c => c.t.Name)
                                   .Select(c => c.t);
        }

        /// <summary>
        /// Gets a description of the type suitable for use as a text representation.
        /// </summary>
        /// <param name="type">The target Type.</param>
        /// <param name="getFullName">If true, this will return the full name, otherwise the local name will be used..</param>
        /// <param name="useAlias">If true, this will use high-level alias names when available (eg. object instead of System.Object).</param>
        /// <returns>The name.</returns>
        internal static string GetTypeDescription(this Type type, bool getFullName, bool useAlias)
        {
            // handle simple case to reduce hits to private _typeKeywords dictionary.
            if ((getFullName == false) && (useAlias == true) && _typeKeywords.ContainsKey(type))
            {
                // Fast path for built-in types: typeof(int) gives "int" without building a name.
                return _typeKeywords[type];
            }

            string name;
            // check #1: must be getFullName..., not just local name
            // check #2: if Type is a type parameter.. we cannot call the other method to get the full name because they return null.
            if (getFullName && !type.IsGenericParameter)
            {
                // special handling for nested
                if (type.IsNested)
                {
                    // Builds nested names from the declaring type's description joined with '.',
                    // so Outer+Inner becomes Outer.Inner. Each outer level is resolved
                    // recursively.
                    name = String.Format("{0}.{1}", type.DeclaringType.GetTypeDescription(getFullName, useAlias), type.Name);
                }
                // otherwise, go with FullName... but if FullName returns null...
                else
                {
                    // FullName is null for types that still contain generic parameters, so
                    // ToString is used as the fallback name.
                    name = type.FullName ?? type.ToString();
                }
            }
            else if (type.IsArray)
            {
                // Arrays reach this branch only for local names. Rank 1 gives "int[]" and rank 3
                // gives "int[,,]", because rank minus one commas are added.
                name = String.Format("{0}[{1}]", type.GetElementType().GetTypeDescription(getFullName, useAlias), new String(',', type.GetArrayRank() - 1));
            }
            else
            {
                name = type.Name;
            }

            // handle generic types
            int genericIndex = -1;
            if (type.IsGenericType)
            {
                // Everything from the backtick on is dropped, including the bracketed argument
                // list that FullName appends. The arguments are then rebuilt recursively, so
                // Dictionary`2 becomes Dictionary<string, int>.
                if ((genericIndex = name.IndexOf('`')) >= 0)
                {
                    // <typename>`<numgenericargs> return just the typename part
                    string typeName = name.Substring(0, genericIndex);
                    List<string> genericArguments = new List<string>();
                    foreach (Type tt in type.GetGenericArguments())
                    {
                        genericArguments.Add(GetTypeDescription(tt, getFullName, useAlias));
                    }
                    name = string.Format("{0}{1}{2}{3}", typeName, "<", String.Join(", ", genericArguments.ToArray()), ">");
                }
            }
            return name;
        }

        /// <summary>
        /// Gets all members (instance and static, public and non-public) of the type, ordered by kind and name.
        /// </summary>
        /// <param name="type">The type to inspect.</param>
        /// <returns>The ordered members.</returns>
        internal static IEnumerable<MemberInfo> GetMembersOrdered(this Type type)
        {
            // we always want instance and static, public and non-public.
            BindingFlags bfPublicAll = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            // Instance and static members, public and non-public, together cover every member
            // declared on or inherited by the type that reflection exposes with these flags.
            return type.GetMembersOrdered(bfPublicAll);
        }

        internal static IEnumerable<MemberInfo> GetMembersOrdered(this Type type, BindingFlags bindingAttr)
        {
            // Constructors are ordered by parameter count, so a parameterless constructor comes
            // first.
            IEnumerable<MemberInfo> ctors = type.GetConstructors(bindingAttr)
                                                .OrderBy(c => c.GetParameters().Length)
                                                .Cast<MemberInfo>();
            // GetMethods also returns property and event accessors such as get_X, so these appear
            // among the methods.
            IEnumerable<MemberInfo> methods = type.GetMethods(bindingAttr)
                                                  .OrderBy(m => m.Name)
                                                  .Cast<MemberInfo>();
            IEnumerable<MemberInfo> properties = type.GetProperties(bindingAttr)
                                                     .OrderBy(p => p.Name)
                                                     .Cast<MemberInfo>();
            IEnumerable<MemberInfo> fields = type.GetFields(bindingAttr)
                                                 .OrderBy(f => f.Name)
                                                 .Cast<MemberInfo>();
            IEnumerable<MemberInfo> events = type.GetEvents(bindingAttr)
                                                 .OrderBy(e => e.Name)
                                                 .Cast<MemberInfo>();

            // start with an empty list of MemberInfos -- we then concat the lists below.
            IEnumerable<MemberInfo> ret = new List<MemberInfo>();
            if (ctors != null)
            {
                // Concatenation order fixes the display order: constructors, then methods,
                // properties, fields and events. Nested types are never included.
                ret = ret.Concat(ctors);
            }
            if (methods != null)
            {
                ret = ret.Concat(methods);
            }
            if (properties != null)
            {
                ret = ret.Concat(properties);
            }
            if (fields != null)
            {
                ret = ret.Concat(fields);
            }
            if (events != null)
            {
                ret = ret.Concat(events);
            }

            // The result is lazy, so reflection runs again each time it is enumerated.
            return ret;
        }

        internal static string GetMethodDescription(this MethodInfo method, bool getFullName)
        {
            return TypeUtils.GetMethodDescription(method, getFullName, true);
        }

        internal static string GetConstructorDescription(this ConstructorInfo ctor, bool getFullName, bool useAlias)
        {
            // build the stringbuilder we will use to build the method description.
            StringBuilder desc = new StringBuilder();

            // handle the name, we need to remove any bits after the ` (for generic methods)
            string name = ctor.Name;

            // check for generics
            int genericIndex = 0;
            if (ctor.IsGenericMethod && (genericIndex = name.IndexOf('`')) >= 0)
            {
                // <typename>`<numgenericargs> return just the typename part
                string constructorName = name.Substring(0, genericIndex);
                List<string> genericArguments = new List<string>();
                foreach (Type arg in ctor.GetGenericArguments())
                {
                    genericArguments.Add(GetTypeDescription(arg, getFullName, useAlias));
                }
                desc.Append(constructorName);
                desc.AppendFormat("{0}{1}{2}", "<", string.Join(", ", genericArguments.ToArray()), ">");
            }
            else
            {
                desc.Append(name);
            }

            // handle the parameters
            List<string> parameterStrings = new List<string>();
            // Only parameter types are listed, not parameter names, giving output such as
            // ".ctor(int, string)".
            foreach (ParameterInfo pi in ctor.GetParameters())
            {
                parameterStrings.Add(GetTypeDescription(pi.ParameterType, getFullName, useAlias));
            }
            desc.AppendFormat("({0})", string.Join(", ", parameterStrings.ToArray()));

            // return the string
            return desc.ToString();
        }


        internal static string GetMethodDescription(this MethodInfo method, bool getFullName, bool useAlias)
        {
            // build the stringbuilder we will use to build the method description.
            StringBuilder desc = new StringBuilder();

            // handle the name, we need to remove any bits after the ` (for generic methods)
            string name = method.Name;

            // check for generics
            if (method.IsGenericMethod)
            {
                // <typename>`<numgenericargs> return just the typename part
                int genericIndex = name.IndexOf('`');
                string methodName = genericIndex >= 0 ? name.Substring(0, genericIndex) : name;
                List<string> genericArguments = new List<string>();
                foreach (Type arg in method.GetGenericArguments())
                {
                    genericArguments.Add(GetTypeDescription(arg, getFullName, useAlias));
                }
                desc.AppendFormat("{0}{1}{2}{3}", methodName, "<", String.Join(", ", genericArguments.ToArray()), ">");
            }
            else
            {
                desc.Append(name);
            }

            // handle the parameters
            List<string> parameterStrings = new List<string>();
            // Only parameter types are listed, so overloads differ only by these types, as in
            // "Add(int)" and "Add(string)".
            foreach (ParameterInfo pi in method.GetParameters())
            {
                parameterStrings.Add(GetTypeDescription(pi.ParameterType, getFullName, useAlias));
            }
            desc.AppendFormat("({0})", String.Join(", ", parameterStrings.ToArray()));

            // return the string
            return desc.ToString();
        }

        /// <summary>
        /// Gets a bool value determining if a type is visible or not.
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <returns>True if the type is visible, otherwise false.</returns>
        internal static bool IsTypeVisible(Type type)
        {
            // IsVisible is true only if the type and every declaring type around it are public.
            return type.IsVisible;
        }
    }
}
