/*
 * Sends a test email when the SENDTEST input is pushed, using the address on TEST_SENDTO and the
 * SUBJECT and BODY parameters, then reports how it went. LogosSplusInitialize creates and
 * registers every input, output and parameter and hooks the push handler, so it must run before a
 * push can be handled. The handler fills the fields of email.LC_Mail, calls SendEMail, copies
 * errmsg to ERROR_MSG and then pulses either the success output or the fail output. FunctionMain
 * only waits for initialization to finish.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_SENDTESTMAIL_MAIL_STATIC_V1_0
{
    public class UserModuleClass_SENDTESTMAIL_MAIL_STATIC_V1_0 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Each signal type keeps its own list, so the digital input, the string input and the
        /// first digital output can all use index 0 without clashing.
        /// </summary>
        private const uint SENDTEST__DigitalInput__ = 0;
        private const uint TEST_SENDTO__AnalogSerialInput__ = 0;
        private const uint EMAIL_TEST_SUCCESS_MSG__DigitalOutput__ = 0;
        private const uint EMAIL_TEST_FAIL_MSG__DigitalOutput__ = 1;
        private const uint ERROR_MSG__AnalogSerialOutput__ = 0;
        /// <summary>
        /// The two string parameters are registered under indices 10 and 11 in the parameter list.
        /// </summary>
        private const uint SUBJECT__Parameter__ = 10;
        private const uint BODY__Parameter__ = 11;
        
        Crestron.Logos.SplusObjects.DigitalInput SENDTEST;
        Crestron.Logos.SplusObjects.StringInput TEST_SENDTO;
        Crestron.Logos.SplusObjects.DigitalOutput EMAIL_TEST_SUCCESS_MSG;
        Crestron.Logos.SplusObjects.DigitalOutput EMAIL_TEST_FAIL_MSG;
        Crestron.Logos.SplusObjects.StringOutput ERROR_MSG;
        StringParameter SUBJECT;
        StringParameter BODY;
        
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Runs on each rising edge of SENDTEST and sends one message per push.
        /// </summary>
        private object SENDTEST_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                CrestronString LVSERROR = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
                 
                
                // All mail fields are set on every push, so values left on email.LC_Mail by an
                // earlier send are overwritten rather than reused.
                email . LC_Mail . sendTo = TEST_SENDTO . ToString ( ) ; 
                // An empty CC, an empty attachment and an attachment count of 0 send the test
                // message to the TEST_SENDTO address alone, with nothing attached.
                email . LC_Mail . sendCC = "" . ToString ( ) ; 
                email . LC_Mail . body = BODY . ToString ( ) ; 
                email . LC_Mail . subject = SUBJECT . ToString ( ) ; 
                email . LC_Mail . attachmentnum = 0 ; 
                email . LC_Mail . attachment = "" . ToString ( ) ; 
                email . LC_Mail . SendEMail ( ) ; 
                __context__.SourceCodeLine = 87;
                // The send result is read from errmsg only after SendEMail returns, and ERROR_MSG
                // shows that text whether the send worked or not.
                LVSERROR  .UpdateValue ( email . LC_Mail . errmsg  ) ; 
                ERROR_MSG  .UpdateValue ( LVSERROR  ) ; 
                __context__.SourceCodeLine = 89;
                // Success needs an exact match with "msg sent". Any other text, including an empty
                // string, takes the fail branch.
                if ( Functions.TestForTrue  ( Functions.BoolToInt (LVSERROR == "msg sent"))  ) 
                    { 
                    __context__.SourceCodeLine = 91;
                    // The opposite output is driven low before the pulse, so after a run only the
                    // output for the latest result is high, even if a pulse from an earlier push
                    // is still active.
                    EMAIL_TEST_FAIL_MSG  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 93;
                    // Pulse raises the output for the given time and then drops it, so the success
                    // or fail signal is momentary rather than latched.
                    Functions.Pulse ( 200, EMAIL_TEST_SUCCESS_MSG ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 97;
                    EMAIL_TEST_SUCCESS_MSG  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 99;
                    Functions.Pulse ( 200, EMAIL_TEST_FAIL_MSG ) ; 
                    } 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
            
        /// <summary>
        /// Does no work of its own beyond waiting for initialization, so the module stays idle
        /// until SENDTEST is pushed.
        /// </summary>
        public override Object FunctionMain (  Object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 110;
                WaitForInitializationComplete ( ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        public override void LogosSplusInitialize()
        {
            // The NVRAM structure declares no fields, so no values are kept in it.
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Each signal is built with its index and then added to the list for its type under
            // that same index.
            SENDTEST = new Crestron.Logos.SplusObjects.DigitalInput( SENDTEST__DigitalInput__, this );
            m_DigitalInputList.Add( SENDTEST__DigitalInput__, SENDTEST );
            
            
            EMAIL_TEST_SUCCESS_MSG = new Crestron.Logos.SplusObjects.DigitalOutput( EMAIL_TEST_SUCCESS_MSG__DigitalOutput__, this );
            m_DigitalOutputList.Add( EMAIL_TEST_SUCCESS_MSG__DigitalOutput__, EMAIL_TEST_SUCCESS_MSG );
            
            EMAIL_TEST_FAIL_MSG = new Crestron.Logos.SplusObjects.DigitalOutput( EMAIL_TEST_FAIL_MSG__DigitalOutput__, this );
            m_DigitalOutputList.Add( EMAIL_TEST_FAIL_MSG__DigitalOutput__, EMAIL_TEST_FAIL_MSG );
            
            TEST_SENDTO = new Crestron.Logos.SplusObjects.StringInput( TEST_SENDTO__AnalogSerialInput__, 50, this );
            m_StringInputList.Add( TEST_SENDTO__AnalogSerialInput__, TEST_SENDTO );
            
            ERROR_MSG = new Crestron.Logos.SplusObjects.StringOutput( ERROR_MSG__AnalogSerialOutput__, this );
            m_StringOutputList.Add( ERROR_MSG__AnalogSerialOutput__, ERROR_MSG );
            
            SUBJECT = new StringParameter( SUBJECT__Parameter__, this );
            m_ParameterList.Add( SUBJECT__Parameter__, SUBJECT );
            
            BODY = new StringParameter( BODY__Parameter__, this );
            m_ParameterList.Add( BODY__Parameter__, BODY );
            
            
            // Only the push edge is handled, so releasing SENDTEST does nothing.
            SENDTEST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDTEST_OnPush_0, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
        }
        
        public UserModuleClass_SENDTESTMAIL_MAIL_STATIC_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer truth value in place of a bool.
        /// </summary>
        public int IsNull( object obj )
        {
            return (obj == null) ? 1 : 0;
        }
        
        short ERRCODE = 0;
        
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        }
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool.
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
            /// Wraps CMutex in the same way, turning the bool from WaitForMutex into 1 or 0.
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
