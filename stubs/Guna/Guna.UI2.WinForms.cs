// Stand-in for the Guna.UI2.WinForms control library, which no package registry here serves.
// Only the controls and members that the program's designers use, as plain Windows Forms
// controls: the styling values are kept and otherwise ignored.
using System.Drawing;
using System.Windows.Forms;

namespace Guna.UI2.WinForms
{
    namespace Suite
    {
        public class CustomizableEdges
        {
        }
    }

    public class ShadowDecoration
    {
        public Suite.CustomizableEdges CustomizableEdges { get; set; }
    }

    public class Guna2Button : Button
    {
    }

    public class Guna2Panel : Panel
    {
        public Suite.CustomizableEdges CustomizableEdges { get; set; }
        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();
    }

    public class Guna2PictureBox : PictureBox
    {
        public Suite.CustomizableEdges CustomizableEdges { get; set; }
        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();
        public Color FillColor { get; set; }
        public float ImageRotate { get; set; }
    }

    public class TabButtonState
    {
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color InnerColor { get; set; }
    }

    public class Guna2TabControl : TabControl
    {
        public TabButtonState TabButtonHoverState { get; } = new TabButtonState();
        public TabButtonState TabButtonIdleState { get; } = new TabButtonState();
        public TabButtonState TabButtonSelectedState { get; } = new TabButtonState();
        public Size TabButtonSize { get => ItemSize; set => ItemSize = value; }
        public Color TabMenuBackColor { get; set; }
    }
}
