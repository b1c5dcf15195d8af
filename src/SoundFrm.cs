/*
 * Drives the sound editor window, which is a list of the sound set's music and SFX entries plus a
 * grid showing the lines of the selected entry. Selecting an entry in the list sets _selectedMusic
 * and binds its Lines to the grid, and most handlers act on that shared field. Notes are entered
 * through the grid's KeyDown handler and edited through its context menu. Playback renders the
 * tune in blocks through an AY38912 emulator and queues a SoundPlayer per block for a
 * BackgroundWorker to play one after another. Export renders the whole tune to a WAV file, and the
 * assembly button concatenates generated code for every entry.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
namespace TELBEVAN
{
	public partial class SoundFrm : BaseForm
	{

		public SoundFrm(SoundSet aSoundSet)
		{
			// The handlers are attached before InitializeComponent, so Load runs populateSoundList
			// only after the designer controls exist.
			Load += SoundFrm_Load;
			FormClosing += SoundFrm_FormClosing;
			_clipBoardChanSound = null;
			_currentPlayer = null;
			InitializeComponent();
			//  This call is required by the Windows Form Designer.

			_soundSet = aSoundSet;
			// With an empty MusicList, _selectedMusic stays null, and the null checks in the
			// handlers below then turn them into no-ops.
			if (_soundSet.MusicList.Count > 0)
			{
				_selectedMusic = _soundSet.MusicList[0];
			}
			// Turning off auto-generation means only the designer columns are shown, bound through
			// their DataPropertyName values.
			DataGridView1.AutoGenerateColumns = false;
		}

		private void SoundFrm_Load(object sender, EventArgs e)
		{
			populateSoundList(true);
			populateHardEnvCbx();
		}

		private void SoundFrm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ((_keyboardFrm != null))
			{
				_keyboardFrm.Close();
			}
		}

		private AYMusic _selectedMusic;

		private SoundSet _soundSet;
		private AYMusicLine.ChannelSound _clipBoardChanSound;
		/// <summary>
		/// The field is static, so one keyboard window is shared by every SoundFrm instance;
		/// FormClosing closes it.
		/// </summary>
		private static RecordFrm _keyboardFrm = null;
		/// <summary>
		/// The worker thread sets this field while a block is playing so that toolStop_Click can
		/// stop that block midway.
		/// </summary>
		private System.Media.SoundPlayer _currentPlayer;

		/// <summary>
		/// Rebuilds the list from MusicList and reselects whichever entry is the same object as
		/// _selectedMusic, rebinding the grid and tempo to it.
		/// </summary>
		private void populateSoundList(bool firstTime = false)
		{
			lvMusic.Items.Clear();
			foreach (AYMusic m in _soundSet.MusicList)
			{
				ListViewItem itm = lvMusic.Items.Add(m.Name);
				itm.SubItems.Add((m is AYSFX) ? "SFX" : "Music");
				itm.Tag = m;

				if (m == _selectedMusic)
				{
					itm.Selected = true;
					DataGridView1.DataSource = m.Lines;
					// Setting the value fires NumericUpDown1_ValueChanged, which writes the same
					// tempo back into the music.
					numTempo.Value = m.Tempo;
				}
			}

			if (lvMusic.SelectedItems.Count > 0)
				lvMusic.SelectedItems[0].EnsureVisible();
		}

		private void lvMusic_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A selection change can pass through zero selected items; those events are ignored,
			// so the previous entry stays bound.
			if (lvMusic.SelectedItems.Count == 1)
			{
				_selectedMusic = (AYMusic)lvMusic.SelectedItems[0].Tag;
				DataGridView1.DataSource = _selectedMusic.Lines;
				numTempo.Value = _selectedMusic.Tempo;
			}
		}

		private void btnAddNewSound_Click(object sender, EventArgs e)
		{
			AYMusic newSoundObj;

			// Yes creates a plain AYMusic and No creates an AYSFX; the new entry becomes the
			// selection before the list is rebuilt.
			if (vb.MsgBox("Music (YES) or SFX (NO)?", MsgBoxStyle.YesNo | MsgBoxStyle.Question, "AMSprite") == MsgBoxResult.Yes)
			{
				newSoundObj = new AYMusic();
			}
			else
			{
				newSoundObj = new AYSFX();
			}

			_soundSet.MusicList.Add(newSoundObj);
			_selectedMusic = newSoundObj;
			populateSoundList();
		}

		private void btnExportWav_Click(object sender, EventArgs e)
		{
			if ((_selectedMusic != null))
			{
				AY38912 ayChip = _selectedMusic.PopulateAYEmu();
				// The whole tune is rendered before the save dialog opens, so cancelling the
				// dialog discards the finished render.
				System.IO.MemoryStream buf = ayChip.RenderToWAVEntirity();
				if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					My.MyProject.Computer.FileSystem.WriteAllBytes(SaveFileDialog1.FileName, buf.ToArray(), false);
				}
			}
		}

		private void populateHardEnvCbx()
		{
			// Each envelope shape becomes a name/value pair, matching the combo's DisplayMember
			// "Key" and ValueMember "Value".
			for (int idx = 0; idx <= (Enum.GetNames(typeof(AY38912.EEnvelopeShape)).Length - 1); idx++)
			{
				int val = Convert.ToInt32(Enum.GetValues(typeof(AY38912.EEnvelopeShape)).GetValue(idx));
				cbxHardEnvs.Items.Add(new KeyValuePair<string, int>(Enum.GetNames(typeof(AY38912.EEnvelopeShape))[idx], val));
			}
		}

		private void playWAVMemoryStream(System.IO.MemoryStream aMemoryStream)
		{
			var plr = new System.Media.SoundPlayer();
			plr.Stream = aMemoryStream;
			plr.Load();
			// Load reads the stream synchronously; Play then returns at once while the sound
			// plays.
			plr.Play();
		}

		/// <summary>
		/// This handler is wired to btnPlayVoice. It plays a single test sound on the envelope tab.
		/// </summary>
		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			AY38912 ayChip = new AY38912();
			var kv = cbxHardEnvs.SelectedItem == null ? default(KeyValuePair<string, int>) : (KeyValuePair<string, int>)(cbxHardEnvs.SelectedItem);
			// A shape value of 0, or no selection, plays at the chosen volume without an envelope.
			// Any other shape uses a fixed volume of 15 together with numHardPeriod.
			if (cbxHardEnvs.SelectedItem == null || kv.Value == 0)
			{
				ayChip.AddSound(0, 1, Convert.ToByte(numVolume.Value), Convert.ToInt16(numTone.Value), Convert.ToInt32(numDuration.Value), AY38912.EEnvelopeShape.None, 0, Convert.ToByte(numNoise.Value));
			}
			else
			{
				ayChip.AddSound(0, 1, 15, Convert.ToInt16(numTone.Value), Convert.ToInt32(numDuration.Value), (AY38912.EEnvelopeShape)kv.Value, Convert.ToInt16(numHardPeriod.Value), Convert.ToByte(numNoise.Value));
			}

			var wavStream = ayChip.RenderToWAVEntirity();
			playWAVMemoryStream(wavStream);

		}

		/// <summary>
		/// Wired to the "Array Allocation Test" button. It fills an array of the entered size in
		/// millions plus one element with p mod 1000; the checked multiply throws on overflow.
		/// </summary>
		private void Button1_Click_1(System.Object sender, System.EventArgs e)
		{
			int max = Conversions.ToInteger(vb.InputBox("Enter array length (in millions)", "Blah", "5"));
			max = checked(max * 1000000);
			short[] arr = new short[max + 1];
			for (int p = 0; p <= arr.Length - 1; p++)
			{
				arr[p] = (short)((00000 + p) % 1000);
			}
		}

		private void btnPlay_Click(System.Object sender, System.EventArgs e)
		{
			int blockSize = 40000;
			if (_selectedMusic == null)
				return;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			AY38912 ayChip = _selectedMusic.PopulateAYEmu();
			System.Media.SoundPlayer plr;
			Queue<System.Media.SoundPlayer> playerQueue;
			int totalMusicSamples;
			int idx;

			// Rendering the first block before starting the worker gives it something to play
			// straight away, while later blocks are rendered on the UI thread.
			plr = new System.Media.SoundPlayer(ayChip.RenderToWAVNextBlock(blockSize));
			plr.Load();

			// The old worker is asked to stop and a new one replaces it, so an earlier tune
			// finishes at most its current block and then quits.
			bwMusicPlayer.CancelAsync();
			bwMusicPlayer = new System.ComponentModel.BackgroundWorker();
			bwMusicPlayer.WorkerSupportsCancellation = true;
			bwMusicPlayer.DoWork += bwMusicPlayer_DoWork;

			playerQueue = new Queue<System.Media.SoundPlayer>();

			playerQueue.Enqueue(plr);

			if (bwMusicPlayer.IsBusy == false)
			{
				bwMusicPlayer.RunWorkerAsync(playerQueue);

				// Example: 200 lines at tempo 25 gives 200 × 25 × 10 = 50000, so the loop runs
				// once at idx 40000 and two blocks are queued in total.
				totalMusicSamples = _selectedMusic.Lines.Count * _selectedMusic.Tempo * 10;
				for (idx = blockSize; idx <= totalMusicSamples - 1; idx += blockSize)
				{
					plr = new System.Media.SoundPlayer(ayChip.RenderToWAVNextBlock(blockSize));
					plr.Load();
					// The queue is shared with bwMusicPlayer_DoWork, and both sides lock on the
					// form.
					lock (this)
					{
						playerQueue.Enqueue(plr);
					}
				}
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

		}

		private void bwMusicPlayer_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Queue<System.Media.SoundPlayer> playerQueue = (Queue<System.Media.SoundPlayer>)e.Argument;
			var worker = (System.ComponentModel.BackgroundWorker)sender;

			// The loop ends once the queue is empty, and the empty check is repeated under the
			// lock before dequeuing.
			while (playerQueue.Count > 0)
			{
				System.Media.SoundPlayer sp;
				lock (this)
				{
					if (playerQueue.Count > 0)
					{
						sp = playerQueue.Dequeue();
					}
					else
					{
						break;
					}
				}

				// Cancellation is only checked between blocks; a block already playing is stopped
				// by toolStop_Click through _currentPlayer.
				if (worker.CancellationPending)
				{
					break;
				}
				else
				{
					_currentPlayer = sp;
					sp.PlaySync();
					_currentPlayer = null;
				}
			}
		}

		private void toolStop_Click(object sender, EventArgs e)
		{
			bwMusicPlayer.CancelAsync();
			if (_currentPlayer != null)
				_currentPlayer.Stop();
		}


		private void btnRecord0_Click(System.Object sender, System.EventArgs e)
		{
			record(0);
		}

		private void btnRecord1_Click(System.Object sender, System.EventArgs e)
		{
			record(1);
		}

		private void btnRecord2_Click(System.Object sender, System.EventArgs e)
		{
			record(2);
		}

		/// <summary>
		/// The target line is the first selected row, or else the row of the first selected cell,
		/// or null when nothing is selected.
		/// </summary>
		private void record(int aChannel)
		{
			AYMusicLine selectedLine = null;
			if (DataGridView1.SelectedRows.Count > 0)
			{
				selectedLine = (AYMusicLine)DataGridView1.SelectedRows[0].DataBoundItem;
			}
			else if (DataGridView1.SelectedCells.Count > 0)
			{
				selectedLine = (AYMusicLine)DataGridView1.Rows[DataGridView1.SelectedCells[0].RowIndex].DataBoundItem;
			}
			RecordFrm recFrm = new RecordFrm(aChannel, _selectedMusic, selectedLine);
			recFrm.ShowDialog();
		}


		private bool _sfxLimitWarningShown;
		private void NumericUpDown1_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if ((_selectedMusic != null))
			{
				_selectedMusic.Tempo = Convert.ToInt32(numTempo.Value);
			}

		}
		private void btnAssembly_Click(System.Object sender, System.EventArgs e)
		{
			// The output is the sound_asm resource text followed by three passes over all entries,
			// in this order: functions, then structures, then notes.
			System.Text.StringBuilder txt = new System.Text.StringBuilder(My.Resources.Resources.sound_asm);
			foreach (AYMusic m in _soundSet.MusicList)
			{
				m.GenerateAssemblyFns(txt);
			}
			foreach (AYMusic m in _soundSet.MusicList)
			{
				m.GenerateAssemblyStruct(txt);
			}

			foreach (AYMusic m in _soundSet.MusicList)
			{
				// The total counter starts at zero for each entry.
				int tot = 0;
				txt.Append(m.GenerateAssemblyNotes(ref tot));
			}
			binaryFrm f = new binaryFrm();
			f.txtAssembly.Text = txt.ToString();
			f.ShowDialog();

		}

		private void btnAddLine_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if ((_selectedMusic != null))
				{
					// When AddNew throws, the limit message is shown only the first time in this
					// form instance; later failures are silently ignored.
					_selectedMusic.Lines.AddNew();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				if (_sfxLimitWarningShown == false)
				{
					vb.MsgBox("SFX can only contain a maximum of 4 sound events for any given channel", MsgBoxStyle.OkOnly);
					_sfxLimitWarningShown = true;
				}
				ProjectData.ClearProjectError();
			}
		}

		private void btnShowKeyboard_Click(System.Object sender, System.EventArgs e)
		{


			// The window is created once, with channel 0 and the entry selected at that moment;
			// later clicks only show it again if it is hidden.
			if (_keyboardFrm == null)
			{
				_keyboardFrm = new RecordFrm(0, _selectedMusic, null);
				_keyboardFrm.ShowInTaskbar = true;
				_keyboardFrm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				_keyboardFrm.TopMost = true;
			}

			if (!_keyboardFrm.Visible)
			{
				_keyboardFrm.Show();
				_keyboardFrm.Width = 540;
				_keyboardFrm.Height = 220;
			}
		}

		private void btnRenameSound_Click(System.Object sender, System.EventArgs e)
		{
			if ((_selectedMusic != null))
			{
				string newName = vb.InputBox("Enter new name:", "Sound name", _selectedMusic.Name);
				if (newName != "")
				{
					_selectedMusic.Name = newName;
					populateSoundList();
				}
			}
		}


		private void DataGridView1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
		}

		private void DataGridView1_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			// A right-click on a cell outside the selection selects that whole row, because the
			// row menu items act on SelectedRows.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right && !DataGridView1[e.ColumnIndex, e.RowIndex].Selected)
			{
				DataGridView1.ClearSelection();
				DataGridView1.Rows[e.RowIndex].Selected = true;
			}
		}


		private void DataGridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Check for multiple selected cells
			foreach (DataGridViewCell cell in DataGridView1.SelectedCells)
			{
				if ((DataGridView1.Rows[cell.RowIndex].DataBoundItem != null))
				{
					AYMusicLine line = (AYMusicLine)DataGridView1.Rows[cell.RowIndex].DataBoundItem;

					//Only the three channel columns are sensitive
					int idx = cell.ColumnIndex - 1;
					// Column 0 is the line number, so grid columns 1 to 3 map to channels 0 to 2.
					if (idx >= 0 && idx <= 2)
					{

						//Delete a cell if the key is pressed
						if ((e.KeyCode == Keys.Delete) || e.KeyCode == Keys.Back)
						{
							line.ChannelSounds[idx] = null;
							// The sound array is changed directly, so ResetItem makes the grid
							// redraw that row.
							_selectedMusic.Lines.ResetItem(cell.RowIndex);

						//Duration up/down
						}
						else if ((e.KeyCode == Keys.Add) || (e.KeyCode == Keys.Subtract))
						{
							if ((line.ChannelSounds[idx] != null))
							{
								AYMusicLine.ChannelSound wch = line.ChannelSounds[idx];
								if (e.KeyCode == Keys.Add)
								{
									wch.Duration += 1;
								}
								else
								{
									wch.Duration -= 1;
									// Duration has a floor of 1 and no upper limit here; noise is
									// clamped to 0..31 and volume to 0..15, the same ranges as the
									// default spinners.
									if (wch.Duration < 1)
										wch.Duration = 1;
								}
							}

						//Noise up/down
						}
						else if ((e.KeyCode == Keys.Multiply) || (e.KeyCode == Keys.Divide))
						{
							if ((line.ChannelSounds[idx] != null))
							{
								AYMusicLine.ChannelSound wch = line.ChannelSounds[idx];
								if (e.KeyCode == Keys.Multiply)
								{
									wch.Noise += 1;
									if (wch.Noise > 31)
										wch.Noise = 31;
								}
								else
								{
									wch.Noise -= 1;
									if (wch.Noise < 0)
										wch.Noise = 0;
								}
							}

						//Volume up/down
						}
						else if ((e.KeyCode == Keys.OemOpenBrackets) || (e.KeyCode == Keys.OemCloseBrackets))
						{
							if ((line.ChannelSounds[idx] != null))
							{
								AYMusicLine.ChannelSound wch = line.ChannelSounds[idx];
								if (e.KeyCode == Keys.OemCloseBrackets)
								{
									wch.Volume += 1;
									if (wch.Volume > 15)
										wch.Volume = 15;
								}
								else
								{
									wch.Volume -= 1;
									if (wch.Volume < 0)
										wch.Volume = 0;
								}
							}

						//Copy sound (ctrl-C)
						}
						else if ((e.KeyCode == Keys.C) && e.Modifiers == Keys.Control)
						{
							// Copy and paste only act when exactly one cell is selected. Copy
							// clones with no owner line, and paste clones again with the target
							// line as owner.
							if ((DataGridView1.SelectedCells.Count == 1))
							{
								// check that we've got a note in there
								if (line.ChannelSounds[idx] != null)
								{
									var chsound = line.ChannelSounds[idx];
									_clipBoardChanSound = chsound.MakeClone(null);
								}
							}

						//Paste sound (ctrl-V)
						}
						else if ((e.KeyCode == Keys.V) && e.Modifiers == Keys.Control)
						{
							if ((DataGridView1.SelectedCells.Count == 1))
							{
								if (_clipBoardChanSound != null)
								{
									line.ChannelSounds[idx] = _clipBoardChanSound.MakeClone(line);
									_selectedMusic.Lines.ResetItem(cell.RowIndex);
									// The channel index plus one turns back into the grid column,
									// so the selection moves down within the same channel.
									AutoAdvance(_selectedMusic.Lines.IndexOf(line), idx + 1);
								}
							}

						//New note.  Take the top modifier key, and use that as the base octave
						}
						else
						{
							int octave = AYMusicLine.ChannelSound.GetOctaveFromKey(e.KeyCode, Convert.ToInt32(numBaseOctave.Value));
							// Keys that return an octave below 1 are not notes and are ignored.
							if (octave >= 1)
							{
								line.SetSound(idx, AYMusicLine.ChannelSound.GetPianoKeyFromKey(e.KeyCode), octave, Convert.ToInt32(numDefaultDuration.Value), Convert.ToByte(numDefaultVolume.Value), Convert.ToByte(numDefaultNoise.Value), toolEditMode.Checked, true);

								//Auto-advance the selection (only if a single cell is selected)
								if (DataGridView1.SelectedCells.Count == 1)
								{
									if (toolEditMode.Checked)
									{
										AutoAdvance(_selectedMusic.Lines.IndexOf(line), idx + 1);
									}
								}

							}
						}
					}
				}
			}
		}

		private void AutoAdvance(int fromRowIdx, int selectCellIdx)
		{
			// Example: pasting in row 3 with Advance by 2 targets row 5, so lines are added until
			// Count is at least 6. An advance of 0 leaves the selection on the same cell.
			var advanceTo = fromRowIdx + numAdvanceBy.Value;
			//Keep adding more lines until we've got one available to select
			while (_selectedMusic.Lines.Count < (advanceTo + 1))
			{
				try
				{
					_selectedMusic.Lines.AddNew();
				}
				catch (Exception)
				{
					// If AddNew refuses a line, the selection is left unchanged.
					return;
				}
			}

			DataGridView1.ClearSelection();
			DataGridView1.Rows[Convert.ToInt32(advanceTo)].Cells[selectCellIdx].Selected = true;
			DataGridView1.CurrentCell = DataGridView1.Rows[Convert.ToInt32(advanceTo)].Cells[selectCellIdx];
		}

		private void DataGridView1_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
		}

		private void InsertRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DataGridView1.SelectedRows.Count > 0)
			{
				DataGridViewRow row = DataGridView1.SelectedRows[0];
				AYMusicLine newLine = new AYMusicLine(_selectedMusic);
				// The new line takes the selected row's index, which pushes that row and all later
				// rows down.
				_selectedMusic.Lines.Insert(row.Index, newLine);
				newLine.RaisePropertyChangedEvent();
			}
		}
		private void DeleteRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DataGridView1.SelectedRows.Count > 0)
			{
				// Each selected row is removed from Lines by its bound line object.
				foreach (DataGridViewRow row in DataGridView1.SelectedRows)
				{
					AYMusicLine line = (AYMusicLine)row.DataBoundItem;
					_selectedMusic.Lines.Remove(line);
					line.RaisePropertyChangedEvent();
				}
			}
		}

		private void InsertCellToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DataGridView1.SelectedCells.Count == 1)
			{
				AYMusicLine line = (AYMusicLine)DataGridView1.Rows[DataGridView1.SelectedCells[0].RowIndex].DataBoundItem;
				int x = DataGridView1.SelectedCells[0].ColumnIndex - 1;
				if (x >= 0 && x <= 2)
				{

					AYMusicLine.ChannelSound chsound = line.ChannelSounds[x];
					line.ChannelSounds[x] = null;
					line.RaisePropertyChangedEvent();
					line = line.NextAYLine();
					while (line != null)
					{
						AYMusicLine.ChannelSound tmpChsound = line.ChannelSounds[x];
						line.ChannelSounds[x] = chsound;
						line.RaisePropertyChangedEvent();
						chsound = tmpChsound;
						line = line.NextAYLine();
					}
					// A line is appended only when the last line's sound in this channel was not
					// empty.
					if ((chsound != null))
					{
						AYMusicLine newLine = new AYMusicLine(_selectedMusic);
						_selectedMusic.Lines.Add(newLine);
						newLine.ChannelSounds[x] = chsound;
						newLine.RaisePropertyChangedEvent();

					}
				}
			}
		}

	}
}
