/*
 * Splits each of 64 serial string inputs into five digital outputs, one per leading character: a
 * '1' at a position drives that position's output high, and any other character drives it low.
 * Initialization builds the input and output arrays, registers each signal under its join number,
 * and attaches one shared change handler to every input. When an input changes, the handler finds
 * which array index fired and passes that index and its string to the breakout routine. The
 * routine then writes the five outputs at the same index. Outputs for positions past the end of
 * the string keep their previous values.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

using Amib.Threading;

namespace UserModule_BINARY_BREAKOUT_V01
{
    public class UserModuleClass_BINARY_BREAKOUT_V01 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Base join numbers: the string inputs start at 0, and the five output groups start at 0,
        /// 64, 128, 192 and 256. Group k's output for 1-based index n is therefore registered under
        /// join 64*(k-1)+n-1; for example, OPTION_3 index 5 is join 132.
        /// </summary>
        private const uint OPTIONS_STR__DOLLAR____AnalogSerialInput__ = 0;
        private const uint OPTION_1__DigitalOutput__ = 0;
        private const uint OPTION_2__DigitalOutput__ = 64;
        private const uint OPTION_3__DigitalOutput__ = 128;
        private const uint OPTION_4__DigitalOutput__ = 192;
        private const uint OPTION_5__DigitalOutput__ = 256;
        /// <summary>
        /// All six arrays are 1-based and hold 64 entries, and entry n of every array belongs to
        /// the same channel.
        /// </summary>
        InOutArray<StringInput> OPTIONS_STR__DOLLAR__;
        InOutArray<DigitalOutput> OPTION_1;
        InOutArray<DigitalOutput> OPTION_2;
        InOutArray<DigitalOutput> OPTION_3;
        InOutArray<DigitalOutput> OPTION_4;
        InOutArray<DigitalOutput> OPTION_5;
        
        
        //EVENT MUTEXES
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            /// <summary>
            /// These wrappers turn the base class's bool results into 1 or 0 so callers can treat
            /// them as integers.
            /// </summary>
            public int Reset() { return base.Reset () ? 1 : 0; }
            public int Set() { return base.Set () ? 1 : 0; }
            public int Wait( int timeOutInMs ){ return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex () ? 1 : 0; }
         }
         
         
         	
         	//Functions
         private void FOUTPUTOPTIONS (  SplusExecutionContext __context__, ushort IIDX , CrestronString SOPTIONS ) 
             { 
             // Only the first five characters are examined, and each position is checked against
             // the length before it is read. For "10", OPTION_1 goes high, OPTION_2 goes low, and
             // OPTION_3 to OPTION_5 keep their old states. An empty string changes nothing.
             ushort ILEN = 0;
             
             
             __context__.SourceCodeLine = 28;
             ILEN = (ushort) ( Functions.Length( SOPTIONS ) ) ; 
             __context__.SourceCodeLine = 30;
             if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ILEN >= 1 ) ) ))
                 { 
                 __context__.SourceCodeLine = 30;
                 // Byte positions are 1-based, and 49 is the ASCII digit '1'. Any other character,
                 // such as '0' or a space, writes 0.
                 OPTION_1 [ IIDX ]  .Value = (ushort) ( Functions.BoolToInt ( Byte( SOPTIONS , 1 ) == 49 ) ) ; 
                 } 
             
             __context__.SourceCodeLine = 31;
             if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ILEN >= 2 ) ) ))
                 { 
                 __context__.SourceCodeLine = 31;
                 OPTION_2 [ IIDX ]  .Value = (ushort) ( Functions.BoolToInt ( Byte( SOPTIONS , 2 ) == 49 ) ) ; 
                 } 
             
             __context__.SourceCodeLine = 32;
             if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ILEN >= 3 ) ) ))
                 { 
                 __context__.SourceCodeLine = 32;
                 OPTION_3 [ IIDX ]  .Value = (ushort) ( Functions.BoolToInt ( Byte( SOPTIONS , 3 ) == 49 ) ) ; 
                 } 
             
             __context__.SourceCodeLine = 33;
             if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ILEN >= 4 ) ) ))
                 { 
                 __context__.SourceCodeLine = 33;
                 OPTION_4 [ IIDX ]  .Value = (ushort) ( Functions.BoolToInt ( Byte( SOPTIONS , 4 ) == 49 ) ) ; 
                 } 
             
             __context__.SourceCodeLine = 34;
             if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ILEN >= 5 ) ) ))
                 { 
                 __context__.SourceCodeLine = 34;
                 OPTION_5 [ IIDX ]  .Value = (ushort) ( Functions.BoolToInt ( Byte( SOPTIONS , 5 ) == 49 ) ) ; 
                 } 
             
             
             }
             
         object OPTIONS_STR__DOLLAR___OnChange_0 ( Object __EventInfo__ )
         
             {
             SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
             try
             {
                 // The context started here is paired with ObjectFinallyHandler in the finally
                 // block, which runs even if the breakout throws. Exceptions go to
                 // ObjectCatchHandler rather than escaping the handler.
                 SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                 
                 ushort I = 0;
                 
                 
                 __context__.SourceCodeLine = 41;
                 // Every input shares this handler, so the index of the input that fired selects
                 // both the string to read and the output index to write.
                 I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                 __context__.SourceCodeLine = 42;
                 FOUTPUTOPTIONS (  __context__ , (ushort)( I), ( OPTIONS_STR__DOLLAR__[ I ] )) ; 
                 
                 
             }
             catch(Exception e) { ObjectCatchHandler(e); }
             finally { ObjectFinallyHandler( __SignalEventArg__ ); }
             return this;
            }
            
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // OPTION_2__DigitalOutput__ (64) serves as the element count for every array here, as
            // well as OPTION_2's base join. Each element is stored at i+1 and registered in
            // m_DigitalOutputList under its group's base + i.
            OPTION_1  = new InOutArray<DigitalOutput>( OPTION_2__DigitalOutput__, this );
            for( uint i = 0; i < OPTION_2__DigitalOutput__; i++ )
            {
                OPTION_1[i+1] = new DigitalOutput( OPTION_1__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OPTION_1__DigitalOutput__ + i, OPTION_1[i+1] );
            }
            
            OPTION_2  = new InOutArray<DigitalOutput>( OPTION_2__DigitalOutput__, this );
            for( uint i = 0; i < OPTION_2__DigitalOutput__; i++ )
            {
                OPTION_2[i+1] = new DigitalOutput( OPTION_2__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OPTION_2__DigitalOutput__ + i, OPTION_2[i+1] );
            }
            
            OPTION_3  = new InOutArray<DigitalOutput>( OPTION_2__DigitalOutput__, this );
            for( uint i = 0; i < OPTION_2__DigitalOutput__; i++ )
            {
                OPTION_3[i+1] = new DigitalOutput( OPTION_3__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OPTION_3__DigitalOutput__ + i, OPTION_3[i+1] );
            }
            
            OPTION_4  = new InOutArray<DigitalOutput>( OPTION_2__DigitalOutput__, this );
            for( uint i = 0; i < OPTION_2__DigitalOutput__; i++ )
            {
                OPTION_4[i+1] = new DigitalOutput( OPTION_4__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OPTION_4__DigitalOutput__ + i, OPTION_4[i+1] );
            }
            
            OPTION_5  = new InOutArray<DigitalOutput>( OPTION_2__DigitalOutput__, this );
            for( uint i = 0; i < OPTION_2__DigitalOutput__; i++ )
            {
                OPTION_5[i+1] = new DigitalOutput( OPTION_5__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OPTION_5__DigitalOutput__ + i, OPTION_5[i+1] );
            }
            
            OPTIONS_STR__DOLLAR__  = new InOutArray<StringInput>( OPTION_2__DigitalOutput__, this );
            for( uint i = 0; i < OPTION_2__DigitalOutput__; i++ )
            {
                // Each string input is created with a length of 16, although the breakout reads
                // only the first five characters.
                OPTIONS_STR__DOLLAR__[i+1] = new StringInput( OPTIONS_STR__DOLLAR____AnalogSerialInput__ + i, OPTIONS_STR__DOLLAR____AnalogSerialInput__, 16, this );
                m_StringInputList.Add( OPTIONS_STR__DOLLAR____AnalogSerialInput__ + i, OPTIONS_STR__DOLLAR__[i+1] );
            }
            
            
            // Handlers are attached only after all outputs and inputs exist, so no change event
            // can run the breakout against arrays that are still being built.
            for( uint i = 0; i < OPTION_2__DigitalOutput__; i++ )
                OPTIONS_STR__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( OPTIONS_STR__DOLLAR___OnChange_0, false ) );
                
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Nothing is set up here; all signal wiring happens in LogosSplusInitialize.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            
        }
        
        public UserModuleClass_BINARY_BREAKOUT_V01 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
        /// </summary>
        public int IsNull( object obj ) { return (obj == null) ? 1 : 0; }
        
        
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Declares no members, so this module keeps no values in nonvolatile memory.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
    }
}
