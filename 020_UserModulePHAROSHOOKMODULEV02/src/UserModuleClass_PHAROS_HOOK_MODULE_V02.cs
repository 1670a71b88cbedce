/*
 * Watches a serial buffer for colon-terminated feedback text and pulses one of two digital outputs
 * when a chunk contains "externalon" or "externaloff". LogosSplusInitialize creates the signals
 * and strings and registers the buffer's change handler. That handler drains the buffer one
 * gathered chunk at a time and passes each chunk to FnProcessFeedback, which does the text
 * matching and pulsing. FunctionMain only prints a startup line.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_PHAROS_HOOK_MODULE_V02
{
    public class UserModuleClass_PHAROS_HOOK_MODULE_V02 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Each signal kind keeps its own index list, so the digital input and the serial input can
        /// both use 0, while the two digital outputs take 0 and 1.
        /// </summary>
        private const uint ENABLE_POLL__DigitalInput__ = 0;
        private const uint FROM_MASTER__DOLLAR____AnalogSerialInput__ = 0;
        private const uint EXTERNAL_ON__DigitalOutput__ = 0;
        private const uint EXTERNAL_OFF__DigitalOutput__ = 1;
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_POLL;
        Crestron.Logos.SplusObjects.BufferInput FROM_MASTER__DOLLAR__;
        Crestron.Logos.SplusObjects.DigitalOutput EXTERNAL_ON;
        Crestron.Logos.SplusObjects.DigitalOutput EXTERNAL_OFF;
        ushort G_IOLDSECS = 0;
        ushort G_IOLDMINS = 0;
        ushort G_IALTERNATE = 0;
        ushort G_IBALLAST = 0;
        ushort GILOCALREQUIRED = 0;
        ushort GIADDRESS = 0;
        ushort GICOMMAND = 0;
        ushort GIBROADCASTCOMMAND = 0;
        ushort GIMODIFIED = 0;
        ushort DELAY_COUNT = 0;
        CrestronString RGB;
        CrestronString E1;
        CrestronString E2;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Called once per gathered chunk, including its trailing colon. The "externalon" test runs
        /// first and returns, so a chunk holding both words pulses only EXTERNAL_ON. A chunk
        /// holding neither word changes no output.
        /// </summary>
        private void FnProcessFeedback (  SplusExecutionContext __context__, CrestronString SRX__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 95;
            GIMODIFIED = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 97;
            if ( Functions.TestForTrue  ( ( Functions.Find( "externalon" , SRX__DOLLAR__ ) )) ) 
                { 
                __context__.SourceCodeLine = 99;
                // The S+ pulse time is in hundredths of a second, so 10 gives a 0.1 s pulse.
                Functions.Pulse ( 10, EXTERNAL_ON ) ; 
                return ; 
                } 
            
            __context__.SourceCodeLine = 102;
            if ( Functions.TestForTrue  ( ( Functions.Find( "externaloff" , SRX__DOLLAR__ ) )) ) 
                { 
                __context__.SourceCodeLine = 104;
                Functions.Pulse ( 10, EXTERNAL_OFF ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Runs on each change of FROM_MASTER$. It keeps consuming while text remains, so several
        /// messages that arrive together are all handled in one call.
        /// </summary>
        object FROM_MASTER__DOLLAR___OnChange_0 (object __EventInfo__)
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 126;
                // Example: with a buffer of "externalon:x", the first pass gathers "externalon:"
                // and pulses ON. The buffer then holds "x", so the loop continues and Gather waits
                // for the next colon before returning.
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( FROM_MASTER__DOLLAR__ ) > 0 ))) ) 
                    { 
                    __context__.SourceCodeLine = 128;
                    try 
                        { 
                        __context__.SourceCodeLine = 130;
                        // Gather removes the text up to and including the colon from the buffer.
                        // That shrinking is what ends the while loop.
                        FnProcessFeedback( __context__ , (Functions.Gather( ":" , FROM_MASTER__DOLLAR__ ))) ; 
                        }
                        
                    catch (System.Exception ExceptionVariableForException)
                        { 
                        // The try sits inside the loop, so a failure on one chunk is reported and
                        // the loop goes on to the next chunk instead of leaving the handler.
                        SimplPlusException __spe__ = new SimplPlusException(ExceptionVariableForException, this);
                        __context__.SourceCodeLine = 136;
                        GenerateUserError ( "Internal Error : Pharos Master_In Exception - {0}\u000D\u000A" , new object[] { Functions.GetExceptionMessage( __spe__ ) } ) ; 
                        } 
                        
                    __context__.SourceCodeLine = 126;
                    } 
                    
                
                
                }
                catch (System.Exception ExceptionVariableForEtc)
                    {
                    // Catches anything thrown outside the per-chunk try, such as in thread start.
                    // The finally below then releases the signal event in every case.
                    ObjectCatchHandler(ExceptionVariableForEtc);
                    }
                finally
                    {
                    ObjectFinallyHandler(__SignalEventArg__);
                    }
                
            return this;
            
            }
            
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 147;
                // The condition is the constant 1, so the debug line prints on every start.
                if ( Functions.TestForTrue  ( ( 1)) ) 
                    {
                    __context__.SourceCodeLine = 147;
                    Print( " Debug Enabled on Module : {0} " , ("DMX Group") ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            
        }
        
        /// <summary>
        /// Builds every signal and string before any event can fire. The change handler is added
        /// only after the buffer exists.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // The fixed lengths, 6 characters for RGB and 2 each for E1 and E2, are the most these
            // strings can hold.
            RGB  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 6, this );
            E1  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            E2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            ENABLE_POLL = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_POLL__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLE_POLL__DigitalInput__, ENABLE_POLL );
            
            EXTERNAL_ON = new Crestron.Logos.SplusObjects.DigitalOutput( EXTERNAL_ON__DigitalOutput__, this );
            m_DigitalOutputList.Add( EXTERNAL_ON__DigitalOutput__, EXTERNAL_ON );
            
            EXTERNAL_OFF = new Crestron.Logos.SplusObjects.DigitalOutput( EXTERNAL_OFF__DigitalOutput__, this );
            m_DigitalOutputList.Add( EXTERNAL_OFF__DigitalOutput__, EXTERNAL_OFF );
            
            // The buffer can hold up to 65534 characters of input that is waiting to be gathered.
            FROM_MASTER__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( FROM_MASTER__DOLLAR____AnalogSerialInput__, 65534, this );
            m_StringInputList.Add( FROM_MASTER__DOLLAR____AnalogSerialInput__, FROM_MASTER__DOLLAR__ );
            
            
            FROM_MASTER__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MASTER__DOLLAR___OnChange_0, true ) );
            
            // The NVRAM structure declares no fields, so it persists no values.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        public UserModuleClass_PHAROS_HOOK_MODULE_V02 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        /// <summary>
        /// Returns an int, 1 for null and 0 otherwise, instead of a bool.
        /// </summary>
        public int IsNull ( object obj )
            { 
            return (obj == null) ? 1 : 0;
            
            }
            
        
        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {
            public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Each wrapper turns the bool result of the base event call into 1 or 0.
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
        /// Same pattern as the event wrapper above: WaitForMutex gives 1 when the mutex is acquired
        /// and 0 otherwise.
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
