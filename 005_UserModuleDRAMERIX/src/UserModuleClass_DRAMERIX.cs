/*
 * Monitors and tests the DALI emergency ballasts of one universe, chosen by the UNIVERSE_IPID and
 * UNIVERSE_LOOP parameters. FUPDATEUNIVERSE filters the shared LC_ENG_Json ballast list into
 * UNIVERSE, EMUNIVERSE and the address tables, then queues one paced failure query per EM ballast.
 * Each command leaves as two bytes on DD2_ADDR and DD2_DATA, followed by a DD2_EXECUTE pulse.
 * Answers arrive on RESPONCE with a RESPONSE_VALID push and are decoded by the last query stored
 * in GIGET, which also picks the next query. Decoded bits drive status outputs and texts, ballast
 * error fields in the shared list, and log lines batched into ERRORLOG$.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_DRAMERIX
{
    /// <summary>
    /// Default implementation of SIMPL+ Module Class
    /// </summary>
    public class UserModuleClass_DRAMERIX : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Signal numbers inside each signal list. Digital inputs, analog and serial inputs,
        /// digital outputs, and analog and serial outputs are each numbered from 0 on their own.
        /// The three parameters use 10 to 12. Each constant is passed to the matching object's
        /// constructor and list entry in LogosSplusInitialize, so changing one moves that signal on
        /// the module's interface.
        /// </summary>
        const uint RUN_BROADCAST_DURATION_TEST__DigitalInput__ = 0;
        const uint GLOBAL_FUNCTIONAL_TEST_ENABLED__DigitalInput__ = 1;
        const uint GLOBAL_DURATION_TEST_ENABLED__DigitalInput__ = 2;
        const uint DAILYTEST__DigitalInput__ = 3;
        const uint DAILYCHECK__DigitalInput__ = 4;
        const uint ENABLE_POLL__DigitalInput__ = 5;
        const uint REFRESH_DETAIL__DigitalInput__ = 6;
        const uint ENABLE__DigitalInput__ = 7;
        const uint START_FUNCTIONAL_TEST__DigitalInput__ = 8;
        const uint START_DURATION_TEST__DigitalInput__ = 9;
        const uint STOP_TEST__DigitalInput__ = 10;
        const uint CHECKFAIL__DigitalInput__ = 11;
        const uint RESPONSE_VALID__DigitalInput__ = 12;
        const uint RESPONCE_INVALID__DigitalInput__ = 13;
        const uint BUSS_ERROR__DigitalInput__ = 14;
        const uint MODULE_OFFLINE__DigitalInput__ = 15;
        const uint MISSING_BALLAST__DigitalInput__ = 16;
        /// <summary>
        /// MISSING_BALLAST takes 64 consecutive digital inputs starting at 16, that is 16 to 79.
        /// The LAMP_FAULT block therefore starts right after it at 80 and runs to 143. Resizing
        /// either array means moving this base as well.
        /// </summary>
        const uint LAMP_FAULT__DigitalInput__ = 80;
        const uint RESPONCE__AnalogSerialInput__ = 0;
        const uint IPID__AnalogSerialInput__ = 1;
        const uint LOOP__AnalogSerialInput__ = 2;
        const uint ADDRESS__AnalogSerialInput__ = 3;
        const uint LOG_FILENAME__AnalogSerialInput__ = 4;
        const uint BALLAST_INFORMATION_UPDATED__DigitalOutput__ = 0;
        const uint DETAIL_PAGE_ACTIVE__DigitalOutput__ = 1;
        const uint DD2_EXECUTE__DigitalOutput__ = 2;
        const uint LAMP_FAILED_STS__DigitalOutput__ = 3;
        const uint BATTERY_DURATION_FAIL_STS__DigitalOutput__ = 4;
        const uint BATTERY_FAIL_STS__DigitalOutput__ = 5;
        const uint EM_LAMP_FAIL_STS__DigitalOutput__ = 6;
        const uint FUNC_TEST_MAX_DELAY_STS__DigitalOutput__ = 7;
        const uint DUR_TEST_MAX_DELAY_STS__DigitalOutput__ = 8;
        const uint FUNC_TEST_FAIL_STS__DigitalOutput__ = 9;
        const uint DUR_TEST_FAIL_STS__DigitalOutput__ = 10;
        const uint FUNC_TEST_PASS_STS__DigitalOutput__ = 11;
        const uint DUR_TEST_PASS_STS__DigitalOutput__ = 12;
        const uint BATTERY_FULL_STS__DigitalOutput__ = 13;
        const uint FUNC_TEST_PENDING_STS__DigitalOutput__ = 14;
        const uint DUR_TEST_PENDING_STS__DigitalOutput__ = 15;
        const uint FUNC_TEST_IN_PROGRESS_STS__DigitalOutput__ = 16;
        const uint DUR_TEST_IN_PROGRESS_STS__DigitalOutput__ = 17;
        const uint NORMAL_MODE_STS__DigitalOutput__ = 18;
        const uint EMERGENCY_MODE_STS__DigitalOutput__ = 19;
        const uint EXTENDED_EM_MODE_STS__DigitalOutput__ = 20;
        const uint EM_HARDWARE_STS__DigitalOutput__ = 21;
        const uint BALLAST_FAULT_STS__DigitalOutput__ = 22;
        const uint MISSING_BALLAST_STS__DigitalOutput__ = 23;
        const uint DD2_ADDR__AnalogSerialOutput__ = 0;
        const uint DD2_DATA__AnalogSerialOutput__ = 1;
        const uint BATTERY_LEVEL__AnalogSerialOutput__ = 2;
        const uint STATUS_DATA__AnalogSerialOutput__ = 3;
        const uint BALLAST_STATUS__DOLLAR____AnalogSerialOutput__ = 4;
        const uint MODE_STATUS__DOLLAR____AnalogSerialOutput__ = 5;
        const uint LAMP_STATUS__DOLLAR____AnalogSerialOutput__ = 6;
        const uint BATTERY_STATUS__DOLLAR____AnalogSerialOutput__ = 7;
        const uint TEST_STATUS__DOLLAR____AnalogSerialOutput__ = 8;
        const uint ERRORLOG__DOLLAR____AnalogSerialOutput__ = 9;
        const uint BETWEEN_MSG_DELAY__Parameter__ = 10;
        const uint UNIVERSE_IPID__Parameter__ = 11;
        const uint UNIVERSE_LOOP__Parameter__ = 12;
        
        
        /// <summary>
        /// Input, output and parameter objects, all created and registered in LogosSplusInitialize
        /// and bound there to the signal number of the matching constant above.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalInput RUN_BROADCAST_DURATION_TEST;
        private Crestron.Logos.SplusObjects.DigitalInput GLOBAL_FUNCTIONAL_TEST_ENABLED;
        private Crestron.Logos.SplusObjects.DigitalInput GLOBAL_DURATION_TEST_ENABLED;
        private Crestron.Logos.SplusObjects.DigitalInput DAILYTEST;
        private Crestron.Logos.SplusObjects.DigitalInput DAILYCHECK;
        private Crestron.Logos.SplusObjects.DigitalInput ENABLE_POLL;
        private Crestron.Logos.SplusObjects.DigitalInput REFRESH_DETAIL;
        private Crestron.Logos.SplusObjects.DigitalInput ENABLE;
        private Crestron.Logos.SplusObjects.DigitalInput START_FUNCTIONAL_TEST;
        private Crestron.Logos.SplusObjects.DigitalInput START_DURATION_TEST;
        private Crestron.Logos.SplusObjects.DigitalInput STOP_TEST;
        private Crestron.Logos.SplusObjects.DigitalInput CHECKFAIL;
        private Crestron.Logos.SplusObjects.DigitalInput RESPONSE_VALID;
        private Crestron.Logos.SplusObjects.DigitalInput RESPONCE_INVALID;
        private Crestron.Logos.SplusObjects.DigitalInput BUSS_ERROR;
        private Crestron.Logos.SplusObjects.DigitalInput MODULE_OFFLINE;
        /// <summary>
        /// Both arrays are 1-based with 64 elements. Element n carries the state for DALI address n
        /// - 1, so address 0 is element 1 and address 63 is element 64. Every handler and table
        /// lookup converts with this plus or minus one.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> MISSING_BALLAST;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LAMP_FAULT;
        /// <summary>
        /// Raw value of the answer to the last query. It is decoded only when RESPONSE_VALID is
        /// pushed; its own change handler just prints it.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput RESPONCE;
        /// <summary>
        /// IPID and LOOP are only buffered when they change. They are compared with the parameters
        /// when ADDRESS changes or REFRESH_DETAIL is pushed, so they must be set before ADDRESS for
        /// that address change to count for this universe.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput IPID;
        private Crestron.Logos.SplusObjects.AnalogInput LOOP;
        private Crestron.Logos.SplusObjects.AnalogInput ADDRESS;
        private Crestron.Logos.SplusObjects.StringInput LOG_FILENAME;
        private Crestron.Logos.SplusObjects.DigitalOutput BALLAST_INFORMATION_UPDATED;
        private Crestron.Logos.SplusObjects.DigitalOutput DETAIL_PAGE_ACTIVE;
        private Crestron.Logos.SplusObjects.DigitalOutput DD2_EXECUTE;
        private Crestron.Logos.SplusObjects.DigitalOutput LAMP_FAILED_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput BATTERY_DURATION_FAIL_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput BATTERY_FAIL_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput EM_LAMP_FAIL_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput FUNC_TEST_MAX_DELAY_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput DUR_TEST_MAX_DELAY_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput FUNC_TEST_FAIL_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput DUR_TEST_FAIL_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput FUNC_TEST_PASS_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput DUR_TEST_PASS_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput BATTERY_FULL_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput FUNC_TEST_PENDING_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput DUR_TEST_PENDING_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput FUNC_TEST_IN_PROGRESS_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput DUR_TEST_IN_PROGRESS_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput NORMAL_MODE_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput EMERGENCY_MODE_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput EXTENDED_EM_MODE_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput EM_HARDWARE_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput BALLAST_FAULT_STS;
        private Crestron.Logos.SplusObjects.DigitalOutput MISSING_BALLAST_STS;
        /// <summary>
        /// DD2_ADDR and DD2_DATA carry the two bytes of each outgoing frame. SEND2BYTECOMMAND
        /// writes both before it pulses DD2_EXECUTE.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput DD2_ADDR;
        private Crestron.Logos.SplusObjects.AnalogOutput DD2_DATA;
        private Crestron.Logos.SplusObjects.AnalogOutput BATTERY_LEVEL;
        private Crestron.Logos.SplusObjects.StringOutput STATUS_DATA;
        private Crestron.Logos.SplusObjects.StringOutput BALLAST_STATUS__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput MODE_STATUS__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput LAMP_STATUS__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput BATTERY_STATUS__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput TEST_STATUS__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput ERRORLOG__DOLLAR__;
        /// <summary>
        /// UNIVERSE holds every configured ballast on this IPID and loop, and EMUNIVERSE only those
        /// whose type text contains "EM". In both, ADDRESSES is a 1-based list of DALI addresses
        /// filled up to ICOUNT. DGROUPS[group].ADDRESSES[address + 1] holds the ballast's index in
        /// the shared list, or -1 for an empty slot.
        /// </summary>
        private DALIUNIVERSE UNIVERSE;
        private DALIUNIVERSE EMUNIVERSE;
        /// <summary>
        /// Pause passed to Functions.Delay before each frame after the first in FN_GET and FN_SET.
        /// At 0 the frames are separated only by the short delay inside SEND2BYTECOMMAND.
        /// </summary>
        private Crestron.Logos.SplusObjects.UShortParameter BETWEEN_MSG_DELAY;
        private Crestron.Logos.SplusObjects.UShortParameter UNIVERSE_IPID;
        private Crestron.Logos.SplusObjects.UShortParameter UNIVERSE_LOOP;
        /// <summary>
        /// Last value of the ADDRESS input. It is the target of the manual start, stop and
        /// CHECKFAIL commands and of the detail query chain.
        /// </summary>
        private ushort ADDRESSBUFFER = 0;
        /// <summary>
        /// Last IPID and LOOP input values. FNCHECKDETAILREQ compares them with the parameters to
        /// decide whether the detail page concerns this universe.
        /// </summary>
        private ushort IPIDBUFFER = 0;
        private ushort LOOPBUFFER = 0;
        /// <summary>
        /// Command of the most recent FN_GET query. FNPROCESS_RESPONCE reads it to decode the next
        /// answer and to choose the following query. GIADDRESS is stored alongside it as the
        /// address the answer is booked to.
        /// </summary>
        private ushort GIGET = 0;
        ushort G_IOLDSECS = 0;
        ushort G_IOLDMINS = 0;
        ushort G_IALTERNATE = 0;
        ushort G_IBALLAST = 0;
        /// <summary>
        /// 1 while the detail page shows a ballast of this universe, 0 otherwise. At 0, answers
        /// still update ballast errors and logs, but FNPROCESSFAIL_STS, FNPROCESSEM_STS and
        /// FNPROCESSEM_MODE_STS leave their bit outputs as they were.
        /// </summary>
        private ushort GILOCALREQUIRED = 0;
        private ushort GIADDRESS = 0;
        /// <summary>
        /// Set command from the last manual start or stop push. Its only use is being passed
        /// straight to FN_SET.
        /// </summary>
        private ushort GICOMMAND = 0;
        private ushort GIBROADCASTCOMMAND = 0;
        private ushort EMTESTCOUNT = 0;
        private ushort[] EMTESTARRAY;
        /// <summary>
        /// Maps DALI address + 1 (1 to 64) to the ballast's index in
        /// LC_ENG_Json.LC_Engine.DaliBallasts, with -1 for an address outside this universe's
        /// configuration. FUPDATEUNIVERSE resets entries 1 to 64 and fills them. The error, type
        /// and log helpers all index it as ADDRESS + 1.
        /// </summary>
        private short[] GIINDEXFORADDRESS;
        /// <summary>
        /// The same mapping for EM ballasts only, but indexed by the plain 0-based address.
        /// FUPDATEUNIVERSE writes it without first resetting it to -1.
        /// </summary>
        private ushort[] GIEMINDEXFORADDRESS;
        /// <summary>
        /// Raised to 1 when a detail or failure query starts, and lowered to 0 once a 252 answer
        /// has been decoded.
        /// </summary>
        private ushort IBUSY = 0;
        /// <summary>
        /// Set to 1 when an answer arrives while GIGET holds a command the decoder has no case for.
        /// </summary>
        private ushort ITIMEOUT = 0;
        /// <summary>
        /// Last RESPONCE value that was decoded. RESPONSE_VALID compares the live value with it to
        /// choose between decoding at once and decoding after WAITRESPONSE.
        /// </summary>
        private ushort STOREDRESPONSE = 0;
        /// <summary>
        /// Pending log text, allocated for 65534 ASCII characters. LOGTOFILE appends to it, and
        /// LOGWAIT_CallbackFn sends it to ERRORLOG$ and empties it.
        /// </summary>
        private Crestron.Logos.SplusObjects.CrestronString STOREDLOG;
        /// <summary>
        /// 1-based position in EMUNIVERSE.ADDRESSES of the next ballast the initial update will
        /// visit. It is shared between FNINITIALUPDATE's loop and the wait callback that advances
        /// it.
        /// </summary>
        private ushort INITIALUPDATECOUNT = 0;
        /// <summary>
        /// Delegates for the three named waits. They are created in LogosSplusInitialize and handed
        /// to CreateWait each time a wait is requested.
        /// </summary>
        private WaitFunction LOGWAIT_Callback;
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
        private WaitFunction WAITRESPONSE_Callback;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Builds the single-ballast address byte: the address shifted left one bit with the lowest
        /// bit set. Address 5 gives 5*2|1 = 11 (0x0B) and address 63 gives 127 (0x7F). Only the low
        /// six bits of ADDRESS are used, so 64 produces the same byte as address 0. Address 255 gives
        /// the broadcast byte 255.
        /// </summary>
        private ushort GETADDRESSBYTE ( SplusExecutionContext __context__, ushort ADDRESS ) 
            { 
            // DALI addressing is known as 6-bit addressing, addresses
            //    can be 0-63 in the 8-bit byte.
            // Address = 000000, Individual Address = [0xxxxxx1]
            
            ushort IRESULT = 0;
            
            __context__.SourceCodeLine = 233;
            // The & 63 mask keeps any address inside the six-bit range before the shift, so
            // address 70 is sent as address 6 (byte 13).
            IRESULT = (ushort) (ADDRESS == 255 ? 255 : (((ADDRESS & 63) * 2) | 1)) ; 
            __context__.SourceCodeLine = 236;
            return (ushort)(IRESULT) ; 
            
            }
            
        /// <summary>
        /// Turns the universe's IPID and loop into a small index: IPID times 2, minus 1 on loop 1,
        /// minus 8. IPID 5 loop 1 gives 10 - 1 - 8 = 1 and loop 2 gives 2; IPID 10 loop 2 gives 12.
        /// FNDURATIONTEST compares the result with the month, and LOGTOFILE scales it into the log
        /// delay. All steps are ushort arithmetic, so a result below zero wraps to a large value.
        /// </summary>
        private ushort FNCALCULATEUNIVERSEINDEX ( SplusExecutionContext __context__, ushort ID , ushort LOOP ) 
            { 
            // Index for this universe from its IPID, one lower for loop 1
            
            ushort IINDEXFORUNIVERSE = 0;
            
            __context__.SourceCodeLine = 244;
            IINDEXFORUNIVERSE = (ushort) ((ID * 10) / 5) ; 
            
            __context__.SourceCodeLine = 246;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LOOP == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 248;
                // Loop 1 lands one below loop 2 of the same IPID, so each IPID yields two
                // neighbouring indexes: IPID 6 gives 3 and 4.
                IINDEXFORUNIVERSE = (ushort) ( IINDEXFORUNIVERSE - 1) ; 
                } 
            
            __context__.SourceCodeLine = 251;
            // The subtraction of 8 makes IPID 5 the first to reach index 1; IPID 4 loop 2 gives 0
            // and lower IPIDs wrap.
            IINDEXFORUNIVERSE = (ushort) ( IINDEXFORUNIVERSE - 8) ; 
            
            __context__.SourceCodeLine = 253;
            return (ushort)( IINDEXFORUNIVERSE) ; 
            
            }
            
        /// <summary>
        /// STOREDLOG collects the lines, each with an added CR LF, until LOGWAIT fires, so when
        /// several log calls run before that, all of them reach ERRORLOG$ together.
        /// </summary>
        private void LOGTOFILE ( SplusExecutionContext __context__, CrestronString TEXT ) 
            { 
            // Keep the log lines and send them out after a delay
            __context__.SourceCodeLine = 262;
            STOREDLOG  .UpdateValue ( STOREDLOG + TEXT + "\r\n"  ) ; 
            __context__.SourceCodeLine = 265;
            // The wait length is the universe index times 1000, so IPID 5 loop 1 waits 1000 units
            // and IPID 10 loop 2 waits 12000. Universes with different indexes therefore flush
            // their logs at different times.
            CreateWait ( "LOGWAIT" , FNCALCULATEUNIVERSEINDEX (  __context__ , (ushort)( UNIVERSE_IPID  .Value ), (ushort)( UNIVERSE_LOOP  .Value )) * 1000 , LOGWAIT_Callback ) ;
            
            }
            
        /// <summary>
        /// Sends whatever STOREDLOG holds when the wait expires, then empties it.
        /// </summary>
        public void LOGWAIT_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // The wait is removed from the list before the log is sent, so a LOGTOFILE call
                // made after this point queues a new LOGWAIT for the lines it adds.
                __LocalWait__.RemoveFromList();
                
            
            __context__.SourceCodeLine = 267;
            ERRORLOG__DOLLAR__  .UpdateValue ( STOREDLOG  ) ; 
            STOREDLOG  .UpdateValue ( ""  ) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Returns the Btype text of the configured ballast at this 0-based DALI address, reached
    /// through GIINDEXFORADDRESS[address + 1], so the shared list is not searched. The address must
    /// be one FUPDATEUNIVERSE mapped; unmapped entries hold -1. Most log writers use it for their
    /// type column.
    /// </summary>
    private CrestronString FNGETBALLASTTYPE ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString STYPE;
        STYPE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        __context__.SourceCodeLine = 278;
        STYPE  .UpdateValue ( LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . Btype  ) ; 
        __context__.SourceCodeLine = 280;
        return ( STYPE ) ; 
        
        }
        
    /// <summary>
    /// Returns 1 when the ballast's Btype contains "EM" at any position and 0 otherwise. Find gives
    /// the 1-based position of a match and 0 when there is none, so a type of "EM" or "LED-EM" both
    /// count. The lookup goes through the same address + 1 table as FNGETBALLASTTYPE and has the
    /// same precondition.
    /// </summary>
    private ushort FNISBALLASTEM ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString STYPE;
        STYPE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        __context__.SourceCodeLine = 287;
        STYPE  .UpdateValue ( LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . Btype  ) ; 
        
        __context__.SourceCodeLine = 291;
        // Validate if this is an emergency
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "EM" , STYPE ) > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 293;
            return (ushort)( 1) ; 
            } 
        
        __context__.SourceCodeLine = 296;
        return (ushort)( 0) ; 
        
        }
        
    /// <summary>
    /// Puts one frame on the outputs: BYTE1 on DD2_ADDR, BYTE2 on DD2_DATA, then a short delay and
    /// a one-unit pulse on DD2_EXECUTE. Both values are already on the outputs when DD2_EXECUTE
    /// rises. The calling thread is held for the delays. Every frame this module sends passes
    /// through here.
    /// </summary>
    private void SEND2BYTECOMMAND ( SplusExecutionContext __context__, ushort BYTE1 , ushort BYTE2 ) 
        { 
        __context__.SourceCodeLine = 306;
        // Transfer physical bytes to Simpl devices ->
        DD2_ADDR  .Value = (ushort) ( BYTE1 ) ; 
        __context__.SourceCodeLine = 307;
        DD2_DATA  .Value = (ushort) ( BYTE2 ) ; 
        __context__.SourceCodeLine = 308;
        // The 2-unit delay separates the two value updates from the execute pulse; in SIMPL+
        // timing units that is two hundredths of a second.
        Functions.Delay (  (int) ( 2 ) ) ; 
        __context__.SourceCodeLine = 309;
        Functions.Pulse ( 1, DD2_EXECUTE ) ; 
        
        }
        
    /// <summary>
    /// Sends the fixed frame 193, 1 that FN_GET and FN_SET put in front of each addressed command.
    /// Its two bytes never change, so it is the same for every ballast and every query.
    /// </summary>
    private void SENDTYPE1ENABLE ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 314;
        // ENABLE_TYPE_1_DA
        SEND2BYTECOMMAND (  __context__ , (ushort)( 193 ), (ushort)( 1 )) ; 
        
        }
        
    /// <summary>
    /// Sends one query. CMD and ADDRESS are stored in GIGET and GIADDRESS first, so the answer can
    /// be matched when RESPONSE_VALID arrives. Then come the enable frame and the addressed frame,
    /// each preceded by BETWEEN_MSG_DELAY. Address 5 with command 144 sends the frame 11, 144. Each
    /// call replaces GIGET and GIADDRESS, so an answer is always decoded against the latest query.
    /// </summary>
    private void FN_GET ( SplusExecutionContext __context__, ushort CMD , ushort ADDRESS ) 
        { 
        // Send a get command to a ballast
        __context__.SourceCodeLine = 321;
        // Stored before any frame goes out, so even a fast answer finds GIGET and GIADDRESS
        // already set.
        GIGET = (ushort) ( CMD ) ; 
        __context__.SourceCodeLine = 322;
        GIADDRESS = (ushort) ( ADDRESS ) ; 
        __context__.SourceCodeLine = 323;
        Functions.Delay (  (int) ( BETWEEN_MSG_DELAY  .Value ) ) ; 
        __context__.SourceCodeLine = 324;
        SENDTYPE1ENABLE (  __context__  ) ; 
        __context__.SourceCodeLine = 325;
        Functions.Delay (  (int) ( BETWEEN_MSG_DELAY  .Value ) ) ; 
        __context__.SourceCodeLine = 326;
        // The address byte comes from GETADDRESSBYTE, which maps address 255 to the broadcast byte
        // and every other value to (address & 63) * 2 + 1.
        SEND2BYTECOMMAND (  __context__ , (ushort)( GETADDRESSBYTE( __context__ , (ushort)( ADDRESS ))), (ushort)( CMD )) ; 
        
        }
        
    /// <summary>
    /// Starts the full detail chain for one ballast with the 144 query. For an EM ballast,
    /// FNPROCESS_RESPONCE then walks 241, 250, 251, 253 and 252 answer by answer; for any other
    /// ballast the chain ends after the 144 answer. IBUSY is raised before the query.
    /// </summary>
    private void UPDATEBALLASTDATA ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        __context__.SourceCodeLine = 334;
        IBUSY = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 343;
        FN_GET (  __context__ , (ushort)( 144 ), (ushort)( ADDRESS )) ; 
        
        }
        
    /// <summary>
    /// Asks only for the failure status, command 252. Its answer is decoded by FNPROCESSFAIL_STS,
    /// which sets or clears the EM error, logs a check result and clears IBUSY. The initial update,
    /// the daily check, CHECKFAIL and the EM branch of FNCLEARERROR all use it.
    /// </summary>
    private void UPDATEBALLASTFAILDATA ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        __context__.SourceCodeLine = 353;
        IBUSY = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 360;
        FN_GET (  __context__ , (ushort)( 252 ), (ushort)( ADDRESS )) ; 
        
        }
        
    /// <summary>
    /// Every caller passes the 0-based DALI address, as in the other log lines. The type column is
    /// a fixed "-". Columns are status, date, time, address, IPID, type, loop.
    /// </summary>
    private void FN_LOG_MISSING_BALLAST ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        CrestronString STEMP;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        __context__.SourceCodeLine = 381;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:Ballast Missing,{0},{1},{2:d},{3:d},-,{4:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 383;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Marks an error on the ballast at this 0-based address in the shared list, reached through
    /// GIINDEXFORADDRESS[address + 1]. TYPE 1 and 2 both set LampError to 1, TYPE 4 sets EmError to
    /// 1, and TYPE 3, a missing ballast, sets LampError to 3 and also EmError to 3 for an EM
    /// ballast. Any other TYPE changes no field. BALLAST_INFORMATION_UPDATED is pulsed in every
    /// case.
    /// </summary>
    private void FNSENDERROR ( SplusExecutionContext __context__, ushort ADDRESS , ushort TYPE ) 
        { 
        ushort ISTATUS = 0;
        
        
        __context__.SourceCodeLine = 396;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 396;
            Print( "Set Error : Address: {0:d} , Ballast ID: {1:d}  \r\n", (short)ADDRESS, (short)GIINDEXFORADDRESS[ (ADDRESS + 1) ]) ; 
            }
        
        // ISTATUS is 1 for every TYPE that uses it; TYPE 3 writes 3 directly instead, so LampError
        // 3 tells a missing ballast apart from a lamp fault at 1.
        __context__.SourceCodeLine = 400;
        // Set Error Code
        ISTATUS = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 401;
        // 1 - Lamp Fault
        // 2 - Lamp Failure
        // 3 - Ballast Failed
        // 4 - EM Error 
        switch ( TYPE )
            { 
            case (ushort)( 1 ) : 
                
                { 
                __context__.SourceCodeLine = 406;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . LampError = (ushort)( ISTATUS ) ; 
                break ; 
                } 
            
            case (ushort)( 2 ) : 
                
                { 
                __context__.SourceCodeLine = 411;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . LampError = (ushort)( ISTATUS ) ; 
                break ; 
                } 
            
            case (ushort)( 4 ) : 
                
                { 
                __context__.SourceCodeLine = 417;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . EmError = (ushort)( ISTATUS ) ; 
                break ; 
                } 
            
            case (ushort)( 3 ) : 
                
                { 
                __context__.SourceCodeLine = 422;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . LampError = (ushort)( 3 ) ; 
                __context__.SourceCodeLine = 423;
                if ( Functions.TestForTrue  ( ( FNISBALLASTEM ( __context__ , (ushort)( ADDRESS )))  ) ) 
                    { 
                    __context__.SourceCodeLine = 425;
                    LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . EmError = (ushort)( 3 ) ; 
                    } 
                
                break ; 
                } 
            
            } 
        
        
        // The 10-unit pulse signals that the shared list changed. It is sent even when TYPE
        // matched no case and no field was written.
        __context__.SourceCodeLine = 434;
        // Do Changed
        Functions.Pulse ( 10, BALLAST_INFORMATION_UPDATED ) ; 
        
        }
        
    /// <summary>
    /// Undoes what FNSENDERROR sets by writing 0 to the same fields: LampError for TYPE 1, 2 and 3,
    /// EmError for TYPE 4. For TYPE 3 on an EM ballast, EmError is not written here; a failure
    /// query is sent instead, and its answer sets or clears the EM error.
    /// BALLAST_INFORMATION_UPDATED is pulsed in every case, before that answer arrives.
    /// </summary>
    private void FNCLEARERROR ( SplusExecutionContext __context__, ushort ADDRESS , ushort TYPE ) 
        { 
        ushort ISTATUS = 0;
        
        
        __context__.SourceCodeLine = 443;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 443;
            Print( "Clear Error Address: {0:d} , Ballast ID: {1:d} \r\n", (short)ADDRESS, (short)GIINDEXFORADDRESS[ (ADDRESS + 1) ]) ; 
            }
        
        __context__.SourceCodeLine = 447;
        // Clear Error Code
        ISTATUS = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 448;
        // 1 - Lamp Fault
        // 2 - Lamp Failure
        // 3 - Ballast Failed
        // 4 - EM Error 
        switch ( TYPE )
            { 
            case (ushort)( 1 ) : 
                
                { 
                __context__.SourceCodeLine = 453;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . LampError = (ushort)( ISTATUS ) ; 
                break ; 
                } 
            
            case (ushort)( 2 ) : 
                
                { 
                __context__.SourceCodeLine = 458;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . LampError = (ushort)( ISTATUS ) ; 
                break ; 
                } 
            
            case (ushort)( 4 ) : 
                
                { 
                __context__.SourceCodeLine = 464;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . EmError = (ushort)( ISTATUS ) ; 
                break ; 
                } 
            
            case (ushort)( 3 ) : 
                
                { 
                __context__.SourceCodeLine = 469;
                LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ (ADDRESS + 1) ]] . LampError = (ushort)( ISTATUS ) ; 
                __context__.SourceCodeLine = 471;
                if ( Functions.TestForTrue  ( ( FNISBALLASTEM ( __context__ , (ushort)( ADDRESS )))  ) ) 
                    { 
                    __context__.SourceCodeLine = 474;
                    // Re-query the failure status so the EM error gets refreshed
                    UPDATEBALLASTFAILDATA (  __context__ , (ushort)( ADDRESS )) ; 
                    } 
                
                break ; 
                } 
            
            } 
        
        
        __context__.SourceCodeLine = 481;
        // Do Changed
        Functions.Pulse ( 10, BALLAST_INFORMATION_UPDATED ) ; 
        
        }
        
    /// <summary>
    /// Walks EMUNIVERSE one ballast per wait. Each wait callback handles the ballast at
    /// INITIALUPDATECOUNT and advances the count, and the loop ends once the count passes
    /// EMUNIVERSE.ICOUNT. With ICOUNT 0 no ballast is visited.
    /// </summary>
    private void FNINITIALUPDATE ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 491;
        // Set our helper count to default
        INITIALUPDATECOUNT = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 493;
        // The loop keeps requesting the same named wait until the callback has moved
        // INITIALUPDATECOUNT past ICOUNT. This method therefore returns only after the last
        // ballast's wait has run, and the caller's thread stays here until then.
        while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INITIALUPDATECOUNT <= EMUNIVERSE.ICOUNT ))  ) ) 
            {
            __context__.SourceCodeLine = 496;
            // 2500 units per wait, one ballast per wait, so ten EM ballasts take at least ten
            // consecutive waits.
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 2500 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
            
            __context__.SourceCodeLine = 493;
            } 
        
        }
        
    /// <summary>
    /// MISSING_BALLAST is indexed by address + 1. A missing ballast gets error type 3 and is logged
    /// with its DALI address. Any other ballast gets a failure-status query, whose answer updates
    /// its EM error through FNPROCESSFAIL_STS.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
        
        __context__.SourceCodeLine = 499;
        Print( "Initial Testing Underway : Testing Ballast : {0:d} of {1:d} Dali:{2:d}.{3:d} Address: {4:d}\r\n", (short)INITIALUPDATECOUNT, (short)EMUNIVERSE.ICOUNT, (short)UNIVERSE_IPID  .Value, (short)UNIVERSE_LOOP  .Value, (short)EMUNIVERSE.ADDRESSES[ INITIALUPDATECOUNT ]) ; 
        __context__.SourceCodeLine = 502;
        // The missing state is read from the live input at the moment the wait fires, not from a
        // stored copy.
        if ( Functions.TestForTrue  ( ( MISSING_BALLAST[ (EMUNIVERSE.ADDRESSES[ INITIALUPDATECOUNT ] + 1) ] . Value)  ) ) 
            { 
            __context__.SourceCodeLine = 504;
            // A missing ballast gets error type 3 and a log line, and no query is sent to it.
            FNSENDERROR (  __context__ , (ushort)( EMUNIVERSE.ADDRESSES[ INITIALUPDATECOUNT ] ), (ushort)( 3 )) ; 
            __context__.SourceCodeLine = 505;
            FN_LOG_MISSING_BALLAST (  __context__ , (ushort)( EMUNIVERSE.ADDRESSES[ INITIALUPDATECOUNT ] )) ; 
            __context__.SourceCodeLine = 507;
            Print( "Initial Testing Underway : Ballast Missing : {0:d} of {1:d} Dali:{2:d}.{3:d} Address: {4:d}\r\n", (short)INITIALUPDATECOUNT, (short)EMUNIVERSE.ICOUNT, (short)UNIVERSE_IPID  .Value, (short)UNIVERSE_LOOP  .Value, (short)EMUNIVERSE.ADDRESSES[ INITIALUPDATECOUNT ]) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 509;
            // The failure answer comes back later through RESPONSE_VALID. FNPROCESSFAIL_STS
            // decodes it if GIGET still holds 252, that is, if no newer query has replaced it by
            // then.
            UPDATEBALLASTFAILDATA (  __context__ , (ushort)( EMUNIVERSE.ADDRESSES[ INITIALUPDATECOUNT ] )) ; 
            } 
        
        __context__.SourceCodeLine = 514;
        // Advanced only here, after the ballast is handled, and before the wait's name is freed,
        // so the loop in FNINITIALUPDATE queues the next wait only for a ballast still to visit.
        INITIALUPDATECOUNT = (ushort) ( (INITIALUPDATECOUNT + 1) ) ; 
        __LocalWait__.RemoveFromList();
        
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Sends the functional test command 227 through FN_SET to the ballast at ADDRESSBUFFER, then
    /// logs the start with that address and its type. ADDRESSBUFFER comes from the last ADDRESS
    /// change, so ADDRESS must be set before the push.
    /// </summary>
    object START_FUNCTIONAL_TEST_OnPush_0 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1353;
            GICOMMAND = (ushort) ( 227 ) ; 
            __context__.SourceCodeLine = 1355;
            FN_SET (  __context__ , (ushort)( GICOMMAND ), (ushort)( ADDRESSBUFFER )) ; 
            __context__.SourceCodeLine = 1356;
            FN_LOG_FUNC_TEST (  __context__ , (ushort)( ADDRESSBUFFER )) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Same pattern with command 228 sent to ADDRESSBUFFER. The log line carries only IPID and
    /// loop, with "-" for address and type.
    /// </summary>
    object START_DURATION_TEST_OnPush_1 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1362;
            GICOMMAND = (ushort) ( 228 ) ; 
            __context__.SourceCodeLine = 1363;
            FN_SET (  __context__ , (ushort)( GICOMMAND ), (ushort)( ADDRESSBUFFER )) ; 
            __context__.SourceCodeLine = 1364;
            FN_LOG_DUR_TEST (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Sends command 229 to ADDRESSBUFFER through FN_SET and logs a user cancel line with the
    /// ballast's type.
    /// </summary>
    object STOP_TEST_OnPush_2 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1369;
            GICOMMAND = (ushort) ( 229 ) ; 
            __context__.SourceCodeLine = 1370;
            FN_SET (  __context__ , (ushort)( GICOMMAND ), (ushort)( ADDRESSBUFFER )) ; 
            __context__.SourceCodeLine = 1371;
            FN_LOG_STOP_TEST (  __context__ , (ushort)( ADDRESSBUFFER )) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Buffers the new address and reruns the detail check. The check uses IPIDBUFFER and
    /// LOOPBUFFER as they are now, so a change of IPID or LOOP alone does not trigger it.
    /// </summary>
    object ADDRESS_OnChange_3 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1380;
            ADDRESSBUFFER = (ushort) ( ADDRESS  .UshortValue ) ; 
            __context__.SourceCodeLine = 1382;
            FNCHECKDETAILREQ (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Reruns the detail check with the buffered IPID, loop and address without needing a new
    /// ADDRESS value, for example after IPID or LOOP changed on their own.
    /// </summary>
    object REFRESH_DETAIL_OnPush_4 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1388;
            FNCHECKDETAILREQ (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Only buffers the value. No query is sent until ADDRESS changes or REFRESH_DETAIL is pushed.
    /// </summary>
    object IPID_OnChange_5 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1393;
            IPIDBUFFER = (ushort) ( IPID  .UshortValue ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Like IPID, the loop is buffered here and has no other effect.
    /// </summary>
    object LOOP_OnChange_6 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1402;
            LOOPBUFFER = (ushort) ( LOOP  .UshortValue ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Entry point for every answer. A changed value is decoded on this push at once. An equal
    /// value is decoded when WAITRESPONSE fires, and FNPROCESS_RESPONCE reads RESPONCE again at
    /// that time. Two identical answers in a row are therefore both decoded, the second after the
    /// delay.
    /// </summary>
    object RESPONSE_VALID_OnPush_7 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1412;
            // An unchanged response is processed after a short delay
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STOREDRESPONSE == RESPONCE  .UshortValue ))  ) ) 
                { 
                __context__.SourceCodeLine = 1414;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1414;
                    Print( "Current Response .. Waiting: {0:d} : {1:d}!\r\n", (short)GIGET, (short)RESPONCE  .UshortValue) ; 
                    }
                
                __context__.SourceCodeLine = 1415;
                // 50 units of delay before the repeated value is decoded.
                CreateWait ( "WAITRESPONSE" , 50 , WAITRESPONSE_Callback ) ;
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1421;
                FNPROCESS_RESPONCE (  __context__  ) ; 
                } 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Runs the deferred decode for an answer whose value matched the previous one.
    /// </summary>
    public void WAITRESPONSE_CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            // The wait's name is freed before decoding, so a RESPONSE_VALID push arriving
            // meanwhile can queue its own WAITRESPONSE.
            __LocalWait__.RemoveFromList();
            
        
        __context__.SourceCodeLine = 1416;
        FNPROCESS_RESPONCE (  __context__  ) ; 
        
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Only prints the new value beside GIGET; decoding waits for RESPONSE_VALID.
    /// </summary>
    object RESPONCE_OnChange_8 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1430;
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                { 
                __context__.SourceCodeLine = 1430;
                Print( "Response Changed: {0:d} : {1:d}!\r\n", (short)GIGET, (short)RESPONCE  .UshortValue) ; 
                }
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// A push on this input is received, and no state or output changes.
    /// </summary>
    object RESPONCE_INVALID_OnPush_9 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Rebuilds both universe lists and address tables from the shared configuration, then runs the
    /// paced initial update. The handler returns only after the last ballast's wait has run.
    /// </summary>
    object ENABLE_OnPush_10 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1440;
            FUPDATEUNIVERSE (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// GetLastModifiedArrayIndex gives the 1-based element that changed, so element 1 stands for
    /// DALI address 0. Push and release both go to FNUPDATEMISSINGBALLAST, which reads the input
    /// level to tell missing from found.
    /// </summary>
    object MISSING_BALLAST_OnPush_11 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1446;
            FNUPDATEMISSINGBALLAST (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex ( __SignalEventArg__ )) ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// A release on element n, address n - 1 present again, takes the same route; the input then
    /// reads 0.
    /// </summary>
    object MISSING_BALLAST_OnRelease_12 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1447;
            FNUPDATEMISSINGBALLAST (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex ( __SignalEventArg__ )) ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Lamp faults follow the same pattern. Push and release both call FNUPDATELAMPERROR with the
    /// 1-based element, and it reads LAMP_FAULT to choose between setting and clearing.
    /// </summary>
    object LAMP_FAULT_OnPush_13 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1451;
            FNUPDATELAMPERROR (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex ( __SignalEventArg__ )) ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Release of a lamp fault input, handled by the same method as the push.
    /// </summary>
    object LAMP_FAULT_OnRelease_14 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1452;
            FNUPDATELAMPERROR (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex ( __SignalEventArg__ )) ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// A push on this input is received, and no state or output changes.
    /// </summary>
    object BUSS_ERROR_OnPush_15 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// A push on this input is received, and no state or output changes.
    /// </summary>
    object MODULE_OFFLINE_OnPush_16 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Runs the day's functional test and then the duration test check. Each applies its own date
    /// and enable conditions: functional tests only on days 1 to 25, the duration test only on day
    /// 26. So on any one day at most one of them sends a command.
    /// </summary>
    object DAILYTEST_OnPush_17 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1461;
            FNDAILYFUNCTIONALTEST (  __context__  ) ; 
            __context__.SourceCodeLine = 1464;
            FNDURATIONTEST (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Queries the failure status of the EM ballast assigned to today's date, on days 1 to 25 only.
    /// </summary>
    object DAILYCHECK_OnPush_18 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1468;
            FNCHECKTESTSTATUS (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Starts a duration test at broadcast address 255 at once, without the day, month and enable
    /// checks that FNDURATIONTEST applies.
    /// </summary>
    object RUN_BROADCAST_DURATION_TEST_OnPush_19 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1473;
            FNDODURATIONTEST (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Queries the failure status of the ballast at ADDRESSBUFFER.
    /// </summary>
    object CHECKFAIL_OnPush_20 ( Object __EventInfo__ )
    {
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            __context__.SourceCodeLine = 1479;
            FNDOCHECKDETAILSTATUS (  __context__  ) ; 
            
            
        }
        catch(System.Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
    /// <summary>
    /// Rebuilds this universe's view of the shared ballast list in five passes: reset counts and
    /// the 16 x 64 group tables to -1, reset GIINDEXFORADDRESS, map each ballast whose IPID and
    /// loop match the parameters, apply the live MISSING_BALLAST and LAMP_FAULT inputs to the
    /// mapped addresses, and collect the EM ballasts into EMUNIVERSE. It ends with the paced
    /// initial update. The input pass and the EM pass rely on the tables filled just before them.
    /// </summary>
    private void FUPDATEUNIVERSE ( SplusExecutionContext __context__ ) 
        { 
        ushort IINDEX = 0;
        ushort IINDEXSUB = 0;
        ushort IADDRESS = 0;
        
        CrestronString STEMP;
        STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        __context__.SourceCodeLine = 525;
        // search and return in the array all ballasts for this IPID
        UNIVERSE . IIPID = (ushort) ( UNIVERSE_IPID  .Value ) ; 
        __context__.SourceCodeLine = 526;
        EMUNIVERSE . IIPID = (ushort) ( UNIVERSE_IPID  .Value ) ; 
        __context__.SourceCodeLine = 527;
        UNIVERSE . ILOOP = (ushort) ( UNIVERSE_LOOP  .Value ) ; 
        __context__.SourceCodeLine = 528;
        EMUNIVERSE . ILOOP = (ushort) ( UNIVERSE_LOOP  .Value ) ; 
        // Counts start at 0 because the passes below increment before storing, which keeps
        // ADDRESSES 1-based: the first match lands in ADDRESSES[1].
        __context__.SourceCodeLine = 529;
        UNIVERSE . ICOUNT = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 530;
        EMUNIVERSE . ICOUNT = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 532;
        // reset all addressing so that we don't receive bad counts or messaging
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        
        ushort __FN_FOREND_VAL__1 = (ushort)16; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // Groups 1 to 16 and slots 1 to 64 are reset in both universes, so -1 marks every slot no
        // ballast claims.
        for ( IINDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (IINDEX  >= __FN_FORSTART_VAL__1) && (IINDEX  <= __FN_FOREND_VAL__1) ) : ( (IINDEX  <= __FN_FORSTART_VAL__1) && (IINDEX  >= __FN_FOREND_VAL__1) ) ; IINDEX  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 534;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            
            ushort __FN_FOREND_VAL__2 = (ushort)64; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( IINDEXSUB  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (IINDEXSUB  >= __FN_FORSTART_VAL__2) && (IINDEXSUB  <= __FN_FOREND_VAL__2) ) : ( (IINDEXSUB  <= __FN_FORSTART_VAL__2) && (IINDEXSUB  >= __FN_FOREND_VAL__2) ) ; IINDEXSUB  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 536;
                UNIVERSE . DGROUPS[ IINDEX ] . ADDRESSES[ IINDEXSUB ]  = (short) ( ((short)Functions.ToInteger( -( 1 ) )) ) ; 
                __context__.SourceCodeLine = 537;
                EMUNIVERSE . DGROUPS[ IINDEX ] . ADDRESSES[ IINDEXSUB ]  = (short) ( ((short)Functions.ToInteger( -( 1 ) )) ) ; 
                __context__.SourceCodeLine = 534;
                } 
            
            __context__.SourceCodeLine = 532;
            } 
        
        __context__.SourceCodeLine = 543;
        ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
        
        ushort __FN_FOREND_VAL__3 = (ushort)64; 
        int __FN_FORSTEP_VAL__3 = (int)1; 
        // Entries 1 to 64 are reset; they stand for DALI addresses 0 to 63.
        for ( IINDEX  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (IINDEX  >= __FN_FORSTART_VAL__3) && (IINDEX  <= __FN_FOREND_VAL__3) ) : ( (IINDEX  <= __FN_FORSTART_VAL__3) && (IINDEX  >= __FN_FOREND_VAL__3) ) ; IINDEX  += (ushort)__FN_FORSTEP_VAL__3) 
            { 
            __context__.SourceCodeLine = 545;
            GIINDEXFORADDRESS [ IINDEX ]  = (short) ( Functions.ToSignedInteger( -( 1 ) ) ) ; 
            __context__.SourceCodeLine = 543;
            } 
        
        __context__.SourceCodeLine = 548;
        ushort __FN_FORSTART_VAL__4 = (ushort) ( 0 ) ;
        
        ushort __FN_FOREND_VAL__4 = (ushort)LC_ENG_Json.LC_Engine.iDaliBallastCount; 
        int __FN_FORSTEP_VAL__4 = (int)1; 
        // The loop runs from index 0 up to and including iDaliBallastCount. A ballast is taken
        // only when both its IPID and its loop equal the parameters.
        for ( IINDEX  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (IINDEX  >= __FN_FORSTART_VAL__4) && (IINDEX  <= __FN_FOREND_VAL__4) ) : ( (IINDEX  <= __FN_FORSTART_VAL__4) && (IINDEX  >= __FN_FOREND_VAL__4) ) ; IINDEX  += (ushort)__FN_FORSTEP_VAL__4) 
            { 
            __context__.SourceCodeLine = 552;
            // Is our Ballast on this IPID and this Loop
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ].IPID == UNIVERSE_IPID  .Value))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ].loop == UNIVERSE_LOOP  .Value ))  )))  ) ) 
                { 
                // The group slot is indexed by address + 1, like GIINDEXFORADDRESS, and holds the
                // shared-list index. A second ballast with the same group and address overwrites
                // that slot, while both are still counted.
                __context__.SourceCodeLine = 559;
                // piece together our group arrays from this LOOPs
                UNIVERSE . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . group ] . ADDRESSES[ (LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . address + 1) ]  = (short) ( IINDEX ) ; 
                __context__.SourceCodeLine = 560;
                UNIVERSE . ICOUNT = (ushort) ( (UNIVERSE . ICOUNT + 1) ) ; 
                __context__.SourceCodeLine = 561;
                UNIVERSE . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . group ] . CHANNELCOUNT = (ushort) ( (UNIVERSE . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . group ] . CHANNELCOUNT + 1) ) ; 
                __context__.SourceCodeLine = 563;
                // UNIVERSE.ADDRESSES receives the 0-based DALI address, not the shared-list index,
                // at the position just counted.
                UNIVERSE . ADDRESSES[ UNIVERSE . ICOUNT ]  = (short) ( LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . address ) ; 
                // For address 5 at shared-list index 12, entry 6 of the table becomes 12.
                __context__.SourceCodeLine = 567;
                // A Dali Universe , we also want to store the array index for this address, better than searching a second time for this ballast later on
                GIINDEXFORADDRESS [ (LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . address + 1) ]  = (short) ( IINDEX ) ; 
                } 
            
            __context__.SourceCodeLine = 548;
            } 
        
        __context__.SourceCodeLine = 576;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 576;
            Print( "EM on DALI UNiverse IPID:: {0:d} Loop:: {1:d} \r\n", (short)UNIVERSE_IPID  .Value, (short)UNIVERSE_LOOP  .Value) ; 
            }
        
        __context__.SourceCodeLine = 579;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 579;
            Print( "Setting Lamp / Missing Ballast Error:: " ) ; 
            }
        
        __context__.SourceCodeLine = 580;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 580;
            Print( "\r\n\r\n" ) ; 
            }
        
        __context__.SourceCodeLine = 583;
        // setup ballast errors based of engine activation data
        ushort __FN_FORSTART_VAL__5 = (ushort) ( 1 ) ;
        
        ushort __FN_FOREND_VAL__5 = (ushort)64; 
        int __FN_FORSTEP_VAL__5 = (int)1; 
        // Only configured addresses are touched. A missing ballast gets error type 3 and a log
        // line. Otherwise LampError takes the live LAMP_FAULT level, 0 or 1, so a fault raised
        // before ENABLE is picked up and a LampError left from earlier is overwritten.
        for ( IINDEX  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (IINDEX  >= __FN_FORSTART_VAL__5) && (IINDEX  <= __FN_FOREND_VAL__5) ) : ( (IINDEX  <= __FN_FORSTART_VAL__5) && (IINDEX  >= __FN_FOREND_VAL__5) ) ; IINDEX  += (ushort)__FN_FORSTEP_VAL__5) 
            { 
            __context__.SourceCodeLine = 589;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIINDEXFORADDRESS[ IINDEX ] != Functions.ToSignedLongInteger( -(1) ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 592;
                // inputs are indexed 1-64, DALI addresses are 0-63
                if ( Functions.TestForTrue  ( ( MISSING_BALLAST[ IINDEX ] . Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 594;
                    FNSENDERROR (  __context__ , (ushort)( (IINDEX - 1) ), (ushort)( 3 )) ; 
                    __context__.SourceCodeLine = 595;
                    FN_LOG_MISSING_BALLAST (  __context__ , (ushort)( (IINDEX - 1) )) ; 
                    __context__.SourceCodeLine = 597;
                    Print( "Initial Testing Underway : Ballast Missing : Address: {0:d}\r\n", (short)(IINDEX - 1)) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 601;
                    if ( Functions.TestForTrue  ( ( 1)  ) ) 
                        { 
                        __context__.SourceCodeLine = 601;
                        Print( "Setting Lamp Error:: Address {0:d} State: {1:d} to Ballast ID {2:d}\r\n", (short)(IINDEX - 1), (short)LAMP_FAULT[ IINDEX ] . Value, (short)GIINDEXFORADDRESS[ IINDEX ]) ; 
                        }
                    
                    // LampError is written directly here, not through FNSENDERROR, so no
                    // BALLAST_INFORMATION_UPDATED pulse and no log line follow.
                    __context__.SourceCodeLine = 603;
                    LC_ENG_Json.LC_Engine.DaliBallasts [ GIINDEXFORADDRESS[ IINDEX ]] . LampError = (ushort)( LAMP_FAULT[ IINDEX ] . Value ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 583;
            } 
        
        __context__.SourceCodeLine = 608;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 608;
            Print( "Setting EM List:: " ) ; 
            }
        
        __context__.SourceCodeLine = 609;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 609;
            Print( "\r\n\r\n" ) ; 
            }
        
        __context__.SourceCodeLine = 610;
        ushort __FN_FORSTART_VAL__6 = (ushort) ( 0 ) ;
        
        ushort __FN_FOREND_VAL__6 = (ushort)LC_ENG_Json.LC_Engine.iDaliBallastCount; 
        int __FN_FORSTEP_VAL__6 = (int)1; 
        // A second pass over the shared list with the same IPID and loop filter. Only types
        // containing "EM" are kept, so EMUNIVERSE is a subset of UNIVERSE in the same list order.
        for ( IINDEX  = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (IINDEX  >= __FN_FORSTART_VAL__6) && (IINDEX  <= __FN_FOREND_VAL__6) ) : ( (IINDEX  <= __FN_FORSTART_VAL__6) && (IINDEX  >= __FN_FOREND_VAL__6) ) ; IINDEX  += (ushort)__FN_FORSTEP_VAL__6) 
            { 
            __context__.SourceCodeLine = 617;
            // Is our Ballast on this IPID and this Loop
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ].IPID == UNIVERSE_IPID  .Value))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ].loop == UNIVERSE_LOOP  .Value ))  )))  ) ) 
                { 
                __context__.SourceCodeLine = 621;
                STEMP  .UpdateValue ( LC_ENG_Json.LC_Engine.DaliBallasts [ IINDEX ] . Btype  ) ; 
                __context__.SourceCodeLine = 623;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "EM" , STEMP ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 627;
                    EMUNIVERSE . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . group ] . ADDRESSES[ (LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . address + 1) ]  = (short) ( IINDEX ) ; 
                    __context__.SourceCodeLine = 628;
                    // EMUNIVERSE.ICOUNT counts EM ballasts only. It bounds the initial update and
                    // the day numbers that the daily test and check accept.
                    EMUNIVERSE . ICOUNT = (ushort) ( (EMUNIVERSE . ICOUNT + 1) ) ; 
                    __context__.SourceCodeLine = 629;
                    EMUNIVERSE . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . group ] . CHANNELCOUNT = (ushort) ( (EMUNIVERSE . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . group ] . CHANNELCOUNT + 1) ) ; 
                    __context__.SourceCodeLine = 630;
                    EMUNIVERSE . ADDRESSES[ EMUNIVERSE . ICOUNT ]  = (short) ( LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . address ) ; 
                    // Unlike GIINDEXFORADDRESS, this table is indexed by the plain address, so
                    // address 5 writes entry 5.
                    __context__.SourceCodeLine = 633;
                    // A Dali Universe , we also want to store the array index for this address, better than searching a second time for this ballast later on
                    GIEMINDEXFORADDRESS [ LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . address ]  = (ushort) ( IINDEX ) ; 
                    __context__.SourceCodeLine = 636;
                    if ( Functions.TestForTrue  ( ( 1)  ) ) 
                        { 
                        __context__.SourceCodeLine = 636;
                        Print( "BallastIndex : {0:d} IPID:: {1:d} Loop: {2:d} Group: {3:d} Address: {4:d} Type: {5} \r\n", (short)IINDEX, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . IPID, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . loop, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . group, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ IINDEX ] . address, STEMP ) ; 
                        }
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 610;
            } 
        
        __context__.SourceCodeLine = 645;
        // Do initial update, but slow time between each ballast
        FNINITIALUPDATE (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Returns 1 if bit BITNUMBER of BYTE1 is set and 0 if not, counting the lowest bit as 1. For
    /// BYTE1 = 6 (binary 110), bit 1 gives 0 and bits 2 and 3 give 1. Callers pass bit numbers 1 to
    /// 8, so only the low byte of an answer is read.
    /// </summary>
    private ushort FNGETBIT ( SplusExecutionContext __context__, ushort BYTE1 , ushort BITNUMBER ) 
        { 
        ushort IRES = 0;
        
        
        __context__.SourceCodeLine = 657;
        // 1 << (BITNUMBER - 1) builds the mask: bit 4 gives mask 8, and 13 & 8 is non-zero, so
        // FNGETBIT(13, 4) is 1.
        IRES = (ushort) ( Functions.BoolToInt ( ((BYTE1 & (1 << (BITNUMBER - 1))) != 0) ) ) ; 
        __context__.SourceCodeLine = 659;
        return (ushort)( IRES) ; 
        
        }
        
    /// <summary>
    /// Sends a set command: the enable frame, then the same addressed command frame twice, with
    /// BETWEEN_MSG_DELAY before each command frame. Unlike FN_GET, it leaves GIGET and GIADDRESS
    /// unchanged, so later answers are still decoded against the last query. Address 255 goes out
    /// as the broadcast byte.
    /// </summary>
    private void FN_SET ( SplusExecutionContext __context__, ushort CMD , ushort ADDRESS ) 
        { 
        // Send a set command to a ballast, twice
        __context__.SourceCodeLine = 664;
        SENDTYPE1ENABLE (  __context__  ) ; 
        __context__.SourceCodeLine = 665;
        Functions.Delay (  (int) ( BETWEEN_MSG_DELAY  .Value ) ) ; 
        __context__.SourceCodeLine = 666;
        SEND2BYTECOMMAND (  __context__ , (ushort)( GETADDRESSBYTE( __context__ , (ushort)( ADDRESS ))), (ushort)( CMD )) ; 
        __context__.SourceCodeLine = 667;
        Functions.Delay (  (int) ( BETWEEN_MSG_DELAY  .Value ) ) ; 
        __context__.SourceCodeLine = 668;
        SEND2BYTECOMMAND (  __context__ , (ushort)( GETADDRESSBYTE( __context__ , (ushort)( ADDRESS ))), (ushort)( CMD )) ; 
        
        }
        
    /// <summary>
    /// Builds BATTERY_STATUS$ from three outputs in a fixed priority: full, then failed, then
    /// failed duration test, then unknown when none is set. With BATTERY_FULL_STS and
    /// BATTERY_FAIL_STS both set, the text reads "Battery 100%". It reads whatever the outputs
    /// hold, whether or not GILOCALREQUIRED let the last answer change them.
    /// </summary>
    private void FNBATTERYSTATUSSTRING ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 673;
        if ( Functions.TestForTrue  ( ( BATTERY_FULL_STS  .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 675;
            BATTERY_STATUS__DOLLAR__  .UpdateValue ( "Battery 100%"  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 676;
            if ( Functions.TestForTrue  ( ( BATTERY_FAIL_STS  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 678;
                BATTERY_STATUS__DOLLAR__  .UpdateValue ( "Battery Failed"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 680;
                if ( Functions.TestForTrue  ( ( BATTERY_DURATION_FAIL_STS  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 682;
                    BATTERY_STATUS__DOLLAR__  .UpdateValue ( "Battery Failed Duration Test"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 684;
                    BATTERY_STATUS__DOLLAR__  .UpdateValue ( "Battery State Unknown"  ) ; 
                    } 
                
                }
            
            }
        
        
        }
        
    /// <summary>
    /// First picks, in order, in progress, then pending, then failed. The pass checks after that
    /// run regardless and overwrite the choice, so a set pass flag wins even over a test in
    /// progress. With no flag set at all, TEST_STATUS$ reads "No Test In Progress".
    /// </summary>
    private void FNTESTSTATUSSTRING ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 692;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( FUNC_TEST_IN_PROGRESS_STS  .Value)  ) || Functions.TestForTrue  ( ( DUR_TEST_IN_PROGRESS_STS  .Value ))))  ) ) 
            { 
            __context__.SourceCodeLine = 694;
            TEST_STATUS__DOLLAR__  .UpdateValue ( "Test in Progress"  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 695;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( FUNC_TEST_PENDING_STS  .Value)  ) || Functions.TestForTrue  ( ( DUR_TEST_PENDING_STS  .Value ))))  ) ) 
                { 
                __context__.SourceCodeLine = 697;
                TEST_STATUS__DOLLAR__  .UpdateValue ( "Test Pending"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 699;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( FUNC_TEST_FAIL_STS  .Value)  ) || Functions.TestForTrue  ( ( DUR_TEST_FAIL_STS  .Value ))))  ) ) 
                    { 
                    __context__.SourceCodeLine = 701;
                    TEST_STATUS__DOLLAR__  .UpdateValue ( "Recent Test Failed"  ) ; 
                    } 
                
                else if ( !Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( FUNC_TEST_PASS_STS  .Value)  ) || Functions.TestForTrue  ( ( DUR_TEST_PASS_STS  .Value ))))  ) ) 
                    { 
                    __context__.SourceCodeLine = 722;
                    TEST_STATUS__DOLLAR__  .UpdateValue ( "No Test In Progress"  ) ; 
                    } 
                
                }
            
            }
        
        // The pass check runs after the chain above and replaces its text whenever a pass flag is
        // set. Both flags set give "Func and Duration Tests Passed".
        __context__.SourceCodeLine = 705;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( FUNC_TEST_PASS_STS  .Value)  ) || Functions.TestForTrue  ( ( DUR_TEST_PASS_STS  .Value ))))  ) ) 
            { 
            __context__.SourceCodeLine = 707;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( FUNC_TEST_PASS_STS  .Value)  ) && Functions.TestForTrue  ( ( Functions.Not( DUR_TEST_PASS_STS  .Value ) ))))  ) ) 
                { 
                __context__.SourceCodeLine = 709;
                TEST_STATUS__DOLLAR__  .UpdateValue ( "Functional Test Passed"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 711;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.Not( FUNC_TEST_PASS_STS  .Value ) ) ) && Functions.TestForTrue  ( ( DUR_TEST_PASS_STS  .Value ))))  ) ) 
                    { 
                    __context__.SourceCodeLine = 713;
                    TEST_STATUS__DOLLAR__  .UpdateValue ( "Duration Test Passed"  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 714;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( FUNC_TEST_PASS_STS  .Value)  ) && Functions.TestForTrue  ( ( DUR_TEST_PASS_STS  .Value ))))  ) ) 
                        { 
                        __context__.SourceCodeLine = 716;
                        TEST_STATUS__DOLLAR__  .UpdateValue ( "Func and Duration Tests Passed"  ) ; 
                        } 
                    
                    }
                
                }
            
            } 
        
        
        }
        
    /// <summary>
    /// Logs that a missing ballast is present again. The columns match the missing line, with the
    /// ballast's type in place of "-". The type lookup needs a mapped address, and
    /// FNUPDATEMISSINGBALLAST calls this only for configured ones.
    /// </summary>
    private void FN_LOG_MISSING_BALLAST_RECOVERED ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        CrestronString STEMP;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        __context__.SourceCodeLine = 742;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:Ballast ReFound,{0},{1},{2:d},{3:d},{4},{5:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 744;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Logs the start of a functional test with status, date, time, 0-based address, IPID, ballast
    /// type and loop. Both the manual start and the daily test of one EM ballast use it.
    /// </summary>
    private void FN_LOG_FUNC_TEST ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        CrestronString STEMP;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        __context__.SourceCodeLine = 758;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:FUNC TEST STARTED,{0},{1},{2:d},{3:d},{4},{5:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 760;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Takes no address. The address and type columns are a fixed "-" both for the manual start at
    /// ADDRESSBUFFER and for the broadcast test.
    /// </summary>
    private void FN_LOG_DUR_TEST ( SplusExecutionContext __context__ ) 
        { 
        CrestronString SSTRING;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 768;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:DUR TEST STARTED,{0},{1},-,{2:d},-,{3:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)UNIVERSE_IPID  .Value, (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 770;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Formats a check test start line in the same column order as the functional test line and
    /// queues it like the other log lines.
    /// </summary>
    private void FN_LOG_CHECK_TEST ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 776;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:CHECK TEST STARTED,{0},{1},{2:d},{3:d},{4},{5:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 778;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Logs a decoded failure answer: FAIL for any non-zero DATA, PASS for 0. After status, date,
    /// time, address, IPID, type and loop come the raw value, two "-" columns, and bits 2 to 8 in
    /// order. DATA 6 logs FAIL followed by 6, -, -, 1, 1, 0, 0, 0, 0, 0. Bit 1 is not written out.
    /// </summary>
    private void FN_LOG_CHECK_TEST_RESULT ( SplusExecutionContext __context__, ushort ADDRESS , ushort DATA ) 
        { 
        CrestronString SSTRING;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 788;
        // Status,Date,Time,DALIAddress,IPID
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 791;
            MakeString ( SSTRING , "DALI LOG:CHECK TEST RESULT - FAIL,{0},{1},{2:d},{3:d},{4},{5:d},{6:d},-,-,{7:d},{8:d},{9:d},{10:d},{11:d},{12:d},{13:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value, (short)DATA, (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 2 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 3 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 4 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 5 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 6 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 7 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 8 ))) ; 
            __context__.SourceCodeLine = 792;
            LOGTOFILE (  __context__ , SSTRING) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 797;
            MakeString ( SSTRING , "DALI LOG:CHECK TEST RESULT - PASS,{0},{1},{2:d},{3:d},{4},{5:d},{6:d},-,-,{7:d},{8:d},{9:d},{10:d},{11:d},{12:d},{13:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value, (short)DATA, (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 2 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 3 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 4 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 5 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 6 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 7 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 8 ))) ; 
            __context__.SourceCodeLine = 798;
            LOGTOFILE (  __context__ , SSTRING) ; 
            } 
        
        }
        
    /// <summary>
    /// Logs a lamp status answer, FAIL for any non-zero DATA and PASS for 0. The last three columns
    /// hold the raw value, bit 1 and bit 2. DATA 2 logs FAIL with 2, 0, 1, and DATA 0 logs PASS
    /// with 0, 0, 0.
    /// </summary>
    private void FN_LOG_LAMP_FAIL_RESULT ( SplusExecutionContext __context__, ushort ADDRESS , ushort DATA ) 
        { 
        CrestronString SSTRING;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 811;
        // Status,Date,Time,DALIAddress,IPID
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 813;
            MakeString ( SSTRING , "DALI LOG:Lamp - FAIL,{0},{1},{2:d},{3:d},{4},{5:d},{6:d},{7:d},{8:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value, (short)DATA, (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 1 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 2 ))) ; 
            __context__.SourceCodeLine = 814;
            LOGTOFILE (  __context__ , SSTRING) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 818;
            MakeString ( SSTRING , "DALI LOG:Lamp - PASS,{0},{1},{2:d},{3:d},{4},{5:d},{6:d},{7:d},{8:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value, (short)DATA, (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 1 )) , (short)FNGETBIT (  __context__ , (ushort)( DATA ), (ushort)( 2 ))) ; 
            __context__.SourceCodeLine = 819;
            LOGTOFILE (  __context__ , SSTRING) ; 
            } 
        
        }
        
    /// <summary>
    /// Lamp failure line for a LAMP_FAULT input change, where there is no ballast answer. The three
    /// data columns hold "-", keeping the column count of FN_LOG_LAMP_FAIL_RESULT.
    /// </summary>
    private void FN_LOG_LAMP_FAIL_NO_DATA ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 830;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:Lamp - FAIL,{0},{1},{2:d},{3:d},{4},{5:d},-,-,-", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 831;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Pass counterpart written when a LAMP_FAULT input is released, with the same "-" data
    /// columns.
    /// </summary>
    private void FN_LOG_LAMP_RESTORED_NO_DATA ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 837;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:Lamp - PASS,{0},{1},{2:d},{3:d},{4},{5:d},-,-,-", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) ) , (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 838;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Logs an input change for an address with no ballast in this universe's configuration. The
    /// type column is the literal "-" because the address has no table entry to look a type up
    /// from. IPID and loop are still filled.
    /// </summary>
    private void FN_LOG_NO_BALLAST_IN_CONFIG ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 848;
        // Status,Date,Time,DALIAddress,IPID
        MakeString ( SSTRING , "DALI LOG:Ballast Missing/Found but not listed in System Config -,{0},{1},{2:d},{3:d},{4},{5:d},-,-,-", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, "-" , (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 849;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Logs a user cancel for the ballast at ADDRESS. Its type is copied into STYPE before the line
    /// is built.
    /// </summary>
    private void FN_LOG_STOP_TEST ( SplusExecutionContext __context__, ushort ADDRESS ) 
        { 
        CrestronString SSTRING;
        CrestronString STYPE;
        SSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        STYPE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        __context__.SourceCodeLine = 863;
        STYPE  .UpdateValue ( FNGETBALLASTTYPE (  __context__ , (ushort)( ADDRESS ) )  ) ; 
        __context__.SourceCodeLine = 865;
        MakeString ( SSTRING , "DALI LOG:TEST CANCELLED BY USER,{0},{1},{2:d},{3:d},{4},{5:d}", Functions.Date (  2 ) , Functions.Time ( ) , (short)ADDRESS, (short)UNIVERSE_IPID  .Value, STYPE , (short)UNIVERSE_LOOP  .Value) ; 
        __context__.SourceCodeLine = 867;
        LOGTOFILE (  __context__ , SSTRING) ; 
        
        }
        
    /// <summary>
    /// Decodes a failure status (252) answer. With the detail page on this universe, bits 2 to 8 go
    /// to the seven failure outputs; for TEMP 6, BATTERY_DURATION_FAIL_STS and BATTERY_FAIL_STS
    /// become 1 and the rest 0. Bit 1 is not mapped. The test and battery texts are rebuilt at the
    /// end.
    /// </summary>
    private void FNPROCESSFAIL_STS ( SplusExecutionContext __context__, ushort TEMP , ushort ADDRESS ) 
        { 
        __context__.SourceCodeLine = 881;
        // only update the flags if it is required .. this allows it to simply update error states and test records in the background
        if ( Functions.TestForTrue  ( ( GILOCALREQUIRED)  ) ) 
            { 
            __context__.SourceCodeLine = 884;
            BATTERY_DURATION_FAIL_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 2 )) ) ; 
            __context__.SourceCodeLine = 885;
            BATTERY_FAIL_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 3 )) ) ; 
            __context__.SourceCodeLine = 886;
            EM_LAMP_FAIL_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 4 )) ) ; 
            __context__.SourceCodeLine = 887;
            FUNC_TEST_MAX_DELAY_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 5 )) ) ; 
            __context__.SourceCodeLine = 888;
            DUR_TEST_MAX_DELAY_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 6 )) ) ; 
            __context__.SourceCodeLine = 889;
            FUNC_TEST_FAIL_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 7 )) ) ; 
            __context__.SourceCodeLine = 890;
            DUR_TEST_FAIL_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 8 )) ) ; 
            } 
        
        __context__.SourceCodeLine = 892;
        // The error follows the whole value: any non-zero TEMP sets EM error type 4 and 0 clears
        // it. A check result is logged either way.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TEMP > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 894;
            FNSENDERROR (  __context__ , (ushort)( ADDRESS ), (ushort)( 4 )) ; 
            __context__.SourceCodeLine = 895;
            FN_LOG_CHECK_TEST_RESULT (  __context__ , (ushort)( ADDRESS ), (ushort)( TEMP )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 899;
            FNCLEARERROR (  __context__ , (ushort)( ADDRESS ), (ushort)( 4 )) ; 
            __context__.SourceCodeLine = 900;
            FN_LOG_CHECK_TEST_RESULT (  __context__ , (ushort)( ADDRESS ), (ushort)( TEMP )) ; 
            } 
        
        __context__.SourceCodeLine = 904;
        FNTESTSTATUSSTRING (  __context__  ) ; 
        FNBATTERYSTATUSSTRING (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Decodes an emergency status (253) answer into the pass, battery full and pending outputs,
    /// bits 2 to 6, only while the detail page is on this universe. TEMP 10 (binary 1010) sets
    /// FUNC_TEST_PASS_STS and BATTERY_FULL_STS and clears DUR_TEST_PASS_STS and both pending flags.
    /// Unlike the failure decoder, it sets no error and writes no log.
    /// </summary>
    private void FNPROCESSEM_STS ( SplusExecutionContext __context__, ushort TEMP , ushort ADDRESS ) 
        { 
        __context__.SourceCodeLine = 910;
        // only update the flags if it is required .. this allows it to simply update error states and test records in the background
        if ( Functions.TestForTrue  ( ( GILOCALREQUIRED)  ) ) 
            { 
            __context__.SourceCodeLine = 913;
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                { 
                __context__.SourceCodeLine = 913;
                Print( "Temp: {0:d} \r\n", (short)TEMP) ; 
                }
            
            __context__.SourceCodeLine = 915;
            FUNC_TEST_PASS_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 2 )) ) ; 
            __context__.SourceCodeLine = 916;
            DUR_TEST_PASS_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 3 )) ) ; 
            __context__.SourceCodeLine = 917;
            BATTERY_FULL_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 4 )) ) ; 
            __context__.SourceCodeLine = 918;
            FUNC_TEST_PENDING_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 5 )) ) ; 
            __context__.SourceCodeLine = 919;
            DUR_TEST_PENDING_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 6 )) ) ; 
            } 
        
        __context__.SourceCodeLine = 922;
        // In the detail chain this runs on the 253 answer, before the 252 answer refreshes the two
        // battery failure outputs; FNPROCESSFAIL_STS builds the text again then.
        FNBATTERYSTATUSSTRING (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Builds MODE_STATUS$ from three mode outputs checked in order: normal, emergency, extended.
    /// With none set it reads "Mode Unknown".
    /// </summary>
    private void FNMODESTATUSSTRING ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 928;
        if ( Functions.TestForTrue  ( ( NORMAL_MODE_STS  .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 930;
            MODE_STATUS__DOLLAR__  .UpdateValue ( "Normal Mode Active"  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 931;
            if ( Functions.TestForTrue  ( ( EMERGENCY_MODE_STS  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 933;
                MODE_STATUS__DOLLAR__  .UpdateValue ( "Emergency Mode Active"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 935;
                if ( Functions.TestForTrue  ( ( EXTENDED_EM_MODE_STS  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 937;
                    MODE_STATUS__DOLLAR__  .UpdateValue ( "Extended EM Mode Active"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 939;
                    MODE_STATUS__DOLLAR__  .UpdateValue ( "Mode Unknown"  ) ; 
                    } 
                
                }
            
            }
        
        
        }
        
    /// <summary>
    /// Decodes an emergency mode (250) answer. Bits 1 to 5 give normal, emergency and extended mode
    /// and the two in-progress flags, written only while the detail page is on this universe. TEMP
    /// 9 (binary 1001) sets NORMAL_MODE_STS and FUNC_TEST_IN_PROGRESS_STS. The mode and test texts
    /// are rebuilt either way from whatever the outputs hold.
    /// </summary>
    private void FNPROCESSEM_MODE_STS ( SplusExecutionContext __context__, ushort TEMP , ushort ADDRESS ) 
        { 
        __context__.SourceCodeLine = 947;
        // only update the flags if it is required .. this allows it to simply update error states and test records in the background
        if ( Functions.TestForTrue  ( ( GILOCALREQUIRED)  ) ) 
            { 
            __context__.SourceCodeLine = 949;
            NORMAL_MODE_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 1 )) ) ; 
            __context__.SourceCodeLine = 950;
            EMERGENCY_MODE_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 2 )) ) ; 
            __context__.SourceCodeLine = 951;
            EXTENDED_EM_MODE_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 3 )) ) ; 
            __context__.SourceCodeLine = 952;
            FUNC_TEST_IN_PROGRESS_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 4 )) ) ; 
            __context__.SourceCodeLine = 953;
            DUR_TEST_IN_PROGRESS_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 5 )) ) ; 
            } 
        
        __context__.SourceCodeLine = 955;
        FNMODESTATUSSTRING (  __context__  ) ; 
        __context__.SourceCodeLine = 956;
        FNTESTSTATUSSTRING (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// The lamp text is wrapped in paragraph and font tags, red for a fault and green for OK.
    /// </summary>
    private void FNUPDATELAMPSTATUSSTRING ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 964;
        if ( Functions.TestForTrue  ( ( LAMP_FAILED_STS  .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 966;
            LAMP_STATUS__DOLLAR__  .UpdateValue ( "<P><FONT color=\"#ff0000\" >Lamp Fault</FONT></P>"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 969;
            LAMP_STATUS__DOLLAR__  .UpdateValue ( "<P><FONT color=\"#33cc33\" >Lamp OK</FONT></P>"  ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// BALLAST_STATUS$ depends on BALLAST_FAULT_STS alone: one text for a fault and one for OK,
    /// with no unknown state.
    /// </summary>
    private void FNUPDATEBALLASTSTATUSSTRING ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 976;
        if ( Functions.TestForTrue  ( ( BALLAST_FAULT_STS  .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 978;
            BALLAST_STATUS__DOLLAR__  .UpdateValue ( "Ballast General Fault"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 981;
            BALLAST_STATUS__DOLLAR__  .UpdateValue ( "Ballast Report OK"  ) ; 
            } 
        
        
        }
        
    /// <summary>
    /// Decodes a lamp status (144) answer. Bit 1 goes to BALLAST_FAULT_STS and bit 2 to
    /// LAMP_FAILED_STS whatever GILOCALREQUIRED holds, and both texts are rebuilt.
    /// </summary>
    private void FNPROCESSLAMP_STS ( SplusExecutionContext __context__, ushort TEMP , ushort ADDRESS ) 
        { 
        __context__.SourceCodeLine = 992;
        BALLAST_FAULT_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 1 )) ) ; 
        __context__.SourceCodeLine = 993;
        LAMP_FAILED_STS  .Value = (ushort) ( FNGETBIT( __context__ , (ushort)( TEMP ), (ushort)( 2 )) ) ; 
        
        __context__.SourceCodeLine = 996;
        FNUPDATELAMPSTATUSSTRING (  __context__  ) ; 
        __context__.SourceCodeLine = 997;
        FNUPDATEBALLASTSTATUSSTRING (  __context__  ) ; 
        
        __context__.SourceCodeLine = 999;
        // The error and the log use the whole value, while the two outputs use only bits 1 and 2.
        // A non-zero TEMP sets lamp error type 2 and 0 clears it, and a result line is logged
        // either way.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TEMP > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1001;
            FNSENDERROR (  __context__ , (ushort)( ADDRESS ), (ushort)( 2 )) ; 
            __context__.SourceCodeLine = 1002;
            FN_LOG_LAMP_FAIL_RESULT (  __context__ , (ushort)( ADDRESS ), (ushort)( TEMP )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1009;
            FNCLEARERROR (  __context__ , (ushort)( ADDRESS ), (ushort)( 2 )) ; 
            __context__.SourceCodeLine = 1010;
            FN_LOG_LAMP_FAIL_RESULT (  __context__ , (ushort)( ADDRESS ), (ushort)( TEMP )) ; 
            } 
        
        }
        
    /// <summary>
    /// Handles the emergency features (251) answer. EM_HARDWARE_STS is set to 1 when the configured
    /// type of the ballast at ADDRESS contains "EM", and to 0 otherwise.
    /// </summary>
    private void FNPROCESSFEATURES_STS ( SplusExecutionContext __context__, ushort TEMP , ushort ADDRESS ) 
        { 
        __context__.SourceCodeLine = 1019;
        if ( Functions.TestForTrue  ( ( FNISBALLASTEM( __context__ , (ushort)( ADDRESS )))  ) ) 
            { 
            __context__.SourceCodeLine = 1021;
            EM_HARDWARE_STS  .Value = (ushort) ( 1 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1026;
            EM_HARDWARE_STS  .Value = (ushort) ( 0 ) ; 
            } 
        
        }
        
    /// <summary>
    /// Decodes the current RESPONCE value according to GIGET and, for EM ballasts, sends the next
    /// query. A detail request thus walks 144, 241, 250, 251, 253 and 252, one answer per
    /// RESPONSE_VALID. Each nested while loop runs once and works as a switch, with break leaving
    /// after the matching case. Decoding books the answer to GIADDRESS, while follow-up queries go
    /// to the live ADDRESS input.
    /// </summary>
    private void FNPROCESS_RESPONCE ( SplusExecutionContext __context__ ) 
        { 
        // DEVICE INTERROGATION FOR PROCESSING BALLAST DATA EXTENDED BETWEEN PASSED DEVICE QUERIES
        ushort TEMP = 0;
        
        
        __context__.SourceCodeLine = 1053;
        TEMP = (ushort) ( RESPONCE  .UshortValue ) ; 
        __context__.SourceCodeLine = 1054;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 1054;
            Print( "Response: {0:d} : {1:d}!\r\n", (short)GIGET, (short)TEMP) ; 
            }
        
        __context__.SourceCodeLine = 1055;
        // Stored before decoding, so the next RESPONSE_VALID compares the new answer with this
        // one.
        STOREDRESPONSE = (ushort) ( TEMP ) ; 
        __context__.SourceCodeLine = 1056;
        while ( true ) 
            {
            __context__.SourceCodeLine = 1056;
            if ( ! ( Functions.TestForTrue  ( ( 1)  ) ) ) 
                { 
                __context__.SourceCodeLine = 1056;
                break ; 
                } 
            
            __context__.SourceCodeLine = 1056;
            while ( true ) 
                {
                __context__.SourceCodeLine = 1056;
                if ( ! ( Functions.TestForTrue  ( ( 1)  ) ) ) 
                    { 
                    __context__.SourceCodeLine = 1056;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 1056;
                // Each case below decodes the answer, waits 20 units and sends the next query. The
                // answer to that query re-enters here with GIGET already advanced.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIGET == 144 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1060;
                    FNPROCESSLAMP_STS (  __context__ , (ushort)( TEMP ), (ushort)( GIADDRESS )) ; 
                    // The EM test reads the ballast at the ADDRESS input, not at GIADDRESS. For a
                    // ballast that is not EM, the chain ends after the lamp answer.
                    __context__.SourceCodeLine = 1063;
                    // Get Battery and Test Details on EM ballasts
                    if ( Functions.TestForTrue  ( ( FNISBALLASTEM( __context__ , (ushort)( ADDRESS  .UshortValue )))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1065;
                        // Lamp status received, next query the battery
                        Functions.Delay (  (int) ( 20 ) ) ; 
                        __context__.SourceCodeLine = 1066;
                        EM_HARDWARE_STS  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1067;
                        // query battery level
                        FN_GET (  __context__ , (ushort)( 241 ), (ushort)( ADDRESS  .UshortValue )) ; 
                        } 
                    
                    break ; 
                    } 
                
                else 
                    {
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIGET == 241 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1074;
                        // The raw answer goes straight to BATTERY_LEVEL, with no GILOCALREQUIRED
                        // check.
                        BATTERY_LEVEL  .Value = (ushort) ( TEMP ) ; 
                        __context__.SourceCodeLine = 1076;
                        // Battery Level returned okay
                        Functions.Delay (  (int) ( 20 ) ) ; 
                        __context__.SourceCodeLine = 1077;
                        // query emergency mode
                        FN_GET (  __context__ , (ushort)( 250 ), (ushort)( ADDRESS  .UshortValue )) ; 
                        } 
                    
                    else 
                        {
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIGET == 250 ))  ) ) 
                            { 
                            // The mode bits are decoded before the next query goes out, so the
                            // mode and test texts are current while the features query is pending.
                            __context__.SourceCodeLine = 1082;
                            FNPROCESSEM_MODE_STS (  __context__ , (ushort)( TEMP ), (ushort)( GIADDRESS )) ; 
                            __context__.SourceCodeLine = 1083;
                            // query emergency features
                            Functions.Delay (  (int) ( 20 ) ) ; 
                            __context__.SourceCodeLine = 1084;
                            FN_GET (  __context__ , (ushort)( 251 ), (ushort)( ADDRESS  .UshortValue )) ; 
                            } 
                        
                        else 
                            {
                            // The features answer is handled before the status query is sent;
                            // FNPROCESSFEATURES_STS sets EM_HARDWARE_STS from the configuration
                            // alone.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIGET == 251 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1088;
                                FNPROCESSFEATURES_STS (  __context__ , (ushort)( TEMP ), (ushort)( GIADDRESS )) ; 
                                __context__.SourceCodeLine = 1089;
                                // query emergency status
                                Functions.Delay (  (int) ( 20 ) ) ; 
                                __context__.SourceCodeLine = 1090;
                                FN_GET (  __context__ , (ushort)( 253 ), (ushort)( ADDRESS  .UshortValue )) ; 
                                } 
                            
                            else 
                                {
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIGET == 253 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1097;
                                    FNPROCESSEM_STS (  __context__ , (ushort)( TEMP ), (ushort)( GIADDRESS )) ; 
                                    __context__.SourceCodeLine = 1098;
                                    // QUERY FAILURE STATUS ( Functional Test Status, etc )
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 1099;
                                    FN_GET (  __context__ , (ushort)( 252 ), (ushort)( ADDRESS  .UshortValue )) ; 
                                    } 
                                
                                else 
                                    {
                                    // 252 is the last step, reached either at the end of the
                                    // detail chain or as a lone query from UPDATEBALLASTFAILDATA;
                                    // both end here the same way.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIGET == 252 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1103;
                                        FNPROCESSFAIL_STS (  __context__ , (ushort)( TEMP ), (ushort)( GIADDRESS )) ; 
                                        __context__.SourceCodeLine = 1105;
                                        // IBUSY is lowered only here.
                                        IBUSY = (ushort) ( 0 ) ; 
                                        break ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1110;
                                        // Reached when GIGET holds a value with no case, for
                                        // example 0 before any query has been sent. Nothing is
                                        // decoded and no query follows.
                                        ITIMEOUT = (ushort) ( 1 ) ; 
                                        break ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    
                    // Leaves the inner loop after any of the non-breaking cases above, so each
                    // answer is decoded exactly once.
                    break ; 
                    } 
                
                } 
            
            break ; 
            } 
        
        
        }
        
    private void FNUPDATE ( SplusExecutionContext __context__ ) 
        { 
        }
        
    /// <summary>
    /// Blanks the five status texts to "-" and clears the failure, test, battery-full and mode
    /// outputs. LAMP_FAILED_STS, BALLAST_FAULT_STS, EM_HARDWARE_STS, MISSING_BALLAST_STS and
    /// BATTERY_LEVEL are not touched here.
    /// </summary>
    private void FNUPDATESERIALSTATUS ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1126;
        BALLAST_STATUS__DOLLAR__  .UpdateValue ( "-"  ) ; 
        __context__.SourceCodeLine = 1127;
        MODE_STATUS__DOLLAR__  .UpdateValue ( "-"  ) ; 
        __context__.SourceCodeLine = 1128;
        LAMP_STATUS__DOLLAR__  .UpdateValue ( "-"  ) ; 
        __context__.SourceCodeLine = 1129;
        BATTERY_STATUS__DOLLAR__  .UpdateValue ( "-"  ) ; 
        __context__.SourceCodeLine = 1130;
        TEST_STATUS__DOLLAR__  .UpdateValue ( "-"  ) ; 
        __context__.SourceCodeLine = 1132;
        BATTERY_DURATION_FAIL_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1133;
        BATTERY_FAIL_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1134;
        EM_LAMP_FAIL_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1135;
        FUNC_TEST_MAX_DELAY_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1136;
        DUR_TEST_MAX_DELAY_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1137;
        FUNC_TEST_FAIL_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1138;
        DUR_TEST_FAIL_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1139;
        FUNC_TEST_PASS_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1140;
        DUR_TEST_PASS_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1141;
        BATTERY_FULL_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1142;
        FUNC_TEST_PENDING_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1143;
        DUR_TEST_PENDING_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1144;
        NORMAL_MODE_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1145;
        EMERGENCY_MODE_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1146;
        EXTENDED_EM_MODE_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1147;
        FUNC_TEST_IN_PROGRESS_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1148;
        DUR_TEST_IN_PROGRESS_STS  .Value = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Decides whether the detail page is about this universe by comparing the buffered IPID and
    /// loop with the parameters. On a match it sets GILOCALREQUIRED, starts the detail chain for
    /// ADDRESSBUFFER, clears EM_HARDWARE_STS, waits 20 units and blanks the status outputs.
    /// Otherwise it only clears GILOCALREQUIRED. DETAIL_PAGE_ACTIVE mirrors the outcome, and the
    /// return value is always 0.
    /// </summary>
    private ushort FNCHECKDETAILREQ ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1157;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.BoolToInt ( IPIDBUFFER == UNIVERSE_IPID  .Value))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( LOOPBUFFER == UNIVERSE_LOOP  .Value )))))  ) ) 
            { 
            __context__.SourceCodeLine = 1159;
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                { 
                __context__.SourceCodeLine = 1159;
                // The printed byte uses GETADDRESSBYTE's formula for a single address; address 5
                // prints 0B.
                Print( "Address Raw : {0:d} : Address: {1:X2}\r\n", (short)ADDRESS  .UshortValue, (ushort)( ((ADDRESSBUFFER & 63) * 2) | 1 )) ; 
                }
            
            __context__.SourceCodeLine = 1160;
            // Set before the query goes out, so the answers of this chain already update the
            // detail outputs.
            GILOCALREQUIRED = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1161;
            UPDATEBALLASTDATA (  __context__ , (ushort)( ADDRESSBUFFER )) ; 
            __context__.SourceCodeLine = 1163;
            // ReSet our EM_HARDWARE_STS in case of a fast page change so it does not stay true on the wrong light object
            EM_HARDWARE_STS  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1165;
            Functions.Delay (  (int) ( 20 ) ) ; 
            __context__.SourceCodeLine = 1167;
            FNUPDATESERIALSTATUS (  __context__  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1170;
            GILOCALREQUIRED = (ushort) ( 0 ) ; 
            } 
        
        __context__.SourceCodeLine = 1172;
        // DETAIL_PAGE_ACTIVE is written on both branches, so it goes to 0 as soon as the page
        // moves to another universe.
        DETAIL_PAGE_ACTIVE  .Value = (ushort) ( GILOCALREQUIRED ) ; 
        return (ushort)( 0) ; 
        
        }
        
    /// <summary>
    /// For a configured address, a set input marks the ballast missing with error type 3 and logs
    /// it. A cleared input clears the error and logs the ballast as found, and for an EM ballast
    /// also sends a failure query. An address that is not configured is only printed and logged.
    /// </summary>
    private void FNUPDATEMISSINGBALLAST ( SplusExecutionContext __context__, ushort ADDRESS_B1 ) 
        { 
        // Quick Update Missing Ballast Sensor - seperate from main update loop
        // MISSING_BALLAST input is address + 1 // 1 - 64
        // Address is 0 - 63
        // Update the detail status if this is the ballast being shown
        __context__.SourceCodeLine = 1176;
        // ADDRESS_B1 - 1 is compared with the live ADDRESS input, so element 6 updates
        // MISSING_BALLAST_STS only while address 5 is shown.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( GILOCALREQUIRED)  ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( (ADDRESS_B1 - 1) == ADDRESS  .UshortValue )))))  ) ) 
            { 
            __context__.SourceCodeLine = 1178;
            MISSING_BALLAST_STS  .Value = (ushort) ( MISSING_BALLAST[ ADDRESS_B1 ] . Value ) ; 
            } 
        
        __context__.SourceCodeLine = 1183;
        // Is our ballast in our configuration otherwise abort..
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIINDEXFORADDRESS[ ADDRESS_B1 ] == Functions.ToSignedLongInteger( -(1) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 1185;
            Print( "Missing Ballast Triggered: Aborting Action Ballast not found in system config file" ) ; 
            __context__.SourceCodeLine = 1187;
            // The log receives the 0-based address, so element 1 is logged as address 0.
            FN_LOG_NO_BALLAST_IN_CONFIG (  __context__ , (ushort)( (ADDRESS_B1 - 1) )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1194;
            // update the system with the error info
            if ( Functions.TestForTrue  ( ( MISSING_BALLAST[ ADDRESS_B1 ] . Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1196;
                // Error and log calls take the 0-based address.
                FNSENDERROR (  __context__ , (ushort)( (ADDRESS_B1 - 1) ), (ushort)( 3 )) ; 
                __context__.SourceCodeLine = 1197;
                FN_LOG_MISSING_BALLAST (  __context__ , (ushort)( (ADDRESS_B1 - 1) )) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1201;
                // Clearing type 3 also resets LampError to 0, so a lamp fault recorded before the
                // ballast went missing is not kept.
                FNCLEARERROR (  __context__ , (ushort)( (ADDRESS_B1 - 1) ), (ushort)( 3 )) ; 
                __context__.SourceCodeLine = 1202;
                FN_LOG_MISSING_BALLAST_RECOVERED (  __context__ , (ushort)( (ADDRESS_B1 - 1) )) ; 
                } 
            
            } 
        
        }
        
    /// <summary>
    /// Mirrors FNUPDATEMISSINGBALLAST for lamp faults, and like it only logs an address that is
    /// not in the configuration. Here the log calls receive the 0-based address.
    /// </summary>
    private void FNUPDATELAMPERROR ( SplusExecutionContext __context__, ushort ADDRESS_B1 ) 
        { 
        __context__.SourceCodeLine = 1212;
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 1212;
            Print( "Simpl+ Index : {0:d} : Address : {1:d}\r\n", (short)ADDRESS_B1, (short)(ADDRESS_B1 - 1)) ; 
            }
        
        // Element n belongs to address n - 1, so element 1 refreshes the detail view only while
        // ADDRESS is 0.
        __context__.SourceCodeLine = 1216;
        // UPDATE SERIAL UI FOR SINGLE NODE
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( GILOCALREQUIRED)  ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( (short)( ADDRESS_B1 - (ushort)1 ) == ADDRESS  .UshortValue )))))  ) ) 
            { 
            __context__.SourceCodeLine = 1220;
            LAMP_FAILED_STS  .Value = (ushort) ( LAMP_FAULT[ ADDRESS_B1 ] . Value ) ; 
            __context__.SourceCodeLine = 1222;
            FNUPDATELAMPSTATUSSTRING (  __context__  ) ; 
            __context__.SourceCodeLine = 1223;
            FNUPDATEBALLASTSTATUSSTRING (  __context__  ) ; 
            } 
        
        __context__.SourceCodeLine = 1226;
        // An address outside the configuration stops here, after the detail view above has already
        // been refreshed.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIINDEXFORADDRESS[ ADDRESS_B1 ] == Functions.ToSignedLongInteger( -(1) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 1228;
            FN_LOG_NO_BALLAST_IN_CONFIG (  __context__ , (ushort)( (ADDRESS_B1 - 1) )) ; 
            return ; 
            } 
        
        // Only a level of exactly 1 counts as a fault; a release reads 0 and takes the clear path.
        __context__.SourceCodeLine = 1231;
        // Lamp Fault Fail or Clear Error
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAMP_FAULT[ ADDRESS_B1 ] . Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 1233;
            FNSENDERROR (  __context__ , (ushort)( (ADDRESS_B1 - 1) ), (ushort)( 2 )) ; 
            __context__.SourceCodeLine = 1234;
            FN_LOG_LAMP_FAIL_NO_DATA (  __context__ , (ushort)( (ADDRESS_B1 - 1) )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 1240;
            FNCLEARERROR (  __context__ , (ushort)( (ADDRESS_B1 - 1) ), (ushort)( 2 )) ; 
            __context__.SourceCodeLine = 1241;
            FN_LOG_LAMP_RESTORED_NO_DATA (  __context__ , (ushort)( (ADDRESS_B1 - 1) )) ; 
            } 
        
        }
        
    /// <summary>
    /// Starts a functional test on the EM ballast whose position in EMUNIVERSE.ADDRESSES equals
    /// today's day of the month, so on day 3 the third EM ballast is tested, and logs the start.
    /// The day must lie between 1 and EMUNIVERSE.ICOUNT, which FNDAILYFUNCTIONALTEST checks before
    /// calling.
    /// </summary>
    private void FNDOFUNCTIONALTEST ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1254;
        // Test the EM ballast for today's date
        FN_SET (  __context__ , (ushort)( 227 ), (ushort)( EMUNIVERSE.ADDRESSES[ Functions.GetDateNum() ] )) ; 
        __context__.SourceCodeLine = 1256;
        FN_LOG_FUNC_TEST (  __context__ , (ushort)( EMUNIVERSE.ADDRESSES[ Functions.GetDateNum() ] )) ; 
        
        }
        
    /// <summary>
    /// Runs the functional test only on days 1 to 25, only when the day is not past the number of
    /// EM ballasts, and only while GLOBAL_FUNCTIONAL_TEST_ENABLED is set. With 10 EM ballasts, days
    /// 1 to 10 each test one ballast and days 11 to 25 send nothing. With 30, positions 26 to 30
    /// are never reached by this path.
    /// </summary>
    private void FNDAILYFUNCTIONALTEST ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1262;
        // TEST WILL EXECUTE
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.GetDateNum () <= 25 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1266;
            // Today's day also serves as the list position, so this comparison keeps the lookup
            // inside the filled part of EMUNIVERSE.ADDRESSES.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.GetDateNum () <= EMUNIVERSE.ICOUNT ))  ) ) 
                { 
                __context__.SourceCodeLine = 1269;
                if ( Functions.TestForTrue  ( ( GLOBAL_FUNCTIONAL_TEST_ENABLED  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1271;
                    FNDOFUNCTIONALTEST (  __context__  ) ; 
                    } 
                
                } 
            
            } 
        
        }
        
    /// <summary>
    /// Sends duration test command 228 to address 255, which GETADDRESSBYTE passes through as the
    /// broadcast byte, and logs a single line without an address.
    /// </summary>
    private void FNDODURATIONTEST ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1282;
        // Set addresses to global
        FN_SET (  __context__ , (ushort)( 228 ), (ushort)( 255 )) ; 
        __context__.SourceCodeLine = 1283;
        FN_LOG_DUR_TEST (  __context__  ) ; 
        
        }
        
    /// <summary>
    /// Runs the broadcast duration test on day 26 of the month whose number equals the universe
    /// index, when GLOBAL_DURATION_TEST_ENABLED is set. IPID 5 runs in month 1 on loop 1 and month
    /// 2 on loop 2, and IPID 10 loop 2 in month 12. IPIDs 5 to 10 thus spread twelve loops over the
    /// year.
    /// </summary>
    private void FNDURATIONTEST ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1302;
        // Run on the 26th in the month assigned to this universe
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.GetDateNum () == 26 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1304;
            // The index is recomputed on every call from the parameters.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.GetMonthNum () == FNCALCULATEUNIVERSEINDEX (  __context__ , (ushort)( UNIVERSE_IPID  .Value ), (ushort)( UNIVERSE_LOOP  .Value ) )))  ) ) 
                { 
                __context__.SourceCodeLine = 1307;
                if ( Functions.TestForTrue  ( ( GLOBAL_DURATION_TEST_ENABLED  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1309;
                    FNDODURATIONTEST (  __context__  ) ; 
                    } 
                
                } 
            
            } 
        
        }
        
    /// <summary>
    /// Queries the failure status of the EM ballast at today's position in EMUNIVERSE.ADDRESSES,
    /// the same ballast the functional test picks that day. FNCHECKTESTSTATUS makes sure the day is
    /// in range.
    /// </summary>
    private void FNDOCHECKSTATUS ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1319;
        UPDATEBALLASTFAILDATA (  __context__ , (ushort)( EMUNIVERSE.ADDRESSES[ Functions.GetDateNum() ] )) ; 
        
        }
        
    /// <summary>
    /// Failure query for the ballast chosen through the ADDRESS input rather than by date.
    /// </summary>
    private void FNDOCHECKDETAILSTATUS ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1323;
        UPDATEBALLASTFAILDATA (  __context__ , (ushort)( ADDRESSBUFFER )) ; 
        
        }
        
    /// <summary>
    /// Uses the same day window as the daily functional test, days 1 to 25 and not past the EM
    /// count, but no enable input. The check therefore runs even while functional tests are
    /// disabled.
    /// </summary>
    private void FNCHECKTESTSTATUS ( SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 1330;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.GetDateNum () <= 25 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1334;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.GetDateNum () <= EMUNIVERSE.ICOUNT ))  ) ) 
                { 
                __context__.SourceCodeLine = 1336;
                FNDOCHECKSTATUS (  __context__  ) ; 
                } 
            
            } 
        
        }
        
    /// <summary>
    /// Initializes the module's signals, parameters and event handlers
    /// </summary>
    /// <remarks>
    /// This method gets called by the SIMPL+ program upon instantiation of this User Module Class
    /// </remarks>
    public override void LogosSplusInitialize()
    {
        // The structures and arrays are built before any signal is registered or handler attached,
        // so no handler can see them unset.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Arrays of 65 give indexes 0 to 64, so the address + 1 tables reach 64 for address 63.
        EMTESTARRAY  = new ushort[ 26 ];
        GIEMINDEXFORADDRESS  = new ushort[ 65 ];
        GIINDEXFORADDRESS  = new short[ 65 ];
        // The log buffer holds up to 65534 characters between flushes.
        STOREDLOG  = new Crestron.Logos.SplusObjects.CrestronString( CrestronStringEncoding.eEncodingASCII, 65534, this );
        // Both universe structures are created here and filled only by FUPDATEUNIVERSE when ENABLE
        // is pushed.
        UNIVERSE  = new DALIUNIVERSE ( this, true );
        
        UNIVERSE.PopulateCustomAttributeList( false );
        
        EMUNIVERSE  = new DALIUNIVERSE ( this, true );
        
        EMUNIVERSE.PopulateCustomAttributeList( false );
        
        RUN_BROADCAST_DURATION_TEST = new Crestron.Logos.SplusObjects.DigitalInput( RUN_BROADCAST_DURATION_TEST__DigitalInput__, this );
        m_DigitalInputList.Add( RUN_BROADCAST_DURATION_TEST__DigitalInput__, RUN_BROADCAST_DURATION_TEST );
        
        GLOBAL_FUNCTIONAL_TEST_ENABLED = new Crestron.Logos.SplusObjects.DigitalInput( GLOBAL_FUNCTIONAL_TEST_ENABLED__DigitalInput__, this );
        m_DigitalInputList.Add( GLOBAL_FUNCTIONAL_TEST_ENABLED__DigitalInput__, GLOBAL_FUNCTIONAL_TEST_ENABLED );
        
        GLOBAL_DURATION_TEST_ENABLED = new Crestron.Logos.SplusObjects.DigitalInput( GLOBAL_DURATION_TEST_ENABLED__DigitalInput__, this );
        m_DigitalInputList.Add( GLOBAL_DURATION_TEST_ENABLED__DigitalInput__, GLOBAL_DURATION_TEST_ENABLED );
        
        DAILYTEST = new Crestron.Logos.SplusObjects.DigitalInput( DAILYTEST__DigitalInput__, this );
        m_DigitalInputList.Add( DAILYTEST__DigitalInput__, DAILYTEST );
        
        DAILYCHECK = new Crestron.Logos.SplusObjects.DigitalInput( DAILYCHECK__DigitalInput__, this );
        m_DigitalInputList.Add( DAILYCHECK__DigitalInput__, DAILYCHECK );
        
        ENABLE_POLL = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_POLL__DigitalInput__, this );
        m_DigitalInputList.Add( ENABLE_POLL__DigitalInput__, ENABLE_POLL );
        
        REFRESH_DETAIL = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH_DETAIL__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESH_DETAIL__DigitalInput__, REFRESH_DETAIL );
        
        ENABLE = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE__DigitalInput__, this );
        m_DigitalInputList.Add( ENABLE__DigitalInput__, ENABLE );
        
        START_FUNCTIONAL_TEST = new Crestron.Logos.SplusObjects.DigitalInput( START_FUNCTIONAL_TEST__DigitalInput__, this );
        m_DigitalInputList.Add( START_FUNCTIONAL_TEST__DigitalInput__, START_FUNCTIONAL_TEST );
        
        START_DURATION_TEST = new Crestron.Logos.SplusObjects.DigitalInput( START_DURATION_TEST__DigitalInput__, this );
        m_DigitalInputList.Add( START_DURATION_TEST__DigitalInput__, START_DURATION_TEST );
        
        STOP_TEST = new Crestron.Logos.SplusObjects.DigitalInput( STOP_TEST__DigitalInput__, this );
        m_DigitalInputList.Add( STOP_TEST__DigitalInput__, STOP_TEST );
        
        CHECKFAIL = new Crestron.Logos.SplusObjects.DigitalInput( CHECKFAIL__DigitalInput__, this );
        m_DigitalInputList.Add( CHECKFAIL__DigitalInput__, CHECKFAIL );
        
        RESPONSE_VALID = new Crestron.Logos.SplusObjects.DigitalInput( RESPONSE_VALID__DigitalInput__, this );
        m_DigitalInputList.Add( RESPONSE_VALID__DigitalInput__, RESPONSE_VALID );
        
        RESPONCE_INVALID = new Crestron.Logos.SplusObjects.DigitalInput( RESPONCE_INVALID__DigitalInput__, this );
        m_DigitalInputList.Add( RESPONCE_INVALID__DigitalInput__, RESPONCE_INVALID );
        
        BUSS_ERROR = new Crestron.Logos.SplusObjects.DigitalInput( BUSS_ERROR__DigitalInput__, this );
        m_DigitalInputList.Add( BUSS_ERROR__DigitalInput__, BUSS_ERROR );
        
        MODULE_OFFLINE = new Crestron.Logos.SplusObjects.DigitalInput( MODULE_OFFLINE__DigitalInput__, this );
        m_DigitalInputList.Add( MODULE_OFFLINE__DigitalInput__, MODULE_OFFLINE );
        
        // Element i + 1 gets signal MISSING_BALLAST__DigitalInput__ + i, so element 1 is input 16
        // and element 64 is input 79. All elements share 16 as the array's base.
        MISSING_BALLAST = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            MISSING_BALLAST[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MISSING_BALLAST__DigitalInput__ + i, MISSING_BALLAST__DigitalInput__, this );
            m_DigitalInputList.Add( MISSING_BALLAST__DigitalInput__ + i, MISSING_BALLAST[i+1] );
        }
        
        // Likewise, LAMP_FAULT elements 1 to 64 are inputs 80 to 143.
        LAMP_FAULT = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            LAMP_FAULT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LAMP_FAULT__DigitalInput__ + i, LAMP_FAULT__DigitalInput__, this );
            m_DigitalInputList.Add( LAMP_FAULT__DigitalInput__ + i, LAMP_FAULT[i+1] );
        }
        
        BALLAST_INFORMATION_UPDATED = new Crestron.Logos.SplusObjects.DigitalOutput( BALLAST_INFORMATION_UPDATED__DigitalOutput__, this );
        m_DigitalOutputList.Add( BALLAST_INFORMATION_UPDATED__DigitalOutput__, BALLAST_INFORMATION_UPDATED );
        
        DETAIL_PAGE_ACTIVE = new Crestron.Logos.SplusObjects.DigitalOutput( DETAIL_PAGE_ACTIVE__DigitalOutput__, this );
        m_DigitalOutputList.Add( DETAIL_PAGE_ACTIVE__DigitalOutput__, DETAIL_PAGE_ACTIVE );
        
        DD2_EXECUTE = new Crestron.Logos.SplusObjects.DigitalOutput( DD2_EXECUTE__DigitalOutput__, this );
        m_DigitalOutputList.Add( DD2_EXECUTE__DigitalOutput__, DD2_EXECUTE );
        
        LAMP_FAILED_STS = new Crestron.Logos.SplusObjects.DigitalOutput( LAMP_FAILED_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( LAMP_FAILED_STS__DigitalOutput__, LAMP_FAILED_STS );
        
        BATTERY_DURATION_FAIL_STS = new Crestron.Logos.SplusObjects.DigitalOutput( BATTERY_DURATION_FAIL_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( BATTERY_DURATION_FAIL_STS__DigitalOutput__, BATTERY_DURATION_FAIL_STS );
        
        BATTERY_FAIL_STS = new Crestron.Logos.SplusObjects.DigitalOutput( BATTERY_FAIL_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( BATTERY_FAIL_STS__DigitalOutput__, BATTERY_FAIL_STS );
        
        EM_LAMP_FAIL_STS = new Crestron.Logos.SplusObjects.DigitalOutput( EM_LAMP_FAIL_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( EM_LAMP_FAIL_STS__DigitalOutput__, EM_LAMP_FAIL_STS );
        
        FUNC_TEST_MAX_DELAY_STS = new Crestron.Logos.SplusObjects.DigitalOutput( FUNC_TEST_MAX_DELAY_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( FUNC_TEST_MAX_DELAY_STS__DigitalOutput__, FUNC_TEST_MAX_DELAY_STS );
        
        DUR_TEST_MAX_DELAY_STS = new Crestron.Logos.SplusObjects.DigitalOutput( DUR_TEST_MAX_DELAY_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( DUR_TEST_MAX_DELAY_STS__DigitalOutput__, DUR_TEST_MAX_DELAY_STS );
        
        FUNC_TEST_FAIL_STS = new Crestron.Logos.SplusObjects.DigitalOutput( FUNC_TEST_FAIL_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( FUNC_TEST_FAIL_STS__DigitalOutput__, FUNC_TEST_FAIL_STS );
        
        DUR_TEST_FAIL_STS = new Crestron.Logos.SplusObjects.DigitalOutput( DUR_TEST_FAIL_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( DUR_TEST_FAIL_STS__DigitalOutput__, DUR_TEST_FAIL_STS );
        
        FUNC_TEST_PASS_STS = new Crestron.Logos.SplusObjects.DigitalOutput( FUNC_TEST_PASS_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( FUNC_TEST_PASS_STS__DigitalOutput__, FUNC_TEST_PASS_STS );
        
        DUR_TEST_PASS_STS = new Crestron.Logos.SplusObjects.DigitalOutput( DUR_TEST_PASS_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( DUR_TEST_PASS_STS__DigitalOutput__, DUR_TEST_PASS_STS );
        
        BATTERY_FULL_STS = new Crestron.Logos.SplusObjects.DigitalOutput( BATTERY_FULL_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( BATTERY_FULL_STS__DigitalOutput__, BATTERY_FULL_STS );
        
        FUNC_TEST_PENDING_STS = new Crestron.Logos.SplusObjects.DigitalOutput( FUNC_TEST_PENDING_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( FUNC_TEST_PENDING_STS__DigitalOutput__, FUNC_TEST_PENDING_STS );
        
        DUR_TEST_PENDING_STS = new Crestron.Logos.SplusObjects.DigitalOutput( DUR_TEST_PENDING_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( DUR_TEST_PENDING_STS__DigitalOutput__, DUR_TEST_PENDING_STS );
        
        FUNC_TEST_IN_PROGRESS_STS = new Crestron.Logos.SplusObjects.DigitalOutput( FUNC_TEST_IN_PROGRESS_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( FUNC_TEST_IN_PROGRESS_STS__DigitalOutput__, FUNC_TEST_IN_PROGRESS_STS );
        
        DUR_TEST_IN_PROGRESS_STS = new Crestron.Logos.SplusObjects.DigitalOutput( DUR_TEST_IN_PROGRESS_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( DUR_TEST_IN_PROGRESS_STS__DigitalOutput__, DUR_TEST_IN_PROGRESS_STS );
        
        NORMAL_MODE_STS = new Crestron.Logos.SplusObjects.DigitalOutput( NORMAL_MODE_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( NORMAL_MODE_STS__DigitalOutput__, NORMAL_MODE_STS );
        
        EMERGENCY_MODE_STS = new Crestron.Logos.SplusObjects.DigitalOutput( EMERGENCY_MODE_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( EMERGENCY_MODE_STS__DigitalOutput__, EMERGENCY_MODE_STS );
        
        EXTENDED_EM_MODE_STS = new Crestron.Logos.SplusObjects.DigitalOutput( EXTENDED_EM_MODE_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( EXTENDED_EM_MODE_STS__DigitalOutput__, EXTENDED_EM_MODE_STS );
        
        EM_HARDWARE_STS = new Crestron.Logos.SplusObjects.DigitalOutput( EM_HARDWARE_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( EM_HARDWARE_STS__DigitalOutput__, EM_HARDWARE_STS );
        
        BALLAST_FAULT_STS = new Crestron.Logos.SplusObjects.DigitalOutput( BALLAST_FAULT_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( BALLAST_FAULT_STS__DigitalOutput__, BALLAST_FAULT_STS );
        
        MISSING_BALLAST_STS = new Crestron.Logos.SplusObjects.DigitalOutput( MISSING_BALLAST_STS__DigitalOutput__, this );
        m_DigitalOutputList.Add( MISSING_BALLAST_STS__DigitalOutput__, MISSING_BALLAST_STS );
        
        RESPONCE = new Crestron.Logos.SplusObjects.AnalogInput( RESPONCE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RESPONCE__AnalogSerialInput__, RESPONCE );
        
        IPID = new Crestron.Logos.SplusObjects.AnalogInput( IPID__AnalogSerialInput__, this );
        m_AnalogInputList.Add( IPID__AnalogSerialInput__, IPID );
        
        LOOP = new Crestron.Logos.SplusObjects.AnalogInput( LOOP__AnalogSerialInput__, this );
        m_AnalogInputList.Add( LOOP__AnalogSerialInput__, LOOP );
        
        ADDRESS = new Crestron.Logos.SplusObjects.AnalogInput( ADDRESS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ADDRESS__AnalogSerialInput__, ADDRESS );
        
        DD2_ADDR = new Crestron.Logos.SplusObjects.AnalogOutput( DD2_ADDR__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( DD2_ADDR__AnalogSerialOutput__, DD2_ADDR );
        
        DD2_DATA = new Crestron.Logos.SplusObjects.AnalogOutput( DD2_DATA__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( DD2_DATA__AnalogSerialOutput__, DD2_DATA );
        
        BATTERY_LEVEL = new Crestron.Logos.SplusObjects.AnalogOutput( BATTERY_LEVEL__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( BATTERY_LEVEL__AnalogSerialOutput__, BATTERY_LEVEL );
        
        // LOG_FILENAME accepts up to 50 characters.
        LOG_FILENAME = new Crestron.Logos.SplusObjects.StringInput( LOG_FILENAME__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( LOG_FILENAME__AnalogSerialInput__, LOG_FILENAME );
        
        STATUS_DATA = new Crestron.Logos.SplusObjects.StringOutput( STATUS_DATA__AnalogSerialOutput__, this );
        m_StringOutputList.Add( STATUS_DATA__AnalogSerialOutput__, STATUS_DATA );
        
        BALLAST_STATUS__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( BALLAST_STATUS__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( BALLAST_STATUS__DOLLAR____AnalogSerialOutput__, BALLAST_STATUS__DOLLAR__ );
        
        MODE_STATUS__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( MODE_STATUS__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( MODE_STATUS__DOLLAR____AnalogSerialOutput__, MODE_STATUS__DOLLAR__ );
        
        LAMP_STATUS__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( LAMP_STATUS__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( LAMP_STATUS__DOLLAR____AnalogSerialOutput__, LAMP_STATUS__DOLLAR__ );
        
        BATTERY_STATUS__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( BATTERY_STATUS__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( BATTERY_STATUS__DOLLAR____AnalogSerialOutput__, BATTERY_STATUS__DOLLAR__ );
        
        TEST_STATUS__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TEST_STATUS__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TEST_STATUS__DOLLAR____AnalogSerialOutput__, TEST_STATUS__DOLLAR__ );
        
        ERRORLOG__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ERRORLOG__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORLOG__DOLLAR____AnalogSerialOutput__, ERRORLOG__DOLLAR__ );
        
        // Parameters are registered under their own numbers, 10 to 12, in the parameter list.
        BETWEEN_MSG_DELAY = new Crestron.Logos.SplusObjects.UShortParameter( BETWEEN_MSG_DELAY__Parameter__, this );
        m_ParameterList.Add( BETWEEN_MSG_DELAY__Parameter__, BETWEEN_MSG_DELAY );
        
        UNIVERSE_IPID = new Crestron.Logos.SplusObjects.UShortParameter( UNIVERSE_IPID__Parameter__, this );
        m_ParameterList.Add( UNIVERSE_IPID__Parameter__, UNIVERSE_IPID );
        
        UNIVERSE_LOOP = new Crestron.Logos.SplusObjects.UShortParameter( UNIVERSE_LOOP__Parameter__, this );
        m_ParameterList.Add( UNIVERSE_LOOP__Parameter__, UNIVERSE_LOOP );
        
        
        // Created before the input handlers are attached, so any handler that starts a wait finds
        // its delegate set.
        LOGWAIT_Callback = new WaitFunction( LOGWAIT_CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
        WAITRESPONSE_Callback = new WaitFunction( WAITRESPONSE_CallbackFn );
        
        // Each input gets exactly one handler per event. The handlers read the inputs and shared
        // fields created above.
        START_FUNCTIONAL_TEST.OnDigitalPush.Add( new InputChangeHandlerWrapper( START_FUNCTIONAL_TEST_OnPush_0, false ) );
        START_DURATION_TEST.OnDigitalPush.Add( new InputChangeHandlerWrapper( START_DURATION_TEST_OnPush_1, false ) );
        STOP_TEST.OnDigitalPush.Add( new InputChangeHandlerWrapper( STOP_TEST_OnPush_2, false ) );
        ADDRESS.OnAnalogChange.Add( new InputChangeHandlerWrapper( ADDRESS_OnChange_3, false ) );
        REFRESH_DETAIL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_DETAIL_OnPush_4, false ) );
        IPID.OnAnalogChange.Add( new InputChangeHandlerWrapper( IPID_OnChange_5, false ) );
        LOOP.OnAnalogChange.Add( new InputChangeHandlerWrapper( LOOP_OnChange_6, false ) );
        RESPONSE_VALID.OnDigitalPush.Add( new InputChangeHandlerWrapper( RESPONSE_VALID_OnPush_7, false ) );
        RESPONCE.OnAnalogChange.Add( new InputChangeHandlerWrapper( RESPONCE_OnChange_8, false ) );
        RESPONCE_INVALID.OnDigitalPush.Add( new InputChangeHandlerWrapper( RESPONCE_INVALID_OnPush_9, false ) );
        ENABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_OnPush_10, false ) );
        // Each of the 64 elements of the two arrays gets its own push and release registration,
        // all pointing at the same handler methods. Those methods find the element through
        // GetLastModifiedArrayIndex.
        for( uint i = 0; i < 64; i++ )
            MISSING_BALLAST[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MISSING_BALLAST_OnPush_11, false ) );
            
        for( uint i = 0; i < 64; i++ )
            MISSING_BALLAST[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( MISSING_BALLAST_OnRelease_12, false ) );
            
        for( uint i = 0; i < 64; i++ )
            LAMP_FAULT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LAMP_FAULT_OnPush_13, false ) );
            
        for( uint i = 0; i < 64; i++ )
            LAMP_FAULT[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( LAMP_FAULT_OnRelease_14, false ) );
            
        BUSS_ERROR.OnDigitalPush.Add( new InputChangeHandlerWrapper( BUSS_ERROR_OnPush_15, false ) );
        MODULE_OFFLINE.OnDigitalPush.Add( new InputChangeHandlerWrapper( MODULE_OFFLINE_OnPush_16, false ) );
        DAILYTEST.OnDigitalPush.Add( new InputChangeHandlerWrapper( DAILYTEST_OnPush_17, false ) );
        DAILYCHECK.OnDigitalPush.Add( new InputChangeHandlerWrapper( DAILYCHECK_OnPush_18, false ) );
        RUN_BROADCAST_DURATION_TEST.OnDigitalPush.Add( new InputChangeHandlerWrapper( RUN_BROADCAST_DURATION_TEST_OnPush_19, false ) );
        CHECKFAIL.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHECKFAIL_OnPush_20, false ) );
        
        // The NVRAM structure declares no fields.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
            
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Constructor for SIMPL+ module class
    /// </summary>
    /// <remarks>
    /// This method gets called by the SIMPL+ program upon instantiation of this User Module Class
    /// </remarks>
    public UserModuleClass_DRAMERIX ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType )
    {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, following the integer truth values SIMPL+ code works
    /// with.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Represents a structure in SIMPL# Pro
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
    {

        
        public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ )
            : base( __caller__ )
        { }
    }
    
    /// <summary>
    /// Wraps the platform event so that each result is returned as 1 or 0 instead of a bool, for
    /// callers that work in integers.
    /// </summary>
    public class __CEvent__ : Crestron.SimplSharp.CEvent
    {
        public __CEvent__() : base() {}
        public void Close()
        {
            base.Close();
        }
        
        /// <summary>
        /// Reset and Set return 1 when the base call reports success, 0 otherwise.
        /// </summary>
        public int Reset()
        {
            return base.Reset() ? 1 : 0;   
        }
        
        public int Set()
        {
            return base.Set() ? 1 : 0;   
        }
        
        /// <summary>
        /// Wait returns 1 when the event was signalled within timeOutInMs and 0 when it timed out.
        /// </summary>
        public int Wait( int timeOutInMs )
        {
            return base.Wait( timeOutInMs ) ? 1 : 0;    
        }
    }

    /// <summary>
    /// The same integer wrapping for the platform mutex.
    /// </summary>
    public class __CMutex__ : Crestron.SimplSharp.CMutex
    {
        public __CMutex__() : base() {}
        public void Close()
        {
            base.Close();   
        }
        
        public void ReleaseMutex()
        {
             base.ReleaseMutex();
        }
        
        /// <summary>
        /// Reports the base WaitForMutex result as 1 or 0.
        /// </summary>
        public int WaitForMutex()
        { 
             return base.WaitForMutex() ? 1 : 0;
        } 
    }
    
}


}
