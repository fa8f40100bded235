/*
 * A borderless list of picked items. It is rebuilt from counts of points, curves and faces on
 * every call to ShowItems. Choosing an entry splits its text back into kind and number and asks
 * the server to highlight that item.
 */
using System;
using System.Windows.Forms;

namespace DalvoVan.Forms
{
    /// <summary>
    /// The dockable list of picked items, numbered per kind ("Point 1", "Curve 2", "Face 1");
    /// selecting one highlights it in the document.
    /// </summary>
    public class SelectedItems : Form
    {
        private readonly StandardAddInServer _server;
        private readonly ListBox listItems = new ListBox { Name = "listItems", Dock = DockStyle.Fill };

        public SelectedItems(StandardAddInServer server)
        {
            _server = server;
            Text = "Selected items";
            FormBorderStyle = FormBorderStyle.None;
            Controls.Add(listItems);
            listItems.SelectedIndexChanged += listItems_SelectedIndexChanged;
        }

        public void ShowItems(int points, int curves, int faces)
        {
            CleanItem();
            // Numbering starts at 1 for each kind, and a count of zero adds nothing.
            for (int i = 1; i <= points; i++) listItems.Items.Add("Point " + i);
            for (int i = 1; i <= curves; i++) listItems.Items.Add("Curve " + i);
            for (int i = 1; i <= faces; i++) listItems.Items.Add("Face " + i);
        }

        public void CleanItem()
        {
            listItems.Items.Clear();
        }

        private void listItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early when nothing is selected, for example after the list is cleared.
            if (listItems.SelectedItem == null) return;
            // This depends on the "Kind N" text: "Curve 2" becomes Selecthighlight(2, "Curve").
            string[] item = ((string)listItems.SelectedItem).Split(' ');
            _server.Selecthighlight(int.Parse(item[1]), item[0]);
        }
    }
}
