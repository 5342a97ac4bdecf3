/*
 * Maps reflected types and members to string keys that name icons, and fills a WinForms ImageList
 * with one image per key so a control can look each icon up by key. ImageKeys holds the key
 * strings. PopulateImageList stores each key with an embedded resource image, and the Get*ImageKey
 * methods return those same keys, so a returned key shows an image only once PopulateImageList has
 * run on the list the control uses. Type keys come from a table of four-key arrays indexed by
 * access level. Member keys are chosen by direct checks on the reflection access flags, and
 * GetMemberImageKey routes a MemberInfo to the right per-kind method by its MemberType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace ClassHierarchyViewer
{
	/// <summary>
	/// Define all the image keys that are used to load corresponding images.
	/// </summary>
	internal static class ImageKeys
	{
		/// <summary>
		/// Each value is both the key PopulateImageList stores an image under and the string a
		/// Get*ImageKey method returns, so editing a value here changes both sides together; a new
		/// key added here shows nothing until PopulateImageList also adds an image for it.
		/// </summary>
		internal static readonly string Namespace = "namespace";
		internal static readonly string ClassPublic = "class_public";
		internal static readonly string ClassPrivate = "class_private";
		internal static readonly string ClassProtected = "class_protected";
		internal static readonly string ClassInternal = "class_internal";
		internal static readonly string InterfacePublic = "interface_public";
		internal static readonly string InterfacePrivate = "interface_private";
		internal static readonly string InterfaceProtected = "interface_protected";
		internal static readonly string InterfaceInternal = "interface_internal";
		internal static readonly string DelegatePublic = "delegate_public";
		internal static readonly string DelegatePrivate = "delegate_private";
		internal static readonly string DelegateProtected = "delegate_protected";
		internal static readonly string DelegateInternal = "delegate_internal";
		internal static readonly string StructPublic = "struct_public";
		internal static readonly string StructPrivate = "struct_private";
		internal static readonly string StructProtected = "struct_protected";
		internal static readonly string StructInternal = "struct_internal";
		internal static readonly string EnumPublic = "enum_public";
		internal static readonly string EnumPrivate = "enum_private";
		internal static readonly string EnumProtected = "enum_protected";
		internal static readonly string EnumInternal = "enum_internal";
		internal static readonly string ConstructorPublic = "ctor_public";
		internal static readonly string ConstructorPrivate = "ctor_private";
		internal static readonly string ConstructorProtected = "ctor_protected";
		internal static readonly string ConstructorInternal = "ctor_internal";
		internal static readonly string MethodPublic = "method_public";
		internal static readonly string MethodPrivate = "method_private";
		internal static readonly string MethodProtected = "method_protected";
		internal static readonly string MethodInternal = "method_internal";
		internal static readonly string PropertyPublic = "property_public";
		internal static readonly string PropertyPrivate = "property_private";
		internal static readonly string PropertyProtected = "property_protected";
		internal static readonly string PropertyInternal = "property_internal";
		internal static readonly string FieldPublic = "field_public";
		internal static readonly string FieldPrivate = "field_private";
		internal static readonly string FieldProtected = "field_protected";
		internal static readonly string FieldInternal = "field_internal";
		internal static readonly string ConstantPublic = "constant_public";
		internal static readonly string ConstantPrivate = "constant_private";
		internal static readonly string ConstantProtected = "constant_protected";
		internal static readonly string ConstantInternal = "constant_internal";
		internal static readonly string EventPublic = "event";
		internal static readonly string EventPrivate = "event_private";
		internal static readonly string EventProtected = "event_protected";
		internal static readonly string EventInternal = "event_internal";
	}

	/// <summary>
	/// Utility class to hange image related tasks.
	/// </summary>
	internal static class ImageKeyUtils
	{
		/// <summary>
		/// Populates the image list used by Visual Studio Object browser
		/// </summary>
		/// <param name="list"></param>
		internal static void PopulateImageList(ImageList list)
		{
			// Images are added with keys so callers can find them by key rather than by position;
			// each key is paired with the resource of the same kind and access level, and the
			// order of these calls only sets each image's index.
			list.Images.Add(ImageKeys.Namespace, ClassHierarchyViewer.Properties.Resources.VSObject_Namespace);
			list.Images.Add(ImageKeys.ClassPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Class);
			list.Images.Add(ImageKeys.ClassPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Class_Private);
			list.Images.Add(ImageKeys.ClassProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Class_Protected);
			list.Images.Add(ImageKeys.ClassInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Class_Internal);
			list.Images.Add(ImageKeys.InterfacePublic, ClassHierarchyViewer.Properties.Resources.VSObject_Interface);
			list.Images.Add(ImageKeys.InterfacePrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Interface_Private);
			list.Images.Add(ImageKeys.InterfaceProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Interface_Protected);
			list.Images.Add(ImageKeys.InterfaceInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Interface_Internal);
			list.Images.Add(ImageKeys.DelegatePublic, ClassHierarchyViewer.Properties.Resources.VSObject_Delegate);
			list.Images.Add(ImageKeys.DelegatePrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Delegate_Private);
			list.Images.Add(ImageKeys.DelegateProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Delegate_Protected);
			list.Images.Add(ImageKeys.DelegateInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Delegate_Internal);
			list.Images.Add(ImageKeys.StructPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Structure);
			list.Images.Add(ImageKeys.StructPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Structure_Private);
			list.Images.Add(ImageKeys.StructProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Structure_Protected);
			list.Images.Add(ImageKeys.StructInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Structure_Internal);
			list.Images.Add(ImageKeys.EnumPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Enum);
			list.Images.Add(ImageKeys.EnumPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Enum_Private);
			list.Images.Add(ImageKeys.EnumProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Enum_Protected);
			list.Images.Add(ImageKeys.EnumInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Enum_Internal);
			list.Images.Add(ImageKeys.ConstructorPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Constructor);
			list.Images.Add(ImageKeys.ConstructorProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Constructor_Protected);
			list.Images.Add(ImageKeys.ConstructorPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Constructor_Private);
			list.Images.Add(ImageKeys.ConstructorInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Constructor_Internal);
			list.Images.Add(ImageKeys.MethodPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Method);
			list.Images.Add(ImageKeys.MethodPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Method_Private);
			list.Images.Add(ImageKeys.MethodProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Method_Protected);
			list.Images.Add(ImageKeys.MethodInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Method_Internal);
			list.Images.Add(ImageKeys.PropertyPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Properties);
			list.Images.Add(ImageKeys.PropertyPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Properties_Private);
			list.Images.Add(ImageKeys.PropertyProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Properties_Protected);
			list.Images.Add(ImageKeys.PropertyInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Properties_Internal);
			list.Images.Add(ImageKeys.FieldPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Field);
			list.Images.Add(ImageKeys.FieldPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Field_Private);
			list.Images.Add(ImageKeys.FieldProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Field_Protected);
			list.Images.Add(ImageKeys.FieldInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Field_Internal);
			list.Images.Add(ImageKeys.ConstantPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Constant);
			list.Images.Add(ImageKeys.ConstantPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Constant_Private);
			list.Images.Add(ImageKeys.ConstantProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Constant_Protected);
			list.Images.Add(ImageKeys.ConstantInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Constant_Internal);
			list.Images.Add(ImageKeys.EventPublic, ClassHierarchyViewer.Properties.Resources.VSObject_Event);
			list.Images.Add(ImageKeys.EventPrivate, ClassHierarchyViewer.Properties.Resources.VSObject_Event_Private);
			list.Images.Add(ImageKeys.EventProtected, ClassHierarchyViewer.Properties.Resources.VSObject_Event_Protected);
			list.Images.Add(ImageKeys.EventInternal, ClassHierarchyViewer.Properties.Resources.VSObject_Event_Internal);
		}

		/// <summary>
		/// For each type kind, four keys in a fixed order: public, internal, protected, private.
		/// GetTypeImageKeyCore picks by index 0 to 3, so every array must keep this order and
		/// length.
		/// </summary>
		static Dictionary<String, string[]> _typeKeys = new Dictionary<string, string[]>
		{
			{"class",new String[] {ImageKeys.ClassPublic, ImageKeys.ClassInternal, ImageKeys.ClassProtected, ImageKeys.ClassPrivate}},
			{"interface",new String[] {ImageKeys.InterfacePublic, ImageKeys.InterfaceInternal, ImageKeys.InterfaceProtected, ImageKeys.InterfacePrivate}},
			{"delegate", new String[] {ImageKeys.DelegatePublic, ImageKeys.DelegateInternal, ImageKeys.DelegateProtected, ImageKeys.DelegatePrivate}},
			{"struct", new String[] {ImageKeys.StructPublic, ImageKeys.StructInternal, ImageKeys.StructProtected, ImageKeys.StructPrivate}},
			{"enum", new String[] {ImageKeys.EnumPublic, ImageKeys.EnumInternal, ImageKeys.EnumProtected, ImageKeys.EnumPrivate}}
		};
		/// <summary>
		/// Picks one of the four keys from the type's visibility. Index 0 is for public top-level
		/// or nested-public types, and 1 is for non-public top-level or nested internal types.
		/// Index 2 covers the nested protected forms, including protected internal and private
		/// protected. Index 3 takes what is left, which is a nested private type. For example, a
		/// private class nested in another class fails the first three tests and gets
		/// class_private.
		/// </summary>
		static string GetTypeImageKeyCore(Type type, string[] keys)
		{
			if (type.IsPublic || type.IsNestedPublic)
				return keys[0];
			else if (type.IsNotPublic || type.IsNestedAssembly)
				return keys[1];
			else if (type.IsNestedFamily || type.IsNestedFamANDAssem || type.IsNestedFamORAssem)
				return keys[2];
			return keys[3];
		}
		internal static string GetTypeImageKey(Type type)
		{
			// Enums are value types as well, so this test must run before IsValueType, or every
			// enum would get a struct key.
			if (type.IsEnum)
				return GetTypeImageKeyCore(type, _typeKeys["enum"]);
			// Reached only by non-enum value types, so structs and primitive types such as int
			// both get struct keys.
			if (type.IsValueType)
				return GetTypeImageKeyCore(type, _typeKeys["struct"]);
			if (type.IsInterface)
				return GetTypeImageKeyCore(type, _typeKeys["interface"]);
			// Delegate types declared in C# derive directly from MulticastDelegate. The second
			// test also accepts types deriving straight from Delegate but excludes
			// MulticastDelegate itself, whose base is Delegate, so Delegate and MulticastDelegate
			// both fall through to the class keys.
			if (typeof(MulticastDelegate) == type.BaseType ||
				typeof(Delegate) == type.BaseType && typeof(MulticastDelegate) != type)
				return GetTypeImageKeyCore(type, _typeKeys["delegate"]);

			// Every remaining type, such as an ordinary class, gets a class key chosen by the same
			// visibility rules.
			return GetTypeImageKeyCore(type, _typeKeys["class"]);
			
		}

		internal static string GetConstructorImageKey(ConstructorInfo ctor)
		{
			// Returns an empty string for a null argument, which includes a failed as-cast in
			// GetMemberImageKey.
			if (ctor == null)
				return string.Empty;

			// IsAssembly is true only for plain internal, so protected internal and private
			// protected constructors end in the last branch with plain protected ones and get the
			// protected key.
			if (ctor.IsPublic)
				return ImageKeys.ConstructorPublic;
			else if (ctor.IsAssembly)
				return ImageKeys.ConstructorInternal;
			else if (ctor.IsPrivate)
				return ImageKeys.ConstructorPrivate;
			else
				return ImageKeys.ConstructorProtected;
		}

		internal static string GetMethodImageKey(MethodInfo method)
		{
			// Null gives an empty string here as well, the same as for constructors.
			if (method == null)
				return string.Empty;
			// Same test order as for constructors: public, then plain internal, then private, with
			// every protected form falling to the last branch.
			if (method.IsPublic)
				return ImageKeys.MethodPublic;
			else if (method.IsAssembly)
				return ImageKeys.MethodInternal;
			else if (method.IsPrivate)
				return ImageKeys.MethodPrivate;
			else
				return ImageKeys.MethodProtected;
		}

		internal static string GetPropertyImageKey(PropertyInfo prop)
		{
			// Passing true includes non-public accessors, so a property whose getter is private is
			// still seen. When only one accessor exists, that accessor alone decides the key.
			MethodInfo gm = prop.GetGetMethod(true);
			MethodInfo sm = prop.GetSetMethod(true);
			// With both accessors, the one whose accessibility compares greater in the
			// Accessibility enum's order is used. For example, if the setter's value is below the
			// getter's, the getter's value is taken.
			Accessibility accessibility = null == gm ? TypeUtils.GetMethodAccessibility(sm) : null == sm ? TypeUtils.GetMethodAccessibility(gm) :
				(TypeUtils.GetMethodAccessibility(sm) < TypeUtils.GetMethodAccessibility(gm) ? TypeUtils.GetMethodAccessibility(gm) : TypeUtils.GetMethodAccessibility(sm));
			switch(accessibility)
			{
				case Accessibility.Public:
					return ImageKeys.PropertyPublic;
				case Accessibility.Assembly:
					return ImageKeys.PropertyInternal;
				case Accessibility.Private:
					return ImageKeys.PropertyPrivate;
				// Any value not listed above falls to the protected key.
				default:
					return ImageKeys.PropertyProtected;
			}
		}

		internal static string GetFieldImageKey(FieldInfo field)
		{
			// Readonly fields (IsInitOnly) and const fields (IsLiteral) both get constant keys;
			// all other fields get field keys.
			if (field.IsInitOnly || field.IsLiteral) // const
			{
				// Same order as for methods: protected internal and private protected fields reach
				// the final return and get the protected constant key.
				if (field.IsPublic)
					return ImageKeys.ConstantPublic;
				else if (field.IsAssembly)
					return ImageKeys.ConstantInternal;
				else if (field.IsPrivate)
					return ImageKeys.ConstantPrivate;
				return ImageKeys.ConstantProtected;
			}
			else
			{
				// Mutable fields go through the same visibility tests, this time returning field
				// keys.
				if (field.IsPublic)
					return ImageKeys.FieldPublic;
				else if (field.IsAssembly)
					return ImageKeys.FieldInternal;
				else if (field.IsPrivate)
					return ImageKeys.FieldPrivate;
				return ImageKeys.FieldProtected;
			}
		}

		internal static string GetEventImageKey(EventInfo evt)
		{
			// Events follow the same pattern as properties, with the add and remove accessors in
			// place of get and set, and true includes non-public accessors.
			MethodInfo am = evt.GetAddMethod(true);
			MethodInfo rm = evt.GetRemoveMethod(true);
			// When one accessor is missing the other decides. When both exist, the greater
			// Accessibility value wins, the same rule as for properties.
			Accessibility accessibility = null == am ? TypeUtils.GetMethodAccessibility(rm) : null == rm ? TypeUtils.GetMethodAccessibility(am) :
				(TypeUtils.GetMethodAccessibility(rm) < TypeUtils.GetMethodAccessibility(am) ? TypeUtils.GetMethodAccessibility(am) : TypeUtils.GetMethodAccessibility(rm));
			switch(accessibility)
			{
				case Accessibility.Public:
					return ImageKeys.EventPublic;
				case Accessibility.Assembly:
					return ImageKeys.EventInternal;
				case Accessibility.Private:
					return ImageKeys.EventPrivate;
				default:
					// Every value not matched above maps to the protected event key.
					return ImageKeys.EventProtected;
			}
		}

		internal static string GetMemberImageKey(MemberInfo member)
		{
			// Chooses the helper from MemberType and casts with as, so each helper receives the
			// matching reflection class for its kind.
			switch (member.MemberType)
			{
				case MemberTypes.Constructor:
					return GetConstructorImageKey(member as ConstructorInfo);
				case MemberTypes.Method:
					return GetMethodImageKey(member as MethodInfo);
				case MemberTypes.Property:
					return GetPropertyImageKey(member as PropertyInfo);
				case MemberTypes.Field:
					return GetFieldImageKey(member as FieldInfo);
				case MemberTypes.Event:
					return GetEventImageKey(member as EventInfo);
				default:
					// Nested types, custom members and any other MemberType have no key here and
					// throw, so callers must pass only constructors, methods, properties, fields
					// or events.
					throw new Exception("Should not reach here!");
			}
		}
	}
}
