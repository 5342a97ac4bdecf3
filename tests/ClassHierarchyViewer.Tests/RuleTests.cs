/*
 * Tests the type-description and derived-type extension methods and the image-key helpers
 * directly, without opening a window. Types come from the sample namespace and from the base class
 * library.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ClassHierarchyViewer.Tests.Sample;
using Xunit;

namespace ClassHierarchyViewer.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Across these cases, aliases apply to type arguments and arrays, full names use CLR names
        /// even with aliases on, and nested types are joined with a dot.
        /// </summary>
        [Theory]
        [InlineData(typeof(Dictionary<string, int>), false, true, "Dictionary<string, int>")]
        [InlineData(typeof(Dictionary<string, int>), true, true, "System.Collections.Generic.Dictionary<System.String, System.Int32>")]
        [InlineData(typeof(Outer.Inner), true, false, "ClassHierarchyViewer.Tests.Sample.Outer.Inner")]
        [InlineData(typeof(Outer.Inner), false, false, "Inner")]
        [InlineData(typeof(int[,,]), false, true, "int[,,]")]
        [InlineData(typeof(int), false, false, "Int32")]
        public void TypeDescription(Type type, bool getFullName, bool useAlias, string expected)
        {
            Assert.Equal(expected, type.GetTypeDescription(getFullName, useAlias));
        }

        [Fact]
        public void DerivedTypesOfClosedGenericInterface()
        {
            // String implements IEnumerable<char>, so a closed generic interface must match its
            // implementers.
            Assert.Contains(typeof(string), typeof(IEnumerable<char>).GetDerivedTypes(new[] { typeof(string).Assembly }));
        }

        [Theory]
        [InlineData("Color", "enum_public")]
        [InlineData("Point", "struct_public")]
        [InlineData("IShape", "interface_public")]
        [InlineData("Handler", "delegate_public")]
        [InlineData("Shape", "class_public")]
        [InlineData("Hidden", "class_internal")]
        [InlineData("Outer+Guarded", "class_protected")]
        [InlineData("Outer+Secret", "struct_private")]
        public void TypeImageKeyFollowsKindAndAccess(string name, string key)
        {
            // Nested types use reflection's "+" separator, and throwOnError makes a mistyped name
            // fail at once.
            Type type = typeof(Shape).Assembly.GetType(typeof(Shape).Namespace + "." + name, true);
            Assert.Equal(key, ImageKeyUtils.GetTypeImageKey(type));
        }

        [Fact]
        public void MemberImageKeyTakesTheWiderAccessorAndReadonlyAsConstant()
        {
            BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Size has a public getter and a private setter, so the wider access, public, decides
            // the key.
            Assert.Equal("property_public", ImageKeyUtils.GetMemberImageKey(typeof(Shape).GetProperty("Size", all)));
            // The protected readonly field Id is keyed as a constant.
            Assert.Equal("constant_protected", ImageKeyUtils.GetMemberImageKey(typeof(Shape).GetField("Id", all)));
        }
    }
}
