/*
 * Provides the concrete settings for booleans, strings, colours and integers. Each constructor
 * runs the base constructor, then stores the value and sets the type tag that GetSetting checks.
 * Clone rebuilds the setting through the constructor, with the current Value cast back to the
 * expected type. Clone has no try block, so a Value of another type makes the cast throw to the
 * caller. ToDisplayString turns the value into text, logging any exception and returning null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using IpdDataObject;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace Settings
{
    /// <summary>
    /// /!\ This setting's type is stored in the db as 1 for boolean /!\
    /// </summary>
    public class BoolSetting : Setting
    {
        public BoolSetting(CSettingInfo.SettingsID id,string description, bool isGlobal, bool value) : base(id, description, isGlobal)
        {
            try
            {
                m_Value = value;
                m_Type = SettingType.Bool;
            }catch (Exception e) { CLog.Log.AddException(m_LogType,e); }
        }

        public override object Clone()
        {
            return new BoolSetting(ID, Description, IsGlobal, (bool)Value);
        }

        public override string ToDisplayString()
        {
            try
            {
                // bool.ToString gives "True" or "False"; a null Value throws inside the try and
                // yields null.
                return Value.ToString();
            }
            catch (Exception e) { 
                CLog.Log.AddException(m_LogType,e);
                return null;
            }
        }
    }

    /// <summary>
    /// /!\ This setting's type is stored in the db as 2 for string/varchar /!\
    /// </summary>
    public class StringSetting : Setting
    {
        public StringSetting(CSettingInfo.SettingsID id,string description, bool isGlobal, string value) : base(id, description, isGlobal)
        {
            try
            {
                m_Value = value;
                m_Type = SettingType.String;
            }catch (Exception e) {CLog.Log.AddException(m_LogType,e); }
        }

        public override string ToDisplayString()
        {
            try
            {
                // A null Value is returned as null without error.
                return (string)m_Value;
            }
            catch (Exception e) { 
                CLog.Log.AddException(m_LogType,e);
                return null;
            }
        }

        public override object Clone()
        {
            return new StringSetting(ID, Description, IsGlobal, (string)Value);
        }
    }

    /// <summary>
    /// /!\ This setting's type is stored in the db as 3 for COLOUR /!\
    /// </summary>
    public class ColourSetting : Setting
    {
        public ColourSetting(CSettingInfo.SettingsID id,string description, bool isGlobal, Color value) : base(id,description,isGlobal)
        {
            try
            {
                m_Value = value;
                m_Type = SettingType.Colour;
            }catch (Exception e) { CLog.Log.AddException(m_LogType,e); }
        }

        public ColourSetting(CSettingInfo.SettingsID id, string description, bool isGlobal, KnownColor value)
            : base(id, description, isGlobal)
        {
            try
            {
                // Converted to a Color at construction, so both constructors store a Color.
                m_Value = Color.FromKnownColor(value);
                m_Type = SettingType.Colour;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Unlike the base, this skips the m_Type check and never writes m_Description. A request
        /// for Colour returns a copy rebuilt from the ARGB value, and any other type returns false.
        /// </summary>
        public override bool GetSetting(SettingType type, ref object param)
        {
            try
            {
                int temp;
                if (type == SettingType.Colour)
                {
                // Color.FromArgb gives a colour with the same ARGB but no known-colour name, so
                // IsKnownColor is false on the copy.
                temp = ((Color)m_Value).ToArgb();
                    param = Color.FromArgb(temp);
                    return true;
                }
                return false;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType,e); return false; }
        }

        public override string ToDisplayString()
        {
            string res = null;
            try
            {
                Color temp = (Color)m_Value;
                // Known colours show their name, e.g. Red; others show the signed ARGB int, so
                // opaque 0xFF102030 shows as -15720400.
                if (temp.IsKnownColor){
                    res = temp.ToKnownColor().ToString();
                }else {
                    res = temp.ToArgb().ToString();
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType,e); }
            return res;
        }


        public override object Clone()
        {
            return new ColourSetting(ID, Description, IsGlobal, (Color)Value);
        }

    }


    /// <summary>
    /// /!\ This setting's type is stored in the db as 5 for integer/varchar /!\
    /// </summary>
    public class IntSetting : Setting
    {
        public IntSetting(CSettingInfo.SettingsID id,string description, bool isGlobal, int value) : base(id, description, isGlobal)
        {
            try
            {
                m_Value = value;
                m_Type = SettingType.Integer;
            }catch (Exception e) { CLog.Log.AddException(m_LogType,e); }
        }

        public override string ToDisplayString()
        {
            try
            {
                // Uses ToString on the boxed int; a null Value yields null through the catch.
                return Value.ToString();
            }
            catch (Exception e) { 
                CLog.Log.AddException(m_LogType,e);
                return null;
            }
        }

        public override object Clone()
        {
            return new IntSetting(ID, Description, IsGlobal, (int)Value);
        }
    }
}
