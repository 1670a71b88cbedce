/*
 * Breaks out each of 64 analog switch inputs into three digital outputs, one for each switch
 * position from 1 to 3. LogosSplusInitialize builds the 64-input and 192-output arrays and
 * attaches the same change handler to every input. When an input changes, the handler finds which
 * input it was and passes that index and its value to FSWITCH. FSWITCH rewrites that input's three
 * outputs through _FSETOPTIONFORINPUT, so at most one of them is high. Outputs are grouped in
 * banks of 64 by position, not by input.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_ANALOG_SWITCH_BREAKOUT_V01
{
    public class UserModuleClass_ANALOG_SWITCH_BREAKOUT_V01 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Signal numbering for both arrays starts at zero, and element i+1 of each array is
        /// registered under this base plus i.
        /// </summary>
        const uint SWITCH_IN__AnalogSerialInput__ = 0;
        const uint SWITCH_OUT__DigitalOutput__ = 0;
        InOutArray<AnalogInput> SWITCH_IN;
        InOutArray<DigitalOutput> SWITCH_OUT;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Maps a 1-based input index (1 to 64) and a position (1 to 3) to an output in that
        /// position's bank of 64, using output = (option − 1) × 64 + input. For input 5 at option
        /// 3, that gives 2 × 64 + 5 = 133.
        /// </summary>
        void _FSETOPTIONFORINPUT (SplusExecutionContext __context__, ushort IINPUT, ushort IOPTION, ushort IVALUE) 
            { 
            ushort VOUTPUT = 0;
            
            __context__.SourceCodeLine = 25;
            VOUTPUT = (ushort) (((IOPTION - 1) * 64) + IINPUT); 
            __context__.SourceCodeLine = 26;
            SWITCH_OUT [ VOUTPUT] . Value = (ushort) ( IVALUE ) ; 
            }
            
        /// <summary>
        /// Writes all three outputs on every call, so the output for the previous position is
        /// cleared. A value of 2 on input 5 sets outputs 5, 69 and 133 to 0, 1 and 0. A value of 0,
        /// or any value above 3, matches no position and drives all three outputs low.
        /// </summary>
        void FSWITCH (SplusExecutionContext __context__, ushort IINDEX, ushort IVALUE) 
            { 
            __context__.SourceCodeLine = 31;
            _FSETOPTIONFORINPUT (  __context__ , (ushort)( IINDEX ), (ushort)( 1 ), (ushort)( Functions.BoolToInt ( (IVALUE == 1) ) )) ; 
            __context__.SourceCodeLine = 32;
            _FSETOPTIONFORINPUT (  __context__ , (ushort)( IINDEX ), (ushort)( 2 ), (ushort)( Functions.BoolToInt ( (IVALUE == 2) ) )) ; 
            __context__.SourceCodeLine = 33;
            _FSETOPTIONFORINPUT (  __context__ , (ushort)( IINDEX ), (ushort)( 3 ), (ushort)( Functions.BoolToInt ( (IVALUE == 3) ) )) ; 
            
            }
            
        object SWITCH_IN_OnChange_0 ( Object __EventInfo__ )
        
            { 
            try
            {
                Crestron.Logos.SplusObjects.SignalEventArgs __eArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs) __EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eArgs__);
                ushort VINDEX = 0;
                
                
                __context__.SourceCodeLine = 40;
                // The index is 1-based, matching the i+1 slots filled in LogosSplusInitialize, so
                // it can go straight to FSWITCH.
                VINDEX = (ushort) (Functions.GetLastModifiedArrayIndex( __eArgs__ )); 
                __context__.SourceCodeLine = 41;
                FSWITCH (  __context__ , (ushort)( VINDEX ), (ushort)( SWITCH_IN[ VINDEX ] . UshortValue )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        // There are 64 inputs × 3 positions = 192 outputs. The highest, input 64 at position 3,
        // maps to 128 + 64 = 192.
        SWITCH_OUT  = new InOutArray<DigitalOutput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            SWITCH_OUT[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SWITCH_OUT__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SWITCH_OUT__DigitalOutput__ + i, SWITCH_OUT[i+1] );
        }
        
        SWITCH_IN  = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            SWITCH_IN[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SWITCH_IN__AnalogSerialInput__ + i, SWITCH_IN__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SWITCH_IN__AnalogSerialInput__ + i, SWITCH_IN[i+1] );
        }
        
        for( uint i = 0; i < 64; i++ )
        {
            // Every input gets the same handler, which tells the inputs apart by the last modified
            // array index.
            SWITCH_IN[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SWITCH_IN_OnChange_0, false ) );
        }
        

        _SplusNVRAM.PopulateCustomAttributeList( true );
        NVRAM = _SplusNVRAM;
        
    }   
        
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_ANALOG_SWITCH_BREAKOUT_V01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, an integer rather than a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    };
    
    /// <summary>
    /// Exposes the bool results of the base event calls as 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public new void Close() { base.Close(); }
        public new int Reset() { return base.Reset() ? 1 : 0; }
        public new int Set() { return base.Set() ? 1 : 0; }
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
      /// <summary>
      /// Exposes the bool result of the base mutex wait as 1 or 0.
      /// </summary>
      public class __CMutex__ : CMutex
      {
      public __CMutex__() : base() {}
      public new void Close() { base.Close(); }
      public new void ReleaseMutex() { base.ReleaseMutex(); }
      public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
      }
       }
}
