using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.Drawing;

namespace ClassHierarchyViewer
{
    /// <summary>
    /// This contains static helper methods that do not depend upon global state (such as ClassHierarchyViewer app settings).
    /// </summary>
    internal static class Helpers
    {
        // Some private statics here to reduce lookups of the "common" types
        private static readonly Type _objectType = typeof(object);
        private static readonly Type _enumType = typeof(System.Enum);
        private static readonly Type _valueType = typeof(System.ValueType);

        /// <summary>
        /// Populates an ImageList with the appropriate image keys.
        /// </summary>
        /// <param name="list">The ImageList to populate.</param>
        internal static void PopulateImageList(ImageList list)
        {
            // call to PopulateImageList
            ImageKeyUtils.PopulateImageList(list);
        }

        /// <summary>
        /// Adds nested types to the TreeNode for the given type.
        /// </summary>
        /// <param name="node">The node to add to.</param>
        /// <param name="enclosingType">The type that encloses the nested types.</param>
        private static void AddNestedTypeToClassList(TreeNode node, Type enclosingType)
        {
            // Non-public nested types are included, so private nested classes still appear in the
            // list.
            BindingFlags bfAll = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (Type t in enclosingType.GetNestedTypes(bfAll))
            {
                TreeNode tn = GetClassListNodeFromType(t);
                // Recursion builds each nested type's whole subtree before it is attached, so
                // nesting of any depth is shown.
                AddNestedTypeToClassList(tn, t);
                node.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// Populates the TreeView with the (sorted) class layout of the given Assembly.
        /// </summary>
        /// <param name="view">The TreeView to populate.</param>
        /// <param name="assembly">The Assembly.</param>
        internal static void PopulateClassList(TreeView view, Assembly assembly)
        {
            // lock the UI to speed things up considerably
            view.BeginUpdate();
            // Clearing inside BeginUpdate avoids repainting an empty tree before the new nodes
            // arrive.
            view.Nodes.Clear();

            // Any failure, for example from GetTypes, is shown to the user and not rethrown. The
            // tree may be left partly filled, and EndUpdate still runs.
            try
            {
                // get the types
                Type[] types = assembly.GetTypes();

                // sort em, and filter the outermost ones (others are taken by recursion)
                var groups = from t in types
                             where t.IsNested == false
                             group t by t.Namespace into g
                             orderby g.Key
                             select g;

                // Types in the global namespace form a group whose key is null, and they sort
                // ahead of the named namespaces.
                foreach (var g in groups)
                {
                    TreeNode nsn = new TreeNode(g.Key);
                    nsn.ToolTipText = g.Key;
                    nsn.ImageKey = ImageKeys.Namespace;
                    nsn.SelectedImageKey = ImageKeys.Namespace;

                    // items in the groupby can be ordered each time since it is a small number
                    foreach (Type t in from t in g orderby t.Name select t)
                    {
                        TreeNode tn = GetClassListNodeFromType(t);
                        AddNestedTypeToClassList(tn, t);
                        nsn.Nodes.Add(tn);
                    }

                    view.Nodes.Add(nsn);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            // unlock the UI
            view.EndUpdate();
        }

        /// <summary>
        /// Populates the TreeView with the class hierarchy of the given Type.
        /// </summary>
        /// <param name="view">The TreeView.</param>
        /// <param name="type">The Type.</param>
        /// <param name="getFullName">If true, the Type's full name will be used.</param>
        internal static void PopulateClassHierarchy(TreeView view, Type type, bool getFullName)
        {
            // lock the UI
            view.BeginUpdate();

            // The view's Tag holds the type the hierarchy was built for, for later use by callers.
            view.Nodes.Clear();

            // Store a reference to the original node in the TreeView Tag
            view.Tag = type;

            // get a node for this type
            TreeNode rootNode = GetClassHierarchyNodeFromType(type, getFullName);

            // storage for the derived types.
            TreeNode baseNode = null; TreeNode lastNode = null;

            // determine the type of the node.
            if (type.IsInterface == true)
            {
                // Interfaces have no base chain, so the interface itself is the top of the tree.
                lastNode = rootNode;
                AddDerivedTypeNodes(rootNode, getFullName);
            }
            else if (type.IsClass == true)
            {
                if (_objectType == type)
                {
                    lastNode = rootNode;
                }
                else
                {
                    // Each ancestor becomes the parent of the previous node. When the loop ends,
                    // lastNode is the System.Object node at the top. For example, C : B : A gives
                    // object > A > B > C.
                    Type t = type.BaseType;
                    baseNode = GetClassHierarchyNodeFromType(t, getFullName);
                    lastNode = baseNode;

                    // This ends because every class chain other than object's reaches
                    // System.Object. Object itself is handled above.
                    while (t != _objectType)
                    {
                        t = t.BaseType;
                        TreeNode tn = GetClassHierarchyNodeFromType(t, getFullName);
                        tn.Nodes.Add(lastNode);
                        lastNode = tn;
                    }
                    // Attaching the selected type under its direct base happens after the chain is
                    // built, so baseNode is already linked into the tree.
                    baseNode.Nodes.Add(rootNode);
                }
                AddDerivedTypeNodes(rootNode, getFullName);
            }
            else if (type.IsEnum == true)
            {
                // Enums get the fixed chain object > ValueType > Enum > type, with no reflection
                // walk.
                lastNode = GetClassHierarchyNodeFromType(_objectType, getFullName);
                baseNode = GetClassHierarchyNodeFromType(_enumType, getFullName);
                TreeNode vtn = GetClassHierarchyNodeFromType(_valueType, getFullName);
                lastNode.Nodes.Add(vtn);
                vtn.Nodes.Add(baseNode);
                baseNode.Nodes.Add(rootNode);
            }
            else
            {
                // Every remaining type, which in practice means structs, gets object > ValueType >
                // type.
                lastNode = GetClassHierarchyNodeFromType(_objectType, getFullName);
                baseNode = GetClassHierarchyNodeFromType(_valueType, getFullName);
                lastNode.Nodes.Add(baseNode);
                baseNode.Nodes.Add(rootNode);
            }

            // Only the topmost node is added to the view. The rest of the tree hangs below it.
            view.Nodes.Add(lastNode);
            // Selecting the root node makes the tree expand to show the type that was asked for.
            view.SelectedNode = rootNode;

            // unlock the UI
            view.EndUpdate();
        }

        /// <summary>
        /// Populates the TreeView with the members of the given type.
        /// </summary>
        /// <param name="view">The TreeView.</param>
        /// <param name="type">The Type.</param>
        /// <param name="getFullName">If true, full names will be used when type names are needed.</param>
        internal static void PopulateMemberList(TreeView view, Type type, bool getFullName, bool useAlias)
        {
            // lock the UI
            view.BeginUpdate();

            view.Nodes.Clear();

            // Store a reference to the original node in the TreeView Tag
            view.Tag = type;

            foreach (MemberInfo member in GetMembers(type))
            {
                // create node for member
                TreeNode node = GetMemberNodeFromMember(member, getFullName, useAlias);
                // add to view root
                view.Nodes.Add(node);
            }

            // unlock the UI
            view.EndUpdate();
        }

        /// <summary>
        /// Adds nodes for the derived types of a given node.
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        /// <param name="getFullName">If true, the full name of nodes are retrieved in GetTypeName.</param>
        internal static void AddDerivedTypeNodes(TreeNode rootNode, bool getFullName)
        {
            // Searches only the assembly of the node's type and adds one level of derived types.
            // It relies on the node's Tag holding a Type.
            foreach (Type derivedType in GetDeriviedTypes(rootNode.Tag as Type))
            {
                TreeNode derivedNode = GetClassHierarchyNodeFromType(derivedType, getFullName);
                rootNode.Nodes.Add(derivedNode);
            }
        }

        /// <summary>
        /// Create a TreeNode for the given type.
        /// </summary>
        /// <param name="type">The Type to create a node for.</param>
        /// <returns>A new TreeNode.</returns>
        private static TreeNode GetClassListNodeFromType(Type type)
        {
            TreeNode node = new TreeNode();
            node.Text = GetTypeName(type, false, false);
            node.ToolTipText = GetTypeName(type, true, false);
            string imageKey = GetTypeImageKey(type);
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;
            node.Tag = type;

            // Types that are not visible outside their assembly are shown in gray.
            if (type.IsVisible == false)
            {
                node.ForeColor = Color.Gray;
            }


            return node;
        }

        /// <summary>
        /// Create a TreeNode for the given type.
        /// </summary>
        /// <param name="type">The Type to create a node for.</param>
        /// <returns>A new TreeNode.</returns>
        private static TreeNode GetClassHierarchyNodeFromType(Type type, bool getFullName)
        {
            TreeNode node = new TreeNode();
            node.Text = GetTypeName(type, getFullName, false);
            // The tooltip always shows the full name without aliases, whatever the display
            // setting.
            node.ToolTipText = GetTypeName(type, true, false);
            string imageKey = GetTypeImageKey(type);
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;
            node.Tag = type;

            return node;
        }

        /// <summary>
        /// Gets the image key for a given type.
        /// </summary>
        /// <param name="type">The type to get the image key for.</param>
        /// <returns></returns>
        private static string GetTypeImageKey(Type type)
        {
            // call to ImageKeyUtils to get image key
            return ImageKeyUtils.GetTypeImageKey(type);
        }

        private static string GetTypeName(Type type, bool getFullName, bool useAlias)
        {
            return type.GetTypeDescription(getFullName, useAlias);
        }

        private static IEnumerable<Type> GetDeriviedTypes(Type type)
        {
            return type.GetDerivedTypes(new Assembly[] { type.Assembly });
        }


        private static TreeNode GetMemberNodeFromMember(MemberInfo member, bool getFullName, bool useAlias)
        {
            // create node
            TreeNode node = new TreeNode();
            node.Text = GetMemberName(member, getFullName, useAlias);
            // The tooltip always uses full names without aliases, so it can tell apart same-named
            // types shown in short form.
            node.ToolTipText = GetMemberName(member, true, false);

            // get key
            string key = GetMemberImageKey(member);
            node.ImageKey = key;
            node.SelectedImageKey = key;
            // store the actual member info
            node.Tag = member;
            // return node
            return node;
        }


        private static string GetMemberImageKey(MemberInfo member)
        {
            // delegate to KeyUtils
            return ImageKeyUtils.GetMemberImageKey(member);
        }

        private static IEnumerable<MemberInfo> GetMembers(Type type)
        {
            // delegate to TypeUtils
            return TypeUtils.GetMembersOrdered(type);
        }

        private static string GetMemberName(MemberInfo member, bool getFullName, bool useAlias)
        {
            switch (member.MemberType)
            {
                case MemberTypes.Constructor:
                    ConstructorInfo ctor = member as ConstructorInfo;
                    return GetConstructorName(ctor, getFullName, useAlias);

                case MemberTypes.Method:
                    MethodInfo method = member as MethodInfo;
                    // Methods display as "Name(params) : ReturnType", for example "ToString() :
                    // string".
                    return String.Format("{0} : {1}", GetMethodName(method, getFullName, useAlias), GetTypeName(method.ReturnType, getFullName, useAlias));

                case MemberTypes.Property:
                    PropertyInfo property = member as PropertyInfo;
                    return String.Format("{0} : {1}", property.Name, GetTypeName(property.PropertyType, getFullName, useAlias));

                case MemberTypes.Field:
                    FieldInfo field = member as FieldInfo;
                    return String.Format("{0} : {1}", field.Name, GetTypeName(field.FieldType, getFullName, useAlias));

                case MemberTypes.Event:
                    EventInfo evt = member as EventInfo;
                    return String.Format("{0} : {1}", evt.Name, GetTypeName(evt.EventHandlerType, getFullName, useAlias));

                default:
                    // GetMembersOrdered yields only constructors, methods, properties, fields and
                    // events, so no other member kind reaches this switch.
                    throw new Exception("Should not reach here!");
            }
        }

        private static string GetConstructorName(ConstructorInfo ctor, bool getFullName, bool useAlias)
        {
            return TypeUtils.GetConstructorDescription(ctor, getFullName, useAlias);
        }

        private static string GetMethodName(MethodInfo method, bool getFullName, bool useAlias)
        {
            return TypeUtils.GetMethodDescription(method, getFullName, useAlias);
        }


        internal static string GetTextRepresentation(TreeNode node, Type rootType, bool getFullName, bool useAlias)
        {
            StringBuilder sb = new StringBuilder();
            TreeView view = node.TreeView;
            // Expanding and collapsing nodes during the walk is hidden behind BeginUpdate.
            view.BeginUpdate();
            GetTextRepresentation(node, rootType, sb, 0, getFullName, useAlias);
            view.EndUpdate();
            return sb.ToString();
        }

        static private void GetTextRepresentation(TreeNode node, Type rootType, StringBuilder sb, int indentLevel, bool getFullName, bool useAlias)
        {
            Type t = node.Tag as Type;
            if (t == null)
            {
                // A node whose Tag is not a Type ends output for its whole subtree.
                return;
            }
            // The original expansion state is saved so the node can be put back the way it was.
            bool expanded = node.IsExpanded;
            if ((t == rootType) || t.IsSubclassOf(rootType) || (expanded == false))
            {  // so that we can show the nodes we want...
                node.Expand();
            }

            string text = GetTypeName(t, getFullName, useAlias);
            // Two spaces per level, so a node at level 2 is indented by 4 spaces.
            sb.Append(new string(' ', indentLevel * 2));
            sb.AppendLine(text);
            // Children are walked whether or not the node is expanded. Expansion only changes what
            // the view displays.
            foreach (TreeNode child in node.Nodes)
            {
                GetTextRepresentation(child, rootType, sb, indentLevel + 1, getFullName, useAlias);
            }

            // collapse this node if it wasn't already expanded
            if (expanded == false)
            {
                // Collapses only nodes this walk opened, so the user's expanded nodes stay open.
                node.Collapse();
            }
        }

    }
}
