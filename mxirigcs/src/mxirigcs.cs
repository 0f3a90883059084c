using System;
using System.Linq;
using System.Runtime.InteropServices;
namespace mxirigcs
{
    /// <summary>
    /// Values go to the native library as their ordinal numbers, so the declaration order is part
    /// of the interface. Reordering or inserting a member silently changes which source the board
    /// is told to use.
    /// </summary>
    public enum _RTC_SYNC_SOURCE_
    {
        TIMESRC_FREERUN, //Free Running
        TIMESRC_FIBER,	 //Synchronized to time data of Fiber IRIG-B input
        TIMESRC_PORT1,	 //Synchronized to time data of Port-1 IRIG-B input
        /// <summary>
        /// TIMESRC_UNKNOWN has no input of its own. It only marks the end of the valid range and is
        /// not a source to request.
        /// </summary>
        TIMESRC_UNKNOWN,
    }
    /// <summary>
    /// PORT_FIBER is pinned to 0 and the ports follow it, so PORT_1 is 1 and PORT_4 is 4. The
    /// native side indexes ports by these numbers.
    /// </summary>
    public enum _PORT_LIST_
    {
        PORT_FIBER = 0, /* fiber interface */
        PORT_1, /* port 1 */
        PORT_2, /* port 2 */
        PORT_3, /* port 3 */
        PORT_4, /* port 4 */
        /// <summary>
        /// PORT_UNKNOWN, which is 5, only marks the end of the port range. It is not a port on the
        /// board.
        /// </summary>
        PORT_UNKNOWN
    };
    /// <summary>
    /// Passed by value and by ref as a plain integer ordinal, so TYPE_TTL must stay 0 and
    /// TYPE_DIFFERENTIAL must stay 1.
    /// </summary>
    public enum _SIGNAL_TYPE_
    {
        TYPE_TTL, /* TTL Logic Level */
        TYPE_DIFFERENTIAL, /* differential level */
        TYPE_UNKNOWN
    }
    /// <summary>
    /// The output mode is a number the native side reads by position. The four real modes take 0 to
    /// 3, and MODE_UNKNOWN takes 4 only as an end marker.
    /// </summary>
    public enum _OUTPUT_MODE_
    {
        MODE_FROM_FIBER_IN,	    //Port Output data follow Fiber input data
        MODE_FROM_PORT1_IN,	    //Port Output data follow Port1 input  data
        MODE_IRIGB,		        //Port output IRIG-B signal, select Port-1 input IRIG-B signal as		
                                //output time source, in port refused state.
        MODE_PPS,		        //Port output PPS signal,The signal is just synchronized to PPS				
                                //signal of the master, in port refused state.
        MODE_UNKNOWN
    }
    /// <summary>
    /// The native library reads this ordinal directly, so EVEN is 0, ODD is 1 and NONE is 2. Unlike
    /// the other enums, it has no UNKNOWN member to show that a read left the value untouched.
    /// </summary>
    public enum _PARITY_CHECK_MODE_
    {
        PARITY_CHECK_EVEN, /* Even Parity Check */
        PARITY_CHECK_ODD, /* Odd Parity Check */
        PARITY_CHECK_NONE, /* None Parity Check */
    }
    /// <summary>
    /// Filled in by mxIrigbGetSignalStatus through a ref parameter. The caller's initial value
    /// survives if the native side does not write one, so start from IRIG_STATUS_UNKNOWN to tell
    /// "not written" apart from NORMAL.
    /// </summary>
    public enum _IRIG_SIGNAL_STATUS_
    {
        IRIG_STATUS_NORMAL,
        IRIG_STATUS_OFF_LINE,
        IRIG_STATUS_FRAME_ERROR,
        IRIG_STATUS_PARITY_ERROR,
        IRIG_STATUS_UNKNOWN,
    }
    /// <summary>
    /// Marshalled by field order with the default sequential layout: seven 32-bit ints and then
    /// eight single bytes, 36 bytes of data in total. Adding, removing or reordering fields changes
    /// the layout the native mxIrigbGetTime and mxIrigbSetTime read and write.
    /// </summary>
    public struct RTCTIME
    {
        public Int32 nanosec; /* Nanoseconds */
        public Int32 sec;     /* Seconds */
        public Int32 min;     /* Minutes */
        public Int32 hour;    /* Hours */
        public Int32 mday;    /* Day of the month */
        public Int32 mon;     /* Month */
        public Int32 year;    /* Year */
        /// <summary>
        /// The eight flag and offset fields are single bytes. Widening any of them to int would
        /// shift every field after it and break the native layout.
        /// </summary>
        public byte lsp;      /* Leap second pending */
        public byte ls;       /* Leap second */
        public byte dsp;      /* Daylight saving time pending */
        public byte dst;      /* Daylight saving time */
        /// <summary>
        /// tzs gives the sign of the UTC offset, and tzh and tz give its size. For example, tzs =
        /// 0, tzh = 5, tz = 30 means UTC-05:30.
        /// </summary>
        public byte tzs;      /* Timezone symbol : 1 is +, 0 is - */
        public byte tzh;      /* UTC offset hours */
        public byte tz;       /* UTC offset minutes */
        public byte tq;       /* Time quality */
    }
    
    /// <summary>
    /// These numbers are the values that mxIrigbGetHardwareID writes into hwId. They are not
    /// contiguous, so do not treat them as an index range.
    /// </summary>
    public enum _IRIGB_BOARD_HWID_
    {
        DA_IRIGB_4DIO_PCI104 = 1,/* DA-IRIGB-4DIO-PCI104 */
        DE2_IRIGB_4DIO = 2,	    /* DE2-IRIGB-4DIO */
        DA_IRIGB_S = 7,		    /* DA-IRIGB-S */
        /// <summary>
        /// MAX_BOARD_HWID is an upper bound, not a board. A value read back at or above it is not
        /// one of the listed boards.
        /// </summary>
        MAX_BOARD_HWID = 8,
    }
    /// <summary>
    /// A static wrapper over the native mxirig.dll. It holds no state, and every device call takes
    /// the IntPtr handle returned by mxIrigbOpen. The caller owns that handle and must pass it to
    /// mxIrigbClose exactly once.
    /// </summary>
    public class mxIrig
    {
        /// <summary>
        /// The library is located by this file name alone, following the usual Windows DLL search.
        /// The DLL's bitness must match the running process, or each call fails with
        /// BadImageFormatException.
        /// </summary>
        private const string mxirigDllName = "mxirig.dll";

        //
        //	Read hardware id of the specified device.
        //
        
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetHardwareID",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetHardwareID(IntPtr hDev, ref Int32 hwId);


        //
        //	Opens the mIRIG-B board with the specidied index.
        //
        //	Parameters:
        //		index
        //			[In] 0-based index of the mIRIG-B board in the computer 
        //			integers. 0 is the device characterized with first bin
        //			and first slot, 1 is the second device in the first bin
        //			and first slot...
        //
        //	Return Values:
        //		The handle to the specified device.  NULL if failed.  
        //		Use GetLastError()
        //		to get extended error information.
        //

        [DllImport(mxirigDllName, EntryPoint = "mxIrigbOpen",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static IntPtr mxIrigbOpen(Int32 index);

        //	
        //	Close the mIRIG-B board
        //	
        //	Parameters:
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //	
        //	Return Values:
        //		The handle to the specified device.  NULL if failed.  
        //		Use GetLastError()
        //		to get extended error information.
        //	
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbClose",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static IntPtr mxIrigbClose(IntPtr hDev);


        //
        //	Retrieve time from the mIRIG-B board
        //		Oper Tag: RTC_OP_GET_TIME = 0x| 4080 0001
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		rtctime
        //			[Out] current time retrieved
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetTime",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetTime(IntPtr hDev, out RTCTIME rtctime);

        //
        //	Set time of the mIRIG-B board
        //		Oper Tag: RTC_OP_SET_TIME = 0x| 4080 0002
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		rtctime
        //			[In] new time to be set
        //				* The MDAY should be in the range [1,31], or
        //				  the hour is in the range [0,23],or
        //				  the minute is in the range [0,59],or
        //				  the second is in the range [0,60],
        //				  Please make sure they conform to the current month.
        //				
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetTime",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetTime(IntPtr hDev, ref RTCTIME rtctime);

        //
        //	Synchronize time between the RT clock and system clock with the 
        //  specified direction (to or from)
        //
        //		toFrom = true	ETTC_OP_RT_TO_SYSTEM
        //		toFrom = false  ETTC_OP_SYSTEM_TO_RT
        //
        //		Oper Tag: ETTC_OP_RT_TO_SYSTEM   = 0x| 4080 0100
        //		Oper Tag: ETTC_OP_SYSTEM_TO_RT   = 0x| 4080 0000
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSyncTime",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSyncTime(IntPtr hDev, Boolean toFrom);

        //
        //	Tell Irigb hardware to sychonize time with the specified time source.
        //  	Oper Tag: RTC_OP_SET_SYNC_SOURCE  = 0x| 4080 0005
        //
        //	Example:
        //		_RTC_SYNC_SOURCE_ rtcSource = TIMESRC_FIBER;
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		rtcSource
        //			[In] the time source of the RTC clock
        //			TIMESRC_FREERUN:            //Free Running
        //			TIMESRC_FIBER:              //Synchronized to time data of Fiber IRIG-B input
        //			TIMESRC_PORT1:              //Synchronized to time data of Port-1 IRIG-B input	
        //				
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetSyncTimeSrc",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetSyncTimeSrc(IntPtr hDev, _RTC_SYNC_SOURCE_ rtcSource);

        //
        //	Get the specified time source of the RT Clock.
        //  	Oper Tag: RTC_OP_GET_SYNC_SOURCE  = 0x| 4080 0006
        //
        //	Example:
        //		_RTC_SYNC_SOURCE_ rtcSource;
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		rtcSource
        //			[Out] the time source of the RTC clock
        //				
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetSyncTimeSrc",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetSyncTimeSrc(IntPtr hDev, ref _RTC_SYNC_SOURCE_ rtcSource);

        //
        //	 Retrieve the signal status of a irigb device.  
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //      timerSource
        //          [In] The synch time source (TIMSRC_FREERUN,TIMSRC_FIBER,TIMSRC_PORT1)
        //
        //		signalStatus
        //			[Out] The signal status of the mIRIG-B device.
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetSignalStatus",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetSignalStatus(IntPtr hDev,_RTC_SYNC_SOURCE_ timeSource, ref _IRIG_SIGNAL_STATUS_ signalStatus);

        //
        //	Set input parity mode for Irigb signal of the specified port.
        //  	Oper Tags:
        //		RTC_OP_SET_INPUT_IRIGB_FIBER_PARITY       = 0x| 4080 0300
        //		RTC_OP_SET_INPUT_IRIGB_PORT1_PARITY       = 0x| 4080 0301
        //
        //	Example:
        //		_PARITY_CHECK_MODE_ dwMode = PARITY_CHECK_ODD;

        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		dwSource
        //			[In] the signal source mode of the IrigbB's signal
        //			    TIMSRC_FIBER:     Irigb Parity Mode of Fiber Input
        //				TIMSRC_PORT1:     Irigb Parity Mode of Port1 input
        //
        //		dwMode
        //			[In] the parity mode of the IrigbB's signal
         //				PARITY_CHECK_EVEN 
         //			    PARITY_CHECK_ODD 
         //			    PARITY_CHECK_NONE
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetInputParityCheckMode",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetInputParityCheckMode(IntPtr hDev, _RTC_SYNC_SOURCE_ dwSource, _PARITY_CHECK_MODE_ dwMode);

        //
        //	Get input parity mode for Irigb signal of the specified port.
        //  	Oper Tags:
        //		RTC_OP_GET_INPUT_IRIGB_FIBER_PARITY       = 0x| 4080 0302
        //		RTC_OP_GET_INPUT_IRIGB_PORT1_PARITY       = 0x| 4080 0303
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		dwSource
        //			[In] the signal source mode of the IrigbB's signal
        //			    TIMSRC_FIBER:     Irigb Parity Mode of Fiber Input
        //				TIMSRC_PORT1:     Irigb Parity Mode of Port1 input
        //
        //		pdwMode
        //			[Out] the parity mode of the IrigbB's signal
         //				PARITY_CHECK_EVEN 
         //			    PARITY_CHECK_ODD 
         //			    PARITY_CHECK_NONE
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetInputParityCheckMode",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetInputParityCheckMode(IntPtr hDev, _RTC_SYNC_SOURCE_ dwSource, ref _PARITY_CHECK_MODE_ pdwMode);

        //
        //	Set output parity mode for Irigb signal of the specified port.
        //  	Oper Tags:
        //		RTC_OP_SET_OUTPUT_PARITY        = 0x| 4080 0304
        //
        //	Example:
        //		_PARITY_CHECK_MODE_ dwMode = PARITY_CHECK_ODD;

        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		dwMode
        //			[In] the parity mode of the IrigbB's signal
         //				PARITY_CHECK_EVEN 
         //			    PARITY_CHECK_ODD 
         //			    PARITY_CHECK_NONE
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetOutputParityCheckMode",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetOutputParityCheckMode(IntPtr hDev,  _PARITY_CHECK_MODE_ dwMode);

        //
        //	Get output parity mode for Irigb signal of the specified port.
        //  	Oper Tags:
        //		RTC_OP_GET_OUTPUT_IRIGB_PARITY       = 0x| 4080 0305
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		pdwMode
        //			[Out] the parity mode of the IrigbB's signal
         //				PARITY_CHECK_EVEN 
         //			    PARITY_CHECK_ODD 
         //			    PARITY_CHECK_NONE
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetOutputParityCheckMode",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetOutputParityCheckMode(IntPtr hDev, ref _PARITY_CHECK_MODE_ pdwMode);

        //
        //	Set pulse width1 of the specified port.
        //		Oper Tag:      RTC_OP_SET_PPS_WIDTH     = 0x| 4080 0400
        //
        //	Example:
        //		INT32 pulseWidth = 1000; //1000 us
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //		pulseWidth
        //			[In] Pulse Width
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetPpsWidth",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetPpsWidth(IntPtr hDev, int pulseWidth);

        //
        //	Get integer value of register to set the pulse width of square wave 
        //	for the specified port.
        //		Oper Tag:       RTC_OP_GET_PPS_WIDTH     = 0x| 4080 0401
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //		pulseWidth
        //			[Out] Pulse Width
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetPpsWidth",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetPpsWidth(IntPtr hDev, ref int pulseWidth);

        //
        //	Set Irigb Input signal type for the signal on the specified port.
        //  	Oper Tags:
        //		RTC_OP_INPUT_SIGNAL_TYPE_FIBER = 0x| 4080 0500
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT1 = 0x| 4080 0501
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT2 = 0x| 4080 0502 
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT3 = 0x| 4080 0503 
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT4 = 0x| 4080 0504 
        //
        //	Example:
        //		_PORT_LIST_ port = PORT_1;
        //		_SIGNAL_TYPE_ type = TYPE_TTL;
        //      TRUE indicates that logic 0 or no signal present represented as a logic 1.
        //		BOOLEAN invert = TRUE;
        //
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		port
        //			[In] The specified port 
        //
        //		type
        //			[In] The specified signal type
        //				TYPE_TTL:               // TTL
        //				TYPE_DIFFERENTIAL:      // Differential
        //			
        //		invert
        //			[In] TRUE if user wants to invert the polarity.
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetInputSignalType",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetInputSignalType(IntPtr hDev, _PORT_LIST_ port, _SIGNAL_TYPE_ type, Boolean invert);

        //
        //	Get Irigb Input signal type for the signal on the specified port.
        //  	Oper Tags:
        //		RTC_OP_INPUT_SIGNAL_TYPE_FIBER = 0x| 4080 0505
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT1 = 0x| 4080 0506
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT2 = 0x| 4080 0507 
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT3 = 0x| 4080 0508 
        //		RTC_OP_INPUT_SIGNAL_TYPE_PORT4 = 0x| 4080 0509 
        //
        //	Example:
        //		_PORT_LIST_ port = PORT_1;
        //		_SIGNAL_TYPE_ type;
        //		BOOLEAN invert;
        //
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		port
        //			[In] The specified port 
        //
        //		type
        //			[Out] The specified signal type
        //				TYPE_TTL:               // TTL
        //				TYPE_DIFFERENTIAL:      // Differential
        //			
        //		invert
        //			[Out] TRUE if the polarity was inverted.
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetInputSignalType",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetInputSignalType(IntPtr hDev, _PORT_LIST_ port, ref _SIGNAL_TYPE_ type, ref Boolean invert);


        //
        //	Set Irigb Output signal type for the signal on the specified port.
        //  	Oper Tags:
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_FIBER = 0x| 4080 0510
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT1 = 0x| 4080 0511
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT2 = 0x| 4080 0512 
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT3 = 0x| 4080 0513 
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT4 = 0x| 4080 0514 
        //
        //	Example:
        //		_PORT_LIST_ port = PORT_1;
        //		_SIGNAL_TYPE_ type = TYPE_TTL;
        //      TRUE indicates that logic 0 or no signal present represented as a logic 1.
        //		BOOLEAN invert = TRUE;
        //
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		port
        //			[In] The specified port 
        //
        //		type
        //			[In] The specified signal type
        //				TYPE_TTL:               // TTL
        //				TYPE_DIFFERENTIAL:      // Differential
        //			
        //		mode
        //			[In] The output mode:
        //			    MODE_FROM_FIBER_IN:   //Port Output data follow Fiber input data
        //			    MODE_FROM_PORT1_IN:   //Port Output data follow Port1 input  data
        //			    MODE_IRIGB:           //Port output IRIG-B signal, select Port-1 input IRIG-B signal as			
         //                    //output time source, in port refused state.
        //			    MODE_PPS:             //Port output PPS signal
         //                    The signal is just synchronized to PPS signal of the master, in port refused state.
        //		
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetOutputSignalType",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetOutputSignalType(IntPtr hDev, _PORT_LIST_ port, _SIGNAL_TYPE_ type, 
                                                                         _OUTPUT_MODE_ mode, Boolean invert);

        //
        //	Get Irigb Output signal type for the signal on the specified port.
        //  	Oper Tags:
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_FIBER = 0x| 4080 0515
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT1 = 0x| 4080 0516
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT2 = 0x| 4080 0517 
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT3 = 0x| 4080 0518 
        //		RTC_OP_OUTPUT_SIGNAL_TYPE_PORT4 = 0x| 4080 0519 
        //
        //	Example:
        //		_PORT_LIST_ port = PORT_1;
        //		_SIGNAL_TYPE_ type;
        //		_OUTPUT_MODE_ mode;
        //      BOOLEAN invert;
        //
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		port
        //			[In] The specified port 
        //
        //		type
        //			[Out] The specified signal type
        //				TYPE_TTL:               // TTL
        //				TYPE_DIFFERENTIAL:      // Differential
        //			
        //		mode
        //			[Out] The output mode:
        //			    MODE_FROM_FIBER_IN:   //Port Output data follow Fiber input data
        //			    MODE_FROM_PORT1_IN:   //Port Output data follow Port1 input  data
        //			    MODE_IRIGB:           //Port output IRIG-B signal, select Port-1 input IRIG-B signal as	//output time source, in port refused state.
        //				MODE_PPS:             //Port output PPS signal,The signal is just synchronized to PPS signal of the master, in port refused state.
        //
        //      invert
        //          [Out] TRUE if the polarity should be inverted.
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetOutputSignalType",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetOutputSignalType(IntPtr hDev, _PORT_LIST_ port, ref _SIGNAL_TYPE_ type, 
                                                                         ref  _OUTPUT_MODE_ mode, ref Boolean invert);

        //
        //	Set the DigitalOute signal, sets one of four digital output bits to 1(TRUE) or 0 (FALSE).
        //  	Oper Tag
        //		DIGITALOUTPUT_PORT0 = 0x| 4080 0540
        //		DIGITALOUTPUT_PORT1 = 0x| 4080 0541
        //		DIGITALOUTPUT_PORT2 = 0x| 4080 0542
        //		DIGITALOUTPUT_PORT3 = 0x| 4080 0543
        //
        //	Example:
        //		INT32 port = 0;
        //		INT32 value = TRUE;
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		port
        //			[In] The port to be set (0, 1, 2, or 3)
        //
        //		value
        //			[In] The value to set the port to 
        // 			     TRUE for 1; FALSE for 0
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbSetDigitalOutputSignal",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbSetDigitalOutputSignal(IntPtr hDev, int port, int value);

        //
        //	Get the DigitalOut signal, gets one of four digital output bits.
        //  	Oper Tag
        //		DIGITALOUTPUT_PORT0 = 0x| 4080 0540
        //		DIGITALOUTPUT_PORT1 = 0x| 4080 0541
        //		DIGITALOUTPUT_PORT2 = 0x| 4080 0542
        //		DIGITALOUTPUT_PORT3 = 0x| 4080 0543
        //
        //	Example:
        //		INT32 port = 0;
        //		INT32 value  ;
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		port
        //			[In] The port to be read (0, 1, 2, or 3)
        //
        //		value
        //			[Out] The currently set value 
        // 			     TRUE or FALSE
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetDigitalOutputSignal",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetDigitalOutputSignal(IntPtr hDev, int port, ref int value);

        //
        //	Gets whether a device is present at a digital input.
        //  	Oper Tag
        //		DIGITALINPUT_PORT0 = 0x| 4080 0550;
        //		DIGITALINPUT_PORT1 = 0x| 4080 0551;
        //		DIGITALINPUT_PORT2 = 0x| 4080 0552;
        //		DIGITALINPUT_PORT3 = 0x| 4080 0553;
        //
        //	Example:
        //		INT32 port = 0;
        //		INT32 value  ;
        //
        //	Parameters:
        //
        //		hDev
        //			[In] Handle to the mIRIG-B device
        //
        //		port
        //			[In] The port to be read (0, 1, 2, or 3)
        //
        //		value
        //			[Out] The currently set value 
        // 			      TRUE to indicate a device is present; FALSE otherwise
        //
        //	Return Values:
        //		TRUE if succeeded, otherwise FALSE.  Use GetLastError() 
        //		To get extended error information.
        //
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetDigitalInputSignal",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetDigitalInputSignal(IntPtr hDev, int port, ref int value);


        /// <summary>
        /// Every entry point sets SetLastError = true, so Marshal.GetLastWin32Error() must be read
        /// right after a call returns false, before any other interop call can overwrite the error.
        /// Boolean returns use the default 4-byte BOOL marshalling. Here value is a 32-bit unsigned
        /// integer filled in by the native side through ref, so it keeps the caller's initial value
        /// if the call fails.
        /// </summary>
        [DllImport(mxirigDllName, EntryPoint = "mxIrigbGetFpgaBuildDate",  
            CharSet = CharSet.Auto, SetLastError = true)]
        public extern static Boolean mxIrigbGetFpgaBuildDate(IntPtr hDev, ref UInt32 value);  
    }

}
