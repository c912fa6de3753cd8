/*
 * Reads and writes a position frame made of one timestamp-format byte and a big-endian position.
 * The internal constructor parses the frame body from the stream and sets _MustDrop if the format
 * is undefined or more than eight position bytes remain. FrameStream writes the header, the format
 * byte and eight position bytes.
 */
using System;
using System.IO;

namespace MP3TAGEDITTOR.ID3v2Frames.StreamFrames
{
	public class PositionSynchronisedFrame:Frame
	{
		private TimeStamps _TimeStamp;
		private long _Position;

		internal PositionSynchronisedFrame(string FrameID,FrameFlags Flags,
			FileStream Data,int Length):base(FrameID,Flags)
		{	
			// Timestamp Format
			_TimeStamp=(TimeStamps)Data.ReadByte();
			if(!IsValidEnumValue(_TimeStamp,ValidatingErrorTypes.ID3Error)) {
				_MustDrop=true;
				return;
			}

			// Decrease Length (used Timestamp)
			Length--;

			// Position must fit in eight bytes
			if(Length<0 || Length>8) {
				_MustDrop=true;
				return;
			}

			// Position in miliseconds in bytes format
			byte[] b=new byte[8];
			byte[] c=new byte[Length];
			Data.Read(c,0,Length);
			// Right-aligns a shorter field so it zero-pads on the left: bytes 01 F4 become 00 00
			// 00 00 00 00 01 F4, then Reverse gives 500.
			c.CopyTo(b,8-c.Length);
			Array.Reverse(b);
			_Position=BitConverter.ToInt64(b,0);
		}

		public PositionSynchronisedFrame(FrameFlags Flags,TimeStamps TimeStamp,
			long Position):base("POSS",Flags)
		{
			// Assigning through the setter rejects an undefined format with ArgumentException.
			this.TimeStamp=TimeStamp;
			_Position=Position;
		}

		public TimeStamps TimeStamp
		{
			get { return _TimeStamp; }
			set {
				if(!Enum.IsDefined(typeof(TimeStamps),value)) {
					throw new ArgumentException("This is not valid value for TimeStamp");
				}
				_TimeStamp=value;
			}
		}

		public long Position
		{
			get { return _Position; }
			set { _Position=value; }
		}

		#region Frame Abstract Interface Implementation
		public override bool IsAvailable
		{
			get { return true; }
		}

		public override MemoryStream FrameStream(int MinorVersion)
		{
			MemoryStream FrameStr=FrameHeader(MinorVersion);
			FrameStr.WriteByte((byte)_TimeStamp);
			byte[] b=BitConverter.GetBytes(_Position);

			Array.Reverse(b);
			FrameStr.Write(b,0,8);
			return FrameStr;
		}

		public override int Length
		{
			// Nine bytes: one for the format and eight for the position, as FrameStream always
			// writes.
			get { return 9; }
		}
		#endregion
	}
}
