/*
 * Relays text between two serial channels and reframes each message as it crosses.
 * Colon-terminated messages arriving on FROM_MODULES$ are split off one at a time, stripped of
 * their colon and sent out PHAROS_TX$. Replies on PHAROS_RX$ that end in a carriage return are
 * split off, given a trailing colon and sent out TO_MODULES$. Each input's change handler drains
 * its buffer in a loop, so several queued messages go out in order from a single event.
 * LogosSplusInitialize must run first, because it creates the inputs and outputs and attaches both
 * handlers.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_PHAROS_MASTER_V01
{
    public class UserModuleClass_PHAROS_MASTER_V01 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        Crestron.Logos.SplusObjects.BufferInput FROM_MODULES__DOLLAR__;
        Crestron.Logos.SplusObjects.BufferInput PHAROS_RX__DOLLAR__;
        private const uint FROM_MODULES__DOLLAR____AnalogSerialInput__ = 0;
        private const uint PHAROS_RX__DOLLAR____AnalogSerialInput__ = 1;
        Crestron.Logos.SplusObjects.StringOutput TO_MODULES__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput PHAROS_TX__DOLLAR__;
        private const uint TO_MODULES__DOLLAR____AnalogSerialOutput__ = 0;
        private const uint PHAROS_TX__DOLLAR____AnalogSerialOutput__ = 1;
        ushort G_IOLDSECS = 0;
        ushort G_IOLDMINS = 0;
        ushort G_IALTERNATE = 0;
        ushort G_IBALLAST = 0;
        ushort GILOCALREQUIRED = 0;
        ushort GIADDRESS = 0;
        ushort GICOMMAND = 0;
        ushort GIBROADCASTCOMMAND = 0;
        ushort IBUSY = 0;
        ushort ITIMEOUT = 0;
        /// <summary>
        /// Forwards one reply to the module side. The incoming string still ends in the carriage
        /// return it was split on, so "OK\r" goes out as "OK\r:", with the colon added after the
        /// carriage return.
        /// </summary>
        private void FPARSERX (  SplusExecutionContext __context__, CrestronString SRX__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 70;
            TO_MODULES__DOLLAR__  .UpdateValue ( SRX__DOLLAR__ + ":"  ) ; 
            
            }
            
        /// <summary>
        /// Drops the last NUM characters by keeping the leftmost Length minus NUM characters. For
        /// "GO 3:" (length 5) and NUM 1, Left keeps 4 characters, giving "GO 3".
        /// </summary>
        private CrestronString FNTRIM (  SplusExecutionContext __context__, CrestronString CMD , ushort NUM )
        
            { 
            
            __context__.SourceCodeLine = 76;
            return ( Functions.Left( CMD , (int)( Functions.Length( CMD ) - NUM ) ) ) ; 
            
            }
            
        /// <summary>
        /// Removes the single trailing delimiter before transmitting, so a module message "GO 3:"
        /// reaches PHAROS_TX$ as "GO 3". Callers must pass strings that still end in exactly that
        /// one delimiter character.
        /// </summary>
        private void FSENDCMDRX (  SplusExecutionContext __context__, CrestronString CMD ) 
            { 
            
            __context__.SourceCodeLine = 86;
            PHAROS_TX__DOLLAR__  .UpdateValue ( FNTRIM (  __context__ , CMD, (ushort)( 1 ) )  ) ; 
            
            }
            
        /// <summary>
        /// Runs when FROM_MODULES$ receives data and keeps taking colon-delimited messages until
        /// the buffer length reaches zero.
        /// </summary>
        object FROM_MODULES__DOLLAR___OnChange_0 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 100;
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( FROM_MODULES__DOLLAR__ ) > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 102;
                    // The per-message try stops one failing message from ending the loop. The
                    // error is reported, and the next message in the buffer is still processed.
                    try 
                        { 
                        __context__.SourceCodeLine = 105;
                        // Gather removes text up to and including the first colon from the buffer.
                        // This advances the loop and also supplies the trailing colon that FNTRIM
                        // then strips.
                        FSENDCMDRX (  __context__ , Functions.Gather( ":" , FROM_MODULES__DOLLAR__ )) ; 
                        } 
                    
                    catch (System.Exception __exception__) {
                    SimplPlusException __SPe = new SimplPlusException(__exception__, this);
                    
                    __context__.SourceCodeLine = 109;
                    GenerateUserError ( "Internal Error : Pharos Master_In Exception - {0}\r\n" , new object[]{ Functions.GetExceptionMessage( __SPe )} ) ; 
                    } 
                    
                    __context__.SourceCodeLine = 100;
                    } 
                
                }
                catch (System.Exception __exception__) {
                ObjectCatchHandler(__exception__);
                } 
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
            }
        /// <summary>
        /// Uses the same draining pattern as the module handler, but splits the controller side on
        /// carriage returns instead of colons.
        /// </summary>
        object PHAROS_RX__DOLLAR___OnChange_1 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 122;
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( PHAROS_RX__DOLLAR__ ) > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 124;
                    try 
                        { 
                        __context__.SourceCodeLine = 126;
                        // Each gathered reply keeps its carriage return. FPARSERX then appends a
                        // colon, which is the same delimiter this class splits on for
                        // FROM_MODULES$.
                        FPARSERX (  __context__ , Functions.Gather( "\r" , PHAROS_RX__DOLLAR__ )) ; 
                        } 
                    
                    catch (System.Exception __exception__) {
                    SimplPlusException __SPe = new SimplPlusException(__exception__, this);
                    
                    __context__.SourceCodeLine = 131;
                    GenerateUserError ( "Pharos: Serial_In Exception - {0}\r\n" , new object[]{ Functions.GetExceptionMessage( __SPe )} ) ; 
                    } 
                    
                    __context__.SourceCodeLine = 122;
                    } 
                
                }
                catch (System.Exception __exception__) {
                ObjectCatchHandler(__exception__);
                } 
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
            }
        /// <summary>
        /// Builds the signal objects and registers each one under the index constants declared
        /// above. Both inputs are buffers of up to 65534 characters. The handlers are attached only
        /// after the inputs exist.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            TO_MODULES__DOLLAR__  = new Crestron.Logos.SplusObjects.StringOutput( TO_MODULES__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( TO_MODULES__DOLLAR____AnalogSerialOutput__, TO_MODULES__DOLLAR__ );
            
            PHAROS_TX__DOLLAR__  = new Crestron.Logos.SplusObjects.StringOutput( PHAROS_TX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( PHAROS_TX__DOLLAR____AnalogSerialOutput__, PHAROS_TX__DOLLAR__ );
            
            FROM_MODULES__DOLLAR__  = new Crestron.Logos.SplusObjects.BufferInput( FROM_MODULES__DOLLAR____AnalogSerialInput__, 65534, this );
            m_StringInputList.Add( FROM_MODULES__DOLLAR____AnalogSerialInput__, FROM_MODULES__DOLLAR__ );
            
            PHAROS_RX__DOLLAR__  = new Crestron.Logos.SplusObjects.BufferInput( PHAROS_RX__DOLLAR____AnalogSerialInput__, 65534, this );
            m_StringInputList.Add( PHAROS_RX__DOLLAR____AnalogSerialInput__, PHAROS_RX__DOLLAR__ );
            
            
            // Both handlers drain their whole buffer per event, so data arriving during a loop is
            // still picked up by that loop's length check.
            FROM_MODULES__DOLLAR__ .OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( FROM_MODULES__DOLLAR___OnChange_0, true ) );
            PHAROS_RX__DOLLAR__ .OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( PHAROS_RX__DOLLAR___OnChange_1, true ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        public UserModuleClass_PHAROS_MASTER_V01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        SplusNVRAM _SplusNVRAM = null;
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        };
        /// <summary>
        /// Wraps the event's bool results from Reset, Set and Wait as the integers 1 or 0. Close
        /// passes straight through.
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
        /// Wraps the mutex the same way: WaitForMutex reports 1 or 0, and ReleaseMutex and Close
        /// pass straight through.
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
