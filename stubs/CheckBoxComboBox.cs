// Stand-in for PresentationControls.CheckBoxComboBox (a combo box whose items carry check boxes; no
// package serves it). Each entry of Items has its CheckBoxComboBoxItem in CheckBoxItems, in the same
// order, which keeps its checked state.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PresentationControls
{
    public class CheckBoxComboBoxItem : CheckBox
    {
        public object ComboBoxItem { get; set; }
    }

    public class CheckBoxComboBox : ComboBox
    {
        private readonly List<CheckBoxComboBoxItem> Casillas = new List<CheckBoxComboBoxItem>();

        /// <summary>One check box per entry of Items, kept in step with them.</summary>
        public List<CheckBoxComboBoxItem> CheckBoxItems
        {
            get
            {
                Casillas.RemoveAll(c => !Items.Contains(c.ComboBoxItem));
                for (int i = 0; i < Items.Count; i++)
                    if (i >= Casillas.Count || !Equals(Casillas[i].ComboBoxItem, Items[i]))
                        Casillas.Insert(i, new CheckBoxComboBoxItem { ComboBoxItem = Items[i], Text = GetItemText(Items[i]) });
                return Casillas;
            }
        }

        /// <summary>Choosing an entry in the list ticks or clears its check box, as a click on it does.</summary>
        protected override void OnSelectionChangeCommitted(System.EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                CheckBoxComboBoxItem Casilla = CheckBoxItems[SelectedIndex];
                Casilla.Checked = !Casilla.Checked;
            }
            base.OnSelectionChangeCommitted(e);
        }
    }
}
