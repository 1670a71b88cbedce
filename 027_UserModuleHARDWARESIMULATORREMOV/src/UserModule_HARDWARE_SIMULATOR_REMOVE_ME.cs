/*
 * Simulates a bank of 100 lights for a Crestron S+ program: requests arriving on analog and serial
 * inputs are stored per light in the LIGHT struct array and echoed straight back on the matching
 * feedback outputs. LogosSplusInitialize builds the arrays, numbers every signal and wires each
 * input to its handler. Each change handler finds which light changed and calls one of the FSET…
 * setters. Those setters are the only place that writes LIGHT and the feedback outputs, so stored
 * state and feedback stay paired. A push on INIT fills every light with a random colour, level and
 * switch state.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_HARDWARE_SIMULATOR_REMOVE_ME
{
    /// <summary>
    /// Runs as one S+ module instance, and all of its state lives in the fields below.
    /// </summary>
    public class UserModuleClass_HARDWARE_SIMULATOR_REMOVE_ME : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Empty structure for the module's non-volatile data; it is created and handed to the base
        /// NVRAM property at the end of LogosSplusInitialize.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {
        
        
            public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base ( __caller__ ) {}
        }
        
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module in the process.
        /// </summary>
        static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
        
        /// <summary>
        /// Digital, analog and serial signals are numbered from these bases plus the zero-based
        /// array position. Level requests use analog inputs 1–100 and switch requests use 101–200.
        /// Per-light RGB requests use serial inputs 201–300, and the global RGB request uses 0. On
        /// the output side, level feedback uses 0–99, switch feedback 100–199 and RGB feedback
        /// 200–299.
        /// </summary>
        const uint INIT__DigitalInput__ = 0;
        const uint RGB_GLOBAL_STATE_REQ__AnalogSerialInput__ = 0;
        const uint LIGHT_LEVEL_REQ__AnalogSerialInput__ = 1;
        const uint SWITCH_STATE_REQ__AnalogSerialInput__ = 101;
        const uint RGB_STATE_REQ__AnalogSerialInput__ = 201;
        const uint LIGHT_LEVEL_FB__AnalogSerialOutput__ = 0;
        const uint SWITCH_STATE_FB__AnalogSerialOutput__ = 100;
        const uint RGB_STATE_FB__AnalogSerialOutput__ = 200;
        
        Crestron.Logos.SplusObjects.DigitalInput INIT;
        Crestron.Logos.SplusObjects.StringInput RGB_GLOBAL_STATE_REQ;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> LIGHT_LEVEL_REQ;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SWITCH_STATE_REQ;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> RGB_STATE_REQ;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> LIGHT_LEVEL_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> SWITCH_STATE_FB;
        Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> RGB_STATE_FB;
        /// <summary>
        /// Allocated with 101 slots so that light indices 1 to 100, matching the 1-based InOutArray
        /// indices, can be used directly.
        /// </summary>
        LIGHTSTRUCT [] LIGHT;
        
        UserModuleClass_HARDWARE_SIMULATOR_REMOVE_ME.SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Thin wrapper that reports each boolean result from CEvent as 1 or 0, the integer truth
        /// values S+ code works with.
        /// </summary>
        public class __CEvent__ : Crestron.SimplSharp.CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        
        /// <summary>
        /// Same 1/0 conversion as __CEvent__, applied to the mutex operations.
        /// </summary>
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex()
            { 
                return base.WaitForMutex() ? 1 : 0;
            } 
        }
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        
        /// <summary>
        /// Stores the level and then mirrors it to that light's level feedback output. ILIGHT must
        /// lie in 1–100, because the feedback array only has elements at those indices.
        /// </summary>
        private void FSETLEVELSTATE (  SplusExecutionContext __context__, ushort ILIGHT , ushort ISTATE ) 
            { 
            __context__.SourceCodeLine = 54;
            LIGHT [ ILIGHT] . ILEVEL = (ushort) ( ISTATE ) ; 
            __context__.SourceCodeLine = 55;
            LIGHT_LEVEL_FB [ ILIGHT] . Value = (ushort) ( ISTATE ) ; 
            
            }
            
        /// <summary>
        /// Same pattern as FSETLEVELSTATE for the on/off value. The value is not clamped, so any
        /// ushort received on the request input is stored and echoed.
        /// </summary>
        private void FSETSWITCHSTATE (  SplusExecutionContext __context__, ushort ILIGHT , ushort ISTATE ) 
            { 
            __context__.SourceCodeLine = 60;
            LIGHT [ ILIGHT] . ISWITCH = (ushort) ( ISTATE ) ; 
            __context__.SourceCodeLine = 61;
            SWITCH_STATE_FB [ ILIGHT] . Value = (ushort) ( ISTATE ) ; 
            
            }
            
        /// <summary>
        /// Copies the colour string into the light's SRGB field, which holds at most 11 ASCII
        /// characters. It then copies the same string to that light's RGB feedback output.
        /// </summary>
        private void FSETRGBSTATE (  SplusExecutionContext __context__, ushort ILIGHT , CrestronString SSTATE ) 
            { 
            __context__.SourceCodeLine = 66;
            LIGHT [ ILIGHT] . SRGB . UpdateValue ( SSTATE  ) ; 
            // Goes through the CrestronString view of the output so that UpdateValue sends the new
            // text on the feedback signal.
            __context__.SourceCodeLine = 67;
            ((CrestronString)RGB_STATE_FB [ ILIGHT]) . UpdateValue ( SSTATE  ) ; 
            
            }
            
        /// <summary>
        /// Applies one colour string to every light by calling FSETRGBSTATE once per light. Each
        /// light's stored SRGB and its feedback output are therefore both updated.
        /// </summary>
        private void FSETGLOBALRGBSTATE (  SplusExecutionContext __context__, CrestronString SSTATE ) 
            { 
            ushort TLIGHTIDX = 0;
            
            
            __context__.SourceCodeLine = 78;
            ushort __FN_FOREND_VAL__1 = (ushort)100; 
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ); 
            int __FN_STEP_VAL__1 = (int)1; 
            // With a step of +1, the condition reduces to 1 <= TLIGHTIDX <= 100. The loop
            // therefore runs exactly 100 times, and it ends when the index reaches 101.
            for ( TLIGHTIDX  = __FN_FORSTART_VAL__1; (int) ( __FN_STEP_VAL__1 ) > 0  ? TLIGHTIDX  >= __FN_FORSTART_VAL__1 && TLIGHTIDX  <= __FN_FOREND_VAL__1 : TLIGHTIDX  <= __FN_FORSTART_VAL__1 && TLIGHTIDX  >= __FN_FOREND_VAL__1; TLIGHTIDX  += (ushort)( __FN_STEP_VAL__1 ) ) 
                { 
                __context__.SourceCodeLine = 80;
                FSETRGBSTATE (  __context__ , (ushort)( TLIGHTIDX ), SSTATE) ; 
                __context__.SourceCodeLine = 78;
                }
            
            
            }
            
        /// <summary>
        /// Gives every light demo data. The colour comes from LF_RANDOMCOLOR, the level is a random
        /// value in 0–65535 and the switch is randomly 0 or 1. Each write is followed by a short
        /// Delay, so the feedback changes are spread out over time rather than all sent in one
        /// burst.
        /// </summary>
        private void FRANDOMIZEDEMODATA (  SplusExecutionContext __context__ ) 
            { 
            ushort TLIGHTIDX = 0;
            
            
            __context__.SourceCodeLine = 91;
            ushort __FN_FOREND_VAL__1 = (ushort)100; 
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ); 
            int __FN_STEP_VAL__1 = (int)1; 
            for ( TLIGHTIDX  = __FN_FORSTART_VAL__1; (int) ( __FN_STEP_VAL__1 ) > 0  ? TLIGHTIDX  >= __FN_FORSTART_VAL__1 && TLIGHTIDX  <= __FN_FOREND_VAL__1 : TLIGHTIDX  <= __FN_FORSTART_VAL__1 && TLIGHTIDX  >= __FN_FOREND_VAL__1; TLIGHTIDX  += (ushort)( __FN_STEP_VAL__1 ) ) 
                { 
                __context__.SourceCodeLine = 93;
                FSETRGBSTATE (  __context__ , (ushort)( TLIGHTIDX ), UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_RANDOMCOLOR ( __context__ , this ) ) ; 
                __context__.SourceCodeLine = 94;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 95;
                // Random(0, 65535) spans the full ushort range, so any level from fully off to the
                // maximum analog value can appear.
                FSETLEVELSTATE (  __context__ , (ushort)( TLIGHTIDX ), (ushort)( Functions.Random( (ushort)( 0 ), (ushort)( 65535 ) ) )) ; 
                __context__.SourceCodeLine = 96;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 97;
                FSETSWITCHSTATE (  __context__ , (ushort)( TLIGHTIDX ), (ushort)( Functions.Random( (ushort)( 0 ), (ushort)( 1 ) ) )) ; 
                __context__.SourceCodeLine = 91;
                }
            
            
            }
            
        /// <summary>
        /// Handler for INIT. Every handler here follows the same frame: SplusThreadStartCode sets
        /// up the execution context, ObjectCatchHandler receives any exception, and
        /// ObjectFinallyHandler always runs with the same event arguments.
        /// </summary>
        object INIT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 104;
                FRANDOMIZEDEMODATA (  __context__ ) ; 
                
            
        }
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// One handler serves all 100 level inputs. GetLastModifiedArrayIndex picks out which input
    /// fired. For example, a change on the input at index 7 (signal 7) stores that value in
    /// LIGHT[7] and sends it on level feedback 7 (signal 6).
    /// </summary>
    object LIGHT_LEVEL_REQ_OnChange_1 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        ushort TLIGHTIDX = 0;
        
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 110;
            // The index comes from the event arguments instead of a loop, so only the one light
            // that changed is touched.
            TLIGHTIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 111;
            FSETLEVELSTATE (  __context__ , (ushort)( TLIGHTIDX ), (ushort)( LIGHT_LEVEL_REQ[ TLIGHTIDX ] .UshortValue )) ; 
            
        
    }
        
        catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Same flow as the level handler, but for the on/off request. For example, index 3 (signal 103)
/// updates LIGHT[3].ISWITCH and switch feedback signal 102.
/// </summary>
object SWITCH_STATE_REQ_OnChange_2 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    ushort TLIGHTIDX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 117;
        TLIGHTIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 118;
        FSETSWITCHSTATE (  __context__ , (ushort)( TLIGHTIDX ), (ushort)( SWITCH_STATE_REQ[ TLIGHTIDX ] .UshortValue )) ; 
        
    
}
    
    catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Passes the whole global serial input, up to 11 characters, to FSETGLOBALRGBSTATE. One change
/// therefore rewrites the colour of all 100 lights.
/// </summary>
object RGB_GLOBAL_STATE_REQ_OnChange_3 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 122;
        FSETGLOBALRGBSTATE (  __context__ , RGB_GLOBAL_STATE_REQ ) ; 
        
    
}
    
    catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Per-light colour request. For example, a string on index 12 (signal 212) is stored in
/// LIGHT[12].SRGB and sent on RGB feedback signal 211.
/// </summary>
object RGB_STATE_REQ_OnChange_4 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    ushort TLIGHTIDX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 127;
        TLIGHTIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 128;
        FSETRGBSTATE (  __context__ , (ushort)( TLIGHTIDX ), RGB_STATE_REQ[ TLIGHTIDX ]) ; 
        
    
}
    
    catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Object setup. The order matters: the inputs and outputs must exist before handlers can be
/// attached to them, and each array slot must be filled before it is added to its signal list.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new UserModuleClass_HARDWARE_SIMULATOR_REMOVE_ME.SplusNVRAM( this );
    // Each light's structure is created as volatile and registers its attributes without the NVRAM
    // flag, so lights are not kept as non-volatile data.
    LIGHT  = new LIGHTSTRUCT[ 101 ];
    for( uint i = 0; i < 101; i++ )
    {
        LIGHT [i] = new LIGHTSTRUCT( this, true );
        LIGHT [i] .PopulateCustomAttributeList( false );
        
    }
    
    INIT = new Crestron.Logos.SplusObjects.DigitalInput( INIT__DigitalInput__, this );
    m_DigitalInputList.Add( INIT__DigitalInput__, INIT );
    
    // InOutArray is 1-based. Element i+1 gets signal number base+i, and that same base+i key is
    // used to register it in the module's input list.
    LIGHT_LEVEL_REQ = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        // Passing the base constant as well lets the array element be tied to its group's starting
        // signal.
        LIGHT_LEVEL_REQ[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( LIGHT_LEVEL_REQ__AnalogSerialInput__ + i, LIGHT_LEVEL_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( LIGHT_LEVEL_REQ__AnalogSerialInput__ + i, LIGHT_LEVEL_REQ[i+1] );
    }
    
    SWITCH_STATE_REQ = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        SWITCH_STATE_REQ[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SWITCH_STATE_REQ__AnalogSerialInput__ + i, SWITCH_STATE_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SWITCH_STATE_REQ__AnalogSerialInput__ + i, SWITCH_STATE_REQ[i+1] );
    }
    
    LIGHT_LEVEL_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        LIGHT_LEVEL_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( LIGHT_LEVEL_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( LIGHT_LEVEL_FB__AnalogSerialOutput__ + i, LIGHT_LEVEL_FB[i+1] );
    }
    
    SWITCH_STATE_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        SWITCH_STATE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SWITCH_STATE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( SWITCH_STATE_FB__AnalogSerialOutput__ + i, SWITCH_STATE_FB[i+1] );
    }
    
    // Both the global and per-light colour inputs are limited to 11 characters, the same capacity
    // as LIGHTSTRUCT.SRGB.
    RGB_GLOBAL_STATE_REQ = new Crestron.Logos.SplusObjects.StringInput( RGB_GLOBAL_STATE_REQ__AnalogSerialInput__, 11, this );
    m_StringInputList.Add( RGB_GLOBAL_STATE_REQ__AnalogSerialInput__, RGB_GLOBAL_STATE_REQ );
    
    RGB_STATE_REQ = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        RGB_STATE_REQ[i+1] = new Crestron.Logos.SplusObjects.StringInput( RGB_STATE_REQ__AnalogSerialInput__ + i, RGB_STATE_REQ__AnalogSerialInput__, 11, this );
        m_StringInputList.Add( RGB_STATE_REQ__AnalogSerialInput__ + i, RGB_STATE_REQ[i+1] );
    }
    
    RGB_STATE_FB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        RGB_STATE_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( RGB_STATE_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( RGB_STATE_FB__AnalogSerialOutput__ + i, RGB_STATE_FB[i+1] );
    }
    
    
    // One handler instance is attached to every element of an array. The handler then tells the
    // elements apart with GetLastModifiedArrayIndex.
    INIT.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( INIT_OnPush_0, false ) );
    for( uint i = 0; i < 100; i++ )
        LIGHT_LEVEL_REQ[i+1].OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( LIGHT_LEVEL_REQ_OnChange_1, false ) );
        
    for( uint i = 0; i < 100; i++ )
        SWITCH_STATE_REQ[i+1].OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( SWITCH_STATE_REQ_OnChange_2, false ) );
        
    RGB_GLOBAL_STATE_REQ.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( RGB_GLOBAL_STATE_REQ_OnChange_3, false ) );
    for( uint i = 0; i < 100; i++ )
        RGB_STATE_REQ[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( RGB_STATE_REQ_OnChange_4, false ) );
        
    
    // The NVRAM structure is finished and published only after all signals and handlers are in
    // place.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Nothing extra is needed beyond the S+ setup above.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding on to SplusObject.
/// </summary>
public UserModuleClass_HARDWARE_SIMULATOR_REMOVE_ME ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

}

/// <summary>
/// Per-light state: brightness, on/off value and colour text. The SplusStructAttribute ordinals 0,
/// 1 and 2 give the field order within the structure.
/// </summary>
[Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
public class LIGHTSTRUCT : Crestron.Logos.SplusObjects.SplusStructureBase
{

    [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
    public ushort ILEVEL;
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
    public ushort ISWITCH;
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
    public Crestron.Logos.SplusObjects.CrestronString SRGB;
    
    
    /// <summary>
    /// SRGB is allocated here as an ASCII string of at most 11 characters, owned by the module
    /// passed in as the caller.
    /// </summary>
    public LIGHTSTRUCT( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile )
    {
        SRGB  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 11, Owner );
        
    }
    
}

}
