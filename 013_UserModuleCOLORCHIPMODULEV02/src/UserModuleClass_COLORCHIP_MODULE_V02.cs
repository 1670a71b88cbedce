/*
 * Converts up to 100 hex colour strings into per-channel analog outputs for colour chips. A change
 * on any string input runs a handler that reads which array slot changed and passes that slot's
 * string to FSETRGBA. FSETRGBA asks the shared colour-functions module to split the string into
 * numeric components and writes red, green and blue to the same slot of the output arrays. When
 * all three channels are zero, two extra component slots decide between two fixed tint colours and
 * plain black.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using UserModule_COLOR_FUNCTIONS_V02;
namespace UserModule_COLORCHIP_MODULE_V02
{
    public class UserModuleClass_COLORCHIP_MODULE_V02 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Each signal group gets its own base number, spaced 100 apart, so the 100 entries of each
        /// array get distinct keys in the module's signal lists; for example BLUE slot 5 registers
        /// as 200 + 4 = 204.
        /// </summary>
        const uint HEX_IN_STR__DOLLAR____AnalogSerialInput__ = 0;
        const uint RED__AnalogSerialOutput__ = 0;
        const uint GREEN__AnalogSerialOutput__ = 100;
        const uint BLUE__AnalogSerialOutput__ = 200;
        const uint ALPHA__AnalogSerialOutput__ = 300;
        InOutArray<StringInput> HEX_IN_STR__DOLLAR__;
        InOutArray<AnalogOutput> RED;
        InOutArray<AnalogOutput> GREEN;
        InOutArray<AnalogOutput> BLUE;
        InOutArray<AnalogOutput> ALPHA;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps the base event so Reset, Set and Wait report their boolean results as 1 or 0
        /// integers.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close()
            { base.Close(); }
            
            public int Reset()
            { return base.Reset() ? 1 : 0; }
            
            public int Set()
            { return base.Set() ? 1 : 0; }
            
            public int Wait( int timeOutInMs )
            { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps the base mutex the same way, turning the result of WaitForMutex into 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close()
            { base.Close(); }
            
            public void ReleaseMutex()
            { base.ReleaseMutex(); }
            
            public int WaitForMutex()
            { return base.WaitForMutex() ? 1 : 0; }
        }
        /// <summary>
        /// Gives 1 for a null reference and 0 otherwise.
        /// </summary>
        public int IsNull( object obj )
        { return (obj == null) ? 1 : 0; }
        
        /// <summary>
        /// Holds no fields, so this module keeps no values in non-volatile storage.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
            public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// IIDX is the 1-based slot shared by the input array and all output arrays; SRGBA is the
        /// raw string from that slot.
        /// </summary>
        private void FSETRGBA (  SplusExecutionContext __context__, ushort IIDX , CrestronString SRGBA ) 
            { 
            ushort[] RGBA;
            // Six slots allow 1-based access to indices 1 to 5; index 0 is not read here. Because
            // the array is new on each call, any slot the parser leaves unwritten reads as 0.
            RGBA  = new ushort[ 6 ];
            
            __context__.SourceCodeLine = 28;
            // Fills RGBA by reference: slots 1 to 3 are taken as red, green and blue, and slots 4
            // and 5 act as extra components that only the branch below reads.
            UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_HEXCOLORGETCOMPONENTS ( __context__ , this, SRGBA, ref RGBA ) ; 
            __context__.SourceCodeLine = 30;
            RED [ IIDX]  .Value = (ushort) ( RGBA[ 1 ] ) ; 
            __context__.SourceCodeLine = 31;
            GREEN [ IIDX]  .Value = (ushort) ( RGBA[ 2 ] ) ; 
            __context__.SourceCodeLine = 32;
            BLUE [ IIDX]  .Value = (ushort) ( RGBA[ 3 ] ) ; 
            __context__.SourceCodeLine = 35;
            // The three ushort values are added as int, so the sum cannot wrap; it is 0 only when
            // every channel is 0. For example, 0+0+0 goes into the branch, while 0+0+1 keeps the
            // parsed values.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (RGBA[ 1 ] + RGBA[ 2 ] + RGBA[ 3 ]) == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 38;
                // Only one of slots 4 and 5 being nonzero picks a tint. If slot 4 is 3 and slot 5
                // is 0, the outputs become 209, 252, 252.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ( RGBA[ 4 ] > 0 ) && (RGBA[ 5 ] == 0) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 40;
                    RED [ IIDX]  .Value = (ushort) ( 209 ) ; 
                    __context__.SourceCodeLine = 41;
                    GREEN [ IIDX]  .Value = (ushort) ( 252 ) ; 
                    __context__.SourceCodeLine = 42;
                    BLUE [ IIDX]  .Value = (ushort) ( 252 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 44;
                    // With slot 5 nonzero and slot 4 zero, the outputs become 248, 255, 193. If
                    // both are nonzero or both are zero, the final branch leaves black.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ( RGBA[ 5 ] > 0 ) && (RGBA[ 4 ] == 0) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 46;
                        RED [ IIDX]  .Value = (ushort) ( 248 ) ; 
                        __context__.SourceCodeLine = 47;
                        GREEN [ IIDX]  .Value = (ushort) ( 255 ) ; 
                        __context__.SourceCodeLine = 48;
                        BLUE [ IIDX]  .Value = (ushort) ( 193 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 52;
                        RED [ IIDX]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 53;
                        GREEN [ IIDX]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 54;
                        BLUE [ IIDX]  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    }
                
                }
            
            
            }
            
        object HEX_IN_STR__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IIDX = 0;
                
                
                __context__.SourceCodeLine = 73;
                // The framework reports which of the 100 string inputs fired; that 1-based value
                // indexes the input array and the output arrays alike.
                IIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 74;
                FSETRGBA (  __context__ , (ushort)( IIDX), HEX_IN_STR__DOLLAR__ [IIDX]) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// All arrays are built here before any handler is attached, so a change event never meets
        /// an empty slot.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Loop counter i runs from 0 to 99. The array is filled at i+1 for 1-based access,
            // while the signal number stays base + i.
            RED  = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                RED [i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( RED__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( RED__AnalogSerialOutput__ + i, RED[i+1] );
            }
            
            GREEN  = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                GREEN [i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( GREEN__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( GREEN__AnalogSerialOutput__ + i, GREEN[i+1] );
            }
            
            BLUE  = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                BLUE [i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( BLUE__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( BLUE__AnalogSerialOutput__ + i, BLUE[i+1] );
            }
            
            ALPHA  = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                ALPHA [i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( ALPHA__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( ALPHA__AnalogSerialOutput__ + i, ALPHA[i+1] );
            }
            
            HEX_IN_STR__DOLLAR__ = new InOutArray<StringInput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                // Each string input holds at most 11 characters.
                HEX_IN_STR__DOLLAR__ [i+1] = new Crestron.Logos.SplusObjects.StringInput( HEX_IN_STR__DOLLAR____AnalogSerialInput__ + i, HEX_IN_STR__DOLLAR____AnalogSerialInput__, 11, this );
                m_StringInputList.Add( HEX_IN_STR__DOLLAR____AnalogSerialInput__ + i, HEX_IN_STR__DOLLAR__[i+1] );
            }
            
            
            // All 100 string inputs share one change handler, which tells them apart by the
            // modified index.
            for( uint i = 0; i < 100; i++ )
                HEX_IN_STR__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( HEX_IN_STR__DOLLAR___OnChange_0, true ) );
                
                
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // The empty structure is handed to the framework as this module's NVRAM.
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
        }
        
        /// <summary>
        /// Passes the instance name, reference ID and string encoding to the base object; setup of
        /// signals happens in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_COLORCHIP_MODULE_V02 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
    }
    
}
