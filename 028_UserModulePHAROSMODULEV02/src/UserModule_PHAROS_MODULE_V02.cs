/*
 * Bridges a lighting controller to a control system by sending color set and group update commands
 * as text and turning text feedback into a single hex color string. A hex color arriving on
 * HEX_IN_STR$ is split into components and sent as one "rgbgroup" message, followed by up to two
 * "intgroup" messages; how many go out depends on the length of RGBTYPE. Replies on FROM_MASTER$
 * are cut into ":"-terminated messages and update the shared RGB, E1 and E2 strings, which are
 * rebuilt into HEX_OUT$ only when something changed. While ENABLE_POLL is high, a self-rearming
 * wait sends update requests about once a minute.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Amib.Threading;

namespace UserModule_PHAROS_MODULE_V02
{
    public class UserModuleClass_PHAROS_MODULE_V02 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Input and output indices start at 0 for each signal kind, while parameters are numbered
        /// from 10; these values tie each member to its position on the module and are used as list
        /// keys in LogosSplusInitialize.
        /// </summary>
        const uint ENABLE_POLL__DigitalInput__ = 0;
        const uint FROM_MASTER__DOLLAR____AnalogSerialInput__ = 0;
        const uint HEX_IN_STR__DOLLAR____AnalogSerialInput__ = 1;
        const uint TO_MASTER__DOLLAR____AnalogSerialOutput__ = 0;
        const uint HEX_OUT__DOLLAR____AnalogSerialOutput__ = 1;
        const uint RGBGROUP__Parameter__ = 10;
        const uint E1_GROUP__Parameter__ = 11;
        const uint E2_GROUP__Parameter__ = 12;
        const uint POLL_MAX_DELAY__Parameter__ = 13;
        const uint RGBGROUPSTART__Parameter__ = 14;
        const uint E1_GROUPSTART__Parameter__ = 15;
        const uint E2_GROUPSTART__Parameter__ = 16;
        const uint RGBTYPE__Parameter__ = 17;
        
        DigitalInput ENABLE_POLL;
        BufferInput FROM_MASTER__DOLLAR__;
        StringInput HEX_IN_STR__DOLLAR__;
        StringOutput TO_MASTER__DOLLAR__;
        StringOutput HEX_OUT__DOLLAR__;
        UShortParameter RGBGROUP;
        UShortParameter E1_GROUP;
        UShortParameter E2_GROUP;
        UShortParameter POLL_MAX_DELAY;
        StringParameter RGBGROUPSTART;
        StringParameter E1_GROUPSTART;
        StringParameter E2_GROUPSTART;
        StringParameter RGBTYPE;
        WaitFunction DMXWAIT_Callback;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Rebuilds the feedback hex string from the cached parts; for RGB "FF8000", E1 "40" and E2
        /// "10" it outputs "#FF80004010", the same 11-character layout HEX_IN_STR$ accepts.
        /// </summary>
        private void FNUPDATEHEX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 95;
            MakeString( HEX_OUT__DOLLAR__ , "#{0}{1}{2}", RGB  , E1  , E2 ) ; 
            
            }
            
        /// <summary>
        /// Parses one message and updates at most one of RGB, E1 or E2. Functions.Remove strips
        /// SRX$ up to and including the delimiter, so the Left calls read the characters that
        /// follow it. If a "grouprgb" message does not contain RGBGROUPSTART, it changes nothing.
        /// </summary>
        private void FNPROCESSFEEDBACK (  SplusExecutionContext __context__, CrestronString SRX__DOLLAR__ ) 
            { 
            CrestronString TEMP;
            TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            
            __context__.SourceCodeLine = 101;
            // Cleared on every call so that HEX_OUT$ is only re-sent for a message that actually
            // changed a cached value.
            GIMODIFIED = 0; 
            __context__.SourceCodeLine = 103;
            // RGB replies take priority; a message containing both markers is only treated as an
            // RGB reply.
            if ( Functions.TestForTrue ( ( Functions.Find( "grouprgb" , SRX__DOLLAR__ ))  ) ) 
                { 
                __context__.SourceCodeLine = 106;
                if ( Functions.TestForTrue ( ( Functions.Find( RGBGROUPSTART  , SRX__DOLLAR__ ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 108;
                    // After this, SRX$ starts just after the first "#", so Left(6) takes the six
                    // hex digits of the color.
                    TEMP  .UpdateValue ( Functions.Remove ( "#" , SRX__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 112;
                    // Comparing before assigning keeps identical repeated feedback from setting
                    // GIMODIFIED.
                    if ( Functions.TestForTrue ( Functions.BoolToInt (RGB != Functions.Left( SRX__DOLLAR__ ,  (int) ( 6 ) )))  ) 
                        { 
                        __context__.SourceCodeLine = 114;
                        RGB  .UpdateValue ( Functions.Left( SRX__DOLLAR__ ,  (int) ( 6 ) )  ) ; 
                        __context__.SourceCodeLine = 115;
                        GIMODIFIED = 1; 
                        } 
                    
                    }
                
                } 
                
            else 
                {
                __context__.SourceCodeLine = 123;
                if ( Functions.TestForTrue ( ( Functions.Find( "intrgb" , SRX__DOLLAR__ ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 126;
                    // E2_GROUPSTART is only tested when E1_GROUPSTART is absent, so a message
                    // matching both updates E1 only.
                    if ( Functions.TestForTrue ( ( Functions.Find( E1_GROUPSTART  , SRX__DOLLAR__ ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 128;
                        // Removes through the first "I"; the two characters that follow are taken
                        // as the intensity value.
                        TEMP  .UpdateValue ( Functions.Remove ( "I" , SRX__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 133;
                        if ( Functions.TestForTrue ( Functions.BoolToInt (E1 != Functions.Left( SRX__DOLLAR__ ,  (int) ( 2 ) )))  ) 
                            { 
                            __context__.SourceCodeLine = 135;
                            E1  .UpdateValue ( Functions.Left( SRX__DOLLAR__ ,  (int) ( 2 ) )  ) ; 
                            __context__.SourceCodeLine = 136;
                            GIMODIFIED = 1; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 144;
                        if ( Functions.TestForTrue ( ( Functions.Find( E2_GROUPSTART  , SRX__DOLLAR__ ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 146;
                            TEMP  .UpdateValue ( Functions.Remove ( "I" , SRX__DOLLAR__ )  ) ; 
                            __context__.SourceCodeLine = 150;
                            if ( Functions.TestForTrue ( Functions.BoolToInt (E2 != Functions.Left( SRX__DOLLAR__ ,  (int) ( 2 ) )))  ) 
                                { 
                                __context__.SourceCodeLine = 152;
                                E2  .UpdateValue ( Functions.Left( SRX__DOLLAR__ ,  (int) ( 2 ) )  ) ; 
                                __context__.SourceCodeLine = 153;
                                GIMODIFIED = 1; 
                                } 
                            
                            } 
                        
                        }
                    
                    } 
                
                } 
                
            // Output is driven only by a change, so polling replies that repeat the current state
            // produce no new HEX_OUT$ event.
            __context__.SourceCodeLine = 166;
            if ( Functions.TestForTrue ( ( GIMODIFIED)  ) ) 
                {
                __context__.SourceCodeLine = 169;
                FNUPDATEHEX (  __context__  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Sends a color to the controller. The component offsets 2, 4 and 6 feed the rgb group
        /// message, 8 the first intensity group and 10 the second, matching the "#RRGGBB" plus
        /// two-pair layout of the 11-character input. With RGBGROUP 3 and components 255, 128 and
        /// 0, the first message is "rgbgroup,3,FF,80,00\r:".
        /// </summary>
        private void FSETRGBA (  SplusExecutionContext __context__, CrestronString SRGBA ) 
            { 
            // Filled by LF_HEXCOLORGETCOMPONENTS but not read again here; the outgoing values come
            // from separate FGETCOLORCOMPONENT calls.
            ushort[] I = new ushort[ 6 ];
            
            __context__.SourceCodeLine = 178;
            UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_HEXCOLORGETCOMPONENTS( __context__ , this , SRGBA, ref I ) ; 
            __context__.SourceCodeLine = 183;
            MakeString( TO_MASTER__DOLLAR__ , "rgbgroup,{0:d},{1:X2},{2:X2},{3:X2}\r:", (short)RGBGROUP.Value, UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.FGETCOLORCOMPONENT( __context__ , this , SRGBA, (ushort)( 2 )), UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.FGETCOLORCOMPONENT( __context__ , this , SRGBA, (ushort)( 4 )), UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.FGETCOLORCOMPONENT( __context__ , this , SRGBA, (ushort)( 6 ))) ; 
            __context__.SourceCodeLine = 185;
            // RGBTYPE acts only as a length switch: 3 characters or fewer sends only the rgb
            // group, 4 adds the E1 intensity group and 5 or more adds E2 as well.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( (Functions.Length( RGBTYPE ) > 3) ))  ) 
                { 
                __context__.SourceCodeLine = 187;
                // The 10-hundredths (100 ms) pause spaces consecutive messages on TO_MASTER$, so
                // each message goes out as a separate output change.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 188;
                MakeString( TO_MASTER__DOLLAR__ , "intgroup,{0:d},{1:X2}\r:", (short)E1_GROUP.Value, UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.FGETCOLORCOMPONENT( __context__ , this , SRGBA, (ushort)( 8 ))) ; 
                } 
            
            __context__.SourceCodeLine = 190;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( (Functions.Length( RGBTYPE ) > 4) ))  ) 
                { 
                __context__.SourceCodeLine = 192;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 193;
                MakeString( TO_MASTER__DOLLAR__ , "intgroup,{0:d},{1:X2}\r:", (short)E2_GROUP.Value, UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.FGETCOLORCOMPONENT( __context__ , this , SRGBA, (ushort)( 10 ))) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Asks the controller to report current state, using the same RGBTYPE length rules and 100
        /// ms spacing as FSETRGBA, so only the groups that FSETRGBA drives are queried.
        /// </summary>
        private void FNUPDATEREQ (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 199;
            MakeString( TO_MASTER__DOLLAR__ , "updatergbgroup,{0}\r:", RGBGROUPSTART) ; 
            __context__.SourceCodeLine = 200;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( (Functions.Length( RGBTYPE ) > 3) ))  ) 
                { 
                __context__.SourceCodeLine = 202;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 203;
                MakeString( TO_MASTER__DOLLAR__ , "updateintgroup,{0}\r:", E1_GROUPSTART) ; 
                } 
            
            __context__.SourceCodeLine = 205;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( (Functions.Length( RGBTYPE ) > 4) ))  ) 
                { 
                __context__.SourceCodeLine = 207;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 208;
                MakeString( TO_MASTER__DOLLAR__ , "updateintgroup,{0}\r:", E2_GROUPSTART) ; 
                } 
            
            
            }
            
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
        /// <summary>
        /// Cached feedback parts, sized to 6, 2 and 2 characters in LogosSplusInitialize;
        /// FNUPDATEHEX concatenates them.
        /// </summary>
        CrestronString RGB;
        CrestronString E1;
        CrestronString E2;
        /// <summary>
        /// Runs one poll cycle and rearms itself. A request is sent on every call, even when
        /// ENABLE_POLL has gone low, so dropping the input stops the loop only after one more
        /// request.
        /// </summary>
        private void RUNLOOP (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 222;
            FNUPDATEREQ (  __context__  ) ; 
            __context__.SourceCodeLine = 224;
            if ( Functions.TestForTrue ( ENABLE_POLL  .Value)  ) 
                {
                __context__.SourceCodeLine = 226;
                // Wait times are in hundredths of a second, and the delay lines the next run up
                // with second 1 of the next minute. At 45 seconds, (60 - 45 + 1) * 100 = 1600, or
                // 16 s. At 0 seconds it waits 61 s.
                CreateWait ( "DMXWAIT" , (60 - Functions.GetSecondsNum() + 1) * 100 , DMXWAIT_Callback ) ;
                }
            
            else 
                {
                __context__.SourceCodeLine = 233;
                Trace( "{0} - runloop ended\r\n", "DMX Group") ; 
                }
            
            
            }
            
        /// <summary>
        /// Fired when the DMXWAIT timer expires. It removes the spent wait from the list before
        /// calling RUNLOOP, which may create a new wait with the same name.
        /// </summary>
        public void DMXWAIT_CallbackFn( object stateInfo )
        {
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                
                    __context__.SourceCodeLine = 228;
                    RUNLOOP (  __context__  ) ; 
                    
            
                    
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// Drains the buffered input one message at a time. Gather takes text up to and including ":",
    /// which is also the terminator used on outgoing messages.
    /// </summary>
    object FROM_MASTER__DOLLAR___OnChange_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 250;
            while ( Functions.TestForTrue ( Functions.BoolToInt ( (Functions.Length( FROM_MASTER__DOLLAR__ ) > 0) ))  ) 
                { 
                __context__.SourceCodeLine = 252;
                // A failure while parsing one message is reported as a user error, and the loop
                // then continues with the rest of the buffer instead of abandoning it.
                try 
                    { 
                    __context__.SourceCodeLine = 254;
                    FNPROCESSFEEDBACK (  __context__ , Functions.Gather( ":" , FROM_MASTER__DOLLAR__ )) ; 
                    } 
                    
                catch (Exception __splusExceptionCaught__)
                    {
                    SimplPlusException __splusException__ = new SimplPlusException( __splusExceptionCaught__, this );
                    __context__.SourceCodeLine = 260;
                    GenerateUserError ( "Internal Error : Pharos Master_In Exception - {0}\r\n", Functions.GetExceptionMessage( __splusException__ ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 250;
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Every new string on HEX_IN_STR$ is forwarded to the controller straight away; nothing is cached
/// or compared first.
/// </summary>
object HEX_IN_STR__DOLLAR___OnChange_1 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 267;
        FSETRGBA (  __context__ , HEX_IN_STR__DOLLAR__ ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// A rising edge on ENABLE_POLL sends a request at once through RUNLOOP, which then schedules the
/// next cycle.
/// </summary>
object ENABLE_POLL_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 273;
        Trace( "{0} - runloop started\r\n", "DMX Group") ; 
        __context__.SourceCodeLine = 275;
        RUNLOOP (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Startup only prints a debug notice; polling does not begin until ENABLE_POLL is pushed.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 283;
        if ( Functions.TestForTrue ( 1)  ) 
            {
            __context__.SourceCodeLine = 283;
            Print( " Debug Enabled on Module : {0} ", "DMX Group") ;
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    

/// <summary>
/// Creates the signals with their capacities and keys, then attaches the event handlers.
/// HEX_IN_STR$ holds 11 characters, "#" plus five hex pairs, and FROM_MASTER$ buffers up to 65534
/// characters.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    RGB  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 6, this );
    E1  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
    E2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
    ENABLE_POLL = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_POLL__DigitalInput__, this );
    m_DigitalInputList.Add( ENABLE_POLL__DigitalInput__, ENABLE_POLL );
    
    HEX_IN_STR__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( HEX_IN_STR__DOLLAR____AnalogSerialInput__, 11, this );
    m_StringInputList.Add( HEX_IN_STR__DOLLAR____AnalogSerialInput__, HEX_IN_STR__DOLLAR__ );
    
    TO_MASTER__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TO_MASTER__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MASTER__DOLLAR____AnalogSerialOutput__, TO_MASTER__DOLLAR__ );
    
    HEX_OUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( HEX_OUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( HEX_OUT__DOLLAR____AnalogSerialOutput__, HEX_OUT__DOLLAR__ );
    
    FROM_MASTER__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( FROM_MASTER__DOLLAR____AnalogSerialInput__, 65534, this );
    m_StringInputList.Add( FROM_MASTER__DOLLAR____AnalogSerialInput__, FROM_MASTER__DOLLAR__ );
    
    RGBGROUP = new Crestron.Logos.SplusObjects.UShortParameter( RGBGROUP__Parameter__, this );
    m_ParameterList.Add( RGBGROUP__Parameter__, RGBGROUP );
    
    E1_GROUP = new Crestron.Logos.SplusObjects.UShortParameter( E1_GROUP__Parameter__, this );
    m_ParameterList.Add( E1_GROUP__Parameter__, E1_GROUP );
    
    E2_GROUP = new Crestron.Logos.SplusObjects.UShortParameter( E2_GROUP__Parameter__, this );
    m_ParameterList.Add( E2_GROUP__Parameter__, E2_GROUP );
    
    POLL_MAX_DELAY = new Crestron.Logos.SplusObjects.UShortParameter( POLL_MAX_DELAY__Parameter__, this );
    m_ParameterList.Add( POLL_MAX_DELAY__Parameter__, POLL_MAX_DELAY );
    
    RGBGROUPSTART = new Crestron.Logos.SplusObjects.StringParameter( RGBGROUPSTART__Parameter__, this );
    m_ParameterList.Add( RGBGROUPSTART__Parameter__, RGBGROUPSTART );
    
    E1_GROUPSTART = new Crestron.Logos.SplusObjects.StringParameter( E1_GROUPSTART__Parameter__, this );
    m_ParameterList.Add( E1_GROUPSTART__Parameter__, E1_GROUPSTART );
    
    E2_GROUPSTART = new Crestron.Logos.SplusObjects.StringParameter( E2_GROUPSTART__Parameter__, this );
    m_ParameterList.Add( E2_GROUPSTART__Parameter__, E2_GROUPSTART );
    
    RGBTYPE = new Crestron.Logos.SplusObjects.StringParameter( RGBTYPE__Parameter__, this );
    m_ParameterList.Add( RGBTYPE__Parameter__, RGBTYPE );
    
    DMXWAIT_Callback = new WaitFunction( DMXWAIT_CallbackFn );
    
    // Only the FROM_MASTER$ handler is registered with the second argument set to true; the two
    // other handlers pass false.
    FROM_MASTER__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MASTER__DOLLAR___OnChange_0, true ) );
    HEX_IN_STR__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( HEX_IN_STR__DOLLAR___OnChange_1, false ) );
    ENABLE_POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_POLL_OnPush_2, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_PHAROS_MODULE_V02 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 or 0 instead of a bool, so the result can be used as an integer.
/// </summary>
public int IsNull( object obj )
    {
    return (obj == null) ? 1 : 0;
    }

/// <summary>
/// Declares no fields, so the module keeps nothing in nonvolatile memory.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// Wraps the platform event so that Reset, Set and Wait report success as 1 or 0 instead of a bool.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    
} // End __CEvent__

/// <summary>
/// Wraps the platform mutex in the same way, returning 1 or 0 from WaitForMutex.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    
} // End __CMutex__


}



}
