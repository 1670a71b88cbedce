/*
 * Connects the control program's signals to a WebsocketSrvr instance in both directions. Push,
 * release and change events on the 500 digital, 100 analog and 100 string input arrays send the
 * changed element's 1-based index and value to SERVER. Delegates assigned in FunctionMain let
 * SERVER write back into the matching output arrays and report its running, connected and trace
 * state. LogosSplusInitialize builds every signal and registers the event handlers, and
 * LogosSimplSharpInitialize creates SERVER. FunctionMain initializes SERVER with the IPPORT
 * parameter and then wires the callbacks. When SERVER reports a connection, the current value of
 * every defined input is sent to it; when it reports a disconnect, every digital output is
 * cleared.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Amib.Threading;
using Amib.Threading.Internal;
using Amib.Threading.Priorities;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using WebsocketServer;

namespace UserModule_VALREVEL
{
    /// <summary>
    /// Each instance owns its own SERVER and its own signal arrays, so several instances do not
    /// share signal state; only g_criticalSection is static and therefore common to all instances.
    /// </summary>
    public class UserModuleClass_VALREVEL : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Digital input ports 0 and 1 are the start and stop triggers, so DIG_INPUTS starts at
        /// port 2 and its 500 elements cover ports 2 to 501.
        /// </summary>
        private const uint STARTSERVER__DigitalInput__ = 0;
        private const uint STOPSERVER__DigitalInput__ = 1;
        private const uint DIG_INPUTS__DigitalInput__ = 2;
        /// <summary>
        /// Analog and string inputs share one port range: ANA_INPUTS takes ports 0 to 99, and
        /// STR_INPUTS starts at 100 and covers 100 to 199.
        /// </summary>
        private const uint ANA_INPUTS__AnalogSerialInput__ = 0;
        private const uint STR_INPUTS__AnalogSerialInput__ = 100;
        /// <summary>
        /// Digital outputs follow the same layout as the inputs: status outputs at 0 and 1, and
        /// DIG_OUTPUTS on ports 2 to 501.
        /// </summary>
        private const uint IS_RUNNING__DigitalOutput__ = 0;
        private const uint IS_CONNECTED__DigitalOutput__ = 1;
        private const uint DIG_OUTPUTS__DigitalOutput__ = 2;
        /// <summary>
        /// ANA_OUTPUTS and STR_OUTPUTS split the analog/serial output range the same way as the
        /// inputs, at 0 to 99 and 100 to 199.
        /// </summary>
        private const uint ANA_OUTPUTS__AnalogSerialOutput__ = 0;
        private const uint STR_OUTPUTS__AnalogSerialOutput__ = 100;
        /// <summary>
        /// The port number is read from parameter slot 10 and passed to SERVER.Initialize in
        /// FunctionMain.
        /// </summary>
        private const uint IPPORT__Parameter__ = 10;
        /// <summary>
        /// Stays null until LogosSimplSharpInitialize runs; every event handler and callback below
        /// calls through it.
        /// </summary>
        private WebsocketSrvr SERVER;
        DigitalInput STARTSERVER;
        DigitalInput STOPSERVER;
        InOutArray<DigitalInput> DIG_INPUTS;
        InOutArray<AnalogInput> ANA_INPUTS;
        InOutArray<StringInput> STR_INPUTS;
        DigitalOutput IS_RUNNING;
        DigitalOutput IS_CONNECTED;
        InOutArray<DigitalOutput> DIG_OUTPUTS;
        InOutArray<AnalogOutput> ANA_OUTPUTS;
        InOutArray<StringOutput> STR_OUTPUTS;
        UShortParameter IPPORT;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Assigned to SERVER.SendTrace, so messages from the server appear in this module's trace
        /// output. The message is passed as an argument to a "{0}" format, so braces inside it are
        /// printed as text and not read as format items.
        /// </summary>
        public void TRACEMSG ( SimplSharpString MSG ) 
            { 
            try
            {
                // Each callback entered from SERVER opens an execution context here and pairs it
                // with ObjectFinallyHandler in the finally block, which runs whether or not the
                // body throws; these callbacks have no catch, so an exception goes back to the
                // caller.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 115;
                Trace( "{0}", MSG.ToString() ) ; 
                
                
            }
            
            finally
            {
                ObjectFinallyHandler();
                }
            
            }
            
        /// <summary>
        /// SIGNAL is used directly as the 1-based DIG_OUTPUTS index. For example, SIGNAL 3 with
        /// STATE 1 drives DIG_OUTPUTS[3], port 4, high.
        /// </summary>
        public void ONDIGITALSIGNALCHANGE ( ushort SIGNAL , ushort STATE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 120;
                // IsSignalDefined skips elements that are not wired in the program, so updates for
                // unused indices are dropped.
                if ( Functions.TestForTrue  ( ( IsSignalDefined( DIG_OUTPUTS[ SIGNAL ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 121;
                    DIG_OUTPUTS [ SIGNAL] . Value = (ushort) ( STATE ) ; 
                    } 
                
                
            }
            
            finally
            {
                ObjectFinallyHandler();
                }
            
            }
            
        /// <summary>
        /// Same index mapping as the digital callback: VALUE is written unchanged to
        /// ANA_OUTPUTS[SIGNAL], across the full ushort range 0 to 65535.
        /// </summary>
        public void ONANALOGSIGNALCHANGE ( ushort SIGNAL , ushort VALUE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 126;
                if ( Functions.TestForTrue  ( ( IsSignalDefined( ANA_OUTPUTS[ SIGNAL ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 127;
                    ANA_OUTPUTS [ SIGNAL] . Value = (ushort) ( VALUE ) ; 
                    } 
                
                
            }
            
            finally
            {
                ObjectFinallyHandler();
                }
            
            }
            
        /// <summary>
        /// Copies the text from SERVER into STR_OUTPUTS[SIGNAL] through UpdateValue. Elements that
        /// are not wired are skipped, as in the digital and analog callbacks.
        /// </summary>
        public void ONSTRINGSIGNALCHANGE ( ushort SIGNAL , SimplSharpString VALUE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 132;
                if ( Functions.TestForTrue  ( ( IsSignalDefined( STR_OUTPUTS[ SIGNAL ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 133;
                    STR_OUTPUTS [ SIGNAL]  .UpdateValue ( VALUE.ToString()  ) ; 
                    } 
                
                
            }
            
            finally
            {
                ObjectFinallyHandler();
                }
            
            }
            
        /// <summary>
        /// Mirrors SERVER's running state onto IS_RUNNING, so the program can see whether
        /// StartServer or StopServer has taken effect.
        /// </summary>
        public void ONSERVERRUNNINGCHANGE ( ushort STATE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 138;
                IS_RUNNING  .Value = (ushort) ( STATE ) ; 
                
                
            }
            
            finally
            {
                ObjectFinallyHandler();
                }
            
            }
            
        /// <summary>
        /// Receives connect and disconnect reports from SERVER. Zero clears all digital outputs;
        /// any other value sends every defined input's current value to SERVER.
        /// </summary>
        public void ONCLIENTCONNECTEDCHANGE ( ushort STATE ) 
            { 
            // One counter is reused for all four loops, including the analog and string passes,
            // despite its name.
            ushort DIG_LOOP = 0;
            
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 145;
                IS_CONNECTED  .Value = (ushort) ( STATE ) ; 
                __context__.SourceCodeLine = 147;
                // Only a STATE of exactly 0 counts as disconnected; any nonzero value takes the
                // else branch.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 149;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)( 500 ) ;
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    // The step is +1, so the ternary always picks the first test, and the loop
                    // runs while the counter is between 1 and 500. After 500 the counter becomes
                    // 501 and the loop ends, so the array's top index is the last one visited.
                    for ( DIG_LOOP  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (DIG_LOOP  >= __FN_FORSTART_VAL__1) && (DIG_LOOP  <= __FN_FOREND_VAL__1) ) : ( (DIG_LOOP  <= __FN_FORSTART_VAL__1) && (DIG_LOOP  >= __FN_FOREND_VAL__1) ) ; DIG_LOOP  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 150;
                        if ( Functions.TestForTrue  ( ( IsSignalDefined( DIG_OUTPUTS[ DIG_LOOP ] ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 151;
                            // On disconnect, every wired digital output is driven low. Analog and
                            // string outputs keep their last values.
                            DIG_OUTPUTS [ DIG_LOOP] . Value = (ushort) ( 0 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 149;
                        } 
                    
                    } 
                
                else 
                    {
                    { 
                        // Sends each wired digital input's present level, not just its latest
                        // edge, so SERVER holds the full current state after a connection.
                        __context__.SourceCodeLine = 155;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort)( 500 ) ;
                        int __FN_FORSTEP_VAL__2 = (int)1; 
                        for ( DIG_LOOP  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (DIG_LOOP  >= __FN_FORSTART_VAL__2) && (DIG_LOOP  <= __FN_FOREND_VAL__2) ) : ( (DIG_LOOP  <= __FN_FORSTART_VAL__2) && (DIG_LOOP  >= __FN_FOREND_VAL__2) ) ; DIG_LOOP  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 156;
                            if ( Functions.TestForTrue  ( ( IsSignalDefined( DIG_INPUTS[ DIG_LOOP ] ))  ) ) 
                                {
                                __context__.SourceCodeLine = 157;
                                SERVER . SetDigitalSignal ( (ushort)( DIG_LOOP ), (ushort)( DIG_INPUTS[ DIG_LOOP ] . Value ) ) ; 
                                }
                            
                            __context__.SourceCodeLine = 155;
                            } 
                        
                        }
                    
                    { 
                        // Same pass for the 100 analog inputs, using their unsigned 16-bit values.
                        __context__.SourceCodeLine = 159;
                        ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__3 = (ushort)( 100 ) ;
                        int __FN_FORSTEP_VAL__3 = (int)1; 
                        for ( DIG_LOOP  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (DIG_LOOP  >= __FN_FORSTART_VAL__3) && (DIG_LOOP  <= __FN_FOREND_VAL__3) ) : ( (DIG_LOOP  <= __FN_FORSTART_VAL__3) && (DIG_LOOP  >= __FN_FOREND_VAL__3) ) ; DIG_LOOP  += (ushort)__FN_FORSTEP_VAL__3) 
                            { 
                            __context__.SourceCodeLine = 160;
                            if ( Functions.TestForTrue  ( ( IsSignalDefined( ANA_INPUTS[ DIG_LOOP ] ))  ) ) 
                                {
                                __context__.SourceCodeLine = 161;
                                SERVER . SetAnalogSignal ( (ushort)( DIG_LOOP ), (ushort)( ANA_INPUTS[ DIG_LOOP ] .UshortValue ) ) ; 
                                }
                            
                            __context__.SourceCodeLine = 159;
                            } 
                        
                        }
                    
                    { 
                        // Same pass for the 100 string inputs, sending each one's ToString() text
                        // through SetIndirectTextSignal.
                        __context__.SourceCodeLine = 163;
                        ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
                        ushort __FN_FOREND_VAL__4 = (ushort)( 100 ) ;
                        int __FN_FORSTEP_VAL__4 = (int)1; 
                        for ( DIG_LOOP  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (DIG_LOOP  >= __FN_FORSTART_VAL__4) && (DIG_LOOP  <= __FN_FOREND_VAL__4) ) : ( (DIG_LOOP  <= __FN_FORSTART_VAL__4) && (DIG_LOOP  >= __FN_FOREND_VAL__4) ) ; DIG_LOOP  += (ushort)__FN_FORSTEP_VAL__4) 
                            { 
                            __context__.SourceCodeLine = 164;
                            if ( Functions.TestForTrue  ( ( IsSignalDefined( STR_INPUTS[ DIG_LOOP ] ))  ) ) 
                                {
                                __context__.SourceCodeLine = 165;
                                SERVER . SetIndirectTextSignal ( (ushort)( DIG_LOOP ), STR_INPUTS[ DIG_LOOP ].ToString() ) ; 
                                }
                            
                            __context__.SourceCodeLine = 163;
                            } 
                        
                        }
                    
                    }
                
                
            }
            
            finally
            {
                ObjectFinallyHandler();
                }
            
            }
            
		/// <summary>
		/// Runs on the rising edge of STARTSERVER. Exceptions go to ObjectCatchHandler, and the
		/// finally block hands the event args back through ObjectFinallyHandler.
		/// </summary>
		object STARTSERVER_OnPush_0 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				
				
				
				__context__.SourceCodeLine = 175;
				SERVER . StartServer ( ) ; 
				
				
			}
			catch(Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
		}
		
	/// <summary>
	/// Runs on the rising edge of STOPSERVER. Completion is reported later through the
	/// running-state callback, not here.
	/// </summary>
	object STOPSERVER_OnPush_1 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				
				
				
				__context__.SourceCodeLine = 180;
				SERVER . StopServer ( ) ; 
				
				
			}
			catch(Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
		}
		
	/// <summary>
	/// GetLastModifiedArrayIndex gives the 1-based element that raised the event. For example, a
	/// push on DIG_INPUTS[7] (port 8) sends SetDigitalSignal(7, 1).
	/// </summary>
	object DIG_INPUTS_OnPush_2 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				ushort SIGNAL = 0;
				
				
				__context__.SourceCodeLine = 187;
				SIGNAL = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
				__context__.SourceCodeLine = 189;
				// A constant 1 is sent instead of reading the input, because a push event means
				// the input has just gone high.
				SERVER . SetDigitalSignal ( (ushort)( SIGNAL ), (ushort)( 1 ) ) ; 
				
				
			}
			catch(Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
		}
		
	/// <summary>
	/// Counterpart of the push handler: the release of element n sends SetDigitalSignal(n, 0).
	/// </summary>
	object DIG_INPUTS_OnRelease_3 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				ushort SIGNAL = 0;
				
				
				__context__.SourceCodeLine = 195;
				SIGNAL = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
				__context__.SourceCodeLine = 197;
				SERVER . SetDigitalSignal ( (ushort)( SIGNAL ), (ushort)( 0 ) ) ; 
				
				
			}
			catch(Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
		}
		
	/// <summary>
	/// Reads the changed element's current UshortValue and sends it under the same 1-based index.
	/// For example, ANA_INPUTS[5] at 1000 sends SetAnalogSignal(5, 1000).
	/// </summary>
	object ANA_INPUTS_OnChange_4 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				ushort SIGNAL = 0;
				
				
				__context__.SourceCodeLine = 204;
				SIGNAL = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
				__context__.SourceCodeLine = 206;
				SERVER . SetAnalogSignal ( (ushort)( SIGNAL ), (ushort)( ANA_INPUTS[ SIGNAL ] .UshortValue ) ) ; 
				
				
			}
			catch(Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
		}
		
	/// <summary>
	/// Sends the changed string input's ToString() text under its 1-based index, the same call used
	/// by the snapshot loop on connect.
	/// </summary>
	object STR_INPUTS_OnChange_5 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
			try
			{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
				ushort SIGNAL = 0;
				
				
				__context__.SourceCodeLine = 213;
				SIGNAL = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
				__context__.SourceCodeLine = 215;
				SERVER . SetIndirectTextSignal ( (ushort)( SIGNAL ), STR_INPUTS[ SIGNAL ].ToString() ) ; 
				
				
			}
			catch(Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
		}
		
	/// <summary>
	/// Runs once at start-up. It waits for initialization to finish, initializes SERVER with the
	/// port, and only then assigns the callbacks.
	/// </summary>
	public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 224;
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 226;
            // The ushort parameter, 0 to 65535, is widened to int for Initialize.
            SERVER . Initialize ( (int)( IPPORT  .Value )) ; 
            __context__.SourceCodeLine = 228;
            // Each assignment binds a method of this instance, so SERVER calls back into this
            // module's own outputs.
            SERVER . SendTrace = TRACEMSG ; 
            __context__.SourceCodeLine = 229;
            SERVER . OnDigitalSignalChange = ONDIGITALSIGNALCHANGE ; 
            __context__.SourceCodeLine = 230;
            SERVER . OnAnalogSignalChange = ONANALOGSIGNALCHANGE ; 
            __context__.SourceCodeLine = 231;
            SERVER . OnStringSignalChange = ONSTRINGSIGNALCHANGE ; 
            __context__.SourceCodeLine = 232;
            SERVER . OnServerRunningChange = ONSERVERRUNNINGCHANGE ; 
            __context__.SourceCodeLine = 233;
            SERVER . OnClientConnectedChange = ONCLIENTCONNECTEDCHANGE ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        }
        
    
    
    /// <summary>
    /// Creates every input, output and parameter object and adds each to the framework's per-kind
    /// list under its port index. After that it attaches the event handlers and the NVRAM
    /// structure.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        STARTSERVER = new Crestron.Logos.SplusObjects.DigitalInput( STARTSERVER__DigitalInput__, this );
        m_DigitalInputList.Add( STARTSERVER__DigitalInput__, STARTSERVER );
        
        STOPSERVER = new Crestron.Logos.SplusObjects.DigitalInput( STOPSERVER__DigitalInput__, this );
        m_DigitalInputList.Add( STOPSERVER__DigitalInput__, STOPSERVER );
        
        // InOutArray is indexed from 1, so loop index i fills element i+1 on port base+i. For
        // example, i = 0 fills DIG_INPUTS[1] on port 2.
        DIG_INPUTS = new InOutArray<DigitalInput>( 500, this );
        for( uint i = 0; i < 500; i++ )
        {
            // Input elements also get the array's base port as a second argument. Output elements
            // are built from their own port only.
            DIG_INPUTS[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DIG_INPUTS__DigitalInput__ + i, DIG_INPUTS__DigitalInput__, this );
            m_DigitalInputList.Add( DIG_INPUTS__DigitalInput__ + i, DIG_INPUTS[i+1] );
        }
        
        IS_RUNNING = new Crestron.Logos.SplusObjects.DigitalOutput( IS_RUNNING__DigitalOutput__, this );
        m_DigitalOutputList.Add( IS_RUNNING__DigitalOutput__, IS_RUNNING );
        
        IS_CONNECTED = new Crestron.Logos.SplusObjects.DigitalOutput( IS_CONNECTED__DigitalOutput__, this );
        m_DigitalOutputList.Add( IS_CONNECTED__DigitalOutput__, IS_CONNECTED );
        
        DIG_OUTPUTS = new InOutArray<DigitalOutput>( 500, this );
        for( uint i = 0; i < 500; i++ )
        {
            DIG_OUTPUTS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DIG_OUTPUTS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DIG_OUTPUTS__DigitalOutput__ + i, DIG_OUTPUTS[i+1] );
        }
        
        ANA_INPUTS = new InOutArray<AnalogInput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            ANA_INPUTS[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( ANA_INPUTS__AnalogSerialInput__ + i, ANA_INPUTS__AnalogSerialInput__, this );
            m_AnalogInputList.Add( ANA_INPUTS__AnalogSerialInput__ + i, ANA_INPUTS[i+1] );
        }
        
        ANA_OUTPUTS = new InOutArray<AnalogOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            ANA_OUTPUTS[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( ANA_OUTPUTS__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( ANA_OUTPUTS__AnalogSerialOutput__ + i, ANA_OUTPUTS[i+1] );
        }
        
        STR_INPUTS = new InOutArray<StringInput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            // Each string input is created with 256 as its size argument.
            STR_INPUTS[i+1] = new Crestron.Logos.SplusObjects.StringInput( STR_INPUTS__AnalogSerialInput__ + i, STR_INPUTS__AnalogSerialInput__, 256, this );
            m_StringInputList.Add( STR_INPUTS__AnalogSerialInput__ + i, STR_INPUTS[i+1] );
        }
        
        STR_OUTPUTS = new InOutArray<StringOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            STR_OUTPUTS[i+1] = new Crestron.Logos.SplusObjects.StringOutput( STR_OUTPUTS__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( STR_OUTPUTS__AnalogSerialOutput__ + i, STR_OUTPUTS[i+1] );
        }
        
        IPPORT = new Crestron.Logos.SplusObjects.UShortParameter( IPPORT__Parameter__, this );
        m_ParameterList.Add( IPPORT__Parameter__, IPPORT );
        
        
        // One handler object per event kind is attached to each array element, so all 500 digital
        // elements share the push and release handlers. The handlers tell the elements apart with
        // GetLastModifiedArrayIndex.
        STARTSERVER.OnDigitalPush.Add( new InputChangeHandlerWrapper( STARTSERVER_OnPush_0, false ) );
        STOPSERVER.OnDigitalPush.Add( new InputChangeHandlerWrapper( STOPSERVER_OnPush_1, false ) );
        for( uint i = 0; i < 500; i++ )
            DIG_INPUTS[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DIG_INPUTS_OnPush_2, false ) );
            
        for( uint i = 0; i < 500; i++ )
            DIG_INPUTS[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( DIG_INPUTS_OnRelease_3, false ) );
            
        for( uint i = 0; i < 100; i++ )
            ANA_INPUTS[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( ANA_INPUTS_OnChange_4, false ) );
            
        for( uint i = 0; i < 100; i++ )
            STR_INPUTS[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( STR_INPUTS_OnChange_5, false ) );
            
        
        
        // The NVRAM structure has no fields; it is still built and assigned to NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // The single server object used by every handler and callback in this module.
        SERVER = new WebsocketSrvr();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to SplusObject.
    /// </summary>
    public UserModuleClass_VALREVEL ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 or 0 instead of bool, matching the integer truth values that the surrounding code
    /// tests with Functions.TestForTrue.
    /// </summary>
    public int IsNull(object obj)
    {
        return (obj == null) ? 1 : 0;
    }
    
    
    /// <summary>
    /// Persistent-storage structure for this module, with no members.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    };
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool. For example, a Wait
    /// that times out returns 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public new int Reset() { return base.Reset() ? 1 : 0; }
        public new int Set() { return base.Set() ? 1 : 0; }
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex the same way: WaitForMutex returns 1 when the mutex is acquired and 0
    /// otherwise.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}


}
