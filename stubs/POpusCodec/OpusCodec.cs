// Stand-in for the POpusCodec plugin (an Opus encoder and decoder over the native libopus): hands the
// coding on to the Concentus package, Opus in C#.
using System;
using Concentus;
using Concentus.Enums;
using POpusCodec.Enums;

namespace POpusCodec.Enums
{
    public enum Channels
    {
        Mono = 1,
        Stereo = 2,
    }

    /// <summary>
    /// The rates Opus codes at; the value is the rate in Hz.
    /// </summary>
    public enum SamplingRate
    {
        Sampling08000 = 8000,
        Sampling12000 = 12000,
        Sampling16000 = 16000,
        Sampling24000 = 24000,
        Sampling48000 = 48000,
    }

    public enum OpusApplicationType
    {
        Voip = 2048,
        Audio = 2049,
        RestrictedLowDelay = 2051,
    }

    public enum OpusStatusCode
    {
        OK = 0,
        BadArguments = -1,
        BufferTooSmall = -2,
        InternalError = -3,
        InvalidPacket = -4,
        Unimplemented = -5,
        InvalidState = -6,
        AllocFail = -7,
    }
}

namespace POpusCodec
{
    /// <summary>
    /// Encodes one frame of 20 ms per call.
    /// </summary>
    public sealed class OpusEncoder : IDisposable
    {
        private readonly IOpusEncoder m_Encoder;
        private readonly byte[] m_Packet = new byte[4000];

        public OpusEncoder(SamplingRate inputSamplingRateHz, Channels numChannels, int bitrate, OpusApplicationType applicationType)
        {
            m_Encoder = OpusCodecFactory.CreateEncoder((int)inputSamplingRateHz, (int)numChannels, (OpusApplication)applicationType);
            m_Encoder.Bitrate = bitrate;
            FrameSizePerChannel = (int)inputSamplingRateHz / 50;
        }

        public int FrameSizePerChannel { get; private set; }

        /// <summary>
        /// Encodes one frame (FrameSizePerChannel samples per channel, interleaved) into one packet.
        /// </summary>
        public byte[] Encode(float[] pcmSamples)
        {
            int length = m_Encoder.Encode(pcmSamples, FrameSizePerChannel, m_Packet, m_Packet.Length);
            return m_Packet.AsSpan(0, length).ToArray();
        }

        public void Dispose()
        {
            m_Encoder.Dispose();
        }
    }

    public sealed class OpusDecoder : IDisposable
    {
        private readonly IOpusDecoder m_Decoder;
        private readonly float[] m_Pcm;
        private readonly int m_MaxFrameSize;
        private readonly int m_Channels;

        public OpusDecoder(SamplingRate outputSamplingRateHz, Channels numChannels)
        {
            m_Decoder = OpusCodecFactory.CreateDecoder((int)outputSamplingRateHz, (int)numChannels);
            m_Channels = (int)numChannels;
            m_MaxFrameSize = (int)outputSamplingRateHz * 120 / 1000;
            m_Pcm = new float[m_MaxFrameSize * m_Channels];
        }

        /// <summary>
        /// Decodes one packet into interleaved samples.
        /// </summary>
        public float[] DecodePacketFloat(byte[] packetData)
        {
            int samples = m_Decoder.Decode(packetData, m_Pcm, m_MaxFrameSize, false);
            return m_Pcm.AsSpan(0, samples * m_Channels).ToArray();
        }

        public void Dispose()
        {
            m_Decoder.Dispose();
        }
    }
}
