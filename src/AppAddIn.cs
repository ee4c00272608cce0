using RootPro.RootProCAD;

namespace RCAddInEventCS
{
    /// <summary>
    /// The add-in itself. When the host starts it, it opens the event window with itself, so that
    /// Form1 attaches its handlers to this add-in's events.
    /// </summary>
    public class AppAddIn : AddIn
    {
        /// <summary>
        /// The window is shown modeless: the host runs the message loop and goes on raising events.
        /// </summary>
        public override void OnStart()
        {
            new Form1(this).Show();
        }
    }
}
