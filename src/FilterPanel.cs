/*
 * Builds a one-column table of six filter rows, each a UIFilterItem whose selection handler writes
 * its choice into one shared filter field and raises FilterChanged with that filter and the
 * criterion that changed. Each handler updates only its own property, so every event carries the
 * latest choice for all six criteria. ResetFilters swaps in new value lists for five rows from a
 * FilterSet, while the coating row keeps the fixed list set in the constructor. ClearFilter maps a
 * criterion id to its row and clears that row's selection.
 */
using AlderixCore.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alderix.Core
{
    public class FilterPanel : UserControl
    {
        private UIFilterItem coatingFI;
        private UIFilterItem slopeFI;
        private UIFilterItem warrantyFI;
        private UIFilterItem environmentFI;
        private UIFilterItem combustionFI;
        private UIFilterItem resistanceFI;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;

        public event EventHandler<FilterChangedEventArgs> FilterChanged;

        /// <summary>
        /// Maps a criterion name to its row, filled once in the constructor.
        /// </summary>
        private Dictionary<string, UIFilterItem> filterControls = new Dictionary<string, UIFilterItem>();
        /// <summary>
        /// Holds the running state of all criteria; handlers overwrite single properties and never
        /// reset it.
        /// </summary>
        private Filter filter = new Filter();

        public FilterPanel()
        {
            InitializeComponent();

            // Set before the rows are created, so rows that set no font of their own pick up the
            // panel font.
            Font = SystemFonts.MessageBoxFont;

            coatingFI = new UIFilterItem();
            coatingFI.Label = "Powłoka";
            // The coating list is fixed and never reloaded, so its order defines the index stored
            // in filter.Glossiness: choosing "Połysk" stores 2.
            object[] coatingArray = {
                "Mat",
                "Półmat",
                "Połysk"
            };
            coatingFI.FilterItems = coatingArray.ToList<object>();
            coatingFI.SelectionChanged += CoatingSelected;
            // Row indexes 0 to 5 must match the six equal RowStyles in InitializeComponent; a
            // seventh row needs RowCount and RowStyles raised too.
            tableLayoutPanel.Controls.Add(coatingFI, 0, 0);
            coatingFI.Dock = DockStyle.Fill;
            filterControls.Add("Glossiness", coatingFI);

            slopeFI = new UIFilterItem();
            slopeFI.Label = "Kąt nachylenia (stopnie)";
            slopeFI.SelectionChanged += SlopeSelected;
            tableLayoutPanel.Controls.Add(slopeFI, 0, 1);
            slopeFI.Dock = DockStyle.Fill;
            filterControls.Add("Slope", slopeFI);

            warrantyFI = new UIFilterItem();
            warrantyFI.Label = "Gwarancja";
            warrantyFI.SelectionChanged += WarrantySelected;
            tableLayoutPanel.Controls.Add(warrantyFI, 0, 2);
            warrantyFI.Dock = DockStyle.Fill;
            filterControls.Add("Warranty", warrantyFI);

            environmentFI = new UIFilterItem();
            environmentFI.Label = "Klasyfikacja środowiskowa";
            environmentFI.SelectionChanged += EnvironmentSelected;
            tableLayoutPanel.Controls.Add(environmentFI, 0, 3);
            environmentFI.Dock = DockStyle.Fill;
            filterControls.Add("EnvironmentalClass", environmentFI);

            combustionFI = new UIFilterItem();
            combustionFI.Label = "Klasyfikacja odporności na ogień";
            combustionFI.SelectionChanged += CombustionSelected;
            tableLayoutPanel.Controls.Add(combustionFI, 0, 4);
            combustionFI.Dock = DockStyle.Fill;
            filterControls.Add("Combustibility", combustionFI);

            resistanceFI = new UIFilterItem();
            resistanceFI.Label = "Odporność na oddziaływanie ognia zewnętrznego";
            resistanceFI.SelectionChanged += ResistanceSelected;
            tableLayoutPanel.Controls.Add(resistanceFI, 0, 5);
            resistanceFI.Dock = DockStyle.Fill;
            filterControls.Add("FireResistance", resistanceFI);
        }

        public void ResetFilters(FilterSet filterSet)
        {
            // Distinct drops repeats, so slopes 12, 12, 15 become 12, 15; a null property gives a
            // null list through ?. and leaves that row with no items. SlopeSelected unboxes with
            // (double), so slope values must be doubles.
            ResetFilter(slopeFI, filterSet.Slope?.Distinct().Cast<object>().ToList());
            ResetFilter(warrantyFI, filterSet.Warranty?.Distinct().Cast<object>().ToList());
            ResetFilter(environmentFI, filterSet.EnvironmentalClass?.Distinct().Cast<object>().ToList());
            ResetFilter(combustionFI, filterSet.Combustibility?.Distinct().Cast<object>().ToList());
            ResetFilter(resistanceFI, filterSet.FireResistance?.Distinct().Cast<object>().ToList());
        }

        /// <summary>
        /// Ids that match no case leave ctrl null, and the call does nothing.
        /// </summary>
        public void ClearFilter(FilterPropertyID filterPropertyID)
        {
            UIFilterItem ctrl;
            switch (filterPropertyID)
            {
                case FilterPropertyID.Glossiness:
                    ctrl = coatingFI;
                    break;
                case FilterPropertyID.Slope:
                    ctrl = slopeFI;
                    break;
                case FilterPropertyID.Warranty:
                    ctrl = warrantyFI;
                    break;
                case FilterPropertyID.EnvironmentalClass:
                    ctrl = environmentFI;
                    break;
                case FilterPropertyID.Combustibility:
                    ctrl = combustionFI;
                    break;
                case FilterPropertyID.Resistance:
                    ctrl = resistanceFI;
                    break;
                default:
                    ctrl = null;
                    break;
            }

            if (ctrl != null)
                ctrl.ClearSelection();
        }

        private void ResetFilter(UIFilterItem filterItem, List<object> list)
        {
            // The null-conditional skips rows that have no list yet; the old list is emptied
            // before the new one is assigned.
            filterItem.FilterItems?.Clear();
            filterItem.FilterItems = list;
        }

        private void CoatingSelected(object sender, EventArgs e)
        {
            // Stores the position in the coating list, not the text.
            filter.Glossiness = coatingFI.SelectedItemIndex;
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(filter, FilterPropertyID.Glossiness));
        }

        private void SlopeSelected(object sender, EventArgs e)
        {
            // A negative index means no slope is chosen, and 0 is then stored in its place.
            filter.Slope = slopeFI.SelectedItemIndex >= 0 ? (double)slopeFI.SelectedItem : 0;
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(filter, FilterPropertyID.Slope));
        }
        private void WarrantySelected(object sender, EventArgs e)
        {
            // The item must be a string or the cast throws; a null item casts to null, which
            // leaves the warranty unset.
            filter.Warranty = (string)warrantyFI.SelectedItem;
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(filter, FilterPropertyID.Warranty));
        }
        private void EnvironmentSelected(object sender, EventArgs e)
        {
            filter.EnvironmentalClass = (string)environmentFI.SelectedItem;
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(filter, FilterPropertyID.EnvironmentalClass));
        }
        private void CombustionSelected(object sender, EventArgs e)
        {
            filter.Combustibility = (string)combustionFI.SelectedItem;
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(filter, FilterPropertyID.Combustibility));
        }
        private void ResistanceSelected(object sender, EventArgs e)
        {
            filter.FireResistance = (string)resistanceFI.SelectedItem;
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(filter, FilterPropertyID.Resistance));
        }

        /// <summary>
        /// Disposes designer components, then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out six rows of 16.67 percent each in a 450 by 190 panel that can't shrink below
        /// 440 by 192.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            SuspendLayout();

            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 6;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel.Size = new Size(450, 190);
            tableLayoutPanel.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(tableLayoutPanel);
            MinimumSize = new Size(440, 192);
            Name = "FilterPanel";
            Size = new Size(450, 190);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Pairs the current filter with the criterion that changed, so a handler can react to that one
    /// criterion while reading all of them.
    /// </summary>
    public class FilterChangedEventArgs
    {
        public Filter Filter { get; private set; }
        public FilterPropertyID FilterPropertyID { get; private set; }

        public FilterChangedEventArgs(Filter filter, FilterPropertyID filterPropertyID)
        {
            Filter = filter;
            FilterPropertyID = filterPropertyID;
        }
    }
}
