/*
 * Exercises the real MainForm through its named controls, using reflection to invoke protected
 * handlers such as OnKeyDown, OnFileOk and OnDragDrop in place of user input. Each test calls
 * Start to open a window, then reads the class list, hierarchy and member trees, and Dispose
 * releases that window afterwards. This test assembly is itself the assembly the viewer loads, and
 * trees are compared after being dumped to indented text. Parallel runs are disabled because
 * CloseMessageBox takes any open form other than MainForm as the box, and the clipboard is shared
 * by the whole process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClassHierarchyViewer.Tests.Sample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClassHierarchyViewer.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so form holds the window of a single test only.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        static readonly Assembly SampleAssembly = typeof(Shape).Assembly;
        static readonly string SampleNamespace = typeof(Shape).Namespace;
        // A real assembly under a name that is neither .dll nor .exe.
        static readonly string SampleAsText = CopySample();
        /// <summary>
        /// Assigned by Start; it stays null in a test that never calls Start, which is why Dispose
        /// uses the null-conditional call.
        /// </summary>
        MainForm form;

        // Opens the window as Program.Main does, with the given command-line argument.
        void Start(string arg)
        {
            form = new MainForm(arg);
            form.Show();
            // Lets pending window messages be processed before the test inspects the controls.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        static string CopySample()
        {
            // GetTempFileName creates an empty file, and appending ".txt" names a different file
            // that does not exist yet, so File.Copy does not fail on an existing target.
            string path = Path.GetTempFileName() + ".txt";
            File.Copy(SampleAssembly.Location, path);
            return path;
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested containers too, and Single throws when the name matches no control
            // or several, so a renamed or duplicated control fails the test at this point.
            return (T)form.Controls.Find(name, true).Single();
        }

        TreeView ClassList { get { return Find<TreeView>("treeViewClassList"); } }
        TreeView Hierarchy { get { return Find<TreeView>("treeViewClassHierarchy"); } }
        TreeView Members { get { return Find<TreeView>("treeViewClassMember"); } }
        ComboBox AssemblyName { get { return Find<ComboBox>("comboBoxAssemblyName"); } }

        static void Raise(Type declaring, object target, string method, EventArgs e)
        {
            // Invoking the protected On* method performs virtual dispatch and raises the matching
            // event, so both overrides in the target's class and handlers the form attached are
            // reached.
            declaring.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
        }

        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            // Depth-first pre-order: each node is followed by all of its descendants, collapsed
            // ones included.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        static TreeNode NodeOf(TreeView view, Type type)
        {
            // Throws if no node is tagged with the type, and returns the first one in pre-order if
            // several are.
            return All(view.Nodes).First(n => n.Tag as Type == type);
        }

        // The tree as indented text, two spaces a level, whether or not a node is expanded.
        static string Dump(TreeNodeCollection nodes, int level = 0)
        {
            StringBuilder sb = new StringBuilder();
            foreach (TreeNode node in nodes)
            {
                // For example, Object at level 0 with a child Shape gives "Object", then "
                // Shape", each on its own line.
                sb.Append(' ', level * 2).AppendLine(node.Text).Append(Dump(node.Nodes, level + 1));
            }
            return sb.ToString();
        }

        static string Lines(params string[] lines)
        {
            // Every line, the last included, ends with a newline, which matches Dump, where
            // AppendLine ends each node.
            return string.Concat(lines.Select(l => l + Environment.NewLine));
        }

        // Runs the action while a timer closes the message box it opens; returns the box's caption.
        static string CloseMessageBox(Action action)
        {
            string caption = null;
            // This is the Windows Forms timer, so Tick runs on the UI thread; the message box's
            // modal loop keeps pumping messages, so Tick fires while action is still blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // If action opens no box, nothing is found, the timer runs until it is disposed,
                // and the method returns null.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainForm));
                if (box != null)
                {
                    timer.Stop();
                    caption = box.Text;
                    box.Close();
                }
            };
            timer.Start();
            action();
            // Disposing stops the timer so it cannot close a form opened later in the test.
            timer.Dispose();
            return caption;
        }

        void AssertSampleLoaded()
        {
            Assert.Equal(SampleAssembly.FullName, AssemblyName.Text);
            TreeNode ns = ClassList.Nodes.Cast<TreeNode>().Single(n => n.Text == SampleNamespace);
            Assert.Contains("Shape", ns.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Nested types appear under their declaring type, so Outer's first child must be
            // Inner.
            Assert.Equal("Inner", NodeOf(ClassList, typeof(Outer)).Nodes[0].Text);
        }

        void SelectInClassList(Type type)
        {
            // Setting SelectedNode is what these tests rely on to rebuild the hierarchy and member
            // views.
            ClassList.SelectedNode = NodeOf(ClassList, type);
        }

        [Fact]
        public void StartWithAssemblyPathListsNamespacesAndTypes()
        {
            Start(SampleAssembly.Location);
            AssertSampleLoaded();
        }

        [Fact]
        public void StartWithOtherArgumentIsIgnored()
        {
            // The copy is a valid assembly, so an empty list shows the form goes by the file
            // extension.
            Start(SampleAsText);
            Assert.Empty(ClassList.Nodes);
            Assert.Equal(string.Empty, AssemblyName.Text);
        }

        [Fact]
        public void StartWithMissingAssemblyOpensEmptyWindow()
        {
            Start(Path.Combine(Path.GetTempPath(), "no-such-dir", "missing.dll"));
            Assert.Empty(ClassList.Nodes);
        }

        [Fact]
        public void LoadByNameWithButtonAndEnter()
        {
            Start(null);
            AssemblyName.Text = SampleAssembly.GetName().Name;
            Find<Button>("buttonLoadAssemblyFromString").PerformClick();
            AssertSampleLoaded();

            // Clearing first means the next check passes only if Enter reloaded the tree.
            ClassList.Nodes.Clear();
            AssemblyName.Text = SampleAssembly.GetName().Name;
            Raise(typeof(ComboBox), AssemblyName, "OnKeyDown", new KeyEventArgs(Keys.Return));
            AssertSampleLoaded();

            AssemblyName.Text = "  ";
            // A whitespace-only name opens no message box (null caption), keeps the text as typed
            // and leaves the earlier tree in place.
            Assert.Null(CloseMessageBox(Find<Button>("buttonLoadAssemblyFromString").PerformClick));
            Assert.Equal("  ", AssemblyName.Text);
            Assert.NotEmpty(ClassList.Nodes);
        }

        [Fact]
        public void OpenFileLoadsChosenFileAndKeepsDialogOpenOnBadFile()
        {
            Start(null);
            // The dialog is taken from its field and OnFileOk is raised directly, so no dialog is
            // ever shown.
            OpenFileDialog dialog = (OpenFileDialog)typeof(MainForm)
                .GetField("openFileDialogAssembly", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

            string bad = Path.GetTempFileName() + ".dll";
            File.WriteAllText(bad, "not an assembly");
            dialog.FileName = bad;
            CancelEventArgs badOk = new CancelEventArgs();
            Assert.Equal("Error", CloseMessageBox(() => Raise(typeof(FileDialog), dialog, "OnFileOk", badOk)));
            // Cancel set to true is what keeps a real dialog open for another choice.
            Assert.True(badOk.Cancel);
            Assert.Empty(ClassList.Nodes);

            dialog.FileName = SampleAssembly.Location;
            CancelEventArgs ok = new CancelEventArgs();
            Raise(typeof(FileDialog), dialog, "OnFileOk", ok);
            Assert.False(ok.Cancel);
            AssertSampleLoaded();
        }

        [Fact]
        public void DroppedAssemblyLoadsAndOtherFilesAreIgnored()
        {
            Start(null);
            // Wraps a single path in a FileDrop data object, as when one file is dropped on the
            // window.
            Action<string> drop = path => Raise(typeof(Control), form, "OnDragDrop", new DragEventArgs(
                new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            drop(SampleAsText);
            Assert.Empty(ClassList.Nodes);
            drop(SampleAssembly.Location);
            AssertSampleLoaded();
        }

        [Fact]
        public void SelectingTypeBuildsItsHierarchy()
        {
            Start(SampleAssembly.Location);
            SelectInClassList(typeof(Rectangle));
            // The base-class chain runs from Object down to the selected type, with its derived
            // types below it.
            Assert.Equal(Lines("Object", "  Shape", "    Polygon", "      Rectangle", "        Square"), Dump(Hierarchy.Nodes));
            SelectInClassList(typeof(IShape));
            // For an interface, the interface is the root and the types implementing it are listed
            // flat beneath it in name order.
            Assert.Equal(Lines("IShape", "  Polygon", "  Rectangle", "  Shape", "  Square"), Dump(Hierarchy.Nodes));
            SelectInClassList(typeof(Color));
            Assert.Equal(Lines("Object", "  ValueType", "    Enum", "      Color"), Dump(Hierarchy.Nodes));
            SelectInClassList(typeof(Point));
            Assert.Equal(Lines("Object", "  ValueType", "    Point"), Dump(Hierarchy.Nodes));
        }

        [Fact]
        public void ExpandingLoadsDerivedTypesOnceAndExpandAllLoadsTheTree()
        {
            Start(SampleAssembly.Location);
            SelectInClassList(typeof(Shape));
            TreeNode shape = NodeOf(Hierarchy, typeof(Shape));
            shape.Expand();
            shape.Collapse();
            shape.Expand();
            // Dump includes collapsed nodes, so a missing Square shows derived types are loaded
            // only as far as expansion has reached, and the repeated Expand must not add Polygon
            // twice.
            Assert.Equal(Lines("Object", "  Shape", "    Polygon", "      Rectangle"), Dump(Hierarchy.Nodes));

            Find<Button>("buttonExpandAll").PerformClick();
            Assert.Equal(Lines("Object", "  Shape", "    Polygon", "      Rectangle", "        Square"), Dump(Hierarchy.Nodes));
        }

        [Fact]
        public void SelectingTypeInHierarchyFillsMemberList()
        {
            Start(SampleAssembly.Location);
            SelectInClassList(typeof(Square));
            Hierarchy.SelectedNode = NodeOf(Hierarchy, typeof(Shape));

            List<TreeNode> members = Members.Nodes.Cast<TreeNode>().ToList();
            MemberTypes[] kinds = members.Select(n => ((MemberInfo)n.Tag).MemberType).ToArray();
            MemberTypes[] order = { MemberTypes.Constructor, MemberTypes.Method, MemberTypes.Property, MemberTypes.Field, MemberTypes.Event };
            Assert.Equal(kinds.OrderBy(k => Array.IndexOf(order, k)).ToArray(), kinds);
            // Distinct keeps first-occurrence order, so together with the check above this
            // requires all five kinds, each in one group, in this order.
            Assert.Equal(order, kinds.Distinct().ToArray());

            // Last: the event's backing field has the same text and comes before it.
            Func<string, string> key = text => members.Last(n => n.Text == text).ImageKey;
            Assert.Equal(new[] { ".ctor()", ".ctor(int)" }, members.Take(2).Select(n => n.Text));
            // The public parameterless and protected int constructors map to keys carrying their
            // access.
            Assert.Equal("ctor_public", key(".ctor()"));
            Assert.Equal("ctor_protected", key(".ctor(int)"));
            Assert.Equal("method_private", key("Draw(int) : void"));
            Assert.Equal("property_public", key("Area : double"));
            // A const field gets the constant key rather than the field key.
            Assert.Equal("constant_public", key("Max : int"));
            Assert.Equal("field_internal", key("Sides : int"));
            Assert.Equal("field_private", key("name : string"));
            // The protected internal event is keyed as protected.
            Assert.Equal("event_protected", key("Changed : EventHandler"));
        }

        [Fact]
        public void FullNameRebuildsHierarchyAndUseAliasRebuildsMembers()
        {
            Start(SampleAssembly.Location);
            SelectInClassList(typeof(Polygon));
            Func<string, bool> hasMember = text => Members.Nodes.Cast<TreeNode>().Any(n => n.Text == text);
            Assert.True(hasMember("Sides : int"));

            // With aliases off, CLR names such as Int32 appear; turning them on again restores
            // int.
            Find<CheckBox>("checkBoxUseAlias").Checked = false;
            Assert.True(hasMember("Sides : Int32"));
            Assert.False(hasMember("Sides : int"));
            Find<CheckBox>("checkBoxUseAlias").Checked = true;
            Assert.True(hasMember("Sides : int"));

            Find<CheckBox>("checkBoxFullName").Checked = true;
            Assert.Equal(Lines("System.Object", "  " + typeof(Shape).FullName, "    " + typeof(Polygon).FullName, "      " + typeof(Rectangle).FullName),
                Dump(Hierarchy.Nodes));
        }

        [Fact]
        public void CopyToClipboardPutsHierarchyAsIndentedText()
        {
            Start(SampleAssembly.Location);
            SelectInClassList(typeof(Polygon));
            Find<Button>("buttonCopyToClipboard").PerformClick();
            // The copied root uses the alias object while the view shows Object, and the text
            // reaches Square, below the level the view loads when a type is selected.
            Assert.Equal(Lines("object", "  Shape", "    Polygon", "      Rectangle", "        Square"), Clipboard.GetText());
        }
    }
}
