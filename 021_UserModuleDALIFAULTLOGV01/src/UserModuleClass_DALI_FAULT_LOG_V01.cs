/*
 * Builds a fault report for the DALI ballasts held by LC_ENG_Json.LC_Engine and sends it out line
 * by line on the ERRORLOG$ serial output when either digital input is pushed. Both push handlers
 * call FNBUILDLOG, which emits a DELETEFILE line, pauses, then walks the ballast array and formats
 * one comma-separated row per ballast, turning lamp and emergency error codes into words through
 * FNPASSFAIL. LOGTOFILE is the only writer of STOREDLOG and the output, so each call replaces the
 * previous line rather than appending. LogosSplusInitialize must run first, since it creates the
 * signals, the string buffer and the handler bindings.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_DALI_FAULT_LOG_V01
{
    public class UserModuleClass_DALI_FAULT_LOG_V01 : SplusObject
    {
        /// <summary>
        /// Static, so a single instance is shared by every instance of this module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        Crestron.Logos.SplusObjects.DigitalInput TRIGGERDAILY;
        Crestron.Logos.SplusObjects.DigitalInput UPDATELOG;
        Crestron.Logos.SplusObjects.StringOutput ERRORLOG__DOLLAR__;
        CrestronString STOREDLOG;
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        /// <summary>
        /// Created in LogosSplusInitialize and then handed to NVRAM; the structure declares no
        /// fields of its own.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 integers instead of bools.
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
        /// Wraps CMutex the same way, turning the WaitForMutex bool into 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
    
        
        /// <summary>
        /// Maps a ballast error code to a status word: 0 gives PASS, 1 gives FAIL, 3 gives MISSING.
        /// Any other value, such as 2, falls through every branch and returns PF as created, with
        /// no text set. The result holds at most 20 ASCII characters.
        /// </summary>
        CrestronString FNPASSFAIL (  SplusExecutionContext __context__, ushort VALUE ) 
            { 
            CrestronString PF;
            PF  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            
            __context__.SourceCodeLine = 45;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE == 0))  ) ) 
                {
                __context__.SourceCodeLine = 47;
                PF  .UpdateValue ( "PASS"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 48;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE == 3))  ) ) 
                    {
                    __context__.SourceCodeLine = 49;
                    PF  .UpdateValue ( "MISSING"  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 50;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 51;
                        PF  .UpdateValue ( "FAIL"  ) ; 
                        }
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 53;
            return ( PF ) ; 
            
            }
        
        /// <summary>
        /// Replaces STOREDLOG with the text plus a CR LF pair and then drives ERRORLOG$ with it, so
        /// the output carries one line per call, not a growing log. STOREDLOG holds at most 200
        /// characters, which bounds each line.
        /// </summary>
        private void LOGTOFILE (  SplusExecutionContext __context__, CrestronString TEXT ) 
            { 
            __context__.SourceCodeLine = 60;
            STOREDLOG  .UpdateValue ( TEXT + "\x0D\x0A"  ) ; 
            __context__.SourceCodeLine = 62;
            ERRORLOG__DOLLAR__  .UpdateValue ( STOREDLOG  ) ; 
            
            }
        
        /// <summary>
        /// Emits the whole report in order: the DELETEFILE marker, a pause of 300 passed to
        /// Functions.Delay, then one row per ballast.
        /// </summary>
        private void FNBUILDLOG (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            ushort ERRORCOUNT = 0;
            
            CrestronString LOG;
            LOG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 200, this );
            
            
            __context__.SourceCodeLine = 73;
            ERRORCOUNT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 75;
            // Sent through the same path as the rows, so it reaches ERRORLOG$ before any ballast
            // line.
            LOGTOFILE (  __context__ , "DELETEFILE") ; 
            __context__.SourceCodeLine = 77;
            // Removing this sends the first ballast row straight after the marker with no gap.
            Functions.Delay ( (int) ( 300 ) ) ; 
            __context__.SourceCodeLine = 80;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)LC_ENG_Json.LC_Engine.iDaliBallastCount; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 85;
                ushort __FN_ARG_6__ = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ I ].LampError ) ;
                ushort __FN_ARG_7__ = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ I ].EmError ) ;
                // Row fields in order are index, IPID, loop, group and address (each cast to short
                // and written as decimal), then Btype, lamp status and emergency status. For
                // example, a ballast with LampError 0 and EmError 1 ends in PASS,FAIL. LOG holds
                // up to 200 characters.
                MakeString ( LOG , "{0:d},{1:d},{2:d},{3:d},{4:d},{5},{6},{7}", (short)I, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ I ].IPID, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ I ].loop, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ I ].group, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ I ].address, LC_ENG_Json.LC_Engine.DaliBallasts[ I ].Btype, FNPASSFAIL( __context__ , __FN_ARG_6__), FNPASSFAIL( __context__ , __FN_ARG_7__)) ; 
                __context__.SourceCodeLine = 88;
                LOGTOFILE (  __context__ , LOG) ; 
                __context__.SourceCodeLine = 90;
                // A ballast adds 1 if either code is nonzero, so a lamp fault and an emergency
                // fault on the same ballast count once, not twice.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( LC_ENG_Json.LC_Engine.DaliBallasts[ I ].LampError ) || Functions.TestForTrue( LC_ENG_Json.LC_Engine.DaliBallasts[ I ].EmError ) ) ))  ) 
                    {
                    __context__.SourceCodeLine = 92;
                    ERRORCOUNT = (ushort) ( (ERRORCOUNT + 1) ) ; 
                    }
                
                __context__.SourceCodeLine = 80;
                } 
            
            
            }
            
        /// <summary>
        /// Runs the full report; an exception goes to ObjectCatchHandler, and ObjectFinallyHandler
        /// runs either way.
        /// </summary>
        object TRIGGERDAILY_OnPush_0 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 107;
                FNBUILDLOG (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Same body as the daily trigger, so both inputs produce an identical report.
    /// </summary>
    object UPDATELOG_OnPush_1 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 113;
            FNBUILDLOG (  __context__  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Signal objects are built and registered under their index constants before the push handlers
    /// are attached, since the handlers are added to those objects.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        STOREDLOG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 200, this );
        
        TRIGGERDAILY = new Crestron.Logos.SplusObjects.DigitalInput( TRIGGERDAILY__DigitalInput__, this );
        m_DigitalInputList.Add( TRIGGERDAILY__DigitalInput__, TRIGGERDAILY );
        
        UPDATELOG = new Crestron.Logos.SplusObjects.DigitalInput( UPDATELOG__DigitalInput__, this );
        m_DigitalInputList.Add( UPDATELOG__DigitalInput__, UPDATELOG );
        
        ERRORLOG__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ERRORLOG__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORLOG__DOLLAR____AnalogSerialOutput__, ERRORLOG__DOLLAR__ );
        
        
        TRIGGERDAILY.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRIGGERDAILY_OnPush_0, false ) );
        UPDATELOG.OnDigitalPush.Add( new InputChangeHandlerWrapper( UPDATELOG_OnPush_1, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_DALI_FAULT_LOG_V01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result rather than a bool.
    /// </summary>
    public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
    
    
    /// <summary>
    /// Slot indices: the two digital inputs take 0 and 1, and the single serial output takes 0 in
    /// its own list.
    /// </summary>
    const uint TRIGGERDAILY__DigitalInput__ = 0;
    const uint UPDATELOG__DigitalInput__ = 1;
    const uint ERRORLOG__DOLLAR____AnalogSerialOutput__ = 0;
    
}

}
