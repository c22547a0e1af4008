// Stand-in for the Windows CE soft keyboard (Microsoft.WindowsCE.Forms.InputPanel). There is no soft
// keyboard on this machine: the component only keeps whether the program asked for it.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public InputPanel() { }

        public InputPanel(IContainer container) { container.Add(this); }

        public bool Enabled { get; set; }
    }
}
