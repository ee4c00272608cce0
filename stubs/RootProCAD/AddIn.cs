// Stand-in for the CAD program's add-in API, not the real one: written from what src/Form1.cs
// calls, with only those members, plus a way for the stand-in host to start an add-in and to
// raise its events.
using System;
using System.Reflection;

namespace RootPro.RootProCAD
{
    /// <summary>
    /// The base class of an add-in. The host starts it with OnStart and raises the application's
    /// events on it.
    /// </summary>
    public abstract class AddIn
    {
        public event DocumentEventHandler DocumentActivated;
        public event DocumentEventHandler DocumentAfterSave;
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event DocumentEventHandler DocumentOpened;
        public event DocumentEventHandler DocumentClosed;

        public event CurrentLayerChangedEventHandler CurrentLayerChanged;
        public event LayerEventHandler LayerAdded;
        public event LayerChangedEventHandler LayerChanged;
        public event LayerDeletingEventHandler LayerDeleting;

        public event CurrentDrawingChangedEventHandler CurrentDrawingChanged;
        public event DrawingEventHandler DrawingAdded;
        public event DrawingChangedEventHandler DrawingChanged;
        public event DrawingDeletingEventHandler DrawingDeleting;

        public event LayoutEventHandler LayoutAdded;
        public event LayoutChangedEventHandler LayoutChanged;
        public event LayoutDeletingEventHandler LayoutDeleting;

        public event ColorsChangedEventHandler ColorsChanged;
        public event ColorItemEventHandler ColorItemChanged;

        public event LinetypesChangedEventHandler LinetypesChanged;
        public event LinetypeItemEventHandler LinetypeItemAdded;
        public event LinetypeItemEventHandler LinetypeItemChanged;
        public event LinetypeItemDeletingEventHandler LinetypeItemDeleting;

        public event LinewidthsChangedEventHandler LinewidthsChanged;
        public event LinewidthItemEventHandler LinewidthItemChanged;

        public event ShapeSettingsEventHandler ShapeSettingsChanged;
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleAdded;
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleChanged;
        public event ShapeSettingsStyleDeletingEventHandler ShapeSettingsStyleDeleting;
        public event ShapeSettingsStyleEventHandler CurrentShapeSettingsStyleChanged;

        public event MasterDrawComponentEventHandler MasterDrawComponentAdded;
        public event MasterDrawComponentDeletingEventHandler MasterDrawComponentDeleting;

        public event ShapeEventHandler ShapeAdded;
        public event ShapeEventHandler ShapeChanged;
        public event ShapeEventHandler ShapeDelete;

        public event EventHandler ApplicationQuit;

        /// <summary>
        /// Called by the host once, when it starts the add-in.
        /// </summary>
        public abstract void OnStart();

        /// <summary>
        /// Raises the event of that name with e, as the host does when something happens.
        /// </summary>
        public void Raise(string eventName, EventArgs e)
        {
            Delegate handlers = (Delegate)typeof(AddIn).GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
            if (handlers != null)
                handlers.DynamicInvoke(this, e);
        }
    }
}
