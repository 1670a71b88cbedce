/*
 * Sends SMS messages through a single Clicksend object when one of three digital inputs on a
 * Crestron SIMPL+ module is pushed. SEND and SENDMANY copy the message body, the sender parameter
 * and the server login from the module's inputs into that shared object. Each then calls a send
 * method and copies the object's errmsg text to ERROR_MSG. SENDTEST does the same with the test
 * number and test text, then pulses a success or a fail output. LogosSplusInitialize builds the
 * signals and attaches the push handlers, LogosSimplSharpInitialize creates the Clicksend object,
 * and FunctionMain only waits for initialization to finish.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using ClickSend_API;

namespace UserModule_SENDSMSCLICKSEND__V1_3
{
    /// <summary>
    /// Holds the module's signals and one Clicksend instance that all three push handlers write
    /// into, so any field a send leaves set is still there at the next send.
    /// </summary>
    public class UserModuleClass_SENDSMSCLICKSEND__V1_3 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Each index is a slot within its own kind's list, so 0 is reused by a digital input, a
        /// string input, a string output and a digital output; LogosSplusInitialize keys each list
        /// by these values.
        /// </summary>
        const  uint SENDTEST__DigitalInput__ = 0;
        const  uint SEND__DigitalInput__ = 1;
        const  uint SENDMANY__DigitalInput__ = 2;
        const  uint SENDTO__AnalogSerialInput__ = 0;
        const  uint TEST_SEND_NUMBER__AnalogSerialInput__ = 1;
        const  uint SENDCC__AnalogSerialInput__ = 2;
        const  uint BODY__AnalogSerialInput__ = 3;
        const  uint SERVER__AnalogSerialInput__ = 4;
        const  uint USER__AnalogSerialInput__ = 5;
        const  uint PASSWORD__AnalogSerialInput__ = 6;
        const  uint ERROR_MSG__AnalogSerialOutput__ = 0;
        const  uint SMS_TEST_SUCCESS_MSG__DigitalOutput__ = 0;
        const  uint SMS_TEST_FAIL_MSG__DigitalOutput__ = 1;
        /// <summary>
        /// The two parameters are keyed in m_ParameterList by 10 and 11, separately from the input
        /// and output indexes above.
        /// </summary>
        const  uint SENDFROM__Parameter__ = 10;
        const  uint TEST_TEXT_TEXT__Parameter__ = 11;
        DigitalInput SENDTEST;
        DigitalInput SEND;
        DigitalInput SENDMANY;
        StringInput SENDTO;
        StringInput TEST_SEND_NUMBER;
        StringInput SENDCC;
        StringInput BODY;
        StringInput SERVER;
        StringInput USER;
        StringInput PASSWORD;
        StringOutput ERROR_MSG;
        DigitalOutput SMS_TEST_SUCCESS_MSG;
        DigitalOutput SMS_TEST_FAIL_MSG;
        StringParameter SENDFROM;
        StringParameter TEST_TEXT_TEXT;
        /// <summary>
        /// Stays null until LogosSimplSharpInitialize runs; every send helper dereferences it
        /// without a check.
        /// </summary>
        Clicksend MYSMS;
        short ERRCODE;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Fills the shared message with recipient SENDTO, body BODY and sender SENDFROM, then sets
        /// the server and login and calls sendSMS. It returns the errmsg the Clicksend object holds
        /// afterwards. The inputs are read at the moment of the push, so their current values are
        /// what gets sent.
        /// </summary>
        private CrestronString SEND_SMS ( SplusExecutionContext __context__ )
        {
            
            __context__.SourceCodeLine = 84;
            MYSMS . mess . to = ( SENDTO ) . ToString ( ) ; 
            __context__.SourceCodeLine = 85;
            MYSMS . mess . body = ( BODY ) . ToString ( ) ; 
            __context__.SourceCodeLine = 92;
            // SENDFROM is a module parameter rather than an input, so the sender is fixed for each
            // module instance.
            MYSMS . mess . from = ( SENDFROM ) . ToString ( ) ; 
            __context__.SourceCodeLine = 93;
            MYSMS . Server = ( SERVER ) . ToString ( ) ; 
            __context__.SourceCodeLine = 94;
            MYSMS . Username = ( USER ) . ToString ( ) ; 
            __context__.SourceCodeLine = 95;
            MYSMS . Password = ( PASSWORD ) . ToString ( ) ; 
            __context__.SourceCodeLine = 96;
            // Every field is set before this call because the Clicksend object is shared; a field
            // not set here would keep the value from the previous send.
            MYSMS . sendSMS ( ) ; 
            __context__.SourceCodeLine = 98;
            return ( CrestronString )( MYSMS . errmsg ) ; 
            
        }
        
    /// <summary>
    /// Follows the same sequence as SEND_SMS, but takes the recipient from TEST_SEND_NUMBER and the
    /// body from the TEST_TEXT_TEXT parameter, so a test needs neither SENDTO nor BODY.
    /// </summary>
    private CrestronString SEND_TEST_SMS ( SplusExecutionContext __context__ )
        {
            
            __context__.SourceCodeLine = 104;
            MYSMS . mess . to = ( TEST_SEND_NUMBER ) . ToString ( ) ; 
            __context__.SourceCodeLine = 106;
            MYSMS . mess . body = ( TEST_TEXT_TEXT ) . ToString ( ) ; 
            __context__.SourceCodeLine = 109;
            MYSMS . mess . from = ( SENDFROM ) . ToString ( ) ; 
            __context__.SourceCodeLine = 110;
            MYSMS . Server = ( SERVER ) . ToString ( ) ; 
            __context__.SourceCodeLine = 111;
            MYSMS . Username = ( USER ) . ToString ( ) ; 
            __context__.SourceCodeLine = 112;
            MYSMS . Password = ( PASSWORD ) . ToString ( ) ; 
            __context__.SourceCodeLine = 113;
            MYSMS . sendSMS ( ) ; 
            __context__.SourceCodeLine = 115;
            return ( CrestronString )( MYSMS . errmsg ) ; 
            
        }
        
    /// <summary>
    /// Sets multiple_numbers from SENDCC (up to 255 characters) in place of mess.to and calls
    /// sendManySMS; mess.to is not assigned here and keeps its earlier value.
    /// </summary>
    private CrestronString MULTIPLE_SMS ( SplusExecutionContext __context__ )
        {
            
            __context__.SourceCodeLine = 124;
            MYSMS . multiple_numbers = ( SENDCC ) . ToString ( ) ; 
            __context__.SourceCodeLine = 125;
            MYSMS . mess . body = ( BODY ) . ToString ( ) ; 
            __context__.SourceCodeLine = 132;
            MYSMS . mess . from = ( SENDFROM ) . ToString ( ) ; 
            __context__.SourceCodeLine = 133;
            MYSMS . Server = ( SERVER ) . ToString ( ) ; 
            __context__.SourceCodeLine = 134;
            MYSMS . Username = ( USER ) . ToString ( ) ; 
            __context__.SourceCodeLine = 135;
            MYSMS . Password = ( PASSWORD ) . ToString ( ) ; 
            __context__.SourceCodeLine = 136;
            MYSMS . sendManySMS ( ) ; 
            __context__.SourceCodeLine = 138;
            return ( CrestronString )( MYSMS . errmsg ) ; 
            
        }
        
    /// <summary>
    /// Runs on each push of SEND. The status buffer holds up to 50 ASCII characters before it is
    /// copied to ERROR_MSG. Any exception raised by the send goes to ObjectCatchHandler instead of
    /// leaving the handler.
    /// </summary>
    object SEND_OnPush_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString ERR_STATUS;
            ERR_STATUS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            
            
            __context__.SourceCodeLine = 149;
            ERR_STATUS  .UpdateValue ( SEND_SMS (  __context__  )  ) ; 
            // ERROR_MSG is updated after every push that completes, success or failure, so it
            // shows the status text of the last finished send.
            ERROR_MSG  .UpdateValue ( ERR_STATUS  ) ; 
            
            }
            
            catch (System.Exception ObjectCatchHandlerException)
            {
                ObjectCatchHandler(ObjectCatchHandlerException);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            return this;
            
        }// END EVENT HANDLER
    
        /// <summary>
        /// Follows the same pattern for SENDMANY and reports the result of the multi-number send
        /// through ERROR_MSG.
        /// </summary>
        object SENDMANY_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString ERR_STATUS;
            ERR_STATUS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            
            
            __context__.SourceCodeLine = 158;
            ERR_STATUS  .UpdateValue ( MULTIPLE_SMS (  __context__  )  ) ; 
            ERROR_MSG  .UpdateValue ( ERR_STATUS  ) ; 
            
            }
            
            catch (System.Exception ObjectCatchHandlerException)
            {
                ObjectCatchHandler(ObjectCatchHandlerException);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            return this;
            
        }// END EVENT HANDLER
    
        /// <summary>
        /// Runs on each push of SENDTEST and reports the result both as text and as a pulse on one
        /// of two outputs.
        /// </summary>
        object SENDTEST_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString ERR_STATUS;
            ERR_STATUS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            
            
            __context__.SourceCodeLine = 167;
            ERR_STATUS  .UpdateValue ( SEND_TEST_SMS (  __context__  )  ) ; 
            ERROR_MSG  .UpdateValue ( ERR_STATUS  ) ; 
            __context__.SourceCodeLine = 171;
            // The test passes only when the status text is exactly "Request completed
            // successfully." (31 characters, which fits the 50-character buffer). Any other text,
            // including an empty one, takes the fail branch.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ERR_STATUS  == "Request completed successfully."))  ) ) 
                { 
                __context__.SourceCodeLine = 173;
                // The opposite output is cleared first, so success and fail are not high together
                // when two tests run close together.
                SMS_TEST_FAIL_MSG  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 175;
                // Holds the output high for 200 hundredths of a second, which is two seconds, then
                // releases it.
                Functions.Pulse ( 200, SMS_TEST_SUCCESS_MSG ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 179;
                SMS_TEST_SUCCESS_MSG  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 181;
                Functions.Pulse ( 200, SMS_TEST_FAIL_MSG ) ; 
                } 
            
            
            }
            
            catch (System.Exception ObjectCatchHandlerException)
            {
                ObjectCatchHandler(ObjectCatchHandlerException);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            return this;
            
        }// END EVENT HANDLER
    
    /// <summary>
    /// Does nothing beyond waiting for initialization to complete; all sending happens in the push
    /// handlers.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 191;
            WaitForInitializationComplete ( ) ; 
            
            
            }
            
            catch (System.Exception ObjectCatchHandlerException)
            {
                ObjectCatchHandler(ObjectCatchHandlerException);
            }
        finally
            { ObjectFinallyHandler(); }
            return __obj__;
            
        }
        
        
    
    /// <summary>
    /// Creates each signal with its index and registers it in the matching list. The push handlers
    /// are attached after every signal they read has been created.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        SENDTEST = new DigitalInput( SENDTEST__DigitalInput__, this );
        m_DigitalInputList.Add( SENDTEST__DigitalInput__, SENDTEST );
        
        SEND = new DigitalInput( SEND__DigitalInput__, this );
        m_DigitalInputList.Add( SEND__DigitalInput__, SEND );
        
        SENDMANY = new DigitalInput( SENDMANY__DigitalInput__, this );
        m_DigitalInputList.Add( SENDMANY__DigitalInput__, SENDMANY );
        
        SMS_TEST_SUCCESS_MSG = new DigitalOutput( SMS_TEST_SUCCESS_MSG__DigitalOutput__, this );
        m_DigitalOutputList.Add( SMS_TEST_SUCCESS_MSG__DigitalOutput__, SMS_TEST_SUCCESS_MSG );
        
        SMS_TEST_FAIL_MSG = new DigitalOutput( SMS_TEST_FAIL_MSG__DigitalOutput__, this );
        m_DigitalOutputList.Add( SMS_TEST_FAIL_MSG__DigitalOutput__, SMS_TEST_FAIL_MSG );
        
        // The second argument is the input's maximum length: 30 for phone numbers, 255 for the
        // multi-number list, 1000 for the body, 50 for the server and 100 for each login field.
        SENDTO = new StringInput( SENDTO__AnalogSerialInput__, 30, this );
        m_StringInputList.Add( SENDTO__AnalogSerialInput__, SENDTO );
        
        TEST_SEND_NUMBER = new StringInput( TEST_SEND_NUMBER__AnalogSerialInput__, 30, this );
        m_StringInputList.Add( TEST_SEND_NUMBER__AnalogSerialInput__, TEST_SEND_NUMBER );
        
        SENDCC = new StringInput( SENDCC__AnalogSerialInput__, 255, this );
        m_StringInputList.Add( SENDCC__AnalogSerialInput__, SENDCC );
        
        BODY = new StringInput( BODY__AnalogSerialInput__, 1000, this );
        m_StringInputList.Add( BODY__AnalogSerialInput__, BODY );
        
        SERVER = new StringInput( SERVER__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( SERVER__AnalogSerialInput__, SERVER );
        
        USER = new StringInput( USER__AnalogSerialInput__, 100, this );
        m_StringInputList.Add( USER__AnalogSerialInput__, USER );
        
        PASSWORD = new StringInput( PASSWORD__AnalogSerialInput__, 100, this );
        m_StringInputList.Add( PASSWORD__AnalogSerialInput__, PASSWORD );
        
        ERROR_MSG = new StringOutput( ERROR_MSG__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERROR_MSG__AnalogSerialOutput__, ERROR_MSG );
        
        SENDFROM = new StringParameter( SENDFROM__Parameter__, this );
        m_ParameterList.Add( SENDFROM__Parameter__, SENDFROM );
        
        TEST_TEXT_TEXT = new StringParameter( TEST_TEXT_TEXT__Parameter__, this );
        m_ParameterList.Add( TEST_TEXT_TEXT__Parameter__, TEST_TEXT_TEXT );
        
        
        SEND.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEND_OnPush_0, false ) );
        SENDMANY.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDMANY_OnPush_1, false ) );
        SENDTEST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDTEST_OnPush_2, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // MYSMS is created here, not in LogosSplusInitialize, and is null until this runs.
        MYSMS  = new Clicksend();
        
        
    }
    
    public UserModuleClass_SENDSMSCLICKSEND__V1_3 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType )
    {
    }
    
    //-------------------------------------------------------
    /// <summary>
    /// Checks to see if an object is null
    /// </summary>
    /// <param name="obj">object to test</param>
    /// <returns>int, 1 if null, otherwise 0</returns>
    public int IsNull (object obj)
    {
        if (obj == null) return 1;
        
        return 0;
        
    }
    
    
    /// <summary>
    /// Declares no fields, so the module keeps nothing in non-volatile memory.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    };
    
    
    /// <summary>
    /// Wraps CEvent so that each boolean result comes back as 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex in the same way, so WaitForMutex returns 1 on success and 0 otherwise.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
