using System.IO;

namespace MP3TAGEDITTOR.ID3v2Frames.BinaryFrames
{
	/// <summary>
	/// Any frame that this program does not edit: its bytes are kept and written back unchanged.
	/// </summary>
	public class RawFrame:Frame
	{
		private byte[] _Data;

		internal RawFrame(string FrameID,FrameFlags Flags,
			FileStream Data,int Length):base(FrameID,Flags)
		{
			_Data=new byte[Length];
			Data.Read(_Data,0,Length);
		}

		#region Frame Abstract Interface Implementation
		public override bool IsAvailable
		{
			get { return true; }
		}

		public override MemoryStream FrameStream(int MinorVersion)
		{
			MemoryStream FrameStr=FrameHeader(MinorVersion);
			FrameStr.Write(_Data,0,_Data.Length);
			return FrameStr;
		}

		public override int Length
		{
			get { return _Data.Length; }
		}
		#endregion
	}
}
