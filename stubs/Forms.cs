// Stand-in for the pendant framework's controls, dialog and message box (DRAVEVIO.Robotics.Tps.Windows.Forms):
// plain System.Windows.Forms classes with the members that the Language panel calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    public enum SortOrder { None }

    public class ColumnHeader : System.Windows.Forms.ColumnHeader { }

    public class ListViewItem : System.Windows.Forms.ListViewItem { }

    public class PictureBox : System.Windows.Forms.PictureBox { }

    public class MainMenu : System.Windows.Forms.MainMenu { }

    /// <summary>The pendant's touch list: a tap on a row selects it and activates it.</summary>
    public class ListView : System.Windows.Forms.ListView
    {
        public bool ShowNumberOfItems { get; set; }

        public bool ShowSelection
        {
            get { return !HideSelection; }
            set { HideSelection = !value; }
        }

        public new SortOrder Sorting
        {
            get { return (SortOrder)base.Sorting; }
            set { base.Sorting = (System.Windows.Forms.SortOrder)value; }
        }

        public System.Windows.Forms.ListViewItem SelectedItem
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0] : null; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItem != null)
            {
                OnItemActivate(e);
            }
        }
    }

    /// <summary>
    /// The pendant's input dialog: a header of labels, MainPanel for the content, and the action and
    /// cancel buttons, hidden until ActionItemEnabled or CancelItemEnabled shows them.
    /// </summary>
    public class GTPUMasterDialog_Input1 : UserControl
    {
        public GTPUMasterDialog_Input1()
        {
            Size = new Size(640, 340);
            LabelItemType = AddLabel(10, 4);
            LabelItem = AddLabel(10, 24);
            LabelAction = AddLabel(330, 4);
            LabelDescription = AddLabel(330, 24);
            MainPanel = new Panel();
            MainPanel.Bounds = new Rectangle(0, 74, 640, 224);
            Controls.Add(MainPanel);
            ActionItem = AddButton("OK", 430);
            ActionItem.Click += new EventHandler(ActionItem_Click);
            CancelItem = AddButton("Cancel", 535);
            CancelItem.Click += delegate { CloseMe(); };
        }

        public Panel MainPanel { get; private set; }
        public Label LabelItemType { get; private set; }
        public Label LabelItem { get; private set; }
        public Label LabelAction { get; private set; }
        public Label LabelDescription { get; private set; }
        public Button ActionItem { get; private set; }
        public Button CancelItem { get; private set; }
        public MainMenu Menu { get; set; }
        public Image Icon { get; set; }

        public bool ActionItemEnabled
        {
            get { return ActionItem.Visible; }
            set { ActionItem.Visible = value; }
        }

        public bool CancelItemEnabled
        {
            get { return CancelItem.Visible; }
            set { CancelItem.Visible = value; }
        }

        protected virtual void ActionItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>Closes the window that holds the dialog, which disposes the dialog.</summary>
        protected void CloseMe()
        {
            Form window = FindForm();
            if (window != null)
            {
                window.Close();
            }
        }

        private Label AddLabel(int x, int y)
        {
            Label label = new Label();
            label.Bounds = new Rectangle(x, y, 300, 20);
            Controls.Add(label);
            return label;
        }

        private Button AddButton(string text, int x)
        {
            Button button = new Button();
            button.Text = text;
            button.Bounds = new Rectangle(x, 302, 100, 34);
            button.Visible = false;
            Controls.Add(button);
            return button;
        }
    }

    public delegate void MessageBoxEventHandler(object sender, MessageBoxEventArgs args);

    public class MessageBoxEventArgs : EventArgs
    {
        public MessageBoxEventArgs(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
        }

        public DialogResult DialogResult { get; private set; }
    }

    /// <summary>
    /// The pendant's message box is not modal: Show opens it and returns, and the button pressed
    /// closes it and is handed to the callback, if there is one.
    /// </summary>
    public static class GTPUMessageBox
    {
        public static void Show(Control parent, MessageBoxEventHandler callback, string text, string caption, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            Form box = new Form();
            box.Text = caption;
            box.ClientSize = new Size(420, 150);
            Label label = new Label();
            label.Text = text;
            label.Bounds = new Rectangle(10, 10, 400, 90);
            box.Controls.Add(label);
            DialogResult[] results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No } : new[] { DialogResult.OK };
            for (int i = 0; i < results.Length; i++)
            {
                DialogResult result = results[i];
                Button button = new Button();
                button.Text = result.ToString();
                button.Bounds = new Rectangle(210 + 105 * (i + 2 - results.Length), 110, 95, 30);
                button.Click += delegate
                {
                    box.Close();
                    if (callback != null)
                    {
                        callback(box, new MessageBoxEventArgs(result));
                    }
                };
                box.Controls.Add(button);
            }
            box.Show(parent == null ? null : parent.FindForm());
        }
    }
}
