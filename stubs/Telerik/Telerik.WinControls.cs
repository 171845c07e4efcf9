// Stand-in for Telerik UI for WinForms, which no package registry here serves. It holds only the
// members that this program calls, and paints what they set with plain Windows Forms.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
    /// <summary>
    /// A node of a control's element tree; a change to it repaints the control that owns it.
    /// </summary>
    public class RadElement
    {
        internal Control Owner;
        internal readonly RadElement[] Children;

        public RadElement(params RadElement[] children)
        {
            Children = children;
        }

        public RadElement GetChildAt(int index) => Children[index];

        internal void SetOwner(Control owner)
        {
            Owner = owner;
            foreach (var child in Children)
                child.SetOwner(owner);
        }
    }

    public class VisualElement : RadElement
    {
        private Color _backColor;

        public Color BackColor
        {
            get => _backColor;
            set { _backColor = value; Owner?.Invalidate(); }
        }
    }

    public class RootRadElement : RadElement
    {
        public RootRadElement(RadElement child) : base(child)
        {
        }

        /// <summary>Greys the control out while it is disabled.</summary>
        public bool UseDefaultDisabledPaint { get; set; } = true;
    }

    public enum RadMessageIcon
    {
        Info = MessageBoxIcon.Information,
        Exclamation = MessageBoxIcon.Exclamation,
        Error = MessageBoxIcon.Error
    }

    public class RadMessageBoxSettings
    {
        public bool AutoSize { get; set; } = true;
        public bool ShowInTaskbar { get; set; }
    }

    public static class RadMessageBox
    {
        public static RadMessageBoxSettings Instance { get; } = new RadMessageBoxSettings();

        /// <summary>
        /// This stub shows a plain Windows Forms MessageBox, with RadMessageIcon values equal to
        /// MessageBoxIcon ones; Telerik shows its own themed message window.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, (MessageBoxIcon)icon);
        }
    }

    public static class ThemeResolutionService
    {
        /// <summary>
        /// Only stored here; in Telerik, setting it applies the named theme to its controls.
        /// </summary>
        public static string ApplicationThemeName { get; set; }

        /// <summary>
        /// Reads the theme package embedded in the calling assembly under its manifest name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadPackageResource(string resourceName)
        {
            // This stub only checks that the resource exists and parses it as XML; Telerik loads
            // the package's themes for use.
            using (var stream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    throw new System.ArgumentException($"The theme package resource '{resourceName}' was not found.");
                new XmlDocument().Load(stream);
            }
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class FillPrimitive : VisualElement
    {
        /// <summary>
        /// Stored but never painted in this stub; Telerik uses them as further gradient colours of
        /// a fill.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
    }

    public class BorderPrimitive : VisualElement
    {
        private float _width = 1;

        public float Width
        {
            get => _width;
            set { _width = value; Owner?.Invalidate(); }
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A control painted from its element tree: a fill, a border, then its content.
    /// </summary>
    public class RadControl : Control
    {
        protected readonly FillPrimitive Fill = new FillPrimitive();
        protected readonly BorderPrimitive Border = new BorderPrimitive();

        protected RadControl(bool borderFirst)
        {
            RootElement = new RootRadElement(borderFirst ? new RadElement(Border, Fill) : new RadElement(Fill, Border));
            RootElement.SetOwner(this);
        }

        public RootRadElement RootElement { get; }

        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(Fill.BackColor.IsEmpty ? BackColor : Fill.BackColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            if (Border.Width > 0)
                using (var pen = new Pen(SystemColors.ControlDark, Border.Width))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            PaintContent(e.Graphics);
            if (!Enabled && RootElement.UseDefaultDisabledPaint)
                using (var brush = new SolidBrush(Color.FromArgb(128, SystemColors.Control)))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            base.OnPaint(e);
        }

        protected virtual void PaintContent(Graphics graphics)
        {
            TextRenderer.DrawText(graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    public class RadForm : Form
    {
    }

    /// <summary>
    /// A plain Label here, unlike Telerik's RadLabel, which is a RadControl with its own element
    /// tree.
    /// </summary>
    public class RadLabel : Label
    {
    }

    /// <summary>
    /// A ListBox in this stub, unlike Telerik's RadListView, which is not a ListBox and holds data
    /// items rather than plain objects.
    /// </summary>
    public class RadListView : ListBox
    {
    }

    public class RadButton : RadControl
    {
        private Image _image;

        public RadButton() : base(false)
        {
            Fill.BackColor = Color.White;
            Cursor = Cursors.Hand;
        }

        public Image Image
        {
            get => _image;
            set { _image = value; Invalidate(); }
        }

        protected override void PaintContent(Graphics graphics)
        {
            var textBounds = ClientRectangle;
            if (Image != null)
            {
                graphics.DrawImage(Image, 4, (Height - Image.Height) / 2, Image.Width, Image.Height);
                textBounds.X += Image.Width + 8;
            }
            TextRenderer.DrawText(graphics, Text, Font, textBounds, ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    public class RadLabelElement : RadElement
    {
        private string _text;

        public string Text
        {
            get => _text;
            set { _text = value; Owner?.Invalidate(); }
        }
    }

    /// <summary>
    /// A strip whose first element holds its border at 0 and its fill at 1, and which shows its
    /// label items' texts in a row.
    /// </summary>
    public class RadStatusStrip : RadControl
    {
        public RadStatusStrip() : base(true)
        {
            Items = new ItemCollection(this);
        }

        public ItemCollection Items { get; }

        protected override void PaintContent(Graphics graphics)
        {
            TextRenderer.DrawText(graphics, string.Join("   ", Items.Select(i => i.Text)), Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter);
        }

        public class ItemCollection : Collection<RadLabelElement>
        {
            private readonly Control _owner;

            internal ItemCollection(Control owner)
            {
                _owner = owner;
            }

            protected override void InsertItem(int index, RadLabelElement item)
            {
                item.SetOwner(_owner);
                base.InsertItem(index, item);
                _owner.Invalidate();
            }
        }
    }
}
