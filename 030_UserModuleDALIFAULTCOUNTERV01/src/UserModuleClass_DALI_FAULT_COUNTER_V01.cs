/*
 * Counts DALI ballasts that report a lamp or emergency error in the shared LC_ENG_Json.LC_Engine
 * data, and publishes the total to Crestron signals. LogosSplusInitialize creates the UPDATE input
 * and three outputs, and hooks changes on UPDATE to UPDATE_OnChange_0. That handler runs
 * FUPDATECOUNT inside the S+ thread-start, catch and finally handlers. FUPDATECOUNT rescans the
 * whole ballast array on every call. It writes the count as an analog value, a plain string and an
 * HTML string whose colour depends on whether any fault was found. No count is kept between calls.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_DALI_FAULT_COUNTER_V01
{
    public class UserModuleClass_DALI_FAULT_COUNTER_V01 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// These are the signal indices used to register each input and output. The two string
        /// outputs take 1 and 2 because they share one analog/serial numbering with COUNTANA at 0.
        /// </summary>
        const uint UPDATE__DigitalInput__ = 0;
        const uint COUNTANA__AnalogSerialOutput__ = 0;
        const uint COUNT_HTML__DOLLAR____AnalogSerialOutput__ = 1;
        const uint COUNT__DOLLAR____AnalogSerialOutput__ = 2;
        
        Crestron.Logos.SplusObjects.DigitalInput UPDATE;
        Crestron.Logos.SplusObjects.AnalogOutput COUNTANA;
        Crestron.Logos.SplusObjects.StringOutput COUNT_HTML__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput COUNT__DOLLAR__;
        
        SplusNVRAM _SplusNVRAM;
        
        public UserModuleClass_DALI_FAULT_COUNTER_V01(string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType) : base(InstanceName, ReferenceID, nEncodingType)
        {
            
            
        }
        
        /// <summary>
        /// Recomputes the fault count from zero on each call. It reads LC_Engine directly, so the
        /// result reflects the engine's state at the moment the call runs.
        /// </summary>
        private void FUPDATECOUNT (  SplusExecutionContext __context__ ) 
            { 
            ushort _ii_ = 0;
            ushort COUNT = 0;
            
            __context__.SourceCodeLine = 35;
            COUNT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 37;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
            // The loop visits indices 0 through iDaliBallastCount inclusive, so DaliBallasts must
            // hold at least iDaliBallastCount + 1 entries. With a count of 0, index 0 is still
            // read once.
            ushort __FN_FOREND_VAL__1 = (ushort) ( LC_ENG_Json . LC_Engine.iDaliBallastCount ) ;
            int __FN_FORSTEP_VAL__1 = (int)1; 
            _ii_ = __FN_FORSTART_VAL__1;
            while ((__FN_FORSTEP_VAL__1 > 0 && _ii_ >= __FN_FORSTART_VAL__1 && _ii_ <= __FN_FOREND_VAL__1) || (__FN_FORSTEP_VAL__1 < 0 && _ii_ <= __FN_FORSTART_VAL__1 && _ii_ >= __FN_FOREND_VAL__1))
                { 
                __context__.SourceCodeLine = 40;
                // A ballast adds only one to the count even when both LampError and EmError are
                // positive. For example, errors on ballasts 1 and 3 give COUNT 2.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( (Functions.TestForTrue ( Functions.BoolToInt( LC_ENG_Json.LC_Engine.DaliBallasts[ _ii_ ].LampError > 0 ) ) || Functions.TestForTrue ( Functions.BoolToInt( LC_ENG_Json.LC_Engine.DaliBallasts[ _ii_ ].EmError > 0 ) ))) )) 
                    { 
                    __context__.SourceCodeLine = 42;
                    COUNT = (ushort) ( COUNT + 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 37;
                _ii_  += (ushort)__FN_FORSTEP_VAL__1; 
                }
            
            __context__.SourceCodeLine = 47;
            // The analog output receives the raw number before either string branch runs, so a
            // count of 0 is sent here as well.
            COUNTANA  .Value = (ushort) ( COUNT ) ; 
            __context__.SourceCodeLine = 49;
            // When there are zero faults, both string outputs show the text None in green instead
            // of a numeral.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( COUNT == 0 )) ) 
                { 
                __context__.SourceCodeLine = 52;
                COUNT__DOLLAR__  .UpdateValue ( "None"  ) ; 
                __context__.SourceCodeLine = 53;
                COUNT_HTML__DOLLAR__  .UpdateValue ( "<P><FONT color=\"#33cc33\" >None</FONT></P>"  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 58;
                COUNT__DOLLAR__  .UpdateValue ( Functions.ItoA (  (int) ( COUNT ) )  ) ; 
                __context__.SourceCodeLine = 59;
                // With COUNT 2, COUNT$ gets just 2, while this output gets a red HTML paragraph
                // reading 2 Faults.
                COUNT_HTML__DOLLAR__  .UpdateValue ( "<P><FONT color=\"#ff0000\" >" + Functions.ItoA (  (int) ( COUNT ) ) + " Faults</FONT></P>"  ) ; 
                }
            
            
            }
            
        object UPDATE_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
            
            try
            {
                // SplusThreadStartCode supplies the context that FUPDATECOUNT takes. Any exception
                // goes to ObjectCatchHandler, and ObjectFinallyHandler runs with the same args
                // whether or not the call fails.
                SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
                __context__.SourceCodeLine = 70;
                FUPDATECOUNT (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __args__ ); }
            return this;
            
        }
        
    public override void LogosSplusInitialize()
    {
         // NVRAM is created first but is only assigned to the base NVRAM property after all
         // signals are registered. Its structure declares no fields.
         _SplusNVRAM = new SplusNVRAM( this );
        
        UPDATE = new Crestron.Logos.SplusObjects.DigitalInput( UPDATE__DigitalInput__, this );
        m_DigitalInputList.Add( UPDATE__DigitalInput__, UPDATE );
        
        COUNTANA = new Crestron.Logos.SplusObjects.AnalogOutput( COUNTANA__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COUNTANA__AnalogSerialOutput__, COUNTANA );
        
        COUNT_HTML__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( COUNT_HTML__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( COUNT_HTML__DOLLAR____AnalogSerialOutput__, COUNT_HTML__DOLLAR__ );
        
        COUNT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( COUNT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( COUNT__DOLLAR____AnalogSerialOutput__, COUNT__DOLLAR__ );
        
        
        // Without this registration, FUPDATECOUNT is never called and none of the outputs are
        // written.
        UPDATE.OnDigitalChange.Add( new InputChangeHandlerWrapper( UPDATE_OnChange_0, false ) );
        
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public int IsNull( object obj ) { return obj == null ? 1 : 0; }
    
    /// <summary>
    /// These wrappers return the base event and mutex results as the integers 1 or 0 instead of
    /// bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public new void Close() { base.Close(); }
        
        public new int Reset() {return base.Reset() ? 1 : 0;}
        public new int Set() {return base.Set() ? 1 : 0;}
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public new void Close() { base.Close(); }
        
        public new void ReleaseMutex() {base.ReleaseMutex();}
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        
    }
}
