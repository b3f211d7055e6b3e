/*
 * Drives the program's audio-sequence, audio-file, map and hotspot forms end to end as xUnit
 * tests. Each test shows a form, clicks one of its buttons, and answers the dialogs that follow
 * through the `driving` helper. The list it returns is compared with the program's own resource
 * messages. Results are checked by querying the database through conductorDataContext and by
 * sending status and file-list commands to the server. Names from uid keep each test's records
 * apart. The helpers at the bottom create devices, zones, maps and WAV files and flatten stored
 * rows into short strings for single assertions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using ServerInterface;
using Solmevo.Utility;
using Xunit;
using static Conductor.Tests.Ui;

namespace Conductor.Tests
{
    /// <summary>
    /// Audio sequences and files, maps and hotspots: the dialogs as the program opens them,
    /// answered as a user would; results are read back from the database and the stand-in server.
    /// </summary>
    [Collection("db")]
    public class MediaTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this check runs before each one.
        /// </summary>
        public MediaTests()
        {
            // Reading it points the program's settings at the test database.
            Assert.NotNull(TestDb.ConnectionString);
        }

        [Fact]
        public void sequenceWithStepsLandsInOrderIsEditedAndTestPlaysOnADevice()
        {
            // The uploaded file is named n + ".wav", which is the string the step dialog later
            // picks from fileCombo.
            string n = uid("Seq"), file = upload(n);
            long dev = newDevice(n);
            // The step dialog opens once for each addBttn click, and the answers are dequeued in
            // click order. The first answer makes an audio step on the uploaded file. The second
            // makes a pause step of 2000.
            Queue<Action<Form>> steps = new Queue<Action<Form>>(new Action<Form>[]
            {
                s => { get<ComboBox>(s, "fileCombo").SelectedItem = file; ok(s); },
                s => { get<RadioButton>(s, "pauseRadio").Checked = true; get<NumericUpDown>(s, "pauseDurationEdit").Value = 2000; ok(s); },
            });
            using (EditAudioSequencesForm f = new EditAudioSequencesForm())
            {
                f.Show();
                driving(true, d =>
                {
                    // The same callback receives the sequence dialog and the step dialogs it
                    // opens, so step dialogs are answered from the queue and the rest falls
                    // through to the sequence dialog.
                    if (d is EditAudioSequenceStepForm) { steps.Dequeue()(d); return; }
                    get<TextBox>(d, "nameEdit").Text = n;
                    get<ComboBox>(d, "priorityCombo").SelectedIndex = 2;
                    get<NumericUpDown>(d, "playCountEdit").Value = 3;
                    get<ToolStripButton>(d, "addBttn").PerformClick();
                    get<ToolStripButton>(d, "addBttn").PerformClick();
                    // Item 1 is the pause step, which was added second. Moving it up makes it step
                    // one.
                    get<ListView>(d, "audioListView").Items[1].Selected = true;
                    get<ToolStripButton>(d, "upBttn").PerformClick();
                    ok(d);
                }, () => get<ToolStripButton>(f, "addButton").PerformClick());
                // Kept for the session lookup in the test stage, which matches the sequence by id.
                long id = sequence(n).id;
                // Traced: priority index 2 is stored as 5 and play count 3 as repeats 3. The pause
                // step follows with kind 1, no file and 2000, then the audio step with kind 0, the
                // file and -1.
                Assert.Equal("5|3|1::2000,0:" + file + ":-1", saved(n));

                // Edit: continuous play, the delay step deleted.
                driving(true, d =>
                {
                    // Continuous play is stored as repeats 0, as the next assertion shows.
                    get<CheckBox>(d, "playContinuouslyCheck").Checked = true;
                    // After the reorder, item 0 is the pause step, so deleting it leaves only the
                    // audio step.
                    get<ListView>(d, "audioListView").Items[0].Selected = true;
                    get<ToolStripButton>(d, "deleteBttn").PerformClick();
                    ok(d);
                }, () => get<ToolStripButton>(f, "editBttn").PerformClick());
                Assert.Equal("5|0|0:" + file + ":-1", saved(n));

                // Test: played on the chosen device through the stand-in, then stopped.
                string playing = null, after = null;
                // The server's status is read between play and stop. It holds an "audiostream"
                // session for this sequence and device while playing, and none after stopping.
                driving(true, d =>
                {
                    select(get<DataGridView>(d, "deviceGrid"), n);
                    get<Button>(d, "playBttn").PerformClick();
                    playing = session(id, dev);
                    get<Button>(d, "stopBttn").PerformClick();
                    after = session(id, dev);
                    d.Close();
                }, () => get<ToolStripButton>(f, "testBttn").PerformClick());
                Assert.Equal("audiostream", playing);
                Assert.Null(after);
            }
        }

        [Fact]
        public void sequenceNeedsANewNameAndStepsAndIsNotDeletedWhileInUse()
        {
            string n = uid("Seq"), file = upload(n);
            long id;
            // Seeding a sequence named n gives the add dialog's duplicate-name check something to
            // refuse.
            Assert.True(DB.addAudioSequence(n, "", Priority.Level.Low, 1, new SeqStepList { new SeqStep { kind = SeqStep.SeqStepKind.AudioStep, fileName = file, duration = -1 } }, out id));
            using (EditAudioSequencesForm f = new EditAudioSequencesForm())
            {
                f.Show();
                // Each OK press is refused in turn: first for an empty name, then for the taken
                // name n, then, under the new name, because the sequence has no steps. The order
                // of the returned messages follows these presses.
                List<string> refused = driving(true, d =>
                {
                    get<Button>(d, "okBttn").PerformClick();
                    get<TextBox>(d, "nameEdit").Text = n;
                    get<Button>(d, "okBttn").PerformClick();
                    get<TextBox>(d, "nameEdit").Text = n + "x";
                    ok(d);
                }, () => get<ToolStripButton>(f, "addButton").PerformClick());
                Assert.Equal(new[] { res("err_AudioSequenceNameRequired"), res("err_AudioSequenceNameAlreadyExists"), res("err_NoStepsInAudioSequence") }, refused);
                Assert.Null(sequence(n + "x"));

                // Naming the sequence as the PA annunciator option puts it in use, so deleting it
                // is refused. The finally block resets the option to -1 even when an assertion
                // fails, so the next delete in this test and other tests see it free.
                SystemOptions.setValue(SysOptKeys.PAAnnunciator, id);
                try
                {
                    select(get<DataGridView>(f, "grid"), n);
                    // The empty callback answers no dialog, so only the shown message is checked.
                    Assert.Equal(new[] { res("err_AudioSequenceInUse") }, driving(true, d => { }, () => get<ToolStripButton>(f, "deleteBttn").PerformClick()));
                    Assert.NotNull(sequence(n));
                }
                finally
                {
                    SystemOptions.setValue(SysOptKeys.PAAnnunciator, -1L);
                }
                // With the option cleared, delete asks for confirmation with the sequence's name
                // in the text, and the sequence is removed.
                Assert.Equal(new[] { string.Format(res("dlg_ConfirmDeleteAudioSequence"), n) }, driving(true, d => { }, () => get<ToolStripButton>(f, "deleteBttn").PerformClick()));
                Assert.Null(sequence(n));
                // Deleting a sequence also removes its step rows.
                using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                    Assert.False(db.audiosequencesteps.Any(s => s.seqid == id));
            }
        }

        [Fact]
        public void wavIsUploadedPlayedAndDeletedAndANonWavOrAFileInUseIsRefused()
        {
            // notWav keeps the .wav extension but starts with an ID3 marker, so refusing it shows
            // that validity is judged by content, not by extension.
            string n = uid("Wav"), wav = write(n + ".wav", true), notWav = write(n + "b.wav", false);
            using (ManageAudioFilesForm f = new ManageAudioFilesForm())
            {
                f.Show();
                // The file dialog is answered through open, which types the path and presses Open.
                driving(false, d => open(d, wav), () => get<ToolStripButton>(f, "addBttn").PerformClick());
                Assert.Contains(n + ".wav", serverFiles());
                Assert.Contains(n + ".wav", get<ListBox>(f, "listBox").Items.Cast<string>());
                // Uploading the same file a second time is refused with the already-exists
                // message.
                Assert.Equal(new[] { res("err_AudioFileAlreadyExists") }, driving(false, d => open(d, wav), () => get<ToolStripButton>(f, "addBttn").PerformClick()));
                Assert.Equal(new[] { res("err_AudioFileNotValid") }, driving(false, d => open(d, notWav), () => get<ToolStripButton>(f, "addBttn").PerformClick()));
                Assert.DoesNotContain(n + "b.wav", serverFiles());

                ListBox list = get<ListBox>(f, "listBox");
                // Clearing first leaves exactly this file selected before play.
                list.ClearSelected();
                list.SelectedItem = n + ".wav";
                get<ToolStripButton>(f, "playBttn").PerformClick();
                // Stop is enabled while the file plays.
                Assert.True(get<ToolStripButton>(f, "stopBttn").Enabled);
                get<ToolStripButton>(f, "stopBttn").PerformClick();

                long id;
                // A sequence using the file puts it in use. The refusal message is formatted with
                // both the file name and the sequence name.
                Assert.True(DB.addAudioSequence(n, "", Priority.Level.Low, 1, new SeqStepList { new SeqStep { kind = SeqStep.SeqStepKind.AudioStep, fileName = n + ".wav", duration = -1 } }, out id));
                Assert.Equal(new[] { string.Format(res("err_AudioFileInUseCannotDelete"), n + ".wav", n) },
                    driving(true, d => { }, () => get<ToolStripButton>(f, "deleteBttn").PerformClick()));
                Assert.Contains(n + ".wav", serverFiles());
                // Deleting the sequence frees the file, so the next delete only asks for
                // confirmation and then removes the file from the server and the list.
                Assert.True(DB.deleteAudioSequence(id));
                Assert.Equal(new[] { res("dlg_ConfirmDeleteAudioFile") }, driving(true, d => { }, () => get<ToolStripButton>(f, "deleteBttn").PerformClick()));
                Assert.DoesNotContain(n + ".wav", serverFiles());
                Assert.DoesNotContain(n + ".wav", list.Items.Cast<string>());
            }
        }

        [Fact]
        public void mapIsAddedWithItsImageRenamedReorderedViewedAndDeleted()
        {
            // A 320×200 PNG in the temp folder serves as the map image.
            string n = uid("Map"), png = Path.Combine(Path.GetTempPath(), n + ".png");
            using (Bitmap b = new Bitmap(320, 200))
                b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            using (ManageMapsForm f = new ManageMapsForm())
            {
                f.Show();
                // Builds the answer for the add-map dialog for a given name, always using the same
                // image path.
                Func<string, Action<Form>> add = name => d => { get<TextBox>(d, "nameEdit").Text = name; get<TextBox>(d, "fileEdit").Text = png; ok(d); };
                // A path with an extra "x" names no file, so the image cannot be loaded and
                // nothing is added.
                Assert.Equal(new[] { res("err_CannotLoadImageFromFile") },
                    driving(true, d => { get<TextBox>(d, "nameEdit").Text = n; get<TextBox>(d, "fileEdit").Text = png + "x"; ok(d); }, () => get<ToolStripButton>(f, "addBttn").PerformClick()));
                driving(true, add(n), () => get<ToolStripButton>(f, "addBttn").PerformClick());
                driving(true, add(n + "b"), () => get<ToolStripButton>(f, "addBttn").PerformClick());
                // The image file is deleted before the size check, so the 320×200 check reads the
                // bytes stored in the map record.
                File.Delete(png);
                mapimage m = map(n);
                Assert.Equal(new Size(320, 200), ImageHelper.byteArrayToImage(m.imagedata).Size);
                Assert.NotEmpty(m.thumbnail);

                DataGridView grid = get<DataGridView>(f, "grid");
                select(grid, n + "b");
                // Moving n+"b" up gives it a lower ordering than n.
                get<ToolStripButton>(f, "upBttn").PerformClick();
                Assert.True(map(n + "b").ordering < map(n).ordering);

                // editBttn starts an in-grid edit of the selected row's name. Setting the editing
                // control's text and calling EndEdit commits the rename to n+"c".
                get<ToolStripButton>(f, "editBttn").PerformClick();
                grid.EditingControl.Text = n + "c";
                grid.EndEdit();
                Assert.NotNull(map(n + "c"));

                string caption = null;
                // Only the viewer's caption is read before closing it.
                driving(true, d => { caption = d.Text; d.Close(); }, () => get<ToolStripButton>(f, "viewBttn").PerformClick());
                Assert.StartsWith("View Map: " + n + "c", caption);

                Assert.Equal(new[] { res("dlg_ConfirmDeleteMap") }, driving(true, d => { }, () => get<ToolStripButton>(f, "deleteBttn").PerformClick()));
                Assert.Null(map(n + "c"));
                // Of the two maps added with the prefix n, only one row is left after the delete.
                Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(r => ((string)r.Cells["col_Name"].Value).StartsWith(n)));
            }
        }

        [Fact]
        public void doubleClickedHotspotIsReportedOrSelectsItsDevice()
        {
            string n = uid("Spot");
            // newMap places a zone hotspot and a device hotspot on the map.
            long dev = newDevice(n), zone = newZone(n), mapId = newMap(n, zone, dev);
            NotificationCentre.MapHotspotSelectedEventArgs posted = null;
            // The handler keeps the last posted event args. It is detached in finally so later
            // tests do not write to this variable.
            NotificationCentre.MapHotspotSelectedEventHandler h = (s, a) => posted = a;
            NotificationCentre.global.OnMapHotspotSelected += h;
            try
            {
                // The header's map (BaseView) shows all kinds and reports the choice to MainForm.
                using (ViewMapForm f = new ViewMapForm())
                    driving(true, d => { showMap(d, mapId); doubleClick(d, Hotspot.LinkKind.Zone); }, () => f.ShowMaps(null));
                Assert.Equal(Hotspot.LinkKind.Zone, posted.kind);
                Assert.Equal(zone, posted.id);
            }
            finally
            {
                NotificationCentre.global.OnMapHotspotSelected -= h;
            }

            // DEVICES' map shows device hotspots only and selects the device in its grid.
            using (Form host = new Form())
            {
                // DevicesView is hosted in a plain form. Disposing that form calls
                // NotificationCentre.free.
                DevicesView v = new DevicesView { Dock = DockStyle.Fill };
                host.Controls.Add(v);
                host.Disposed += (s, e) => NotificationCentre.free();
                host.Show();
                bool zoneIgnored = false;
                // After the zone double-click the dialog is still visible, so the zone hotspot is
                // ignored. Double-clicking the device hotspot then selects that device.
                driving(true, d => { showMap(d, mapId); doubleClick(d, Hotspot.LinkKind.Zone); zoneIgnored = d.Visible; doubleClick(d, Hotspot.LinkKind.Device); },
                    () => v.GetType().GetMethod("showMapsBttn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, new object[] { null, EventArgs.Empty }));
                Assert.True(zoneIgnored);
                Assert.Equal(n, get<DataGridView>(v, "deviceGrid").SelectedRows.Cast<DataGridViewRow>().Single().Cells["col_Name"].Value);
            }
        }

        [Fact]
        public void hotspotIsDefinedEditedAndDeletedOnTheMap()
        {
            string n = uid("Spot");
            // The map starts with no hotspots, since zero ids skip both in newMap.
            long dev = newDevice(n), zone = newZone(n), mapId = newMap(n, 0, 0);
            List<string> states = new List<string>();
            // One answer per hotspot dialog opening, in order: defining the new hotspot, editing
            // it, deleting it.
            Queue<Action<Form>> answers = new Queue<Action<Form>>(new Action<Form>[]
            {
                e =>
                {
                    // OK is pressed first with no name, then with a name but no link, so the first
                    // two refusals come before the zone is linked.
                    get<Button>(e, "okBttn").PerformClick();
                    get<TextBox>(e, "nameEdit").Text = n;
                    get<Button>(e, "okBttn").PerformClick();
                    link(e, "zoneRadio", zone);
                },
                e => { get<TextBox>(e, "nameEdit").Text = n + "b"; link(e, "deviceRadio", dev); },
                e => get<Button>(e, "deleteBttn").PerformClick(),
            });
            List<string> shown;
            using (ViewMapForm f = new ViewMapForm())
                shown = driving(true, d =>
                {
                    if (d is EditHotspotForm) { answers.Dequeue()(d); return; }
                    // At actual size the handler coordinates match image coordinates. The drag
                    // from (100,20) to (130,60) is therefore stored as 100,20 with size 30×40.
                    get<ToolStripButton>(d, "actualSizeBttn").PerformClick();
                    get<ToolStripButton>(d, "addHotspotBttn").PerformClick();
                    mouse(d, "picture_MouseDown", 100, 20);
                    mouse(d, "picture_MouseMove", 130, 60);
                    mouse(d, "picture_MouseUp", 130, 60);
                    states.Add(spots(mapId));
                    // A mouse-up at (115,40) falls inside the 30×40 rectangle, so it opens the
                    // hotspot's edit dialog rather than starting a new one. The first time it is
                    // renamed and linked to the device; the second time it is deleted.
                    mouse(d, "picture_MouseUp", 115, 40);
                    states.Add(spots(mapId));
                    mouse(d, "picture_MouseUp", 115, 40);
                    // After the delete, the database string "0" and the form's hotspot count 0
                    // give "00".
                    states.Add(spots(mapId) + get<HotspotList>(d, "hotspots").Count);
                    d.Close();
                }, () => f.ShowSingleMap(null, mapId));
            Assert.Equal(new[] { res("err_HotspotNameRequired"), res("err_HotspotLinkRequired"), string.Format(res("dlg_ConfirmDeleteHotspot"), n + "b") }, shown);
            // Kind 0 is the zone link and kind 1 the device link, with the rectangle unchanged by
            // the edit.
            Assert.Equal(new[] { n + ":0:" + zone + ":100,20,30x40", n + "b:1:" + dev + ":100,20,30x40", "00" }, states);
        }

        // Types a path into the file dialog's name box and presses Open.
        static void open(Form dialog, string path)
        {
            // Walks every nested control breadth first. The list grows while it is walked, so the
            // loop ends only after each control's children are added. Example: a dialog holding
            // one panel with two children. At i=0 the panel is added, at i=1 its two children are
            // added, i=2 and i=3 add nothing, and the loop stops at i=4.
            List<Control> all = new List<Control>();
            for (int i = 0; i < all.Count + 1; i++)
                all.AddRange((i == 0 ? dialog : all[i - 1]).Controls.Cast<Control>());
            // The editable combo box is the dialog's file-name box.
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Removing "&" strips the mnemonic marker from the button text before matching.
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        }

        // Picks the hotspot's kind and the record it links to, and presses OK.
        static void link(Form f, string radio, long id)
        {
            get<RadioButton>(f, radio).Checked = true;
            ComboBox c = get<ComboBox>(f, "linkCombo");
            // linkCombo holds RecordData items, and the one with the given id is selected.
            c.SelectedItem = c.Items.Cast<RecordData>().Single(r => r.id == id);
            ok(f);
        }

        static void showMap(Form f, long mapId)
        {
            // Each thumbnail's Tag holds its map id.
            get<ListView>(f, "thumbView").Items.Cast<ListViewItem>().Single(i => (long)i.Tag == mapId).Selected = true;
        }

        // Double-clicks the middle of the map's hotspot of that kind.
        static void doubleClick(Form f, Hotspot.LinkKind kind)
        {
            // The rectangle is in image coordinates, so its centre is scaled by the zoom to reach
            // picture coordinates. Example: the zone rectangle (20,20,80,60) has centre (60,50),
            // which becomes (30,25) at zoom 0.5.
            Rectangle r = get<HotspotList>(f, "hotspots").Single(h => h.linkKind == kind).rect;
            double zoom = get<double>(f, "zoomFactor");
            mouse(f, "picture_MouseDoubleClick", (r.X + r.Width / 2) * zoom, (r.Y + r.Height / 2) * zoom);
        }

        static void mouse(Form f, string handler, double x, double y)
        {
            // Invokes the non-public handler with a left-button single click. The coordinates are
            // truncated to int.
            f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });
        }

        // A map with, when given, a hotspot on the zone and one on the device.
        static long newMap(string name, long zone, long device)
        {
            // The map uses a blank 400×300 bitmap. Its hotspot rectangles below lie inside it, and
            // each hotspot is added only for an id above zero.
            long id;
            using (Bitmap b = new Bitmap(400, 300))
                Assert.True(DB.addMap(name, b, 0, out id));
            HotspotList spots = new HotspotList();
            if (zone > 0)
                spots.Add(new Hotspot { name = name, linkKind = Hotspot.LinkKind.Zone, recordId = zone, colour = Color.Red, rect = new Rectangle(20, 20, 80, 60) });
            if (device > 0)
                spots.Add(new Hotspot { name = name, linkKind = Hotspot.LinkKind.Device, recordId = device, colour = Color.Blue, rect = new Rectangle(200, 150, 80, 60) });
            Assert.True(DB.saveMapHotspots(id, ref spots));
            return id;
        }

        static long newZone(string name)
        {
            long id;
            Assert.True(DB.addZone(name, out id));
            return id;
        }

        // The map's hotspots as name:kind:record:x,y,size, or 0 when there are none.
        static string spots(long mapId)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                List<hotspot> l = db.hotspots.Where(h => h.mapid == mapId).ToList();
                // Hotspots are joined by spaces in the form name:kind:link:x,y,widthxheight.
                return l.Count == 0 ? "0" : string.Join(" ", l.Select(h => h.name + ":" + h.linkkind + ":" + h.linkid + ":" + h.x + "," + h.y + "," + h.width + "x" + h.height));
            }
        }

        static mapimage map(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.mapimages.SingleOrDefault(m => m.name == name);
        }

        static audiosequence sequence(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.audiosequences.SingleOrDefault(s => s.name == name);
        }

        // Priority|repeats|steps in order as kind:file:duration.
        static string saved(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                audiosequence s = db.audiosequences.Single(x => x.name == name);
                // Steps are sorted by stepnumber, so the string follows the order shown in the
                // dialog.
                return s.priority + "|" + s.repeats + "|" + string.Join(",", s.audiosequencesteps.OrderBy(x => x.stepnumber).Select(x => x.kind + ":" + x.filename + ":" + x.duration));
            }
        }

        // The kind of the stand-in's session playing the sequence on the device, or null.
        static string session(long sequence, long device)
        {
            // The session fields hold ids as strings, hence ToString. SingleOrDefault gives null
            // when no session matches and throws if more than one does.
            return new StatusCommand().status.sessions.Where(s => s.audioSequence == sequence.ToString() && s.destDevice == device.ToString()).Select(s => s.kind).SingleOrDefault();
        }

        static List<string> serverFiles()
        {
            return new GetAudioFileListCommand().send();
        }

        // Writes a tiny RIFF/WAVE file, or an MP3 header, to the temp folder and returns its path.
        static string write(string name, bool wave)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // A 44-byte header: the RIFF size 36 + 800, a 16-byte fmt chunk for 8-bit PCM,
                // mono, 8000 Hz, then 800 data bytes of value 128. The non-wave file only swaps
                // the first four characters. Char arrays of ASCII text are written one byte per
                // character, so the offsets hold.
                w.Write((wave ? "RIFF" : "ID3\u0004").ToCharArray()); w.Write(36 + 800); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(800); w.Write(Enumerable.Repeat((byte)128, 800).ToArray());
            }
            return path;
        }

        // Uploads a tiny WAV file to the stand-in server and returns its name there.
        static string upload(string name)
        {
            // The local copy is deleted after upload. The name returned is the file name on the
            // server.
            string path = write(name + ".wav", true);
            Assert.True(new UploadAudioFileCommand(path).send());
            File.Delete(path);
            return name + ".wav";
        }

        static long newDevice(string name)
        {
            Random r = new Random();
            // The random address in the 10.x.x.x range keeps repeated runs from likely reusing an
            // address. The last part ranges from 1 to 254.
            device d = new device { devicename = name, ipaddress = "10." + r.Next(256) + "." + r.Next(256) + "." + r.Next(1, 255) };
            Assert.True(DB.addDevice(d));
            // The id is read from d after DB.addDevice.
            return d.id;
        }

        static void select(DataGridView g, string name)
        {
            g.ClearSelection();
            // Single throws when no row, or more than one row, has the name.
            g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["col_Name"].Value == name).Selected = true;
        }

        /// <summary>
        /// Reads the program's resource strings from the assembly that holds DB, so the expected
        /// messages always match the program's texts.
        /// </summary>
        static readonly ResourceManager resources = new ResourceManager("Conductor.Properties.Resources", typeof(DB).Assembly);

        static string res(string name)
        {
            return resources.GetString(name);
        }

    }
}
