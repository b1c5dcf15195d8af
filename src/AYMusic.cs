/*
 * Models a three-channel tune as an ordered list of tracker lines, each holding at most one
 * ChannelSound per channel. It turns that list into either assembler source or an AY38912
 * emulation for playback. On the assembly path, GenerateAssemblyStruct writes a per-tune pointer
 * block, GenerateAssemblyFns writes init and queue stubs, and GenerateAssemblyNotes writes the
 * per-channel event lists those pointers name, so all three must be emitted with the same Name.
 * GetAmstradStructAndNextLine merges consecutive lines into one event and tells the caller which
 * line to resume from. ChannelSound setters notify their parent line so bound views refresh, and
 * XML deserialization links sounds to lines through a static field.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

namespace TELBEVAN
{
	[Serializable]
	public class AYMusic
	{
		protected int _tempo;
		protected string _name;
		/// <summary>
		/// Incremented by every Name assignment; nothing else shown here changes it.
		/// </summary>
		protected long _version;
		/// <summary>
		/// Owns the ordered lines; each line's position in this list drives NextAYLine, LineNumber
		/// and the order of generated events.
		/// </summary>
		protected BindableLines _lines;
		
		public AYMusic()
		{
			this._tempo = 10;
			this._name = "NewMusic";
			this._version = 0;
			this._lines = new BindableLines(this);
		}
		
		/// <summary>
		/// The name becomes part of assembler labels, so a leading digit gets an 'S' prefix and
		/// spaces are stripped, e.g. "3 Blind" becomes "S3Blind".
		/// </summary>
		public string Name { get { return this._name; } set { if(value.Length > 0 && Char.IsDigit(value[0])) value = 'S' + value; value = value.Replace(" ", ""); this._name = value; ++this._version; } }
		public int Tempo { get { return this._tempo; } set { this._tempo = value; } }
		public BindableLines Lines { get { return this._lines; } }
		
		////////////////////////////////////////////////////////////////////////////////
		//                                                                            //
		//                               Amstrad Stuff                                //
		//                                                                            //
		////////////////////////////////////////////////////////////////////////////////
		public void GenerateAssemblyStruct(StringBuilder sb)
		{
			// Emits the tune label followed by three current-note pointers and then three
			// first-note pointers; both sets start at the musicData labels written by
			// GenerateAssemblyNotes.
			sb.Append("\r\n\r\n." + this.Name + "\r\n");
			sb.Append("word musicData" + this.Name + "0 ; current note chan 0\r\n");
			sb.Append("word musicData" + this.Name + "1 ; current note chan 1\r\n");
			sb.Append("word musicData" + this.Name + "2 ; current note chan 2\r\n");
			sb.Append("word musicData" + this.Name + "0 ; first note chan 0\r\n");
			sb.Append("word musicData" + this.Name + "1 ; first note chan 1\r\n");
			sb.Append("word musicData" + this.Name + "2 ; first note chan 2\r\n");
		}
		
		public virtual void GenerateAssemblyFns(StringBuilder sb)
		{
			// Each stub loads ix with the address of this tune's pointer block before calling the
			// shared routine.
			sb.Append("." + this.Name + "Init\r\nld ix, " + this.Name + "\r\ncall musicInit\r\nret\r\n");
			sb.Append("." + this.Name + "Queue\r\nld ix, " + this.Name + "\r\ncall musicQueue\r\nret\r\n\r\n");
		}
		
		public string GenerateAssemblyNotes() { int discard = 0; return GenerateAssemblyNotes(ref discard); }
		/// <summary>
		/// Writes one labelled event list per channel and reports, through soundEventCnt, the
		/// largest number of merged events on any channel; AYSFX padding is not counted.
		/// </summary>
		public string GenerateAssemblyNotes(ref int soundEventCnt)
		{
			soundEventCnt = 0;
			StringBuilder sb = new StringBuilder();
			
			for(int i = 0; i <= 2; ++i)
			{
				int cnt = 0;
				sb.Append("\r\n.musicData" + this.Name + i + "\r\n");
				// With no lines, a channel's list holds only the terminator byte.
				if(this._lines.Count > 0)
				{
					AYMusicLine l = this._lines[0];
					int j = 0;
					for(; ; )
					{
						// The call returns one merged event plus the line to continue from, so a
						// note lasting several lines is emitted once; a null next line ends the
						// channel.
						KeyValuePair<AmstradStruct, AYMusicLine> notePair = l.GetAmstradStructAndNextLine(i);
						sb.Append(notePair.Key.ToString() + "\r\n");
						++cnt;
						l = notePair.Value;
						++j;
						if(l == null) break;
						// Sound effects are cut off after four events per channel.
						if(this is AYSFX && j >= 4) break;
					}
					if(this is AYSFX)
					{
						// Pads sound effects to exactly four events with silent structs that carry
						// only the channel bit.
						for(; j < 4; ++j)
						{
							AmstradStruct s = new AmstradStruct(i);
							sb.Append(s.ToString() + "\r\n");
						}
					}
				}
				sb.Append("byte &00 ; go back to start of music\r\n");
				// For example, if the channels produce 3, 5 and 2 events, soundEventCnt is 5.
				soundEventCnt = Math.Max(soundEventCnt, cnt);
			}
			
			return sb.ToString();
		}
		
		//Amstrad Event Helper Structure
		public class AmstradStruct
		{
			public byte ChannelStatus;
			public byte VolEnv;
			public byte ToneEnv;
			public ushort Tone;
			public byte Noise;
			public byte Volume;
			public ushort Duration;
			
			public AmstradStruct()
			{
				this.VolEnv = 0;
				this.ToneEnv = 0;
				this.Tone = 0;
				this.Noise = 0;
				this.Volume = 0;
				this.Duration = 0;
			}
			public AmstradStruct(int aChannel)
			{
				this.VolEnv = 0;
				this.ToneEnv = 0;
				this.Tone = 0;
				this.Noise = 0;
				this.Volume = 0;
				this.Duration = 0;
				// The channel bit is 1, 2 or 4 for channels 0, 1 and 2.
				this.ChannelStatus = (byte)Math.Round(Math.Pow(2, aChannel));
			}
			
			public override string ToString()
			{
				string ret = "";
				ret += "byte &" + this.ChannelStatus.ToString("X2") + "\r\n";
				ret += "byte &" + this.VolEnv.ToString("X2") + "\r\n";
				ret += "byte &" + this.ToneEnv.ToString("X2") + "\r\n";
				// X2 is a minimum width, so word values above &FF print with three or four hex
				// digits.
				ret += "word &" + this.Tone.ToString("X2") + "\r\n";
				ret += "byte &" + this.Noise.ToString("X2") + "\r\n";
				ret += "byte &" + this.Volume.ToString("X2") + "\r\n";
				ret += "word &" + this.Duration.ToString("X2") + "\r\n";
				return ret;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		//                                                                            //
		//                           SoundPlayer Export                               //
		//                                                                            //
		////////////////////////////////////////////////////////////////////////////////
		public AY38912 PopulateAYEmu()
		{
			AY38912 ay = new AY38912();
			
			int timeCounter = 0;
			// Lines are placed on a fixed grid: each line starts tempo*10 after the previous one,
			// whatever its contents. At tempo 10, the third line starts at 200.
			foreach(AYMusicLine line in this._lines)
			{
				for(int c = 0; c <= 2; c++)
				{
					AYMusicLine.ChannelSound s = line.ChannelSounds[c];
					if(s != null)
						ay.AddSound(timeCounter, (byte)c, (byte)s.Volume, (short)s.AmstradTone, this._tempo * s.Duration, AY38912.EEnvelopeShape.None, 0, (byte)s.Noise);
				}
				timeCounter += this._tempo * 10;
			}
			
			return ay;
		}
	}

	public class AYMusicLine : INotifyPropertyChanged
	{
		/// <summary>
		/// Used during XML deserialization. It publishes this line through the static field so that
		/// sounds constructed afterwards attach to it; _music stays null until SetMusic is called.
		/// </summary>
		protected AYMusicLine() { this._music = null; _channelData = new ChannelSound[3]; _currMusicLineXML = this; }
		public AYMusicLine(AYMusic aMusic) { this._music = null; _channelData = new ChannelSound[3]; this._music = aMusic; }
		public void SetMusic(AYMusic aMusic) // should only be called once!
		{
			// Setting the same music again is allowed; switching an already attached line to
			// different music throws.
			if(this._music == null || aMusic == this._music) this._music = aMusic;
			else throw new ArgumentException("Cannot move a music line from one piece of music to another once created.", "aMusic");
		}
		
		private AYMusic _music;
		AYMusicLine.ChannelSound[] _channelData;
		public event PropertyChangedEventHandler PropertyChanged;
		
		public void PlaySound(int aChannel)
		{
			AYMusicLine.ChannelSound s = this._channelData[aChannel];
			if(s != null)
				s.Play();
		}
		public void ClearSound(int aChannel)
		{
			this._channelData[aChannel] = null;
			if(this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs("Channel" + aChannel.ToString()));
		}
		public void SetSound(int aChannel, EPianoKey aKey, int anOctave, int duration, byte aVolume, byte aNoise, bool save, bool playNow = false)
		{
			// Every ChannelSound setter notifies this line, so the Channel0–2 change events fire
			// here even when save is false.
			ChannelSound s = new ChannelSound(this);
			s.SetPianoKey(aKey, anOctave);
			s.Duration = duration;
			s.Noise = aNoise;
			s.Volume = aVolume;
			
			if(playNow)
				s.Play();
				
			if(save)
			{
				this._channelData[aChannel] = s;
				if(this.PropertyChanged != null)
					this.PropertyChanged(this, new PropertyChangedEventArgs("Channel" + aChannel.ToString()));
			}
		}
		public AYMusicLine NextAYLine()
		{
			// Uses IndexOf on every call, so code that walks the list through this method scans it
			// repeatedly; the last line returns null.
			return (this._music.Lines.IndexOf(this) < this._music.Lines.Count - 1) ? this._music.Lines[this._music.Lines.IndexOf(this) + 1] : null;
		}
		private ChannelSound NextSoundForChannel(int aChannel)
		{
			return this.NextAYLine() == null ? null : this.NextAYLine().ChannelSounds[aChannel];
		}
		/// <summary>
		/// Builds one event for this line's channel and returns it with the line where the next
		/// event starts. A rest covers every empty line up to the next sound; a note covers up to
		/// Duration lines but stops early at the next sound or the end.
		/// </summary>
		public KeyValuePair<AYMusic.AmstradStruct, AYMusicLine> GetAmstradStructAndNextLine(int aChannel)
		{
			AYMusic.AmstradStruct s = new AYMusic.AmstradStruct();
			AYMusicLine.ChannelSound c = this.ChannelSounds[aChannel];
			
			if(c == null)
			{
				s.ChannelStatus = (byte)Math.Round(Math.Pow(2, aChannel));
				s.Volume = 0;
				s.Duration = 0;
				for(AYMusicLine l = this; l != null; l = l.NextAYLine())
				{
					s.Duration += (ushort)this._music.Tempo;
					if(l.NextAYLine() == null || l.NextAYLine().ChannelSounds[aChannel] != null)
						return new KeyValuePair<AYMusic.AmstradStruct, AYMusicLine>(s, l.NextAYLine());
				}
			}
			else
			{
				s.Tone = (ushort)c.AmstradTone;
				s.ChannelStatus = (byte)Math.Round(Math.Pow(2, aChannel));
				s.Volume = (byte)c.Volume;
				s.Noise = (byte)c.Noise;
				// Duration first counts lines; a note with Duration 1, the default, always ends
				// after its own line.
				for(AYMusicLine l = this; l != null; l = l.NextAYLine())
				{
					s.Duration += 1;
					if(s.Duration >= c.Duration || l.NextAYLine() == null || l.NextAYLine().ChannelSounds[aChannel] != null)
					{
						// Converts the line count to time; at tempo 10, a Duration of 3 becomes
						// 30. The product is truncated to 16 bits.
						s.Duration = (ushort)(s.Duration * this._music.Tempo);
						return new KeyValuePair<AYMusic.AmstradStruct, AYMusicLine>(s, l.NextAYLine());
					}
				}
			}
			return new KeyValuePair<AYMusic.AmstradStruct, AYMusicLine>();
		}
		public string LineNumber
		{
			get
			{
				// The 1-based position in the owning music's list.
				return (this._music.Lines.IndexOf(this) + 1).ToString();
			}
		}
		/// <summary>
		/// Placeholder shown for an empty channel, laid out with the same widths as TrackerString.
		/// </summary>
		private static string EmptyChannelTrackerString { get { return "-- -- D---- *-- V--"; } }
		public string Channel0 { get { AYMusicLine.ChannelSound s = this._channelData[0]; return s == null ? AYMusicLine.EmptyChannelTrackerString : s.TrackerString; } }
		public string Channel1 { get { AYMusicLine.ChannelSound s = this._channelData[1]; return s == null ? AYMusicLine.EmptyChannelTrackerString : s.TrackerString; } }
		public string Channel2 { get { AYMusicLine.ChannelSound s = this._channelData[2]; return s == null ? AYMusicLine.EmptyChannelTrackerString : s.TrackerString; } }
		[System.ComponentModel.Browsable(false)]
		public AYMusicLine.ChannelSound[] ChannelSounds
		{
			get { return this._channelData; }
			set { this._channelData = value; }
		}
		/// <summary>
		/// Raises a change for all three channel names, since a caller cannot tell which channel
		/// changed.
		/// </summary>
		public void RaisePropertyChangedEvent() { if(this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("Channel0")); if(this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("Channel1")); if(this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("Channel2")); }
		[System.ComponentModel.Browsable(false)]
		public string MyTest { get { return "LMKs Field"; } }
		
		[Serializable()]
		public class ChannelSound
		{
			private short _pianoKey;
			private short _noise;
			private int _duration;
			private int _volume;
			private AYMusicLine _parentLine;
			
			// for xml serialization:
			protected ChannelSound()
			{
				// Same default note, volume and one-line duration as the public constructor.
				this._pianoKey = 314;
				this._noise = 0;
				this._duration = 1;
				this._volume = 12;

				this._parentLine = null;
				// Takes its parent from the most recently deserialized line, so a line must be
				// constructed before its sounds.
				this._parentLine = _currMusicLineXML;
			}
			public ChannelSound(AYMusicLine parentLine)
			{
				this._pianoKey = 314;
				this._noise = 0;
				this._duration = 1;
				this._volume = 12;
				this._parentLine = null;
				this._parentLine = parentLine;
			}
			
			#region methods
			/// <summary>
			/// Renders this single sound, on channel 1 at time 0, to an in-memory WAV and plays it.
			/// It needs a parent line attached to music in order to read the tempo.
			/// </summary>
			public void Play()
			{
				AY38912 ay = new AY38912();
				ay.AddSound(0, 1, (byte)this.Volume, (short)this.AmstradTone, this.Duration * this._parentLine._music.Tempo, AY38912.EEnvelopeShape.None, 0, (byte)this.Noise);
				
				MemoryStream ms = ay.RenderToWAVEntirity();
				System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
				sp.Stream = ms;
				sp.Load();
				sp.Play();
			}
			#endregion methdos
			
			#region properties
			/// <summary>
			/// Each setter refreshes all three channel columns of the parent line, if one is
			/// attached.
			/// </summary>
			public short PianoKey { get { return this._pianoKey; } set { this._pianoKey = value; if(this._parentLine != null) this._parentLine.RaisePropertyChangedEvent(); } }
			public short Noise { get { return this._noise; } set { this._noise = value; if(this._parentLine != null) this._parentLine.RaisePropertyChangedEvent(); } }
			public int Duration { get { return this._duration; } set { this._duration = value; if(this._parentLine != null) this._parentLine.RaisePropertyChangedEvent(); } }
			public int Volume { get { return this._volume; } set { this._volume = value; if(this._parentLine != null) this._parentLine.RaisePropertyChangedEvent(); } }
			
			public int AmstradTone
			{
				get
				{
					// Key 1 is 27.5 Hz, and each key is one semitone up; the result is the AY
					// period 1 MHz/(16·f). For key 49, f = 440 Hz and the period is 1000000/7040 ≈
					// 142.
					double freq = 27.5 * Math.Pow(2, (this.PianoKey - 1) / 12.0);
					return (int)Math.Round((1000000.0 / (freq * 16.0)));
				}
			}
			
			public string TrackerString
			{
				get
				{
					// Formats as note name, octave, four-digit duration, noise and volume, e.g.
					// "C#  4 D0003 *00 V12".
					return this.getPianoKeyName().PadRight(2, ' ') + " " + this.getOctave().ToString().PadLeft(2, ' ') + " " + "D" + this.Duration.ToString().PadLeft(4, '0') + " " + "*" + this.Noise.ToString().PadLeft(2, '0') + " " + "V" + this.Volume.ToString().PadLeft(2, '0');
				}
			}
			#endregion properties
			
			#region CloneHelper
			public ChannelSound MakeClone(AYMusicLine newLine)
			{
				// A shallow copy repointed at the new line, so its setters notify the new line
				// rather than the source.
				ChannelSound ret = (ChannelSound)this.MemberwiseClone();
				ret._parentLine = newLine;
				return ret;
			}
			#endregion CloneHelper
			
			#region conversioniness
			private string getPianoKeyName()
			{
				// Turns enum names into tracker notation, e.g. CSharp becomes "C#" and EFlat
				// becomes "Eb".
				return Enum.GetName(typeof(EPianoKey), (this.PianoKey - 1 ) % 12).Replace("Sharp", "#").Replace("Flat", "b");
			}
			private int getOctave()
			{
				return (this.PianoKey - 1) / 12;
			}
			public void SetPianoKey(EPianoKey aKey, int octave)
			{
				// Inverts getOctave and getPianoKeyName for enum values 0 to 11; for example,
				// octave 4 with value 1 gives key 50.
				this.PianoKey = (short)(1 + octave * 12 + (int)aKey);
			}
			/// <summary>
			/// Maps two keyboard rows onto piano notes; GetOctaveFromKey supplies the matching
			/// octave offset.
			/// </summary>
			public static EPianoKey GetPianoKeyFromKey(System.Windows.Forms.Keys aKey)
			{
				switch(aKey)
				{
					case System.Windows.Forms.Keys.C:
					case System.Windows.Forms.Keys.Q: return EPianoKey.C;
					case System.Windows.Forms.Keys.D2:
					case System.Windows.Forms.Keys.F: return EPianoKey.CSharp;
					case System.Windows.Forms.Keys.V:
					case System.Windows.Forms.Keys.W: return EPianoKey.D;
					case System.Windows.Forms.Keys.D3:
					case System.Windows.Forms.Keys.G: return EPianoKey.EFlat;
					case System.Windows.Forms.Keys.B:
					case System.Windows.Forms.Keys.E: return EPianoKey.E;
					case System.Windows.Forms.Keys.N:
					case System.Windows.Forms.Keys.R: return EPianoKey.F;
					case System.Windows.Forms.Keys.D5:
					case System.Windows.Forms.Keys.J: return EPianoKey.FSharp;
					case System.Windows.Forms.Keys.M:
					case System.Windows.Forms.Keys.T: return EPianoKey.G;
					case System.Windows.Forms.Keys.D6:
					case System.Windows.Forms.Keys.K: return EPianoKey.GSharp;
					case System.Windows.Forms.Keys.Y:
					case System.Windows.Forms.Keys.Z:
					case System.Windows.Forms.Keys.Oemcomma: return EPianoKey.A;
					case System.Windows.Forms.Keys.D7:
					case System.Windows.Forms.Keys.L:
					case System.Windows.Forms.Keys.S: return EPianoKey.BFlat;
					case System.Windows.Forms.Keys.U:
					case System.Windows.Forms.Keys.X:
					case System.Windows.Forms.Keys.OemPeriod:
					case System.Windows.Forms.Keys.Decimal: return EPianoKey.B;
				}
				// Unmapped keys fall through to the enum default, which cannot be told apart from
				// a mapped note.
				return default(EPianoKey);
			}
			public static int GetOctaveFromKey(System.Windows.Forms.Keys aKey, int baseOctave)
			{
				switch(aKey)
				{
					case System.Windows.Forms.Keys.B:
					case System.Windows.Forms.Keys.M:
					case System.Windows.Forms.Keys.C:
					case System.Windows.Forms.Keys.F:
					case System.Windows.Forms.Keys.N:
					case System.Windows.Forms.Keys.J:
					case System.Windows.Forms.Keys.X:
					case System.Windows.Forms.Keys.V:
					case System.Windows.Forms.Keys.S:
					case System.Windows.Forms.Keys.Z:
					case System.Windows.Forms.Keys.K:
					case System.Windows.Forms.Keys.G: return baseOctave + 1;
					case System.Windows.Forms.Keys.E:
					case System.Windows.Forms.Keys.Oemcomma:
					case System.Windows.Forms.Keys.R:
					case System.Windows.Forms.Keys.Q:
					case System.Windows.Forms.Keys.W:
					case System.Windows.Forms.Keys.L:
					case System.Windows.Forms.Keys.D2:
					case System.Windows.Forms.Keys.D3:
					case System.Windows.Forms.Keys.D5:
					case System.Windows.Forms.Keys.D6:
					case System.Windows.Forms.Keys.OemPeriod:
					case System.Windows.Forms.Keys.Decimal:
					case System.Windows.Forms.Keys.T: return baseOctave + 2;
					case System.Windows.Forms.Keys.D7:
					case System.Windows.Forms.Keys.U:
					case System.Windows.Forms.Keys.Y: return baseOctave + 3;
				}
				// -1 marks a key with no mapping, e.g. Q with base octave 3 gives 5, but an
				// unmapped key gives -1.
				return -1;
			}
			#endregion conversioniness
		}
		
		#region XMLSerializationHelper
		/// <summary>
		/// Shared by every instance; it holds the last line built by the protected constructor so
		/// that ChannelSound's protected constructor can find its parent.
		/// </summary>
		protected static AYMusicLine _currMusicLineXML = null;
		#endregion XMLSerializationHelper
	}
}
