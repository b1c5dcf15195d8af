/*
 * Runs the main window of a sprite editor, keeping the title bar, toolbar and menus in step with
 * the static SpriteSet.Current and moving that set to and from disk as XML text. Load wires the
 * sprite list to the current set through three delegates and then opens any file named on the
 * command line. The open, recent-file, new and close paths all pass through
 * checkChangesOKToProceed before work is discarded. After a set is created or loaded,
 * configToolbarsForSpriteSet rebuilds the palette, tool, mode and output-format menus from what
 * the set offers, and their handlers call it again so the checkmarks follow the new state.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.IO;
using Microsoft.VisualBasic;
using TELBEVAN.My;
using static TELBEVAN.vb;

namespace TELBEVAN
{
    public partial class Form1 : BaseForm
    {
        /// <summary>
        /// Used as the file extension and dialog filter, as the message box caption, and as the
        /// title fallback when the product name cannot be read.
        /// </summary>
        private const string FILE_EXT = "TELBEVAN";


        public Form1()
        {
            Load += new EventHandler(Form1_Load);
            HelpRequested += new HelpEventHandler(Form1_HelpRequested);
            FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            KeyDown += new KeyEventHandler(Form1_KeyDown);

            // The gridline subscription must follow InitializeComponent, because toolShowGridlines
            // is null until then and its designer property attaches no handler.
            InitializeComponent();
            toolShowGridlines.CheckedChanged += (a0, a1) => toolShowGridlines_CheckedChanged();
        }
        /// <summary>
        /// Load file associated with program, or file passed at command line
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // These replace the .8bas extension and filter set in the designer, and the open
            // dialog copies them so both dialogs agree.
            SaveFileDialog1.DefaultExt = FILE_EXT;
            SaveFileDialog1.Filter = ".TELBEVAN|*.TELBEVAN";
            OpenFileDialog1.DefaultExt = SaveFileDialog1.DefaultExt;
            OpenFileDialog1.Filter = SaveFileDialog1.Filter;

            // Setting Checked here raises CheckedChanged, which writes the same value back to
            // settings and the designer, so the next line only repeats it.
            toolShowGridlines.Checked = My.MySettingsProperty.Settings.ShowGridLines;
            SpriteDesigner1.ShowGridlines = My.MySettingsProperty.Settings.ShowGridLines;
            SpriteListView1.populateList(null);
            lblCurrentCoords.Text = "";
            Text = My.Application.Info.ProductName;
            populateRecentFiles();

            try
            {
                GoogleAnalytics.LogStartup();
            }
            catch (Exception ex)
            {
            }

            // The callback runs only when a newer version is reported, and Invoke moves the button
            // change onto the UI thread so it works whichever thread calls back.
            VersionChecker.CheckNewVersion(() =>
            {
                Invoke(new Action(() =>
                {
                    btnNewVersionAvail.Visible = true;
                }));
            });

            // Gives the list three delegates: one reading the current set's image list, one that
            // makes and appends a sprite and returns null when the dialog is cancelled, and one
            // that rewrites the list in a new order.
            SpriteListView1.Initialize(
                    () => SpriteSet.Current.ImageList,
                    () =>
                    {
                        SpriteBase newSprite = SpriteSet.Current.ShowNewSpriteDialog();

                        if (newSprite is not null)
                        {
                            SpriteSet.Current.ImageList.Add(newSprite);
                            return newSprite;
                        }
                        else
                        {
                            return null;
                        }
                    },
                    newOrder =>
                    {
                        // The reorder is a clear-and-refill, and OfType keeps only SpriteBase
                        // items, so any other object in newOrder is dropped from the set.
                        SpriteSet.Current.ImageList.Clear();
                        SpriteSet.Current.ImageList.AddRange(
                            newOrder.OfType<SpriteBase>()
                        );
                    }
                );

            // Open file we are associated with or on command line, once the sprite list can read the
            // set it loads
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                // Index 0 is the program path, so index 1 is the first real argument; this load
                // skips the unsaved-changes prompt because no set has been edited yet.
                loadSpriteSet(Environment.GetCommandLineArgs()[1]);
            }
        }

        private void populateRecentFiles()
        {
            // Rebuilds the menu from scratch on every call, so it can run after each save, load or
            // clear without adding duplicate entries.
            btnOpenRecent.DropDownItems.Clear();
            if (MySettingsProperty.Settings.RecentFiles is null)
            {
                // A settings file without the list yields null, and an empty collection lets the
                // loop and Count below run without a check.
                MySettingsProperty.Settings.RecentFiles = new System.Collections.Specialized.StringCollection();
            }

            foreach (var filename in MySettingsProperty.Settings.RecentFiles)
            {
                // The foreach variable is new on each pass, so each click handler opens its own
                // file name.
                var item = btnOpenRecent.DropDownItems.Add(filename);
                item.Click += (s, e) =>
                {
                    // As with Open, only after the user accepts losing unsaved changes.
                    if (checkChangesOKToProceed())
                    {
                        loadSpriteSet(filename);
                    }
                };
            }

            // "Clear list" is added after the files, so it always stays the last item; it empties
            // the settings list and rebuilds, which hides the button.
            btnOpenRecent.DropDownItems.Add("Clear list").Click += (s, e) =>
            {
                MySettingsProperty.Settings.RecentFiles.Clear();
                populateRecentFiles();
            };
            // With no recent files, only "Clear list" would be in the menu, so the whole button is
            // hidden.
            btnOpenRecent.Visible = MySettingsProperty.Settings.RecentFiles.Count > 0;
        }

        private void saveToRecentFiles(string filename)
        {
            if (MySettingsProperty.Settings.RecentFiles is null)
            {
                MySettingsProperty.Settings.RecentFiles = new System.Collections.Specialized.StringCollection();
            }

            // Kept as given, since a file system may tell case apart. Remove followed by Insert
            // moves an existing entry to the top instead of duplicating it.
            MySettingsProperty.Settings.RecentFiles.Remove(filename);
            MySettingsProperty.Settings.RecentFiles.Insert(0, filename);
            // Caps the list at ten: with ten entries, inserting a new name makes eleven and
            // RemoveAt(10) drops the oldest, while re-saving a name already listed leaves the
            // count unchanged.
            if (MySettingsProperty.Settings.RecentFiles.Count > 10)
            {
                MySettingsProperty.Settings.RecentFiles.RemoveAt(10);
            }

            populateRecentFiles();
        }

        private void spriteListUpdated()
        {
            SpriteDesigner1.SpriteListChanged();
        }

        /// <summary>
        /// Generate assemnbler source and display
        /// </summary>
        private void toolGenerateAssembly_Click(object sender, EventArgs e)
        {
            var source = SpriteSet.Current.GenerateAssembly();
            assemblyFrm f = new assemblyFrm(source);
            f.ShowDialog();
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // A set that has never been saved has no file name, so Save falls through to Save As;
            // nothing is written if that dialog is cancelled.
            if (SpriteSet.Current.Filename is null)
            {
                btnSaveAs.PerformClick();
                return;
            }

            saveSpriteSet(SpriteSet.Current.Filename);
        }

        private void toolSaveAs_Click(object sender, EventArgs e)
        {
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                saveSpriteSet(SaveFileDialog1.FileName);
            }
        }

        private void saveSpriteSet(string aFileName)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The checkpoint and file name are set only after WriteAllText returns, so an
            // exception there leaves both as they were.
            var contents = SpriteSet.Current.toXML();
            My.Computer.FileSystem.WriteAllText(aFileName, contents, false);

            SpriteSet.Current.SetVersionCheckpoint(default(StreamingContext));
            SpriteSet.Current.Filename = aFileName;
            Text = My.Application.Info.ProductName + " " + Path.GetFileName(aFileName);

            saveToRecentFiles(aFileName);

            Cursor.Current = Cursors.Default;
        }

        private void toolOpen_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so the file dialog never opens when the user declines to lose
            // unsaved changes.
            if (checkChangesOKToProceed() && OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                loadSpriteSet(OpenFileDialog1.FileName);
                // Only runs when the list has at least one item, so an empty or failed load
                // selects nothing.
                if (SpriteListView1.lvSprites.Items.Count > 0) // Select first sprite
                {
                    SpriteListView1.lvSprites.Items[0].Selected = true;
                }
            }
        }

        private void loadSpriteSet(string fileName)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string xml;
                try
                {
                    // Read errors get their own message and are rethrown so the outer catch stops
                    // the load; the user then sees a second, general message.
                    xml = My.Computer.FileSystem.ReadAllText(fileName);
                }
                catch (Exception exc)
                {
                    MsgBox("Error reading text from file: " + fileName + " " + exc.Message);
                    throw;
                }

                // FromXML is static, and every following line reads SpriteSet.Current to pick up
                // the set it built.
                SpriteSet.FromXML(xml);
                SpriteSet.Current.Filename = fileName;
                var appName = FILE_EXT;
                try
                {
                    // Falls back to FILE_EXT for the title if the product name cannot be read.
                    appName = My.Application.Info.ProductName;
                }
                catch (Exception ex)
                {
                }

                Text = appName + " " + Path.GetFileName(fileName);
                // The designer's selection is cleared before the list is repopulated, so it holds
                // no sprites from the set being replaced.
                SpriteDesigner1.SelectedSprites = null;
                SpriteListView1.populateList();
                configToolbarsForSpriteSet();
                saveToRecentFiles(fileName);
                // The checkpoint is taken last, so everything done during the load counts as the
                // saved state.
                SpriteSet.Current.SetVersionCheckpoint(default(StreamingContext));
            }
            catch (Exception exc)
            {
                MsgBox("There was an error loading the file (note Amsprite files are not compatible). Exception message : " + exc.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Activate configured commands from SpriteSet
        /// </summary>
        private void configToolbarsForSpriteSet()
        {

            // Enable certain toolbar items if a spriteset has been loaded
            new[] { btnSaveAs, toolSave, btnAnimationPreview, btnLevelDesigner, toolImportImage, toolGenerateAssembly }.ForEach(
                btn => btn.Enabled = SpriteSet.Current is not null
                );

            // Palette command:
            if (SpriteSet.Current is not null)
            {
                // Every menu below is cleared before it is filled, so repeated calls leave one
                // entry per command.
                menuPalette.DropDownItems.Clear();
                if (SpriteSet.Current.PaletteConfigCommands() is not null && SpriteSet.Current.PaletteConfigCommands().Any())
                {
                    foreach (var pair in SpriteSet.Current.PaletteConfigCommands())
                    {
                        var item = menuPalette.DropDownItems.Add(pair.Key);
                        item.Click += (a, b) =>
                                {
                                    // Each command returns true when it changed something that
                                    // needs a redraw; false leaves the designer as it is.
                                    if (pair.Value())
                                    {
                                        SpriteDesigner1.Refresh();
                                    }
                                };
                    }
                    menuPalette.Visible = true;
                }
                else
                {
                    menuPalette.Visible = false;
                }

                menuToolsPlatformSpecific.DropDownItems.Clear();
                IDictionary<string, Func<bool>>? platformSpecificCommands = SpriteSet.Current.ToolCommands();
                if (platformSpecificCommands is not null && platformSpecificCommands.Any())
                {
                    foreach (var pair in platformSpecificCommands)
                    {
                        var item = menuToolsPlatformSpecific.DropDownItems.Add(pair.Key);
                        item.Click += (a, b) =>
                                {
                                    if (pair.Value())
                                    {
                                        SpriteDesigner1.Refresh();
                                        // Platform commands may change sprites as well as pixels,
                                        // so on success the list is rebuilt as well as the
                                        // designer redrawn.
                                        SpriteListView1.populateList();
                                    }
                                };
                    }
                    menuToolsPlatformSpecific.Enabled = true;
                }
                else
                {
                    menuToolsPlatformSpecific.Enabled = false;
                }

                menuModes.DropDownItems.Clear();
                var modes = SpriteSet.Current.ModesAvailable;
                if (modes is not null && modes.Any())
                {
                    foreach (var pair in modes)
                    {
                        var item = new ToolStripMenuItem(pair.Key);
                        item.Click += (a, b) =>
                                {
                                    pair.Value.OnSelection();
                                    // Selecting a mode rebuilds all menus, since a mode can change
                                    // which palette, tool and mode entries are offered and which
                                    // one is checked.
                                    configToolbarsForSpriteSet();
                                    SpriteDesigner1.Refresh();
                                };
                        menuModes.DropDownItems.Add(item);
                        item.Checked = pair.Value.Selected;
                    }
                }

                // The mode button is hidden both when the set reports no modes and when
                // ModesAvailable is null.
                menuModes.Visible = menuModes.DropDownItems.Count > 0;

                btnOutputFormat.DropDownItems.Clear();
                var outputFormatters = SpriteSet.FormattersAvailable(SpriteSet.Current.GetType());
                foreach (var pair in outputFormatters)
                {
                    var newItem = new ToolStripMenuItem(pair.Key);
                    newItem.Click += (a, b) =>
                                {
                                    SpriteSet.Current.SetFormatterType(pair.Value);
                                    configToolbarsForSpriteSet();
                                };
                    btnOutputFormat.DropDownItems.Add(newItem);
                    // The checkmark goes on the formatter whose type matches the set's current
                    // formatter instance.
                    newItem.Checked = SpriteSet.Current.Formatter.GetType() == pair.Value;
                }

                btnOutputFormat.DropDownItems.Add(new ToolStripSeparator());

                var rleMenuItem = new ToolStripMenuItem("Output levels using RLE (Run Length Encoding)");
                rleMenuItem.Checked = SpriteSet.Current.EncodeLevelsRLE;
                rleMenuItem.CheckOnClick = true;
                rleMenuItem.CheckedChanged += (s, e) =>
                {
                    // CheckOnClick has already flipped the checkmark; the handler flips the set's
                    // flag itself instead of reading Checked, then rebuilds the menu so the new
                    // item shows the flag.
                    SpriteSet.Current.EncodeLevelsRLE = !SpriteSet.Current.EncodeLevelsRLE;
                    configToolbarsForSpriteSet();
                };
                btnOutputFormat.DropDownItems.Add(rleMenuItem);

                var outputSpriteDimensionsMenuItem = new ToolStripMenuItem("Output dimensions (width/height) for sprites");
                outputSpriteDimensionsMenuItem.Checked = SpriteSet.Current.OutputSpriteDimensions;
                outputSpriteDimensionsMenuItem.CheckOnClick = true;
                outputSpriteDimensionsMenuItem.CheckedChanged += (s, e) =>
                {
                    SpriteSet.Current.OutputSpriteDimensions = !SpriteSet.Current.OutputSpriteDimensions;
                    configToolbarsForSpriteSet();
                };
                btnOutputFormat.DropDownItems.Add(outputSpriteDimensionsMenuItem);
            }
        }

        public override void Refresh()
        {
                    // Only the sprite designer is redrawn; base Refresh is not called, so other
                    // controls do not repaint through this method.
                    SpriteDesigner1.Refresh();
        }

        private void toolImportImage_Click(object sender, EventArgs e)
        {
            Image img = null;
            try
            {
                img = ClipboardImage();
            }
            catch (Exception exc)
            {
            }

            if (img is not null)
            {
                // The two style flags OR to 3, the YesNoCancel style, so Yes keeps the clipboard
                // image, No clears it to fall through to the file dialog, and Cancel ends the
                // import.
                var result = MsgBox("Use clipboard image(YES), or open a file(NO)?", MsgBoxStyle.OkCancel | MsgBoxStyle.AbortRetryIgnore | MsgBoxStyle.Question);
                if (result == MsgBoxResult.No)
                {
                    img = null;
                }
                else if (result == MsgBoxResult.Cancel)
                {
                    return;
                }
            }

            if (img is null && OpenFileDialogImage.ShowDialog() == DialogResult.OK)
            {
                // Also reached when the clipboard held no image or could not be read, since img is
                // still null.
                img = Image.FromFile(OpenFileDialogImage.FileName);
            }

            if (img is not null)
            {
                var newSprite = SpriteSet.Current.ShowNewSpriteDialog();
                if (newSprite is not null)
                {
                    // Show conversion frm
                    var convertFrm = new ImageImportFrm((Bitmap)img, SpriteSet.Current, newSprite);
                    // The new sprite joins the set only if the conversion dialog returns OK;
                    // otherwise the dialog's sprite is discarded.
                    if (convertFrm.ShowDialog() == DialogResult.OK)
                    {
                        SpriteSet.Current.ImageList.Add(newSprite);
                        SpriteListView1.populateList(newSprite);
                    }
                }
                // The source image is disposed whether or not a sprite was made, since it is used
                // only for the conversion.
                img.Dispose();
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutFrm f = new AboutFrm();
            f.ShowDialog();
        }

        /// <summary>
        /// Starts a new sprite set
        /// </summary>
        private void NewToolStripButton_Click(object sender, EventArgs e)
        {
            if (checkChangesOKToProceed())
            {
                Text = My.Application.Info.ProductName;
                // Once the new set is created, the old selection and list are cleared and the
                // toolbars rebuilt against it, as after a load.
                SpriteSet.CreateSpriteSet();
                SpriteDesigner1.SelectedSprites = null;
                SpriteListView1.populateList();
                configToolbarsForSpriteSet();
                Refresh();
            }
        }


        private void menuExportBlankGIF_Click(object sender, EventArgs e)
        {
            // The 100 by 100 image is built before the dialog opens and is always saved in PNG
            // format, whatever extension the chosen name has.
            var img = SpriteSet.Current.MakeBlankGIF(100, 100);
            if (SaveFileDialogPNG.ShowDialog() == DialogResult.OK)
            {
                img.Save(SaveFileDialogPNG.FileName, ImageFormat.Png);
            }
        }

        private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OpenWithShell("file://" + (Application.StartupPath + @"\AmspriteHelp.htm").Replace(@"\", "/"));
        }

        private void btnLevelDesigner_Click(object sender, EventArgs e)
        {
            LevelDesigner f = new LevelDesigner();
            f.ShowDialog();
        }

        private void btnAnimationPreview_Click(object sender, EventArgs e)
        {
            if (SpriteSet.Current is not null)
            {
                AnimationFrm f = new AnimationFrm();
                f.ShowDialog();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!checkChangesOKToProceed())
            {
                // Setting Cancel keeps the window open when the user declines, and the settings
                // are not saved on that path.
                e.Cancel = true;
                return;
            }

            // Assigned so that Mono saves it: a setting still on its default in this run is
            // written as an empty value, which reads back as no colour.
            MySettingsProperty.Settings.TransparentColour = MySettingsProperty.Settings.TransparentColour;
            MySettingsProperty.Settings.Save();
        }

        private bool checkChangesOKToProceed()
        {
            if (SpriteSet.Current is not null && SpriteSet.Current.HasUnsavedChanges)
            {
                // Only Yes allows the action; No and Cancel both return false, so either one keeps
                // the unsaved work.
                return MessageBox.Show("You have unsaved changes, do you want to continue and lose these?", FILE_EXT, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes;
            }

            // With no current set, or one with nothing unsaved, there is nothing to lose, so no
            // prompt is shown.
            return true;
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these shortcuts reach the form even when a
            // child control has focus.
            if (e.Control)
            {
                if (e.KeyCode == Keys.Z)
                {
                    SpriteDesigner1.Undo();
                }
                else if (e.KeyCode == Keys.S)
                {
                    toolSave.PerformClick();
                }
                else if (e.KeyCode == Keys.O)
                {
                    toolOpen.PerformClick();
                }
                else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.OemMinus)
                {
                    // Zoom gets true for the plus keys and false for the minus keys, on both the
                    // keypad and the main keyboard.
                    SpriteDesigner1.Zoom(e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus);
                }
                else if (e.KeyCode == Keys.C || e.KeyCode == Keys.A)
                {
                    // Ctrl+C and Ctrl+A run the same action, which selects and copies all pixels.
                    SpriteDesigner1.SelectCopyAllPixels();
                }
            }
        }

        private void menuOptions_Click(object sender, EventArgs e)
        {
            var optionsFrm = new OptionsFrm();
            if (optionsFrm.ShowDialog() == DialogResult.OK)
            {
                SpriteDesigner1.Refresh();
            }
        }

        private void toolShowGridlines_CheckedChanged()
        {
            // Persists the toggle so the next start shows the same gridline state in Form1_Load.
            My.MySettingsProperty.Settings.ShowGridLines = toolShowGridlines.Checked;
            SpriteDesigner1.ShowGridlines = toolShowGridlines.Checked;
        }

        private void SpriteDesigner1_StatusMessage(string msg)
        {
            lblStatusStrip.Text = msg;
            // An empty or null message hides the label instead of showing a blank strip.
            lblStatusStrip.Visible = !string.IsNullOrEmpty(msg);
        }

        private void SpriteEditor1_MouseEnter()
        {
            lblStatusStrip.Visible = true;
            // Overwrites any status message while the pointer is over the editor; leaving hides
            // both labels.
            lblStatusStrip.Text = "Left-click to draw foreground, Right-click for background, Middle-click to fill. Hold Control for line, Shift for ellipse, Ctrl-shift for rectangle. Ctrl + Wheel to zoom.";
            lblCurrentCoords.Visible = true;
        }
        private void SpriteEditor1_MouseLeave()
        {
            lblStatusStrip.Visible = false;
            lblCurrentCoords.Visible = false;
        }

        /// <summary>
        /// The developer setting is read on the first coordinate update and cached, so changing it
        /// takes effect only in a new window.
        /// </summary>
        private bool? devMode;
        private void SpriteEditor1_CoordsChanged(Point coords, byte pen)
        {
            if (devMode is null)
            {
                devMode = My.MySettingsProperty.Settings.Developer;
            }

            // For coordinates (3, 5) with pen 2, developer mode shows "3, 5 Pen 2", and otherwise
            // "3, 5".
            lblCurrentCoords.Text = $"{coords.X}, {coords.Y}" + (devMode.Value ? $" Pen {pen}" : "");
        }

        private void SpriteListView1_SpriteSelected(IEnumerable<BaseTELBEVANObject> sprites)
        {
            // Only SpriteBase items reach the designer; other selected objects are filtered out.
            SpriteDesigner1.SelectedSprites = sprites.OfType<SpriteBase>();
        }

        private void btnNewVersionAvail_Click(object sender, EventArgs e)
        {
            VersionChecker.ShowNewVersion();
        }        
    }
}
