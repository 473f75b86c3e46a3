// Stand-in for the Krypton Toolkit, which no registry here serves: each control is a thin
// subclass of the Windows Forms control it stands for, with only the members the project calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
    }

    public class KryptonTreeView : TreeView
    {
        public PaletteBackStyle BackStyle { get; set; }
        public new PaletteBorderStyle BorderStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
    }

    public class KryptonSplitterPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// The Windows Forms splitter panels are sealed, so each holds a docked panel that the project
    /// fills instead.
    /// </summary>
    public class KryptonSplitContainer : SplitContainer
    {
        private readonly KryptonSplitterPanel panel1 = new KryptonSplitterPanel { Dock = DockStyle.Fill };
        private readonly KryptonSplitterPanel panel2 = new KryptonSplitterPanel { Dock = DockStyle.Fill };

        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public new KryptonSplitterPanel Panel1 { get { return panel1; } }
        public new KryptonSplitterPanel Panel2 { get { return panel2; } }
    }

    public class KryptonDataGridView : DataGridView
    {
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
    }

    /// <summary>
    /// Values.Text is the control's Text, so a text set either way shows.
    /// </summary>
    public class ContentValues
    {
        private readonly Control owner;

        internal ContentValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class ButtonValues : ContentValues
    {
        private readonly ButtonBase button;

        internal ButtonValues(ButtonBase button) : base(button)
        {
            this.button = button;
        }

        public Image Image
        {
            get { return button.Image; }
            set { button.Image = value; }
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ButtonValues Values { get; private set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new ContentValues(this);
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            Values = new ContentValues(this);
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// StateCommon.Content.Font and Color1 are the text box's Font and ForeColor.
    /// </summary>
    public class TextBoxContent
    {
        private readonly Control owner;

        internal TextBoxContent(Control owner)
        {
            this.owner = owner;
        }

        public Font Font
        {
            get { return owner.Font; }
            set { owner.Font = value; }
        }

        public Color Color1
        {
            get { return owner.ForeColor; }
            set { owner.ForeColor = value; }
        }
    }

    public class TextBoxState
    {
        internal TextBoxState(Control owner)
        {
            Content = new TextBoxContent(owner);
        }

        public TextBoxContent Content { get; private set; }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            StateCommon = new TextBoxState(this);
        }

        public TextBoxState StateCommon { get; private set; }
    }

    public class KryptonMaskedTextBox : MaskedTextBox
    {
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
