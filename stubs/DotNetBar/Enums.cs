// Stands in for DotNetBar's enumerations (styles, docking, alignment, shortcuts) used by the program's forms.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2003, VS2005, Office2007, Office2010, Metro, StyleManager, StyleManagerControlled }

    public enum eStyle { Office2010Silver }

    public enum eColorSchemePart { None, BarBackground, BarDockedBorder, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }

    public enum eCornerType { Square }

    public enum eBorderType { None, SingleLine, RaisedInner }

    public enum eButtonColor { BlueWithBackground, OrangeWithBackground, Flat, BlueOrb }

    public enum eTitleButtonAlignment { Left }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum eCheckBoxPosition { Left, Right }

    public enum eCollapseDirection { BottomToTop, TopToBottom, LeftToRight, RightToLeft }

    public enum eDockSide { None, Top, Bottom, Document }

    public enum eBarType { Toolbar, DockWindow, StatusBar }

    public enum eLayoutType { Toolbar, DockContainer }

    public enum eGrabHandleStyle { None, Office2003, Office2003SingleDot, Caption }

    public enum eItemAlignment { Near, Far }

    public enum eOrientation { Horizontal, Vertical }

    public enum eTabStripAlignment { Top, Right }

    public enum eSuperTabStyle { VisualStudio2008Document, WinMediaPlayer12, WinMoFlatTabs }

    public enum eStyleTextAlignment { Near, Center }

    public enum eProgressItemType { Standard, Marquee }

    public enum eWizardPageChangeSource { BackButton, NextButton, Code }

    /// <summary>Shortcut keys; each value is the matching Keys combination, so a KeyData compares directly.</summary>
    public enum eShortcut
    {
        None = 0,
        F1 = Keys.F1,
        Ins = Keys.Insert,
        Del = Keys.Delete,
        CtrlA = Keys.Control | Keys.A,
        CtrlC = Keys.Control | Keys.C,
        CtrlN = Keys.Control | Keys.N,
        CtrlO = Keys.Control | Keys.O,
        CtrlS = Keys.Control | Keys.S,
        CtrlV = Keys.Control | Keys.V,
        CtrlX = Keys.Control | Keys.X,
        CtrlY = Keys.Control | Keys.Y,
        CtrlZ = Keys.Control | Keys.Z
    }
}
