/*
 * Shows each named text section on a tab of its own, in an unwrapped fixed-width box, and the copy
 * button puts the selected tab's text on the clipboard.
 */
namespace TELBEVAN
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Shows each section of the generated output on a tab of its own.
    /// </summary>
    public partial class assemblyFrm
    {
        public assemblyFrm(IDictionary<string, string> sections)
        {
            InitializeComponent();
            // Tabs appear in the order the dictionary enumerates its entries.
            foreach (var section in sections)
            {
                var page = new TabPage(section.Key);
                page.Controls.Add(new TextBox
                {
                    Dock = DockStyle.Fill,
                    Font = new System.Drawing.Font("Courier New", 9F),
                    MaxLength = 0,
                    Multiline = true,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Text = section.Value
                });
                tabSections.TabPages.Add(page);
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // With an empty dictionary there are no tabs, so nothing is selected.
            if (tabSections.SelectedTab != null)
            {
                // Controls[0] is the TextBox the constructor added, the only control on each page.
                Clipboard.SetText(tabSections.SelectedTab.Controls[0].Text);
            }
        }
    }
}
