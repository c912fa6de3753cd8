using System;
using System.IO;
using System.Text;

namespace MP3TAGEDITTOR.ID3v2Frames
{
	/// <summary>
	/// Base of every ID3v2 frame: its ID, its flags and its ten-byte header.
	/// </summary>
	public abstract class Frame
	{
		private string _FrameID;
		private FrameFlags _Flags;
		// Set by a frame that must not be kept; the tag leaves such a frame out.
		protected internal bool _MustDrop;

		protected Frame(string FrameID,FrameFlags Flags)
		{
			_FrameID=FrameID;
			_Flags=Flags;
		}

		public string FrameID
		{
			get { return _FrameID; }
		}

		protected bool IsValidEnumValue(Enum Value,ValidatingErrorTypes ErrorType)
		{
			return Enum.IsDefined(Value.GetType(),Value);
		}

		/// <summary>
		/// The ID, the size from Length (32-bit big-endian in version 2.3, syncsafe in 2.4) and the
		/// two flag bytes.
		/// </summary>
		protected MemoryStream FrameHeader(int MinorVersion)
		{
			MemoryStream Header=new MemoryStream();
			Header.Write(Encoding.ASCII.GetBytes(_FrameID),0,4);
			int Bits=(MinorVersion==4) ? 7 : 8;
			for(int i=3;i>=0;i--) {
				Header.WriteByte((byte)((Length>>(Bits*i))&((1<<Bits)-1)));
			}
			Header.WriteByte((byte)((int)_Flags>>8));
			Header.WriteByte((byte)_Flags);
			return Header;
		}

		public abstract bool IsAvailable { get; }

		public abstract MemoryStream FrameStream(int MinorVersion);

		public abstract int Length { get; }
	}
}
