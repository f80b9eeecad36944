/*
 * One filter row of FilterPanel: a caption over a drop-down list. SelectionChanged is raised each
 * time the chosen entry changes, whether the user, a new item list or ClearSelection changed it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alderix.Core
{
    public class UIFilterItem : UserControl
    {
        private Label label;
        private ComboBox comboBox;
        private List<object> filterItems;
        private int selectedIndex = -1;

        public event EventHandler SelectionChanged;

        public UIFilterItem()
        {
            InitializeComponent();
        }

        public string Label
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        /// <summary>
        /// Setting it fills the list with these items, nothing chosen; null leaves the list empty.
        /// </summary>
        public List<object> FilterItems
        {
            get { return filterItems; }
            set
            {
                filterItems = value;
                comboBox.Items.Clear();
                if (value != null)
                {
                    comboBox.Items.AddRange(value.ToArray());
                }
                comboBox.SelectedIndex = -1;
                CheckSelection();
            }
        }

        /// <summary>
        /// -1 when nothing is chosen.
        /// </summary>
        public int SelectedItemIndex
        {
            get { return comboBox.SelectedIndex; }
        }

        public object SelectedItem
        {
            get { return comboBox.SelectedItem; }
        }

        public void ClearSelection()
        {
            comboBox.SelectedIndex = -1;
            CheckSelection();
        }

        private void CheckSelection()
        {
            if (comboBox.SelectedIndex != selectedIndex)
            {
                selectedIndex = comboBox.SelectedIndex;
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            label = new Label();
            comboBox = new ComboBox();
            SuspendLayout();

            label.AutoSize = true;
            label.Location = new Point(3, 3);
            label.Name = "label";

            comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBox.Location = new Point(3, 21);
            comboBox.Width = 434;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Name = "comboBox";
            comboBox.SelectedIndexChanged += (s, e) => CheckSelection();

            Controls.Add(label);
            Controls.Add(comboBox);
            Name = "UIFilterItem";
            Size = new Size(440, 50);
            ResumeLayout(false);
        }
    }
}
