// Stand-in for the CAD program's add-in API, not the real one: the event handler types, their
// arguments and the objects that these carry, each with only the members that src/Form1.cs reads.
using System;

namespace RootPro.RootProCAD
{
    public class Document { public string Name { get; set; } }
    public class Drawing { public string Name { get; set; } }
    public class Layer { public string Name { get; set; } }
    public class Layout { public string Name { get; set; } }
    public class ShapeSettingsStyle { public string Name { get; set; } }
    public class MasterDrawComponent { public string Name { get; set; } }
    public class Color { public int Number { get; set; } }
    public class Linetype { public int Number { get; set; } }
    public class Linewidth { public int Number { get; set; } }
    public class Shape { public int Number { get; set; } }
    public class ShapeSettings { }

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public class DocumentEventArgs : EventArgs { public Document Document { get; set; } }
    public delegate void DocumentBeforeSaveEventHandler(object sender, DocumentBeforeSaveEventArgs e);
    public class DocumentBeforeSaveEventArgs : DocumentEventArgs { public bool Cancel { get; set; } }

    public delegate void CurrentLayerChangedEventHandler(object sender, CurrentLayerChangedEventArgs e);
    public class CurrentLayerChangedEventArgs : EventArgs { public Layer NewCurrentLayer { get; set; } }
    public delegate void LayerEventHandler(object sender, LayerEventArgs e);
    public class LayerEventArgs : EventArgs { public Layer Layer { get; set; } }
    public delegate void LayerChangedEventHandler(object sender, LayerChangedEventArgs e);
    public class LayerChangedEventArgs : LayerEventArgs { }
    public delegate void LayerDeletingEventHandler(object sender, LayerDeletingEventArgs e);
    public class LayerDeletingEventArgs : LayerEventArgs { }

    public delegate void CurrentDrawingChangedEventHandler(object sender, CurrentDrawingChangedEventArgs e);
    public class CurrentDrawingChangedEventArgs : EventArgs { public Drawing NewCurrentDrawing { get; set; } }
    public delegate void DrawingEventHandler(object sender, DrawingEventArgs e);
    public class DrawingEventArgs : EventArgs { public Drawing Drawing { get; set; } }
    public delegate void DrawingChangedEventHandler(object sender, DrawingChangedEventArgs e);
    public class DrawingChangedEventArgs : DrawingEventArgs { }
    public delegate void DrawingDeletingEventHandler(object sender, DrawingDeletingEventArgs e);
    public class DrawingDeletingEventArgs : DrawingEventArgs { }

    public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);
    public class LayoutEventArgs : EventArgs { public Layout Layout { get; set; } }
    public delegate void LayoutChangedEventHandler(object sender, LayoutChangedEventArgs e);
    public class LayoutChangedEventArgs : LayoutEventArgs { }
    public delegate void LayoutDeletingEventHandler(object sender, LayoutDeletingEventArgs e);
    public class LayoutDeletingEventArgs : LayoutEventArgs { }

    public delegate void ColorsChangedEventHandler(object sender, ColorsChangedEventArgs e);
    public class ColorsChangedEventArgs : EventArgs { }
    public delegate void ColorItemEventHandler(object sender, ColorItemEventArgs e);
    public class ColorItemEventArgs : EventArgs { public Color Color { get; set; } }

    public delegate void LinetypesChangedEventHandler(object sender, LinetypesChangedEventArgs e);
    public class LinetypesChangedEventArgs : EventArgs { }
    public delegate void LinetypeItemEventHandler(object sender, LinetypeItemEventArgs e);
    public class LinetypeItemEventArgs : EventArgs { public Linetype Linetype { get; set; } }
    public delegate void LinetypeItemDeletingEventHandler(object sender, LinetypeItemDeletingEventArgs e);
    public class LinetypeItemDeletingEventArgs : LinetypeItemEventArgs { }

    public delegate void LinewidthsChangedEventHandler(object sender, LinewidthsChangedEventArgs e);
    public class LinewidthsChangedEventArgs : EventArgs { }
    public delegate void LinewidthItemEventHandler(object sender, LinewidthItemEventArgs e);
    public class LinewidthItemEventArgs : EventArgs { public Linewidth Linewidth { get; set; } }

    public delegate void ShapeSettingsEventHandler(object sender, ShapeSettingsEventArgs e);
    public class ShapeSettingsEventArgs : EventArgs { public ShapeSettings Settings { get; set; } }
    public delegate void ShapeSettingsStyleEventHandler(object sender, ShapeSettingsStyleEventArgs e);
    public class ShapeSettingsStyleEventArgs : EventArgs { public ShapeSettingsStyle Style { get; set; } }
    public delegate void ShapeSettingsStyleDeletingEventHandler(object sender, ShapeSettingsStyleDeletingEventArgs e);
    public class ShapeSettingsStyleDeletingEventArgs : ShapeSettingsStyleEventArgs { }

    public delegate void MasterDrawComponentEventHandler(object sender, MasterDrawComponentEventArgs e);
    public class MasterDrawComponentEventArgs : EventArgs { public MasterDrawComponent Master { get; set; } }
    public delegate void MasterDrawComponentDeletingEventHandler(object sender, MasterDrawComponentDeletingEventArgs e);
    public class MasterDrawComponentDeletingEventArgs : MasterDrawComponentEventArgs { }

    public delegate void ShapeEventHandler(object sender, ShapeEventArgs e);
    public class ShapeEventArgs : EventArgs { public Shape Shape { get; set; } }
}
