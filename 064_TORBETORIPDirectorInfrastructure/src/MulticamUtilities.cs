/*
 * Maps between the camera, bank and channel codes used elsewhere in the program: letters 'A'..'Z',
 * one-based numbers 1..26, zero-based indexes 0..25 and single-bit values 1..32. All members are
 * static, and the two lookup dictionaries are shared process-wide state filled once by the static
 * constructor. Most converters swallow bad input, log it through LogManager, and return a fallback
 * value ('A', 0, 1 or "A") instead of throwing. Because of this, a caller usually cannot tell a
 * failed conversion from a real first camera. isLsmIDValid builds on GetCameraMaximum, so both
 * must be changed together when the bank range changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Windows;
using System.Drawing;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class MulticamUtilities
    {
        #region Attributes
        private static string s_LogType = "IPStructures";
        /// <summary>
        /// Maps each special clip identifier to its display name; keyed by the same identifier
        /// strings that BlackClipColorDico holds as values.
        /// </summary>
        private static Dictionary<string, string> s_BlackClipNameDico = new Dictionary<string, string>();
        /// <summary>
        /// Maps a System.Drawing.Color to a clip identifier, so a colour can be turned into an
        /// identifier and then into a name through s_BlackClipNameDico.
        /// </summary>
        private static Dictionary<Color, string> s_BlackClipColorDico = new Dictionary<Color, string>();
        /// <summary>
        /// Louth ID des clips virtuels
        /// </summary>
        private static string s_VirtualClipLouthID = "@VIRTUA!";
        #endregion

        #region Constructeur

        /// <summary>
        /// Static constructor filling the clip dictionaries
        /// </summary>
        static MulticamUtilities()
        {
            // Runs once, before the first access to any static member. Dictionary.Add throws on a
            // duplicate key, so every key added here must stay distinct or the type fails to
            // initialise.
            s_BlackClipNameDico.Add("@BLKCLP!", "Black Clip");
            s_BlackClipNameDico.Add("@WHTCLP!", "White Clip");
            s_BlackClipNameDico.Add("@REDCLP!", "Red Clip");
            s_BlackClipNameDico.Add("@BLUECLP!", "Blue Clip");

            // Color equality compares the named state as well as the ARGB value, so a lookup only
            // matches when callers pass the named colours such as Color.Black. A Color.FromArgb(0,
            // 0, 0) value does not match.
            s_BlackClipColorDico.Add(Color.Black, "@BLKCLP!");
           s_BlackClipColorDico.Add(Color.White, "@WHTCLP!");
           s_BlackClipColorDico.Add(Color.Red, "@BLKCLP!");
           s_BlackClipColorDico.Add(Color.Blue, "@BLKCLP!");

        }

        #endregion

        #region Propriété

        /// <summary>
        /// Dictionnaire : Nom du clip gérer par multicam en fonction de sont LouthID
        /// </summary>
        public static Dictionary<string, string> BlackClipNameDico
        {
            // Returns the shared static instance itself rather than a copy. Anything a caller adds
            // or removes is seen by every later caller.
            get { return s_BlackClipNameDico; }
        }

        /// <summary>
        /// Dictionnaire : LouthID en fonction de la couleur.
        /// </summary>
        public static Dictionary<System.Drawing.Color, string> BlackClipColorDico
        {
            get { return s_BlackClipColorDico; }
        }

        /// <summary>
        /// Louth ID des clips virtuels
        /// </summary>
        public static string VirtualClipLouthID
        {
            get { return s_VirtualClipLouthID; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the maximum bank/cabine
        /// </summary>
        /// <returns>char: return the maximum bank/cabine</returns>
        public static char GetCameraMaximum()
        {
            // Upper bound for the bank letter accepted by isLsmIDValid, so raising it to 'H' would
            // also make banks 'G' and 'H' valid there.
            return 'F';
        }

        /// <summary>
        /// Returns the maximum camera in lowercase
        /// </summary>
        /// <returns>char: return the maximum camera</returns>
        public static char GetCameraMaximumLowerCase()
        {
            // Lower-case counterpart of GetCameraMaximum; isLsmIDValid upper-cases the bank first
            // and so only uses the upper-case bound.
            return 'f';
        }

        /// <summary>
        /// Check if the lineageId is correct for Multicam
        /// </summary>
        /// <param name="_idLsmEx"></param>
        /// <returns></returns>
        public static bool isLsmIDValid(string _idLsmEx)
        {
            // Requires digits at positions 0, 1, 2, 5 and 6, and a bank at position 3 that is
            // either a letter from 'A' to GetCameraMaximum() (case-insensitive) or a space. For
            // example, "123b?45" passes because 'b' becomes 'B', while "123G?45" fails.
            try
            {
                // A null string or one that is too short throws NullReferenceException or
                // IndexOutOfRangeException, either here or in the digit checks. The empty catch
                // below turns those into a plain false.
                char bank = Char.ToUpper(_idLsmEx[3]);
                if (Char.IsDigit(_idLsmEx[0]) && Char.IsDigit(_idLsmEx[1]) && Char.IsDigit(_idLsmEx[2]) && Char.IsDigit(_idLsmEx[5]) && Char.IsDigit(_idLsmEx[6]))
                {
                    // A space in the bank position is accepted as valid on its own, with no letter
                    // required.
                    if ((Char.IsLetter(bank) && (bank >= 'A' && bank <= MulticamUtilities.GetCameraMaximum()))||( bank == ' '))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Position 4 is never examined, so any character there is accepted.
            return false;
        }

        /// <summary>
        /// Retrieves the camera ID from '_camera'
        /// </summary>
        /// <param name="_camera">Camera</param>
        /// <returns>The camera ID 'Num'</returns>
        public static byte GetCameraID(char _camera)
        {
            int value = 0;
            byte idCam = 0;
            try
            {
                // Implicit char-to-int conversion, so the range tests below work on UTF-16 code
                // values.
                value = _camera;

                // Lower-case 'a'..'z' (97..122) become 1..26. For example, 'c' = 99 gives 3, the
                // same as 'C'.
                if (value < 123 && value > 96)
                {
                    idCam = Convert.ToByte(value - 96);
                }
                else if (value < 91 && value > 64)
                {
                    // Codes 65..90 become 1..26. For example, 'C' = 67 gives 3.
                    idCam = Convert.ToByte(value - 64);
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            // Any character outside the two ASCII letter ranges, such as '1' or 'é', leaves idCam
            // at 0. Valid letters always give 1..26, so 0 marks unrecognised input.
            return idCam;
        }

        /// <summary>
        /// Retrieves the Camera ID from '_camera'
        /// </summary>
        /// <param name="_camera">Camera</param>
        /// <returns>The Camera ID 'Num'</returns>
        public static byte GetCameraID(string _camera)
        {
            // Only the first character is used. There is no try block here, so a null or empty
            // string throws to the caller instead of returning 0.
            return (MulticamUtilities.GetCameraID(_camera[0]));
        }
        /// <summary>
        /// Retrieves the camera Index from '_camera'
        /// </summary>
        /// <param name="_camera">Camera</param>
        /// <returns>The camera ID 'Num'</returns>
        public static byte GetCameraIndex(char _camera)
        {
            int value = 0;
            byte idCam = 0;
            try
            {
                value = _camera;

                // Zero-based twin of GetCameraID(char): 'a'..'z' (97..122) become 0..25. For
                // example, 'c' = 99 gives 2.
                if (value < 123 && value > 96)
                {
                    idCam = Convert.ToByte(value - 97);
                }
                else if (value < 91 && value > 64)
                {
                    // 'A' = 65 gives 0. Codes 65..90 are accepted.
                    idCam = Convert.ToByte(value - 65);
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            // Unrecognised characters also return 0, which is the same result as 'A' or 'a', so
            // callers cannot tell the two apart.
            return idCam;
        }

        /// <summary>
        /// Retrieves the Camera Index from '_camera'
        /// </summary>
        /// <param name="_camera">Camera</param>
        /// <returns>The Camera ID 'Num'</returns>
        public static byte GetCameraIndex(string _camera)
        {
            // First character only; a null or empty string throws here rather than falling back to
            // 0.
            return (MulticamUtilities.GetCameraIndex(_camera[0]));
        }

        /// <summary>
        /// Retrieves the camera name from _camera ID
        /// </summary>
        /// <param name="_camera">[in] camera id</param>
        /// <returns>Char: The given camera letter</returns>
        public static char GetCameraName(byte _camera)
        {
            char nameCam = 'A';
            try
            {
                // Numbers 1..26 become 'A'..'Z'. For example, 3 + 64 = 67 gives 'C'. An input of 0
                // or above 26 leaves the default 'A', which is indistinguishable from camera 1.
                if (_camera > 0 && _camera < 27)
                {
                    nameCam = Convert.ToChar(_camera + 64);
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            return nameCam;
        }


        /// <summary>
        /// Retrieves the camera name from _camera ID
        /// </summary>
        /// <param name="_camera">[in] camera id</param>
        /// <returns>Char: The given camera letter</returns>
        public static char GetCameraNameByNum(byte _camera)
        {
            char nameCam = 'A';
            try
            {
                if (_camera > 0 && _camera < 27)
                {
                    // Same mapping and fallback as GetCameraName. For upper-case letters it is the
                    // inverse of GetCameraID, so GetCameraNameByNum(GetCameraID('D')) returns 'D'.
                    nameCam = Convert.ToChar(_camera + 64);
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            return nameCam;
        }

        /// <summary>
        /// Retrieves the camera name from _camera Index
        /// </summary>
        /// <param name="_camera">[in] camera id</param>
        /// <returns>Char: The given camera letter</returns>
        public static char GetCameraNameByIndex(byte _camera)
        {
            char nameCam = 'A';
            try
            {
                // Zero-based mapping: 0..25 become 'A'..'Z'. For example, 2 + 65 = 67 gives 'C'.
                // It is the inverse of GetCameraIndex for upper-case letters; values of 26 or more
                // fall back to 'A'.
                if (_camera >= 0 && _camera < 26)
                {
                    nameCam = Convert.ToChar(_camera + 65);
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            return nameCam;
        }

        /// <summary>
        /// Get the camera Num from it's name
        /// </summary>
        /// <param name="_cam">_cam</param>
        /// <returns>byte GetCamNum</returns>
        public static byte GetCamNum(string _cam)
        {
            byte camNum = 0;
            try
            {
                // Matches only the first character and only upper-case letters, so "c" falls to
                // the default even though GetCameraID('c') returns 3.
                switch (_cam[0])
                {
                    case 'A':
                        camNum = 0x01;
                        break;
                    case 'B':
                        camNum = 0x02;
                        break;
                    case 'C':
                        camNum = 0x03;
                        break;
                    case 'D':
                        camNum = 0x04;
                        break;
                    case 'E':
                        camNum = 0x05;
                        break;
                    case 'F':
                        camNum = 0x06;
                        break;
                    case 'G':
                        camNum = 0x07;
                        break;
                    case 'H':
                        camNum = 0x08;
                        break;
                    case 'I':
                        camNum = 0x09;
                        break;
                    case 'J':
                        camNum = 0x0A;
                        break;
                    case 'K':
                        camNum = 0x0B;
                        break;
                    case 'L':
                        camNum = 0x0C;
                        break;
                    case 'M':
                        camNum = 0x0D;
                        break;
                    case 'N':
                        camNum = 0x0E;
                        break;
                    case 'O':
                        camNum = 0x0F;
                        break;
                    case 'P':
                        camNum = 0x10;
                        break;
                    case 'Q':
                        camNum = 0x11;
                        break;
                    case 'R':
                        camNum = 0x12;
                        break;
                    case 'S':
                        camNum = 0x13;
                        break;
                    case 'T':
                        camNum = 0x14;
                        break;
                    case 'U':
                        camNum = 0x15;
                        break;
                    case 'V':
                        camNum = 0x16;
                        break;
                    case 'W':
                        camNum = 0x17;
                        break;
                    case 'X':
                        camNum = 0x18;
                        break;
                    case 'Y':
                        camNum = 0x19;
                        break;
                    case 'Z':
                        camNum = 0x1A;
                        break;
                    // Any other first character, such as a lower-case letter, digit or space,
                    // yields 1, the same value as 'A'.
                    default:
                        camNum = 0x01;
                        break;
                }
            }
            catch { }

            // Every switch branch sets a value from 1 to 26, so 0 is returned only when reading
            // _cam[0] threw (a null or empty string) and the bare catch swallowed it.
            return camNum;
        }

        /// <summary>
        /// This fonction is used for Switch cam and Tracker
        /// </summary>
        public static byte GetNumIndexBasedOnNum(byte _num)
        {
            byte numIndex = 0;
            try
            {
                // Turns a single-bit value into its one-based bit position, so 1, 2, 4, 8, 16 and
                // 32 become 1..6; for example, 16 gives 5. Combined masks such as 3, and values
                // above 32, give 0.
                switch (_num)
                {
                    case 1:
                        numIndex = 1;
                        break;

                    case 2:
                        numIndex = 2;
                        break;

                    case 4:
                        numIndex = 3;
                        break;

                    case 8:
                        numIndex = 4;
                        break;

                    case 16:
                        numIndex = 5;
                        break;

                    case 32:
                        numIndex = 6;
                        break;

                    default:
                        numIndex = 0;
                        break;
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            return numIndex;
        }

        /// <summary>
        /// This fonction is used for Switch cam and Tracker
        /// </summary>
        public static byte GetNumBasedOnNumIndex(byte _numIndex)
        {
            byte numBit = 0;
            try
            {
                // Inverse of GetNumIndexBasedOnNum: index n in 1..6 gives the single bit 1 << (n -
                // 1). For example, 3 gives 4. Index 0 or anything above 6 gives 0, which has no
                // bit set.
                switch (_numIndex)
                {
                    case 1:
                        numBit = 1;
                        break;

                    case 2:
                        numBit = 2;
                        break;

                    case 3:
                        numBit = 4;
                        break;

                    case 4:
                        numBit = 8;
                        break;

                    case 5:
                        numBit = 16;
                        break;

                    case 6:
                        numBit = 32;
                        break;

                    default:
                        numBit = 0;
                        break;
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            return numBit;
        }

        /// <summary>
        /// This fonction is used to retrieve the corresponding camera for MPlaylist
        /// </summary>
        /// <param name="indexChannel">Channel index</param>
        /// <returns>the corresponding camera</returns>
        public static string GetLetterForChannelMPlaylist(int indexChannel)
        {
            string channelLetter = "";
            try
            {
                // Zero-based channel index 0..25 gives "A".."Z". Negative or larger indexes fall
                // back to "A", the same as channel 0.
                switch (indexChannel)
                {
                    case 0:
                        channelLetter = "A";
                        break;

                    case 1:
                        channelLetter = "B";
                        break;

                    case 2:
                        channelLetter = "C";
                        break;

                    case 3:
                        channelLetter = "D";
                        break;

                    case 4:
                        channelLetter = "E";
                        break;

                    case 5:
                        channelLetter = "F";
                        break;

                    case 6:
                        channelLetter = "G";
                        break;

                    case 7:
                        channelLetter = "H";
                        break;

                    case 8:
                        channelLetter = "I";
                        break;

                    case 9:
                        channelLetter = "J";
                        break;
                    case 10:
                        channelLetter = "K";
                        break;

                    case 11:
                        channelLetter = "L";
                        break;

                    case 12:
                        channelLetter = "M";
                        break;

                    case 13:
                        channelLetter = "N";
                        break;

                    case 14:
                        channelLetter = "O";
                        break;

                    case 15:
                        channelLetter = "P";
                        break;

                    case 16:
                        channelLetter = "Q";
                        break;

                    case 17:
                        channelLetter = "R";
                        break;

                    case 18:
                        channelLetter = "S";
                        break;

                    case 19:
                        channelLetter = "T";
                        break;

                    case 20:
                        channelLetter = "U";
                        break;

                    case 21:
                        channelLetter = "V";
                        break;

                    case 22:
                        channelLetter = "W";
                        break;

                    case 23:
                        channelLetter = "X";
                        break;

                    case 24:
                        channelLetter = "Y";
                        break;

                    case 25:
                        channelLetter = "Z";
                        break;

                    default:
                        channelLetter = "A";
                        break;
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            return channelLetter;
        }

        /// <summary>
        /// This fonction is used to retrieve the index of camera for MPlaylist
        /// </summary>
        /// <param name="_letter"></param>
        /// <returns></returns>
        public static int GetIndexOFChannelLetterMPlaylist(string _letter)
        {
            int index = 0;
            try
            {
                // Exact, case-sensitive string match on a single upper-case letter. A null string
                // goes to the default branch without throwing, so null, "", "a" and "AB" all
                // return 0, the same as "A".
                switch (_letter)
                {
                    case "A":
                        index = 0;
                        break;

                    case "B":
                        index = 1;
                        break;

                    case "C":
                        index = 2;
                        break;

                    case "D":
                        index = 3;
                        break;

                    case "E":
                        index = 4;
                        break;

                    case "F":
                        index = 5;
                        break;

                    case "G":
                        index = 6;
                        break;

                    case "H":
                        index = 7;
                        break;

                    case "I":
                        index = 8;
                        break;

                    case "J":
                        index = 9;
                        break;
                    case "K":
                        index = 10;
                        break;

                    case "L":
                        index = 11;
                        break;

                    case "M":
                        index = 12;
                        break;

                    case "N":
                        index = 13;
                        break;

                    case "O":
                        index = 14;
                        break;

                    case "P":
                        index = 15;
                        break;

                    case "Q":
                        index = 16;
                        break;

                    case "R":
                        index = 17;
                        break;

                    case "S":
                        index = 18;
                        break;

                    case "T":
                        index = 19;
                        break;

                    case "U":
                        index = 20;
                        break;

                    case "V":
                        index = 21;
                        break;

                    case "W":
                        index = 22;
                        break;

                    case "X":
                        index = 23;
                        break;

                    case "Y":
                        index = 24;
                        break;

                    case "Z":
                        index = 25;
                        break;

                    default:
                        index = 0;
                        break;
                }
            }
            catch (Exception error)
            {
                LogManager.Instance.AddException(error);
            }
            return index;
        }
        #endregion
    }
}
