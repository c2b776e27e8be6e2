/*
 * Declares a contract that hands out ILogicErrorCode objects, one read-only property per
 * 0x003-prefixed name, plus an integer StartRange. Through this interface a code is reached by
 * property name, not by number, so a name absent from the list cannot be requested. The 215 code
 * properties follow, in the same ascending order, the 215 in ILogicXMLUnit_LongErrorCodes, with 3
 * after 0x00 where that interface has 4. For example, Error0x00325830 here pairs with
 * Error0x00425830 there. The codes' contents and StartRange's value come from an implementing
 * class.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Internal to this assembly. A member added here must be implemented by every implementing
    /// class, and a member removed breaks every reader. To keep the one-to-one pairing with the
    /// long-code interface, change both lists together.
    /// </summary>
    internal interface ILogicXMLUnit_ShortErrorCodes
    {
        /// <summary>
        /// First block, 0x00300000 to 0x00300055, ascending with gaps. For example, nothing is
        /// declared between 0x00300014 and 0x00300020, so 0x00300015 through 0x0030001F have no
        /// property.
        /// </summary>
        ILogicErrorCode Error0x00300000 { get; }
        ILogicErrorCode Error0x00300010 { get; }
        ILogicErrorCode Error0x00300011 { get; }
        ILogicErrorCode Error0x00300012 { get; }
        ILogicErrorCode Error0x00300013 { get; }
        ILogicErrorCode Error0x00300014 { get; }
        ILogicErrorCode Error0x00300020 { get; }
        ILogicErrorCode Error0x00300021 { get; }
        ILogicErrorCode Error0x00300030 { get; }
        ILogicErrorCode Error0x00300040 { get; }
        ILogicErrorCode Error0x00300041 { get; }
        ILogicErrorCode Error0x00300050 { get; }
        ILogicErrorCode Error0x00300051 { get; }
        ILogicErrorCode Error0x00300052 { get; }
        ILogicErrorCode Error0x00300053 { get; }
        ILogicErrorCode Error0x00300054 { get; }
        ILogicErrorCode Error0x00300055 { get; }
        /// <summary>
        /// Error0x00300666 sorts between 0x00300055 and 0x00301000, so the ascending order holds
        /// despite its unusual low digits.
        /// </summary>
        ILogicErrorCode Error0x00300666 { get; }
        /// <summary>
        /// Eight names in 0x003010xx to 0x003013xx. The last three step by 0x100: 0x00301100,
        /// 0x00301200, 0x00301300.
        /// </summary>
        ILogicErrorCode Error0x00301000 { get; }
        ILogicErrorCode Error0x00301005 { get; }
        ILogicErrorCode Error0x00301010 { get; }
        ILogicErrorCode Error0x00301020 { get; }
        ILogicErrorCode Error0x00301030 { get; }
        ILogicErrorCode Error0x00301100 { get; }
        ILogicErrorCode Error0x00301200 { get; }
        ILogicErrorCode Error0x00301300 { get; }
        /// <summary>
        /// The 0x00304xxx block opens at 0x00304005. There is no Error0x00304000, though
        /// 0x00306000, 0x00307000 and 0x00308000 each open their block.
        /// </summary>
        ILogicErrorCode Error0x00304005 { get; }
        ILogicErrorCode Error0x00304010 { get; }
        ILogicErrorCode Error0x00304015 { get; }
        ILogicErrorCode Error0x00304020 { get; }
        ILogicErrorCode Error0x00304030 { get; }
        ILogicErrorCode Error0x00304031 { get; }
        ILogicErrorCode Error0x00304032 { get; }
        ILogicErrorCode Error0x00304040 { get; }
        ILogicErrorCode Error0x00304041 { get; }
        ILogicErrorCode Error0x00304050 { get; }
        ILogicErrorCode Error0x00304060 { get; }
        ILogicErrorCode Error0x00304070 { get; }
        ILogicErrorCode Error0x00304075 { get; }
        ILogicErrorCode Error0x00304080 { get; }
        ILogicErrorCode Error0x00304081 { get; }
        ILogicErrorCode Error0x00304090 { get; }
        /// <summary>
        /// From 0x00304500 the names step by 5 up to 0x00304525, closing the block.
        /// </summary>
        ILogicErrorCode Error0x00304500 { get; }
        ILogicErrorCode Error0x00304505 { get; }
        ILogicErrorCode Error0x00304510 { get; }
        ILogicErrorCode Error0x00304515 { get; }
        ILogicErrorCode Error0x00304520 { get; }
        ILogicErrorCode Error0x00304525 { get; }
        /// <summary>
        /// The 0x00305xxx block is the longest run: 45 names, from Error0x00305010 to
        /// Error0x00305821.
        /// </summary>
        ILogicErrorCode Error0x00305010 { get; }
        ILogicErrorCode Error0x00305015 { get; }
        ILogicErrorCode Error0x00305020 { get; }
        ILogicErrorCode Error0x00305025 { get; }
        ILogicErrorCode Error0x00305100 { get; }
        ILogicErrorCode Error0x00305200 { get; }
        ILogicErrorCode Error0x00305426 { get; }
        ILogicErrorCode Error0x00305427 { get; }
        ILogicErrorCode Error0x00305435 { get; }
        ILogicErrorCode Error0x00305500 { get; }
        ILogicErrorCode Error0x00305502 { get; }
        ILogicErrorCode Error0x00305505 { get; }
        ILogicErrorCode Error0x00305509 { get; }
        ILogicErrorCode Error0x00305510 { get; }
        ILogicErrorCode Error0x00305511 { get; }
        ILogicErrorCode Error0x00305512 { get; }
        ILogicErrorCode Error0x00305530 { get; }
        ILogicErrorCode Error0x00305550 { get; }
        ILogicErrorCode Error0x00305560 { get; }
        ILogicErrorCode Error0x00305600 { get; }
        ILogicErrorCode Error0x00305605 { get; }
        ILogicErrorCode Error0x00305606 { get; }
        ILogicErrorCode Error0x00305610 { get; }
        ILogicErrorCode Error0x00305615 { get; }
        ILogicErrorCode Error0x00305620 { get; }
        ILogicErrorCode Error0x00305621 { get; }
        ILogicErrorCode Error0x00305625 { get; }
        ILogicErrorCode Error0x00305626 { get; }
        ILogicErrorCode Error0x00305630 { get; }
        ILogicErrorCode Error0x00305631 { get; }
        /// <summary>
        /// These names run one apart from 0x00305800 to 0x00305807, then jump to 0x00305810. For
        /// example, 0x00305808 has no property.
        /// </summary>
        ILogicErrorCode Error0x00305800 { get; }
        ILogicErrorCode Error0x00305801 { get; }
        ILogicErrorCode Error0x00305802 { get; }
        ILogicErrorCode Error0x00305803 { get; }
        ILogicErrorCode Error0x00305804 { get; }
        ILogicErrorCode Error0x00305805 { get; }
        ILogicErrorCode Error0x00305806 { get; }
        ILogicErrorCode Error0x00305807 { get; }
        ILogicErrorCode Error0x00305810 { get; }
        ILogicErrorCode Error0x00305815 { get; }
        ILogicErrorCode Error0x00305816 { get; }
        ILogicErrorCode Error0x00305817 { get; }
        ILogicErrorCode Error0x00305818 { get; }
        ILogicErrorCode Error0x00305820 { get; }
        ILogicErrorCode Error0x00305821 { get; }
        /// <summary>
        /// The 0x00306xxx block holds 34 names in sub-runs set by the third digit from the right:
        /// 0x003060xx, 0x003061xx, 0x003062xx, 0x00306300, 0x003065xx and 0x003066xx.
        /// </summary>
        ILogicErrorCode Error0x00306000 { get; }
        ILogicErrorCode Error0x00306005 { get; }
        ILogicErrorCode Error0x00306010 { get; }
        ILogicErrorCode Error0x00306015 { get; }
        ILogicErrorCode Error0x00306020 { get; }
        ILogicErrorCode Error0x00306025 { get; }
        ILogicErrorCode Error0x00306030 { get; }
        ILogicErrorCode Error0x00306105 { get; }
        ILogicErrorCode Error0x00306110 { get; }
        ILogicErrorCode Error0x00306115 { get; }
        ILogicErrorCode Error0x00306120 { get; }
        ILogicErrorCode Error0x00306125 { get; }
        ILogicErrorCode Error0x00306205 { get; }
        ILogicErrorCode Error0x00306210 { get; }
        ILogicErrorCode Error0x00306215 { get; }
        ILogicErrorCode Error0x00306220 { get; }
        ILogicErrorCode Error0x00306225 { get; }
        ILogicErrorCode Error0x00306230 { get; }
        ILogicErrorCode Error0x00306300 { get; }
        ILogicErrorCode Error0x00306500 { get; }
        ILogicErrorCode Error0x00306505 { get; }
        ILogicErrorCode Error0x00306510 { get; }
        ILogicErrorCode Error0x00306515 { get; }
        ILogicErrorCode Error0x00306520 { get; }
        ILogicErrorCode Error0x00306550 { get; }
        ILogicErrorCode Error0x00306551 { get; }
        ILogicErrorCode Error0x00306552 { get; }
        ILogicErrorCode Error0x00306600 { get; }
        ILogicErrorCode Error0x00306605 { get; }
        ILogicErrorCode Error0x00306610 { get; }
        ILogicErrorCode Error0x00306615 { get; }
        ILogicErrorCode Error0x00306620 { get; }
        ILogicErrorCode Error0x00306625 { get; }
        ILogicErrorCode Error0x00306630 { get; }
        /// <summary>
        /// Error0x00307000, then 0x00307015 to 0x00307060 in steps of 5, eleven names in all.
        /// 0x00307005 and 0x00307010 are not declared.
        /// </summary>
        ILogicErrorCode Error0x00307000 { get; }
        ILogicErrorCode Error0x00307015 { get; }
        ILogicErrorCode Error0x00307020 { get; }
        ILogicErrorCode Error0x00307025 { get; }
        ILogicErrorCode Error0x00307030 { get; }
        ILogicErrorCode Error0x00307035 { get; }
        ILogicErrorCode Error0x00307040 { get; }
        ILogicErrorCode Error0x00307045 { get; }
        ILogicErrorCode Error0x00307050 { get; }
        ILogicErrorCode Error0x00307055 { get; }
        ILogicErrorCode Error0x00307060 { get; }
        /// <summary>
        /// The 0x00308xxx names are 0x00308000, then 0x00308010 to 0x00308035 by 5, then short
        /// 0x003084xx and 0x003085xx runs.
        /// </summary>
        ILogicErrorCode Error0x00308000 { get; }
        ILogicErrorCode Error0x00308010 { get; }
        ILogicErrorCode Error0x00308015 { get; }
        ILogicErrorCode Error0x00308020 { get; }
        ILogicErrorCode Error0x00308025 { get; }
        ILogicErrorCode Error0x00308030 { get; }
        ILogicErrorCode Error0x00308035 { get; }
        ILogicErrorCode Error0x00308400 { get; }
        ILogicErrorCode Error0x00308410 { get; }
        ILogicErrorCode Error0x00308420 { get; }
        ILogicErrorCode Error0x00308500 { get; }
        ILogicErrorCode Error0x00308505 { get; }
        ILogicErrorCode Error0x00308510 { get; }
        ILogicErrorCode Error0x00308515 { get; }
        ILogicErrorCode Error0x00308520 { get; }
        /// <summary>
        /// The 0x00309xxx range has only two names, Error0x00309000 and Error0x00309020.
        /// </summary>
        ILogicErrorCode Error0x00309000 { get; }
        ILogicErrorCode Error0x00309020 { get; }
        /// <summary>
        /// These names run one apart, but read as hex they skip values. 0x00310010 follows
        /// 0x00310009, so 0x0031000A to 0x0031000F are absent. So are 0x00310011 and 0x00310012.
        /// 0x00310020 follows 0x00310019, skipping 0x0031001A to 0x0031001F.
        /// </summary>
        ILogicErrorCode Error0x00310001 { get; }
        ILogicErrorCode Error0x00310002 { get; }
        ILogicErrorCode Error0x00310003 { get; }
        ILogicErrorCode Error0x00310004 { get; }
        ILogicErrorCode Error0x00310005 { get; }
        ILogicErrorCode Error0x00310006 { get; }
        ILogicErrorCode Error0x00310007 { get; }
        ILogicErrorCode Error0x00310008 { get; }
        ILogicErrorCode Error0x00310009 { get; }
        ILogicErrorCode Error0x00310010 { get; }
        ILogicErrorCode Error0x00310013 { get; }
        ILogicErrorCode Error0x00310014 { get; }
        ILogicErrorCode Error0x00310015 { get; }
        ILogicErrorCode Error0x00310016 { get; }
        ILogicErrorCode Error0x00310017 { get; }
        ILogicErrorCode Error0x00310018 { get; }
        ILogicErrorCode Error0x00310019 { get; }
        ILogicErrorCode Error0x00310020 { get; }
        ILogicErrorCode Error0x00310021 { get; }
        ILogicErrorCode Error0x00310022 { get; }
        ILogicErrorCode Error0x00310023 { get; }
        ILogicErrorCode Error0x00310024 { get; }
        ILogicErrorCode Error0x00310025 { get; }
        ILogicErrorCode Error0x00310026 { get; }
        /// <summary>
        /// After 0x00310026 the names jump to 0x00321000, and the five 0x003210xx names step by 5.
        /// </summary>
        ILogicErrorCode Error0x00321000 { get; }
        ILogicErrorCode Error0x00321005 { get; }
        ILogicErrorCode Error0x00321010 { get; }
        ILogicErrorCode Error0x00321015 { get; }
        ILogicErrorCode Error0x00321020 { get; }
        /// <summary>
        /// The last 31 names form the 0x00325xxx block, in sub-runs 0x003250xx, 0x003255xx,
        /// 0x003256xx and 0x003258xx.
        /// </summary>
        ILogicErrorCode Error0x00325000 { get; }
        ILogicErrorCode Error0x00325005 { get; }
        ILogicErrorCode Error0x00325010 { get; }
        ILogicErrorCode Error0x00325015 { get; }
        ILogicErrorCode Error0x00325500 { get; }
        ILogicErrorCode Error0x00325505 { get; }
        ILogicErrorCode Error0x00325510 { get; }
        ILogicErrorCode Error0x00325515 { get; }
        ILogicErrorCode Error0x00325520 { get; }
        ILogicErrorCode Error0x00325525 { get; }
        ILogicErrorCode Error0x00325530 { get; }
        ILogicErrorCode Error0x00325535 { get; }
        ILogicErrorCode Error0x00325540 { get; }
        ILogicErrorCode Error0x00325600 { get; }
        ILogicErrorCode Error0x00325605 { get; }
        /// <summary>
        /// Error0x00325610 is not declared: this run goes from 0x00325605 straight to 0x00325615.
        /// </summary>
        ILogicErrorCode Error0x00325615 { get; }
        ILogicErrorCode Error0x00325620 { get; }
        ILogicErrorCode Error0x00325625 { get; }
        ILogicErrorCode Error0x00325630 { get; }
        ILogicErrorCode Error0x00325635 { get; }
        ILogicErrorCode Error0x00325640 { get; }
        /// <summary>
        /// This run steps by 2 up to 0x00325810, then by 5 up to 0x00325830, the highest name in
        /// the interface.
        /// </summary>
        ILogicErrorCode Error0x00325800 { get; }
        ILogicErrorCode Error0x00325802 { get; }
        ILogicErrorCode Error0x00325804 { get; }
        ILogicErrorCode Error0x00325806 { get; }
        ILogicErrorCode Error0x00325808 { get; }
        ILogicErrorCode Error0x00325810 { get; }
        ILogicErrorCode Error0x00325815 { get; }
        ILogicErrorCode Error0x00325820 { get; }
        ILogicErrorCode Error0x00325825 { get; }
        ILogicErrorCode Error0x00325830 { get; }
        /// <summary>
        /// The only member not typed ILogicErrorCode. Its value is set by the implementing class.
        /// Nothing here requires it to equal or bound any property name, such as 0x00300000.
        /// </summary>
        int StartRange { get; }
    }
}
