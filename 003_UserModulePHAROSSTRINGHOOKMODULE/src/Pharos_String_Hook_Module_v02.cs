/*
 * Splits serial text arriving on the FROM_MASTER$ buffer into ':'-terminated chunks and sends on
 * OUTPUT each chunk that contains the HOOK parameter text. LogosSplusInitialize creates the
 * signals and hooks the buffer's change event. The change handler drains the buffer chunk by chunk
 * through FNPROCESSFEEDBACK. For a matching chunk, that function drops everything up to and
 * including the first ';' and then emits the rest without its trailing ':'. Chunks without the
 * hook text produce no output.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_PHAROS_STRING_HOOK_MODULE_V02
{
    public class UserModuleClass_PHAROS_STRING_HOOK_MODULE_V02 : Crestron.Logos.SplusObjects.SplusObject
    {
        static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
        
        /// <summary>
        /// Signal indices: the digital input, buffer input and string output are each index 0 of
        /// their own list, while HOOK is parameter index 10. These values must match the
        /// registrations in LogosSplusInitialize.
        /// </summary>
        const uint ENABLE_POLL__DigitalInput__ = 0;
        const uint FROM_MASTER__DOLLAR____AnalogSerialInput__ = 0;
        const uint OUTPUT__AnalogSerialOutput__ = 0;
        const uint HOOK__Parameter__ = 10;
        
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_POLL;
        Crestron.Logos.SplusObjects.BufferInput FROM_MASTER__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput OUTPUT;
        Crestron.Logos.SplusObjects.StringParameter HOOK;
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
        /// <summary>
        /// Takes one chunk ending in ':' from the change handler. Functions.Find returns the
        /// 1-based position of HOOK or 0, so an occurrence anywhere in the chunk counts as a match.
        /// Example with HOOK "ZN": the chunk "ZN4;on:" matches, Remove takes "ZN4;" off the front
        /// into REMAIN and leaves "on:", and Left with length 3-1 sends "on".
        /// </summary>
        private void FNPROCESSFEEDBACK (  SplusExecutionContext __context__, CrestronString SRX__DOLLAR__ ) 
            { 
            CrestronString REMAIN;
            // REMAIN holds at most 20 characters and receives only the removed prefix.
            REMAIN  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            
            __context__.SourceCodeLine = 94;
            GIMODIFIED = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 96;
            if ( Functions.TestForTrue  ( ( Functions.Find( HOOK , SRX__DOLLAR__ ))  ) ) 
                { 
                __context__.SourceCodeLine = 98;
                REMAIN  .UpdateValue ( Functions.Remove ( ";" , SRX__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 99;
                // The dropped last character is the ':' delimiter that Gather leaves on the chunk.
                // Remove must run first so that the prefix is not sent.
                OUTPUT  .UpdateValue ( Functions.Left ( SRX__DOLLAR__ ,  (int) ( (Functions.Length( SRX__DOLLAR__ ) - 1) ) )  ) ; 
                } 
            
            
            
            }
            
        object FROM_MASTER__DOLLAR___OnChange_0 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 119;
                // Loops until the buffer is empty, so several chunks that arrive together are all
                // handled in one event.
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( FROM_MASTER__DOLLAR__ ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 121;
                    try 
                        { 
                        __context__.SourceCodeLine = 123;
                        // Gather takes text from the front of the buffer through the first ':'
                        // inclusive.
                        FNPROCESSFEEDBACK (  __context__ , Functions.Gather( ":" , FROM_MASTER__DOLLAR__ ) ) ; 
                        
                        
                        
                        __context__.SourceCodeLine = 119;
                        } 
                    
                    catch (System.Exception __splusExceptionVariable__1) 
                        { System.Exception __splusGenericExceptionVariable__ = __splusExceptionVariable__1;
                        // A failure on one chunk is logged and the loop continues with the next
                        // chunk, so one bad chunk does not stop the buffer from draining.
                        Crestron.Logos.SplusObjects.SimplPlusException __SPlusException__ = new Crestron.Logos.SplusObjects.SimplPlusException(__splusGenericExceptionVariable__, this);
                        
                        
                        __context__.SourceCodeLine = 129;
                        GenerateUserError ( "Internal Error : Pharos Master_In Exception - {0}\r\n" , Functions.GetExceptionMessage( __SPlusException__ )) ; 
                        __context__.SourceCodeLine = 119;
                        }
                    
                        }
                    
                }
                catch(System.Exception __splusExceptionVariable__2) { ObjectCatchHandler(__splusExceptionVariable__2); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    public override object FunctionMain (  object __obj__ ) 
        { 
		try
        { 
			SplusExecutionContext __context__ = SplusFunctionMainStartCode();
			
			
			__context__.SourceCodeLine = 140;
            // The condition is the constant 1, so the debug line prints on every start.
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                { 
                __context__.SourceCodeLine = 140;
                Print ( " Debug Enabled on Module : {0} " , "DMX Group" ) ; 
                } 
            
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
		return __obj__;
        
    }
    
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // RGB, E1 and E2 are created here with capacities of 6, 2 and 2 characters.
        RGB  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 6, this );
        E1  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
        E2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
        
        ENABLE_POLL = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_POLL__DigitalInput__, this );
        m_DigitalInputList.Add( ENABLE_POLL__DigitalInput__, ENABLE_POLL );
        
        OUTPUT = new Crestron.Logos.SplusObjects.StringOutput( OUTPUT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( OUTPUT__AnalogSerialOutput__, OUTPUT );
        
        // The buffer holds up to 65534 characters, and the change handler empties it.
        FROM_MASTER__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( FROM_MASTER__DOLLAR____AnalogSerialInput__, 65534, this );
        m_StringInputList.Add( FROM_MASTER__DOLLAR____AnalogSerialInput__, FROM_MASTER__DOLLAR__ );
        
        HOOK = new Crestron.Logos.SplusObjects.StringParameter( HOOK__Parameter__, this );
        m_ParameterList.Add( HOOK__Parameter__, HOOK );
        
        
        // Registering this handler on OnSerialChange links incoming data to the parsing path;
        // without it nothing reaches OUTPUT.
        FROM_MASTER__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( FROM_MASTER__DOLLAR___OnChange_0 , true ) ); 
        
        _SplusNVRAM.PopulateCustomAttributeList( true ); 
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_PHAROS_STRING_HOOK_MODULE_V02 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    
    
    
    
    
    SplusNVRAM _SplusNVRAM = null;
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        
        
        public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Wrappers that turn the bool results of the base CEvent calls into 1 or 0, the same integer
    /// form IsNull uses for null checks.
    /// </summary>
    public class __CEvent__ : Crestron.SimplSharp.CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        public new int Reset() { return base.Reset() ? 1 : 0; }
        public new int Set() { return base.Set() ? 1 : 0; }
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    
    /// <summary>
    /// Applies the same 1-or-0 conversion to the CMutex wait result.
    /// </summary>
    public class __CMutex__ : Crestron.SimplSharp.CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    
}

}
