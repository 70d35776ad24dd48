using System;
using System.Windows.Forms;
using Xunit;

namespace Lorvebex.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Program.Main's steps in its order, with the default project; then the main window runs
        /// until a timer closes it and answers the save question with No.
        /// </summary>
        [Fact]
        public void ProgramStartsTheMainWindowWithTheDefaultProject()
        {
            var form = ProgramHarness.StartProgram();
            string model = (string)ProgramHarness.Step("GetDefaultInternalModel");
            Assert.Equal("GSD700_ECAT", model);
            form.CreateDefaultProject(model);

            Assert.StartsWith("GSD700-ECAT_", form.Text);
            Assert.NotNull(DeviceComm.DriveCommService.GetActiveCommServer());

            int ticks = 0;
            var timer = new Timer();
            timer.Interval = 500;
            timer.Tick += (s, e) =>
            {
                ticks++;
                if (ticks == 2)
                {
                    // Closed after the tick returns, so the timer ticks on in the question's loop.
                    form.BeginInvoke(new MethodInvoker(form.Close));
                }
                else if (ticks > 2)
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form && open.Modal)
                        {
                            open.DialogResult = DialogResult.No;
                            return;
                        }
                    }
                }
            };
            timer.Start();
            Application.Run(form);
            timer.Dispose();

            Assert.True(form.IsDisposed);
            Assert.True(ticks > 2, "the close asked whether to save the new project");
            DeviceComm.DriveCommService.StopAllCommServer();
        }
    }
}
