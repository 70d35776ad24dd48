// Stands in for DotNetBar's Command: a shared action that buttons (ButtonX.Command) execute when clicked;
// Executed gets the clicked button as sender.
using System;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    public class Command : Component
    {
        public Command(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public event EventHandler Executed;

        public string Name { get; set; }

        internal void Execute(object source)
        {
            if (Executed != null)
            {
                Executed(source, EventArgs.Empty);
            }
        }
    }
}
