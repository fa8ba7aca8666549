/*
 * Drives a mosaic capture window. It turns a sky width and height, an overlap percentage and the
 * camera field of view into a grid of tiles, slews the telescope to each tile centre, records a
 * video clip there and builds a coloured preview of the grid. createBitmaps and reDraw size the
 * grid and the preview whenever a dimension changes. startCaptureMosaic fixes the centre and the
 * counts, then timerMosaic_Tick steps once a second through slew, record and stop, calling
 * startVideo for each clip. Fields such as clip, capture, recordedTime and mosaicking carry state
 * between ticks, and timerPause chains further mosaics after a delay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge.Video.VFW;
using AForge.Imaging.Filters;
using AForge.Imaging;
using ASCOM.DriverAccess;
using ASCOM.Astrometry;
using ASCOM.Utilities;
using ASCOM;

namespace ALVILIO
{
    /// <summary>
    /// Handles mosaic capture with adjustable overlap.
    /// </summary>
    public class Mosaic : Form
    {
        /// <summary>
        /// Main window that supplies the camera, telescope, exposure, guiding and settings forms,
        /// plus logging and status output; every hardware action here goes through it.
        /// </summary>
        private Form1 owner;
        /// <summary>
        /// Set from the end of startCaptureMosaic until the mosaic completes or is aborted. Start
        /// ignores clicks while it is true, and a tick that stops a clip while it is false treats
        /// the run as ended.
        /// </summary>
        public bool mosaicking = false;
        private string mosaicFolder;
        private string imageFolder;
        private string mosaicBaseName;
        private int col, row, colS, rowS, tile, tileS; // numbering map for mosaic tiles
        private int clip, clipS; // numbering for clips within each tile
        /// <summary>
        /// exposureS starts at 1 so the preview built on Load has one bitmap before any exposure
        /// count is read.
        /// </summary>
        private int exposure, exposureS = 1;  // numbering for exposures within each clip
        private int mosaic; // number of mosaic
        private int pausedTime;  // paused interval counter
        private int recordedTime; // recording interval counter
        private const int gap = 10; // grid line between tiles in mosaic preview (pixels).
        /// <summary>
        /// Centre the tile offsets are measured from. It is read from the scope when the first
        /// mosaic starts and shifted by the scope form's delta offsets for each later mosaic. It is
        /// separate from centreH/centreV, which only feed GoTo Centre.
        /// </summary>
        private double centreRA;  // mosaic centre
        private double centreDECL; // mosaic centre
        private double centreH; //  mosaic centre on horizontal axis
        /// <summary>
        /// Second reading taken by the clock-position method; its difference from centreH or
        /// centreV is half the disk size.
        /// </summary>
        private double centreHTemp; // other dimension on horizontal axis
        private double centreV; // mosaic centre on vertical axis
        private double centreVTemp; // other dimension on vertical axis
        private double cornerARA; // first corner of mosaic
        private double cornerADECL; // first corner of mosaic
        private double cornerBRA; // second corner of mosaic
        private double cornerBDECL; // second corner of mosaic
        /// <summary>
        /// Width is in hours of RA at the equator (spinner value in deg/1000 divided by 15000), and
        /// height is in degrees (spinner value divided by 1000).
        /// </summary>
        private double mosaicWidth;
        private double mosaicHeight;
        private bool firstShow = true;
        /// <summary>
        /// Decides whether a tick counts recording seconds, stops the current clip or starts the
        /// next one.
        /// </summary>
        private bool capture = false;  // video camera capture
        private bool preview = false; // final generation of preview tiles
        /// <summary>
        /// One preview bitmap per exposure, indexed 1..exposureS; index 0 is never filled.
        /// </summary>
        private Bitmap[] mosPrev; // mosaic preview tiles

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDownWidth;
        public System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numericUpDownOverlapH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown numericUpDownOverlapV;
        public System.Windows.Forms.NumericUpDown numericUpDownMosaics;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown numericUpDownVideoLength;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.ToolStripButton toolStripButtonCentreH;
        private System.Windows.Forms.ToolStripButton toolStripButtonCentreV;
        private System.Windows.Forms.ToolStripButton toolStripButtonGotoCentre;
        private System.Windows.Forms.ToolStripButton toolStripButtonAbort;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelRow;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCol;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelVideo;
        public System.Windows.Forms.ToolStripButton toolStripButtonStart;
        public System.Windows.Forms.Timer timerMosaic;
        private System.Windows.Forms.StatusStrip statusStrip2;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBarLevel;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLevel;
        public System.Windows.Forms.ToolStripButton toolStripButtonPause;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownPause;
        public System.Windows.Forms.ToolStripButton toolStripButtonPreview;
        public System.Windows.Forms.CheckBox checkBoxExposure;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMosaic;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetCentre;
        private System.Windows.Forms.Timer timerPause;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelExp;
        public System.Windows.Forms.CheckBox checkBoxInvert;
        public System.Windows.Forms.ToolStripButton toolStripButtonStopMosaic;
        public System.Windows.Forms.CheckBox checkBoxRotate;
        public System.Windows.Forms.CheckBox checkBoxInvertCols;

        /// <summary>
        /// Setting Owner ties this window to the main form. The status strip's right padding is
        /// made equal to its left. Failures are reported through the owner rather than thrown.
        /// </summary>
        public Mosaic(Form1 Form1)
        {
            try
            {
                owner = Form1;
                Owner = owner;
                InitializeComponent();
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
                Refresh();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds one purple-backed preview per exposure with every tile green, sized from the
        /// current spinners and the camera field of view.
        /// </summary>
        private void createBitmaps()
        {
            try
            {
                mosaicWidth = (double)numericUpDownWidth.Value / 15000.0;
                mosaicHeight = (double)numericUpDownHeight.Value / 1000.0;
                // Each axis needs enough steps of (1 - overlap/100) x FOV to cover the span, plus
                // one because tile centres sit on both edges. Example: width 600 gives 0.04 h, and
                // 0.04 x 100 x 15 = 60. With 20 % overlap and FOVH 0.3, 60 / (80 x 0.3) = 2.5,
                // ceiling 3, so colS = 4. Height 600 with FOVV 0.2 gives 60 / 16 = 3.75, so rowS =
                // 5.
                colS = 1 + (int)Math.Ceiling(mosaicWidth * 100 * 15 / ((100 - (double)numericUpDownOverlapH.Value) * double.Parse(owner.scopeForm.textBoxFOVH.Text)));
                // A FOV text box that does not parse throws here, before mosPrev is touched, so
                // the catch leaves the previous preview in place.
                rowS = 1 + (int)Math.Ceiling(mosaicHeight * 100 / ((100 - (double)numericUpDownOverlapV.Value) * double.Parse(owner.scopeForm.textBoxFOVV.Text)));
                int picWidth = 1280;
                // Bitmap height keeps the grid's aspect in video frames. With 4 x 5 tiles of 640 x
                // 480 video, 1280 x 5 x 480 / (4 x 640) = 1200 pixels; integer division truncates.
                int picHeight = picWidth * rowS * owner.videoHeight / (colS * owner.videoWidth);
                // The old array is kept so its bitmaps are disposed only after the picture box
                // points at the new one.
                Bitmap[] oldPrev = mosPrev;
                mosPrev = new Bitmap[exposureS + 1];
                for (int k = 1; k <= exposureS; k++)
                {
                    mosPrev[k] = new Bitmap(picWidth, picHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    System.Drawing.Imaging.BitmapData bitmapDataPrev = mosPrev[k].LockBits(new Rectangle(0, 0, mosPrev[k].Width, mosPrev[k].Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, mosPrev[k].PixelFormat);
                    Rectangle rectMosPrev = new Rectangle(0, 0, mosPrev[k].Width, mosPrev[k].Height);
                    // The purple background shows as grid lines, because each tile is drawn gap
                    // pixels smaller than its cell.
                    AForge.Imaging.Drawing.FillRectangle(bitmapDataPrev, rectMosPrev, Color.Purple);
                    mosPrev[k].UnlockBits(bitmapDataPrev);
                }
                for (int k = 1; k <= exposureS; k++)
                {
                    for (int i = 1; i <= colS; i++)
                    {
                        for (int j = 1; j <= rowS; j++)
                        {
                            // Green marks tiles not yet captured; startVideo later covers them
                            // with a snapshot, yellow or blue.
                            drawTile(k, i, j, Color.Green);
                        }
                    }
                }

                // Exposure 1 is shown by default; startVideo switches the picture box when several
                // exposures are cycled.
                pictureBox1.Image = mosPrev[1];
                for (int k = 1; oldPrev != null && k < oldPrev.Length; k++)
                {
                    if (oldPrev[k] != null) { oldPrev[k].Dispose(); }
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the cell for column i and row j of preview exp with a solid colour, using locked
        /// 24-bit pixel data. Column 1 lands at the right and row 1 at the bottom unless the invert
        /// boxes flip them. Example with a 1280-wide bitmap and colS 4: i = 1 gives a centre of
        /// 1280 - 320 + 160 = 1120 and a width of 320 - 10 = 310, so the rectangle spans 965 to
        /// 1275.
        /// </summary>
        private void drawTile(int exp, int i, int j, Color color)
        {
            // drawn without overlap assumption
            try
            {
                // Inversion mirrors the index: with rowS 5, row 1 becomes 5 and row 2 becomes 4.
                if (checkBoxInvert.Checked == true)
                {
                    j = rowS - j + 1;
                }
                if (checkBoxInvertCols.Checked == true)
                {
                    i = colS - i + 1;
                }
                System.Drawing.Imaging.BitmapData bitmapDataPrev = mosPrev[exp].LockBits(new Rectangle(0, 0, mosPrev[exp].Width, mosPrev[exp].Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, mosPrev[exp].PixelFormat);
                int left = mosPrev[exp].Width - mosPrev[exp].Width * i / colS + mosPrev[exp].Width / (2 * colS);     // right half of bitmap mirrors E-W at notional camera orientation
                int top = mosPrev[exp].Height - mosPrev[exp].Height * j / rowS + mosPrev[exp].Height / (2 * rowS);   // bottom half of bitmap mirrors N-S at notional camera orientation
                int width = mosPrev[exp].Width / colS - gap;
                int height = mosPrev[exp].Height / rowS - gap;
                Rectangle rectPrev = new Rectangle(left - width / 2, top - height / 2, width, height);
                AForge.Imaging.Drawing.FillRectangle(bitmapDataPrev, rectPrev, color);
                mosPrev[exp].UnlockBits(bitmapDataPrev);
            }
            catch (Exception ex)
            {
                owner.errorMessage("drawTile " + ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same cell placement as drawTile, but stretches a captured frame into the cell
        /// with GDI+ instead of filling a colour.
        /// </summary>
        private void drawBitmap(int exp, int i, int j, Bitmap snapShot)
        {
            // drawn without overlap assumption
            try
            {
                if (checkBoxInvert.Checked == true)
                {
                    j = rowS - j + 1;
                }
                if (checkBoxInvertCols.Checked == true)
                {
                    i = colS - i + 1;
                }
                // Rotation changes the caller's bitmap in place. startVideo has already saved the
                // snapshot file by then, so the saved file keeps the camera orientation.
                if (checkBoxRotate.Checked == true)
                {
                    snapShot.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                int left = mosPrev[exp].Width - mosPrev[exp].Width * i / colS + mosPrev[exp].Width / (2 * colS);     // right half of bitmap mirrors E-W at notional camera orientation
                int top = mosPrev[exp].Height - mosPrev[exp].Height * j / rowS + mosPrev[exp].Height / (2 * rowS);   // bottom half of bitmap mirrors N-S at notional camera orientation
                int width = mosPrev[exp].Width / colS - gap;
                int height = mosPrev[exp].Height / rowS - gap;
                Rectangle rectPrev = new Rectangle(left - width / 2, top - height / 2, width, height);
                Graphics g = Graphics.FromImage(mosPrev[exp]);
                g.DrawImage(snapShot, rectPrev);
                g.Dispose();
            }
            catch (Exception ex)
            {
                owner.errorMessage("drawTile " + ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownMosaics_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Mosaics number set to " + numericUpDownMosaics.Value);
        }

        /// <summary>
        /// Each geometry spinner change rebuilds every preview bitmap and resizes the picture box.
        /// The handler also fires when the corner or clock buttons set the value in code.
        /// </summary>
        public void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("Mosaic width set to " + numericUpDownWidth.Value);
                createBitmaps();
                reDraw();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("Mosaic height set to " + numericUpDownHeight.Value);
                createBitmaps();
                reDraw();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownOverlapH_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("Mosaic horizontal overlap set to " + numericUpDownOverlapH.Value);
                createBitmaps();
                reDraw();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownOverlapV_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("Mosaic vertical overlap set to " + numericUpDownOverlapV.Value);
                createBitmaps();
                reDraw();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownVideoLength_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Mosaic video length set to " + numericUpDownVideoLength.Value);
        }
        /// <summary>
        /// Hides rather than closes, so settings and any running timers remain; focus returns to
        /// the main window.
        /// </summary>
        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                Owner.Focus();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Two-click toggle keyed on the button text. The first click stores the scope position as
        /// corner A. The second stores corner B, derives the centre and size, and slews to the
        /// centre. On an alt-az mount the scope is not read and earlier corner values are reused.
        /// </summary>
        private void toolStripButtonCentreH_Click(object sender, EventArgs e)
        {
            try
            {
                if (toolStripButtonCentreH.Text == "Corner A")
                {
                    if (owner.scopeForm.altAz == false)
                    {
                        cornerADECL = owner.scopeForm.scope.Declination;
                        cornerARA = owner.scopeForm.scope.RightAscension;
                    }

                    owner.statusMessage("Corner A has been set at RA " + cornerARA.ToString("00.000000") + ", DECL " + cornerADECL.ToString("00.000000"));
                    toolStripButtonCentreH.Text = "CornerB";
                }
                else
                {
                    if (owner.scopeForm.altAz == false)
                    {
                        cornerBDECL = owner.scopeForm.scope.Declination;
                        cornerBRA = owner.scopeForm.scope.RightAscension;
                    }
                    owner.statusMessage("Corner B has been set at RA " + cornerBRA.ToString("00.000000") + ", DECL " + cornerBDECL.ToString("000.000000"));
                    toolStripButtonCentreH.Text = "Corner A";
                    // Takes the shorter way round 0 h. Example: A = 23.9 and B = 0.1 differ by
                    // 23.8, so B becomes 24.1. The centre is then (23.9 + 0.1 + 24) % 24 = 0.0 and
                    // the RA span is 0.2 h.
                    if (Math.Abs(cornerARA - cornerBRA) > 12) { cornerBRA += cornerARA > cornerBRA ? 24 : -24; }
                    centreH = (cornerARA - 0.5 *(cornerARA - cornerBRA) + 24) % 24;
                    centreV = cornerADECL - 0.5 * (cornerADECL - cornerBDECL);
                    owner.log("Centre from corners set at RA" + centreH.ToString("00.000000") + ", DECL " + centreV.ToString("000.000000"));
                    // Converts the RA span back to sky deg/1000 as hours x 15000 x cos(dec). A
                    // value below 1 or above 180000 is outside the spinner range, so the
                    // assignment throws, the catch reports it and no slew follows. Valid values
                    // rebuild the preview through the ValueChanged handlers.
                    numericUpDownWidth.Value = (int)(15000 * Math.Abs(cornerARA - cornerBRA) * Math.Cos(Math.PI * centreV / 180.0));
                    numericUpDownHeight.Value = (int)(1000 * Math.Abs(cornerADECL - cornerBDECL));
                    Refresh();
                    toolStripButtonGotoCentre_Click(this, null);
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Two-click toggle for a round target. The reading at the 3 or 9 o'clock limb gives the
        /// centre declination, and the reading at 6 or 12 o'clock gives the centre RA. Each other
        /// coordinate differs from the centre by half the disk, hence the factors 30000 and 2000
        /// instead of 15000 and 1000.
        /// </summary>
        private void toolStripButtonCentreV_Click(object sender, EventArgs e)
        {
            try
            {
                if (toolStripButtonCentreV.Text == "3 or 9")
                {
                    if (owner.scopeForm.altAz == false)
                    {
                        centreV = owner.scopeForm.scope.Declination;
                        centreHTemp = owner.scopeForm.scope.RightAscension;
                    }

                    owner.statusMessage("Vertical centre (3 or 9) set to " + centreV.ToString("000.000000"));
                    toolStripButtonCentreV.Text = "6 or 12";
                }
                else
                {
                    if (owner.scopeForm.altAz == false)
                    {
                        centreH = owner.scopeForm.scope.RightAscension;
                        centreVTemp = owner.scopeForm.scope.Declination;
                    }
                    owner.statusMessage("Horizontal centre (6 or 12) set to " + centreH.ToString("00.000000"));
                    toolStripButtonCentreV.Text = "3 or 9";
                    // Same 0 h wrap as the corner method, applied to the stored first RA.
                    if (Math.Abs(centreH - centreHTemp) > 12) { centreHTemp += centreH > centreHTemp ? 24 : -24; }
                    numericUpDownWidth.Value = (int)(30000 * Math.Abs(centreH - centreHTemp) * Math.Cos(Math.PI * centreV / 180.0));
                    numericUpDownHeight.Value = (int)(2000 * Math.Abs(centreV - centreVTemp));
                    Refresh();
                    toolStripButtonGotoCentre_Click(this, null);
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Records the current pointing as the GoTo target. On an alt-az mount the values are
        /// azimuth and altitude, which GoTo Centre does not slew to.
        /// </summary>
        private void toolStripButtonSetCentre_Click(object sender, EventArgs e)
        {
            try
            {
                if (owner.scopeForm.altAz == false)
                {
                    centreH = owner.scopeForm.scope.RightAscension;
                    centreV = owner.scopeForm.scope.Declination;
                }
                else
                {
                    centreH = owner.scopeForm.scope.Azimuth;
                    centreV = owner.scopeForm.scope.Altitude;
                }
                owner.statusMessage("Mosaic centre set at " + centreH.ToString("000.000000") + ", " + centreV.ToString("000.000000"));
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Slews only on an equatorial mount; both status messages are posted either way.
        /// </summary>
        private void toolStripButtonGotoCentre_Click(object sender, EventArgs e)
        {
            try
            {
                owner.statusMessage("Moving to mosaic centre at " + centreH.ToString("000.000000") + ", " + centreV.ToString("000.000000"));
                if (owner.scopeForm.altAz == false)
                {
                    owner.scopeForm.gotoCoordinates(centreH, centreV);
                }
                owner.statusMessage("Finished moving to mosaic centre at " + centreH.ToString("000.000000") + ", " + centreV.ToString("000.000000"));
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Resets the mosaic counter so startCaptureMosaic reads a fresh centre from the scope.
        /// </summary>
        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (mosaicking) { return; }
                owner.log("Started mosaic");
                mosaic = 1;
                startCaptureMosaic();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Begins one mosaic of a run; it is called by Start, by the completion branch of
        /// timerMosaic_Tick and by timerPause. It returns early without a camera, a telescope or a
        /// created folder, and mosaicking is set only after those checks pass.
        /// </summary>
        public void startCaptureMosaic()
        {
            try
            {
                if (owner.m_dev == null)
                {
                    owner.warningMessage("No camera has been selected.");
                    return;
                }
                if (owner.scopeForm.scope == null)
                {
                    owner.warningMessage("No telescope has been selected.");
                    return;
                }
                mosaicFolder = createMosaicFolder();
                if (mosaicFolder == null) { return; }
                // Snapshot images go in an Images subfolder only when the settings form asks for
                // them.
                if (owner.settingsForm.checkBoxSnapshots.Checked)
                {
                    imageFolder = mosaicFolder + @"/Images";
                    System.IO.Directory.CreateDirectory(imageFolder);
                }
                // The base name is M plus a yyyyMMddHHmmss timestamp and is shared by the videos,
                // snapshots and previews of this mosaic.
                mosaicBaseName = "M " + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
                owner.log("Mosaic folder created at " + mosaicFolder);
                // The first mosaic's centre is wherever the scope points now, so GoTo Centre has
                // to be used beforehand if the stored centre is wanted. Later mosaics shift that
                // centre by the scope form's delta before its initial coordinates are reset.
                if (mosaic == 1)
                {
                    centreRA = owner.scopeForm.scope.RightAscension;
                    centreDECL = owner.scopeForm.scope.Declination;
                    owner.scopeForm.calculateInitialCoordinates();
                }
                else
                {
                    owner.scopeForm.calculateDeltaCoordinates();
                    centreRA = centreRA + owner.scopeForm.deltaRA;
                    centreDECL = centreDECL + owner.scopeForm.deltaDECL;
                    owner.scopeForm.calculateInitialCoordinates();
                }

                toolStripButtonStart.ForeColor = Color.Red;
                mosaicking = true;
                mosaicWidth = (double)numericUpDownWidth.Value / 15000.0;
                mosaicHeight = (double)numericUpDownHeight.Value / 1000.0;
                // Same grid formula as createBitmaps, recomputed so the counts are fixed before
                // clipS is derived.
                colS = 1 + (int)Math.Ceiling(mosaicWidth * 100 * 15 / ((100 - (double)numericUpDownOverlapH.Value) * double.Parse(owner.scopeForm.textBoxFOVH.Text)));
                rowS = 1 + (int)Math.Ceiling(mosaicHeight * 100 / ((100 - (double)numericUpDownOverlapV.Value) * double.Parse(owner.scopeForm.textBoxFOVV.Text)));
                tileS = colS * rowS;
                // With the exposure option, each tile gets exposureS consecutive clips, and an
                // exposure count of 0 is treated as 1. Example: 4 x 5 tiles and 3 exposures give
                // clipS = 60.
                if (checkBoxExposure.Checked)
                {
                    exposureS = owner.exposureForm.exposureCount;
                    if (exposureS == 0) { exposureS = 1; }
                    clipS = tileS * exposureS; //  video clips count
                }
                else
                {
                    clipS = tileS;
                    exposureS = 1;
                }
                owner.log("Width: " + mosaicWidth.ToString("0.000000") + ", Height: " + mosaicHeight.ToString("0.000000") + ", Cols: " + colS.ToString() + ", Rows: " + rowS.ToString()
                    + " Tiles: " + tileS.ToString() + ", Clips: " + clipS.ToString() + ", Exposures: " + exposureS.ToString());
                // createBitmaps runs after exposureS is known, so one preview per exposure exists
                // before any clip draws into it. Guiding is paused here and restarted in the
                // completion branch of the tick.
                createBitmaps();
                owner.guideForm.pauseGuiding();
                // clip starts at 0 and capture at false so the first tick takes the
                // start-next-clip branch. The tick is called directly so the first tile starts
                // without waiting a timer interval.
                clip = 0;
                capture = false;
                timerMosaic_Tick(this, null);
                timerMosaic.Start();
                owner.log("Mosaic timer started.");
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Creates a folder named Mosaic plus a timestamp under the capture root. It also sets the
        /// owner's video folder to either one shared Videos folder under the root or one inside
        /// this mosaic's folder. Returns null after reporting any IO error, which makes the caller
        /// abandon the start.
        /// </summary>
        private string createMosaicFolder()
        {
            try
            {
                string mosaicFolder = owner.topFolderCapture + @"/Mosaic " + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
                System.IO.Directory.CreateDirectory(mosaicFolder);
                if (owner.settingsForm.checkBoxVideos.Checked)
                {
                    owner.videoFolder = owner.topFolderCapture + @"/Videos";
                    System.IO.Directory.CreateDirectory(owner.videoFolder);
                }
                else
                {
                    owner.videoFolder = mosaicFolder + @"/Videos";
                    System.IO.Directory.CreateDirectory(owner.videoFolder);
                }
                return mosaicFolder;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Runs once a second as a state machine over clip, capture and recordedTime. Branch order
        /// matters: completion is tested first, then counting a recording second. Last comes either
        /// starting the next clip (not capturing) or stopping the current one (recordedTime has
        /// reached the clip length).
        /// </summary>
        private void timerMosaic_Tick(object sender, EventArgs e)
        {
            try
            {
                // The run is finished when every clip has started and the last one has either run
                // its full length or never began recording because it was skipped for brightness.
                // && binds tighter than ||, so the test reads as two alternatives.
                if (clip >= clipS && recordedTime >= numericUpDownVideoLength.Value && capture == true || clip >= clipS && capture == false)
                {
                    owner.m_Previewer.StopCapture();
                    capture = false;
                    owner.toolStripProgressBar1.Value = 0;
                    timerMosaic.Stop();
                    owner.statusMessage("Slewing telescope to mosaic centre....");
                    Refresh();
                    // Returns the scope to the centre with the same delta offsets used for tiles,
                    // with RA wrapped into 0..24 h.
                    owner.scopeForm.calculateDeltaCoordinates();
                    owner.scopeForm.scope.SlewToCoordinates((centreRA + owner.scopeForm.deltaRA + 24) % 24, centreDECL + owner.scopeForm.deltaDECL);
                    toolStripButtonStart.ForeColor = Color.Green;
                    owner.statusMessage("Mosaic " + mosaic.ToString() + " capture completed.");
                    mosaicking = false;  //need this here to ensure release of timer tick lock
                    owner.guideForm.restartGuiding();
                    // Saves one PNG preview per exposure into the mosaic folder.
                    for (int k = 1; k <= exposureS; k++)
                    {
                        string mosFile = mosaicFolder + @"/" + mosaicBaseName + " X" + k.ToString() + " preview.png";
                        mosPrev[k].Save(mosFile, System.Drawing.Imaging.ImageFormat.Png);
                    }

                    // Chains the next mosaic either after the pause timer or straight away when
                    // the pause is 0.
                    mosaic++;
                    if (mosaic <= numericUpDownMosaics.Value)
                    {
                        if (numericUpDownPause.Value > 0)
                        {
                            pausedTime = 0;
                            timerPause.Start();
                        }
                        else startCaptureMosaic();
                    }
                }
                else
                    if (recordedTime < numericUpDownVideoLength.Value && capture == true)
                {
                    // recordedTime starts at 1 when a clip starts. A 10 s clip is therefore
                    // counted up to 10 over 9 ticks and stopped on the 10th, about 10 s after it
                    // began; the progress shown is recordedTime - 1.
                    recordedTime = recordedTime + 1;
                    owner.statusMessage("Recorded " + (recordedTime - 1).ToString() + " seconds of " + numericUpDownVideoLength.Value.ToString());
                    // Integer progress; the clip-length spinner's minimum of 1 keeps the divisor
                    // positive.
                    owner.toolStripProgressBar1.Value = owner.toolStripProgressBar1.Maximum * (recordedTime - 1) / (int)numericUpDownVideoLength.Value;
                }
                else
                {
                    if (!capture)
                    {
                        // Decodes clip into tile and exposure, then tile into column and row in
                        // column-major order. Example: exposureS 3 and clip 5 give tile 2,
                        // exposure 2. With rowS 5, tile 7 gives col 2, row 2.
                        clip++;
                        if (checkBoxExposure.Checked)
                        {
                            tile = (int)Math.Ceiling(clip / (double)exposureS);
                            exposure = clip - (tile - 1) * exposureS;
                        }
                        else
                        {
                            tile = clip;
                            exposure = 1;
                        }
                        col = (int)Math.Ceiling(tile / (double)rowS);
                        row = tile - (col - 1) * rowS;
                        owner.log("V" + clip.ToString() + " E" + exposure.ToString() + " T" + tile.ToString() + " C" + col.ToString() + " R" + row.ToString());
                        startVideo(clip);
                        toolStripStatusMosaic.Text = "Mos " + mosaic.ToString() + " of " + (numericUpDownMosaics.Value).ToString();
                        statusLabelRow.Text = "Row " + row.ToString() + " of " + rowS.ToString();
                        toolStripStatusLabelCol.Text = "Col " + col.ToString() + " of " + colS.ToString();
                        StatusLabelVideo.Text = "Vid " + clip.ToString() + " of " + clipS.ToString();
                        toolStripStatusLabelExp.Text = "Exp " + exposure.ToString() + " of " + exposureS.ToString();
                        Refresh();
                    }
                    else
                    {
                        // Ends the current clip, and the next tick starts the following one. If
                        // mosaicking is already false at this point, the run is wound down here
                        // and the previews are saved.
                        owner.m_Previewer.StopCapture();
                        capture = false;
                        owner.toolStripProgressBar1.Value = 0;
                        if (!mosaicking)
                        {
                            timerMosaic.Stop();
                            toolStripButtonStart.ForeColor = Color.Green;
                            owner.statusMessage("Mosaic capture terminated by user.");
                            for (int k = 1; k <= exposureS; k++)
                            {
                                string mosFile = mosaicFolder + @"/" + mosaicBaseName + " X" + k.ToString() + " preview.png";
                                mosPrev[k].Save(mosFile, System.Drawing.Imaging.ImageFormat.Png);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage("timerMosaic " + ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Handles one clip. It selects the exposure settings, slews and settles on the first
        /// exposure of each tile, and grabs a snapshot from the video window. It draws the snapshot
        /// into the preview, then starts recording or skips the clip when its mean brightness is
        /// outside the exposure form's limits. The timer is stopped on entry because the settle
        /// sleep blocks the UI thread, and every path, including the catch, restarts it.
        /// </summary>
        private void startVideo(int clip)
        {
            try
            {
                timerMosaic.Stop();
                // Exposure settings are loaded only when several exposures cycle; the picture box
                // then shows the preview for the current one.
                if (checkBoxExposure.Checked && exposureS > 1)
                {
                    owner.exposureForm.loadExposure(exposure);
                    pictureBox1.Image = mosPrev[exposure];
                }
                // Only the first exposure of a tile slews; later exposures reuse the position,
                // since clips for one tile are consecutive.
                if (exposure == 1)
                {
                    owner.scopeForm.calculateDeltaCoordinates();
                    // Tile centres are spread so the first and last lie on the mosaic edges, hence
                    // the division by count - 1. colS and rowS are at least 2 whenever the field
                    // of view is positive and overlap is at most 99, since the spinners' minimum
                    // of 1 makes the ceiling at least 1.
                    double tileWidth = mosaicWidth / (colS - 1);
                    double tileHeight = mosaicHeight / (rowS - 1);
                    owner.log("tileWidth, tileHeight = " + tileWidth.ToString("0.000000") + ", " + tileHeight.ToString("0.000000"));
                     double gotoRA = centreRA;
                     double gotoDECL = centreDECL;
                     owner.log("Tile centre raw = " + gotoRA.ToString("0.00000000") + ", " + gotoDECL.ToString("0.00000000"));
                     // The RA offset is divided by cos(dec) so equal sky widths stay equal away
                     // from the equator. Example: width 0.04 h and colS 4 give tileWidth 0.01333,
                     // and column 2 subtracts (0.02 - 0.01333) / cos 60 deg = 0.01333 h from the
                     // centre. Column 1 sits half the width below centre RA, and row 1 half the
                     // height below centre declination.
                     gotoRA -= (0.5 * mosaicWidth - (col - 1) * tileWidth) / Math.Cos(Math.PI * centreDECL / 180.0);
                     gotoDECL = gotoDECL - 0.5 * mosaicHeight + (row - 1) * tileHeight;
                     owner.log("Tile centre cos = " + gotoRA.ToString("0.00000000") + ", " + gotoDECL.ToString("0.00000000"));
                     // The scope form's delta offsets are applied per tile after the geometry,
                     // then RA is wrapped into 0..24 h.
                     gotoRA += owner.scopeForm.deltaRA;
                     gotoDECL += owner.scopeForm.deltaDECL;
                     gotoRA = (gotoRA + 24) % 24;
                     owner.log("Tile centre drift = " + gotoRA.ToString("0.00000000") + ", " + gotoDECL.ToString("0.00000000"));

                     owner.statusMessage("Slewing telescope to next tile....");
                     Refresh();
                     owner.scopeForm.gotoCoordinates(gotoRA, gotoDECL);
                    owner.statusMessage("Finished slewing telescope - scope settling.");
                    Refresh();
                    // The settle time from the scope form is passed to Thread.Sleep as
                    // milliseconds, and the window does not respond meanwhile.
                    System.Threading.Thread.Sleep((int)owner.scopeForm.numericUpDownSettleTime.Value);
                    owner.statusMessage("Finished settling telescope.");
                    Refresh();
                }
                // The snapshot is taken from the video preview window's handle. It is saved to the
                // Images folder before drawBitmap can rotate it.
                Bitmap snapShot = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                if (owner.settingsForm.checkBoxSnapshots.Checked == true)
                {
                    string snapShotName = imageFolder + @"/" + mosaicBaseName + " X" + exposure.ToString() + " c" + col.ToString("00") + "r" + row.ToString("00") + " .png";
                    snapShot.Save(snapShotName, System.Drawing.Imaging.ImageFormat.Png);
                }
                drawBitmap(exposure, col, row, snapShot);

                // calculate snapshot quality on the way past
                //beware preview format
                if (checkBoxExposure.Checked && owner.histogram.getMean(snapShot) > (double)owner.exposureForm.numericUpDownSkipHi.Value)
                {
                    // Too bright: the tile is painted yellow over the snapshot and capture stays
                    // false, so the next tick moves on to the next clip. A too-dark frame is
                    // painted blue the same way.
                    owner.warningMessage("Video is brighter than high cutoff level - no capture.");
                    drawTile(exposure, col, row, Color.Yellow);
                    capture = false;
                    timerMosaic.Start();
                }
                else if (checkBoxExposure.Checked && owner.histogram.getMean(snapShot) < (double)owner.exposureForm.numericUpDownSkipLo.Value)
                {
                    owner.warningMessage("Video is darker than low cutoff level - no capture.");
                    drawTile(exposure, col, row, Color.Blue);
                    capture = false;
                    timerMosaic.Start();
                }
                else
                {
                    // The video name carries the mosaic base name, the exposure and a two-digit
                    // column and row, so clips stay distinct in a shared Videos folder.
                    string videoFile = owner.videoFolder + @"/" + mosaicBaseName + " X" + exposure.ToString() + " c" + col.ToString("00") + "r" + row.ToString("00") + ".avi";
                    owner.log("Video folder = " + owner.videoFolder);
                    owner.m_Previewer.SetNextFilename(videoFile);
                    owner.statusMessage("Capturing " + videoFile);
                    owner.m_Previewer.StartCapture();
                    // recordedTime is set before the timer restarts so counting begins from 1.
                    recordedTime = 1;
                    timerMosaic.Start();
                    capture = true;
                }
                // drawBitmap has already copied the frame into the preview, so the snapshot is no
                // longer needed.
                snapShot.Dispose();
            }
            catch (Exception ex)
            {
                // capture is still false here, so once the timer restarts the next tick moves to
                // the following clip.
                owner.errorMessage("Mosaic startVideo: " + ex.Message);
                owner.log(ex.ToString());
                timerMosaic.Start();
            }
        }

        /// <summary>
        /// Delegates to the owner's all-stop routine.
        /// </summary>
        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                owner.allStop();

            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void Mosaic_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }
        /// <summary>
        /// Fits the picture box to the space right of the numeric controls and gives it the same
        /// aspect as the preview bitmap, so StretchImage does not distort the grid. The level bar
        /// fills the strip beside its label.
        /// </summary>
        private void reDraw()
        {
            try
            {
                toolStripProgressBarLevel.Width = statusStrip2.Width - (toolStripStatusLabelLevel.Width) - 15;
                pictureBox1.Width = ClientSize.Width - numericUpDownHeight.Right - 15;
                pictureBox1.Height = pictureBox1.Width * owner.videoHeight * rowS / (colS * owner.videoWidth);
                Refresh();
            }
            catch (Exception ex)
            {
                owner.errorMessage("reDraw " + ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Counts pause seconds, and the next mosaic starts on the tick where pausedTime exceeds
        /// the spinner. A pause of 5 shows a countdown of 5, 4, ... 1 with a shrinking bar and
        /// starts on the 6th tick.
        /// </summary>
        private void timerPause_Tick(object sender, EventArgs e)
        {
            try
            {
                pausedTime = pausedTime + 1;
                if (pausedTime > numericUpDownPause.Value)
                {
                    owner.toolStripProgressBar1.Value = 0;
                    timerPause.Stop();
                    pausedTime = 0;
                    startCaptureMosaic();
                }
                else
                {
                    owner.statusMessage("Paused between mosaics, " + ((int)numericUpDownPause.Value - pausedTime + 1).ToString() + " seconds before start of next mosaic.");
                    // The divisor is at least 1 on this branch, because pausedTime is at least 1
                    // and the branch requires pausedTime not above the pause value.
                    owner.toolStripProgressBar1.Value = owner.toolStripProgressBar1.Maximum * ((int)numericUpDownPause.Value - pausedTime + 1) / (int)numericUpDownPause.Value;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void Mosaic_Resize(object sender, EventArgs e)
        {
            try
            {
                reDraw();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void Mosaic_Load(object sender, EventArgs e)
        {
            try
            {
                createBitmaps();
                reDraw();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing unless a mosaic is running or paused between mosaics. Otherwise it stops
        /// slewing, recording and both timers, saves the previews, and holds the UI for 2 seconds
        /// before reporting.
        /// </summary>
        public void toolStripButtonAbort_Click(object sender, EventArgs e)
        {
            try
            {
                if (!mosaicking && !timerPause.Enabled) { return; }
                SystemSounds.Beep.Play();
                owner.warningMessage("Mosaic aborted - please touch nothing until this message disappears!");
                Refresh();
                owner.scopeForm.scope.AbortSlew();
                owner.m_Previewer.StopCapture();
                mosaicking = false;  //need this here to ensure release of timer tick lock
                timerMosaic.Stop();
                timerPause.Stop();
                for (int k = 1; k <= exposureS; k++)
                {
                    string mosFile = mosaicFolder + @"/" + mosaicBaseName + " X" + k.ToString() + " preview.png";
                    mosPrev[k].Save(mosFile, System.Drawing.Imaging.ImageFormat.Png);
                }
                Thread.Sleep(2000);
                toolStripButtonStart.ForeColor = Color.Green;
                owner.statusMessage("Mosaic capture aborted.");
                Refresh();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Places the window once, 40 pixels in from the main window's right edge and 100 pixels
        /// from the top; later shows keep wherever the user moved it.
        /// </summary>
        private void Mosaic_Shown(object sender, EventArgs e)
        {
            try
            {
                if (firstShow == true)
                {
                    Left = owner.Right - Width - 40;
                    Top = (100);
                    Refresh();
                    firstShow = false;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonPause_Click(object sender, EventArgs e)
        {
            try
            {
                if (owner.scopeForm.scope != null)
                {
                    owner.scopeForm.scope.SyncToCoordinates(10, 0);
                    owner.statusMessage("Synced to 10, 0");
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonStopMosaic_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// components owns the two timers, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Spinner limits used by the formulas: width and height 1..180000
        /// deg/1000, overlap 0..99 % so 100 - overlap stays positive, clip length 1..100000 s,
        /// mosaics 1..1000000 and pause 0..1000000 s. Both timers tick every 1000 ms, so the
        /// counters above are in seconds, and the level bar's maximum is 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mosaic));
            this.numericUpDownMosaics = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownOverlapH = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownOverlapV = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVideoLength = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCentreH = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCentreV = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetCentre = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGotoCentre = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopMosaic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAbort = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusMosaic = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelRow = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCol = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelVideo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelExp = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerMosaic = new System.Windows.Forms.Timer(this.components);
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBarLevel = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelLevel = new System.Windows.Forms.ToolStripStatusLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownPause = new System.Windows.Forms.NumericUpDown();
            this.checkBoxExposure = new System.Windows.Forms.CheckBox();
            this.timerPause = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxRotate = new System.Windows.Forms.CheckBox();
            this.checkBoxInvertCols = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMosaics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoLength)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownMosaics
            // 
            this.numericUpDownMosaics.Location = new System.Drawing.Point(129, 34);
            this.numericUpDownMosaics.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownMosaics.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMosaics.Name = "numericUpDownMosaics";
            this.numericUpDownMosaics.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMosaics.TabIndex = 1;
            this.numericUpDownMosaics.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownMosaics.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMosaics.ValueChanged += new System.EventHandler(this.numericUpDownMosaics_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Mosaics to capture";
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(129, 86);
            this.numericUpDownWidth.Maximum = new decimal(new int[] { 180000, 0, 0, 0 });
            this.numericUpDownWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWidth.TabIndex = 3;
            this.numericUpDownWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownWidth.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(129, 112);
            this.numericUpDownHeight.Maximum = new decimal(new int[] { 180000, 0, 0, 0 });
            this.numericUpDownHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownHeight.TabIndex = 4;
            this.numericUpDownHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownHeight.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Width (deg/1000)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Height (deg/1000)";
            // 
            // numericUpDownOverlapH
            // 
            this.numericUpDownOverlapH.Location = new System.Drawing.Point(129, 138);
            this.numericUpDownOverlapH.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownOverlapH.Name = "numericUpDownOverlapH";
            this.numericUpDownOverlapH.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownOverlapH.TabIndex = 7;
            this.numericUpDownOverlapH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownOverlapH.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownOverlapH.ValueChanged += new System.EventHandler(this.numericUpDownOverlapH_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Overlap horizontal (%)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Overlap vertical (%)";
            // 
            // numericUpDownOverlapV
            // 
            this.numericUpDownOverlapV.Location = new System.Drawing.Point(129, 164);
            this.numericUpDownOverlapV.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownOverlapV.Name = "numericUpDownOverlapV";
            this.numericUpDownOverlapV.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownOverlapV.TabIndex = 9;
            this.numericUpDownOverlapV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownOverlapV.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownOverlapV.ValueChanged += new System.EventHandler(this.numericUpDownOverlapV_ValueChanged);
            // 
            // numericUpDownVideoLength
            // 
            this.numericUpDownVideoLength.Location = new System.Drawing.Point(129, 190);
            this.numericUpDownVideoLength.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownVideoLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownVideoLength.Name = "numericUpDownVideoLength";
            this.numericUpDownVideoLength.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownVideoLength.TabIndex = 14;
            this.numericUpDownVideoLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownVideoLength.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownVideoLength.ValueChanged += new System.EventHandler(this.numericUpDownVideoLength_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 192);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Video clip length (s)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonCentreH,
            this.toolStripButtonCentreV,
            this.toolStripButtonSetCentre,
            this.toolStripButtonGotoCentre,
            this.toolStripButtonPreview,
            this.toolStripButtonStart,
            this.toolStripButtonStopMosaic,
            this.toolStripButtonPause,
            this.toolStripButtonAbort,
            this.toolStripButtonSTOP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(409, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHide.Image")));
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonCentreH
            // 
            this.toolStripButtonCentreH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCentreH.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCentreH.Image")));
            this.toolStripButtonCentreH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCentreH.Name = "toolStripButtonCentreH";
            this.toolStripButtonCentreH.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonCentreH.Text = "Corner A";
            this.toolStripButtonCentreH.ToolTipText = "Set diagonal corners of mosaic";
            this.toolStripButtonCentreH.Click += new System.EventHandler(this.toolStripButtonCentreH_Click);
            // 
            // toolStripButtonCentreV
            // 
            this.toolStripButtonCentreV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCentreV.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCentreV.Image")));
            this.toolStripButtonCentreV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCentreV.Name = "toolStripButtonCentreV";
            this.toolStripButtonCentreV.Size = new System.Drawing.Size(40, 22);
            this.toolStripButtonCentreV.Text = "3 or 9";
            this.toolStripButtonCentreV.ToolTipText = "Identify solar or lunar disk clock positions";
            this.toolStripButtonCentreV.Click += new System.EventHandler(this.toolStripButtonCentreV_Click);
            // 
            // toolStripButtonSetCentre
            // 
            this.toolStripButtonSetCentre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSetCentre.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetCentre.Image")));
            this.toolStripButtonSetCentre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetCentre.Name = "toolStripButtonSetCentre";
            this.toolStripButtonSetCentre.Size = new System.Drawing.Size(65, 22);
            this.toolStripButtonSetCentre.Text = "Set Centre";
            this.toolStripButtonSetCentre.ToolTipText = "Set current position as mosaic centre";
            this.toolStripButtonSetCentre.Click += new System.EventHandler(this.toolStripButtonSetCentre_Click);
            // 
            // toolStripButtonGotoCentre
            // 
            this.toolStripButtonGotoCentre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGotoCentre.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGotoCentre.Image")));
            this.toolStripButtonGotoCentre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGotoCentre.Name = "toolStripButtonGotoCentre";
            this.toolStripButtonGotoCentre.Size = new System.Drawing.Size(78, 22);
            this.toolStripButtonGotoCentre.Text = "GoTo Centre";
            this.toolStripButtonGotoCentre.ToolTipText = "Go to mosaic centre";
            this.toolStripButtonGotoCentre.Click += new System.EventHandler(this.toolStripButtonGotoCentre_Click);
            // 
            // toolStripButtonPreview
            // 
            this.toolStripButtonPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPreview.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPreview.Image")));
            this.toolStripButtonPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPreview.Name = "toolStripButtonPreview";
            this.toolStripButtonPreview.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonPreview.Text = "Test";
            this.toolStripButtonPreview.Visible = false;
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStart.Image")));
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStart.Text = "Start";
            this.toolStripButtonStart.ToolTipText = "Start recording mosaic video tiles";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonStopMosaic
            // 
            this.toolStripButtonStopMosaic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopMosaic.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStopMosaic.Image")));
            this.toolStripButtonStopMosaic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStopMosaic.Name = "toolStripButtonStopMosaic";
            this.toolStripButtonStopMosaic.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStopMosaic.Text = "Stop";
            this.toolStripButtonStopMosaic.ToolTipText = "Stop recording mosaic video tiles.";
            this.toolStripButtonStopMosaic.Visible = false;
            this.toolStripButtonStopMosaic.Click += new System.EventHandler(this.toolStripButtonStopMosaic_Click);
            // 
            // toolStripButtonPause
            // 
            this.toolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPause.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPause.Image")));
            this.toolStripButtonPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPause.Name = "toolStripButtonPause";
            this.toolStripButtonPause.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonPause.Text = "Test";
            this.toolStripButtonPause.ToolTipText = "sync";
            this.toolStripButtonPause.Visible = false;
            this.toolStripButtonPause.Click += new System.EventHandler(this.toolStripButtonPause_Click);
            // 
            // toolStripButtonAbort
            // 
            this.toolStripButtonAbort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAbort.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAbort.Image")));
            this.toolStripButtonAbort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAbort.Name = "toolStripButtonAbort";
            this.toolStripButtonAbort.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonAbort.Text = "Stop";
            this.toolStripButtonAbort.ToolTipText = "Stop capturing mosaic.";
            this.toolStripButtonAbort.Click += new System.EventHandler(this.toolStripButtonAbort_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusMosaic,
            this.statusLabelRow,
            this.toolStripStatusLabelCol,
            this.StatusLabelVideo,
            this.toolStripStatusLabelExp});
            this.statusStrip1.Location = new System.Drawing.Point(0, 323);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(409, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusMosaic
            // 
            this.toolStripStatusMosaic.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusMosaic.Name = "toolStripStatusMosaic";
            this.toolStripStatusMosaic.Size = new System.Drawing.Size(78, 19);
            this.toolStripStatusMosaic.Spring = true;
            this.toolStripStatusMosaic.Text = "Mosaic";
            // 
            // statusLabelRow
            // 
            this.statusLabelRow.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelRow.Name = "statusLabelRow";
            this.statusLabelRow.Size = new System.Drawing.Size(78, 19);
            this.statusLabelRow.Spring = true;
            this.statusLabelRow.Text = "Row";
            // 
            // toolStripStatusLabelCol
            // 
            this.toolStripStatusLabelCol.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelCol.Name = "toolStripStatusLabelCol";
            this.toolStripStatusLabelCol.Size = new System.Drawing.Size(78, 19);
            this.toolStripStatusLabelCol.Spring = true;
            this.toolStripStatusLabelCol.Text = "Column";
            // 
            // StatusLabelVideo
            // 
            this.StatusLabelVideo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelVideo.Name = "StatusLabelVideo";
            this.StatusLabelVideo.Size = new System.Drawing.Size(78, 19);
            this.StatusLabelVideo.Spring = true;
            this.StatusLabelVideo.Text = "Video";
            // 
            // toolStripStatusLabelExp
            // 
            this.toolStripStatusLabelExp.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelExp.Name = "toolStripStatusLabelExp";
            this.toolStripStatusLabelExp.Size = new System.Drawing.Size(78, 19);
            this.toolStripStatusLabelExp.Spring = true;
            this.toolStripStatusLabelExp.Text = "Exposure";
            // 
            // timerMosaic
            // 
            this.timerMosaic.Interval = 1000;
            this.timerMosaic.Tick += new System.EventHandler(this.timerMosaic_Tick);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarLevel,
            this.toolStripStatusLabelLevel});
            this.statusStrip2.Location = new System.Drawing.Point(0, 301);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(409, 22);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 19;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripProgressBarLevel
            // 
            this.toolStripProgressBarLevel.AutoSize = false;
            this.toolStripProgressBarLevel.Maximum = 255;
            this.toolStripProgressBarLevel.Name = "toolStripProgressBarLevel";
            this.toolStripProgressBarLevel.Size = new System.Drawing.Size(300, 16);
            this.toolStripProgressBarLevel.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabelLevel
            // 
            this.toolStripStatusLabelLevel.Name = "toolStripStatusLabelLevel";
            this.toolStripStatusLabelLevel.Size = new System.Drawing.Size(34, 17);
            this.toolStripStatusLabelLevel.Text = "Level";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Pause (seconds)";
            // 
            // numericUpDownPause
            // 
            this.numericUpDownPause.Location = new System.Drawing.Point(129, 60);
            this.numericUpDownPause.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownPause.Name = "numericUpDownPause";
            this.numericUpDownPause.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPause.TabIndex = 21;
            this.numericUpDownPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxExposure
            // 
            this.checkBoxExposure.AutoSize = true;
            this.checkBoxExposure.Location = new System.Drawing.Point(15, 220);
            this.checkBoxExposure.Name = "checkBoxExposure";
            this.checkBoxExposure.Size = new System.Drawing.Size(145, 30);
            this.checkBoxExposure.TabIndex = 23;
            this.checkBoxExposure.Text = "Apply options on \r\nexposure settings dialog?";
            this.checkBoxExposure.UseVisualStyleBackColor = true;
            // 
            // timerPause
            // 
            this.timerPause.Interval = 1000;
            this.timerPause.Tick += new System.EventHandler(this.timerPause_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Location = new System.Drawing.Point(196, 34);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // checkBoxInvert
            // 
            this.checkBoxInvert.AutoSize = true;
            this.checkBoxInvert.Location = new System.Drawing.Point(15, 247);
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.Size = new System.Drawing.Size(84, 17);
            this.checkBoxInvert.TabIndex = 25;
            this.checkBoxInvert.Text = "Invert rows?";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            // 
            // checkBoxRotate
            // 
            this.checkBoxRotate.AutoSize = true;
            this.checkBoxRotate.Location = new System.Drawing.Point(15, 281);
            this.checkBoxRotate.Name = "checkBoxRotate";
            this.checkBoxRotate.Size = new System.Drawing.Size(125, 17);
            this.checkBoxRotate.TabIndex = 26;
            this.checkBoxRotate.Text = "Rotate preview tiles?";
            this.checkBoxRotate.UseVisualStyleBackColor = true;
            // 
            // checkBoxInvertCols
            // 
            this.checkBoxInvertCols.AutoSize = true;
            this.checkBoxInvertCols.Location = new System.Drawing.Point(15, 263);
            this.checkBoxInvertCols.Name = "checkBoxInvertCols";
            this.checkBoxInvertCols.Size = new System.Drawing.Size(101, 17);
            this.checkBoxInvertCols.TabIndex = 27;
            this.checkBoxInvertCols.Text = "Invert columns?";
            this.checkBoxInvertCols.UseVisualStyleBackColor = true;
            // 
            // Mosaic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 347);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxInvertCols);
            this.Controls.Add(this.checkBoxRotate);
            this.Controls.Add(this.checkBoxInvert);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBoxExposure);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownPause);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownVideoLength);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownOverlapV);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownOverlapH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownHeight);
            this.Controls.Add(this.numericUpDownWidth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownMosaics);
            this.Name = "Mosaic";
            this.Text = "GEM Mosaic Control Panel";
            this.Load += new System.EventHandler(this.Mosaic_Load);
            this.Shown += new System.EventHandler(this.Mosaic_Shown);
            this.MouseEnter += new System.EventHandler(this.Mosaic_MouseEnter);
            this.Resize += new System.EventHandler(this.Mosaic_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMosaics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoLength)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
