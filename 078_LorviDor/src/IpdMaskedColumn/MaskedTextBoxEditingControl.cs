using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using IpdDataObject;
using Log.CLog;
using CLog = Log.CLog;

namespace LorviDor.IpdMaskedColumn
{
    /// <summary>
    /// Editing control for a DataGridView cell whose mask type picks the layout: plain timecode
    /// "00:00:00:00" (or ';' before frames for Drop30), offset timecode with a leading sign, speed,
    /// or seconds/frames. Set VideoFormat before editing starts, because both the mask and the
    /// frame limits depend on it.
    /// </summary>
    public class MaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        //멤버변수 선언부
        //실행하는 순간 Video Format에 대한 정보를 얻어 이를 바탕으로 TimeCode의 형식을 결정한다.
        //아래는 현재 VideoFormat정보를 저장하는 변수로 set get 프로퍼티를 정의해 외부에서 사용한다.
        protected byte m_VideoFormat = 0;
        protected int rowIndex;
        protected DataGridView dataGridView;
        protected bool valueChanged = false;

        private int m_LogType = (int)LogType.DATA_EDITTING;

        protected MaskedTextBoxColumn.MaskType m_MaskType = MaskedTextBoxColumn.MaskType.Nothing;

        public MaskedTextBoxEditingControl() : base()
		{                       
			// Overwrite mode keeps the text at the mask's fixed length, so each key replaces the
			// character under the cursor. That is what lets IsCharValid judge a key purely by its
			// position.
			InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite; //현재 위치를 입력키에 따라 덮어써서 수정하도록 한다
            // Invariant culture keeps the mask's separators as the literal ':' and '.', so the
            // positional checks and the fixed indexes in ValidateTC stay valid on every locale.
            Culture = CultureInfo.InvariantCulture; //문화권 설정에 따라 숫자입력이 자동으로 바뀌도록 되어 있는데 이를 방지한다.
        }

        //키 입력이 들어왔을 때 처리하는 곳으로 현재 입력 기호가 올바른지 체크해서 처리함
        public override bool PreProcessMessage(ref Message msg)
        {
            try
            {
                // ModifierKeys is OR-ed in, so a character typed with Shift, Ctrl or Alt held no
                // longer equals 13 or 27 and falls through to the positional check instead.
                int keyValue = (int)msg.WParam | (int)ModifierKeys;
                // Only WM_CHAR is filtered here. Key-down messages and navigation keys pass
                // straight to the base class.
                if (msg.Msg == 0x102) /* WM_CHAR */
                {
                    //먼저 기존의 메시지에 대한 결과를 체크

                    //기존 메시지 프로세스에서 캐치되지 않은 메시지의 경우 추가로 int처리를 한다.
                    //enter, esc는 여기서 처리해서 부모쪽으로 넘기는데 처리를 안하면 컴포넌트에서 날아간 메시지를 옆쪽의 DGB에서
                    //캐치해서 처리하므로 편집기가 여러개 열려있다. 이런 사태를 방지하기 위해 처리한다.
                    if (!base.PreProcessMessage(ref msg))
                    {
                        // Enter is turned into Tab, so the grid commits the cell and moves on
                        // instead of passing Enter to a neighbouring control and leaving several
                        // editors open.
                        if (keyValue == 13)
                        {
                            SendKeys.Send("{TAB}");
                            return false;
                        }
                        // Esc is left to the grid to cancel the edit. Returning false here stops
                        // the character from reaching IsCharValid.
                        if (keyValue == 27)
                        {
                            return false;
                        }

                        //숫자가 아닌 다른 키가 들어왔는지 체크한다.
                        if (!IsCharValid(SelectionStart, (char)keyValue))
                        {
                            // Returning true marks the message as handled, so a rejected character
                            // is dropped and never reaches the text box.
                            return true;
                        }
                    }
                    else
                    {
                        // The base class already handled the message, so it is reported as handled
                        // and not processed a second time.
                        return true;
                    }
                }
                return base.PreProcessMessage(ref msg);
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // If an exception is thrown, the message is still passed to the base class, so input
            // is never swallowed by an error.
            return base.PreProcessMessage(ref msg);
        }

        //현재 커서 위치에 입력된 문자가 유효한지 아닌지 체크하는 함수
        private bool IsCharValid(int currentPosition, char curChar)
        {
            try
            {
                //frame이면 숫자0~9까지오는데 2까지는 0~5로 땜질하고 그 뒤로는 0~9로 처리한다.
                if (m_MaskType == MaskedTextBoxColumn.MaskType.SecondFrame)
                {
                    // When the cursor sits on the separator, the position is moved to the next
                    // digit, because overwrite mode will skip the literal and write there.
                    if (currentPosition == 2)//"00:00:00.00"에서 실제 포지션보다 늦게 오기때문에 이를 수정해 준다
                    {
                        currentPosition = 3;
                    }

                    if (currentPosition >= 0 && currentPosition < 2)
                    {
                        if (currentPosition == 0)
                        {
                            if ((curChar >= '0' && curChar <= '5'))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if ((curChar >= '0' && curChar <= '9'))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else if (currentPosition >= 3 && currentPosition <= 4)
                    {
                        if (currentPosition == 3)
                        {
                            // The first frame digit is limited to 0 to 2. The second digit is then
                            // checked against the video format.
                            if (curChar == '0' || curChar == '1' || curChar == '2')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            //앞에 문자가 2인 경우 
                            if (this.Text[currentPosition - 1] == '2')
                            {
                                //PAL인 경우 : 20~24
                                if (m_VideoFormat == (byte)EnumVideoFormat.PAL
                                    && (curChar >= '0' && curChar <= '4'))
                                {
                                    return true;
                                }
                                //NTSC나 Drop Frame인 경우 : 20~29
                                else if ((m_VideoFormat == (byte)EnumVideoFormat.NTSC ||
                                m_VideoFormat == (byte)EnumVideoFormat.Drop30)
                                    && (curChar >= '0' && curChar <= '9'))
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if ((curChar >= '0' && curChar <= '9'))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }

                    }
                }
                else if (m_MaskType == MaskedTextBoxColumn.MaskType.Nothing) //"00:00:00:00"의 경우 normal과 44.1khz의 경우의 자료를 구분해서 처리한다.
                {
                    //각 콜론Mask이 들어갈수 있는 자리에 커서를 두면 그 다음 커서로 보내주는 처리를 한다.
                    //콜론 MASK 가 모두 3곳이므로 각각 해준다.
                    //이런 처리가 필요한 곳은 첫번째 콜론위치 2/5/8 인데 각각더한 1을 해준다.
                    if (currentPosition == 2)//"00:00:00.00"에서 실제 포지션보다 늦게 오기때문에 이를 수정해 준다
                    {
                        currentPosition = 3;
                    }
                    else if (currentPosition == 5)
                    {
                        currentPosition = 6;
                    }
                    else if (currentPosition == 8)
                    {
                        currentPosition = 9;
                    }

                    //시(HH)에 해당하는 부분으로 
                    if (currentPosition >= 0 && currentPosition < 2)
                    {
                        //첫번째 자리는 0,1,2만 올 수 있다. 
                        // 두번째 문자가 공백이거나 0~3일 때만 2가 올수 있다.
                        // PAL : HH 00~23   NTSC : HH 00~23
                        if (currentPosition == 0)
                        {
                            // A leading 2 is accepted only if the hour's second digit is still
                            // blank or 0 to 3, so an hour such as 24 cannot be typed by
                            // overwriting the first digit later.
                            if (curChar == '0'
                                || curChar == '1'
                                || (curChar == '2' && this.Text[currentPosition + 1] == ' ')// 공백일 때만 02가 올수 있다. PAL : HH => 00~23 
                                || (curChar == '2' && (this.Text[currentPosition + 1] >= '0' && this.Text[currentPosition + 1] < '4')))// HH => 20~23
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        //두번째 문자는 0~9까지 올 수 있다. 역시 첫번째 문자가 02일 때만 2~3이 올 수 있다.
                        else
                        {
                            //앞에 문자가 2인 경우 
                            if (this.Text[currentPosition - 1] == '2')
                            {
                                // Once the first hour digit is 2, the second is capped at 3, so
                                // hours run from 00 to 23.
                                if (curChar >= '0' && curChar <= '3')
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (curChar >= '0' && curChar <= '9')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    //분(MM)에 해당하는 부분으로 
                    else if (currentPosition >= 3 && currentPosition < 5)
                    {
                        //첫번째 자리는 0~5까지 올 수 있다.
                        if (currentPosition == 3)
                        {
                            if (curChar >= '0' && curChar <= '5')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        //두번째 문자는 0~9까지 올 수 있다.
                        else
                        {
                            if (curChar >= '0' && curChar <= '9')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        }
                    }

                    //초(SS)에 해당하는 부분으로 
                    else if (currentPosition >= 6 && currentPosition < 8)
                    {
                        //첫번째 자리는 0~5까지 올 수 있다.
                        if (currentPosition == 6)
                        {
                            if (curChar >= '0' && curChar <= '5')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        //두번째 문자는 0~9까지 올 수 있다.
                        else
                        {
                            if (curChar >= '0' && curChar <= '9')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    //프레임값에 해당하는 부분으로 
                    // PAL : 00 ~ 24,   NTSC : 00~29
                    else if (currentPosition >= 9 && currentPosition < 11)
                    {
                        //첫번째 자리는 0,1,2만 올 수 있다.
                        if (currentPosition == 9)
                        {
                            if (curChar == '0' ||
                                curChar == '1' ||
                                curChar == '2')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        //두번째 문자는 0~9까지 올 수 있다. 첫번째 문자가 2일 때는 비디오 포맷에 따라 제한한다.
                        else
                        {
                             //앞에 문자가 2인 경우 
                            if(this.Text[currentPosition-1] == '2') 
                            {
                                //PAL인 경우 : 20~24
                                if(m_VideoFormat == (byte)EnumVideoFormat.PAL
                                    && (curChar >= '0' && curChar <= '4'))
                                {
                                    return true;
                                }
                                //NTSC나 Drop Frame인 경우 : 20~29
                                else if((m_VideoFormat == (byte)EnumVideoFormat.NTSC ||
                                m_VideoFormat == (byte)EnumVideoFormat.Drop30)
                                    && (curChar >= '0' && curChar <= '9'))
                                {
									return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (curChar >= '0' && curChar <= '9')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    //SubFrame
                    else if (currentPosition == 11)
                    {
                        if (curChar == ','
                        || curChar == '.')
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if (m_MaskType == MaskedTextBoxColumn.MaskType.Speed)
                {
                    // Speed allows a first digit of 0 to 4. If the first digit is 4, the next two
                    // must be 0, so the largest value is 400.
                    if (currentPosition == 0)
                    {
                        if (curChar == '0'
                            || curChar == '1'
                            || curChar == '2'
                            || curChar == '3'
                            || curChar == '4')
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (currentPosition == 1)
                    {
                        // When the first digit is not 4, no return happens in this branch, so
                        // control falls to the final return true and any character is accepted.
                        if (this.Text[currentPosition - 1] == '4')
                        {
                            if (curChar == '0')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else if (currentPosition == 2)
                    {
                        if (this.Text[currentPosition - 2] == '4')
                        {
                            if (curChar == '0')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                else if (m_MaskType == MaskedTextBoxColumn.MaskType.OffsetTC)
                {
                    //각 콜론Mask이 들어갈수 있는 자리에 커서를 두면 그 다음 커서로 보내주는 처리를 한다.
                    //콜론 MASK 가 모두 3곳이므로 각각 해준다.
                    //이런 처리가 필요한 곳은 첫번째 콜론위치 3/6/9인데 각각 더한 1을 해준다.
                    if (currentPosition == 3)//" +00:00:00:00.00"에서 실제 포지션보다 늦게 오기때문에 이를 수정해 준다
                    {
                        currentPosition = 4;
                    }
                    else if (currentPosition == 6)
                    {
                        currentPosition = 7;
                    }
                    else if (currentPosition == 9)
                    {
                        currentPosition = 10;
                    }

                    //Sign에 해당하는 부분으로 
                    if (currentPosition == 0)
                    {
                        // Only '+' or '-' is accepted as the sign at position 0.
                        if (curChar == '+'
                            || curChar == '-')
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    //시(HH)에 해당하는 부분으로 
                    else if (currentPosition >= 1 && currentPosition < 3)
                    {
                        //첫번째 자리는 0,1,2만 올 수 있다.
						if (currentPosition == 1)
						{
							if (curChar == '0'
								|| curChar == '1'
								|| (curChar == '2' && this.Text[currentPosition + 1] == ' ')//공백일 때만 02가 올수 있다. PAL : HH => 00~23  
								|| (curChar == '2' && (this.Text[currentPosition + 1] >= '0' && this.Text[currentPosition + 1] < '4')))// HH => 20~23
							{
								return true;
							}
							else
							{
								return false;
							}
						}
						//두번째 문자는 0~9까지 올 수 있다. 역시 첫번째 문자가 02일 때만 2~3이 올 수 있다.
						else
						{
							//앞에 문자가 2인 경우 
							if (this.Text[currentPosition - 1] == '2')
							{
								if (curChar >= '0' && curChar <= '3')
								{
									return true;
								}
								else
								{
									return false;
								}
							}
							else if (curChar >= '0' && curChar <= '9')
							{
								return true;
							}
							else
							{
								return false;
							}
						}
					}
                    //분(MM)에 해당하는 부분으로 
                    else if (currentPosition >= 4 && currentPosition < 6)
                    {
                        //첫번째 자리는 0~5까지 올 수 있다.
                        if (currentPosition == 4)
                        {
                            if (curChar >= '0' && curChar <= '5')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        //두번째 문자는 0~9까지 올 수 있다.
                        else
                        {
                            if (curChar >= '0' && curChar <= '9')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        }
                    }

                    //초(SS)에 해당하는 부분으로 
                    else if (currentPosition >= 7 && currentPosition < 9)
                    {
                        //첫번째 자리는 0~5까지 올 수 있다.
                        if (currentPosition == 7)
                        {
                            if (curChar >= '0' && curChar <= '5')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        //두번째 문자는 0~9까지 올 수 있다.
                        else
                        {
                            if (curChar >= '0' && curChar <= '9')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else if (currentPosition >= 10 && currentPosition < 12)
                    {
                        //첫번째 자리는 0,1,2만 올 수 있다.
                        if (currentPosition == 10)
                        {
                            if (curChar == '0' ||
                                curChar == '1' ||
                                curChar == '2')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        //두번째 문자는 0~9까지 올 수 있다. 첫번째 문자가 2일 때는 비디오 포맷에 따라 제한한다.
                        else
                        {
                            //앞에 문자가 2인 경우 
                            if (this.Text[currentPosition - 1] == '2')
                            {
                                //PAL인 경우 : 20~24
                                if (m_VideoFormat == (byte)EnumVideoFormat.PAL
                                    && (curChar >= '0' && curChar <= '4'))
                                {
                                    return true;
                                }
                                //NTSC나 Drop Frame인 경우 : 20~29
                                else if ((m_VideoFormat == (byte)EnumVideoFormat.NTSC ||
                                m_VideoFormat == (byte)EnumVideoFormat.Drop30)
                                    && (curChar >= '0' && curChar <= '9'))
                                {
									return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (curChar >= '0' && curChar <= '9')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    //SubFrame
                    else if (currentPosition == 12)
                    {
                        if (curChar == ','
                        || curChar == '.')
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                
                //별다른 처리가 없이 여기로 넘어오면 true
                return true;
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // If an exception occurs, the key is accepted rather than blocked.
            return true;
        }

        //Text가 변경이 되면 이를 처리하는 함수
        protected override void OnTextChanged(EventArgs e)
        {
            try
            {
                base.OnTextChanged(e);
                // Each text change marks the grid cell dirty, so the grid knows it must commit the
                // value when editing ends.
                NotifyDataGridViewOfValueChange();
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected virtual void NotifyDataGridViewOfValueChange()
        {
            try
            {
                valueChanged = true;
                if (dataGridView != null)
                {
                    dataGridView.NotifyCurrentCellDirty(true);
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        //Interface 구현 부분
        //Interface : IDataGridViewEditingControl
        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public MaskedTextBoxColumn.MaskType maskType
        {
            get { return m_MaskType; }
            set { m_MaskType = value; }
        }
        //Video format을 얻어 저장해 놓는다.
        public byte VideoFormat
        {
            get { return m_VideoFormat; }
            set { m_VideoFormat = value; }
        }

        //현재 Editing하는 컨트롤에 연결되어 있는 DataGridView를 반환하는 프로퍼티
        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public Object EditingControlFormattedValue
        {
            // Both the formatted value and GetEditingControlFormattedValue return the raw Text,
            // masks and blanks included, whatever the context. Parsing is left to ValidateTC.
            get{ return this.Text; }
            set
            {
                // Throws if value is null. The exception is not caught here.
                this.Text = value.ToString();
                NotifyDataGridViewOfValueChange();
            }
        }

        //어떤형태를 요구하든 Text System문자열을 반환한다. 보다 심플하게 처리할 수 있을 것인데 추후 원인을 정확히 알 수 없으나
        //Null을 자주 반환해서 관련된 부분을 처리 못할 때가 있어 이렇게 조치한다.
        public Object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Text;
        }

        //입력하고자 하는 키값이 원하는 값인지 구별해서 처리한다.
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            try
            {
                // Each arrow, Home, End, PageUp, PageDown or Delete key stays in the editor while
                // it still has work to do inside the text. At the edge the switch breaks, and the
                // grid may take the key to move between cells.
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Right:
                        // This compares against the length of the cell text.
                        if ((this.SelectionLength == 0) && (this.SelectionStart == this.Text.Length))
                        {
                            break;
                        }
                        return true;
                    case Keys.Left:
                        if ((this.SelectionLength == 0) && (this.SelectionStart == 0))
                        {
                            break;
                        }
                        return true;
                    case Keys.Home:
                    case Keys.End:
                        if (this.SelectionLength == this.ToString().Length)
                        {
                            break;
                        }
                        return true;
                    case Keys.Next:
                    case Keys.Prior:
                        // Page keys stay in the editor only while there are uncommitted changes.
                        // Otherwise the grid may scroll.
                        if (valueChanged == true)
                        {
                            return true;
                        }
                        break;
                    case Keys.Delete:
                        if (this.SelectionLength <= 0 && this.SelectionStart >= this.ToString().Length)
                        {
                            break;
                        }
                        return true;
                }

                return !dataGridViewWantsInputKey;
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        //셀스타일마다 방법에 따라 편집전 설정을 해준다.
        // videoformat에 따른 mask처리
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            try
            {
                //drop프레임인 경우 마지막 구분자를 ';'로 처리해준다.
                if (maskType == MaskedTextBoxColumn.MaskType.Nothing)
                {
                    // The three format bits are masked, and the ';' mask is used only when Drop30
                    // alone is set. Every other combination gets the ':' mask.
                    if ((m_VideoFormat & (byte)(EnumVideoFormat.PAL | EnumVideoFormat.NTSC | EnumVideoFormat.Drop30)) == (byte)EnumVideoFormat.Drop30)
                    {
                        this.Mask = "00:00:00;00";
                    }
                    else
                    {
                        this.Mask = "00:00:00:00";
                    }
                }

                //alt tab등에서 돌아올때는 false로 들어오므로 이때는 현재 길이에 커서를 지정해준다
                if (selectAll == true)
                {
                    this.SelectAll();
                }
                else
                {
                    this.SelectionStart = this.ToString().Length;
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        //편집창의 값이 바뀌면 타이밍에 맞게Position을 보내주지 못하기 때문에 같은 값을 두번주는 현상이 생겨서 오류를 막기위해 false로 처리
        public bool RepositionEditingControlOnValueChange
        {
            // Returning false keeps the grid from repositioning the editor after each value
            // change, which otherwise fed the same value in twice.
            get { return false; }
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        //셀의 DefaultStyle이 인자로 넘어오는데 이를 그대로 활용한다.
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            try
            {
                this.Font = dataGridViewCellStyle.Font;
                this.ForeColor = dataGridViewCellStyle.ForeColor;
                this.BackColor = dataGridViewCellStyle.BackColor;
                this.TextAlign = translateAlignment(dataGridViewCellStyle.Alignment);
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        //변경상태를 확인하고 설정할 수 있도록 한다.
        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        //구성요소의 옵션에 된 Alignment값으로부터 텍스트박스에 설정할 Alignment로 변환하는 역활을 한다.
        private static HorizontalAlignment translateAlignment(DataGridViewContentAlignment align)
        {
            try
            {
                switch (align)
                {
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.TopCenter:
                    case DataGridViewContentAlignment.MiddleCenter:
                        return HorizontalAlignment.Center;
                    case DataGridViewContentAlignment.BottomRight:
                    case DataGridViewContentAlignment.TopRight:
                    case DataGridViewContentAlignment.MiddleRight:
                        return HorizontalAlignment.Right;
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.TopLeft:
                    case DataGridViewContentAlignment.MiddleLeft:
                    default:
                        return HorizontalAlignment.Left;
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException((int)LogType.DATA_EDITTING, ex);
            }

            return HorizontalAlignment.Left;
        }

        //TC의 형식을 체크하는 함수로써 외부에서 Print하기 위해써도 될 것 같지만 일단 셀에 입력시에만 사용한다.
        //00:00:00:00.00같은 형태의 문자열의 유효성을 체크하는 역활을 한다. 
        public string ValidateTC(out TimeCode _IrqValue)
        {
            _IrqValue = new TimeCode();

            try
            {
                string PALErrString = JallaDex.JallaDex.RsxMgr.GetString("LORVIDOR_INVALIDTC_PAL", this.Text);
                string NTSCErrString = JallaDex.JallaDex.RsxMgr.GetString("LORVIDOR_INVALIDTC_NTSC", this.Text);
                string DropFrameNTSCErrString = JallaDex.JallaDex.RsxMgr.GetString("LORVIDOR_INVALIDTC_NTSC_DROP", this.Text);
                // If the format is not PAL, NTSC or Drop30, the PAL message is used by default.
                string ErrString = PALErrString;

                if (m_VideoFormat == (byte)EnumVideoFormat.PAL)
                {
                    ErrString = PALErrString;
                }
                else if (m_VideoFormat == (byte)EnumVideoFormat.Drop30)
                {
                    ErrString = DropFrameNTSCErrString;
                }
                else if (m_VideoFormat == (byte)EnumVideoFormat.NTSC)
                {
                    ErrString = NTSCErrString;
                }

                // A leading blank or '-' is treated as an empty entry and handled by the
                // exact-match branch below. Partly filled text with a first digit present is
                // padded and validated.
                if (this.Text[0] != ' ' && this.Text[0] != '-')
                {
                    string strText = this.Text;
                    //string 이 기본크기 11이 안되면 모자르는 부분을 공백으로 채워준다. 
                    if (strText.Length < 11)
                    {
                        // This loop pads up to 11 characters. For example, "12:00" (5 long) gains
                        // 6 blanks, ending at 11 characters.
                        for (int i = 0; strText.Length < 11; strText += " ", i++) ;
                    }


                    //문자열에 공백이 있는 경우 이를 문자 0으로 대체시킨다.
                    if (strText.IndexOf(" ") >= 1)
                    {
                        // Blanks and dashes become '0' from index 1 on. For example "1 :3 :00:00"
                        // becomes "10:30:00:00".
                        strText = strText.Replace(" ", "0");
                    }
                    if (strText.IndexOf("-") >= 1)
                    {
                        strText = strText.Replace("-", "0");
                    }

                    // A twelfth character that is padding ('0' after the replacement) or '!' is
                    // cut off, so a timecode without a subframe is parsed as 11 characters.
                    if (strText.Length == 12)
                    {
                        if (strText[11] == '!' || strText[11] == '0')
                        {
                            strText = strText.Substring(0, 11);
                        }
                    }

                    //마지막 '.'을 체크한다
					//subframe 입력없을 때 12자리이지만 마지막이 .으로 안끝나는 경우도 있음 (Mask풀려서 무조건 .넣으려니 메시지 뜸. )
					//따라서 다시 11문자로 인식하게 수정함
					if (strText.Length == 12 && strText[11] != '.' && strText[11] != ',')
					{
						return ErrString;
					}
					else if (strText.Length < 11 || strText.Length > 12)
                    {
                        return ErrString;
                    }

                    //문자열 형식에 포함된 ":;" 사용 Error체크
                    if (m_VideoFormat == (byte)EnumVideoFormat.PAL ||
                        m_VideoFormat == (byte)EnumVideoFormat.NTSC)
                    {
                        // The separator characters must match the format: ':' three times for PAL
                        // and NTSC, and ';' before frames for Drop30.
                        if (strText[2] != ':' || strText[5] != ':' || strText[8] != ':')
                        {
                            return ErrString;
                        }
                    }
                    if (m_VideoFormat == (byte)EnumVideoFormat.Drop30)
                    {
                        if (strText[2] != ':' || strText[5] != ':' || strText[8] != ';')
                        {
                            return ErrString;
                        }
                    }

                    string strHH = strText.Substring(0, 2).Trim();
                    // Convert.ToUInt32 throws on a non-digit, which drops into the catch above and
                    // returns "". That is why the HH < 0 tests can never be true for unsigned
                    // values.
                    if (strHH == "--" || strHH.Length != 2) return ErrString;
                    UInt32 HH = Convert.ToUInt32(strHH);
                    if (HH < 0 || HH > 23)
                    {
                        return ErrString;
                    }

                    string strMM = strText.Substring(3, 2).Trim();
                    if (strMM == "--" || strMM.Length != 2) return ErrString;
                    UInt32 MM = Convert.ToUInt32(strMM);
                    if (MM < 0 || MM > 59)
                    {
                        return ErrString;
                    }

                    string strSS = strText.Substring(6, 2).Trim();
                    if (strSS == "--" || strSS.Length != 2) return ErrString;
                    UInt32 SS = Convert.ToUInt32(strSS);
                    if (SS < 0 || SS > 59)
                    {
                        return ErrString;
                    }

                    string strFF = strText.Substring(9, 2).Trim();
                    if (strFF == "--" || strFF.Length != 2) return ErrString;
                    UInt32 FF = Convert.ToUInt32(strFF);
                    // The frame limit here is looser than the per-key check in IsCharValid: under
                    // 50 for PAL and under 60 otherwise, whether or not the format is drop frame.
                    if (m_VideoFormat == (byte)EnumVideoFormat.PAL) //pal일때만 50 미만, 나머지는 모두 60 미만으로 처리
                    {
                        if (FF < 0 || FF >= 50)
                        {
                            return ErrString;
                        }
                    }
                    else
                    {
                        if (FF < 0 || FF >= 60)
                        {
                            return ErrString;
                        }

                        //drop frame여부에 상관없이 체크한다.
                    }

                    bool bSub = false;
                    if (strText.Length == 12)
                    {
                        if (strText[11] == '.' || strText[11] == ',')
                        {
                            bSub = true;
                        }
                    }

                    // Only the time of day matters, so the date is fixed. bSub records whether a
                    // subframe marker followed the frames.
                    _IrqValue.SetDateTime(1970, 1, 1, HH, MM, SS, FF, bSub);

                }
                else if (this.Text == "--:--:--:--." ||
                this.Text == "--:--:--;--." ||
                this.Text == "  :  :  ;" ||
                this.Text == "  :  :  :")
                {
                    _IrqValue = TimeCode.Empty;
                }
                else
                {
                    return ErrString;
                }
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return "";
        }
    
        /// <summary>
        /// Returns the parsed timecode, or null when ValidateTC reports an error, so callers must
        /// check for null.
        /// </summary>
        public TimeCode GetIrq()
        {
            try
            {
                //cell에 entry 날리고 IRQ Message를 실제 조합하는 부분.
                TimeCode returntime = new TimeCode();
                if (ValidateTC(out returntime) == "")
                {
                    return returntime;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException((int)LogType.DATA_EDITTING, ex);
            }

            return null;
        }
    }
}
