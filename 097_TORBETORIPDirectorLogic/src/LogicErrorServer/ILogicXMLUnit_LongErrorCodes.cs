/*
 * Declares a contract that hands out ILogicErrorCode objects, one read-only property per
 * 0x004-prefixed name, plus an integer StartRange. Through this interface a code is reached by
 * property name, not by number, so a name absent from the list cannot be requested at all. The 215
 * code properties follow, in the same ascending order, the 215 in ILogicXMLUnit_ShortErrorCodes,
 * with 4 after 0x00 where that interface has 3. For example, Error0x00405426 here pairs with
 * Error0x00305426 there. The codes' contents and StartRange's value come from an implementing
 * class, not from this file.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Internal, so only this assembly can implement or read it. A member added here must be added
    /// to every implementing class, or the build fails. A member removed breaks every caller that
    /// reads it. To keep the pairing with the short-code interface, change both lists together.
    /// </summary>
    internal interface ILogicXMLUnit_LongErrorCodes
    {
        /// <summary>
        /// First block, 0x00400000 to 0x00400055, in ascending order with gaps. For example,
        /// 0x00400015 through 0x0040001F have no property, since the next name after 0x00400014 is
        /// 0x00400020.
        /// </summary>
        ILogicErrorCode Error0x00400000 { get; }
        ILogicErrorCode Error0x00400010 { get; }
        ILogicErrorCode Error0x00400011 { get; }
        ILogicErrorCode Error0x00400012 { get; }
        ILogicErrorCode Error0x00400013 { get; }
        ILogicErrorCode Error0x00400014 { get; }
        ILogicErrorCode Error0x00400020 { get; }
        ILogicErrorCode Error0x00400021 { get; }
        ILogicErrorCode Error0x00400030 { get; }
        ILogicErrorCode Error0x00400040 { get; }
        ILogicErrorCode Error0x00400041 { get; }
        ILogicErrorCode Error0x00400050 { get; }
        ILogicErrorCode Error0x00400051 { get; }
        ILogicErrorCode Error0x00400052 { get; }
        ILogicErrorCode Error0x00400053 { get; }
        ILogicErrorCode Error0x00400054 { get; }
        ILogicErrorCode Error0x00400055 { get; }
        /// <summary>
        /// Error0x00400666 still sorts between 0x00400055 and 0x00401000, so the list stays in
        /// ascending numeric order even though its low digits break the step pattern of its
        /// neighbours.
        /// </summary>
        ILogicErrorCode Error0x00400666 { get; }
        /// <summary>
        /// Eight names in 0x004010xx to 0x004013xx. The last three step by 0x100: 0x00401100,
        /// 0x00401200, 0x00401300.
        /// </summary>
        ILogicErrorCode Error0x00401000 { get; }
        ILogicErrorCode Error0x00401005 { get; }
        ILogicErrorCode Error0x00401010 { get; }
        ILogicErrorCode Error0x00401020 { get; }
        ILogicErrorCode Error0x00401030 { get; }
        ILogicErrorCode Error0x00401100 { get; }
        ILogicErrorCode Error0x00401200 { get; }
        ILogicErrorCode Error0x00401300 { get; }
        /// <summary>
        /// The 0x00404xxx block starts at 0x00404005. There is no Error0x00404000, unlike the
        /// blocks that open at 0x00406000, 0x00407000 and 0x00408000.
        /// </summary>
        ILogicErrorCode Error0x00404005 { get; }
        ILogicErrorCode Error0x00404010 { get; }
        ILogicErrorCode Error0x00404015 { get; }
        ILogicErrorCode Error0x00404020 { get; }
        ILogicErrorCode Error0x00404030 { get; }
        ILogicErrorCode Error0x00404031 { get; }
        ILogicErrorCode Error0x00404032 { get; }
        ILogicErrorCode Error0x00404040 { get; }
        ILogicErrorCode Error0x00404041 { get; }
        ILogicErrorCode Error0x00404050 { get; }
        ILogicErrorCode Error0x00404060 { get; }
        ILogicErrorCode Error0x00404070 { get; }
        ILogicErrorCode Error0x00404075 { get; }
        ILogicErrorCode Error0x00404080 { get; }
        ILogicErrorCode Error0x00404081 { get; }
        ILogicErrorCode Error0x00404090 { get; }
        /// <summary>
        /// From 0x00404500 the names step by 5 up to 0x00404525, which ends this block.
        /// </summary>
        ILogicErrorCode Error0x00404500 { get; }
        ILogicErrorCode Error0x00404505 { get; }
        ILogicErrorCode Error0x00404510 { get; }
        ILogicErrorCode Error0x00404515 { get; }
        ILogicErrorCode Error0x00404520 { get; }
        ILogicErrorCode Error0x00404525 { get; }
        /// <summary>
        /// The 0x00405xxx block is the longest run: 45 names, from Error0x00405010 to
        /// Error0x00405821.
        /// </summary>
        ILogicErrorCode Error0x00405010 { get; }
        ILogicErrorCode Error0x00405015 { get; }
        ILogicErrorCode Error0x00405020 { get; }
        ILogicErrorCode Error0x00405025 { get; }
        ILogicErrorCode Error0x00405100 { get; }
        ILogicErrorCode Error0x00405200 { get; }
        ILogicErrorCode Error0x00405426 { get; }
        ILogicErrorCode Error0x00405427 { get; }
        ILogicErrorCode Error0x00405435 { get; }
        ILogicErrorCode Error0x00405500 { get; }
        ILogicErrorCode Error0x00405502 { get; }
        ILogicErrorCode Error0x00405505 { get; }
        ILogicErrorCode Error0x00405509 { get; }
        ILogicErrorCode Error0x00405510 { get; }
        ILogicErrorCode Error0x00405511 { get; }
        ILogicErrorCode Error0x00405512 { get; }
        ILogicErrorCode Error0x00405530 { get; }
        ILogicErrorCode Error0x00405550 { get; }
        ILogicErrorCode Error0x00405560 { get; }
        ILogicErrorCode Error0x00405600 { get; }
        ILogicErrorCode Error0x00405605 { get; }
        ILogicErrorCode Error0x00405606 { get; }
        ILogicErrorCode Error0x00405610 { get; }
        ILogicErrorCode Error0x00405615 { get; }
        ILogicErrorCode Error0x00405620 { get; }
        ILogicErrorCode Error0x00405621 { get; }
        ILogicErrorCode Error0x00405625 { get; }
        ILogicErrorCode Error0x00405626 { get; }
        ILogicErrorCode Error0x00405630 { get; }
        ILogicErrorCode Error0x00405631 { get; }
        /// <summary>
        /// These names run one apart from 0x00405800 to 0x00405807, then jump to 0x00405810. A
        /// value in between, such as 0x00405808, has no property.
        /// </summary>
        ILogicErrorCode Error0x00405800 { get; }
        ILogicErrorCode Error0x00405801 { get; }
        ILogicErrorCode Error0x00405802 { get; }
        ILogicErrorCode Error0x00405803 { get; }
        ILogicErrorCode Error0x00405804 { get; }
        ILogicErrorCode Error0x00405805 { get; }
        ILogicErrorCode Error0x00405806 { get; }
        ILogicErrorCode Error0x00405807 { get; }
        ILogicErrorCode Error0x00405810 { get; }
        ILogicErrorCode Error0x00405815 { get; }
        ILogicErrorCode Error0x00405816 { get; }
        ILogicErrorCode Error0x00405817 { get; }
        ILogicErrorCode Error0x00405818 { get; }
        ILogicErrorCode Error0x00405820 { get; }
        ILogicErrorCode Error0x00405821 { get; }
        /// <summary>
        /// The 0x00406xxx block holds 34 names in sub-runs set by the third digit from the right:
        /// 0x004060xx, 0x004061xx, 0x004062xx, 0x00406300, 0x004065xx and 0x004066xx.
        /// </summary>
        ILogicErrorCode Error0x00406000 { get; }
        ILogicErrorCode Error0x00406005 { get; }
        ILogicErrorCode Error0x00406010 { get; }
        ILogicErrorCode Error0x00406015 { get; }
        ILogicErrorCode Error0x00406020 { get; }
        ILogicErrorCode Error0x00406025 { get; }
        ILogicErrorCode Error0x00406030 { get; }
        ILogicErrorCode Error0x00406105 { get; }
        ILogicErrorCode Error0x00406110 { get; }
        ILogicErrorCode Error0x00406115 { get; }
        ILogicErrorCode Error0x00406120 { get; }
        ILogicErrorCode Error0x00406125 { get; }
        ILogicErrorCode Error0x00406205 { get; }
        ILogicErrorCode Error0x00406210 { get; }
        ILogicErrorCode Error0x00406215 { get; }
        ILogicErrorCode Error0x00406220 { get; }
        ILogicErrorCode Error0x00406225 { get; }
        ILogicErrorCode Error0x00406230 { get; }
        ILogicErrorCode Error0x00406300 { get; }
        ILogicErrorCode Error0x00406500 { get; }
        ILogicErrorCode Error0x00406505 { get; }
        ILogicErrorCode Error0x00406510 { get; }
        ILogicErrorCode Error0x00406515 { get; }
        ILogicErrorCode Error0x00406520 { get; }
        ILogicErrorCode Error0x00406550 { get; }
        ILogicErrorCode Error0x00406551 { get; }
        ILogicErrorCode Error0x00406552 { get; }
        ILogicErrorCode Error0x00406600 { get; }
        ILogicErrorCode Error0x00406605 { get; }
        ILogicErrorCode Error0x00406610 { get; }
        ILogicErrorCode Error0x00406615 { get; }
        ILogicErrorCode Error0x00406620 { get; }
        ILogicErrorCode Error0x00406625 { get; }
        ILogicErrorCode Error0x00406630 { get; }
        /// <summary>
        /// Error0x00407000, then 0x00407015 to 0x00407060 in steps of 5, eleven names in all.
        /// 0x00407005 and 0x00407010 are not declared.
        /// </summary>
        ILogicErrorCode Error0x00407000 { get; }
        ILogicErrorCode Error0x00407015 { get; }
        ILogicErrorCode Error0x00407020 { get; }
        ILogicErrorCode Error0x00407025 { get; }
        ILogicErrorCode Error0x00407030 { get; }
        ILogicErrorCode Error0x00407035 { get; }
        ILogicErrorCode Error0x00407040 { get; }
        ILogicErrorCode Error0x00407045 { get; }
        ILogicErrorCode Error0x00407050 { get; }
        ILogicErrorCode Error0x00407055 { get; }
        ILogicErrorCode Error0x00407060 { get; }
        /// <summary>
        /// The 0x00408xxx names are 0x00408000, then 0x00408010 to 0x00408035 by 5, then short
        /// 0x004084xx and 0x004085xx runs.
        /// </summary>
        ILogicErrorCode Error0x00408000 { get; }
        ILogicErrorCode Error0x00408010 { get; }
        ILogicErrorCode Error0x00408015 { get; }
        ILogicErrorCode Error0x00408020 { get; }
        ILogicErrorCode Error0x00408025 { get; }
        ILogicErrorCode Error0x00408030 { get; }
        ILogicErrorCode Error0x00408035 { get; }
        ILogicErrorCode Error0x00408400 { get; }
        ILogicErrorCode Error0x00408410 { get; }
        ILogicErrorCode Error0x00408420 { get; }
        ILogicErrorCode Error0x00408500 { get; }
        ILogicErrorCode Error0x00408505 { get; }
        ILogicErrorCode Error0x00408510 { get; }
        ILogicErrorCode Error0x00408515 { get; }
        ILogicErrorCode Error0x00408520 { get; }
        /// <summary>
        /// The 0x00409xxx range has only two names, Error0x00409000 and Error0x00409020.
        /// </summary>
        ILogicErrorCode Error0x00409000 { get; }
        ILogicErrorCode Error0x00409020 { get; }
        /// <summary>
        /// These names run one apart, but read as hex they skip values. 0x00410010 follows
        /// 0x00410009, so 0x0041000A to 0x0041000F are absent. 0x00410011 and 0x00410012 are absent
        /// too. 0x00410020 follows 0x00410019, skipping 0x0041001A to 0x0041001F.
        /// </summary>
        ILogicErrorCode Error0x00410001 { get; }
        ILogicErrorCode Error0x00410002 { get; }
        ILogicErrorCode Error0x00410003 { get; }
        ILogicErrorCode Error0x00410004 { get; }
        ILogicErrorCode Error0x00410005 { get; }
        ILogicErrorCode Error0x00410006 { get; }
        ILogicErrorCode Error0x00410007 { get; }
        ILogicErrorCode Error0x00410008 { get; }
        ILogicErrorCode Error0x00410009 { get; }
        ILogicErrorCode Error0x00410010 { get; }
        ILogicErrorCode Error0x00410013 { get; }
        ILogicErrorCode Error0x00410014 { get; }
        ILogicErrorCode Error0x00410015 { get; }
        ILogicErrorCode Error0x00410016 { get; }
        ILogicErrorCode Error0x00410017 { get; }
        ILogicErrorCode Error0x00410018 { get; }
        ILogicErrorCode Error0x00410019 { get; }
        ILogicErrorCode Error0x00410020 { get; }
        ILogicErrorCode Error0x00410021 { get; }
        ILogicErrorCode Error0x00410022 { get; }
        ILogicErrorCode Error0x00410023 { get; }
        ILogicErrorCode Error0x00410024 { get; }
        ILogicErrorCode Error0x00410025 { get; }
        ILogicErrorCode Error0x00410026 { get; }
        /// <summary>
        /// After 0x00410026 the names jump to 0x00421000, and the five 0x004210xx names step by 5.
        /// </summary>
        ILogicErrorCode Error0x00421000 { get; }
        ILogicErrorCode Error0x00421005 { get; }
        ILogicErrorCode Error0x00421010 { get; }
        ILogicErrorCode Error0x00421015 { get; }
        ILogicErrorCode Error0x00421020 { get; }
        /// <summary>
        /// The last 31 names form the 0x00425xxx block, in sub-runs 0x004250xx, 0x004255xx,
        /// 0x004256xx and 0x004258xx.
        /// </summary>
        ILogicErrorCode Error0x00425000 { get; }
        ILogicErrorCode Error0x00425005 { get; }
        ILogicErrorCode Error0x00425010 { get; }
        ILogicErrorCode Error0x00425015 { get; }
        ILogicErrorCode Error0x00425500 { get; }
        ILogicErrorCode Error0x00425505 { get; }
        ILogicErrorCode Error0x00425510 { get; }
        ILogicErrorCode Error0x00425515 { get; }
        ILogicErrorCode Error0x00425520 { get; }
        ILogicErrorCode Error0x00425525 { get; }
        ILogicErrorCode Error0x00425530 { get; }
        ILogicErrorCode Error0x00425535 { get; }
        ILogicErrorCode Error0x00425540 { get; }
        ILogicErrorCode Error0x00425600 { get; }
        ILogicErrorCode Error0x00425605 { get; }
        /// <summary>
        /// Error0x00425610 is not declared: this run goes from 0x00425605 straight to 0x00425615.
        /// </summary>
        ILogicErrorCode Error0x00425615 { get; }
        ILogicErrorCode Error0x00425620 { get; }
        ILogicErrorCode Error0x00425625 { get; }
        ILogicErrorCode Error0x00425630 { get; }
        ILogicErrorCode Error0x00425635 { get; }
        ILogicErrorCode Error0x00425640 { get; }
        /// <summary>
        /// This run steps by 2 up to 0x00425810, then by 5 up to 0x00425830, the highest name in
        /// the interface.
        /// </summary>
        ILogicErrorCode Error0x00425800 { get; }
        ILogicErrorCode Error0x00425802 { get; }
        ILogicErrorCode Error0x00425804 { get; }
        ILogicErrorCode Error0x00425806 { get; }
        ILogicErrorCode Error0x00425808 { get; }
        ILogicErrorCode Error0x00425810 { get; }
        ILogicErrorCode Error0x00425815 { get; }
        ILogicErrorCode Error0x00425820 { get; }
        ILogicErrorCode Error0x00425825 { get; }
        ILogicErrorCode Error0x00425830 { get; }
        /// <summary>
        /// The only member not typed ILogicErrorCode. Its value is chosen by the implementing
        /// class. Nothing in this interface requires it to equal or bound any property name, such
        /// as 0x00400000.
        /// </summary>
        int StartRange { get; }
    }
}
