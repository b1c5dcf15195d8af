/*
 * Turns a YM register dump into a list of 16-byte frames, one per playback tick, and converts them
 * into timed sound events on an AY38912 emulation. The file constructor reads the file, and if it
 * lacks the YM5/YM6 header it first extracts it with a bundled 7z tool into the temp folder.
 * RenderToAY walks the frames in order and emits one event per channel per frame, spaced 1000 /
 * Frequency milliseconds apart. Play renders that result to a WAV stream and blocks until playback
 * ends. A failed load leaves the frame list null, so Populated reports false.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TELBEVAN.My;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace TELBEVAN
{
    public class YMStream
    {
        /// <summary>
        /// Frames per second, 50 by default. RenderToAY divides 1000 by it with integer division,
        /// so 60 gives 16 ms frames, and zero would throw.
        /// </summary>
        private int _frequency;
        /// <summary>
        /// Each entry holds 16 register values for one frame. The list is null only after a failed
        /// file load.
        /// </summary>
        private List<byte[]> _frames;

        public bool Populated
        {
            get
            {
                // An empty list still counts as populated. Only a failed load makes this false.
                return _frames != null;
            }
        }

        public int Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                _frequency = value;
            }
        }

        public YMStream()
        {
            _frequency = 50;
            _frames = new List<byte[]>();
        }

        public YMStream(string ymFileName)
        {
            _frequency = 50;
            try
            {
                string content = My.Computer.FileSystem.ReadAllText(ymFileName);
                string extractedFile;
                string arguments;
                byte[] data;
                if (!content.StartsWith("YM5!LeOnArD!") && !content.StartsWith("YM6!LeOnArD!"))
                {
                    // The extractor is expected to produce a file named after the archive plus
                    // "5". Any old copy is deleted first so that a failed extraction cannot leave
                    // stale data to be read.
                    extractedFile = Path.GetTempPath() + Path.GetFileName(ymFileName) + "5";
                    if (My.Computer.FileSystem.FileExists(extractedFile))
                    {
                        File.Delete(extractedFile);
                    }
                    arguments = "e -o\"" + Path.GetTempPath() + "\" \"" + ymFileName + "\"";
                    // Waiting for exit ensures the extracted file is complete before it is read.
                    Process.Start(new ProcessStartInfo(Application.StartupPath + "\\libs\\7z", arguments)
                    {
                        WindowStyle = ProcessWindowStyle.Normal
                    }).WaitForExit();
                    data = My.Computer.FileSystem.ReadAllBytes(extractedFile);
                    File.Delete(extractedFile);
                }
                else
                {
                    data = My.Computer.FileSystem.ReadAllBytes(ymFileName);
                }
                // Bit 0 of byte 19 marks interleaved data.
                bool interleaved = (data[19] & 1) == 1;
                // The frame count is a big-endian 32-bit value in bytes 12–15. For example, bytes
                // 0, 0, 1, 2 give 258.
                long frameCount = checked((long)Math.Round(data[12] * 1.6777216E+07 + data[13] * 65536.0 + data[14] * 256.0 + data[15]));
                _frames = new List<byte[]>(checked((int)frameCount));
                int count = checked((int)frameCount);
                // Zeroed frames are preallocated so that both layouts below can fill them by
                // index.
                for (int i = 1; i <= count; i = checked(i + 1))
                {
                    byte[] item = new byte[16];
                    _frames.Add(item);
                }
                // The register block is taken as the last 16 × frameCount bytes before 4 trailing
                // bytes, not located by parsing the header. For example, 10 frames in 1000 bytes
                // start at 1000 − 4 − 160 = 836.
                long offset = checked(data.Length - 4L - frameCount * 16L);
                // In the interleaved layout, register 0 comes for every frame, then register 1 for
                // every frame, and so on up to register 15.
                if (interleaved)
                {
                    int register = 0;
                    do
                    {
                        long lastFrame = checked(frameCount - 1L);
                        for (long frameIndex = 0; frameIndex <= lastFrame; frameIndex = checked(frameIndex + 1L))
                        {
                            checked
                            {
                                _frames[(int)frameIndex][register] = data[(int)offset];
                            }
                            offset = checked(offset + 1L);
                        }
                        register = checked(register + 1);
                    }
                    while (register <= 15);
                }
                else
                {
                    // In the plain layout, each frame's 16 registers are stored next to each
                    // other.
                    long lastFrame = checked(frameCount - 1L);
                    for (long frameIndex = 0; frameIndex <= lastFrame; frameIndex = checked(frameIndex + 1L))
                    {
                        int register = 0;
                        do
                        {
                            checked
                            {
                                _frames[(int)frameIndex][register] = data[(int)offset];
                            }
                            offset = checked(offset + 1L);
                            register = checked(register + 1);
                        }
                        while (register <= 15);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed and reported in a message box, so the constructor never
                // throws. Callers must check Populated instead.
                ProjectData.SetProjectError(ex);
                _frames = null;
                Interaction.MsgBox("Error opening file : " + ex.Message, MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Appends one frame after the existing ones, which requires the frame list to be non-null.
        /// </summary>
        public void AddRegisterFrame(byte r0, byte r1, byte r2, byte r3, byte r4, byte r5, byte r6, byte r7, byte r8, byte r9, byte r10, byte r11, byte r12, byte r13, byte r14, byte r15)
        {
            byte[] item = new byte[]
            {
                r0,
                r1,
                r2,
                r3,
                r4,
                r5,
                r6,
                r7,
                r8,
                r9,
                r10,
                r11,
                r12,
                r13,
                r14,
                r15
            };
            _frames.Add(item);
        }

        public AY38912 RenderToAY()
        {
            AY38912 ay = new AY38912();
            int time = 0;
            int frameDuration = 1000 / _frequency;
            foreach (byte[] current in _frames)
            {
                // Channels 0 to 2 are handled in turn, and each reads its own registers out of the
                // same frame.
                int channel = 0;
                do
                {
                    checked
                    {
                        // Each channel's 12-bit tone period is little-endian in registers 2n and
                        // the low 4 bits of 2n+1; YM files keep effect bits in the top 4.
                        // Example: registers 0x1C and 0x01 give 284.
                        int tonePeriod = (current[channel * 2 + 1] & 15) * 256 + current[channel * 2];
                        // The chip plays period 0 as 1, and the emulation divides by the period.
                        if (tonePeriod == 0)
                        {
                            tonePeriod = 1;
                        }
                        // The low 4 bits of register 8+n are the volume. Bit 4 switches the
                        // channel to envelope mode, taking its shape from register 13; otherwise
                        // shape 0 is used.
                        int volume = current[channel + 8] & 15;
                        int shape;
                        if ((current[channel + 8] & 16) != 16)
                        {
                            shape = 0;
                        }
                        else
                        {
                            shape = current[13];
                        }
                        AY38912.EEnvelopeShape envelopeShape = (AY38912.EEnvelopeShape)((byte)shape);
                        // The 16-bit envelope period is little-endian in registers 11 and 12. The
                        // unchecked cast wraps values above 32767, so 0x9000 becomes negative.
                        int envelopePeriod = current[12] * 256 + current[11];
                        int noisePeriod = current[6] & 31;
                        // In the mixer register 7, a set bit n+3 disables noise on channel n; for
                        // channel 1 that is bit value 16.
                        if (((long)current[7] & (long)Math.Round(Math.Pow(2.0, (double)(channel + 3)))) == Math.Pow(2.0, (double)(channel + 3)))
                        {
                            noisePeriod = 0;
                        }
                        // A set bit n disables tone on channel n, which is represented by forcing
                        // the period to 1.
                        if (((long)current[7] & (long)Math.Round(Math.Pow(2.0, (double)channel))) == Math.Pow(2.0, (double)channel))
                        {
                            tonePeriod = 1;
                        }
                        // All three channels get events starting at the same time, each lasting
                        // one frame.
                        ay.AddSound(time, (byte)channel, (byte)volume, (short)tonePeriod, frameDuration, envelopeShape, unchecked((short)envelopePeriod), (byte)noisePeriod);
                        channel = channel + 1;
                    }
                }
                while (channel <= 2);
                time = checked(time + frameDuration);
            }
            return ay;
        }

        public void Play()
        {
            // The whole stream is rendered to WAV before playback starts, and PlaySync blocks the
            // caller until it finishes.
            SoundPlayer soundPlayer = new SoundPlayer
            {
                Stream = RenderToAY().RenderToWAVEntirity()
            };
            soundPlayer.Load();
            soundPlayer.PlaySync();
            soundPlayer.Stream.Dispose();
            soundPlayer.Dispose();
        }
    }
}
