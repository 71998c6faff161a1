/*
 * Records from the default microphone, then turns the samples into a byte stream of Opus packets
 * and back. The constructor overwrites the static sampling rate shared by every instance and
 * builds one encoder and one decoder. Callers pair StartRecording with StopRecording, which
 * returns the encoded bytes, and Destroy releases both codecs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using POpusCodec.Enums;

namespace POpusCodec
{
	public class Opus
	{
		public static Channels opusChannels = Channels.Mono;
		public static SamplingRate opusSamplingRate = SamplingRate.Sampling08000;

		public Opus(SamplingRate samplingRate)
		{
			opusSamplingRate = samplingRate;

			decoder = new OpusDecoder(opusSamplingRate, opusChannels);
			encoder = new OpusEncoder(opusSamplingRate, opusChannels, (int)opusSamplingRate, opusApplicationType);

			// A package holds one encoder frame for every channel and is the unit that both
			// encodeClip and decodeClip work in.
			packageSize = encoder.FrameSizePerChannel * (int)opusChannels;
		}

		private bool IsRecording = false;
		/// <summary>
		/// Clip length in seconds passed to Microphone.Start; the clip does not loop, so it cannot
		/// hold more than this.
		/// </summary>
		private int maxRecordTime = 10;
		private float recordTime = 0;
		private int packageSize;

		private OpusApplicationType opusApplicationType = OpusApplicationType.Voip;

		private OpusEncoder encoder;
		private OpusDecoder decoder;
		private AudioClip m_AudioClip;

		public void StartRecording()
		{
			if (IsRecording)
			{
				return;
			}
			if (Microphone.IsRecording(null))
			{
				return;
			}
			// 如果没有录音设备 就终止
			if (Microphone.devices.Length == 0)
			{
				return;
			}

			Debug.Log("start recording");

			//开始录制
			m_AudioClip = Microphone.Start(null, false, maxRecordTime, (int)opusSamplingRate);

			IsRecording = true;
			recordTime = Time.time;
		}

		public void Destroy()
		{
			Debug.Log("OnDestroy");
			decoder.Dispose();
			decoder = null;
			encoder.Dispose();
			encoder = null;
		}

		/// <summary>
		/// 停止录音
		/// </summary>
		public byte[] StopRecording()
		{
			if (!IsRecording)
			{
				return null;
			}

			if (m_AudioClip == null)
			{
				return null;
			}
			if (Microphone.devices.Length == 0)
			{
				return null;
			}
			//录音时间过短 取消
			if (Time.time - recordTime < 1)
			{
				Microphone.End(null);
				IsRecording = false;
				return null;
			}

			//结束录音
			int position = Math.Min(Microphone.GetPosition(null), m_AudioClip.samples * m_AudioClip.channels);

			// A zero position is taken to mean the full clip, so every sample is read.
			if (position == 0)
			{
				position = m_AudioClip.samples * m_AudioClip.channels;
			}

			Microphone.End(null);

			//转换数据
			float[] allData = new float[position];
			m_AudioClip.GetData(allData, 0);

			//清空数据
			m_AudioClip = null;
			IsRecording = false;

			return encodeClip(allData);
		}

		/// <summary>
		/// The output is a 4-byte original sample count, then a 2-byte length and the encoded bytes
		/// for each full package. For example, with a 160-sample package, 500 samples give three
		/// packets and the last 20 are dropped, while the header still reads 500.
		/// </summary>
		public byte[] encodeClip(float[] data)
		{
			int position = 0;

			List<byte> result = new List<byte>();

			float[] temp = new float[packageSize];

			for (; data.Length >= position + packageSize; position += packageSize)
			{
				Array.ConstrainedCopy(data, position, temp, 0, packageSize);
				byte[] buffer = encoder.Encode(temp);

				result.AddRange(BitConverter.GetBytes((Int16)buffer.Length));

				result.AddRange(buffer);
			}

			result.InsertRange(0, BitConverter.GetBytes(data.Length));

			return result.ToArray();
		}

		/// <summary>
		///  转换音频数据 
		/// </summary>
		public float[] decodeClip(byte[] data)
		{
			byte[] temp = new byte[packageSize];

			int position = 0;

			int result_position = 0;

			int INT16byte = 2;

			int INT32byte = 4;

			if (data == null || data.Length < INT32byte)
			{
				return new float[0];
			}

			int audioClipLength = BitConverter.ToInt32(data, position);
			position += INT32byte;

			// 每个包至少有两个字节的长度头, 剩余不足一包的采样不会被编码
			long maxClipLength = ((long)(data.Length - INT32byte) / INT16byte + 1) * packageSize;
			if (audioClipLength < 0 || audioClipLength > maxClipLength)
			{
				return new float[0];
			}

			float[] result = new float[audioClipLength];

			while (data.Length - position >= INT16byte)
			{
				Int16 packageLength = BitConverter.ToInt16(data, position);
				position += INT16byte;

				if (packageLength < 0 || packageLength > temp.Length || packageLength > data.Length - position)
				{
					break;
				}

				System.Buffer.BlockCopy(data, position, temp, 0, packageLength);
				position += packageLength;

				float[] buffer = decoder.DecodePacketFloat(temp[..packageLength]);

				// Stops rather than overrun the array sized by the header; any samples not filled
				// stay zero.
				if (buffer.Length > result.Length - result_position)
				{
					break;
				}

				Array.ConstrainedCopy(buffer, 0, result, result_position, buffer.Length);
				result_position += buffer.Length;
			}

			return result;
		}
	}
}
