/*
 * Shows a tree of application events with check boxes, keeps the application's event subscriptions
 * in step with those ticks, and logs each received event to a read-only text box. Form1_Load
 * builds one "Application" root with one child per event and ticks them all. Each tick raises
 * eventTreeView_AfterCheck, which picks the event by the node's text and adds or removes the
 * matching app_ handler on the shared app object. Each app_ handler turns its event arguments into
 * text naming the event plus, where present, a name, number or type of the item involved, and
 * appends it to eventTextBox. Closing the form unticks every child so the handlers are detached,
 * and DocumentBeforeSave is the only handler that acts back on the application, by asking the user
 * and possibly setting Cancel.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RootPro.RootProCAD;
using LayoutEventArgs = RootPro.RootProCAD.LayoutEventArgs;
using LayoutEventHandler = RootPro.RootProCAD.LayoutEventHandler;

namespace RCAddInEventCS
{
    /// <summary>
    /// Window that lets the user tick which application events to watch and writes one line per
    /// raised event into eventTextBox.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The app reference is used only to add and remove handlers, so it must be set before any
        /// tree node is checked.
        /// </summary>
        AppAddIn app;
        /// <summary>
        /// Takes the add-in object whose events are watched. If app is null, the first child tick
        /// in Form1_Load throws a NullReferenceException inside AfterCheck, because every child
        /// case dereferences it.
        /// </summary>
        public Form1(AppAddIn app)
        {
            this.app = app;

            // InitializeComponent only builds the controls and wires Load, FormClosed and
            // AfterCheck. No application event is subscribed until Form1_Load ticks the nodes.
            InitializeComponent();
        }

        /// <summary>
        /// Builds the tree and subscribes to every listed event by ticking each child. The node
        /// texts are the keys eventTreeView_AfterCheck switches on, so each text here must match a
        /// case label exactly, or ticking that node changes nothing.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //TreeviewにNodeを追加
            TreeNode applicationNode = eventTreeView.Nodes.Add("Application");
            // The root is ticked while it still has no children, so its AfterCheck case loops over
            // an empty collection and attaches nothing. The children added below start unticked
            // and are subscribed only by the loop at the end.
            applicationNode.Checked = true;

            // Child order sets only the display order; subscription depends on the text alone. The
            // document group includes DocumentBeforeSave, whose handler shows a confirmation box
            // on every save while its node is ticked.
            applicationNode.Nodes.Add("DocumentActivated");
            applicationNode.Nodes.Add("DocumentAfterSave");
            applicationNode.Nodes.Add("DocumentBeforeSave");
            applicationNode.Nodes.Add("DocumentOpened");
            applicationNode.Nodes.Add("DocumentClosed");

            // For CurrentLayerChanged the handler logs the new current layer; for the other three
            // it logs the layer the event carries.
            applicationNode.Nodes.Add("CurrentLayerChanged");
            applicationNode.Nodes.Add("LayerAdded");
            applicationNode.Nodes.Add("LayerChanged");
            applicationNode.Nodes.Add("LayerDeleting");

            // Same pattern as the layer group: CurrentDrawingChanged logs the new current drawing,
            // and the others log e.Drawing.
            applicationNode.Nodes.Add("CurrentDrawingChanged");
            applicationNode.Nodes.Add("DrawingAdded");
            applicationNode.Nodes.Add("DrawingChanged");
            applicationNode.Nodes.Add("DrawingDeleting");

            // Layout events log the layout's Name and use the RootProCAD layout types selected by
            // the using aliases.
            applicationNode.Nodes.Add("LayoutAdded");
            applicationNode.Nodes.Add("LayoutChanged");
            applicationNode.Nodes.Add("LayoutDeleting");

            // ColorsChanged logs no detail, while ColorItemChanged logs the colour's Number.
            applicationNode.Nodes.Add("ColorsChanged");
            applicationNode.Nodes.Add("ColorItemChanged");

            // LinetypesChanged logs no detail; the three item events log the linetype's Number.
            applicationNode.Nodes.Add("LinetypesChanged");
            applicationNode.Nodes.Add("LinetypeItemAdded");
            applicationNode.Nodes.Add("LinetypeItemChanged");
            applicationNode.Nodes.Add("LinetypeItemDeleting");

            // LinewidthsChanged logs no detail; LinewidthItemChanged logs the linewidth's Number.
            applicationNode.Nodes.Add("LinewidthsChanged");
            applicationNode.Nodes.Add("LinewidthItemChanged");

            // ShapeSettingsChanged logs the runtime type name of the settings object, while the
            // four style events log the style's Name.
            applicationNode.Nodes.Add("ShapeSettingsChanged");
            applicationNode.Nodes.Add("ShapeSettingsStyleAdded");
            applicationNode.Nodes.Add("ShapeSettingsStyleChanged");
            applicationNode.Nodes.Add("ShapeSettingsStyleDeleting");
            applicationNode.Nodes.Add("CurrentShapeSettingsStyleChanged");

            // Both master draw component events log e.Master.Name.
            applicationNode.Nodes.Add("MasterDrawComponentAdded");
            applicationNode.Nodes.Add("MasterDrawComponentDeleting");

            // Shape events log the shape's Number. The third text is "ShapeDelete", spelled the
            // same as its case label and the application event it subscribes to.
            applicationNode.Nodes.Add("ShapeAdded");
            applicationNode.Nodes.Add("ShapeChanged");
            applicationNode.Nodes.Add("ShapeDelete");

            // Last of the 35 children; the switch in eventTreeView_AfterCheck has one case for
            // each of them plus the root.
            applicationNode.Nodes.Add("ApplicationQuit");

            // Each assignment raises AfterCheck once for that node, which attaches its handler.
            // After this loop every child and the root are ticked, so the tree and the
            // subscriptions agree.
            foreach (TreeNode node in applicationNode.Nodes)
                node.Checked = true;

            // Expanded so every child check box is visible without the user opening the root.
            eventTreeView.ExpandAll();
        }

        /// <summary>
        /// Unticks every event when the window closes, so that AfterCheck detaches each handler
        /// and the application neither keeps this window nor asks before its saves any more.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Nodes[0] is the Application root created in Form1_Load and the only top-level node.
            // Its children are unticked one by one, each raising AfterCheck to detach its handler,
            // while the root's own tick is left set.
            foreach (TreeNode node in eventTreeView.Nodes[0].Nodes)
                node.Checked = false;
        }

        /// <summary>
        /// The event carries plain EventArgs, so this handler writes a fixed text with no item
        /// detail.
        /// </summary>
        void app_ApplicationQuit(object sender, EventArgs e)
        {
            // Closing this window removes the handlers (see Form1_FormClosed). Appending to a
            // disposed TextBox would throw, so every handler also checks IsDisposed first.
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText("Application.ApplicationQuit : ");
        }

        /// <summary>
        /// Logs the drawing that became current. When NewCurrentDrawing is null, the text ends
        /// right after the colon, as "Application.CurrentDrawingChanged : " followed by a line
        /// break.
        /// </summary>
        void app_CurrentDrawingChanged(object sender, CurrentDrawingChangedEventArgs e)
        {
            // Every handler below follows the same steps: prefix, optional detail, line break,
            // then a guarded append. Building the whole line first means one AppendText call per
            // event.
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.CurrentDrawingChanged : ");
            if (e.NewCurrentDrawing != null)
                sb.Append(e.NewCurrentDrawing.Name);
            sb.AppendLine();
            // AppendText adds at the end and moves the caret there, so the newest line is the one
            // scrolled into view.
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// A drawing named A gives "Application.DrawingAdded : A" and a line break.
        /// </summary>
        void app_DrawingAdded(object sender, DrawingEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DrawingAdded : ");
            if (e.Drawing != null)
                sb.Append(e.Drawing.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Reads only the drawing's Name from the change arguments; other change details are not
        /// logged.
        /// </summary>
        void app_DrawingChanged(object sender, DrawingChangedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DrawingChanged : ");
            if (e.Drawing != null)
                sb.Append(e.Drawing.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// The name is read from e.Drawing within this call, and no reference to the drawing is
        /// kept after the handler returns.
        /// </summary>
        void app_DrawingDeleting(object sender, DrawingDeletingEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DrawingDeleting : ");
            if (e.Drawing != null)
                sb.Append(e.Drawing.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// LayoutEventArgs here is the RootProCAD type chosen by the using alias, because
        /// System.Windows.Forms also defines LayoutEventArgs and LayoutEventHandler and both
        /// namespaces are imported.
        /// </summary>
        void app_LayoutAdded(object sender, LayoutEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LayoutAdded : ");
            if (e.Layout != null)
                sb.Append(e.Layout.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Same layout Name detail as LayoutAdded, taken from the change arguments.
        /// </summary>
        void app_LayoutChanged(object sender, LayoutChangedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LayoutChanged : ");
            if (e.Layout != null)
                sb.Append(e.Layout.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// A null e.Layout leaves the line with the prefix only.
        /// </summary>
        void app_LayoutDeleting(object sender, LayoutDeletingEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LayoutDeleting : ");
            if (e.Layout != null)
                sb.Append(e.Layout.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Uses NewCurrentLayer, so the log shows the layer that is current after the change.
        /// </summary>
        void app_CurrentLayerChanged(object sender, CurrentLayerChangedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.CurrentLayerChanged : ");
            if (e.NewCurrentLayer != null)
                sb.Append(e.NewCurrentLayer.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the added layer's Name, or the prefix alone when e.Layer is null.
        /// </summary>
        void app_LayerAdded(object sender, LayerEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LayerAdded : ");
            if (e.Layer != null)
                sb.Append(e.Layer.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Same Name detail as LayerAdded, taken from LayerChangedEventArgs.
        /// </summary>
        void app_LayerChanged(object sender, LayerChangedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LayerChanged : ");
            if (e.Layer != null)
                sb.Append(e.Layer.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// The deleting layer's Name is logged from e.Layer.
        /// </summary>
        void app_LayerDeleting(object sender, LayerDeletingEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LayerDeleting : ");
            if (e.Layer != null)
                sb.Append(e.Layer.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// The arguments are not read, so the line is always the prefix followed by a line break.
        /// </summary>
        void app_ColorsChanged(object sender, ColorsChangedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ColorsChanged : ");
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the colour by Number rather than by name; a colour with Number 5 gives
        /// "Application.ColorItemChanged : 5".
        /// </summary>
        void app_ColorItemChanged(object sender, ColorItemEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ColorItemChanged : ");
            if (e.Color != null)
                sb.Append(e.Color.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Like ColorsChanged, this writes only the prefix and a line break.
        /// </summary>
        void app_LinetypesChanged(object sender, LinetypesChangedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LinetypesChanged : ");
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Linetypes are identified by Number, converted with ToString.
        /// </summary>
        void app_LinetypeItemAdded(object sender, LinetypeItemEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LinetypeItemAdded : ");
            if (e.Linetype != null)
                sb.Append(e.Linetype.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Same detail as LinetypeItemAdded.
        /// </summary>
        void app_LinetypeItemChanged(object sender, LinetypeItemEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LinetypeItemChanged : ");
            if (e.Linetype != null)
                sb.Append(e.Linetype.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the Number of the linetype in e.Linetype, or only the prefix when it is null.
        /// </summary>
        void app_LinetypeItemDeleting(object sender, LinetypeItemDeletingEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LinetypeItemDeleting : ");
            if (e.Linetype != null)
                sb.Append(e.Linetype.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Writes only the prefix and a line break; the arguments are not read.
        /// </summary>
        void app_LinewidthsChanged(object sender, LinewidthsChangedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LinewidthsChanged : ");
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// The linewidth is identified by Number, as with colours and linetypes.
        /// </summary>
        void app_LinewidthItemChanged(object sender, LinewidthItemEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.LinewidthItemChanged : ");
            if (e.Linewidth != null)
                sb.Append(e.Linewidth.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// GetType().Name gives the runtime class name of e.Settings without its namespace, which
        /// tells which kind of settings changed.
        /// </summary>
        void app_ShapeSettingsChanged(object sender, ShapeSettingsEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ShapeSettingsChanged : ");
            if (e.Settings != null)
                sb.Append(e.Settings.GetType().Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Style events log the style's Name, or only the prefix when e.Style is null.
        /// </summary>
        void app_ShapeSettingsStyleAdded(object sender, ShapeSettingsStyleEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ShapeSettingsStyleAdded : ");
            if (e.Style != null)
                sb.Append(e.Style.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Same detail as ShapeSettingsStyleAdded.
        /// </summary>
        void app_ShapeSettingsStyleChanged(object sender, ShapeSettingsStyleEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ShapeSettingsStyleChanged : ");
            if (e.Style != null)
                sb.Append(e.Style.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Uses the deleting arguments type, but logs e.Style.Name just like the other style
        /// events.
        /// </summary>
        void app_ShapeSettingsStyleDeleting(object sender, ShapeSettingsStyleDeletingEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ShapeSettingsStyleDeleting : ");
            if (e.Style != null)
                sb.Append(e.Style.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Uses the same ShapeSettingsStyleEventArgs as the added and changed handlers, logging the
        /// style that became current.
        /// </summary>
        void app_CurrentShapeSettingsStyleChanged(object sender, ShapeSettingsStyleEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.CurrentShapeSettingsStyleChanged : ");
            if (e.Style != null)
                sb.Append(e.Style.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the opened document's Name.
        /// </summary>
        void app_DocumentOpened(object sender, DocumentEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DocumentOpened : ");
            if (e.Document != null)
                sb.Append(e.Document.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the closed document's Name, or only the prefix when e.Document is null.
        /// </summary>
        void app_DocumentClosed(object sender, DocumentEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DocumentClosed : ");
            if (e.Document != null)
                sb.Append(e.Document.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Writes the log line, then asks the user whether to go on with the save.
        /// </summary>
        void app_DocumentBeforeSave(object sender, DocumentBeforeSaveEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DocumentBeforeSave : ");
            if (e.Document != null)
                sb.Append(e.Document.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());

            // MessageBox.Show is modal, so the save waits in this handler until the user answers.
            // The log line is already written, so a declined save still appears in the log.
            DialogResult dlgresult = MessageBox.Show("図面ファイルを保存しますか？", "保存の確認", MessageBoxButtons.YesNo);
            // Only a No answer touches e.Cancel; on Yes the arguments are left as they arrived.
            if (dlgresult == DialogResult.No)
            {
                // Setting Cancel here is how this handler declines the save back to the
                // application.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Takes plain DocumentEventArgs, so it only logs and cannot cancel anything.
        /// </summary>
        void app_DocumentAfterSave(object sender, DocumentEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DocumentAfterSave : ");
            if (e.Document != null)
                sb.Append(e.Document.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the document that became active.
        /// </summary>
        void app_DocumentActivated(object sender, DocumentEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.DocumentActivated : ");
            if (e.Document != null)
                sb.Append(e.Document.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the added master draw component's Name.
        /// </summary>
        void app_MasterDrawComponentAdded(object sender, MasterDrawComponentEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.MasterDrawComponentAdded : ");
            if (e.Master != null)
                sb.Append(e.Master.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Logs the Name of the master draw component in e.Master.
        /// </summary>
        void app_MasterDrawComponentDeleting(object sender, MasterDrawComponentDeletingEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.MasterDrawComponentDeleting : ");
            if (e.Master != null)
                sb.Append(e.Master.Name);
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Shapes are logged by Number; a shape with Number 12 gives "Application.ShapeAdded : 12".
        /// </summary>
        void app_ShapeAdded(object sender, ShapeEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ShapeAdded : ");
            if (e.Shape != null)
                sb.Append(e.Shape.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Same Number detail as ShapeAdded.
        /// </summary>
        void app_ShapeChanged(object sender, ShapeEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ShapeChanged : ");
            if (e.Shape != null)
                sb.Append(e.Shape.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Shares ShapeEventArgs with the added and changed handlers and logs the same Number
        /// detail.
        /// </summary>
        void app_ShapeDelete(object sender, ShapeEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Application.ShapeDelete : ");
            if (e.Shape != null)
                sb.Append(e.Shape.Number.ToString());
            sb.AppendLine();
            if (!eventTextBox.IsDisposed)
                eventTextBox.AppendText(sb.ToString());
        }

        #region Treeview
        /// <summary>
        /// Maps a node's text to one application event: a tick attaches the matching handler and an
        /// untick detaches it. It runs both for user clicks and for Checked assignments in code,
        /// which is how Form1_Load, Form1_FormClosed and the root case drive subscriptions. Text
        /// that matches no case falls through without effect.
        /// </summary>
        private void eventTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            //Nodeのチェック状態例に応じてイベントハンドラの登録・解除を行う
            switch (e.Node.Text)
            {
                // Ticking or unticking the root copies its state to every child, and each child
                // change raises AfterCheck again and lands in that child's own case.
                case "Application":
                    //Application下にある全てのNodeのチェック状態を、Application以外すべて同様にする
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        // Only children whose state differs are reassigned, so AfterCheck is
                        // requested just for real changes. Unticking a single child never changes
                        // the root.
                        if (node.Checked != e.Node.Checked)
                            node.Checked = e.Node.Checked;
                    }
                    break;

                // Each child case pairs += on a tick with -= on an untick, using a new delegate
                // for the same method. Delegates compare equal by target and method, so the
                // removal matches the instance added earlier.
                case "DocumentActivated":
                    if (e.Node.Checked)
                        app.DocumentActivated += new DocumentEventHandler(app_DocumentActivated);
                    else
                        app.DocumentActivated -= new DocumentEventHandler(app_DocumentActivated);
                    break;
                // After-save logging is independent of the before-save prompt; either can be
                // ticked alone.
                case "DocumentAfterSave":
                    if (e.Node.Checked)
                        app.DocumentAfterSave += new DocumentEventHandler(app_DocumentAfterSave);
                    else
                        app.DocumentAfterSave -= new DocumentEventHandler(app_DocumentAfterSave);
                    break;
                // Unticking this node, or closing the window, lets a save go ahead without the
                // confirmation box, because the handler that can cancel the save is then detached.
                case "DocumentBeforeSave":
                    if (e.Node.Checked)
                        app.DocumentBeforeSave += new DocumentBeforeSaveEventHandler(app_DocumentBeforeSave);
                    else
                        app.DocumentBeforeSave -= new DocumentBeforeSaveEventHandler(app_DocumentBeforeSave);
                    break;
                // Same tick-to-subscription pattern as the cases above.
                case "DocumentOpened":
                    if (e.Node.Checked)
                        app.DocumentOpened += new DocumentEventHandler(app_DocumentOpened);
                    else
                        app.DocumentOpened -= new DocumentEventHandler(app_DocumentOpened);
                    break;
                case "DocumentClosed":
                    if (e.Node.Checked)
                        app.DocumentClosed += new DocumentEventHandler(app_DocumentClosed);
                    else
                        app.DocumentClosed -= new DocumentEventHandler(app_DocumentClosed);
                    break;
                // The layer cases attach handlers whose argument types differ per event, so each
                // uses its own delegate type.
                case "CurrentLayerChanged":
                    if (e.Node.Checked)
                        app.CurrentLayerChanged += new CurrentLayerChangedEventHandler(app_CurrentLayerChanged);
                    else
                        app.CurrentLayerChanged -= new CurrentLayerChangedEventHandler(app_CurrentLayerChanged);
                    break;
                case "LayerAdded":
                    if (e.Node.Checked)
                        app.LayerAdded += new LayerEventHandler(app_LayerAdded);
                    else
                        app.LayerAdded -= new LayerEventHandler(app_LayerAdded);
                    break;
                case "LayerChanged":
                    if (e.Node.Checked)
                        app.LayerChanged += new LayerChangedEventHandler(app_LayerChanged);
                    else
                        app.LayerChanged -= new LayerChangedEventHandler(app_LayerChanged);
                    break;
                case "LayerDeleting":
                    if (e.Node.Checked)
                        app.LayerDeleting += new LayerDeletingEventHandler(app_LayerDeleting);
                    else
                        app.LayerDeleting -= new LayerDeletingEventHandler(app_LayerDeleting);
                    break;
                // CurrentDrawingChanged uses its own delegate type, distinct from the
                // DrawingEventHandler used by DrawingAdded.
                case "CurrentDrawingChanged":
                    if (e.Node.Checked)
                        app.CurrentDrawingChanged += new CurrentDrawingChangedEventHandler(app_CurrentDrawingChanged);
                    else
                        app.CurrentDrawingChanged -= new CurrentDrawingChangedEventHandler(app_CurrentDrawingChanged);
                    break;
                case "DrawingAdded":
                    if (e.Node.Checked)
                        app.DrawingAdded += new DrawingEventHandler(app_DrawingAdded);
                    else
                        app.DrawingAdded -= new DrawingEventHandler(app_DrawingAdded);
                    break;
                case "DrawingChanged":
                    if (e.Node.Checked)
                        app.DrawingChanged += new DrawingChangedEventHandler(app_DrawingChanged);
                    else
                        app.DrawingChanged -= new DrawingChangedEventHandler(app_DrawingChanged);
                    break;
                case "DrawingDeleting":
                    if (e.Node.Checked)
                        app.DrawingDeleting += new DrawingDeletingEventHandler(app_DrawingDeleting);
                    else
                        app.DrawingDeleting -= new DrawingDeletingEventHandler(app_DrawingDeleting);
                    break;
                // LayoutEventHandler here resolves to the RootProCAD alias, not the Windows Forms
                // type of the same name.
                case "LayoutAdded":
                    if (e.Node.Checked)
                        app.LayoutAdded += new LayoutEventHandler(app_LayoutAdded);
                    else
                        app.LayoutAdded -= new LayoutEventHandler(app_LayoutAdded);
                    break;
                case "LayoutChanged":
                    if (e.Node.Checked)
                        app.LayoutChanged += new LayoutChangedEventHandler(app_LayoutChanged);
                    else
                        app.LayoutChanged -= new LayoutChangedEventHandler(app_LayoutChanged);
                    break;
                case "LayoutDeleting":
                    if (e.Node.Checked)
                        app.LayoutDeleting += new LayoutDeletingEventHandler(app_LayoutDeleting);
                    else
                        app.LayoutDeleting -= new LayoutDeletingEventHandler(app_LayoutDeleting);
                    break;
                // ColorsChanged and ColorItemChanged use different delegate types, matching their
                // argument types.
                case "ColorsChanged":
                    if (e.Node.Checked)
                        app.ColorsChanged += new ColorsChangedEventHandler(app_ColorsChanged);
                    else
                        app.ColorsChanged -= new ColorsChangedEventHandler(app_ColorsChanged);
                    break;
                case "ColorItemChanged":
                    if (e.Node.Checked)
                        app.ColorItemChanged += new ColorItemEventHandler(app_ColorItemChanged);
                    else
                        app.ColorItemChanged -= new ColorItemEventHandler(app_ColorItemChanged);
                    break;
                case "LinetypesChanged":
                    if (e.Node.Checked)
                        app.LinetypesChanged += new LinetypesChangedEventHandler(app_LinetypesChanged);
                    else
                        app.LinetypesChanged -= new LinetypesChangedEventHandler(app_LinetypesChanged);
                    break;
                case "LinetypeItemAdded":
                    if (e.Node.Checked)
                        app.LinetypeItemAdded += new LinetypeItemEventHandler(app_LinetypeItemAdded);
                    else
                        app.LinetypeItemAdded -= new LinetypeItemEventHandler(app_LinetypeItemAdded);
                    break;
                case "LinetypeItemChanged":
                    if (e.Node.Checked)
                        app.LinetypeItemChanged += new LinetypeItemEventHandler(app_LinetypeItemChanged);
                    else
                        app.LinetypeItemChanged -= new LinetypeItemEventHandler(app_LinetypeItemChanged);
                    break;
                case "LinetypeItemDeleting":
                    if (e.Node.Checked)
                        app.LinetypeItemDeleting += new LinetypeItemDeletingEventHandler(app_LinetypeItemDeleting);
                    else
                        app.LinetypeItemDeleting -= new LinetypeItemDeletingEventHandler(app_LinetypeItemDeleting);
                    break;
                case "LinewidthsChanged":
                    if (e.Node.Checked)
                        app.LinewidthsChanged += new LinewidthsChangedEventHandler(app_LinewidthsChanged);
                    else
                        app.LinewidthsChanged -= new LinewidthsChangedEventHandler(app_LinewidthsChanged);
                    break;
                case "LinewidthItemChanged":
                    if (e.Node.Checked)
                        app.LinewidthItemChanged += new LinewidthItemEventHandler(app_LinewidthItemChanged);
                    else
                        app.LinewidthItemChanged -= new LinewidthItemEventHandler(app_LinewidthItemChanged);
                    break;
                // ShapeSettingsChanged takes ShapeSettingsEventHandler, while the style cases
                // below take ShapeSettingsStyleEventHandler.
                case "ShapeSettingsChanged":
                    if (e.Node.Checked)
                        app.ShapeSettingsChanged += new ShapeSettingsEventHandler(app_ShapeSettingsChanged);
                    else
                        app.ShapeSettingsChanged -= new ShapeSettingsEventHandler(app_ShapeSettingsChanged);
                    break;
                case "ShapeSettingsStyleAdded":
                    if (e.Node.Checked)
                        app.ShapeSettingsStyleAdded += new ShapeSettingsStyleEventHandler(app_ShapeSettingsStyleAdded);
                    else
                        app.ShapeSettingsStyleAdded -= new ShapeSettingsStyleEventHandler(app_ShapeSettingsStyleAdded);
                    break;
                case "ShapeSettingsStyleChanged":
                    if (e.Node.Checked)
                        app.ShapeSettingsStyleChanged += new ShapeSettingsStyleEventHandler(app_ShapeSettingsStyleChanged);
                    else
                        app.ShapeSettingsStyleChanged -= new ShapeSettingsStyleEventHandler(app_ShapeSettingsStyleChanged);
                    break;
                case "ShapeSettingsStyleDeleting":
                    if (e.Node.Checked)
                        app.ShapeSettingsStyleDeleting += new ShapeSettingsStyleDeletingEventHandler(app_ShapeSettingsStyleDeleting);
                    else
                        app.ShapeSettingsStyleDeleting -= new ShapeSettingsStyleDeletingEventHandler(app_ShapeSettingsStyleDeleting);
                    break;
                // Shares ShapeSettingsStyleEventHandler with the style added and changed cases.
                case "CurrentShapeSettingsStyleChanged":
                    if (e.Node.Checked)
                        app.CurrentShapeSettingsStyleChanged += new ShapeSettingsStyleEventHandler(app_CurrentShapeSettingsStyleChanged);
                    else
                        app.CurrentShapeSettingsStyleChanged -= new ShapeSettingsStyleEventHandler(app_CurrentShapeSettingsStyleChanged);
                    break;
                case "MasterDrawComponentAdded":
                    if (e.Node.Checked)
                        app.MasterDrawComponentAdded += new MasterDrawComponentEventHandler(app_MasterDrawComponentAdded);
                    else
                        app.MasterDrawComponentAdded -= new MasterDrawComponentEventHandler(app_MasterDrawComponentAdded);
                    break;
                case "MasterDrawComponentDeleting":
                    if (e.Node.Checked)
                        app.MasterDrawComponentDeleting += new MasterDrawComponentDeletingEventHandler(app_MasterDrawComponentDeleting);
                    else
                        app.MasterDrawComponentDeleting -= new MasterDrawComponentDeletingEventHandler(app_MasterDrawComponentDeleting);
                    break;
                // The three shape cases all use ShapeEventHandler, each with its own handler
                // method.
                case "ShapeAdded":
                    if (e.Node.Checked)
                        app.ShapeAdded += new ShapeEventHandler(app_ShapeAdded);
                    else
                        app.ShapeAdded -= new ShapeEventHandler(app_ShapeAdded);
                    break;
                case "ShapeChanged":
                    if (e.Node.Checked)
                        app.ShapeChanged += new ShapeEventHandler(app_ShapeChanged);
                    else
                        app.ShapeChanged -= new ShapeEventHandler(app_ShapeChanged);
                    break;
                case "ShapeDelete":
                    if (e.Node.Checked)
                        app.ShapeDelete += new ShapeEventHandler(app_ShapeDelete);
                    else
                        app.ShapeDelete -= new ShapeEventHandler(app_ShapeDelete);
                    break;
                // Attached like the others. When the quit event arrives, its handler appends text
                // only if eventTextBox has not been disposed.
                case "ApplicationQuit":
                    if (e.Node.Checked)
                        app.ApplicationQuit += new EventHandler(app_ApplicationQuit);
                    else
                        app.ApplicationQuit -= new EventHandler(app_ApplicationQuit);
                    break;
            }
        }
        #endregion
    }
}
