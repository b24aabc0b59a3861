/*
 * Exercises Form1's tile conversion end to end: each test writes JPEG tiles under its own
 * temporary folder, shows a real Form1, sets its private path fields by reflection and clicks its
 * start button. Convert clicks and then pumps the message loop until the form's BackgroundWorker
 * is idle, so the run has ended before the assertions read labels, button text and output files.
 * Get and Set reach private fields by name, so renaming one of those fields in Form1 breaks these
 * tests only at run time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using gmapresizetool;
using Xunit;

// WinForms under Mono wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gmapresizetool.Tests
{
    /// <summary>
    /// Drives the real Form1 as Program.cs starts it. The folder dialogs are modal, so each test
    /// sets the root paths that they would set.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so a fresh Guid gives each test its own
        /// folder tree; the N format leaves only hex digits in the name.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "gmapresizetool-" + Guid.NewGuid().ToString("N"));
        private readonly string source;
        private readonly string dest;

        public Form1Tests()
        {
            // Source and destination both sit under root, so the one recursive delete in Dispose
            // removes inputs and outputs together.
            source = Path.Combine(root, "tiles");
            dest = Path.Combine(root, "sd");
            Directory.CreateDirectory(source);
            Directory.CreateDirectory(dest);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void StartChecksDestinationThenSource()
        {
            // The first click comes before any path is set, so it must fail on the destination,
            // and the button text shows that no run started.
            using (Form1 form = ShowForm()) {
                Click(form);
                Assert.True(Get<Label>(form, "txtErrorDest").Visible);
                Assert.Equal("select an existing SD root folder path", Get<Label>(form, "txtErrorDest").Text);
                Assert.Equal("START CONVERSION", Get<Button>(form, "button1").Text);

                // Both paths now name folders that exist, but source holds no tiles, so the second
                // click must get past the destination and fail on the source.
                Set(form, "rootDestPath", dest);
                Set(form, "rootSourcePath", source);
                Click(form);
                Assert.True(Get<Label>(form, "txtErrorSource").Visible);
                Assert.Equal("select an existing tiles source path", Get<Label>(form, "txtErrorSource").Text);
                Assert.Equal("START CONVERSION", Get<Button>(form, "button1").Text);
            }
        }

        [Fact]
        public void SatelliteTilesAreScaledIntoMirroredTree()
        {
            MakeTile("GoogleSatelliteMap/12/3/4.jpg", 256, 256, Color.Green);
            // Under MagickImage.Scale with aspect kept, 300x200 into 100x100 uses ratio min(0.333,
            // 0.5) and gives 100x67, so the 100x100 check below fails unless the aspect ratio is
            // ignored.
            MakeTile("GoogleSatelliteMap/12/4/5.jpg", 300, 200, Color.Green);

            using (Form1 form = ShowForm()) {
                Convert(form);
                // Each output keeps the zoom and row folders of its tile and puts s_ before the
                // file name.
                foreach (string output in new[] { "12/3/s_4.jpg", "12/4/s_5.jpg" }) {
                    using (Bitmap tile = Load(Output(form, output))) {
                        Assert.Equal(new Size(100, 100), tile.Size);
                    }
                }
                Assert.True(File.Exists(Output(form, "../nomap.png")));
                // With two tiles, the status must begin with 2/2 and a space.
                Assert.StartsWith("2/2 ", Get<ToolStripStatusLabel>(form, "txtStatus").Text);
                Assert.Equal("START CONVERSION", Get<Button>(form, "button1").Text);

                // A tile that can't be read ends the run with its error shown.
                File.WriteAllText(Path.Combine(source, "GoogleSatelliteMap/12/4/6.jpg"), "not a jpeg");
                // The second run meets the unreadable file and must end with a red status and the
                // button reset.
                Convert(form);
                Assert.Equal(Color.Red, Get<ToolStripStatusLabel>(form, "txtStatus").ForeColor);
                Assert.Equal("START CONVERSION", Get<Button>(form, "button1").Text);
            }
        }

        [Fact]
        public void HybridLaysOverlayOverSatelliteWithoutWhite()
        {
            MakeTile("GoogleSatelliteMap/12/3/4.jpg", 256, 256, Color.Blue);
            MakeTile("GoogleSatelliteMap/12/3/5.jpg", 256, 256, Color.Blue);
            // The overlay is white except for a red 128x128 square at its top left.
            using (Bitmap overlay = new Bitmap(256, 256)) {
                using (Graphics graphics = Graphics.FromImage(overlay)) {
                    graphics.Clear(Color.White);
                    graphics.FillRectangle(Brushes.Red, 0, 0, 128, 128);
                }
                // Only tile 12/3/4 gets an overlay, yet s_5 must still be written from its
                // satellite tile alone.
                Directory.CreateDirectory(Path.Combine(source, "GoogleHybridMap/12/3"));
                overlay.Save(Path.Combine(source, "GoogleHybridMap/12/3/4.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }

            using (Form1 form = ShowForm()) {
                Get<ComboBox>(form, "cbMapType").SelectedItem = "GoogleHybridMap";
                Convert(form);
                using (Bitmap tile = Load(Output(form, "12/3/s_4.jpg"))) {
                    // Scaled from 256 to 100, pixel (20,20) comes from about (51,51), inside the
                    // red square; (80,80) comes from about (205,205), white in the overlay, so the
                    // blue tile must show through.
                    AssertNear(Color.Red, tile.GetPixel(20, 20));
                    AssertNear(Color.Blue, tile.GetPixel(80, 80));
                }
                Assert.True(File.Exists(Output(form, "12/3/s_5.jpg")));
            }
        }

        [Fact]
        public void ExistingOutputIsKeptOnlyWhenAsked()
        {
            MakeTile("GoogleSatelliteMap/12/3/4.jpg", 256, 256, Color.Green);

            using (Form1 form = ShowForm()) {
                Convert(form);
                string output = Output(form, "12/3/s_4.jpg");
                // Replacing the output with text makes any rewrite detectable.
                File.WriteAllText(output, "old");
                Get<CheckBox>(form, "cbSkipExisting").Checked = true;
                Convert(form);
                Assert.Equal("old", File.ReadAllText(output));
                Assert.Contains("skipping", Get<ToolStripStatusLabel>(form, "txtStatus").Text);

                // With skipping off, the text file must be overwritten by a real 100x100 image.
                Get<CheckBox>(form, "cbSkipExisting").Checked = false;
                Convert(form);
                using (Bitmap tile = Load(output)) {
                    Assert.Equal(new Size(100, 100), tile.Size);
                }
            }
        }

        [Fact]
        public void StopEndsTheRunEarly()
        {
            // Forty tiles keep the run going long enough for the stop click to land before every
            // tile is done.
            for (int i = 0; i < 40; i++) {
                MakeTile("GoogleSatelliteMap/12/3/" + i + ".jpg", 256, 256, Color.Green);
            }

            using (Form1 form = ShowForm()) {
                Start(form);
                Assert.Equal("STOP", Get<Button>(form, "button1").Text);
                Click(form);
                Wait(form);
                Assert.True(Directory.GetFiles(dest, "s_*.jpg", SearchOption.AllDirectories).Length < 40);
                Assert.Equal("START CONVERSION", Get<Button>(form, "button1").Text);
                Assert.True(Get<Button>(form, "btDestFolder").Enabled);
                Assert.True(Get<Button>(form, "btSourceFolder").Enabled);
                Assert.True(Get<ComboBox>(form, "cbMapType").Enabled);
            }
        }

        private static Form1 ShowForm()
        {
            // As on Windows under a debugger: the worker may not touch the window.
            Control.CheckForIllegalCrossThreadCalls = true;
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        private void Convert(Form1 form)
        {
            Start(form);
            Wait(form);
        }

        private void Start(Form1 form)
        {
            Set(form, "rootSourcePath", source);
            Set(form, "rootDestPath", dest);
            Click(form);
        }

        private static void Click(Form1 form)
        {
            Get<Button>(form, "button1").PerformClick();
        }

        private static void Wait(Form1 form)
        {
            // IsBusy clears only when the completion posted back to this thread runs, so the loop
            // must pump messages or it never ends.
            while (Get<BackgroundWorker>(form, "backgroundWorker").IsBusy) {
                Application.DoEvents();
            }
        }

        private static T Get<T>(Form1 form, string name)
        {
            // An unknown name makes GetField return null and this line throw; a wrong T throws
            // InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Set(Form1 form, string name, string value)
        {
            typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        private void MakeTile(string relative, int width, int height, Color color)
        {
            string path = Path.Combine(source, relative);
            // Saving does not create missing folders, so the tile's parent folders are made first.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap tile = new Bitmap(width, height)) {
                using (Graphics graphics = Graphics.FromImage(tile)) {
                    graphics.Clear(color);
                }
                tile.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// A path under the map type's MAPS folder that Form1 built for its last run.
        /// </summary>
        private static string Output(Form1 form, string relative)
        {
            // Backslashes are turned into slashes so a path Form1 built with them still resolves
            // where the separator is a slash.
            return Path.Combine(Get<string>(form, "fullDestPath").Replace('\\', '/'), relative);
        }

        private static Bitmap Load(string path)
        {
            // Image.FromFile holds the file open until disposed, so a copy is returned and the
            // file is released for later overwrites and the delete in Dispose.
            using (Image image = Image.FromFile(path)) {
                return new Bitmap(image);
            }
        }

        private static void AssertNear(Color expected, Color actual)
        {
            // JPEG compression and scaling shift colours, so each channel may differ by up to 39.
            Assert.True(Math.Abs(expected.R - actual.R) < 40 && Math.Abs(expected.G - actual.G) < 40 && Math.Abs(expected.B - actual.B) < 40, expected + " expected, " + actual + " found");
        }
    }
}
