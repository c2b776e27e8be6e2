/*
 * Restricts typing in a masked box that holds a short timecode: two seconds digits, a separator,
 * then two frame digits. PreProcessMessage catches each WM_CHAR before the control handles it.
 * Unless base handling claims the character or it is Enter or Escape, it asks IsCharValid whether
 * the character may go at the caret. IsCharValid checks digits against valMax, unitMax and the
 * video format, and carries the max flag from the seconds digits to later positions, so the limits
 * depend on typing left to right. Entering the control can select all text through a worker thread
 * and a deferred delegate call.
 */
using System;
using System.Windows.Forms;

namespace LorviDor.TimeCodeEdit
{
    public class ShortTCMaskedTextBox : MaskedTextBox
    {
        /// <summary>
        /// Win32 message whose WParam carries the typed character; only this message is filtered.
        /// </summary>
        private const int WM_CHAR = 0x0102;

        private byte m_VideoFormat; // 0 = 30fps, 1 = 25fps, 2 = 24fps, 4 = 29.97fps
        /// <summary>
        /// Highest allowed first seconds digit; it stays 0 unless a constructor or the property
        /// sets it.
        /// </summary>
        private int valMax;
        // Additional unit for val(0, 9, 5: maxCode would be 05, default 09)
        private int unitMax = 9;
        /// <summary>
        /// Set when the last checked seconds digit equals its limit; later positions then accept
        /// only '0'. With valMax 5, typing '5' first leaves '0' as the only units digit, so 50 is
        /// the highest seconds value.
        /// </summary>
        private bool max = false;
        /// <summary>
        /// When false, a first digit equal to valMax is rejected, but max has already been set to
        /// true by then.
        /// </summary>
        private bool valMaxIncluded = true;

        private bool m_SelectAllOnEnter;
        /// <summary>
        /// Category passed to every Log.CLog.Log.AddException call in this class.
        /// </summary>
        int m_LogType = 81; 

        #region Parameters
        public byte VideoFormat
        {
            get { return m_VideoFormat; }
            set { m_VideoFormat = value; }
        }

        public int ValMax
        {
            get { return valMax; }
            set { valMax = value; }
        }

        public bool SelectAllOnEnter
        {
            get { return m_SelectAllOnEnter; }
            set { m_SelectAllOnEnter = value; }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Leaves valMax at 0, so the first digit accepts only '0'. That '0' sets max, which then
        /// limits the units and frame-tens digits to '0' until the properties change.
        /// </summary>
        public ShortTCMaskedTextBox()
        {
        }

        public ShortTCMaskedTextBox(byte _videoFormat, int _valMax)
        {
            try
            {
                this.m_VideoFormat = _videoFormat;
                this.valMax = _valMax;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Fields that no constructor sets keep their defaults: unitMax 9 and valMaxIncluded true.
        /// </summary>
        public ShortTCMaskedTextBox(byte _videoFormat, int _valMax, int _unitMax)
        {
            try
            {
                this.m_VideoFormat = _videoFormat;
                this.valMax = _valMax;
                this.unitMax = _unitMax;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public ShortTCMaskedTextBox(byte _videoFormat, int _valMax, bool _valMaxIncluded)
        {
            try
            {
                this.m_VideoFormat = _videoFormat;
                this.valMax = _valMax;
                this.valMaxIncluded = _valMaxIncluded;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        public override bool PreProcessMessage(ref Message msg)
        {
            try
            {
                // The character code is ORed with modifier bit flags, so Enter pressed with Shift
                // no longer equals Keys.Enter.
                int key = (int)msg.WParam | (int)Control.ModifierKeys;
                if (msg.Msg == WM_CHAR)
                {
                    // A true result means base processing already consumed the message, and that
                    // result is passed on unchanged.
                    if (!base.PreProcessMessage(ref msg))
                    {
                        #region Exception of key pressed
                        if (key == (int)Keys.Enter) //Enter
                        {
                            // Returning false lets Enter and Escape go on through normal handling
                            // without the timecode test.
                            return false;
                        }
                        if (key == (int)Keys.Escape) //ESC
                        {
                            return false;
                        }
                        #endregion
                        #region TC valid chaharacter test
                        // Returning true swallows the character so it never reaches the text.
                        // SelectionStart is the caret index where it would land.
                        if (!IsCharValid(SelectionStart, (char)key))
                        {
                            return true;
                        }
                        #endregion
                    }
                    else
                        return true;
                }
                return base.PreProcessMessage(ref msg);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return base.PreProcessMessage(ref msg);
        }

        private bool IsCharValid(int currentPosition, char curChar)
        {
            try
            {
                // A caret on the separator is treated as the first frame digit, index 3.
                if (currentPosition == 2)
                    currentPosition = 3;
                if (currentPosition >= 0 && currentPosition < 2) // Second
                {
                    if (currentPosition == 0)
                    {
                        // Characters below '0' are rejected. With valMax 5: '3' passes and clears
                        // max, '5' passes and sets max, '7' is rejected.
                        if (curChar >= '0' && int.Parse(curChar.ToString()) <= valMax)
                        {
                            if (int.Parse(curChar.ToString()) == valMax)
                            {
                                max = true;
                                if (!valMaxIncluded)
                                    return false;
                            }
                            else
                                max = false;
                            return true;
                        }
                        else
                            return false;
                    }
                    else if (currentPosition == 1)
                    {
                        // A unitMax below 9 bounds the units digit directly and decides max
                        // itself. With valMax 0 and unitMax 5: '0' then '5' gives 05 and sets max.
                        if (unitMax < 9)
                        {
                            if (curChar >= '0' && int.Parse(curChar.ToString()) <= unitMax)
                            {
                                if (int.Parse(curChar.ToString()) == unitMax)
                                    max = true;
                                else
                                    max = false;
                                return true;
                            }
                            else
                                return false;
                        }
                    }
                    // With the default unitMax of 9, any digit passes unless max was set by the
                    // first digit, in which case only '0' is allowed.
                    if (curChar >= '0' && curChar <= '9')
                    {
                        if (max)
                        {
                            if (curChar != '0')
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (currentPosition >= 3 && currentPosition <= 4) // Frame
                {
                    if (currentPosition == 3)
                    {
                        // The frame tens digit is limited to 0–2, and to only '0' after max.
                        if (curChar == '0' || curChar == '1' || curChar == '2')
                        {
                            if (max)
                            {
                                if (curChar != '0')
                                {
                                    return false;
                                }
                                else
                                    return true;
                            }
                            else
                                return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Text at index 3 is the tens digit already in the box. After a '2', 25fps
                        // allows 20–24, while 24fps and 29.97fps allow 20–29. Any other format
                        // value, including 0, rejects every digit here.
                        if (Text[currentPosition - 1] == '2')
                        {
                            if (((m_VideoFormat == 1/*25fps*/) && (curChar >= '0' && curChar <= '4')) ||
                                ((m_VideoFormat == 2/*24fps*/ || m_VideoFormat == 4/*29.97fps*/) && (curChar >= '0' && curChar <= '9')))
                                return true;
                            else
                                return false;
                        }
                        else
                        {
                            // A tens digit other than '2' allows any units digit, unless max
                            // forces '0'.
                            if (curChar >= '0' && curChar <= '9')
                            {
                                if (max)
                                {
                                    if (curChar != '0')
                                    {
                                        return false;
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                    return true;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            // When a check throws, the exception is logged and the character is let through.
            return true;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            try
            {
                // The selection is not made here in OnEnter; it is started from a new thread.
                if (m_SelectAllOnEnter)
                {
                    // Thread with a maximum stack size of 1024 bytes whose only work is
                    // thSelectAll.
                    System.Threading.Thread t = new System.Threading.Thread(thSelectAll, 1024);
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        delegate void DelegateVoidVoid();
        private void thSelectAll()
        {
            try
            {
                // Hands I_SelectAll, with an empty argument array, to this helper instead of
                // calling SelectAll from the worker thread.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectAll), new object[0]);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void I_SelectAll()
        {
            try
            {
                // Selects the whole timecode, so the next typed digits overwrite it from the
                // start.
                this.SelectAll();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
