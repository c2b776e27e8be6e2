
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Represents the collection of short error codes
    /// </summary>
    internal class XMLUnit_ShortErrorCodes : ILogicXMLUnit_ShortErrorCodes
    {
        /// <summary>
        /// Gets the start range.
        /// </summary>
        public int StartRange
        {
            // StartRange is public to read but can only be set inside this class, and only the
            // constructor sets it, so callers see the value fixed at construction.
            get;
            private set;
        }

        /// <summary>
        /// Gets the error0x00300000.
        /// </summary>
        public ILogicErrorCode Error0x00300000 { get; private set; }
        /// <summary>
        /// Gets the error0x00300010.
        /// </summary>
        public ILogicErrorCode Error0x00300010 { get; private set; }
        /// <summary>
        /// Gets the error0x00300011.
        /// </summary>
        public ILogicErrorCode Error0x00300011 { get; private set; }
        /// <summary>
        /// Gets the error0x00300012.
        /// </summary>
        public ILogicErrorCode Error0x00300012 { get; private set; }
        /// <summary>
        /// Gets the error0x00300013.
        /// </summary>
        public ILogicErrorCode Error0x00300013 { get; private set; }
        /// <summary>
        /// Gets the error0x00300014.
        /// </summary>
        public ILogicErrorCode Error0x00300014 { get; private set; }
        /// <summary>
        /// Gets the error0x00300020.
        /// </summary>
        public ILogicErrorCode Error0x00300020 { get; private set; }
        /// <summary>
        /// Gets the error0x00300021.
        /// </summary>
        public ILogicErrorCode Error0x00300021 { get; private set; }
        /// <summary>
        /// Gets the error0x00300030.
        /// </summary>
        public ILogicErrorCode Error0x00300030 { get; private set; }
        /// <summary>
        /// Gets the error0x00300040.
        /// </summary>
        public ILogicErrorCode Error0x00300040 { get; private set; }
        /// <summary>
        /// Gets the error0x00300041.
        /// </summary>
        public ILogicErrorCode Error0x00300041 { get; private set; }
        /// <summary>
        /// Gets the error0x00300050.
        /// </summary>
        public ILogicErrorCode Error0x00300050 { get; private set; }
        /// <summary>
        /// Gets the error0x00300051.
        /// </summary>
        public ILogicErrorCode Error0x00300051 { get; private set; }
        /// <summary>
        /// Gets the error0x00300052.
        /// </summary>
        public ILogicErrorCode Error0x00300052 { get; private set; }
        /// <summary>
        /// Gets the error0x00300053.
        /// </summary>
        public ILogicErrorCode Error0x00300053 { get; private set; }
        /// <summary>
        /// Gets the error0x00300054.
        /// </summary>
        public ILogicErrorCode Error0x00300054 { get; private set; }
        /// <summary>
        /// Gets the error0x00300055.
        /// </summary>
        public ILogicErrorCode Error0x00300055 { get; private set; }
        /// <summary>
        /// Gets the error0x00300666.
        /// </summary>
        public ILogicErrorCode Error0x00300666 { get; private set; }
        /// <summary>
        /// Gets the error0x00301000.
        /// </summary>
        public ILogicErrorCode Error0x00301000 { get; private set; }
        /// <summary>
        /// Gets the error0x00301005.
        /// </summary>
        public ILogicErrorCode Error0x00301005 { get; private set; }
        /// <summary>
        /// Gets the error0x00301010.
        /// </summary>
        public ILogicErrorCode Error0x00301010 { get; private set; }
        /// <summary>
        /// Gets the error0x00301020.
        /// </summary>
        public ILogicErrorCode Error0x00301020 { get; private set; }
        /// <summary>
        /// Gets the error0x00301030.
        /// </summary>
        public ILogicErrorCode Error0x00301030 { get; private set; }
        /// <summary>
        /// Gets the error0x00301100.
        /// </summary>
        public ILogicErrorCode Error0x00301100 { get; private set; }
        /// <summary>
        /// Gets the error0x00301200.
        /// </summary>
        public ILogicErrorCode Error0x00301200 { get; private set; }
        /// <summary>
        /// Gets the error0x00301300.
        /// </summary>
        public ILogicErrorCode Error0x00301300 { get; private set; }
        /// <summary>
        /// Gets the error0x00304005.
        /// </summary>
        public ILogicErrorCode Error0x00304005 { get; private set; }
        /// <summary>
        /// Gets the error0x00304010.
        /// </summary>
        public ILogicErrorCode Error0x00304010 { get; private set; }
        /// <summary>
        /// Gets the error0x00304015.
        /// </summary>
        public ILogicErrorCode Error0x00304015 { get; private set; }
        /// <summary>
        /// Gets the error0x00304020.
        /// </summary>
        public ILogicErrorCode Error0x00304020 { get; private set; }
        /// <summary>
        /// Gets the error0x00304030.
        /// </summary>
        public ILogicErrorCode Error0x00304030 { get; private set; }
        /// <summary>
        /// Gets the error0x00304031.
        /// </summary>
        public ILogicErrorCode Error0x00304031 { get; private set; }
        /// <summary>
        /// Gets the error0x00304032.
        /// </summary>
        public ILogicErrorCode Error0x00304032 { get; private set; }
        /// <summary>
        /// Gets the error0x00304040.
        /// </summary>
        public ILogicErrorCode Error0x00304040 { get; private set; }
        /// <summary>
        /// Gets the error0x00304041.
        /// </summary>
        public ILogicErrorCode Error0x00304041 { get; private set; }
        /// <summary>
        /// Gets the error0x00304050.
        /// </summary>
        public ILogicErrorCode Error0x00304050 { get; private set; }
        /// <summary>
        /// Gets the error0x00304060.
        /// </summary>
        public ILogicErrorCode Error0x00304060 { get; private set; }
        /// <summary>
        /// Gets the error0x00304070.
        /// </summary>
        public ILogicErrorCode Error0x00304070 { get; private set; }
        /// <summary>
        /// Gets the error0x00304075.
        /// </summary>
        public ILogicErrorCode Error0x00304075 { get; private set; }
        /// <summary>
        /// Gets the error0x00304080.
        /// </summary>
        public ILogicErrorCode Error0x00304080 { get; private set; }
        /// <summary>
        /// Gets the error0x00304081.
        /// </summary>
        public ILogicErrorCode Error0x00304081 { get; private set; }
        /// <summary>
        /// Gets the error0x00304090.
        /// </summary>
        public ILogicErrorCode Error0x00304090 { get; private set; }
        /// <summary>
        /// Gets the error0x00304500.
        /// </summary>
        public ILogicErrorCode Error0x00304500 { get; private set; }
        /// <summary>
        /// Gets the error0x00304505.
        /// </summary>
        public ILogicErrorCode Error0x00304505 { get; private set; }
        /// <summary>
        /// Gets the error0x00304510.
        /// </summary>
        public ILogicErrorCode Error0x00304510 { get; private set; }
        /// <summary>
        /// Gets the error0x00304515.
        /// </summary>
        public ILogicErrorCode Error0x00304515 { get; private set; }
        /// <summary>
        /// Gets the error0x00304520.
        /// </summary>
        public ILogicErrorCode Error0x00304520 { get; private set; }
        /// <summary>
        /// Gets the error0x00304525.
        /// </summary>
        public ILogicErrorCode Error0x00304525 { get; private set; }
        /// <summary>
        /// Gets the error0x00305010.
        /// </summary>
        public ILogicErrorCode Error0x00305010 { get; private set; }
        /// <summary>
        /// Gets the error0x00305015.
        /// </summary>
        public ILogicErrorCode Error0x00305015 { get; private set; }
        /// <summary>
        /// Gets the error0x00305020.
        /// </summary>
        public ILogicErrorCode Error0x00305020 { get; private set; }
        /// <summary>
        /// Gets the error0x00305025.
        /// </summary>
        public ILogicErrorCode Error0x00305025 { get; private set; }
        /// <summary>
        /// Gets the error0x00305100.
        /// </summary>
        public ILogicErrorCode Error0x00305100 { get; private set; }
        /// <summary>
        /// Gets the error0x00305200.
        /// </summary>
        public ILogicErrorCode Error0x00305200 { get; private set; }
        /// <summary>
        /// Gets the error0x00305426.
        /// </summary>
        public ILogicErrorCode Error0x00305426 { get; private set; }
        /// <summary>
        /// Gets the error0x00305427.
        /// </summary>
        public ILogicErrorCode Error0x00305427 { get; private set; }
        /// <summary>
        /// Gets the error0x00305435.
        /// </summary>
        public ILogicErrorCode Error0x00305435 { get; private set; }
        /// <summary>
        /// Gets the error0x00305500.
        /// </summary>
        public ILogicErrorCode Error0x00305500 { get; private set; }
        /// <summary>
        /// Gets the error0x00305502.
        /// </summary>
        public ILogicErrorCode Error0x00305502 { get; private set; }
        /// <summary>
        /// Gets the error0x00305505.
        /// </summary>
        public ILogicErrorCode Error0x00305505 { get; private set; }
        /// <summary>
        /// Gets the error0x00305509.
        /// </summary>
        public ILogicErrorCode Error0x00305509 { get; private set; }
        /// <summary>
        /// Gets the error0x00305510.
        /// </summary>
        public ILogicErrorCode Error0x00305510 { get; private set; }
        /// <summary>
        /// Gets the error0x00305511.
        /// </summary>
        public ILogicErrorCode Error0x00305511 { get; private set; }
        /// <summary>
        /// Gets the error0x00305512.
        /// </summary>
        public ILogicErrorCode Error0x00305512 { get; private set; }
        /// <summary>
        /// Gets the error0x00305530.
        /// </summary>
        public ILogicErrorCode Error0x00305530 { get; private set; }
        /// <summary>
        /// Gets the error0x00305550.
        /// </summary>
        public ILogicErrorCode Error0x00305550 { get; private set; }
        /// <summary>
        /// Gets the error0x00305560.
        /// </summary>
        public ILogicErrorCode Error0x00305560 { get; private set; }
        /// <summary>
        /// Gets the error0x00305600.
        /// </summary>
        public ILogicErrorCode Error0x00305600 { get; private set; }
        /// <summary>
        /// Gets the error0x00305605.
        /// </summary>
        public ILogicErrorCode Error0x00305605 { get; private set; }
        /// <summary>
        /// Gets the error0x00305606.
        /// </summary>
        public ILogicErrorCode Error0x00305606 { get; private set; }
        /// <summary>
        /// Gets the error0x00305610.
        /// </summary>
        public ILogicErrorCode Error0x00305610 { get; private set; }
        /// <summary>
        /// Gets the error0x00305615.
        /// </summary>
        public ILogicErrorCode Error0x00305615 { get; private set; }
        /// <summary>
        /// Gets the error0x00305620.
        /// </summary>
        public ILogicErrorCode Error0x00305620 { get; private set; }
        /// <summary>
        /// Gets the error0x00305621.
        /// </summary>
        public ILogicErrorCode Error0x00305621 { get; private set; }
        /// <summary>
        /// Gets the error0x00305625.
        /// </summary>
        public ILogicErrorCode Error0x00305625 { get; private set; }
        /// <summary>
        /// Gets the error0x00305626.
        /// </summary>
        public ILogicErrorCode Error0x00305626 { get; private set; }
        /// <summary>
        /// Gets the error0x00305630.
        /// </summary>
        public ILogicErrorCode Error0x00305630 { get; private set; }
        /// <summary>
        /// Gets the error0x00305631.
        /// </summary>
        public ILogicErrorCode Error0x00305631 { get; private set; }
        /// <summary>
        /// Gets the error0x00305800.
        /// </summary>
        public ILogicErrorCode Error0x00305800 { get; private set; }
        /// <summary>
        /// Gets the error0x00305801.
        /// </summary>
        public ILogicErrorCode Error0x00305801 { get; private set; }
        /// <summary>
        /// Gets the error0x00305802.
        /// </summary>
        public ILogicErrorCode Error0x00305802 { get; private set; }
        /// <summary>
        /// Gets the error0x00305803.
        /// </summary>
        public ILogicErrorCode Error0x00305803 { get; private set; }
        /// <summary>
        /// Gets the error0x00305804.
        /// </summary>
        public ILogicErrorCode Error0x00305804 { get; private set; }
        /// <summary>
        /// Gets the error0x00305805.
        /// </summary>
        public ILogicErrorCode Error0x00305805 { get; private set; }
        /// <summary>
        /// Gets the error0x00305806.
        /// </summary>
        public ILogicErrorCode Error0x00305806 { get; private set; }
        /// <summary>
        /// Gets the error0x00305807.
        /// </summary>
        public ILogicErrorCode Error0x00305807 { get; private set; }
        /// <summary>
        /// Gets the error0x00305810.
        /// </summary>
        public ILogicErrorCode Error0x00305810 { get; private set; }
        /// <summary>
        /// Gets the error0x00305815.
        /// </summary>
        public ILogicErrorCode Error0x00305815 { get; private set; }
        /// <summary>
        /// Gets the error0x00305816.
        /// </summary>
        public ILogicErrorCode Error0x00305816 { get; private set; }
        /// <summary>
        /// Gets the error0x00305817.
        /// </summary>
        public ILogicErrorCode Error0x00305817 { get; private set; }
        /// <summary>
        /// Gets the error0x00305818.
        /// </summary>
        public ILogicErrorCode Error0x00305818 { get; private set; }
        /// <summary>
        /// Gets the error0x00305820.
        /// </summary>
        public ILogicErrorCode Error0x00305820 { get; private set; }
        /// <summary>
        /// Gets the error0x00305821.
        /// </summary>
        public ILogicErrorCode Error0x00305821 { get; private set; }
        /// <summary>
        /// Gets the error0x00306000.
        /// </summary>
        public ILogicErrorCode Error0x00306000 { get; private set; }
        /// <summary>
        /// Gets the error0x00306005.
        /// </summary>
        public ILogicErrorCode Error0x00306005 { get; private set; }
        /// <summary>
        /// Gets the error0x00306010.
        /// </summary>
        public ILogicErrorCode Error0x00306010 { get; private set; }
        /// <summary>
        /// Gets the error0x00306015.
        /// </summary>
        public ILogicErrorCode Error0x00306015 { get; private set; }
        /// <summary>
        /// Gets the error0x00306020.
        /// </summary>
        public ILogicErrorCode Error0x00306020 { get; private set; }
        /// <summary>
        /// Gets the error0x00306025.
        /// </summary>
        public ILogicErrorCode Error0x00306025 { get; private set; }
        /// <summary>
        /// Gets the error0x00306030.
        /// </summary>
        public ILogicErrorCode Error0x00306030 { get; private set; }
        /// <summary>
        /// Gets the error0x00306105.
        /// </summary>
        public ILogicErrorCode Error0x00306105 { get; private set; }
        /// <summary>
        /// Gets the error0x00306110.
        /// </summary>
        public ILogicErrorCode Error0x00306110 { get; private set; }
        /// <summary>
        /// Gets the error0x00306115.
        /// </summary>
        public ILogicErrorCode Error0x00306115 { get; private set; }
        /// <summary>
        /// Gets the error0x00306120.
        /// </summary>
        public ILogicErrorCode Error0x00306120 { get; private set; }
        /// <summary>
        /// Gets the error0x00306125.
        /// </summary>
        public ILogicErrorCode Error0x00306125 { get; private set; }
        /// <summary>
        /// Gets the error0x00306205.
        /// </summary>
        public ILogicErrorCode Error0x00306205 { get; private set; }
        /// <summary>
        /// Gets the error0x00306210.
        /// </summary>
        public ILogicErrorCode Error0x00306210 { get; private set; }
        /// <summary>
        /// Gets the error0x00306215.
        /// </summary>
        public ILogicErrorCode Error0x00306215 { get; private set; }
        /// <summary>
        /// Gets the error0x00306220.
        /// </summary>
        public ILogicErrorCode Error0x00306220 { get; private set; }
        /// <summary>
        /// Gets the error0x00306225.
        /// </summary>
        public ILogicErrorCode Error0x00306225 { get; private set; }
        /// <summary>
        /// Gets the error0x00306230.
        /// </summary>
        public ILogicErrorCode Error0x00306230 { get; private set; }
        /// <summary>
        /// Gets the error0x00306300.
        /// </summary>
        public ILogicErrorCode Error0x00306300 { get; private set; }
        /// <summary>
        /// Gets the error0x00306500.
        /// </summary>
        public ILogicErrorCode Error0x00306500 { get; private set; }
        /// <summary>
        /// Gets the error0x00306505.
        /// </summary>
        public ILogicErrorCode Error0x00306505 { get; private set; }
        /// <summary>
        /// Gets the error0x00306510.
        /// </summary>
        public ILogicErrorCode Error0x00306510 { get; private set; }
        /// <summary>
        /// Gets the error0x00306515.
        /// </summary>
        public ILogicErrorCode Error0x00306515 { get; private set; }
        /// <summary>
        /// Gets the error0x00306520.
        /// </summary>
        public ILogicErrorCode Error0x00306520 { get; private set; }
        /// <summary>
        /// Gets the error0x00306550.
        /// </summary>
        public ILogicErrorCode Error0x00306550 { get; private set; }
        /// <summary>
        /// Gets the error0x00306551.
        /// </summary>
        public ILogicErrorCode Error0x00306551 { get; private set; }
        /// <summary>
        /// Gets the error0x00306552.
        /// </summary>
        public ILogicErrorCode Error0x00306552 { get; private set; }
        /// <summary>
        /// Gets the error0x00306600.
        /// </summary>
        public ILogicErrorCode Error0x00306600 { get; private set; }
        /// <summary>
        /// Gets the error0x00306605.
        /// </summary>
        public ILogicErrorCode Error0x00306605 { get; private set; }
        /// <summary>
        /// Gets the error0x00306610.
        /// </summary>
        public ILogicErrorCode Error0x00306610 { get; private set; }
        /// <summary>
        /// Gets the error0x00306615.
        /// </summary>
        public ILogicErrorCode Error0x00306615 { get; private set; }
        /// <summary>
        /// Gets the error0x00306620.
        /// </summary>
        public ILogicErrorCode Error0x00306620 { get; private set; }
        /// <summary>
        /// Gets the error0x00306625.
        /// </summary>
        public ILogicErrorCode Error0x00306625 { get; private set; }
        /// <summary>
        /// Gets the error0x00306630.
        /// </summary>
        public ILogicErrorCode Error0x00306630 { get; private set; }
        /// <summary>
        /// Gets the error0x00307000.
        /// </summary>
        public ILogicErrorCode Error0x00307000 { get; private set; }
        /// <summary>
        /// Gets the error0x00307015.
        /// </summary>
        public ILogicErrorCode Error0x00307015 { get; private set; }
        /// <summary>
        /// Gets the error0x00307020.
        /// </summary>
        public ILogicErrorCode Error0x00307020 { get; private set; }
        /// <summary>
        /// Gets the error0x00307025.
        /// </summary>
        public ILogicErrorCode Error0x00307025 { get; private set; }
        /// <summary>
        /// Gets the error0x00307030.
        /// </summary>
        public ILogicErrorCode Error0x00307030 { get; private set; }
        /// <summary>
        /// Gets the error0x00307035.
        /// </summary>
        public ILogicErrorCode Error0x00307035 { get; private set; }
        /// <summary>
        /// Gets the error0x00307040.
        /// </summary>
        public ILogicErrorCode Error0x00307040 { get; private set; }
        /// <summary>
        /// Gets the error0x00307045.
        /// </summary>
        public ILogicErrorCode Error0x00307045 { get; private set; }
        /// <summary>
        /// Gets the error0x00307050.
        /// </summary>
        public ILogicErrorCode Error0x00307050 { get; private set; }
        /// <summary>
        /// Gets the error0x00307055.
        /// </summary>
        public ILogicErrorCode Error0x00307055 { get; private set; }
        /// <summary>
        /// Gets the error0x00307060.
        /// </summary>
        public ILogicErrorCode Error0x00307060 { get; private set; }
        /// <summary>
        /// Gets the error0x00308000.
        /// </summary>
        public ILogicErrorCode Error0x00308000 { get; private set; }
        /// <summary>
        /// Gets the error0x00308010.
        /// </summary>
        public ILogicErrorCode Error0x00308010 { get; private set; }
        /// <summary>
        /// Gets the error0x00308015.
        /// </summary>
        public ILogicErrorCode Error0x00308015 { get; private set; }
        /// <summary>
        /// Gets the error0x00308020.
        /// </summary>
        public ILogicErrorCode Error0x00308020 { get; private set; }
        /// <summary>
        /// Gets the error0x00308025.
        /// </summary>
        public ILogicErrorCode Error0x00308025 { get; private set; }
        /// <summary>
        /// Gets the error0x00308030.
        /// </summary>
        public ILogicErrorCode Error0x00308030 { get; private set; }
        /// <summary>
        /// Gets the error0x00308035.
        /// </summary>
        public ILogicErrorCode Error0x00308035 { get; private set; }
        /// <summary>
        /// Gets the error0x00308400.
        /// </summary>
        public ILogicErrorCode Error0x00308400 { get; private set; }
        /// <summary>
        /// Gets the error0x00308410.
        /// </summary>
        public ILogicErrorCode Error0x00308410 { get; private set; }
        /// <summary>
        /// Gets the error0x00308420.
        /// </summary>
        public ILogicErrorCode Error0x00308420 { get; private set; }
        /// <summary>
        /// Gets the error0x00308500.
        /// </summary>
        public ILogicErrorCode Error0x00308500 { get; private set; }
        /// <summary>
        /// Gets the error0x00308505.
        /// </summary>
        public ILogicErrorCode Error0x00308505 { get; private set; }
        /// <summary>
        /// Gets the error0x00308510.
        /// </summary>
        public ILogicErrorCode Error0x00308510 { get; private set; }
        /// <summary>
        /// Gets the error0x00308515.
        /// </summary>
        public ILogicErrorCode Error0x00308515 { get; private set; }
        /// <summary>
        /// Gets the error0x00308520.
        /// </summary>
        public ILogicErrorCode Error0x00308520 { get; private set; }
        /// <summary>
        /// Gets the error0x00309000.
        /// </summary>
        public ILogicErrorCode Error0x00309000 { get; private set; }
        /// <summary>
        /// Gets the error0x00309020.
        /// </summary>
        public ILogicErrorCode Error0x00309020 { get; private set; }
        /// <summary>
        /// Gets the error0x00310001.
        /// </summary>
        public ILogicErrorCode Error0x00310001 { get; private set; }
        /// <summary>
        /// Gets the error0x00310002.
        /// </summary>
        public ILogicErrorCode Error0x00310002 { get; private set; }
        /// <summary>
        /// Gets the error0x00310003.
        /// </summary>
        public ILogicErrorCode Error0x00310003 { get; private set; }
        /// <summary>
        /// Gets the error0x00310004.
        /// </summary>
        public ILogicErrorCode Error0x00310004 { get; private set; }
        /// <summary>
        /// Gets the error0x00310005.
        /// </summary>
        public ILogicErrorCode Error0x00310005 { get; private set; }
        /// <summary>
        /// Gets the error0x00310006.
        /// </summary>
        public ILogicErrorCode Error0x00310006 { get; private set; }
        /// <summary>
        /// Gets the error0x00310007.
        /// </summary>
        public ILogicErrorCode Error0x00310007 { get; private set; }
        /// <summary>
        /// Gets the error0x00310008.
        /// </summary>
        public ILogicErrorCode Error0x00310008 { get; private set; }
        /// <summary>
        /// Gets the error0x00310009.
        /// </summary>
        public ILogicErrorCode Error0x00310009 { get; private set; }
        /// <summary>
        /// Gets the error0x00310010.
        /// </summary>
        public ILogicErrorCode Error0x00310010 { get; private set; }
        /// <summary>
        /// Gets the error0x00310013.
        /// </summary>
        public ILogicErrorCode Error0x00310013 { get; private set; }
        /// <summary>
        /// Gets the error0x00310014.
        /// </summary>
        public ILogicErrorCode Error0x00310014 { get; private set; }
        /// <summary>
        /// Gets the error0x00310015.
        /// </summary>
        public ILogicErrorCode Error0x00310015 { get; private set; }
        /// <summary>
        /// Gets the error0x00310016.
        /// </summary>
        public ILogicErrorCode Error0x00310016 { get; private set; }
        /// <summary>
        /// Gets the error0x00310017.
        /// </summary>
        public ILogicErrorCode Error0x00310017 { get; private set; }
        /// <summary>
        /// Gets the error0x00310018.
        /// </summary>
        public ILogicErrorCode Error0x00310018 { get; private set; }
        /// <summary>
        /// Gets the error0x00310019.
        /// </summary>
        public ILogicErrorCode Error0x00310019 { get; private set; }
        /// <summary>
        /// Gets the error0x00310020.
        /// </summary>
        public ILogicErrorCode Error0x00310020 { get; private set; }
        /// <summary>
        /// Gets the error0x00310021.
        /// </summary>
        public ILogicErrorCode Error0x00310021 { get; private set; }
        /// <summary>
        /// Gets the error0x00310022.
        /// </summary>
        public ILogicErrorCode Error0x00310022 { get; private set; }
        /// <summary>
        /// Gets the error0x00310023.
        /// </summary>
        public ILogicErrorCode Error0x00310023 { get; private set; }
        /// <summary>
        /// Gets the error0x00310024.
        /// </summary>
        public ILogicErrorCode Error0x00310024 { get; private set; }
        /// <summary>
        /// Gets the error0x00310025.
        /// </summary>
        public ILogicErrorCode Error0x00310025 { get; private set; }
        /// <summary>
        /// Gets the error0x00310026.
        /// </summary>
        public ILogicErrorCode Error0x00310026 { get; private set; }
        /// <summary>
        /// Gets the error0x00321000.
        /// </summary>
        public ILogicErrorCode Error0x00321000 { get; private set; }
        /// <summary>
        /// Gets the error0x00321005.
        /// </summary>
        public ILogicErrorCode Error0x00321005 { get; private set; }
        /// <summary>
        /// Gets the error0x00321010.
        /// </summary>
        public ILogicErrorCode Error0x00321010 { get; private set; }
        /// <summary>
        /// Gets the error0x00321015.
        /// </summary>
        public ILogicErrorCode Error0x00321015 { get; private set; }
        /// <summary>
        /// Gets the error0x00321020.
        /// </summary>
        public ILogicErrorCode Error0x00321020 { get; private set; }
        /// <summary>
        /// Gets the error0x00325000.
        /// </summary>
        public ILogicErrorCode Error0x00325000 { get; private set; }
        /// <summary>
        /// Gets the error0x00325005.
        /// </summary>
        public ILogicErrorCode Error0x00325005 { get; private set; }
        /// <summary>
        /// Gets the error0x00325010.
        /// </summary>
        public ILogicErrorCode Error0x00325010 { get; private set; }
        /// <summary>
        /// Gets the error0x00325015.
        /// </summary>
        public ILogicErrorCode Error0x00325015 { get; private set; }
        /// <summary>
        /// Gets the error0x00325500.
        /// </summary>
        public ILogicErrorCode Error0x00325500 { get; private set; }
        /// <summary>
        /// Gets the error0x00325505.
        /// </summary>
        public ILogicErrorCode Error0x00325505 { get; private set; }
        /// <summary>
        /// Gets the error0x00325510.
        /// </summary>
        public ILogicErrorCode Error0x00325510 { get; private set; }
        /// <summary>
        /// Gets the error0x00325515.
        /// </summary>
        public ILogicErrorCode Error0x00325515 { get; private set; }
        /// <summary>
        /// Gets the error0x00325520.
        /// </summary>
        public ILogicErrorCode Error0x00325520 { get; private set; }
        /// <summary>
        /// Gets the error0x00325525.
        /// </summary>
        public ILogicErrorCode Error0x00325525 { get; private set; }
        /// <summary>
        /// Gets the error0x00325530.
        /// </summary>
        public ILogicErrorCode Error0x00325530 { get; private set; }
        /// <summary>
        /// Gets the error0x00325535.
        /// </summary>
        public ILogicErrorCode Error0x00325535 { get; private set; }
        /// <summary>
        /// Gets the error0x00325540.
        /// </summary>
        public ILogicErrorCode Error0x00325540 { get; private set; }
        /// <summary>
        /// Gets the error0x00325600.
        /// </summary>
        public ILogicErrorCode Error0x00325600 { get; private set; }
        /// <summary>
        /// Gets the error0x00325605.
        /// </summary>
        public ILogicErrorCode Error0x00325605 { get; private set; }
        /// <summary>
        /// Gets the error0x00325615.
        /// </summary>
        public ILogicErrorCode Error0x00325615 { get; private set; }
        /// <summary>
        /// Gets the error0x00325620.
        /// </summary>
        public ILogicErrorCode Error0x00325620 { get; private set; }
        /// <summary>
        /// Gets the error0x00325625.
        /// </summary>
        public ILogicErrorCode Error0x00325625 { get; private set; }
        /// <summary>
        /// Gets the error0x00325630.
        /// </summary>
        public ILogicErrorCode Error0x00325630 { get; private set; }
        /// <summary>
        /// Gets the error0x00325635.
        /// </summary>
        public ILogicErrorCode Error0x00325635 { get; private set; }
        /// <summary>
        /// Gets the error0x00325640.
        /// </summary>
        public ILogicErrorCode Error0x00325640 { get; private set; }
        /// <summary>
        /// Gets the error0x00325800.
        /// </summary>
        public ILogicErrorCode Error0x00325800 { get; private set; }
        /// <summary>
        /// Gets the error0x00325802.
        /// </summary>
        public ILogicErrorCode Error0x00325802 { get; private set; }
        /// <summary>
        /// Gets the error0x00325804.
        /// </summary>
        public ILogicErrorCode Error0x00325804 { get; private set; }
        /// <summary>
        /// Gets the error0x00325806.
        /// </summary>
        public ILogicErrorCode Error0x00325806 { get; private set; }
        /// <summary>
        /// Gets the error0x00325808.
        /// </summary>
        public ILogicErrorCode Error0x00325808 { get; private set; }
        /// <summary>
        /// Gets the error0x00325810.
        /// </summary>
        public ILogicErrorCode Error0x00325810 { get; private set; }
        /// <summary>
        /// Gets the error0x00325815.
        /// </summary>
        public ILogicErrorCode Error0x00325815 { get; private set; }
        /// <summary>
        /// Gets the error0x00325820.
        /// </summary>
        public ILogicErrorCode Error0x00325820 { get; private set; }
        /// <summary>
        /// Gets the error0x00325825.
        /// </summary>
        public ILogicErrorCode Error0x00325825 { get; private set; }
        /// <summary>
        /// Gets the error0x00325830.
        /// </summary>
        public ILogicErrorCode Error0x00325830 { get; private set; }

        /// <summary>
        /// Builds every short error code entry for this catalog. Each entry is a new ErrorCode with
        /// the same number as its property name, message type Info, and the fixed flags true, true,
        /// true, false, false. Only the last flag changes from entry to entry. Each catalog
        /// instance builds its own set of ErrorCode objects, so two catalogs never share entries.
        /// All properties have private setters and are assigned only here, so the catalog is
        /// read-only to other parts of the system once this constructor returns.
        /// </summary>
        public XMLUnit_ShortErrorCodes()
        {
            // 3145728 is 0x00300000 written in decimal (3 × 1048576), the same number as the first
            // code below. Every code in this catalog is 0x00300000 or higher, so StartRange is the
            // lowest number in the set. Keep the two values in step if the base of the range ever
            // moves.
            StartRange = 3145728;
            // Each hex literal must match the digits in its property name, because callers reach a
            // code by its name and expect that number. Keep the entries in ascending order like
            // the property list above, so a missing or duplicated number is easy to spot. The
            // codes are not evenly spaced (for example 0x00300014 is followed by 0x00300020), so a
            // code cannot be found by adding a fixed step. The first eight entries, 0x00300000 to
            // 0x00300021, pass true as the last flag.
            Error0x00300000 = new ErrorCode(0x00300000, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300010 = new ErrorCode(0x00300010, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300011 = new ErrorCode(0x00300011, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300012 = new ErrorCode(0x00300012, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300013 = new ErrorCode(0x00300013, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300014 = new ErrorCode(0x00300014, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300020 = new ErrorCode(0x00300020, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300021 = new ErrorCode(0x00300021, LogicUserMessageType.Info, true, true, true, false, false, true);
            // From 0x00300030 to 0x00300051 the last flag is false, which breaks the run of true
            // entries above it.
            Error0x00300030 = new ErrorCode(0x00300030, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00300040 = new ErrorCode(0x00300040, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00300041 = new ErrorCode(0x00300041, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00300050 = new ErrorCode(0x00300050, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00300051 = new ErrorCode(0x00300051, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00300052 and 0x00300053 go back to true, while their neighbours on both sides are
            // false. Check each entry on its own when copying a line as a template.
            Error0x00300052 = new ErrorCode(0x00300052, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00300053 = new ErrorCode(0x00300053, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00300054 through 0x00301005, including the out-of-pattern 0x00300666, all pass
            // false as the last flag.
            Error0x00300054 = new ErrorCode(0x00300054, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00300055 = new ErrorCode(0x00300055, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00300666 = new ErrorCode(0x00300666, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00301000 = new ErrorCode(0x00301000, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00301005 = new ErrorCode(0x00301005, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00301010 to 0x00301300 pass true as the last flag.
            Error0x00301010 = new ErrorCode(0x00301010, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00301020 = new ErrorCode(0x00301020, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00301030 = new ErrorCode(0x00301030, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00301100 = new ErrorCode(0x00301100, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00301200 = new ErrorCode(0x00301200, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00301300 = new ErrorCode(0x00301300, LogicUserMessageType.Info, true, true, true, false, false, true);
            // The 0x003040xx block starts with three false entries (0x00304005 to 0x00304015). All
            // its entries from 0x00304020 on pass true.
            Error0x00304005 = new ErrorCode(0x00304005, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304010 = new ErrorCode(0x00304010, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304015 = new ErrorCode(0x00304015, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304020 = new ErrorCode(0x00304020, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304030 = new ErrorCode(0x00304030, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304031 = new ErrorCode(0x00304031, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304032 = new ErrorCode(0x00304032, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304040 = new ErrorCode(0x00304040, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304041 = new ErrorCode(0x00304041, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304050 = new ErrorCode(0x00304050, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304060 = new ErrorCode(0x00304060, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304070 = new ErrorCode(0x00304070, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304075 = new ErrorCode(0x00304075, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304080 = new ErrorCode(0x00304080, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304081 = new ErrorCode(0x00304081, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00304090 = new ErrorCode(0x00304090, LogicUserMessageType.Info, true, true, true, false, false, true);
            // All six entries in the 0x003045xx block pass false as the last flag.
            Error0x00304500 = new ErrorCode(0x00304500, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304505 = new ErrorCode(0x00304505, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304510 = new ErrorCode(0x00304510, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304515 = new ErrorCode(0x00304515, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304520 = new ErrorCode(0x00304520, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00304525 = new ErrorCode(0x00304525, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00305010 through 0x00305505 pass true as the last flag. This run covers the gap
            // from 0x00305200 to 0x00305426.
            Error0x00305010 = new ErrorCode(0x00305010, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305015 = new ErrorCode(0x00305015, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305020 = new ErrorCode(0x00305020, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305025 = new ErrorCode(0x00305025, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305100 = new ErrorCode(0x00305100, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305200 = new ErrorCode(0x00305200, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305426 = new ErrorCode(0x00305426, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305427 = new ErrorCode(0x00305427, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305435 = new ErrorCode(0x00305435, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305500 = new ErrorCode(0x00305500, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305502 = new ErrorCode(0x00305502, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305505 = new ErrorCode(0x00305505, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00305509 to 0x00305512 pass false, so they differ from the codes just before and
            // just after them.
            Error0x00305509 = new ErrorCode(0x00305509, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305510 = new ErrorCode(0x00305510, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305511 = new ErrorCode(0x00305511, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305512 = new ErrorCode(0x00305512, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00305530 to 0x00305615 pass true as the last flag.
            Error0x00305530 = new ErrorCode(0x00305530, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305550 = new ErrorCode(0x00305550, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305560 = new ErrorCode(0x00305560, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305600 = new ErrorCode(0x00305600, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305605 = new ErrorCode(0x00305605, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305606 = new ErrorCode(0x00305606, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305610 = new ErrorCode(0x00305610, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305615 = new ErrorCode(0x00305615, LogicUserMessageType.Info, true, true, true, false, false, true);
            // The 0x0030562x and 0x0030563x entries all pass false as the last flag.
            Error0x00305620 = new ErrorCode(0x00305620, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305621 = new ErrorCode(0x00305621, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305625 = new ErrorCode(0x00305625, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305626 = new ErrorCode(0x00305626, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305630 = new ErrorCode(0x00305630, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305631 = new ErrorCode(0x00305631, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00305800 to 0x00305806 pass true. Note that the next number, 0x00305807, passes
            // false, so the flag changes inside a run of consecutive numbers.
            Error0x00305800 = new ErrorCode(0x00305800, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305801 = new ErrorCode(0x00305801, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305802 = new ErrorCode(0x00305802, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305803 = new ErrorCode(0x00305803, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305804 = new ErrorCode(0x00305804, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305805 = new ErrorCode(0x00305805, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00305806 = new ErrorCode(0x00305806, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00305807 through 0x00306010 pass false as the last flag. This run crosses from the
            // 0x003058xx block into the 0x003060xx block.
            Error0x00305807 = new ErrorCode(0x00305807, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305810 = new ErrorCode(0x00305810, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305815 = new ErrorCode(0x00305815, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305816 = new ErrorCode(0x00305816, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305817 = new ErrorCode(0x00305817, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305818 = new ErrorCode(0x00305818, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305820 = new ErrorCode(0x00305820, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00305821 = new ErrorCode(0x00305821, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306000 = new ErrorCode(0x00306000, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306005 = new ErrorCode(0x00306005, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306010 = new ErrorCode(0x00306010, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00306015 to 0x00306125 pass true. The 0x003060xx block is split: its first three
            // entries pass false and the rest pass true.
            Error0x00306015 = new ErrorCode(0x00306015, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306020 = new ErrorCode(0x00306020, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306025 = new ErrorCode(0x00306025, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306030 = new ErrorCode(0x00306030, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306105 = new ErrorCode(0x00306105, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306110 = new ErrorCode(0x00306110, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306115 = new ErrorCode(0x00306115, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306120 = new ErrorCode(0x00306120, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306125 = new ErrorCode(0x00306125, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00306205 through 0x00306552 pass false as the last flag.
            Error0x00306205 = new ErrorCode(0x00306205, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306210 = new ErrorCode(0x00306210, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306215 = new ErrorCode(0x00306215, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306220 = new ErrorCode(0x00306220, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306225 = new ErrorCode(0x00306225, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306230 = new ErrorCode(0x00306230, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306300 = new ErrorCode(0x00306300, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306500 = new ErrorCode(0x00306500, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306505 = new ErrorCode(0x00306505, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306510 = new ErrorCode(0x00306510, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306515 = new ErrorCode(0x00306515, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306520 = new ErrorCode(0x00306520, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306550 = new ErrorCode(0x00306550, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306551 = new ErrorCode(0x00306551, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306552 = new ErrorCode(0x00306552, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00306600 to 0x00306620 pass true. The last two entries of the 0x003066xx block,
            // 0x00306625 and 0x00306630, pass false.
            Error0x00306600 = new ErrorCode(0x00306600, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306605 = new ErrorCode(0x00306605, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306610 = new ErrorCode(0x00306610, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306615 = new ErrorCode(0x00306615, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00306620 = new ErrorCode(0x00306620, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00306625, 0x00306630 and 0x00307000 pass false as the last flag.
            Error0x00306625 = new ErrorCode(0x00306625, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00306630 = new ErrorCode(0x00306630, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00307000 = new ErrorCode(0x00307000, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00307015 to 0x00307040 pass true. After 0x00307040 the last flag alternates entry
            // by entry up to 0x00307060.
            Error0x00307015 = new ErrorCode(0x00307015, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00307020 = new ErrorCode(0x00307020, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00307025 = new ErrorCode(0x00307025, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00307030 = new ErrorCode(0x00307030, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00307035 = new ErrorCode(0x00307035, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00307040 = new ErrorCode(0x00307040, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00307045 passes false, between two true entries.
            Error0x00307045 = new ErrorCode(0x00307045, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00307050 passes true.
            Error0x00307050 = new ErrorCode(0x00307050, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00307055 passes false.
            Error0x00307055 = new ErrorCode(0x00307055, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00307060 passes true.
            Error0x00307060 = new ErrorCode(0x00307060, LogicUserMessageType.Info, true, true, true, false, false, true);
            // The 0x003080xx block passes false except for 0x00308030.
            Error0x00308000 = new ErrorCode(0x00308000, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00308010 = new ErrorCode(0x00308010, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00308015 = new ErrorCode(0x00308015, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00308020 = new ErrorCode(0x00308020, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00308025 = new ErrorCode(0x00308025, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00308030 is the only entry in its block that passes true.
            Error0x00308030 = new ErrorCode(0x00308030, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00308035 passes false again, matching the earlier entries of the 0x003080xx block.
            Error0x00308035 = new ErrorCode(0x00308035, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00308400 through 0x00310001 pass true as the last flag. This run covers the
            // 0x003084xx, 0x003085xx and 0x003090xx blocks.
            Error0x00308400 = new ErrorCode(0x00308400, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00308410 = new ErrorCode(0x00308410, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00308420 = new ErrorCode(0x00308420, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00308500 = new ErrorCode(0x00308500, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00308505 = new ErrorCode(0x00308505, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00308510 = new ErrorCode(0x00308510, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00308515 = new ErrorCode(0x00308515, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00308520 = new ErrorCode(0x00308520, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00309000 = new ErrorCode(0x00309000, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00309020 = new ErrorCode(0x00309020, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00310001 = new ErrorCode(0x00310001, LogicUserMessageType.Info, true, true, true, false, false, true);
            // In the 0x003100xx block the last flag changes several times. 0x00310002 and
            // 0x00310003 pass false.
            Error0x00310002 = new ErrorCode(0x00310002, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310003 = new ErrorCode(0x00310003, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00310004 and 0x00310005 pass true.
            Error0x00310004 = new ErrorCode(0x00310004, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00310005 = new ErrorCode(0x00310005, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00310006 to 0x00310016 pass false. 0x00310011 and 0x00310012 have no entry, so the
            // numbers are not consecutive here.
            Error0x00310006 = new ErrorCode(0x00310006, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310007 = new ErrorCode(0x00310007, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310008 = new ErrorCode(0x00310008, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310009 = new ErrorCode(0x00310009, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310010 = new ErrorCode(0x00310010, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310013 = new ErrorCode(0x00310013, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310014 = new ErrorCode(0x00310014, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310015 = new ErrorCode(0x00310015, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310016 = new ErrorCode(0x00310016, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00310017 and 0x00310018 pass true.
            Error0x00310017 = new ErrorCode(0x00310017, LogicUserMessageType.Info, true, true, true, false, false, true);
            Error0x00310018 = new ErrorCode(0x00310018, LogicUserMessageType.Info, true, true, true, false, false, true);
            // 0x00310019 through 0x00325010 pass false. This run crosses from the 0x003100xx block
            // into the 0x003210xx and 0x003250xx blocks.
            Error0x00310019 = new ErrorCode(0x00310019, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310020 = new ErrorCode(0x00310020, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310021 = new ErrorCode(0x00310021, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310022 = new ErrorCode(0x00310022, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310023 = new ErrorCode(0x00310023, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310024 = new ErrorCode(0x00310024, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310025 = new ErrorCode(0x00310025, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00310026 = new ErrorCode(0x00310026, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00321000 = new ErrorCode(0x00321000, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00321005 = new ErrorCode(0x00321005, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00321010 = new ErrorCode(0x00321010, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00321015 = new ErrorCode(0x00321015, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00321020 = new ErrorCode(0x00321020, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325000 = new ErrorCode(0x00325000, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325005 = new ErrorCode(0x00325005, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325010 = new ErrorCode(0x00325010, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00325015 is the only entry from 0x00321000 onward that passes true as the last
            // flag.
            Error0x00325015 = new ErrorCode(0x00325015, LogicUserMessageType.Info, true, true, true, false, false, true);
            // Every entry from here to the highest code, 0x00325830, passes false as the last
            // flag. 0x00325610 and 0x00325812 have no entry, so the numbers skip there.
            Error0x00325500 = new ErrorCode(0x00325500, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325505 = new ErrorCode(0x00325505, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325510 = new ErrorCode(0x00325510, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325515 = new ErrorCode(0x00325515, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325520 = new ErrorCode(0x00325520, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325525 = new ErrorCode(0x00325525, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325530 = new ErrorCode(0x00325530, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325535 = new ErrorCode(0x00325535, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325540 = new ErrorCode(0x00325540, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325600 = new ErrorCode(0x00325600, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325605 = new ErrorCode(0x00325605, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325615 = new ErrorCode(0x00325615, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325620 = new ErrorCode(0x00325620, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325625 = new ErrorCode(0x00325625, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325630 = new ErrorCode(0x00325630, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325635 = new ErrorCode(0x00325635, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325640 = new ErrorCode(0x00325640, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325800 = new ErrorCode(0x00325800, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325802 = new ErrorCode(0x00325802, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325804 = new ErrorCode(0x00325804, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325806 = new ErrorCode(0x00325806, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325808 = new ErrorCode(0x00325808, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325810 = new ErrorCode(0x00325810, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325815 = new ErrorCode(0x00325815, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325820 = new ErrorCode(0x00325820, LogicUserMessageType.Info, true, true, true, false, false, false);
            Error0x00325825 = new ErrorCode(0x00325825, LogicUserMessageType.Info, true, true, true, false, false, false);
            // 0x00325830 is the highest number in the catalog. Any new code must also get a
            // matching property above, or callers cannot reach it.
            Error0x00325830 = new ErrorCode(0x00325830, LogicUserMessageType.Info, true, true, true, false, false, false);
        }
    }
}
