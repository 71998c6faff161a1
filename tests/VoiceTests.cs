/*
 * Records a synthetic two-second signal from the test microphone input with the Opus wrapper at 8
 * kHz, then decodes the package back. The first test compares the signal's shape by normalized
 * correlation over small lags. The second checks that a half-second recording yields null, and
 * that cut or malformed packages decode to silence or to nothing.
 */
using System;
using System.Linq;
using POpusCodec;
using POpusCodec.Enums;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class VoiceTests : SceneTest
    {
        private static float[] Voice()
        {
            // 300 Hz and 1100 Hz at 8 kHz, peaking at 0.6.
            return Enumerable.Range(0, 16000).Select(i => 0.3f * (MathF.Sin(i * MathF.PI * 300 / 4000) + MathF.Sin(i * MathF.PI * 1100 / 4000))).ToArray();
        }

        [Fact]
        public void RecordsTwoSecondsAndDecodesThemBack()
        {
            float[] voice = Voice();
            Microphone.SetInput(voice);
            Opus opus = new Opus(SamplingRate.Sampling08000);
            opus.StartRecording();
            // Four 0.5 s frames record the full two seconds.
            Scene.Run(4, 0.5f);
            float[] decoded = opus.decodeClip(opus.StopRecording());

            Assert.Equal(voice.Length, decoded.Length);
            // The codec delays the signal by a few milliseconds.
            double best = Enumerable.Range(0, 100).Max(lag =>
            {
                double dot = 0, a = 0, b = 0;
                // The window leaves out the first and last samples. With lags up to 99, i + lag
                // stays below 15099, inside the 16000 samples.
                for (int i = 1000; i < 15000; i++)
                {
                    dot += voice[i] * decoded[i + lag];
                    a += voice[i] * voice[i];
                    b += decoded[i + lag] * decoded[i + lag];
                }

                // This is the cosine between the two windows: 1 means the same shape at any scale.
                return dot / Math.Sqrt(a * b);
            });
            Assert.True(best > 0.9, "correlation " + best);
            Assert.True(decoded.Max(MathF.Abs) < 0.9f, "clipped");
        }

        [Fact]
        public void ShortRecordingIsDroppedAndBrokenPackagesDecodeWhatTheyCan()
        {
            Microphone.SetInput(Voice());
            Opus opus = new Opus(SamplingRate.Sampling08000);
            opus.StartRecording();
            Scene.Run(1, 0.5f);
            Assert.Null(opus.StopRecording());

            opus.StartRecording();
            Scene.Run(4, 0.5f);
            byte[] package = opus.StopRecording();
            Assert.NotNull(package);
            float[] decoded = opus.decodeClip(package[..(package.Length / 2)]);
            // Half the bytes still decode to all 16000 samples, with sound in the first quarter
            // and silence in the last.
            Assert.Equal(16000, decoded.Length);
            Assert.Contains(decoded[..4000], s => s != 0f);
            Assert.All(decoded[12000..], s => Assert.Equal(0f, s));
            Assert.Empty(opus.decodeClip(new byte[] { 1, 2, 3 }));
            Assert.Empty(opus.decodeClip(BitConverter.GetBytes(100000)));
        }
    }
}
