/*
 * Turns queued sounds for a three-channel square-wave sound chip into mono 16-bit 22.05 kHz WAV
 * data held in memory. Callers first add sounds to a channel with AddSound, keyed by start
 * millisecond, and then call a render method. Rendering steps a tick clock and starts and stops
 * sounds on millisecond boundaries. It builds a 0-15 level per channel from tone, noise and volume
 * or envelope, then averages those levels into samples through a level table. Finally it sums the
 * channels and wraps the result in a RIFF header. The tick position, active sounds, noise and
 * envelope live in one RenderState that persists between calls, so successive block renders
 * continue the same timeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace TELBEVAN
{
    /// <summary>
    /// The two block renderers share _currRenderState even though their ticks differ in length (1
    /// µs and 8 µs), so calling both on one instance advances a single, mixed-unit timeline.
    /// </summary>
    public class AY38912
    {
        const int NUM_CHANNELS = 3;
        const int OUTPUT_FREQUENCY = 22050;
        /// <summary>
        /// One sorted list per channel, keyed by start millisecond and created lazily, so a null
        /// slot means the channel has no sounds. Slot 3 exists, but the render loops read only
        /// slots 0 to 2, while calcTotalTicks counts all four.
        /// </summary>
        SortedList<int, soundInfo>[] _channelSounds;
        private float[] _volumes;

        public AY38912()
        {
            _channelSounds = new SortedList<int, soundInfo>[NUM_CHANNELS + 1];
            // Indexed by an averaged 0-15 level. Each nonzero entry is about √2 times the one
            // before, from 1/128 up to 1, so levels map to amplitude on a curved rather than
            // linear scale before being scaled by 10000.
            _volumes = new float[]{ 0, 0.007813f, 0.011049f, 0.015625f, 0.022097f, 0.03125f, 0.044194f, 0.0625f, 0.088388f, 0.125f, 0.176777f, 0.25f, 0.353553f, 0.5f, 0.707107f, 1f };
        }
        /// <summary>
        /// The instance stored in a channel list is the same one the renderer uses as the active
        /// sound, so starting it writes EndAtTick back into the stored entry.
        /// </summary>
        class soundInfo
        {
            int _endAtTick;
            public byte amstradvolume; // 0-15.
            public short amstradTone;      // 0-4096
            /// <summary>
            /// Hundredths of a second; the renderers convert this as *10 milliseconds, *10000
            /// one-microsecond ticks or *1250 eight-microsecond ticks.
            /// </summary>
            public Int32 duration100ths;
            public EEnvelopeShape hardwardEnvShape;     // 8 to 15 of the hardware value. EEnvelopeShape.None = not set
            public short hardwareEnvDuration;       // Word. 0 to 65535
            public byte noise;           // 0-31

            public soundInfo() {}

            /// <summary>
            /// Tone period is amstradTone*16 microseconds, so 284 gives 1e6/4544 ≈ 220 Hz; a tone
            /// of 0 gives infinity because the division is floating-point.
            /// </summary>
            public float Frequency { get { return (float)(1000000.0 / (amstradTone * 16)); } }
            /// <summary>
            /// Same conversion applied to the noise setting; the per-sample renderer below uses it
            /// to pace noise changes.
            /// </summary>
            public float NoiseFrequency { get { return (float)(1000000.0 / (noise * 16)); } }
            public float HardwareEnvVolChangeFrequency { get { return (float)(0.00409626216077829 * hardwareEnvDuration); } }       // 256 / 62500
            /// <summary>
            /// Tick at which the renderer clears this sound; its unit is whatever the render method
            /// that last started the sound uses.
            /// </summary>
            public int EndAtTick
            {
                get { return _endAtTick; }
                set { _endAtTick = value; }
            }

        }
        /// <summary>
        /// Copies the parameters into a new soundInfo and files it under startTimeMillis in the
        /// channel's list. A second sound with the same start on the same channel replaces the
        /// first, because the indexer overwrites. Channel must be 0 to 3 or the array access
        /// throws.
        /// </summary>
        public void AddSound(Int32 startTimeMillis, byte channel, byte amstradvolume, Int16 amstradTone, Int32 duration100ths, EEnvelopeShape hardwardEnvShape, Int16 hardwareEnvDuration, byte noise)
        {
            soundInfo newSound = new soundInfo();
            newSound.amstradvolume = amstradvolume;
            newSound.amstradTone = amstradTone;
            newSound.duration100ths = duration100ths;
            newSound.hardwardEnvShape = hardwardEnvShape;
            newSound.hardwareEnvDuration = hardwareEnvDuration;
            newSound.noise = noise;

            if (_channelSounds[channel] == null)
            {
                // No sound for this channel at all. Create it.
                _channelSounds[channel] = new SortedList<Int32, soundInfo>();
            }

            _channelSounds[channel][startTimeMillis] = newSound;

        }

        /// <summary>
        /// Nonzero values run 8 to 15 with bit 3 set. The renderers test them by range: 8 to 11
        /// start at level 15 and fall, and 12 to 15 start at 0 and rise.
        /// </summary>
        public enum EEnvelopeShape: byte
        {
            None                    = 0,
            JumpUpRampDownRepeat    = 0b1000,
            JumpUpRampDownSilence   = 0b1001,
            JumpUpRampDownRampUpRepeat   = 0b1010,
            JumpUpRampDownJumpUpStayUp   = 0b1011,
            RampUpJumpDownRepeat     = 0b1100,
            RampUpStayUp            = 0b1101,
            RampUpRampDownRepeat    = 0b1110,
            RampUpJumpDownSilence    = 0b1111,
        }

        /// <summary>
        /// Created on the first block render and kept afterwards, so each RenderToWAVNextBlock call
        /// resumes at currTick with the same sounds and envelope still active.
        /// </summary>
        RenderState _currRenderState = null;
        /// <summary>
        /// Noise and envelope fields are single values shared by all three channels. The last sound
        /// to start with noise or an envelope sets them for every channel that uses them.
        /// </summary>
        class RenderState
        {
            public soundInfo[] currSound;
            /// <summary>
            /// Position on the render clock, in the ticks of whichever block renderer advanced it.
            /// </summary>
            public int currTick;
            public int currEnvPeriod;
            public EEnvelopeShape currEnvShape;
            /// <summary>
            /// +1 rising, -1 falling, 0 holding; added to currEnvVolume at each envelope step.
            /// </summary>
            public int currEnvDirection;
            /// <summary>
            /// Envelope level 0-15; it reaches 16 or -1 only for the moment between a step and the
            /// cutoff handling that folds it back.
            /// </summary>
            public Int16 currEnvVolume;
            /// <summary>
            /// Noise period in renderer ticks. It changes only when a sound with nonzero noise
            /// starts and otherwise keeps the last value.
            /// </summary>
            public Int16 currNoisePeriod;
            public bool noiseOn;        // If this is the noise period for flipping noiseON (when ticking), or noiseOFF

            public RenderState()
            {
                currSound = new soundInfo[3];
                currTick = 0;
                currEnvPeriod = 0;
                currEnvShape = EEnvelopeShape.None;
                currEnvDirection = 1;
                currEnvVolume = 0;
                currNoisePeriod = 0;
                noiseOn = false;
            }
        }
        /// <summary>
        /// Created on the first noise transition and shared by all render methods; it is unseeded,
        /// so noise differs from run to run.
        /// </summary>
        System.Random ticker;
        /// <summary>
        /// Renders the next blockLengthMillis at one tick per microsecond (1000 per millisecond),
        /// then averages about 45.35 ticks into each 22.05 kHz sample. Only tickEnd is clamped to
        /// the end of the sounds; ticksToWrite keeps the full block length. The buffers and sample
        /// count therefore still cover the whole block, and a final partial block is padded with
        /// level 0, which maps to silence.
        /// </summary>
        internal System.IO.MemoryStream RenderToWAVNextBlockOriginal(int blockLengthMillis)
        {
            vb.Now();
            if (_currRenderState == null) _currRenderState = new RenderState();
            // For example, 20 ms gives 20000 ticks and round(20000*0.02205) = 441 samples.
            int ticksToWrite = blockLengthMillis * 1000;
            int tickEnd = _currRenderState.currTick + ticksToWrite;
            // calcTotalTicks already returns microseconds, which matches this method's tick
            // length.
            if (tickEnd > this.calcTotalTicks())
                tickEnd = this.calcTotalTicks();

            byte[][] rAMValueForChannel;
            // One byte per tick per channel: 0 or 1 after tone and noise, then a 0-15 level once
            // volume or envelope is applied.
            rAMValueForChannel = new byte[NUM_CHANNELS][]{ 
                (byte[])System.Array.CreateInstance(typeof(byte), ticksToWrite), 
                (byte[])System.Array.CreateInstance(typeof(byte), ticksToWrite), 
                (byte[])System.Array.CreateInstance(typeof(byte), ticksToWrite)
            };

            int ticksRealWrittenSoFar = 0;
            // Each pass renders one tick in stages: start or stop sounds, write the tone, overlay
            // noise, then scale by volume or envelope. Each stage reads the value the previous one
            // wrote, so the order matters.
            while (_currRenderState.currTick < tickEnd)
            {
                // Sounds start and stop only on millisecond boundaries, and second holds the
                // millisecond index used as the list key.
                if (_currRenderState.currTick % 1000 == 0)
                {
                    int second = _currRenderState.currTick/1000;
                    for (int c=0; c <= 2; c++)
                    {
                        {
                            if (_channelSounds[c] != null && _channelSounds[c].ContainsKey(second))
                            {
                                // A newly keyed sound replaces whatever was playing on that
                                // channel.
                                _currRenderState.currSound[c] = _channelSounds[c][second];
                                // Start this sound.
                                _currRenderState.currSound[c].EndAtTick = _currRenderState.currTick + _currRenderState.currSound[c].duration100ths * 10000;  // 10000 ticks per 1/100th of a second.
                                if (_currRenderState.currSound[c].noise > 0)
                                {
                                    // noise*16 microseconds; for example, noise 5 gives an 80-tick
                                    // period, and the random bit can change every 40 ticks.
                                    _currRenderState.currNoisePeriod = (short)(_currRenderState.currSound[c].noise * 16);
                                }
                                if (_currRenderState.currSound[c].hardwardEnvShape != EEnvelopeShape.None)
                                {
                                    _currRenderState.currEnvShape = _currRenderState.currSound[c].hardwardEnvShape;
                                    // One envelope step lasts hardwareEnvDuration*256 ticks, so a
                                    // duration of 10 steps every 2560 µs.
                                    _currRenderState.currEnvPeriod = _currRenderState.currSound[c].hardwareEnvDuration * 256;
                                    if (_currRenderState.currEnvShape >= EEnvelopeShape.JumpUpRampDownRepeat && _currRenderState.currEnvShape <= EEnvelopeShape.JumpUpRampDownJumpUpStayUp)
                                    {
                                        _currRenderState.currEnvVolume = 15;     // 0 to 15
                                        _currRenderState.currEnvDirection = -1;
                                    } else {
                                        // RAMP UP
                                        _currRenderState.currEnvVolume = 0;     // 0 to 15
                                        _currRenderState.currEnvDirection = 1;
                                    }
                                }

                            }
                        }

                        // The end is tested only on millisecond boundaries; this works because the
                        // start tick and duration*10000 are both multiples of 1000. The start
                        // check runs first, so a duration of 0 starts and clears the sound on the
                        // same tick and it stays silent.
                        if (_currRenderState.currSound[c] != null && _currRenderState.currSound[c].EndAtTick == _currRenderState.currTick)
                        {
                            _currRenderState.currSound[c] = null;
                        }
                    }
                }

                for (int c=0; c <= 2; c++)
                {
                    if (_currRenderState.currSound[c] != null)
                    {
                        // The output is 0 for the first half of each tone*16-tick period and 1 for
                        // the second half; a tone of 0 makes the modulo throw
                        // DivideByZeroException.
                        int amstradTonePeriod = _currRenderState.currSound[c].amstradTone*16;  // Microseconds
                        double progressIntoPeriod = (double)(_currRenderState.currTick % amstradTonePeriod) / amstradTonePeriod;
                        if (progressIntoPeriod >= 0.5)
                        {
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = 1;
                        } else
                        {
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = 0;
                        }
                    }
                }
                for (int c=0; c <= 2; c++)
                {
                    // Noise only forces ticks to 1; when noiseOn is false the tone value stays.
                    // Skipping tick 0 keeps currTick-1 from being -1.
                    if (_currRenderState.currSound[c] != null && _currRenderState.currSound[c].noise > 0 && _currRenderState.currTick > 0)
                    {
                        // Start looking for periods (including switching between noise high & low) being crossed. If crossed, then pick a new random noiseOn
                        double progressThrough = (double)(_currRenderState.currTick % _currRenderState.currNoisePeriod) / _currRenderState.currNoisePeriod;

                        double progressThroughPrev = (double)((_currRenderState.currTick-1) % _currRenderState.currNoisePeriod) / _currRenderState.currNoisePeriod;
                        // True when the phase crosses one half or wraps to 0, which happens twice
                        // per period; with a period of 80, ticks 40 and 80 trigger a new random
                        // draw.
                        if ((progressThroughPrev < 0.5 && progressThrough >= 0.5) || (progressThroughPrev >= 0.5 && progressThrough < 0.5))
                        {
                            if (ticker == null) ticker = new Random();
                            // Every noise channel that sees a crossing draws again into the shared
                            // noiseOn, so the last such channel in the loop sets the value carried
                            // to later ticks.
                            _currRenderState.noiseOn = (ticker.NextDouble() > 0.5);
                        }
                        if (_currRenderState.noiseOn)
                        {
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = 1;
                        }
                    }
                }
                for (int c=0; c <= 2; c++)
                {
                    if (_currRenderState.currSound[c] != null)
                    {
                        // Without an envelope, the 0/1 value becomes 0 or amstradvolume.
                        // amstradvolume must stay within 0 to 15, because the averaged level later
                        // indexes the 16-entry _volumes table.
                        if (_currRenderState.currSound[c].hardwardEnvShape == EEnvelopeShape.None)
                        {
                            // Only enable the amstrad volume for this, since we are not using the hardware envelope volume.
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = checked((byte)(rAMValueForChannel[c][ticksRealWrittenSoFar] * _currRenderState.currSound[c].amstradvolume));
                        }
                        else
                        {
                            // Hardware envelope shape & volume applies now.
                            if (_currRenderState.currTick % _currRenderState.currEnvPeriod == 0)
                            {
                                // Steps follow the absolute tick count, not the sound's start, so
                                // the first step can come anywhere up to one period after the
                                // start. The step runs inside the channel loop, so the shared
                                // level advances once per envelope channel. A duration of 0 makes
                                // this modulo throw DivideByZeroException.
                                _currRenderState.currEnvVolume += (Int16)_currRenderState.currEnvDirection;        // Update envelope volume once per envelope period.

                                // At 16: shapes 10 and 14 bounce to 14 and fall, 12 wraps to 0 and
                                // keeps rising, 15 drops to 0 and holds, and 13 holds at 15. At
                                // -1: 11 jumps to 15 and holds, 10 and 14 bounce to 1 and rise, 8
                                // restarts at 15 still falling, and 9 holds at 0. Shape 14
                                // therefore runs 0..15, 14..0, 1..15, never repeating the turning
                                // level.
                                if (_currRenderState.currEnvVolume > 15)
                                {
                                    // HIT THE UPPER CUTOFF
                                    if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownRampUpRepeat || _currRenderState.currEnvShape == EEnvelopeShape.RampUpRampDownRepeat)
                                    {
                                        // RAMP DOWN NOW
                                        _currRenderState.currEnvVolume = 14;
                                        _currRenderState.currEnvDirection = -1;
                                    } else if (_currRenderState.currEnvShape == EEnvelopeShape.RampUpJumpDownRepeat)
                                    {
                                        _currRenderState.currEnvVolume = 0;
                                    } else if (_currRenderState.currEnvShape == EEnvelopeShape.RampUpJumpDownSilence)
                                    {
                                        _currRenderState.currEnvVolume = 0;
                                        _currRenderState.currEnvDirection = 0;
                                    } else if (_currRenderState.currEnvShape == EEnvelopeShape.RampUpStayUp)
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                        _currRenderState.currEnvDirection = 0;
                                    }

                                } else if (_currRenderState.currEnvVolume == -1)
                                {
                                    // HIT THE LOWER CUTOFF
                                    if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownJumpUpStayUp)
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                        _currRenderState.currEnvDirection = 0;
                                    }
                                    else if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownRampUpRepeat || _currRenderState.currEnvShape == EEnvelopeShape.RampUpRampDownRepeat)
                                    {
                                        // RAMP UP NOW
                                        _currRenderState.currEnvVolume = 1;
                                        _currRenderState.currEnvDirection = 1;
                                    }
                                    else if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownRepeat)
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                    }
                                    else if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownSilence)
                                    {
                                        _currRenderState.currEnvVolume = 0;
                                        _currRenderState.currEnvDirection = 0;
                                    }
                                }
                            }
                            // Envelope channels ignore amstradvolume; the shared envelope level
                            // alone scales the 0/1 value.
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = (byte)(rAMValueForChannel[c][ticksRealWrittenSoFar] * _currRenderState.currEnvVolume);
                        }
                    }
                }
                ticksRealWrittenSoFar++;
                _currRenderState.currTick++;
            }

            // Ticks to 22.05Khz output get calculated by samples being contiguous in the source wave, with the final sample in the source being the last possible tick...

            UInt32 samplesToWrite = (uint)Math.Round(ticksToWrite * 0.02205);
            Int16[][] channelSampleData;
            channelSampleData = new Int16[NUM_CHANNELS][]{ 
                (Int16[])System.Array.CreateInstance(typeof(Int16), samplesToWrite), 
                (Int16[])System.Array.CreateInstance(typeof(Int16), samplesToWrite), 
                (Int16[])System.Array.CreateInstance(typeof(Int16), samplesToWrite)
            };

            // Tick scale is 45.35 (1000000/22050) ticks per sample
            float ticksPerSample = 45.3514739229025f;
            UInt32 currSample, endTick;
            UInt32 startTick;
            UInt32 runningVol;
            UInt32 avgVol;
            UInt32 tickWithRoundingAdded;
            for (currSample = 0; currSample < samplesToWrite; currSample++)
            {
                for (int c = 0; c < NUM_CHANNELS; c++)
                {
                    // Sample s averages ticks round(s*45.35) through round((s+1)*45.35)-1, so the
                    // windows touch without overlap and hold 45 or 46 ticks: sample 0 covers 0-44
                    // and sample 1 covers 45-90.
                    startTick = (UInt32)Math.Round(currSample * ticksPerSample);
                    endTick = (UInt32)Math.Round(((currSample + 1) * ticksPerSample) - 1);
                    runningVol = 0;
                    // The Min clamp keeps the last window inside the buffer, while the divisor
                    // below still counts the full window.
                    for (tickWithRoundingAdded = startTick; tickWithRoundingAdded <= Math.Min(endTick, (UInt32)rAMValueForChannel[c].Length - 1); tickWithRoundingAdded ++)
                    {
                        runningVol = ((UInt32)(runningVol + rAMValueForChannel[c][tickWithRoundingAdded]));
                    }

                    // Round & convert AM values to sample values.
                    avgVol = (UInt32)Math.Round(((double)runningVol / (endTick - startTick + 1)));
                    // Levels are averaged before the table lookup, so the result follows the level
                    // curve rather than the mean amplitude.
                    channelSampleData[c][currSample] = (Int16)Math.Round(_volumes[avgVol] * 10000.0f);
                }
            }
            // BLEND all of the channels together now into one mono stream.
            for (tickWithRoundingAdded = 0; tickWithRoundingAdded < samplesToWrite; tickWithRoundingAdded++)
            {
                // Channel 0's buffer becomes the mono mix. Every table value is zero or positive,
                // so all samples are non-negative and the wave sits on one side of zero.
                channelSampleData[0][tickWithRoundingAdded] = (short)(channelSampleData[0][tickWithRoundingAdded] + channelSampleData[2][tickWithRoundingAdded]);
                channelSampleData[0][tickWithRoundingAdded] = (short)(channelSampleData[0][tickWithRoundingAdded] + channelSampleData[1][tickWithRoundingAdded]);
            }

            return makeWAVMemoryStream(channelSampleData[0]);
        }

        /// <summary>
        /// Follows the same pipeline as the microsecond-tick renderer, but at 125 ticks per
        /// millisecond (8 µs per tick), so the buffers are an eighth of the size and limits come
        /// from calcTotalTicks()/8. Here ticksToWrite is cut to the ticks that remain, so the last
        /// block is only as long as the sounds, and a call after the end yields a WAV with no
        /// samples.
        /// </summary>
        public MemoryStream RenderToWAVNextBlock(int blockLengthMillis)
        {
            vb.Now();
            if (_currRenderState == null) _currRenderState = new RenderState();
            // For example, 20 ms gives 2500 ticks and round(2500*0.1764) = 441 samples.
            int ticksToWrite = blockLengthMillis * 125;
            int tickEnd = _currRenderState.currTick + ticksToWrite;
            if (tickEnd > this.calcTotalTicks() / 8)
            {
                tickEnd = this.calcTotalTicks() / 8;
                ticksToWrite = tickEnd - _currRenderState.currTick;
            }

            byte[][] rAMValueForChannel;
            rAMValueForChannel = new byte[NUM_CHANNELS][]{ 
                (byte[])System.Array.CreateInstance(typeof(byte), ticksToWrite), 
                (byte[])System.Array.CreateInstance(typeof(byte), ticksToWrite), 
                (byte[])System.Array.CreateInstance(typeof(byte), ticksToWrite)
            };

            int ticksRealWrittenSoFar = 0;
            while (_currRenderState.currTick < tickEnd)
            {
                // 125 ticks make one millisecond, so sounds start on the same millisecond keys as
                // in the microsecond renderer.
                if (_currRenderState.currTick % 125 == 0)
                {
                    int second = _currRenderState.currTick/125;
                    for (int c=0; c <= 2; c++)
                    {
                        {
                            if (_channelSounds[c] != null && _channelSounds[c].ContainsKey(second))
                            {
                                _currRenderState.currSound[c] = _channelSounds[c][second];
                                // Start this sound.
                                _currRenderState.currSound[c].EndAtTick = _currRenderState.currTick + _currRenderState.currSound[c].duration100ths * 1250;  // 1250 ticks per 1/100th of a second.
                                if (_currRenderState.currSound[c].noise > 0)
                                {
                                    // noise*16 µs expressed in 8 µs ticks; noise 5 gives a 10-tick
                                    // period, with a possible change every 5 ticks.
                                    _currRenderState.currNoisePeriod = (short)(_currRenderState.currSound[c].noise * 2);
                                }
                                if (_currRenderState.currSound[c].hardwardEnvShape != EEnvelopeShape.None)
                                {
                                    _currRenderState.currEnvShape = _currRenderState.currSound[c].hardwardEnvShape;
                                    // The ushort cast reads durations stored as negative shorts as
                                    // 32768 to 65535. The period is duration*32 ticks
                                    // (duration*256 µs) and is split into 16 steps below.
                                    _currRenderState.currEnvPeriod = (ushort)_currRenderState.currSound[c].hardwareEnvDuration * 32;
                                    if (_currRenderState.currEnvShape >= EEnvelopeShape.JumpUpRampDownRepeat && _currRenderState.currEnvShape <= EEnvelopeShape.JumpUpRampDownJumpUpStayUp)
                                    {
                                        _currRenderState.currEnvVolume = 15;     // 0 to 15
                                        _currRenderState.currEnvDirection = -1;
                                    } else {
                                        // RAMP UP
                                        _currRenderState.currEnvVolume = 0;     // 0 to 15
                                        _currRenderState.currEnvDirection = 1;
                                    }
                                }

                            }
                        }

                        // Start ticks and duration*1250 are both multiples of 125, so checking
                        // only on millisecond boundaries still meets the end tick exactly.
                        if (_currRenderState.currSound[c] != null && _currRenderState.currSound[c].EndAtTick == _currRenderState.currTick)
                        {
                            _currRenderState.currSound[c] = null;
                        }
                    }
                }

                for (int c=0; c <= 2; c++)
                {
                    if (_currRenderState.currSound[c] != null)
                    {
                        // Integer division flips the bit every amstradTone ticks, giving a full
                        // cycle of 2*amstradTone ticks, or amstradTone*16 µs. Tone 284 flips every
                        // 284 ticks, about 220 Hz. A tone of 0 throws DivideByZeroException.
                        rAMValueForChannel[c][ticksRealWrittenSoFar] = (byte)(((_currRenderState.currTick) / _currRenderState.currSound[c].amstradTone) & 1);
                    }
                }
                for (int c=0; c <= 2; c++)
                {
                    // Same half-period crossing test and shared random draw as in the microsecond
                    // renderer, measured in 8 µs ticks.
                    if (_currRenderState.currSound[c] != null && _currRenderState.currSound[c].noise > 0 && _currRenderState.currTick > 0)
                    {
                        // Start looking for periods (including switching between noise high & low) being crossed. If crossed, then pick a new random noiseOn
                        double progressThrough = (double)(_currRenderState.currTick % _currRenderState.currNoisePeriod) / _currRenderState.currNoisePeriod;

                        double progressThroughPrev = (double)((_currRenderState.currTick-1) % _currRenderState.currNoisePeriod) / _currRenderState.currNoisePeriod;
                        if ((progressThroughPrev < 0.5 && progressThrough >= 0.5) || (progressThroughPrev >= 0.5 && progressThrough < 0.5))
                        {
                            if (ticker == null) ticker = new Random();
                            _currRenderState.noiseOn = (ticker.NextDouble() > 0.5);
                        }
                        if (_currRenderState.noiseOn)
                        {
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = 1;
                        }
                    }
                }
                for (int c=0; c <= 2; c++)
                {
                    if (_currRenderState.currSound[c] != null)
                    {
                        if (_currRenderState.currSound[c].hardwardEnvShape == EEnvelopeShape.None)
                        {
                            // Only enable the amstrad volume for this, since we are not using the hardware envelope volume.
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = checked((byte)(rAMValueForChannel[c][ticksRealWrittenSoFar] * _currRenderState.currSound[c].amstradvolume));
                        }
                        else
                        {
                            // Hardware envelope shape & volume applies now.
                            if (_currRenderState.currTick % (_currRenderState.currEnvPeriod/16d) == 0)
                            {
                                // A step comes every currEnvPeriod/16 = duration*2 ticks. With a
                                // duration of 0 the double modulo gives NaN, which never equals 0,
                                // so the envelope keeps its starting level.
                                _currRenderState.currEnvVolume += (Int16)_currRenderState.currEnvDirection;        // Update envelope volume once per envelope step.

                                // Cutoff handling matches the microsecond renderer, plus final
                                // branches that pin any other shape at 15 and stop it.
                                if (_currRenderState.currEnvVolume > 15)
                                {
                                    // HIT THE UPPER CUTOFF
                                    if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownRampUpRepeat || _currRenderState.currEnvShape == EEnvelopeShape.RampUpRampDownRepeat)
                                    {
                                        // RAMP DOWN NOW
                                        _currRenderState.currEnvVolume = 14;
                                        _currRenderState.currEnvDirection = -1;
                                    } else if (_currRenderState.currEnvShape == EEnvelopeShape.RampUpJumpDownRepeat)
                                    {
                                        _currRenderState.currEnvVolume = 0;
                                    } else if (_currRenderState.currEnvShape == EEnvelopeShape.RampUpJumpDownSilence)
                                    {
                                        _currRenderState.currEnvVolume = 0;
                                        _currRenderState.currEnvDirection = 0;
                                    } else if (_currRenderState.currEnvShape == EEnvelopeShape.RampUpStayUp)
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                        _currRenderState.currEnvDirection = 0;
                                    } else
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                        _currRenderState.currEnvDirection = 0;
                                    }

                                } else if (_currRenderState.currEnvVolume == -1)
                                {
                                    // HIT THE LOWER CUTOFF
                                    if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownJumpUpStayUp)
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                        _currRenderState.currEnvDirection = 0;
                                    }
                                    else if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownRampUpRepeat || _currRenderState.currEnvShape == EEnvelopeShape.RampUpRampDownRepeat)
                                    {
                                        // RAMP UP NOW
                                        _currRenderState.currEnvVolume = 1;
                                        _currRenderState.currEnvDirection = 1;
                                    }
                                    else if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownRepeat)
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                    }
                                    else if (_currRenderState.currEnvShape == EEnvelopeShape.JumpUpRampDownSilence)
                                    {
                                        _currRenderState.currEnvVolume = 0;
                                        _currRenderState.currEnvDirection = 0;
                                    } else
                                    {
                                        _currRenderState.currEnvVolume = 15;
                                        _currRenderState.currEnvDirection = 0;
                                    }
                                }
                            }
                            rAMValueForChannel[c][ticksRealWrittenSoFar] = (byte)(rAMValueForChannel[c][ticksRealWrittenSoFar] * _currRenderState.currEnvVolume);
                        }
                    }
                }
                ticksRealWrittenSoFar++;
                _currRenderState.currTick++;
            }

            UInt32 samplesToWrite = (uint)Math.Round(ticksToWrite * 0.1764);       // 125 ticks per milli to 22.05Khz
            Int16[][] channelSampleData;
            channelSampleData = new Int16[NUM_CHANNELS][]{ 
                (Int16[])System.Array.CreateInstance(typeof(Int16), samplesToWrite), 
                (Int16[])System.Array.CreateInstance(typeof(Int16), samplesToWrite), 
                (Int16[])System.Array.CreateInstance(typeof(Int16), samplesToWrite)
            };

            // Tick scale is 5.6689343f ticks per sample
            float ticksPerSample = 5.6689343f;
            UInt32 currSample, endTick;
            UInt32 startTick;
            UInt32 runningVol;
            UInt32 avgVol;
            UInt32 tickWithRoundingAdded;
            for (currSample = 0; currSample < samplesToWrite; currSample++)
            {
                for (int c = 0; c < NUM_CHANNELS; c++)
                {
                    // Sample s covers ticks round(s*5.669) through round((s+1)*5.669)-1: sample 0
                    // covers ticks 0-5 and sample 1 covers 6-10, so the windows alternate between
                    // about 6 and 5 ticks.
                    startTick = (UInt32)Math.Round(currSample * ticksPerSample);
                    endTick = (UInt32)Math.Round(((currSample + 1) * ticksPerSample) - 1);
                    runningVol = 0;
                    for (tickWithRoundingAdded = startTick; tickWithRoundingAdded <= Math.Min(endTick, (UInt32)rAMValueForChannel[c].Length - 1); tickWithRoundingAdded ++)
                    {
                        runningVol = ((UInt32)(runningVol + rAMValueForChannel[c][tickWithRoundingAdded]));
                    }

                    // Round & convert AM values to sample values.
                    avgVol = (UInt32)Math.Round(((double)runningVol / (endTick - startTick + 1)));
                    // For example, level 15 on 3 of 6 ticks averages 7.5, which Math.Round takes
                    // to the even value 8, and that maps to 0.088388*10000 = 884.
                    channelSampleData[c][currSample] = (Int16)Math.Round(_volumes[avgVol] * 10000.0f);
                }
            }
            // BLEND all of the channels together now into one mono stream.
            for (tickWithRoundingAdded = 0; tickWithRoundingAdded < samplesToWrite; tickWithRoundingAdded++)
            {
                // Each channel peaks at 10000, so the three-way sum of at most 30000 fits in a
                // short without wrapping.
                channelSampleData[0][tickWithRoundingAdded] = (short)(channelSampleData[0][tickWithRoundingAdded] + channelSampleData[2][tickWithRoundingAdded]);
                channelSampleData[0][tickWithRoundingAdded] = (short)(channelSampleData[0][tickWithRoundingAdded] + channelSampleData[1][tickWithRoundingAdded]);
            }

            return makeWAVMemoryStream(channelSampleData[0]);
        }

        /// <summary>
        /// Renders from the current position to the end of the sounds as one block; the total in
        /// microseconds divided by 1000 gives the length in milliseconds. Because it resumes the
        /// shared render state, it returns only the remainder after earlier block calls, and a
        /// second call returns an empty WAV.
        /// </summary>
        public MemoryStream RenderToWAVEntirity()
        {
            int length;
            length = calcTotalTicks() / 1000;
            return RenderToWAVNextBlock(length);
        }

        /// <summary>
        /// Prefixes the samples with a 44-byte RIFF/WAVE header: a 16-byte fmt body and a data
        /// chunk of two bytes per sample. chunkSize counts everything after its own field: 4 for
        /// WAVE, 24 for the fmt chunk with its header, 8 for the data header, and the samples. For
        /// example, 441 samples give 882 + 36 = 918.
        /// </summary>
        private MemoryStream makeWAVMemoryStream(Int16[] sampleData)
        {
            UInt32 length;
            length = (uint)sampleData.Length * 2;
            UInt32 sampleRate = 22050;
            // Standard RIFF/WAVE header: 16-bit mono PCM.
            var m = new MemoryStream();
            // BinaryWriter writes little-endian, as WAV needs. It is not disposed, because
            // disposing it would also close m.
            var writer = new BinaryWriter(m);
            // Write(char[]) emits only the encoded characters, one byte each for these ASCII tags,
            // whereas Write(string) would add a length prefix.
            writer.Write("RIFF".ToCharArray());
            UInt32 chunkSize = (uint)(length + 8 + 24 + 4);
            writer.Write(chunkSize);
            writer.Write("WAVE".ToCharArray());
            writer.Write("fmt ".ToCharArray());
            writer.Write((UInt32)16);
            // Format 1 is integer PCM, followed by a channel count of 1.
            writer.Write((UInt16)1);
            writer.Write((UInt16)1);
            writer.Write(sampleRate);
            writer.Write(sampleRate * 2);       // Byte rate: sample rate * block align.
            // Block align: 2 bytes per mono 16-bit frame.
            writer.Write((UInt16)2);
            writer.Write((UInt16)16);
            writer.Write("data".ToCharArray());
            writer.Write(length);
            foreach (Int16 val in sampleData)
            {
                writer.Write(val);
            }
            // Capacity is set to exactly the bytes written (44 header bytes plus data); setting it
            // below the stream length would throw.
            m.Capacity = (int)(length + 8 + 24 + 12);
            m.Position = 0;     // Move back to start.
            return m;
        }

        /// <summary>
        /// Each channel counts only its entry with the largest start key: that start plus
        /// duration100ths*10 ms. The largest result across the four lists, times 1000, gives
        /// microseconds. For example, a last sound at 500 ms lasting 20 hundredths gives 700 ms, or
        /// 700000. With no sounds the result is 0.
        /// </summary>
        private int calcTotalTicks()        // Total number of ticks, respecting the "end tick" of each sound.
        {
            int ticksToRender = 0;
            int totalTicks;
            foreach (SortedList<int, soundInfo> chan in this._channelSounds)
            {
                if (chan != null && chan.Count > 0)
                {
                    int index, key;
                    soundInfo currInfo;
                    index = chan.Count - 1;
                    key = chan.Keys[index];
                    currInfo = chan[key];
                    totalTicks = (key + (currInfo.duration100ths * 10));
                    ticksToRender = Math.Max(ticksToRender, totalTicks);
                }
            }

            return ticksToRender * 1000;
        }

        /// <summary>
        /// Renders the whole timeline in one pass directly at 22050 samples per second, with no
        /// finer tick clock and no averaging. Volume is linear (amstradvolume*10000/15) instead of
        /// going through _volumes, and envelope sounds keep their raw 0/1 values. Sound state is
        /// local rather than _currRenderState, so the block renderers are affected only through
        /// EndAtTick on shared entries.
        /// </summary>
        internal System.IO.MemoryStream RenderToWAVOLD()
        {
            soundInfo[] chanSounds = new soundInfo[NUM_CHANNELS];
            float noiseFrequency = 0.0f;
            bool noiseOn = false;

            // calcTotalTicks counts microseconds: 0.02205 samples each.
            int totalTicks = (int)Math.Round(calcTotalTicks() * 0.02205);
            short[][] chanSampleData = new short[NUM_CHANNELS][]{ 
                (short[])System.Array.CreateInstance(typeof(Int16), totalTicks), 
                (short[])System.Array.CreateInstance(typeof(Int16), totalTicks), 
                (short[])System.Array.CreateInstance(typeof(Int16), totalTicks)
            };
            for (int tick = 0; tick < totalTicks; tick ++)
            {
                // The sample time is rounded to the nearest millisecond, and about 22 consecutive
                // samples share each value. A keyed sound is therefore restarted on each of those
                // samples, which pushes its EndAtTick later every time.
                int second = (int)Math.Round(tick / 22.05);
                for (int c=0; c <= 2; c++)
                {
                    if (_channelSounds[c] != null && _channelSounds[c].ContainsKey(second))
                    {
                        chanSounds[c] = _channelSounds[c][second];
                        // Start this sound.
                        chanSounds[c].EndAtTick = (int)Math.Round(tick + 22.05 * (chanSounds[c].duration100ths*10));
                        if (chanSounds[c].noise > 0)
                        {
                            noiseFrequency = chanSounds[c].NoiseFrequency;
                        }
                    }
                    // EndAtTick is an exact sample index, so the equality is met on that sample;
                    // because the start check comes first, a duration of 0 stays silent.
                    if (chanSounds[c] != null && chanSounds[c].EndAtTick == tick)
                    {
                        chanSounds[c] = null;
                    }
                }
                for (int c=0; c <= 2; c++)
                {
                    if (chanSounds[c] != null)
                    {
                        // Samples per tone cycle. The fractional part of tick/period is the phase,
                        // and the output is high in the second half of the cycle.
                        float pitchSamplePeriodInTicks = 22050.0f / chanSounds[c].Frequency;      // How many ticks between the tick that generates the sample high/low values.
                        float pitchSamplePointInTicks = tick / pitchSamplePeriodInTicks;
                        pitchSamplePointInTicks = (float)Math.Abs(pitchSamplePointInTicks - Math.Truncate(pitchSamplePointInTicks));        // Remainder.
                        if (pitchSamplePointInTicks >= 0.5)
                        {
                            chanSampleData[c][tick] = 1;
                        } else
                        {
                            chanSampleData[c][tick] = 0;
                        }
                    }
                }
                for (int c=0; c <= 2; c++)
                {
                    if (chanSounds[c] != null && chanSounds[c].noise > 0 && tick > 0)
                    {
                        // Start looking for periods (including switching between noise high & low) being crossed. If crossed, then pick a new random noiseOn
                        float noisePeriodInSamples = 22050.0f / noiseFrequency;
                        if (noisePeriodInSamples < 2) noisePeriodInSamples = 2;       // Minimum two ticks.
                        float thisTickPointFloat = tick / noisePeriodInSamples;
                        float thisTickPoint = (float)Math.Abs(thisTickPointFloat - Math.Truncate(thisTickPointFloat));        // Remainder.

                        float lastTickPointFloat = (tick - 1) / noisePeriodInSamples;
                        float lastTickPoint = (float)Math.Abs(lastTickPointFloat - Math.Truncate(lastTickPointFloat));        // Remainder.
                        // Rounding the phase gives 0 below one half and 1 from one half up, so the
                        // value changes when the phase crosses one half or wraps.
                        if (Math.Round(lastTickPoint, MidpointRounding.AwayFromZero) != Math.Round(thisTickPoint, MidpointRounding.AwayFromZero))
                        {
                            if (ticker == null) ticker = new Random();
                            noiseOn = (ticker.NextDouble() > 0.5);
                        }
                        if (noiseOn)
                        {
                            chanSampleData[c][tick] = 1;
                        }
                    }
                }
                for (int c=0; c <= 2; c++)
                {
                    // Only sounds without an envelope are scaled: level 15 gives 10000 and level 7
                    // gives 70000/15 = 4666.
                    if (chanSounds[c] != null && chanSounds[c].hardwardEnvShape == EEnvelopeShape.None)
                    {
                        // Full scale for one channel is 10000, so three channels fit in a short.
                        chanSampleData[c][tick] = (short)(chanSampleData[c][tick] * chanSounds[c].amstradvolume * 10000 / 15);
                    }
                }
            }

            // Mixes in place into channel 0.
            int j = totalTicks - 1;
            for (int tick = 0; tick <= j; tick = tick + 1)
            {
                chanSampleData[0][tick] = (short)(chanSampleData[0][tick] + chanSampleData[1][tick]);
                chanSampleData[0][tick] = (short)(chanSampleData[0][tick] + chanSampleData[2][tick]);
            }

            return makeWAVMemoryStream(chanSampleData[0]);
        }
    }
}
