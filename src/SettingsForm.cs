/*
 * Stores and restores the application's user settings as a plain text file with one value per
 * line, and hosts a small settings window whose own controls are part of that file.
 * saveSettingsFile walks the owner form and its child forms in a fixed order and writes each
 * control value. loadSettingsFile reads the same order back, skipping the section lines, and
 * pushes each value straight into the matching live control. The constructor writes the default
 * settings file when it is missing and then loads it, so startup state comes from that file. The
 * toolbar handlers wrap these two methods with file dialogs, the fixed default file path, deletion
 * of the default file and calls into the owner form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using AForge.Imaging;

namespace ALVILIO
{
   public partial class SettingsForm : Form
   {
      /// <summary>
      /// The main form. Every value saved or loaded is reached through it or its child forms, and
      /// all error reporting and logging go through its errorMessage, warningMessage and log
      /// methods.
      /// </summary>
      Form1 owner;
      /// <summary>
      /// Never assigned in this class, so the constructor passes null as the event arguments when
      /// it calls the Load Default handler directly.
      /// </summary>
      EventArgs e;

      /// <summary>
      /// Name of the last settings file loaded, without folder or extension. It is set whether the
      /// load succeeds or fails, and both status strips show it.
      /// </summary>
      public String settingsFileName;

      /// <summary>
      /// Lets the Shown handler place the window only the first time it appears, so a position the
      /// user chooses later is kept when the form is hidden and shown again.
      /// </summary>
      bool firstShow = true;

      /// <summary>
      /// The class constructor.
      /// </summary>
      /// <param name="Form1">The main user form.</param>
      public SettingsForm(Form1 Form1)
      {
         // Any failure below, including a default file that cannot be fully read, is reported
         // through the owner and does not stop construction.
         try
         {
            // Assigned first because the catch block and both settings methods dereference owner.
            owner = Form1;
            this.Owner = owner;
            // required by Windows Forms designer
            InitializeComponent();
            // use the left padding of the status strip on its right side as well
            statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);

            // save default settings if needed
            string settingsFile = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");
            // On the first run no default file exists yet. One is written from this form's
            // designer defaults and the current state of the owner's forms, so all of those forms
            // must already exist at this point or the save throws.
            if (!File.Exists(settingsFile))
            {
               // With append false, a new file is created, or an existing one is overwritten, and
               // then closed at the end.
               saveSettingsFile(settingsFile, false);
               MessageBox.Show("Is this your first run of DSSR?" +
                               "\nYou should save your default settings before you exit DSSR" +
                               "\nusing the Settings button at top left.", "Save default settings on first run?");
            }
            // set to default settings
            toolStripButtonLoadDefault_Click(this, this.e);
            // show the number of cores
            numericUpDownCores.Maximum = System.Environment.ProcessorCount;
            // The scan type is not stored in the settings file, so it always starts at the first
            // entry. Setting it here raises SelectedIndexChanged, which sets label7's caption. The
            // core limit just above is applied after the default load: a saved count up to the
            // designer maximum of 100 is accepted during that load, and lowering Maximum then
            // clamps the value to this machine's processor count.
            comboBoxScan.SelectedIndex = 0;
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine saves a settings file.
      /// </summary>
      /// <param name="settingsFile">The settings file to write to.</param>
      /// <returns>True when the settings were written.</returns>
      public bool saveSettingsFile(String settingsFile, bool append)
      {
         // The file format is purely positional: each value takes one line with no key, so
         // loadSettingsFile must read exactly these lines in exactly this order. Any line added,
         // removed or moved here needs the matching change there. Files written in the earlier
         // layout will then fail to load or will put values into the wrong controls.
         try
         {
            StreamWriter writer = null;
            // With append false, a new StreamWriter creates or overwrites the named file and is
            // closed at the end. With append true, the settings go into the owner's open log file
            // between dashed lines, and that writer is left open because the owner holds it.
            if (!append)
            {
               writer = new StreamWriter(settingsFile);
            }
            else
            {
               // In this mode the settingsFile argument is not used.
               writer = owner.logFile;
               writer.WriteLine("-------------------------------------------------------------------------");
            }
            // Section lines start with // only for readability. The loader skips each one with a
            // bare ReadLine, so each must stay exactly one line.
            writer.WriteLine("// settings form ---------------------------");
            writer.WriteLine(owner.topFolderCapture);
            // WriteLine renders booleans as True or False, and bool.Parse reads them back
            // regardless of letter case.
            writer.WriteLine(checkBoxVideos.Checked);
            writer.WriteLine(checkBoxSnapshots.Checked);
            writer.WriteLine(checkBoxLog.Checked);
            writer.WriteLine("// recticle ---------------------------");
            // Colors are stored as the signed 32-bit ARGB integer. Opaque colors have alpha 255
            // and come out negative; for example, opaque red 0xFFFF0000 is written as -65536, and
            // int.Parse accepts the sign.
            writer.WriteLine(owner.recticle.colorLine.ToArgb());
            writer.WriteLine("// scope form ---------------------------");
            writer.WriteLine(owner.scopeForm.checkBoxPortrait.Checked);
            writer.WriteLine(owner.scopeForm.textBoxFOVH.Text);
            writer.WriteLine(owner.scopeForm.textBoxFOVV.Text);
            // Numeric control values are written with the current culture's number format, and the
            // loader parses them with the current culture as well.
            writer.WriteLine(owner.scopeForm.numericUpDownSettleTime.Value);
            writer.WriteLine("// guide form ---------------------------");
            writer.WriteLine(owner.guideForm.checkBoxSwap.Checked);
            writer.WriteLine(owner.guideForm.numericUpDownInterval.Value);
            writer.WriteLine(owner.guideForm.checkBoxDarkTrak.Checked);
            writer.WriteLine(owner.guideForm.numericUpDownSimilarity.Value);
            writer.WriteLine(owner.guideForm.numericUpDownTarget.Value);
            writer.WriteLine(owner.guideForm.numericUpDownBox.Value);
            writer.WriteLine(owner.guideForm.numericUpDownSamples.Value);
            writer.WriteLine(owner.guideForm.checkBoxFlipH.Checked);
            writer.WriteLine(owner.guideForm.checkBoxFlipV.Checked);
            writer.WriteLine(owner.guideForm.trackBarRA.Value);
            writer.WriteLine(owner.guideForm.trackBarDecl.Value);
            writer.WriteLine(owner.guideForm.numericUpDownAggression.Value);
            writer.WriteLine("// exposures ---------------------------");
            writer.WriteLine(owner.exposureForm.numericUpDownSkipLo.Value);
            writer.WriteLine(owner.exposureForm.numericUpDownSkipHi.Value);
            writer.WriteLine(owner.exposureForm.numericUpDownAutoMax.Value);
            writer.WriteLine(owner.exposureForm.numericUpDownExpSettle.Value);
            writer.WriteLine("// video settings ---------------------------");
            writer.WriteLine(owner.videoSettings.numericUpDownVideoLength.Value);
            writer.WriteLine(owner.videoSettings.numericUpDownVideoPause.Value);
            writer.WriteLine(owner.videoSettings.numericUpDownClips.Value);
            writer.WriteLine(owner.videoSettings.numericUpDownTime.Value);
            writer.WriteLine(owner.videoSettings.checkBoxIndex.Checked);
            writer.WriteLine(owner.videoSettings.checkBoxExposure.Checked);
            writer.WriteLine(owner.videoSettings.textBoxPrefix.Text);
            writer.WriteLine("// mosaic ---------------------------");
            writer.WriteLine(owner.mosaicSettings.numericUpDownMosaics.Value);
            writer.WriteLine(owner.mosaicSettings.numericUpDownPause.Value);
            writer.WriteLine(owner.mosaicSettings.numericUpDownWidth.Value);
            writer.WriteLine(owner.mosaicSettings.numericUpDownHeight.Value);
            writer.WriteLine(owner.mosaicSettings.numericUpDownOverlapH.Value);
            writer.WriteLine(owner.mosaicSettings.numericUpDownOverlapV.Value);
            writer.WriteLine(owner.mosaicSettings.numericUpDownVideoLength.Value);
            writer.WriteLine(owner.mosaicSettings.checkBoxExposure.Checked);
            writer.WriteLine(owner.mosaicSettings.checkBoxInvert.Checked);
            writer.WriteLine("// zoom ---------------------------");
            // Written with float.ToString and read back with float.Parse.
            writer.WriteLine(owner.zoom.ToString());
            writer.WriteLine("// main window ---------------------------");
            // FormWindowState is written by name, such as Normal or Maximized. The four bounds
            // lines follow only for Normal, and the loader reads them only when it sees Normal, so
            // both sides agree on the line count. A Minimized window writes no bounds, and none
            // are read.
            writer.WriteLine(owner.WindowState);
            if (owner.WindowState == FormWindowState.Normal)
            {
               writer.WriteLine(owner.Left);
               writer.WriteLine(owner.Top);
               writer.WriteLine(owner.Width);
               writer.WriteLine(owner.Height);
            }
            writer.WriteLine("// miscellaneous ---------------------------");
            writer.WriteLine(owner.mosaicSettings.checkBoxRotate.Checked);
            writer.WriteLine(checkBoxCapture.Checked);
            writer.WriteLine(owner.scopeForm.comboBoxRates.SelectedIndex);
            // The histogram scale is not stored directly. The button's caption is compared with
            // Logarithmic, and the result is written as the text true or false.
            if (owner.histogram.toolStripButtonTest.Text == "Logarithmic")
            {
               writer.WriteLine("true");
            }
            else
            {
               writer.WriteLine("false");
            }
            writer.WriteLine(numericUpDownCores.Value);
            // scopeName is written as raw text on a single line. A value containing a line break
            // would shift every following line when the file is read back.
            writer.WriteLine(owner.scopeForm.scopeName);
            writer.WriteLine(numericUpDownGuider.Value);
            writer.WriteLine("// guide form v2---------------------------");
            writer.WriteLine(owner.guideForm2.toolStripComboBoxMethod.SelectedIndex);
            writer.WriteLine(owner.guideForm2.numericUpDownSwap.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownSimilarity.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownTarget.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownDrift.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownSamples.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownFactorH.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownFactorV.Value);
            writer.WriteLine(owner.guideForm2.checkBoxFlipH.Checked);
            writer.WriteLine(owner.guideForm2.checkBoxFlipV.Checked);
            writer.WriteLine(owner.guideForm2.checkBoxSmartTrak.Checked);
            writer.WriteLine(owner.guideForm2.trackBarRA.Value);
            writer.WriteLine(owner.guideForm2.trackBarDecl.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownHistory.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownMaxRate.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownInitial.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownTimer.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownOffsetH.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownOffsetV.Value);
            writer.WriteLine("// graph ---------------------------");
            // Read back with int.Parse, so this text must be a whole number.
            writer.WriteLine(owner.graphForm.maxDrift.ToString());
            writer.WriteLine(owner.guideForm2.numericUpDownLineGraph.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownLineFixed.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownGraph.Value);
            writer.WriteLine(owner.guideForm2.buttonBackColor.BackColor.ToArgb());
            writer.WriteLine(owner.guideForm2.buttonForeColor.BackColor.ToArgb());
            writer.WriteLine(owner.guideForm2.buttonmDHColor.BackColor.ToArgb());
            writer.WriteLine(owner.guideForm2.buttonmDVColor.BackColor.ToArgb());
            writer.WriteLine("// various ---------------------------");
            writer.WriteLine(numericUpDownScreenSave.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownSkew.Value);  // experimental; obsolete
            writer.WriteLine(owner.guideForm2.numericUpDownLevelDelta.Value);  // experimental; obsolete
            writer.WriteLine(owner.guideForm2.checkBoxThreshold.Checked);  // experimental; obsolete
            writer.WriteLine(owner.guideForm2.numericUpDownThreshold.Value);  // experimental; obsolete
            writer.WriteLine(owner.mosaicSettings.checkBoxInvertCols.Checked);
            writer.WriteLine(owner.guideForm2.numericUpDownTargetV.Value);
            writer.WriteLine(owner.guideForm2.checkBoxFullScreen.Checked);
            writer.WriteLine(owner.guideForm2.buttonSim1Color.BackColor.ToArgb());
            writer.WriteLine(owner.guideForm2.buttonSim2Color.BackColor.ToArgb());
            // Each child window contributes five lines in a fixed order: Visible, Left, Top,
            // Width, Height. There are ten windows here, so this section holds fifty lines after
            // its header.
            writer.WriteLine("// windows positions ---------------------------");
            writer.WriteLine(owner.videoSettings.Visible);
            writer.WriteLine(owner.videoSettings.Left);
            writer.WriteLine(owner.videoSettings.Top);
            writer.WriteLine(owner.videoSettings.Width);
            writer.WriteLine(owner.videoSettings.Height);
            writer.WriteLine(owner.mosaicSettings.Visible);
            writer.WriteLine(owner.mosaicSettings.Left);
            writer.WriteLine(owner.mosaicSettings.Top);
            writer.WriteLine(owner.mosaicSettings.Width);
            writer.WriteLine(owner.mosaicSettings.Height);
            writer.WriteLine(owner.mosaic2.Visible);
            writer.WriteLine(owner.mosaic2.Left);
            writer.WriteLine(owner.mosaic2.Top);
            writer.WriteLine(owner.mosaic2.Width);
            writer.WriteLine(owner.mosaic2.Height);
            writer.WriteLine(owner.singleSetting.Visible);
            writer.WriteLine(owner.singleSetting.Left);
            writer.WriteLine(owner.singleSetting.Top);
            writer.WriteLine(owner.singleSetting.Width);
            writer.WriteLine(owner.singleSetting.Height);
            writer.WriteLine(owner.guideForm.Visible);
            writer.WriteLine(owner.guideForm.Left);
            writer.WriteLine(owner.guideForm.Top);
            writer.WriteLine(owner.guideForm.Width);
            writer.WriteLine(owner.guideForm.Height);
            writer.WriteLine(owner.guideForm2.Visible);
            writer.WriteLine(owner.guideForm2.Left);
            writer.WriteLine(owner.guideForm2.Top);
            writer.WriteLine(owner.guideForm2.Width);
            writer.WriteLine(owner.guideForm2.Height);
            writer.WriteLine(owner.scopeForm.Visible);
            writer.WriteLine(owner.scopeForm.Left);
            writer.WriteLine(owner.scopeForm.Top);
            writer.WriteLine(owner.scopeForm.Width);
            writer.WriteLine(owner.scopeForm.Height);
            writer.WriteLine(owner.histogram.Visible);
            writer.WriteLine(owner.histogram.Left);
            writer.WriteLine(owner.histogram.Top);
            writer.WriteLine(owner.histogram.Width);
            writer.WriteLine(owner.histogram.Height);
            writer.WriteLine(owner.exposureForm.Visible);
            writer.WriteLine(owner.exposureForm.Left);
            writer.WriteLine(owner.exposureForm.Top);
            writer.WriteLine(owner.exposureForm.Width);
            writer.WriteLine(owner.exposureForm.Height);
            writer.WriteLine(owner.graphForm.Visible);
            writer.WriteLine(owner.graphForm.Left);
            writer.WriteLine(owner.graphForm.Top);
            writer.WriteLine(owner.graphForm.Width);
            writer.WriteLine(owner.graphForm.Height);
            writer.WriteLine(owner.ezyTrakForm.Visible);
            writer.WriteLine(owner.ezyTrakForm.Left);
            writer.WriteLine(owner.ezyTrakForm.Top);
            writer.WriteLine(owner.ezyTrakForm.Width);
            writer.WriteLine(owner.ezyTrakForm.Height);
            writer.WriteLine("// various 2 ---------------------------");
            writer.WriteLine(owner.guideForm2.numericUpDownSmartTrakH.Value);
            writer.WriteLine(owner.guideForm2.numericUpDownSmartTrakV.Value);
            writer.WriteLine(numericUpDownPulseRA.Value);
            writer.WriteLine(numericUpDownPulseDECL.Value);
            writer.WriteLine(numericUpDownPulseSteps.Value);
            writer.WriteLine(textBoxPrefix.Text);
            writer.WriteLine(numericUpDownBorder.Value);
            writer.WriteLine(checkBoxBackLash.Checked);
            writer.WriteLine(numericUpDownBacklashStep.Value);
            writer.WriteLine(numericUpDownBacklashLimit.Value);
            // This is the last value written. Values added after it, with matching reads added
            // after the last read in loadSettingsFile, leave the positions of all earlier values
            // unchanged.
            writer.WriteLine(owner.graphForm.toolStripComboBoxGraph.SelectedIndex);
            // The closing dashed line separates the settings block from later log entries.
            if (append)
            {
               writer.WriteLine("-------------------------------------------------------------------------");
            }
            if (!append)
            {
               writer.Close();
            }
            // true means every line was passed to the writer without an exception.
            return true;
         }
         catch (Exception ex)
         {
            // A failure midway leaves the lines already written in place. The caller gets false
            // and reports no success.
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
            return false;
         }
      }

      /// <summary>
      /// This subroutine loads a settings file.
      /// </summary>
      /// <param name="settingsFile">The settings file to load.</param>
      /// <returns>True when the whole file was loaded.</returns>
      public bool loadSettingsFile(String settingsFile)
      {
         // Values are applied to the live controls as they are read. An exception partway through
         // leaves the earlier controls updated and the later ones unchanged; the catch then marks
         // the settings name with question marks and returns false.
         try
         {
            // The using block closes the reader on both success and exception.
            using (StreamReader sr = new StreamReader(settingsFile))
            {
               // Skips the settings form section line. Every bare ReadLine below does the same for
               // its own section.
               sr.ReadLine();
               // The capture folder is taken from the file even when it does not exist. The status
               // label changes only when it does exist.
               owner.topFolderCapture = sr.ReadLine();
               if (Directory.Exists(owner.topFolderCapture))
               {
                  statusLabelFolder.Text = owner.topFolderCapture;
               }
               else if (owner.firstSettingsLoad)
               {
                  // When the folder is missing and the owner reports that this is its first
                  // settings load, the owner's folder handler runs so a new folder can be chosen.
                  // On later loads, a missing folder is kept as read and nothing is asked.
                  owner.toolStripButtonFolder_Click(this, null);
                  MessageBox.Show("You should now re-save your settings file.", "New capture folder chosen");
               }
               // bool.Parse throws on any text other than true or false in any letter case. It
               // also throws on the null that ReadLine returns once the file has run out of lines,
               // so a short file ends the load at the first missing value.
               checkBoxVideos.Checked = bool.Parse(sr.ReadLine());
               checkBoxSnapshots.Checked = bool.Parse(sr.ReadLine());
               checkBoxLog.Checked = bool.Parse(sr.ReadLine());
               sr.ReadLine();
               // The reticle color is applied and the reticle redrawn immediately, before the rest
               // of the file is read.
               owner.recticle.colorLine = Color.FromArgb(int.Parse(sr.ReadLine()));
               owner.recticle.reDraw();
               sr.ReadLine();
               owner.scopeForm.checkBoxPortrait.Checked = bool.Parse(sr.ReadLine());
               owner.scopeForm.textBoxFOVH.Text = sr.ReadLine();
               owner.scopeForm.textBoxFOVV.Text = sr.ReadLine();
               // NumericUpDown throws when a value is outside its Minimum and Maximum. A stored
               // value that is out of range for its control therefore ends the load at that line,
               // just like a parse error.
               owner.scopeForm.numericUpDownSettleTime.Value = int.Parse(sr.ReadLine());
               sr.ReadLine();
               owner.guideForm.checkBoxSwap.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm.numericUpDownInterval.Value = int.Parse(sr.ReadLine());
               owner.guideForm.checkBoxDarkTrak.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm.numericUpDownSimilarity.Value = int.Parse(sr.ReadLine());
               owner.guideForm.numericUpDownTarget.Value = int.Parse(sr.ReadLine());
               owner.guideForm.numericUpDownBox.Value = int.Parse(sr.ReadLine());
               owner.guideForm.numericUpDownSamples.Value = int.Parse(sr.ReadLine());
               owner.guideForm.checkBoxFlipH.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm.checkBoxFlipV.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm.trackBarRA.Value = int.Parse(sr.ReadLine());
               owner.guideForm.trackBarDecl.Value = int.Parse(sr.ReadLine());
               owner.guideForm.numericUpDownAggression.Value = int.Parse(sr.ReadLine());
               sr.ReadLine();
               owner.exposureForm.numericUpDownSkipLo.Value = int.Parse(sr.ReadLine());
               owner.exposureForm.numericUpDownSkipHi.Value = int.Parse(sr.ReadLine());
               owner.exposureForm.numericUpDownAutoMax.Value = int.Parse(sr.ReadLine());
               owner.exposureForm.numericUpDownExpSettle.Value = int.Parse(sr.ReadLine());
               sr.ReadLine();
               owner.videoSettings.numericUpDownVideoLength.Value = int.Parse(sr.ReadLine());
               owner.videoSettings.numericUpDownVideoPause.Value = int.Parse(sr.ReadLine());
               owner.videoSettings.numericUpDownClips.Value = int.Parse(sr.ReadLine());
               owner.videoSettings.numericUpDownTime.Value = int.Parse(sr.ReadLine());
               owner.videoSettings.checkBoxIndex.Checked = bool.Parse(sr.ReadLine());
               owner.videoSettings.checkBoxExposure.Checked = bool.Parse(sr.ReadLine());
               owner.videoSettings.textBoxPrefix.Text = sr.ReadLine();
               sr.ReadLine();
               owner.mosaicSettings.numericUpDownMosaics.Value = int.Parse(sr.ReadLine());
               owner.mosaicSettings.numericUpDownPause.Value = int.Parse(sr.ReadLine());
               owner.mosaicSettings.numericUpDownWidth.Value = int.Parse(sr.ReadLine());
               owner.mosaicSettings.numericUpDownHeight.Value = int.Parse(sr.ReadLine());
               owner.mosaicSettings.numericUpDownOverlapH.Value = int.Parse(sr.ReadLine());
               owner.mosaicSettings.numericUpDownOverlapV.Value = int.Parse(sr.ReadLine());
               owner.mosaicSettings.numericUpDownVideoLength.Value = int.Parse(sr.ReadLine());
               owner.mosaicSettings.checkBoxExposure.Checked = bool.Parse(sr.ReadLine());
               owner.mosaicSettings.checkBoxInvert.Checked = bool.Parse(sr.ReadLine());
               sr.ReadLine();
               // updateGUI runs right after the zoom is set, before the window state and the
               // remaining values are applied.
               owner.zoom = float.Parse(sr.ReadLine());
               owner.updateGUI();
               sr.ReadLine();
               // Compared against the names that saveSettingsFile writes. For any other text, such
               // as Minimized, neither the state nor any bounds lines are read, which matches the
               // writer skipping them.
               string windowState = sr.ReadLine();
               if (windowState == "Maximized")
               {
                  owner.WindowState = FormWindowState.Maximized;
               }
               else if (windowState == "Normal")
               {
                  owner.WindowState = FormWindowState.Normal;
                  owner.Left = int.Parse(sr.ReadLine());
                  owner.Top = int.Parse(sr.ReadLine());
                  owner.Width = int.Parse(sr.ReadLine());
                  owner.Height = int.Parse(sr.ReadLine());
               }
               sr.ReadLine();
               owner.mosaicSettings.checkBoxRotate.Checked = bool.Parse(sr.ReadLine());
               checkBoxCapture.Checked = bool.Parse(sr.ReadLine());
               owner.scopeForm.comboBoxRates.SelectedIndex = int.Parse(sr.ReadLine());
               // The stored flag selects the opposite caption before the histogram button's click
               // handler is called: true sets Linear, false sets Logarithmic, and each branch then
               // calls the same handler.
               if (bool.Parse(sr.ReadLine()))
               {
                  owner.histogram.toolStripButtonTest.Text = "Linear";
                  owner.histogram.toolStripButtonTest_Click(this, null);
               }
               else
               {
                  owner.histogram.toolStripButtonTest.Text = "Logarithmic";
                  owner.histogram.toolStripButtonTest_Click(this, null);
               }
               // During the constructor's default load, this control still has its designer
               // maximum of 100. On later loads its maximum is the processor count, so a larger
               // stored count throws here. Setting the value raises ValueChanged, which logs the
               // value and updates the owner's core label.
               numericUpDownCores.Value = int.Parse(sr.ReadLine());
               owner.scopeForm.scopeName = sr.ReadLine();  // do not remove
               numericUpDownGuider.Value = int.Parse(sr.ReadLine());
               sr.ReadLine();
               owner.guideForm2.toolStripComboBoxMethod.SelectedIndex = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownSwap.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownSimilarity.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownTarget.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownDrift.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownSamples.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownFactorH.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownFactorV.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.checkBoxFlipH.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm2.checkBoxFlipV.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm2.checkBoxSmartTrak.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm2.trackBarRA.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.trackBarDecl.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownHistory.Value = int.Parse(sr.ReadLine());
               // Controls read with decimal.Parse can take fractional text. Controls read with
               // int.Parse need whole-number text, so a line such as 2.5 throws there and ends the
               // load.
               owner.guideForm2.numericUpDownMaxRate.Value = decimal.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownInitial.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownTimer.Value = decimal.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownOffsetH.Value = decimal.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownOffsetV.Value = decimal.Parse(sr.ReadLine());
               sr.ReadLine();
               owner.graphForm.maxDrift = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownLineGraph.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownLineFixed.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownGraph.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.buttonBackColor.BackColor = Color.FromArgb(int.Parse(sr.ReadLine()));
               owner.guideForm2.buttonForeColor.BackColor = Color.FromArgb(int.Parse(sr.ReadLine()));
               owner.guideForm2.buttonmDHColor.BackColor = Color.FromArgb(int.Parse(sr.ReadLine()));
               owner.guideForm2.buttonmDVColor.BackColor = Color.FromArgb(int.Parse(sr.ReadLine()));
               sr.ReadLine();
               // Setting this value raises ValueChanged, which recomputes the owner's screenshot
               // timer interval.
               numericUpDownScreenSave.Value = decimal.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownSkew.Value = decimal.Parse(sr.ReadLine());  // experimental; obsolete
               owner.guideForm2.numericUpDownLevelDelta.Value = decimal.Parse(sr.ReadLine());  // experimental; obsolete
               owner.guideForm2.checkBoxThreshold.Checked = bool.Parse(sr.ReadLine());  // experimental; obsolete
               owner.guideForm2.numericUpDownThreshold.Value = decimal.Parse(sr.ReadLine());  // experimental; obsolete
               owner.mosaicSettings.checkBoxInvertCols.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownTargetV.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.checkBoxFullScreen.Checked = bool.Parse(sr.ReadLine());
               owner.guideForm2.buttonSim1Color.BackColor = Color.FromArgb(int.Parse(sr.ReadLine()));
               owner.guideForm2.buttonSim2Color.BackColor = Color.FromArgb(int.Parse(sr.ReadLine()));
               sr.ReadLine();
               // Setting Visible shows or hides each child window at once, before its bounds are
               // applied from the next four lines.
               owner.videoSettings.Visible = bool.Parse(sr.ReadLine());
               owner.videoSettings.Left = int.Parse(sr.ReadLine());
               owner.videoSettings.Top = int.Parse(sr.ReadLine());
               owner.videoSettings.Width = int.Parse(sr.ReadLine());
               owner.videoSettings.Height = int.Parse(sr.ReadLine());
               owner.mosaicSettings.Visible = bool.Parse(sr.ReadLine());
               owner.mosaicSettings.Left = int.Parse(sr.ReadLine());
               owner.mosaicSettings.Top = int.Parse(sr.ReadLine());
               owner.mosaicSettings.Width = int.Parse(sr.ReadLine());
               owner.mosaicSettings.Height = int.Parse(sr.ReadLine());
               owner.mosaic2.Visible = bool.Parse(sr.ReadLine());
               owner.mosaic2.Left = int.Parse(sr.ReadLine());
               owner.mosaic2.Top = int.Parse(sr.ReadLine());
               owner.mosaic2.Width = int.Parse(sr.ReadLine());
               owner.mosaic2.Height = int.Parse(sr.ReadLine());
               owner.singleSetting.Visible = bool.Parse(sr.ReadLine());
               owner.singleSetting.Left = int.Parse(sr.ReadLine());
               owner.singleSetting.Top = int.Parse(sr.ReadLine());
               owner.singleSetting.Width = int.Parse(sr.ReadLine());
               owner.singleSetting.Height = int.Parse(sr.ReadLine());
               owner.guideForm.Visible = bool.Parse(sr.ReadLine());
               owner.guideForm.Left = int.Parse(sr.ReadLine());
               owner.guideForm.Top = int.Parse(sr.ReadLine());
               owner.guideForm.Width = int.Parse(sr.ReadLine());
               owner.guideForm.Height = int.Parse(sr.ReadLine());
               owner.guideForm2.Visible = bool.Parse(sr.ReadLine());
               owner.guideForm2.Left = int.Parse(sr.ReadLine());
               owner.guideForm2.Top = int.Parse(sr.ReadLine());
               owner.guideForm2.Width = int.Parse(sr.ReadLine());
               owner.guideForm2.Height = int.Parse(sr.ReadLine());
               owner.scopeForm.Visible = bool.Parse(sr.ReadLine());
               owner.scopeForm.Left = int.Parse(sr.ReadLine());
               owner.scopeForm.Top = int.Parse(sr.ReadLine());
               owner.scopeForm.Width = int.Parse(sr.ReadLine());
               owner.scopeForm.Height = int.Parse(sr.ReadLine());
               owner.histogram.Visible = bool.Parse(sr.ReadLine());
               owner.histogram.Left = int.Parse(sr.ReadLine());
               owner.histogram.Top = int.Parse(sr.ReadLine());
               owner.histogram.Width = int.Parse(sr.ReadLine());
               owner.histogram.Height = int.Parse(sr.ReadLine());
               owner.exposureForm.Visible = bool.Parse(sr.ReadLine());
               owner.exposureForm.Left = int.Parse(sr.ReadLine());
               owner.exposureForm.Top = int.Parse(sr.ReadLine());
               owner.exposureForm.Width = int.Parse(sr.ReadLine());
               owner.exposureForm.Height = int.Parse(sr.ReadLine());
               owner.graphForm.Visible = bool.Parse(sr.ReadLine());
               owner.graphForm.Left = int.Parse(sr.ReadLine());
               owner.graphForm.Top = int.Parse(sr.ReadLine());
               owner.graphForm.Width = int.Parse(sr.ReadLine());
               owner.graphForm.Height = int.Parse(sr.ReadLine());
               owner.ezyTrakForm.Visible = bool.Parse(sr.ReadLine());
               owner.ezyTrakForm.Left = int.Parse(sr.ReadLine());
               owner.ezyTrakForm.Top = int.Parse(sr.ReadLine());
               owner.ezyTrakForm.Width = int.Parse(sr.ReadLine());
               owner.ezyTrakForm.Height = int.Parse(sr.ReadLine());
               sr.ReadLine();
               owner.guideForm2.numericUpDownSmartTrakH.Value = int.Parse(sr.ReadLine());
               owner.guideForm2.numericUpDownSmartTrakV.Value = int.Parse(sr.ReadLine());
               // These values belong to this form's Scan tab. They come after the window positions
               // because they are the most recent additions to the layout.
               numericUpDownPulseRA.Value = decimal.Parse(sr.ReadLine());
               numericUpDownPulseDECL.Value = decimal.Parse(sr.ReadLine());
               numericUpDownPulseSteps.Value = int.Parse(sr.ReadLine());
               textBoxPrefix.Text = sr.ReadLine();
               // Setting the edge value raises ValueChanged, which redraws the reticle.
               numericUpDownBorder.Value = int.Parse(sr.ReadLine());
               checkBoxBackLash.Checked = bool.Parse(sr.ReadLine());
               numericUpDownBacklashStep.Value = decimal.Parse(sr.ReadLine());
               numericUpDownBacklashLimit.Value = decimal.Parse(sr.ReadLine());
               // This is the last line read, and it must stay paired with the last line written by
               // saveSettingsFile.
               owner.graphForm.toolStripComboBoxGraph.SelectedIndex = int.Parse(sr.ReadLine());

               // update application info
               settingsFileName = Path.GetFileNameWithoutExtension(settingsFile);
               // Both this form's status strip and the owner's show the bare file name; for
               // example, a file named Night1.txt shows as Night1.
               toolStripStatusLabelSettings.Text = settingsFileName;
               owner.toolStripStatusLabelSettings.Text = settingsFileName;
               // The owner is brought to the front after the child windows have been shown and
               // positioned.
               owner.BringToFront();
            }
            return true;
         }
         catch (Exception ex)
         {
            // On failure the name is still recorded but wrapped in question marks, for example
            // ?Night1?, so both status strips show that the settings were only partly applied.
            settingsFileName = Path.GetFileNameWithoutExtension(settingsFile);
            toolStripStatusLabelSettings.Text = "?" + settingsFileName + "?";
            owner.toolStripStatusLabelSettings.Text = "?" + settingsFileName + "?";
            owner.BringToFront();
            string msg = "You probably need to re-save this settings file using the Settings Manager: ";
            msg = msg + settingsFileName;
            // A warning, not an error, is shown. The full exception text goes only to the log.
            owner.warningMessage(msg);
            owner.log(ex.ToString());
            return false;
         }
      }

      /// <summary>
      /// This subroutine handles clicks on the "Hide" button on the "Settings" form.
      /// </summary>
      /// <param name="sender">Who called this subroutine.</param>
      /// <param name="e">The event arguments.</param>
      private void toolStripButtonHide_Click(object sender, EventArgs e)
      {
         try
         {
            // Toggles Visible. Since the button can only be clicked while the form is showing, in
            // practice this hides the form, and focus returns to the owner.
            this.Visible = !this.Visible;
            this.Owner.Focus();
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine handles clicks on the "STOP" button on the "Settings" form.
      /// </summary>
      /// <param name="sender">Who called this subroutine.</param>
      /// <param name="e">The event arguments.</param>
      private void toolStripButtonSTOP_Click(object sender, EventArgs e)
      {
         try
         {
            // Stopping is done entirely by the owner's allStop; this form only forwards the click.
            owner.allStop();
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine handles clicks on the "Save as Default" button on the "Settings" form.
      /// </summary>
      /// <param name="sender">Who called this subroutine.</param>
      /// <param name="e">The event arguments.</param>
      private void toolStripButtonSaveDefault_Click(object sender, EventArgs e)
      {
         try
         {
            // This is the same fixed file name in the owner's user folder that the constructor,
            // the Load Default handler and the Reset handler use.
            String settingsFile = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");
            // Only success is reported here, on the status bar. Failures are already reported
            // inside saveSettingsFile.
            if (saveSettingsFile(settingsFile, false))
            {
               owner.statusMessage("Default settings saved at: " + settingsFile);
            }
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine handles clicks on the "Load Default" button on the "Settings" form.
      /// </summary>
      /// <param name="sender">Who called this subroutine.</param>
      /// <param name="e">The event arguments.</param>
      public void toolStripButtonLoadDefault_Click(object sender, EventArgs e)
      {
         // Public, and also called directly by the constructor with this form as sender and null
         // arguments. Neither argument is used.
         try
         {
            String settingsFile = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");
            // A false result has already shown a warning inside loadSettingsFile, so nothing more
            // is reported here.
            if (loadSettingsFile(settingsFile))
            {
               owner.log("Loaded default settings from: " + settingsFile);
               owner.statusMessage("Loaded default settings from: " + settingsFile);
            }
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine handles clicks on the "Load" button on the "Settings" form.
      /// </summary>
      /// <param name="sender">Who called this subroutine.</param>
      /// <param name="e">The event arguments.</param>
      private void toolStripButtonLoad_Click(object sender, EventArgs e)
      {
         try
         {
            // The dialog opens in the owner's user folder, suggests DSSR_Settings and lists only
            // .txt files.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = "DSSR_Settings";
            dialog.Filter = "Settings files|*.txt";
            dialog.Title = "Select settings file to load";
            dialog.InitialDirectory = owner.userFilePath;
            // A cancel is reported as an error message, and the current settings are left as they
            // are.
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
               owner.errorMessage("User did not select file.");
               dialog.Dispose();
               return;
            }
            // The chosen name is copied before Dispose so the dialog can be released before the
            // load begins.
            String settingsFile = dialog.FileName;
            dialog.Dispose();
            // Unlike Load Default, a successful load here is logged but not shown on the status
            // bar.
            if (loadSettingsFile(settingsFile))
            {
               owner.log("Loaded settings from: " + settingsFile);
            }
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine handles clicks on the "Save" button on the "Settings" form.
      /// </summary>
      /// <param name="sender">Who called this subroutine.</param>
      /// <param name="e">The event arguments.</param>
      private void toolStripButtonSave_Click(object sender, EventArgs e)
      {
         try
         {
            // Uses the same defaults as the Load dialog. When the chosen file exists,
            // SaveFileDialog asks by default whether to replace it.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = "DSSR_Settings";
            dialog.Filter = "Settings files|*.txt";
            dialog.Title = "Name settings file to save";
            dialog.InitialDirectory = owner.userFilePath;
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
               owner.errorMessage("User did not select file.");
               dialog.Dispose();
               return;
            }
            String settingsFile = dialog.FileName;
            dialog.Dispose();
            // With append false, the chosen file is created or fully replaced.
            if (saveSettingsFile(settingsFile, false))
            {
               owner.statusMessage("Saved current settings at: " + settingsFile);
            }
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine handles clicks on the "Folder" button on the "Settings" form.
      /// </summary>
      /// <param name="sender">Who called this subroutine.</param>
      /// <param name="e">The event arguments.</param>
      private void toolStripButtonFolder_Click(object sender, EventArgs e)
      {
         try
         {
            // The owner's folder handler does the choosing. The label then copies whatever
            // topFolderCapture holds after that call returns.
            owner.toolStripButtonFolder_Click(this, null);
            statusLabelFolder.Text = owner.topFolderCapture;
            // owner.screenshot is set back to 1 after each folder change made from this form.
            owner.screenshot = 1;
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// This subroutine handles form "Shown" events.
      /// </summary>
      /// <param name="sender">The object that called this subroutine.</param>
      /// <param name="e">The events occurring when another form is shown.</param>
      private void SettingsForm_Shown(object sender, EventArgs e)
      {
         try
         {
            if (firstShow)
            {
               // Places the form 40 pixels inside the owner's right edge and 100 pixels from the
               // top of the screen. For example, with the owner's right edge at 1400 and this form
               // 458 wide, Left becomes 1400 - 458 - 40 = 902.
               this.Left = owner.Right - this.Width-40;
               this.Top = 100;
               this.Refresh();
               firstShow = false;
            }
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// Event handler for button click.
      /// </summary>
      /// <param name="sender">The control that contains the click event.</param>
      /// <param name="e">The event arguments for the click event.</param>
      private void toolStripButtonLog_Click(object sender, EventArgs e)
      {
         try
         {
            // Logging is started by the owner's handler. This button is hidden in the designer,
            // and the handler only forwards the click.
            owner.toolStripButtonLog_Click(this, null);
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// Event handler for button click.
      /// </summary>
      /// <param name="sender">The control that contains the click event.</param>
      /// <param name="e">The event arguments for the click event.</param>
      private void toolStripButtonDelete_Click(object sender, EventArgs e)
      {
         try
         {
            DialogResult reply;
            // Only No cancels. Yes goes on to delete the default file.
            reply = MessageBox.Show("This will delete your DSSR default settings."
                                    + "\n\nAre you really sure you want to do this?", "Please confirm this Command", MessageBoxButtons.YesNo);
            if (reply == DialogResult.No)
            {
               owner.statusMessage("Delete default settings command cancelled.");
               return;
            }
            String settingsFile = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");
            // File.Delete does not throw when the file is already gone. With no default file, the
            // next construction of this form writes a new one from the designer defaults and the
            // current forms, as on a first run.
            File.Delete(settingsFile);
            owner.statusMessage("Default settings file deleted.");
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// Get focus when user clicks a button.
      /// </summary>
      /// <param name="sender">The control that contains the click event.</param>
      /// <param name="e">The event arguments for the click event.</param>
      private void SettingsForm_MouseEnter(object sender, EventArgs e)
      {
         this.Focus();
      }

      /// <summary>
      /// Get focus when user clicks a button.
      /// </summary>
      /// <param name="sender">The control that contains the click event.</param>
      /// <param name="e">The event arguments for the click event.</param>
      private void toolStrip1_MouseEnter(object sender, EventArgs e)
      {
         // The tool strip raises its own MouseEnter rather than the form's, so it needs this
         // separate handler to take focus in the same way.
         this.Focus();
      }

      /// <summary>
      /// Raised by the user and also by loadSettingsFile whenever the loaded value differs from the
      /// current one.
      /// </summary>
      private void numericUpDownCores_ValueChanged(object sender, EventArgs e)
      {
         try
         {
            // The title changes only when more than one core is chosen.
            if (numericUpDownCores.Value > 1)
            {
               this.Text = "Using multiple CPU cores may damage your computer!";
            }
            owner.log("Cores changed to " + numericUpDownCores.Value.ToString());
            // Shows the choice against the machine's count, for example 2 of 8.
            owner.toolStripStatusLabelCores.Text = numericUpDownCores.Value.ToString() + " of " + System.Environment.ProcessorCount;
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      /// <summary>
      /// Raised by the user and by loadSettingsFile. The designer attaches it after setting the
      /// initial value of 60, so that initial value does not trigger it.
      /// </summary>
      private void numericUpDownScreenSave_ValueChanged(object sender, EventArgs e)
      {
         try
         {
            // Converts seconds to milliseconds: 60 gives 60000, and the minimum 0.001 gives 1. The
            // maximum 1,000,000 gives 1,000,000,000, which still fits in an int.
            owner.timerScreenShot.Interval = (int)(1000.0 * (double)numericUpDownScreenSave.Value);
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      private void numericUpDownBorder_ValueChanged(object sender, EventArgs e)
      {
         try
         {
            // The reticle is redrawn whenever the edge value changes, including when a settings
            // load sets it.
            owner.recticle.reDraw();
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }

      private void comboBoxScan_SelectedIndexChanged(object sender, EventArgs e)
      {
         try
         {
            // Only the caption of label7, which sits beside the pulse steps control, changes; that
            // control's value and limits stay the same. An index of -1 matches no case and leaves
            // the caption unchanged.
            switch (comboBoxScan.SelectedIndex)
            {
               case 0:  // grouter
                  label7.Text = "Dither duration (milliseconds)";
                  break;

               case 1: // v-twin
                  label7.Text = "Steps per leg";
                  break;
            }
         }
         catch (Exception ex)
         {
            owner.errorMessage(ex.Message);
            owner.log(ex.ToString());
         }
      }
   }
}
