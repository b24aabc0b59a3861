/*
 * Converts cached map tile JPEGs into 100x100 copies under an SD card folder layout, with a form
 * that collects the paths and a BackgroundWorker that does the conversion. The folder dialogs and
 * map type list set rootSourcePath and rootDestPath. The start button checks the input, builds
 * fullSourcePath, fullDestPath and mapType from them, and only then starts the worker, which reads
 * those fields. The worker sends progress text back to the status label, and the completion
 * handler restores the inputs.
 */
using System;
using System.Windows.Forms;
using ImageMagick;
using System.IO;
using System.ComponentModel;
using System.Reflection;

namespace gmapresizetool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stays null until the source dialog is used or the default cache folder exists.
        /// </summary>
        private string rootSourcePath;
        /// <summary>
        /// Stays null until the destination dialog is used, so the start button's existence check
        /// fails before that.
        /// </summary>
        private string rootDestPath;
        private string fullSourcePath;
        private string fullDestPath;
        private string mapType;

        public Form1()
        {
            InitializeComponent();
            txtErrorMapType.Visible = false;
            txtErrorDest.Visible = false;
            txtErrorSource.Visible = false;
            cbMapType.SelectedIndex = 0;

            // Default source is the tile cache under the common application data folder.
            rootSourcePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Mission Planner\\gmapcache\\TileDBv3\\en\\";
            if (Directory.Exists(rootSourcePath)) {
                txtSourceFolder.Text = rootSourcePath + cbMapType.SelectedItem.ToString();
            }

            this.Text = "Pelnotia GMap tiles resize tool v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void txtSourceFolder_TextChanged(object sender, EventArgs e)
        {
            txtErrorSource.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets a flag; the worker stops before its next file, and the
            // completion handler runs after that.
            if (this.backgroundWorker.IsBusy) {
                // cancel it if its running
                this.backgroundWorker.CancelAsync();
                btDestFolder.Enabled = true;
                btSourceFolder.Enabled = true;
                cbMapType.Enabled = true;
            } else {
                // form validation
                if (cbMapType.SelectedIndex == -1) {
                    txtErrorMapType.Text = "select a map type";
                    txtErrorMapType.ForeColor = System.Drawing.Color.Red;
                    txtErrorMapType.Visible = true;
                    return;
                }
                mapType = cbMapType.SelectedItem.ToString();
                // Output goes to SCRIPTS\PELNOTIA\MAPS\<map type> under the chosen root, not to
                // the text shown in txtDestFolder.
                fullDestPath = rootDestPath + "\\SCRIPTS\\PELNOTIA\\MAPS\\" + cbMapType.SelectedItem.ToString();
                fullSourcePath = rootSourcePath + "\\" + cbMapType.SelectedItem.ToString();

                // With no destination chosen, rootDestPath is null, so Directory.Exists returns
                // false and the error shows.
                if (fullDestPath == null || !Directory.Exists(rootDestPath)) {
                    txtErrorDest.Text = "select an existing SD root folder path";
                    txtErrorDest.ForeColor = System.Drawing.Color.Red;
                    txtErrorDest.Visible = true;
                    return;
                }
                if (fullSourcePath == null || !Directory.Exists(fullSourcePath)) {
                    txtErrorSource.Text = "select an existing tiles source path";
                    txtErrorSource.ForeColor = System.Drawing.Color.Red;
                    txtErrorSource.Visible = true;
                    return;
                }

                txtErrorMapType.Visible = false;
                txtErrorDest.Visible = false;
                txtErrorSource.Visible = false;

                if (!this.backgroundWorker.IsBusy) {
                    btDestFolder.Enabled = false;
                    btSourceFolder.Enabled = false;
                    cbMapType.Enabled = false;
                    txtStatus.ForeColor = System.Drawing.Color.Black;
                    button1.Text = "STOP";
                    // start it otherwise
                    this.backgroundWorker.RunWorkerAsync();
                }
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string scanSourcePath = fullSourcePath;
            // Hybrid tiles are used as overlays, so the scan runs over the satellite folder and
            // each tile is matched to a hybrid file by path.
            if (mapType.Equals("GoogleHybridMap")) {
                scanSourcePath = scanSourcePath.Replace("GoogleHybridMap", "GoogleSatelliteMap");
            }
            string[] files = Directory.GetFiles(scanSourcePath, "*.jpg", SearchOption.AllDirectories);
            long count = 0;
            foreach (string file in files) {
                if (backgroundWorker.CancellationPending) {
                    e.Cancel = true;
                    break;
                }
                // Keeps the path relative to the scan folder, starting with a separator:
                // ...\GoogleSatelliteMap\5\a.jpg gives \5\a.jpg, which becomes
                // ...\MAPS\GoogleHybridMap\5\s_a.jpg for a hybrid run.
                string stripped = file.Substring(scanSourcePath.Length);

                MagickImage image = new MagickImage(file);

                // if its a hybridmap merge the overlay
                if (mapType.Equals("GoogleHybridMap")) {
                    // Replace changes every occurrence of the folder name in the path, not only
                    // the map folder.
                    string overlayFile = file.Replace("GoogleSatelliteMap", "GoogleHybridMap");
                    if (File.Exists(overlayFile)) {
                        using (MagickImage overlay = new MagickImage(overlayFile)) {
                            // White overlay pixels become transparent, so the satellite image
                            // shows through them.
                            overlay.Transparent(MagickColor.FromRgb(255,255,255));
                            image.Composite(overlay, CompositeOperator.Over);
                        }
                    }
                }

                // IgnoreAspectRatio forces exactly 100x100 even for tiles that are not square.
                MagickGeometry newSize = new MagickGeometry(100, 100);
                newSize.IgnoreAspectRatio = true;
                image.Scale(newSize);

                // create directory if it doesn't exist
                string dirName = Path.GetDirectoryName(fullDestPath + stripped);
                string basename = Path.GetFileName(fullDestPath + stripped);
                if (!Directory.Exists(dirName)) {
                    Directory.CreateDirectory(dirName);
                }
                // add 's_' prefix to filename
                string outputFile = dirName + "\\s_" + basename;
                // Counted before the skip check, so skipped files also move the progress toward
                // files.Length.
                count++;
                // save modified file
                if (!File.Exists(outputFile) || (File.Exists(outputFile) && !cbSkipExisting.Checked)) {
                    image.Write(outputFile);
                    // The percentage is always 0; only the text in UserState is shown.
                    backgroundWorker.ReportProgress(0, count.ToString() + "/" + files.Length.ToString() + " ...\\" + mapType + "\\" + stripped);
                } else {
                    backgroundWorker.ReportProgress(0, count.ToString() + "/" + files.Length.ToString() + " skipping ...\\" + mapType + "\\" + stripped);
                }
                image.Dispose();
            }
            // Runs after the loop ends, including after a cancel break, and overwrites any
            // existing nomap.png.
            File.Copy(Application.StartupPath + "\\nomap.png", rootDestPath + "\\SCRIPTS\\PELNOTIA\\MAPS\\\\nomap.png", true);
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the status label can be set directly.
            txtStatus.Text = (string)e.UserState;
        }

        private void btSourceFolder_Click(object sender, EventArgs e)
        {
            tilesSourceFolder.SelectedPath = rootSourcePath;
            // The dialog result is not checked, so a cancelled dialog keeps the preset path, which
            // is then applied again.
            tilesSourceFolder.ShowDialog();
            txtSourceFolder.Text = tilesSourceFolder.SelectedPath + "\\" + cbMapType.SelectedItem.ToString();
            rootSourcePath = tilesSourceFolder.SelectedPath;
        }

        private void btDestFolder_Click(object sender, EventArgs e)
        {
            tilesDestFolder.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            tilesDestFolder.ShowDialog();
            // This text is only displayed; the conversion builds its path from rootDestPath.
            txtDestFolder.Text = tilesDestFolder.SelectedPath + ((cbEthos.Checked) ? "bitmaps\\pelnotia\\maps" : "images\\pelnotia\\maps");
            rootDestPath = tilesDestFolder.SelectedPath;
        }

        private void cbMapType_SelectedValueChanged(object sender, EventArgs e)
        {
            txtErrorMapType.Visible = false;
            // Keeps the shown source path in step with the selected map type.
            txtSourceFolder.Text = rootSourcePath + "\\" + cbMapType.SelectedItem.ToString();
        }

        private void txtDestFolder_TextChanged(object sender, EventArgs e)
        {
            txtErrorDest.Visible = false;
        }

        /// <summary>
        /// Runs after both completion and cancel, and restores the button label and inputs. An
        /// error that ended the worker is shown in red in the status line.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            button1.Text = "START CONVERSION";
            btDestFolder.Enabled = true;
            btSourceFolder.Enabled = true;
            cbMapType.Enabled = true;
            if (e.Error != null) {
                txtStatus.ForeColor = System.Drawing.Color.Red;
                txtStatus.Text = e.Error.Message;
            }
        }
    }
}
