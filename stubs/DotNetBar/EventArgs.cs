// Stands in for DotNetBar's event argument classes and delegates (expand panels, dock tabs, tab strips, wizard, bar rendering).
using System;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(bool newExpandedValue)
        {
            NewExpandedValue = newExpandedValue;
        }

        public bool NewExpandedValue { get; private set; }
    }

    public class DockTabChangeEventArgs : EventArgs
    {
        public DockTabChangeEventArgs(DockContainerItem newTab)
        {
            NewTab = newTab;
        }

        public DockContainerItem NewTab { get; private set; }
    }

    /// <summary>Raised before and after a dock tab closes; RemoveDockTab takes the tab out of the bar instead of hiding it.</summary>
    public class DockTabClosingEventArgs : CancelEventArgs
    {
        public DockTabClosingEventArgs(DockContainerItem item)
        {
            DockContainerItem = item;
        }

        public DockContainerItem DockContainerItem { get; private set; }

        public bool RemoveDockTab { get; set; }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
    }

    public delegate void RenderBarEventHandler(object sender, RenderBarEventArgs e);

    public class RenderBarEventArgs : EventArgs
    {
    }

    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    public class WizardCancelPageChangeEventArgs : CancelEventArgs
    {
        public WizardCancelPageChangeEventArgs(eWizardPageChangeSource source)
        {
            PageChangeSource = source;
        }

        public eWizardPageChangeSource PageChangeSource { get; private set; }
    }

    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);

    public class WizardPageChangeEventArgs : EventArgs
    {
    }
}
