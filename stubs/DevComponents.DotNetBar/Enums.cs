// Stand-in for DevComponents DotNetBar: the enumerations its callers name (only the values they use).
namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007 }

    public enum eShortcut { None, F1, CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ, Del, Ins }

    public enum eBarType { Toolbar, StatusBar }

    public enum eDockSide { None, Left, Right, Top, Bottom }

    public enum eLayoutType { Toolbar, DockContainer }

    public enum eGrabHandleStyle { None, Office2003, ResizeHandle }

    public enum eButtonStyle { Default, ImageAndText }

    public enum eItemAlignment { Near, Far }

    public enum eOrientation { Horizontal, Vertical }

    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText }
}
