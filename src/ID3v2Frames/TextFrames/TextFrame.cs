using System;
using System.IO;
using System.Text;

namespace MP3TAGEDITTOR.ID3v2Frames.TextFrames
{
	/// <summary>
	/// Text frame (T... but TXXX): one encoding byte followed by the text.
	/// </summary>
	public class TextFrame:Frame
	{
		private string _Text;

		internal TextFrame(string FrameID,FrameFlags Flags,
			FileStream Data,int Length):base(FrameID,Flags)
		{
			// 0 is ISO-8859-1, 1 UTF-16 with a byte order mark, 2 UTF-16BE, 3 UTF-8.
			int TextEncoding=Data.ReadByte();
			byte[] b=new byte[Math.Max(Length-1,0)];
			Data.Read(b,0,b.Length);
			int Start=0;
			Encoding Coding=Encoding.GetEncoding(28591);
			if(TextEncoding==1 && b.Length>=2) {
				Coding=(b[0]==0xFE) ? Encoding.BigEndianUnicode : Encoding.Unicode;
				Start=2;
			}
			else if(TextEncoding==2) {
				Coding=Encoding.BigEndianUnicode;
			}
			else if(TextEncoding==3) {
				Coding=Encoding.UTF8;
			}
			_Text=Coding.GetString(b,Start,b.Length-Start).TrimEnd('\0');
		}

		public TextFrame(string FrameID,FrameFlags Flags,string Text):base(FrameID,Flags)
		{
			_Text=Text;
		}

		public string Text
		{
			get { return _Text; }
			set { _Text=value; }
		}

		/// <summary>
		/// The encoding byte and the text: ISO-8859-1 where every character fits, else UTF-16 with
		/// a byte order mark.
		/// </summary>
		private byte[] TextBytes()
		{
			foreach(char c in _Text) {
				if(c>0xFF) {
					byte[] Unicode=Encoding.Unicode.GetBytes(_Text);
					byte[] b=new byte[Unicode.Length+3];
					b[0]=1;
					b[1]=0xFF;
					b[2]=0xFE;
					Unicode.CopyTo(b,3);
					return b;
				}
			}
			byte[] Latin=new byte[_Text.Length+1];
			Encoding.GetEncoding(28591).GetBytes(_Text,0,_Text.Length,Latin,1);
			return Latin;
		}

		#region Frame Abstract Interface Implementation
		// An empty text is not written, so setting it removes the frame.
		public override bool IsAvailable
		{
			get { return _Text.Length>0; }
		}

		public override MemoryStream FrameStream(int MinorVersion)
		{
			MemoryStream FrameStr=FrameHeader(MinorVersion);
			byte[] b=TextBytes();
			FrameStr.Write(b,0,b.Length);
			return FrameStr;
		}

		public override int Length
		{
			get { return TextBytes().Length; }
		}
		#endregion
	}
}
