// Stands in for DotNetBar's WizardPage: one step of a Wizard, with the title and description shown above it.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class WizardPage : Panel
    {
        private string pageTitle = "";
        private string pageDescription = "";

        internal Wizard Wizard { get; set; }

        public string PageTitle
        {
            get { return pageTitle; }
            set { pageTitle = value ?? ""; UpdateWizard(); }
        }

        public string PageDescription
        {
            get { return pageDescription; }
            set { pageDescription = value ?? ""; UpdateWizard(); }
        }

        private void UpdateWizard()
        {
            if (Wizard != null)
            {
                Wizard.ShowSelectedPage();
            }
        }
    }
}
