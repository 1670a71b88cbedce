/*
 * Counts how many of twenty digital fault inputs are high and publishes the count three ways: as
 * an analog value, as a plain string, and as an HTML paragraph. Initialization builds the inputs
 * and outputs, registers each under its index, and attaches one shared change handler to every
 * input. Any input change runs the counting routine, which pauses, then reads all twenty inputs
 * afresh. The outputs therefore reflect the input states as they stand after the pause, whichever
 * input triggered it.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_FAULT_COUNTER_V1
{
    public class UserModuleClass_FAULT_COUNTER_V1 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Registration indices: the twenty fault inputs take indices 0 through 19 from this base,
        /// and the three outputs take 0, 1 and 2.
        /// </summary>
        private const uint FAULTS__DigitalInput__ = 0;
        private const uint COUNTANA__AnalogSerialOutput__ = 0;
        private const uint COUNT_HTML__DOLLAR____AnalogSerialOutput__ = 1;
        private const uint COUNT__DOLLAR____AnalogSerialOutput__ = 2;
        
        InOutArray<DigitalInput> FAULTS;
        AnalogOutput COUNTANA;
        StringOutput COUNT_HTML__DOLLAR__;
        StringOutput COUNT__DOLLAR__;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Recomputes the total from scratch on each call rather than keeping a running count, so
        /// the result never depends on which input changed or how many changes arrived.
        /// </summary>
        private void FNCOUNT (SplusExecutionContext __context__) 
            { 
            ushort I = 0;
            
            ushort FLTCOUNT = 0;
            
            
            __context__.SourceCodeLine = 134;
            // Pauses before reading the inputs, so the count is taken after the pause rather than
            // at the moment of the change.
            Functions.Delay ( (ushort) ( 100 ) ) ; 
            __context__.SourceCodeLine = 137;
            FLTCOUNT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 139;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)20;
            int __FN_FORSTEP_VAL__1 = (int)1;  
            // Walks indices 1 through 20 inclusive, because initialization fills the array from
            // index 1. The step is positive, so only the first half of the condition applies. For
            // example, with inputs 3 and 7 high the count ends at 2.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 141;
                if ( Functions.TestForTrue  ( ( FAULTS[ I ].Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 141;
                    FLTCOUNT = (ushort) ( (FLTCOUNT + 1) ) ; 
                    }
                
                __context__.SourceCodeLine = 139;
                } 
            
            __context__.SourceCodeLine = 144;
            COUNTANA  .Value = (ushort) ( FLTCOUNT ) ; 
            __context__.SourceCodeLine = 146;
            // A zero count writes "None" to the plain output and a green HTML paragraph, then
            // returns. Any other count, say 3, writes "3" and a red paragraph reading "3 Faults".
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FLTCOUNT == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 149;
                COUNT__DOLLAR__  .UpdateValue ( "None"  ) ; 
                __context__.SourceCodeLine = 150;
                COUNT_HTML__DOLLAR__  .UpdateValue ( "<P><FONT color=\"#33cc33\" >None</FONT></P>"  ) ; 
                __context__.SourceCodeLine = 151;
                return ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 155;
                COUNT__DOLLAR__  .UpdateValue ( Functions.ItoA (  (int) ( FLTCOUNT ) )  ) ; 
                __context__.SourceCodeLine = 156;
                COUNT_HTML__DOLLAR__  .UpdateValue ( "<P><FONT color=\"#ff0000\" >" + Functions.ItoA (  (int) ( FLTCOUNT ) ) + " Faults</FONT></P>"  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Handler shared by every fault input. It sets up an execution context for the event and
        /// runs the count. Exceptions go to the base catch handler, and the finally handler runs
        /// whether or not the count succeeds.
        /// </summary>
        object FAULTS_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs _localargs = (SignalEventArgs)__EventInfo__; 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(_localargs);
                __context__.SourceCodeLine = 184;
                FNCOUNT (  __context__  ) ; 
            }
            catch (Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(_localargs);
            }
            return this;
            
        }
        
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        FAULTS  = new InOutArray<DigitalInput>( 20, this );
        
        // Array slot i+1 receives the input registered under index i, so slot 1 maps to index 0.
        for( uint i = 0; i < 20; i++ )
        {
            FAULTS [i+1] = new Crestron.Logos.SplusObjects.DigitalInput( FAULTS__DigitalInput__ + i, FAULTS__DigitalInput__, this );
            m_DigitalInputList.Add( FAULTS__DigitalInput__ + i, FAULTS [i+1] );
        }
        
        COUNTANA = new Crestron.Logos.SplusObjects.AnalogOutput( COUNTANA__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COUNTANA__AnalogSerialOutput__, COUNTANA );
        
        COUNT_HTML__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( COUNT_HTML__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( COUNT_HTML__DOLLAR____AnalogSerialOutput__, COUNT_HTML__DOLLAR__ );
        
        COUNT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( COUNT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( COUNT__DOLLAR____AnalogSerialOutput__, COUNT__DOLLAR__ );
        
        // Every input gets the same handler, so a change on any of the twenty triggers a full
        // recount.
        for( uint i = 0; i < 20; i++ )
            FAULTS[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( FAULTS_OnChange_0, false ) );
        
        // The NVRAM structure declares no fields, so no values are kept in it.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_FAULT_COUNTER_V1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result rather than a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Wraps the event so that its bool results come back as 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        
        public int Set() { return base.Set() ? 1 : 0; }
        
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps the mutex so that a wait result comes back as 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
