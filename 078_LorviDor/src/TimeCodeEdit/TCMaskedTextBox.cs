/*
 * A masked text box for typing a time code, with hours at positions 0-1, minutes at 3-4, seconds
 * at 6-7, frames at 9-10 and a ',' or '.' at 11. PreProcessMessage checks each typed character
 * against IsCharValid at the caret position and swallows the ones it rejects. On the Left and
 * Right keys it first pulls the caret back onto a space in the current field. Only24Hours caps the
 * hours at 23, and VideoFormat sets the limit for the frames.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using IpdDataObject;
using Log;

namespace LorviDor.TimeCodeEdit
	{
	public class TCMaskedTextBox : MaskedTextBox
		{
		int m_LogType = 42;
	
		/// <summary>
		/// Defaults to true here, which limits the hours to 00-23.
		/// </summary>
		private bool m_Only24Hours = true;
		/// <summary>
		/// Compared with the LSMVideo values in IsCharValid; a value matching none of them rejects
		/// any second frame digit after a '2'.
		/// </summary>
		private byte m_VideoFormat = 0;

		public bool Only24Hours
			{
			get { return m_Only24Hours; }
			set { m_Only24Hours = value; }
			}
		public Byte VideoFormat
			{
			get { return m_VideoFormat; }
			set { m_VideoFormat = value; }
			}

		private System.ComponentModel.IContainer components = null;

		public TCMaskedTextBox()
			{
			InitializeComponent();
			}
		public override bool PreProcessMessage( ref Message msg )
			{
			try
				{
				if ( this.Visible )
					{
					// ModifierKeys occupies the high bits, so while Shift, Ctrl or Alt is held
					// keyData no longer equals Keys.Left or Keys.Right, while the (char) cast
					// keeps only the low 16 bits.
					int keyData =
						(int)msg.WParam | (int)ModifierKeys;
					if ( msg.Msg == 258 )
						{
						// The base class sees the message first and a true result is returned as
						// is; otherwise 13 and 27 pass on with false, rejected characters are
						// swallowed with true, and accepted ones fall through to the base call at
						// the end.
						if ( base.PreProcessMessage( ref msg ) == false )
							{
							if ( keyData == 13 )
								return false;
							if ( keyData == 27 )
								return false;
							if ( IsCharValid( this.SelectionStart , (char)keyData ) == false )
								return true;
							}
						else return true;
						}
					else
						{
						if ( keyData == (int)Keys.Right || keyData == (int)Keys.Left )
							{
							// Before the base moves the caret, the caret is pulled back onto a
							// space: from 1, 4 or 7 by one step, and from 2, 5 or 8 by two steps
							// if that character is a space, else by one; with the caret at 5 and
							// Text[3] == ' ', it moves to 3.
							if ( this.SelectionStart == 1 || this.SelectionStart == 4 || this.SelectionStart == 7 )
								{
								if ( this.Text[this.SelectionStart - 1] == ' ' )
									this.Select( this.SelectionStart - 1 , 0 );
								}
							else
								if ( this.SelectionStart == 2 || this.SelectionStart == 5 || this.SelectionStart == 8 || this.SelectionStart == 10 || this.SelectionStart == 11 )
								{
								if ( this.SelectionStart != 10 && this.SelectionStart != 11 )
									{
									if ( this.Text[this.SelectionStart - 2] == ' ' )
										this.Select( this.SelectionStart - 2 , 0 );
									else
										if ( this.Text[this.SelectionStart - 1] == ' ' )
										this.Select( this.SelectionStart - 1 , 0 );
									}
								else
									{
									// At 10 or 11 a caret beyond the text length is moved back to
									// the text length.
									if ( this.Text.Length >= this.SelectionStart )
										{
										if ( this.Text[this.SelectionStart - 1] == ' ' )
											this.Select( this.SelectionStart - 1 , 0 );
										}
									else
										this.Select( this.SelectionStart - ( this.SelectionStart - this.Text.Length ) , 0 );
									}
								}
							else if ( this.SelectionStart == 12 )
								this.Select( this.SelectionStart - 3, 0 );
							}
						return base.PreProcessMessage( ref msg );
						}
					}
				return base.PreProcessMessage( ref msg );
				}
			catch ( Exception Ex )
				{
				Log.CLog.Log.AddException( m_LogType, Ex );
				return base.PreProcessMessage( ref msg );
				}
			}
		
		private bool IsCharValid( int currentPosition , char curChar )
			{
			try
				{
				// Evite les sauts de position lors de la  validation du char
				if ( currentPosition == 2 )
					currentPosition = 3;
				else if ( currentPosition == 5 )
					currentPosition = 6;
				else if ( currentPosition == 8 )
					currentPosition = 9;


				// Because of the remap above, a caret on separator 2, 5 or 8 is validated as the
				// first digit of the following field.
				if ( currentPosition >= 0 && currentPosition < 2 )
					{
					if ( currentPosition == 0 ) //primary digits hours
						{
						if ( m_Only24Hours )
							{
							// A '2' as the first hour digit is allowed only when the next
							// character is a space or 0-3, or the whole text is selected; with '5'
							// next it would make 25, so it is rejected.
							if ( curChar == '0' || curChar == '1' || ( curChar == '2' && this.Text[currentPosition + 1] == ' '
								|| ( curChar == '2' && this.Text[currentPosition + 1] >= '0' && this.Text[currentPosition + 1] < '4' )
								|| ( curChar == '2' && this.SelectionLength == this.Text.Length ) ) )
								return true;
							else return false;
							}
						else
							{
							if ( curChar == '0' || curChar == '1' || curChar == '2' || curChar == '3' || curChar == '4' || curChar == '5' || curChar == '6' || curChar == '7' || curChar == '8' || curChar == '9' )
								return true;
							else return false;
							}
						}
					else // second digits hours
						{
						if ( m_Only24Hours )
							{
							if ( this.Text[currentPosition - 1] == '2' )
								{
								if ( curChar >= '0' && curChar <= '3' )
									return true;
								else return false;
								}
							else
								{
								if ( curChar >= '0' && curChar <= '9' )
									return true;
								else return false;
								}
							}
						else
							{
							if ( curChar == '0' || curChar == '1' || curChar == '2' || curChar == '3' || curChar == '4' || curChar == '5' || curChar == '6' || curChar == '7' || curChar == '8' || curChar == '9' )
								return true;
							else return false;
							}
						}
					}
				else if ( currentPosition >= 3 && currentPosition < 5 )
					{
					if ( currentPosition == 3 ) // digits minut
						{
						if ( curChar >= '0' && curChar <= '5' )
							return true;
						else return false;
						}
					else // second digits minut
						{
						if ( curChar >= '0' && curChar <= '9' )
							return true;
						else return false;
						}
					}
				else if ( currentPosition >= 6 && currentPosition < 8 )
					{
					if ( currentPosition == 6 ) // digits second
						{
						if ( curChar >= '0' && curChar <= '5' )
							return true;
						else return false;
						}
					else // second digits second
						{
						if ( curChar >= '0' && curChar <= '9' )
							return true;
						else return false;
						}
					}
				else if ( currentPosition >= 9 && currentPosition < 11 )
					{
					// Frames start with 0-2; after a '2', Pal allows 0-4 (up to 24) and both NTSC
					// formats allow any digit.
					if ( currentPosition == 9 ) // digits frame
						{
						if ( curChar == '0' || curChar == '1' || curChar == '2' )
							return true;
						else return false;
						}
					else    // second digits frame
						{
						if ( this.Text[currentPosition - 1] == '2' )
							{
							if ( (m_VideoFormat == (byte)LSMVideo.Pal && curChar >= '0' && curChar <= '4') ||
								( m_VideoFormat == (byte)LSMVideo.NTSCDropFrame || m_VideoFormat == (byte)LSMVideo.NTSCNoDropFrame )
								&& ( curChar >= '0' && curChar <= '9' ) )
								return true;
							else return false;
							}
						else
							{
							if ( curChar >= '0' && curChar <= '9' )
								return true;
							else return false;
							}
						}
					}
				else if ( currentPosition == 11 )
					{
					// Position 11 takes only ',' or '.'; later positions accept any character.
					if ( curChar == ',' || curChar == '.' )
						return true;
					else return false;
					}
				return true;
				}
			catch ( Exception ex )
				{
				// Errors, such as reading Text past its end, are logged and the character is then
				// accepted.
				Log.CLog.Log.AddException( m_LogType , ex );
				}
			return true;
			}

		#region " Component Designer generated code "

		/// <summary>
		/// Disposes the container created in InitializeComponent before the base class disposes.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if ( disposing && components != null )
				{
				components.Dispose();
				}
			base.Dispose( disposing );
			}

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			}

		#endregion
		}
	}
