// Stand-in for Telerik UI for WinForms, which no registry here serves: only the members that
// SkypeWatcher's forms use, each control on its Windows Forms counterpart. Elements (title bar,
// borders, tab strip) are plain data that nothing draws.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Collapsed }

    public enum BorderBoxStyle { SingleBorder, FourBorders }

    public class RadElement
    {
        public readonly List<RadElement> Children = new List<RadElement>();
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public ElementVisibility Visibility { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadTitleBarElement : RadElement
    {
        public readonly RadElement CloseButton = new RadElement();
        public readonly RadElement MaximizeButton = new RadElement();
        public readonly RadElement MinimizeButton = new RadElement();

        public RadTitleBarElement()
        {
            var buttons = new RadElement();
            buttons.Children.AddRange(new[] { MinimizeButton, MaximizeButton, CloseButton });
            var system = new RadElement();
            system.Children.Add(buttons);
            Children.AddRange(new[] { new RadElement(), new RadElement(), system });
        }
    }

    public class RadFormElement : RadElement
    {
        public readonly RadTitleBarElement TitleBar = new RadTitleBarElement();
    }

    public class RadForm : Form
    {
        public readonly RadFormElement FormElement = new RadFormElement();
    }

    public class RadButton : Button { }

    public class RadLabel : Label
    {
        public RadLabel() { AutoSize = true; }
    }

    public class BorderPrimitive
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public float TopWidth { get; set; }
        public float BottomWidth { get; set; }
        public float LeftWidth { get; set; }
        public float RightWidth { get; set; }
        public Color TopColor { get; set; }
    }

    public class RadPanelElement : RadElement
    {
        public readonly BorderPrimitive PanelBorder = new BorderPrimitive();
    }

    public class RadPanel : Panel
    {
        public readonly RadPanelElement PanelElement = new RadPanelElement();
    }

    public class RadTextBoxControl : TextBox
    {
        public bool IsReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }
    }

    public class TextBoxBorder
    {
        public DashStyle BorderDashStyle { get; set; }
        public Color ForeColor { get; set; }
    }

    public class RadTextBoxElement : RadElement
    {
        private readonly Control _owner;
        public readonly TextBoxBorder Border = new TextBoxBorder();

        public RadTextBoxElement(Control owner) { _owner = owner; }

        public Color ForeColor { get { return _owner.ForeColor; } set { _owner.ForeColor = value; } }
    }

    public class RadTextBox : TextBox
    {
        public readonly RadTextBoxElement TextBoxElement;

        public RadTextBox() { TextBoxElement = new RadTextBoxElement(this); }
    }

    public class RadMaskedEditBox : MaskedTextBox { }

    public class RadCheckBox : CheckBox
    {
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
    }

    public class StripViewItemContainer : RadElement
    {
        public readonly RadElement ItemLayout = new RadElement();
    }

    public class RadPageViewStripElement : RadElement
    {
        public readonly StripViewItemContainer ItemContainer = new StripViewItemContainer();
    }

    public class RadPageViewPage : Panel
    {
        public RadPageViewPage() { Dock = DockStyle.Fill; }
    }

    /// <summary>Shows only its selected page; there is no tab strip to click.</summary>
    public class RadPageView : Panel
    {
        private readonly RadPageViewStripElement _strip = new RadPageViewStripElement();

        public RadElement GetChildAt(int index) { return new RadElement[] { _strip }[index]; }

        /// <summary>
        /// Write-only here, unlike Telerik's RadPageView, whose SelectedPage can also be read.
        /// Setting it hides every other control in Controls, not only pages.
        /// </summary>
        public RadPageViewPage SelectedPage
        {
            set
            {
                foreach (Control page in Controls)
                    page.Visible = page == value;
            }
        }
    }

    public class RadWaitingBar : ProgressBar
    {
        public void StartWaiting() { Style = ProgressBarStyle.Marquee; }
        public void StopWaiting() { Style = ProgressBarStyle.Blocks; }
    }

    public class RadMenu : MenuStrip { }

    public class RadMenuItem : ToolStripMenuItem { }
}
