using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RCAddInEventCS;
using StandInHost;
using Xunit;

namespace RCAddInEventCS.Tests
{
    /// <summary>
    /// One test for each thing the add-in does: each starts AppAddIn as the stand-in host does,
    /// reads Form1's tree and log, and raises events through the host's Perform.
    /// </summary>
    public class EventWindowTests
    {
        /// <summary>
        /// The events in the order the tree is expected to list them under Application; the first
        /// test compares them node by node.
        /// </summary>
        static readonly string[] Events =
        {
            "DocumentActivated", "DocumentAfterSave", "DocumentBeforeSave", "DocumentOpened", "DocumentClosed",
            "CurrentLayerChanged", "LayerAdded", "LayerChanged", "LayerDeleting",
            "CurrentDrawingChanged", "DrawingAdded", "DrawingChanged", "DrawingDeleting",
            "LayoutAdded", "LayoutChanged", "LayoutDeleting", "ColorsChanged", "ColorItemChanged",
            "LinetypesChanged", "LinetypeItemAdded", "LinetypeItemChanged", "LinetypeItemDeleting",
            "LinewidthsChanged", "LinewidthItemChanged",
            "ShapeSettingsChanged", "ShapeSettingsStyleAdded", "ShapeSettingsStyleChanged",
            "ShapeSettingsStyleDeleting", "CurrentShapeSettingsStyleChanged",
            "MasterDrawComponentAdded", "MasterDrawComponentDeleting",
            "ShapeAdded", "ShapeChanged", "ShapeDelete", "ApplicationQuit",
        };

        /// <summary>
        /// Each logged line is expected to end with Environment.NewLine, except the ApplicationQuit
        /// line.
        /// </summary>
        static readonly string NL = Environment.NewLine;

        AppAddIn addIn = new AppAddIn();
        Form1 form;
        TreeView tree;
        TextBox log;

        public EventWindowTests()
        {
            // OnStart shows the window modeless, so the constructor returns with the form open and
            // its handlers attached.
            addIn.OnStart();
            // Last picks the most recently added open Form1, which is the one this OnStart showed.
            form = Application.OpenForms.OfType<Form1>().Last();
            // Find searches nested controls too; indexing [0] throws if no control has that name.
            tree = (TreeView)form.Controls.Find("eventTreeView", true)[0];
            log = (TextBox)form.Controls.Find("eventTextBox", true)[0];
        }

        /// <summary>
        /// Raises every event but DocumentBeforeSave (which asks) and ApplicationQuit (which
        /// quits), each with the argument 7, and returns the lines that they should log.
        /// </summary>
        string RaiseEach()
        {
            string expected = "";
            foreach (string name in Events.Where(n => n != "DocumentBeforeSave" && n != "ApplicationQuit"))
            {
                Program.Perform(addIn, name + " 7");
                // ShapeSettingsChanged also ends in "sChanged", so it is tested first and expects
                // "ShapeSettings". ColorsChanged, LinetypesChanged and LinewidthsChanged expect an
                // empty detail. Every other event expects "7", so "LayerAdded 7" gives
                // "Application.LayerAdded : 7".
                string detail = name == "ShapeSettingsChanged" ? "ShapeSettings" : name.EndsWith("sChanged") ? "" : "7";
                expected += "Application." + name + " : " + detail + NL;
            }
            return expected;
        }

        /// <summary>
        /// Answers the next Yes/No box that opens, from a timer that ticks in the box's own loop.
        /// Disposing the returned timer stops it when no box opens.
        /// </summary>
        static Timer Answer(DialogResult answer)
        {
            // A Windows Forms timer ticks through the message loop, and the modal box runs its own
            // loop while Perform is blocked inside it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "保存の確認");
                if (box == null)
                    return;
                // The timer is disposed before answering, so later ticks cannot answer a box that
                // belongs to a later call.
                timer.Dispose();
                // Setting DialogResult on a modal form closes it and returns that result to
                // whoever showed it.
                box.DialogResult = answer;
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void StartingTheAddInOpensTheWindowWithEveryEventTicked()
        {
            Assert.Equal("イベント", form.Text);
            TreeNode root = Assert.Single(tree.Nodes.Cast<TreeNode>());
            Assert.Equal("Application", root.Text);
            Assert.True(root.Checked && root.IsExpanded);
            Assert.Equal(Events, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.All(root.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
            // The log is expected to start empty and to be read-only.
            Assert.Equal("", log.Text);
            Assert.True(log.ReadOnly);
            form.Close();
        }

        [Fact]
        public void EachEventLogsItsLine()
        {
            string expected = RaiseEach();
            Program.Perform(addIn, "LayerAdded 壁");
            Program.Perform(addIn, "LayerAdded 窓");
            Program.Perform(addIn, "DocumentOpened");
            // DocumentOpened with no argument carries no Document, so its detail is expected to be
            // empty.
            expected += "Application.LayerAdded : 壁" + NL + "Application.LayerAdded : 窓" + NL + "Application.DocumentOpened : " + NL;
            Assert.Equal(expected, log.Text);
            form.Close();
        }

        [Fact]
        public void SavingAsksAndNoCancelsTheSave()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // The timer has to start before Perform, because Perform does not return until the box
            // is answered.
            Answer(DialogResult.No);
            Program.Perform(addIn, "DocumentBeforeSave 図面1");
            Answer(DialogResult.Yes);
            Program.Perform(addIn, "DocumentBeforeSave 図面2");
            Console.SetOut(console);
            // No cancels the save for 図面1; Yes lets 図面2 save, which raises DocumentAfterSave.
            Assert.Equal("not saved 図面1" + NL + "saved 図面2" + NL, output.ToString());
            Assert.Equal("Application.DocumentBeforeSave : 図面1" + NL + "Application.DocumentBeforeSave : 図面2" + NL
                + "Application.DocumentAfterSave : 図面2" + NL, log.Text);
            form.Close();
        }

        [Fact]
        public void UntickingAnEventStopsItAndTickingAttachesItOnce()
        {
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "LayerAdded");
            node.Checked = false;
            Program.Perform(addIn, "LayerAdded 壁");
            node.Checked = true;
            Program.Perform(addIn, "LayerAdded 窓");
            // Only the 窓 line is expected: the unticked event logs nothing, and ticking it again
            // attaches one handler, not two.
            Assert.Equal("Application.LayerAdded : 窓" + NL, log.Text);
            form.Close();
        }

        [Fact]
        public void UntickingApplicationStopsAllAndTickingItWatchesAllAgain()
        {
            TreeNode root = tree.Nodes[0];
            root.Checked = false;
            // Unticking the root is expected to untick every child.
            Assert.All(root.Nodes.Cast<TreeNode>(), n => Assert.False(n.Checked));
            RaiseEach();
            // With every event unticked, no box opens, so no Answer timer is needed here.
            Program.Perform(addIn, "DocumentBeforeSave 図面1");
            Assert.Equal("", log.Text);
            root.Checked = true;
            Assert.All(root.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
            // After ticking the root again, every event is expected to log exactly once.
            Assert.Equal(RaiseEach(), log.Text);
            form.Close();
        }

        [Fact]
        public void QuittingAppendsTheQuitLineWithNoNewline()
        {
            Program.Perform(addIn, "LayerAdded 壁");
            Program.Perform(addIn, "ApplicationQuit");
            // The quit line is expected to have no newline after it.
            Assert.Equal("Application.LayerAdded : 壁" + NL + "Application.ApplicationQuit : ", log.Text);
            form.Close();
        }

        [Fact]
        public void EventsAfterTheWindowIsClosedAreSkipped()
        {
            Program.Perform(addIn, "LayerAdded 壁");
            form.Close();
            Assert.True(log.IsDisposed);
            RaiseEach();
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // No box opens after the window is closed, so the using block disposes the timer that
            // would otherwise keep ticking.
            using (Answer(DialogResult.No))
                Program.Perform(addIn, "DocumentBeforeSave 図面1");
            Console.SetOut(console);
            Program.Perform(addIn, "ApplicationQuit");
            // With no handler left to cancel it, the host saves.
            Assert.Equal("saved 図面1" + NL, output.ToString());
            // The disposed log box still holds the text it had before the window closed.
            Assert.Equal("Application.LayerAdded : 壁" + NL, log.Text);
        }
    }
}
