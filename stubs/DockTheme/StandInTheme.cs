// Stand-in theme for DockPanelSuite: no theme package is served, and a DockPanel shows no content
// without one. It takes the factories of the panel's own built-in default theme.
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    public class StandInTheme : ThemeBase
    {
        public StandInTheme()
        {
            DockPanelExtender builtIn = new DockPanel().Theme.Extender;
            Extender.AutoHideStripFactory = builtIn.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = builtIn.AutoHideWindowFactory;
            Extender.WindowSplitterControlFactory = builtIn.WindowSplitterControlFactory;
            Extender.DockWindowFactory = builtIn.DockWindowFactory;
            Extender.DockPaneSplitterControlFactory = builtIn.DockPaneSplitterControlFactory;
            Extender.DockPaneCaptionFactory = builtIn.DockPaneCaptionFactory;
            Extender.DockPaneStripFactory = builtIn.DockPaneStripFactory;
            Extender.DockIndicatorFactory = builtIn.DockIndicatorFactory;
            Extender.DockOutlineFactory = builtIn.DockOutlineFactory;
            Extender.PaneIndicatorFactory = builtIn.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = builtIn.PanelIndicatorFactory;
        }
    }
}
