/*
 * Decodes the header of one received frame inside the constructor and exposes each field
 * read-only. A single cursor walks forward through the byte array as fields are read. Its final
 * position, exposed as OffsetForDecode, marks the first byte the header did not consume, so
 * callers can read the rest of ByteData from there. Unless the frame comes from the loop path, it
 * starts with a 10-byte prefix. Next comes a family byte, whose two top bits choose how many
 * ticket, command and time-stamp bytes follow.
 */
using System;

using IpdDataObject;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CDataBufferIn.
    /// </summary>
    [Serializable()]
    public class CDataBufferIn
    {
        /// <summary>
        /// Read cursor into m_ByteData. Every field read post-increments it, so each decode line
        /// depends on the lines before it running in order.
        /// </summary>
        private int m_OffsetForDecode = 0;

        private uint m_MachineID;
        private byte m_ApplicationID;

        private byte m_Famille;
        private byte m_Commande;

        private TimeStamp m_TimeStampValue;
        private bool      m_HasTimeStamp;

        private uint m_Ticket;

        private byte[] m_ByteData;


        public uint MachineID
        {
            get { return m_MachineID; }
        }
        public byte ApplicationID
        {
            get { return m_ApplicationID; }
        }
        public byte Famille
        {
            get { return m_Famille; }
        }
        public byte Commande
        {
            get { return m_Commande; }
        }
        public TimeStamp TimeStampValue
        {
            get { return m_TimeStampValue; }
        }
        public bool HasTimeStamp
        {
            get { return m_HasTimeStamp; }
        }
        public uint Ticket
        {
            get { return m_Ticket; }
        }
        public byte[] ByteData
        {
            get { return m_ByteData; }
        }
        public int OffsetForDecode
        {
            get { return m_OffsetForDecode; }
        }
        

        /// <summary>
        /// The array is stored by reference, not copied. Nothing checks the length, so a frame
        /// shorter than the layout its flags select makes the constructor throw
        /// IndexOutOfRangeException.
        /// </summary>
        public CDataBufferIn(byte[] dataTrame, bool _FromLoop)
        {
            m_ByteData = dataTrame;

            // With the prefix, the machine id comes from bytes 0 to 3, the application id from
            // byte 4, bytes 5 to 9 are skipped, and the family is byte 10. With _FromLoop true,
            // the family is byte 0.
            if (_FromLoop == false)
            {
                // Get the machine id (uint)
                m_MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[4] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });

           
                m_ApplicationID = Convert.ToByte(dataTrame[m_OffsetForDecode++]);

                // Steps over five prefix bytes that this class does not decode.
                m_OffsetForDecode += 5;
            }

            // Get the family (bit field)
            m_Famille = dataTrame[m_OffsetForDecode++];
            
            // Is this a typical (ticket and command) message ?
            if ((m_Famille & 0x80) == 0)
            {
                // Family bit 7 is clear, so the layout is a 4-byte ticket, one command byte, then
                // an optional 3-byte time stamp.
                m_Ticket = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[4] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });

                               
                m_Commande = dataTrame[m_OffsetForDecode++];

                // Does the message contain a time stamp ?
                if ((m_Commande & 0x80) != 0)
                {
                    // Bit 7 of the command marks a time stamp, and removing it gives the real
                    // command. For example, 0x85 becomes command 5, followed by three time-stamp
                    // bytes.
                    m_Commande -= 0x80;
                    m_HasTimeStamp = true;

                    m_TimeStampValue = new TimeStamp();
                    m_TimeStampValue.FromByte(new byte[] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });
                }
                else
                {
                    m_HasTimeStamp = false;
                    m_TimeStampValue = null;
                }
            }
            else
            {
                // Is this a direct command ?
                if ((m_Famille & 0x40) != 0)
                {
                    // Reached only for families 0xC0 to 0xFF. For 0xFC to 0xFF only a ticket is
                    // read, so Commande stays 0, HasTimeStamp stays false and TimeStampValue stays
                    // null, their field defaults.
                    switch (m_Famille)
                    {
                        case 0xFF:
                        {
                            m_Ticket = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[4] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });
                        }
                        break;

                        case 0xFE:
                        {
                            m_Ticket = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[4] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });

                           
                        }
                        break;

                        case 0xFD:
                        {
                            m_Ticket = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[4] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });
                        }
                        break;

                        case 0xFC:
                        {
                            m_Ticket = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[4] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });
                        }
                        break;

                        default:
                        {
                            // Any other family from 0xC0 to 0xFB carries a ticket and a command
                            // but never a time stamp.
                            m_Ticket = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[4] { dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++], dataTrame[m_OffsetForDecode++] });

                            
                            m_Commande = dataTrame[m_OffsetForDecode++];

                            m_HasTimeStamp = false;
                            m_TimeStampValue = null;
                        }
                        break;
                    }
                }
                else
                {
                    // Family 0x80 to 0xBF (bit 7 set, bit 6 clear) carries only a command byte.
                    // Ticket keeps its default of 0.
                    m_Commande = dataTrame[m_OffsetForDecode++];

                    m_HasTimeStamp = false;
                    m_TimeStampValue = null;
                }
            }
        }
    }
}
