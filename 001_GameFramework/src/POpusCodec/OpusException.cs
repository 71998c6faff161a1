/*
 * An exception that carries the Opus status code it was given at construction, readable through
 * StatusCode, alongside its message.
 */
using System;

using POpusCodec.Enums;

namespace POpusCodec
{
	public class OpusException : Exception
	{
		private OpusStatusCode _statusCode;

		public OpusStatusCode StatusCode
		{
			get
			{
				return _statusCode;
			}
		}

		public OpusException(OpusStatusCode statusCode, string message)
			: base(message)
		{
			_statusCode = statusCode;
		}
	}
}
