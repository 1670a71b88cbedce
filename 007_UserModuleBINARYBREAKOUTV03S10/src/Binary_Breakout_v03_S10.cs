/*
 * Turns each of ten serial strings into ten on/off outputs, one per character position. When any
 * string input changes, the change handler gets the 1-based index of that input and passes its
 * current text to FOUTPUTOPTIONS. That routine sets output group k at the same index high when
 * character k is the byte 49 ('1') and low otherwise. Groups OPTION_1 to OPTION_10 stand for
 * character positions, and the index inside each group is the input number. LogosSplusInitialize
 * must run first: it builds every array, registers the signals with the base class under their
 * join offsets, and attaches the one shared handler to all ten inputs.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_BINARY_BREAKOUT_V03_S10
{
    public class UserModuleClass_BINARY_BREAKOUT_V03_S10 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Join base for the string inputs: input n (1-based) is registered under number n-1, so
        /// inputs take 0 through 9.
        /// </summary>
        private const uint OPTIONS_STR__DOLLAR____AnalogSerialInput__ = 0;
        /// <summary>
        /// Output groups are spaced ten apart, one block of ten joins per character position; for
        /// example OPTION_3 element 4 is registered as 20 + 3 = 23.
        /// </summary>
        private const uint OPTION_1__DigitalOutput__ = 0;
        private const uint OPTION_2__DigitalOutput__ = 10;
        private const uint OPTION_3__DigitalOutput__ = 20;
        private const uint OPTION_4__DigitalOutput__ = 30;
        private const uint OPTION_5__DigitalOutput__ = 40;
        private const uint OPTION_6__DigitalOutput__ = 50;
        private const uint OPTION_7__DigitalOutput__ = 60;
        private const uint OPTION_8__DigitalOutput__ = 70;
        private const uint OPTION_9__DigitalOutput__ = 80;
        private const uint OPTION_10__DigitalOutput__ = 90;

        /// <summary>
        /// Ten string inputs, indexed 1 to 10, each created with a 32-character limit; only the
        /// first ten characters ever affect an output.
        /// </summary>
        InOutArray<StringInput> OPTIONS_STR__DOLLAR__;
        /// <summary>
        /// OPTION_k[n] reflects character k of string input n; the ten OPTION fields follow this
        /// same pattern.
        /// </summary>
        InOutArray<DigitalOutput> OPTION_1;
        InOutArray<DigitalOutput> OPTION_2;
        InOutArray<DigitalOutput> OPTION_3;
        InOutArray<DigitalOutput> OPTION_4;
        InOutArray<DigitalOutput> OPTION_5;
        InOutArray<DigitalOutput> OPTION_6;
        InOutArray<DigitalOutput> OPTION_7;
        InOutArray<DigitalOutput> OPTION_8;
        InOutArray<DigitalOutput> OPTION_9;
        InOutArray<DigitalOutput> OPTION_10;

        SplusNVRAM _SplusNVRAM = null;

        /// <summary>
        /// The NVRAM structure declares no fields, so it persists nothing for this module.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM(SplusObject __caller__) : base(__caller__){}

        }

        

        /// <summary>
        /// Decodes one string into the outputs at index IIDX of all ten groups. For example, "1010"
        /// on input 3 sets OPTION_1[3]=1, OPTION_2[3]=0, OPTION_3[3]=1 and OPTION_4[3]=0. It leaves
        /// OPTION_5[3] through OPTION_10[3] at whatever they held before, because those positions
        /// are past the string's length.
        /// </summary>
        private void FOUTPUTOPTIONS(SplusExecutionContext __context__, ushort IIDX, CrestronString SOPTIONS) 
            { 
            ushort LENGTH = 0;
            
            
            __context__.SourceCodeLine = 34;
            // The length is read once and decides which positions exist; an empty string changes
            // no output at all.
            LENGTH = (ushort) ( Functions.Length( SOPTIONS ) ) ; 
            __context__.SourceCodeLine = 36;
            // Each position is tested only when the string reaches it, so a shorter string never
            // reads past its end.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 1 ) ))  ) 
                {
                __context__.SourceCodeLine = 36;
                // Byte takes a 1-based position here. The comparison gives 1 only for byte 49, so
                // '0', a space or any other character drives the output low.
                OPTION_1 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 1 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 37;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 2 ) ))  ) 
                {
                __context__.SourceCodeLine = 37;
                OPTION_2 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 2 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 38;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 3 ) ))  ) 
                {
                __context__.SourceCodeLine = 38;
                OPTION_3 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 3 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 39;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 4 ) ))  ) 
                {
                __context__.SourceCodeLine = 39;
                OPTION_4 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 4 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 40;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 5 ) ))  ) 
                {
                __context__.SourceCodeLine = 40;
                OPTION_5 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 5 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 41;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 6 ) ))  ) 
                {
                __context__.SourceCodeLine = 41;
                OPTION_6 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 6 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 42;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 7 ) ))  ) 
                {
                __context__.SourceCodeLine = 42;
                OPTION_7 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 7 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 43;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 8 ) ))  ) 
                {
                __context__.SourceCodeLine = 43;
                OPTION_8 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 8 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 44;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 9 ) ))  ) 
                {
                __context__.SourceCodeLine = 44;
                OPTION_9 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 9 ) ) == 49 ) ) ; 
                }
            
            __context__.SourceCodeLine = 45;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTH >= 10 ) ))  ) 
                {
                __context__.SourceCodeLine = 45;
                // Characters from position 11 onward have no output group and are ignored.
                OPTION_10 [ IIDX] .Value = (ushort) ( Functions.BoolToInt( Byte( SOPTIONS , (int)( 10 ) ) == 49 ) ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Runs on a serial change of any of the ten string inputs. The index it reads from the
        /// event selects both the input whose text is decoded and the output slot written in every
        /// group.
        /// </summary>
        object OPTIONS_STR__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        {
            SignalEventArgs EventInfo = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(EventInfo);
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 52;
                // Returns the 1-based array index of the input that fired, which matches the
                // 1-based indexing used by the InOutArray fields.
                I = (ushort) ( Functions.GetLastModifiedArrayIndex( EventInfo ) ) ; 
                __context__.SourceCodeLine = 53;
                // The current value of the changed input is read here, so the outputs follow the
                // latest text rather than a stored copy.
                FOUTPUTOPTIONS ( __context__ , (ushort)( I ), OPTIONS_STR__DOLLAR__ [ I ] ) ; 
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( EventInfo ); }
            return this;
            
        }
        
    /// <summary>
    /// Builds every signal array and registers each element with the base class's input and output
    /// lists using its join offset. The change handlers are attached only after the string inputs
    /// exist.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        OPTION_1  = new InOutArray<DigitalOutput>( 10, this );
        // Loop variable i runs 0 to 9 while the array is filled at i+1, so elements 1 to 10 get
        // joins base+0 to base+9.
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_1[i+1] = new DigitalOutput( OPTION_1__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_1__DigitalOutput__ + i, OPTION_1[i+1] );
        }
        
        OPTION_2  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_2[i+1] = new DigitalOutput( OPTION_2__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_2__DigitalOutput__ + i, OPTION_2[i+1] );
        }
        
        OPTION_3  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_3[i+1] = new DigitalOutput( OPTION_3__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_3__DigitalOutput__ + i, OPTION_3[i+1] );
        }
        
        OPTION_4  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_4[i+1] = new DigitalOutput( OPTION_4__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_4__DigitalOutput__ + i, OPTION_4[i+1] );
        }
        
        OPTION_5  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_5[i+1] = new DigitalOutput( OPTION_5__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_5__DigitalOutput__ + i, OPTION_5[i+1] );
        }
        
        OPTION_6  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_6[i+1] = new DigitalOutput( OPTION_6__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_6__DigitalOutput__ + i, OPTION_6[i+1] );
        }
        
        OPTION_7  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_7[i+1] = new DigitalOutput( OPTION_7__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_7__DigitalOutput__ + i, OPTION_7[i+1] );
        }
        
        OPTION_8  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_8[i+1] = new DigitalOutput( OPTION_8__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_8__DigitalOutput__ + i, OPTION_8[i+1] );
        }
        
        OPTION_9  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_9[i+1] = new DigitalOutput( OPTION_9__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_9__DigitalOutput__ + i, OPTION_9[i+1] );
        }
        
        OPTION_10  = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            OPTION_10[i+1] = new DigitalOutput( OPTION_10__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OPTION_10__DigitalOutput__ + i, OPTION_10[i+1] );
        }
        
        // String inputs are created after all outputs, so every output array is populated before
        // any change handler can be attached.
        OPTIONS_STR__DOLLAR__  = new InOutArray<StringInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            // The second argument repeats the base join and 32 is the maximum stored length of
            // each input.
            OPTIONS_STR__DOLLAR__[i+1] = new StringInput( OPTIONS_STR__DOLLAR____AnalogSerialInput__ + i, OPTIONS_STR__DOLLAR____AnalogSerialInput__, 32, this );
            m_StringInputList.Add( OPTIONS_STR__DOLLAR____AnalogSerialInput__ + i, OPTIONS_STR__DOLLAR__[i+1] );
        }
        
        
        // All ten inputs share one handler instance; the handler separates them by the last
        // modified array index rather than by separate methods.
        for( uint i = 0; i < 10; i++ )
            OPTIONS_STR__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( OPTIONS_STR__DOLLAR___OnChange_0, false ) );
        
        // Builds the attribute list for the field-less NVRAM struct before it is handed to the
        // base class.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// No SIMPL# initialization is needed; all setup happens in LogosSplusInitialize.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base constructor.
    /// </summary>
    public UserModuleClass_BINARY_BREAKOUT_V03_S10 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ){}
    
    /// <summary>
    /// Wraps CEvent so that the results of Reset, Set and Wait come back as 1 for true and 0 for
    /// false instead of bool.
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
    /// Wraps CMutex in the same way, so WaitForMutex returns 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
     /// <summary>
     /// Returns 1 for a null reference and 0 otherwise, giving an integer result in place of a
     /// bool.
     /// </summary>
     public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    
}
}
