/*
 * Builds a fixed table of 215 ILogicErrorCode entries and exposes each one through its own
 * read-only property. All of the work happens in the constructor. It first records StartRange,
 * then creates one ErrorCode per property, passing the numeric code, LogicUserMessageType.INFO_MSG
 * and six boolean flags. Every setter is private and the class has no other methods, so the table
 * never changes after construction and callers only read it. Every entry uses the same message
 * type and the same first five flags (true, true, true, false, false). Only the sixth flag differs
 * from code to code: 95 entries pass true and 120 pass false.
 */
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Implements the long error code XML file
    /// </summary>
    internal class XMLUnit_LongErrorCodes : ILogicXMLUnit_LongErrorCodes
    {
        /// <summary>
        /// Start range of the long error code legacy
        /// </summary>
        public int StartRange { get; private set; }

        /// <summary>
        /// Error code - 0x00400000
        /// </summary>
        public ILogicErrorCode Error0x00400000 { get; private set; }

        /// <summary>
        /// Each property from here on holds one entry. The hex suffix in its name is exactly the
        /// code that the constructor passes. For example, 0x00400010 lies 0x10, or 16, above
        /// StartRange. Adding a code takes two edits, a property here and an assignment in the
        /// constructor; a property that is never assigned reads as null.
        /// </summary>
        public ILogicErrorCode Error0x00400010 { get; private set; }

        /// <summary>
        /// Codes in this first block run consecutively from 0x00400010 to 0x00400014, five values
        /// with no gaps between them.
        /// </summary>
        public ILogicErrorCode Error0x00400011 { get; private set; }

        public ILogicErrorCode Error0x00400012 { get; private set; }

        public ILogicErrorCode Error0x00400013 { get; private set; }

        public ILogicErrorCode Error0x00400014 { get; private set; }

        /// <summary>
        /// The numbering is sparse. Nothing is declared between 0x00400014 and 0x00400020, so
        /// lookups by number must not assume a contiguous range.
        /// </summary>
        public ILogicErrorCode Error0x00400020 { get; private set; }

        public ILogicErrorCode Error0x00400021 { get; private set; }

        /// <summary>
        /// The low byte moves up in steps of 0x10 here: 0x00400030, 0x00400040, 0x00400050.
        /// Neighbouring sub-codes such as 0x00400041 sit next to their base value.
        /// </summary>
        public ILogicErrorCode Error0x00400030 { get; private set; }

        public ILogicErrorCode Error0x00400040 { get; private set; }

        public ILogicErrorCode Error0x00400041 { get; private set; }

        public ILogicErrorCode Error0x00400050 { get; private set; }

        public ILogicErrorCode Error0x00400051 { get; private set; }

        public ILogicErrorCode Error0x00400052 { get; private set; }

        public ILogicErrorCode Error0x00400053 { get; private set; }

        public ILogicErrorCode Error0x00400054 { get; private set; }

        public ILogicErrorCode Error0x00400055 { get; private set; }

        /// <summary>
        /// 0x00400666 is StartRange plus 0x666, which is 1638. It stands alone between 0x00400055
        /// and the 0x00401000 block.
        /// </summary>
        public ILogicErrorCode Error0x00400666 { get; private set; }

        /// <summary>
        /// 0x00401000 is StartRange plus 4096. The codes in this block move mostly in steps of 0x10
        /// and 0x100.
        /// </summary>
        public ILogicErrorCode Error0x00401000 { get; private set; }

        public ILogicErrorCode Error0x00401005 { get; private set; }

        public ILogicErrorCode Error0x00401010 { get; private set; }

        public ILogicErrorCode Error0x00401020 { get; private set; }

        public ILogicErrorCode Error0x00401030 { get; private set; }

        public ILogicErrorCode Error0x00401100 { get; private set; }

        public ILogicErrorCode Error0x00401200 { get; private set; }

        public ILogicErrorCode Error0x00401300 { get; private set; }

        /// <summary>
        /// The 0x004040xx block starts at 0x00404005, which is StartRange plus 16389. Its codes
        /// move mostly in steps of 5 or 0x10.
        /// </summary>
        public ILogicErrorCode Error0x00404005 { get; private set; }

        public ILogicErrorCode Error0x00404010 { get; private set; }

        public ILogicErrorCode Error0x00404015 { get; private set; }

        public ILogicErrorCode Error0x00404020 { get; private set; }

        public ILogicErrorCode Error0x00404030 { get; private set; }

        public ILogicErrorCode Error0x00404031 { get; private set; }

        public ILogicErrorCode Error0x00404032 { get; private set; }

        public ILogicErrorCode Error0x00404040 { get; private set; }

        public ILogicErrorCode Error0x00404041 { get; private set; }

        public ILogicErrorCode Error0x00404050 { get; private set; }

        public ILogicErrorCode Error0x00404060 { get; private set; }

        public ILogicErrorCode Error0x00404070 { get; private set; }

        public ILogicErrorCode Error0x00404075 { get; private set; }

        public ILogicErrorCode Error0x00404080 { get; private set; }

        public ILogicErrorCode Error0x00404081 { get; private set; }

        public ILogicErrorCode Error0x00404090 { get; private set; }

        /// <summary>
        /// The 0x004045xx codes form a separate run. They go from 0x00404500 to 0x00404525 in steps
        /// of 5.
        /// </summary>
        public ILogicErrorCode Error0x00404500 { get; private set; }

        public ILogicErrorCode Error0x00404505 { get; private set; }

        public ILogicErrorCode Error0x00404510 { get; private set; }

        public ILogicErrorCode Error0x00404515 { get; private set; }

        public ILogicErrorCode Error0x00404520 { get; private set; }

        public ILogicErrorCode Error0x00404525 { get; private set; }

        /// <summary>
        /// The 0x00405xxx group is the largest cluster. It starts at 0x00405010, which is
        /// StartRange plus 20496.
        /// </summary>
        public ILogicErrorCode Error0x00405010 { get; private set; }

        public ILogicErrorCode Error0x00405015 { get; private set; }

        public ILogicErrorCode Error0x00405020 { get; private set; }

        public ILogicErrorCode Error0x00405025 { get; private set; }

        public ILogicErrorCode Error0x00405100 { get; private set; }

        public ILogicErrorCode Error0x00405200 { get; private set; }

        /// <summary>
        /// 0x00405426 and 0x00405427 are adjacent values, followed by 0x00405435. They are the only
        /// codes declared in the 0x004054xx range.
        /// </summary>
        public ILogicErrorCode Error0x00405426 { get; private set; }

        public ILogicErrorCode Error0x00405427 { get; private set; }

        public ILogicErrorCode Error0x00405435 { get; private set; }

        public ILogicErrorCode Error0x00405500 { get; private set; }

        public ILogicErrorCode Error0x00405502 { get; private set; }

        public ILogicErrorCode Error0x00405505 { get; private set; }

        public ILogicErrorCode Error0x00405509 { get; private set; }

        public ILogicErrorCode Error0x00405510 { get; private set; }

        public ILogicErrorCode Error0x00405511 { get; private set; }

        public ILogicErrorCode Error0x00405512 { get; private set; }

        public ILogicErrorCode Error0x00405530 { get; private set; }

        public ILogicErrorCode Error0x00405550 { get; private set; }

        public ILogicErrorCode Error0x00405560 { get; private set; }

        public ILogicErrorCode Error0x00405600 { get; private set; }

        public ILogicErrorCode Error0x00405605 { get; private set; }

        public ILogicErrorCode Error0x00405606 { get; private set; }

        public ILogicErrorCode Error0x00405610 { get; private set; }

        public ILogicErrorCode Error0x00405615 { get; private set; }

        public ILogicErrorCode Error0x00405620 { get; private set; }

        public ILogicErrorCode Error0x00405621 { get; private set; }

        public ILogicErrorCode Error0x00405625 { get; private set; }

        public ILogicErrorCode Error0x00405626 { get; private set; }

        public ILogicErrorCode Error0x00405630 { get; private set; }

        public ILogicErrorCode Error0x00405631 { get; private set; }

        /// <summary>
        /// 0x00405800 through 0x00405807 are eight consecutive codes. After them come 0x00405810
        /// and a short run from 0x00405815 to 0x00405818.
        /// </summary>
        public ILogicErrorCode Error0x00405800 { get; private set; }

        public ILogicErrorCode Error0x00405801 { get; private set; }

        public ILogicErrorCode Error0x00405802 { get; private set; }

        public ILogicErrorCode Error0x00405803 { get; private set; }

        public ILogicErrorCode Error0x00405804 { get; private set; }

        public ILogicErrorCode Error0x00405805 { get; private set; }

        public ILogicErrorCode Error0x00405806 { get; private set; }

        public ILogicErrorCode Error0x00405807 { get; private set; }

        public ILogicErrorCode Error0x00405810 { get; private set; }

        public ILogicErrorCode Error0x00405815 { get; private set; }

        public ILogicErrorCode Error0x00405816 { get; private set; }

        public ILogicErrorCode Error0x00405817 { get; private set; }

        public ILogicErrorCode Error0x00405818 { get; private set; }

        public ILogicErrorCode Error0x00405820 { get; private set; }

        public ILogicErrorCode Error0x00405821 { get; private set; }

        /// <summary>
        /// The 0x00406xxx group starts at 0x00406000, which is StartRange plus 24576. It spreads
        /// over the 0x0040600x, 0x0040610x, 0x0040620x, 0x0040650x and 0x0040660x sub-blocks.
        /// </summary>
        public ILogicErrorCode Error0x00406000 { get; private set; }

        public ILogicErrorCode Error0x00406005 { get; private set; }

        public ILogicErrorCode Error0x00406010 { get; private set; }

        public ILogicErrorCode Error0x00406015 { get; private set; }

        public ILogicErrorCode Error0x00406020 { get; private set; }

        public ILogicErrorCode Error0x00406025 { get; private set; }

        public ILogicErrorCode Error0x00406030 { get; private set; }

        public ILogicErrorCode Error0x00406105 { get; private set; }

        public ILogicErrorCode Error0x00406110 { get; private set; }

        public ILogicErrorCode Error0x00406115 { get; private set; }

        public ILogicErrorCode Error0x00406120 { get; private set; }

        public ILogicErrorCode Error0x00406125 { get; private set; }

        public ILogicErrorCode Error0x00406205 { get; private set; }

        public ILogicErrorCode Error0x00406210 { get; private set; }

        public ILogicErrorCode Error0x00406215 { get; private set; }

        public ILogicErrorCode Error0x00406220 { get; private set; }

        public ILogicErrorCode Error0x00406225 { get; private set; }

        public ILogicErrorCode Error0x00406230 { get; private set; }

        public ILogicErrorCode Error0x00406300 { get; private set; }

        public ILogicErrorCode Error0x00406500 { get; private set; }

        public ILogicErrorCode Error0x00406505 { get; private set; }

        public ILogicErrorCode Error0x00406510 { get; private set; }

        public ILogicErrorCode Error0x00406515 { get; private set; }

        public ILogicErrorCode Error0x00406520 { get; private set; }

        /// <summary>
        /// 0x00406550 to 0x00406552 are three consecutive codes inside the 0x004065xx sub-block.
        /// </summary>
        public ILogicErrorCode Error0x00406550 { get; private set; }

        public ILogicErrorCode Error0x00406551 { get; private set; }

        public ILogicErrorCode Error0x00406552 { get; private set; }

        public ILogicErrorCode Error0x00406600 { get; private set; }

        public ILogicErrorCode Error0x00406605 { get; private set; }

        public ILogicErrorCode Error0x00406610 { get; private set; }

        public ILogicErrorCode Error0x00406615 { get; private set; }

        public ILogicErrorCode Error0x00406620 { get; private set; }

        public ILogicErrorCode Error0x00406625 { get; private set; }

        public ILogicErrorCode Error0x00406630 { get; private set; }

        /// <summary>
        /// 0x00407000 is StartRange plus 28672. The next declared code is 0x00407015, and the codes
        /// that follow move in steps of 5 up to 0x00407060.
        /// </summary>
        public ILogicErrorCode Error0x00407000 { get; private set; }

        public ILogicErrorCode Error0x00407015 { get; private set; }

        public ILogicErrorCode Error0x00407020 { get; private set; }

        public ILogicErrorCode Error0x00407025 { get; private set; }

        public ILogicErrorCode Error0x00407030 { get; private set; }

        public ILogicErrorCode Error0x00407035 { get; private set; }

        public ILogicErrorCode Error0x00407040 { get; private set; }

        public ILogicErrorCode Error0x00407045 { get; private set; }

        public ILogicErrorCode Error0x00407050 { get; private set; }

        public ILogicErrorCode Error0x00407055 { get; private set; }

        public ILogicErrorCode Error0x00407060 { get; private set; }

        /// <summary>
        /// 0x00408000 is StartRange plus 32768. This group has a low run ending at 0x00408035, then
        /// the 0x004084xx and 0x004085xx runs.
        /// </summary>
        public ILogicErrorCode Error0x00408000 { get; private set; }

        public ILogicErrorCode Error0x00408010 { get; private set; }

        public ILogicErrorCode Error0x00408015 { get; private set; }

        public ILogicErrorCode Error0x00408020 { get; private set; }

        public ILogicErrorCode Error0x00408025 { get; private set; }

        public ILogicErrorCode Error0x00408030 { get; private set; }

        public ILogicErrorCode Error0x00408035 { get; private set; }

        public ILogicErrorCode Error0x00408400 { get; private set; }

        public ILogicErrorCode Error0x00408410 { get; private set; }

        public ILogicErrorCode Error0x00408420 { get; private set; }

        public ILogicErrorCode Error0x00408500 { get; private set; }

        public ILogicErrorCode Error0x00408505 { get; private set; }

        public ILogicErrorCode Error0x00408510 { get; private set; }

        public ILogicErrorCode Error0x00408515 { get; private set; }

        public ILogicErrorCode Error0x00408520 { get; private set; }

        /// <summary>
        /// Only two codes are declared in the 0x00409xxx range: 0x00409000 and 0x00409020.
        /// </summary>
        public ILogicErrorCode Error0x00409000 { get; private set; }

        public ILogicErrorCode Error0x00409020 { get; private set; }

        /// <summary>
        /// 0x00410001 is StartRange plus 0x10001, which is 65537. From there the codes count up by
        /// one to 0x00410010, skip 0x00410011 and 0x00410012, and resume at 0x00410013.
        /// </summary>
        public ILogicErrorCode Error0x00410001 { get; private set; }

        public ILogicErrorCode Error0x00410002 { get; private set; }

        public ILogicErrorCode Error0x00410003 { get; private set; }

        public ILogicErrorCode Error0x00410004 { get; private set; }

        public ILogicErrorCode Error0x00410005 { get; private set; }

        public ILogicErrorCode Error0x00410006 { get; private set; }

        public ILogicErrorCode Error0x00410007 { get; private set; }

        public ILogicErrorCode Error0x00410008 { get; private set; }

        public ILogicErrorCode Error0x00410009 { get; private set; }

        public ILogicErrorCode Error0x00410010 { get; private set; }

        public ILogicErrorCode Error0x00410013 { get; private set; }

        public ILogicErrorCode Error0x00410014 { get; private set; }

        public ILogicErrorCode Error0x00410015 { get; private set; }

        public ILogicErrorCode Error0x00410016 { get; private set; }

        public ILogicErrorCode Error0x00410017 { get; private set; }

        public ILogicErrorCode Error0x00410018 { get; private set; }

        public ILogicErrorCode Error0x00410019 { get; private set; }

        public ILogicErrorCode Error0x00410020 { get; private set; }

        public ILogicErrorCode Error0x00410021 { get; private set; }

        public ILogicErrorCode Error0x00410022 { get; private set; }

        public ILogicErrorCode Error0x00410023 { get; private set; }

        public ILogicErrorCode Error0x00410024 { get; private set; }

        public ILogicErrorCode Error0x00410025 { get; private set; }

        public ILogicErrorCode Error0x00410026 { get; private set; }

        /// <summary>
        /// 0x00421000 is StartRange plus 135168. Nothing is declared between 0x00410026 and this
        /// value.
        /// </summary>
        public ILogicErrorCode Error0x00421000 { get; private set; }

        public ILogicErrorCode Error0x00421005 { get; private set; }

        public ILogicErrorCode Error0x00421010 { get; private set; }

        public ILogicErrorCode Error0x00421015 { get; private set; }

        public ILogicErrorCode Error0x00421020 { get; private set; }

        /// <summary>
        /// 0x00425000 is StartRange plus 151552. The 0x00425xxx group runs up to the highest code
        /// in the class.
        /// </summary>
        public ILogicErrorCode Error0x00425000 { get; private set; }

        public ILogicErrorCode Error0x00425005 { get; private set; }

        public ILogicErrorCode Error0x00425010 { get; private set; }

        public ILogicErrorCode Error0x00425015 { get; private set; }

        public ILogicErrorCode Error0x00425500 { get; private set; }

        public ILogicErrorCode Error0x00425505 { get; private set; }

        public ILogicErrorCode Error0x00425510 { get; private set; }

        public ILogicErrorCode Error0x00425515 { get; private set; }

        public ILogicErrorCode Error0x00425520 { get; private set; }

        public ILogicErrorCode Error0x00425525 { get; private set; }

        public ILogicErrorCode Error0x00425530 { get; private set; }

        public ILogicErrorCode Error0x00425535 { get; private set; }

        public ILogicErrorCode Error0x00425540 { get; private set; }

        public ILogicErrorCode Error0x00425600 { get; private set; }

        public ILogicErrorCode Error0x00425605 { get; private set; }

        public ILogicErrorCode Error0x00425615 { get; private set; }

        public ILogicErrorCode Error0x00425620 { get; private set; }

        public ILogicErrorCode Error0x00425625 { get; private set; }

        public ILogicErrorCode Error0x00425630 { get; private set; }

        public ILogicErrorCode Error0x00425635 { get; private set; }

        public ILogicErrorCode Error0x00425640 { get; private set; }

        /// <summary>
        /// From 0x00425800 to 0x00425808 the codes move in steps of 2. After that the step changes
        /// to 5, up to 0x00425830.
        /// </summary>
        public ILogicErrorCode Error0x00425800 { get; private set; }

        public ILogicErrorCode Error0x00425802 { get; private set; }

        public ILogicErrorCode Error0x00425804 { get; private set; }

        public ILogicErrorCode Error0x00425806 { get; private set; }

        public ILogicErrorCode Error0x00425808 { get; private set; }

        public ILogicErrorCode Error0x00425810 { get; private set; }

        public ILogicErrorCode Error0x00425815 { get; private set; }

        public ILogicErrorCode Error0x00425820 { get; private set; }

        public ILogicErrorCode Error0x00425825 { get; private set; }

        /// <summary>
        /// This is the highest code in the table. 0x00425830 minus StartRange is 0x25830, which is
        /// 153648, so every declared code lies between StartRange and StartRange plus 153648.
        /// </summary>
        public ILogicErrorCode Error0x00425830 { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public XMLUnit_LongErrorCodes()
        {
            // StartRange is set before any entry and equals the lowest code, 0x00400000, which is
            // 4194304 in decimal. Every ErrorCode created below uses a value at or above it.
            StartRange = 0x00400000;

            // Each assignment creates a new ErrorCode object, so two instances of this class never
            // share entries. Every call passes the same message type and the same first five flags
            // (true, true, true, false, false). Only the last argument varies, and the comments
            // below track where it changes. Here the last flag is true, as it is for every code
            // from 0x00400000 through 0x00400021.
            Error0x00400000 = new ErrorCode(0x00400000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400010 = new ErrorCode(0x00400010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400011 = new ErrorCode(0x00400011, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400012 = new ErrorCode(0x00400012, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400013 = new ErrorCode(0x00400013, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400014 = new ErrorCode(0x00400014, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400020 = new ErrorCode(0x00400020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400021 = new ErrorCode(0x00400021, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // The last flag turns false for 0x00400030 through 0x00400051, five codes in a row.
            // Apart from that argument, each call is identical to the ones above.
            Error0x00400030 = new ErrorCode(0x00400030, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00400040 = new ErrorCode(0x00400040, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00400041 = new ErrorCode(0x00400041, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00400050 = new ErrorCode(0x00400050, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00400051 = new ErrorCode(0x00400051, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00400052 and 0x00400053 pass true as the last flag. Their neighbours on both sides
            // pass false.
            Error0x00400052 = new ErrorCode(0x00400052, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00400053 = new ErrorCode(0x00400053, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // The last flag is false again for five codes: 0x00400054, 0x00400055, 0x00400666,
            // 0x00401000 and 0x00401005.
            Error0x00400054 = new ErrorCode(0x00400054, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00400055 = new ErrorCode(0x00400055, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00400666 = new ErrorCode(0x00400666, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00401000 = new ErrorCode(0x00401000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00401005 = new ErrorCode(0x00401005, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00401010 through 0x00401300, six codes, pass true as the last flag.
            Error0x00401010 = new ErrorCode(0x00401010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00401020 = new ErrorCode(0x00401020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00401030 = new ErrorCode(0x00401030, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00401100 = new ErrorCode(0x00401100, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00401200 = new ErrorCode(0x00401200, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00401300 = new ErrorCode(0x00401300, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // 0x00404005, 0x00404010 and 0x00404015 pass false. They are the only codes below
            // 0x00404500 in the 0x004040xx block to do so.
            Error0x00404005 = new ErrorCode(0x00404005, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00404010 = new ErrorCode(0x00404010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00404015 = new ErrorCode(0x00404015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // Thirteen consecutive codes, 0x00404020 through 0x00404090, pass true as the last
            // flag.
            Error0x00404020 = new ErrorCode(0x00404020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404030 = new ErrorCode(0x00404030, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404031 = new ErrorCode(0x00404031, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404032 = new ErrorCode(0x00404032, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404040 = new ErrorCode(0x00404040, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404041 = new ErrorCode(0x00404041, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404050 = new ErrorCode(0x00404050, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404060 = new ErrorCode(0x00404060, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404070 = new ErrorCode(0x00404070, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404075 = new ErrorCode(0x00404075, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404080 = new ErrorCode(0x00404080, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404081 = new ErrorCode(0x00404081, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00404090 = new ErrorCode(0x00404090, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // All six codes of the 0x004045xx run, 0x00404500 through 0x00404525, pass false.
            Error0x00404500 = new ErrorCode(0x00404500, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00404505 = new ErrorCode(0x00404505, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00404510 = new ErrorCode(0x00404510, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00404515 = new ErrorCode(0x00404515, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00404520 = new ErrorCode(0x00404520, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00404525 = new ErrorCode(0x00404525, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // Twelve codes from 0x00405010 through 0x00405505 pass true as the last flag.
            Error0x00405010 = new ErrorCode(0x00405010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405015 = new ErrorCode(0x00405015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405020 = new ErrorCode(0x00405020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405025 = new ErrorCode(0x00405025, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405100 = new ErrorCode(0x00405100, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405200 = new ErrorCode(0x00405200, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405426 = new ErrorCode(0x00405426, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405427 = new ErrorCode(0x00405427, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405435 = new ErrorCode(0x00405435, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405500 = new ErrorCode(0x00405500, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405502 = new ErrorCode(0x00405502, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405505 = new ErrorCode(0x00405505, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // 0x00405509 through 0x00405512, four codes, pass false. They sit between true entries
            // on both sides.
            Error0x00405509 = new ErrorCode(0x00405509, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405510 = new ErrorCode(0x00405510, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405511 = new ErrorCode(0x00405511, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405512 = new ErrorCode(0x00405512, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00405530 through 0x00405615, eight codes, pass true as the last flag.
            Error0x00405530 = new ErrorCode(0x00405530, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405550 = new ErrorCode(0x00405550, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405560 = new ErrorCode(0x00405560, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405600 = new ErrorCode(0x00405600, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405605 = new ErrorCode(0x00405605, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405606 = new ErrorCode(0x00405606, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405610 = new ErrorCode(0x00405610, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405615 = new ErrorCode(0x00405615, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // The last flag is false for the six codes 0x00405620 through 0x00405631.
            Error0x00405620 = new ErrorCode(0x00405620, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405621 = new ErrorCode(0x00405621, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405625 = new ErrorCode(0x00405625, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405626 = new ErrorCode(0x00405626, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405630 = new ErrorCode(0x00405630, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405631 = new ErrorCode(0x00405631, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00405800 through 0x00405806, seven codes, pass true. 0x00405807 directly after
            // them does not.
            Error0x00405800 = new ErrorCode(0x00405800, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405801 = new ErrorCode(0x00405801, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405802 = new ErrorCode(0x00405802, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405803 = new ErrorCode(0x00405803, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405804 = new ErrorCode(0x00405804, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405805 = new ErrorCode(0x00405805, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00405806 = new ErrorCode(0x00405806, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // From 0x00405807 to 0x00406010, eleven consecutive codes pass false. The run crosses
            // the boundary from the 0x00405xxx group into the 0x00406xxx group.
            Error0x00405807 = new ErrorCode(0x00405807, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405810 = new ErrorCode(0x00405810, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405815 = new ErrorCode(0x00405815, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405816 = new ErrorCode(0x00405816, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405817 = new ErrorCode(0x00405817, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405818 = new ErrorCode(0x00405818, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405820 = new ErrorCode(0x00405820, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00405821 = new ErrorCode(0x00405821, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406000 = new ErrorCode(0x00406000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406005 = new ErrorCode(0x00406005, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406010 = new ErrorCode(0x00406010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // Nine codes from 0x00406015 through 0x00406125 pass true as the last flag.
            Error0x00406015 = new ErrorCode(0x00406015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406020 = new ErrorCode(0x00406020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406025 = new ErrorCode(0x00406025, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406030 = new ErrorCode(0x00406030, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406105 = new ErrorCode(0x00406105, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406110 = new ErrorCode(0x00406110, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406115 = new ErrorCode(0x00406115, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406120 = new ErrorCode(0x00406120, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406125 = new ErrorCode(0x00406125, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // Fifteen codes, 0x00406205 through 0x00406552, pass false. This is the longest false
            // run inside the 0x00406xxx group.
            Error0x00406205 = new ErrorCode(0x00406205, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406210 = new ErrorCode(0x00406210, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406215 = new ErrorCode(0x00406215, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406220 = new ErrorCode(0x00406220, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406225 = new ErrorCode(0x00406225, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406230 = new ErrorCode(0x00406230, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406300 = new ErrorCode(0x00406300, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406500 = new ErrorCode(0x00406500, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406505 = new ErrorCode(0x00406505, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406510 = new ErrorCode(0x00406510, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406515 = new ErrorCode(0x00406515, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406520 = new ErrorCode(0x00406520, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406550 = new ErrorCode(0x00406550, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406551 = new ErrorCode(0x00406551, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406552 = new ErrorCode(0x00406552, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00406600 through 0x00406620, five codes, pass true.
            Error0x00406600 = new ErrorCode(0x00406600, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406605 = new ErrorCode(0x00406605, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406610 = new ErrorCode(0x00406610, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406615 = new ErrorCode(0x00406615, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00406620 = new ErrorCode(0x00406620, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // 0x00406625, 0x00406630 and 0x00407000 pass false as the last flag.
            Error0x00406625 = new ErrorCode(0x00406625, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00406630 = new ErrorCode(0x00406630, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00407000 = new ErrorCode(0x00407000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // Six codes from 0x00407015 through 0x00407040 pass true.
            Error0x00407015 = new ErrorCode(0x00407015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00407020 = new ErrorCode(0x00407020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00407025 = new ErrorCode(0x00407025, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00407030 = new ErrorCode(0x00407030, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00407035 = new ErrorCode(0x00407035, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00407040 = new ErrorCode(0x00407040, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // From here the last flag alternates entry by entry. 0x00407045 passes false,
            // 0x00407050 true, 0x00407055 false and 0x00407060 true.
            Error0x00407045 = new ErrorCode(0x00407045, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00407050 = new ErrorCode(0x00407050, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00407055 = new ErrorCode(0x00407055, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00407060 = new ErrorCode(0x00407060, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // 0x00408000 through 0x00408025, five codes, pass false as the last flag.
            Error0x00408000 = new ErrorCode(0x00408000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00408010 = new ErrorCode(0x00408010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00408015 = new ErrorCode(0x00408015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00408020 = new ErrorCode(0x00408020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00408025 = new ErrorCode(0x00408025, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00408030 passes true, although the codes on either side of it pass false.
            Error0x00408030 = new ErrorCode(0x00408030, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // 0x00408035 passes false and ends the low 0x00408xxx run.
            Error0x00408035 = new ErrorCode(0x00408035, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // Eleven codes from 0x00408400 through 0x00410001 pass true. The run spans the
            // 0x004084xx, 0x004085xx and 0x00409xxx entries and ends at the first 0x00410xxx code.
            Error0x00408400 = new ErrorCode(0x00408400, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00408410 = new ErrorCode(0x00408410, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00408420 = new ErrorCode(0x00408420, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00408500 = new ErrorCode(0x00408500, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00408505 = new ErrorCode(0x00408505, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00408510 = new ErrorCode(0x00408510, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00408515 = new ErrorCode(0x00408515, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00408520 = new ErrorCode(0x00408520, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00409000 = new ErrorCode(0x00409000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00409020 = new ErrorCode(0x00409020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00410001 = new ErrorCode(0x00410001, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // 0x00410002 and 0x00410003 pass false as the last flag.
            Error0x00410002 = new ErrorCode(0x00410002, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410003 = new ErrorCode(0x00410003, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00410004 and 0x00410005 pass true.
            Error0x00410004 = new ErrorCode(0x00410004, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00410005 = new ErrorCode(0x00410005, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // Nine codes, 0x00410006 through 0x00410016, pass false. The missing 0x00410011 and
            // 0x00410012 are simply absent, so they get no entry at all.
            Error0x00410006 = new ErrorCode(0x00410006, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410007 = new ErrorCode(0x00410007, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410008 = new ErrorCode(0x00410008, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410009 = new ErrorCode(0x00410009, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410010 = new ErrorCode(0x00410010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410013 = new ErrorCode(0x00410013, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410014 = new ErrorCode(0x00410014, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410015 = new ErrorCode(0x00410015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410016 = new ErrorCode(0x00410016, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00410017 and 0x00410018 pass true as the last flag.
            Error0x00410017 = new ErrorCode(0x00410017, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            Error0x00410018 = new ErrorCode(0x00410018, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // Sixteen codes from 0x00410019 through 0x00425010 pass false. The run includes the
            // whole 0x00421xxx block.
            Error0x00410019 = new ErrorCode(0x00410019, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410020 = new ErrorCode(0x00410020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410021 = new ErrorCode(0x00410021, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410022 = new ErrorCode(0x00410022, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410023 = new ErrorCode(0x00410023, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410024 = new ErrorCode(0x00410024, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410025 = new ErrorCode(0x00410025, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00410026 = new ErrorCode(0x00410026, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // All five 0x00421xxx codes, 0x00421000 through 0x00421020, pass the same arguments
            // apart from the code itself.
            Error0x00421000 = new ErrorCode(0x00421000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00421005 = new ErrorCode(0x00421005, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00421010 = new ErrorCode(0x00421010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00421015 = new ErrorCode(0x00421015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00421020 = new ErrorCode(0x00421020, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425000 = new ErrorCode(0x00425000, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425005 = new ErrorCode(0x00425005, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425010 = new ErrorCode(0x00425010, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // 0x00425015 is the only entry at or above 0x00421000 that passes true as the last
            // flag.
            Error0x00425015 = new ErrorCode(0x00425015, LogicUserMessageType.INFO_MSG, true, true, true, false, false, true);

            // From 0x00425500 up to the final entry, twenty-seven codes in a row pass false. Every
            // remaining call therefore differs only in its numeric code.
            Error0x00425500 = new ErrorCode(0x00425500, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425505 = new ErrorCode(0x00425505, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425510 = new ErrorCode(0x00425510, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425515 = new ErrorCode(0x00425515, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425520 = new ErrorCode(0x00425520, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425525 = new ErrorCode(0x00425525, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425530 = new ErrorCode(0x00425530, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425535 = new ErrorCode(0x00425535, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425540 = new ErrorCode(0x00425540, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425600 = new ErrorCode(0x00425600, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425605 = new ErrorCode(0x00425605, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425615 = new ErrorCode(0x00425615, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425620 = new ErrorCode(0x00425620, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425625 = new ErrorCode(0x00425625, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425630 = new ErrorCode(0x00425630, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425635 = new ErrorCode(0x00425635, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425640 = new ErrorCode(0x00425640, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425800 = new ErrorCode(0x00425800, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425802 = new ErrorCode(0x00425802, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425804 = new ErrorCode(0x00425804, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425806 = new ErrorCode(0x00425806, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425808 = new ErrorCode(0x00425808, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425810 = new ErrorCode(0x00425810, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425815 = new ErrorCode(0x00425815, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425820 = new ErrorCode(0x00425820, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            Error0x00425825 = new ErrorCode(0x00425825, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

            // This last assignment completes the table. With it in place, all 215 properties
            // declared above hold a non-null ErrorCode once the constructor returns.
            Error0x00425830 = new ErrorCode(0x00425830, LogicUserMessageType.INFO_MSG, true, true, true, false, false, false);

        }
    }
}
