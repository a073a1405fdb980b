/*
 * Runs the installer wizard. It builds one page per step and shows one page at a time in the
 * panel. It moves by adding or subtracting one from the Steps value, so the enum order is the page
 * order. Going forward calls the current page's SaveInputs first, while going back saves nothing.
 * The Next button follows the shown page's IsValidInputs through the pages' change event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SysaVan.Setup.UCs;

namespace SysaVan.Setup
{
    /// <summary>
    /// The installer wizard: shows the page of each step in the order of Steps.
    /// </summary>
    public partial class frmSetup : Form
    {
        private readonly Dictionary<Steps, baseUserControl> pages;
        private Steps currentStep;

        public frmSetup()
        {
            InitializeComponent();
            pages = new Dictionary<Steps, baseUserControl>
            {
                { Steps.Startup, new ucStartup() },
                { Steps.Licence, new ucLicence() },
                { Steps.FileSettings, new ucFileSettings() },
                { Steps.Setup, new ucSetup() },
                { Steps.Finish, new ucFinish() }
            };
            foreach (baseUserControl page in pages.Values)
            {
                page.Dock = DockStyle.Fill;
                page.IsValidInputsChanged += page_IsValidInputsChanged;
            }
            ShowStep(Steps.Startup);
        }

        private void ShowStep(Steps step)
        {
            currentStep = step;
            pnlPage.Controls.Clear();
            pnlPage.Controls.Add(pages[step]);
            btnBack.Enabled = step != Steps.Startup;
            btnNext.Text = step == Steps.Finish ? "Bitir" : "İleri >";
            btnNext.Enabled = pages[step].IsValidInputs;
        }

        private void page_IsValidInputsChanged(object sender, EventArgs e)
        {
            // Reads the shown page rather than the sender, so an event raised by a hidden page
            // cannot enable Next.
            btnNext.Enabled = pages[currentStep].IsValidInputs;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            pages[currentStep].SaveInputs();
            // On the Finish page, Next closes the form, which ends Application.Run and with it the
            // program.
            if (currentStep == Steps.Finish)
                Close();
            else
                ShowStep(currentStep + 1);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back is disabled on Startup, so the step never drops below the first one.
            ShowStep(currentStep - 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
