// Stands in for DotNetBar's Wizard: pages shown one at a time under a header (page title and description),
// with Back / Next / Finish / Cancel / Help buttons. A button click raises its cancellable event; unless
// cancelled, Back and Next then change the page. Every page change (also SelectedPageIndex set from code)
// raises WizardPageChanging (cancellable) and then WizardPageChanged.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Wizard : UserControl
    {
        private readonly WizardPageCollection pages;
        private readonly Panel header = new Panel();
        private readonly Label titleLabel = new Label();
        private readonly Label descriptionLabel = new Label();
        private readonly Panel pageArea = new Panel();
        private readonly FlowLayoutPanel buttonBar = new FlowLayoutPanel();
        private readonly Button backButton = new Button();
        private readonly Button nextButton = new Button();
        private readonly Button finishButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Button helpButton = new Button();
        private int selectedIndex = -1;

        public Wizard()
        {
            pages = new WizardPageCollection(this);

            titleLabel.Dock = DockStyle.Top;
            titleLabel.Height = 24;
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            descriptionLabel.Dock = DockStyle.Fill;
            header.Dock = DockStyle.Top;
            header.Height = 60;
            header.Padding = new Padding(12, 6, 12, 6);
            header.BackColor = SystemColors.Window;
            header.Controls.Add(descriptionLabel);
            header.Controls.Add(titleLabel);

            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Height = 36;
            buttonBar.FlowDirection = FlowDirection.RightToLeft;
            buttonBar.Padding = new Padding(6);
            backButton.Text = "< Back";
            nextButton.Text = "Next >";
            finishButton.Text = "Finish";
            cancelButton.Text = "Cancel";
            helpButton.Text = "Help";
            buttonBar.Controls.AddRange(new Control[] { helpButton, cancelButton, finishButton, nextButton, backButton });
            backButton.Click += delegate { OnButton(BackButtonClick, -1, eWizardPageChangeSource.BackButton); };
            nextButton.Click += delegate { OnButton(NextButtonClick, 1, eWizardPageChangeSource.NextButton); };
            finishButton.Click += delegate { OnButton(FinishButtonClick, 0, eWizardPageChangeSource.Code); };
            cancelButton.Click += delegate { OnButton(CancelButtonClick, 0, eWizardPageChangeSource.Code); };
            helpButton.Click += delegate { OnButton(HelpButtonClick, 0, eWizardPageChangeSource.Code); };

            pageArea.Dock = DockStyle.Fill;
            Controls.Add(pageArea);
            Controls.Add(buttonBar);
            Controls.Add(header);
            UpdateButtons();
        }

        public event WizardCancelPageChangeEventHandler WizardPageChanging;

        public event WizardPageChangeEventHandler WizardPageChanged;

        public event CancelEventHandler BackButtonClick;

        public event CancelEventHandler NextButtonClick;

        public event CancelEventHandler FinishButtonClick;

        public event CancelEventHandler CancelButtonClick;

        public event CancelEventHandler HelpButtonClick;

        /// <summary>The pages in step order.</summary>
        public WizardPageCollection WizardPages
        {
            get { return pages; }
        }

        public int SelectedPageIndex
        {
            get { return selectedIndex; }
            set { ChangePage(value, eWizardPageChangeSource.Code); }
        }

        public string BackButtonText
        {
            get { return backButton.Text; }
            set { backButton.Text = value; }
        }

        public string NextButtonText
        {
            get { return nextButton.Text; }
            set { nextButton.Text = value; }
        }

        public string FinishButtonText
        {
            get { return finishButton.Text; }
            set { finishButton.Text = value; }
        }

        public string CancelButtonText
        {
            get { return cancelButton.Text; }
            set { cancelButton.Text = value; }
        }

        private void OnButton(CancelEventHandler handler, int step, eWizardPageChangeSource source)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (handler != null)
            {
                handler(this, e);
            }
            if (!e.Cancel && step != 0)
            {
                ChangePage(selectedIndex + step, source);
            }
        }

        private void ChangePage(int index, eWizardPageChangeSource source)
        {
            if (index < 0 || index >= pages.Count || index == selectedIndex)
            {
                return;
            }
            // The page-change arguments get only the change source here. DotNetBar's page-change
            // arguments also carry the old and new page, so handlers cannot read those from them.
            WizardCancelPageChangeEventArgs e = new WizardCancelPageChangeEventArgs(source);
            if (WizardPageChanging != null)
            {
                WizardPageChanging(this, e);
            }
            if (e.Cancel)
            {
                return;
            }
            selectedIndex = index;
            ShowSelectedPage();
            if (WizardPageChanged != null)
            {
                // These arguments are built with nothing. Handlers find the new page only through
                // SelectedPageIndex.
                WizardPageChanged(this, new WizardPageChangeEventArgs());
            }
        }

        /// <summary>Shows the selected page and its header; called when pages or their titles change.</summary>
        internal void ShowSelectedPage()
        {
            if (selectedIndex < 0 && pages.Count > 0)
            {
                selectedIndex = 0;
            }
            for (int i = 0; i < pages.Count; i++)
            {
                WizardPage page = pages[i];
                if (page.Parent != pageArea)
                {
                    page.Dock = DockStyle.Fill;
                    pageArea.Controls.Add(page);
                }
                page.Visible = i == selectedIndex;
            }
            WizardPage selected = selectedIndex >= 0 && selectedIndex < pages.Count ? pages[selectedIndex] : null;
            titleLabel.Text = selected == null ? "" : selected.PageTitle;
            descriptionLabel.Text = selected == null ? "" : selected.PageDescription;
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            backButton.Enabled = selectedIndex > 0;
            nextButton.Enabled = selectedIndex < pages.Count - 1;
            finishButton.Enabled = pages.Count > 0 && selectedIndex == pages.Count - 1;
        }
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard wizard;

        internal WizardPageCollection(Wizard wizard)
        {
            this.wizard = wizard;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            item.Wizard = wizard;
            wizard.ShowSelectedPage();
        }

        protected override void RemoveItem(int index)
        {
            WizardPage page = this[index];
            base.RemoveItem(index);
            page.Wizard = null;
            if (page.Parent != null)
            {
                page.Parent.Controls.Remove(page);
            }
            wizard.ShowSelectedPage();
        }
    }
}
