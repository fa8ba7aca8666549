/*
 * Starts the program once and checks that every tool window, the previewer and the reticle exist,
 * that the defaults file was written, and that nothing reached the error writer. It then presses
 * each main-window tool button in turn and expects the paired window to be visible.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ALVILIO.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsEveryToolWindowWithoutError()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                // guideForm is listed here but not in shown, because at a fresh start the guide
                // button shows guideForm2.
                Form[] tools = { form.scopeForm, form.guideForm2, form.guideForm, form.graphForm, form.ezyTrakForm, form.exposureForm,
                    form.HDRSettingsForm, form.HDRForm, form.videoSettings, form.mosaicSettings, form.mosaic2, form.histogram,
                    form.singleSetting, form.settingsForm };
                foreach (Form tool in tools) Assert.NotNull(tool);
                Assert.NotNull(form.m_Previewer);
                Assert.NotNull(form.recticle);
                Assert.True(File.Exists(Path.Combine(form.userFilePath, "DSSR_DefaultSettings.txt")));
                Assert.Equal("", errors.ToString());
                // buttons and shown are paired by index, so an entry added to one must go into the
                // other at the same position.
                ToolStripButton[] buttons = { form.toolStripButtonScope, form.toolStripButtonGuide, form.toolStripButtonGraph, form.toolStripButtonEzyTrak,
                    form.toolStripButtonExposure, form.toolStripButtonVideo, form.toolStripButtonHDR, form.toolStripButtonHDRSettings,
                    form.toolStripButtonMosaic, form.toolStripButtonMosaic2, form.toolStripButtonHistogram, form.toolStripButtonSettings };
                Form[] shown = { form.scopeForm, form.guideForm2, form.graphForm, form.ezyTrakForm, form.exposureForm, form.videoSettings,
                    form.HDRForm, form.HDRSettingsForm, form.mosaicSettings, form.mosaic2, form.histogram, form.settingsForm };
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].PerformClick();
                    TestProgram.Pump(50);
                    // The button's text is the failure message, naming the button whose window did
                    // not appear after 50 ms of pumping.
                    Assert.True(shown[i].Visible, buttons[i].Text);
                }
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }
    }
}
