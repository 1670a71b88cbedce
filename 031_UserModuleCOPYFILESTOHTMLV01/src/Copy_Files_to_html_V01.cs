/*
 * Builds the name of the previous month's log file and sends console commands on a serial output
 * to copy it and a second log file into the HTML folder. A push on the COPY digital input starts
 * the work through COPY_OnPush_0, which calls FNCOPYLOGS. FNCOPYLOGS works out the file name from
 * the current month and year, then sends a fixed sequence of commands on CONSOLE_TX, with a delay
 * after each. LogosSplusInitialize must run first, because it creates the signals and registers
 * the push handler.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_COPY_FILES_TO_HTML_V01
{
    public class UserModuleClass_COPY_FILES_TO_HTML_V01 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// A rising edge on this input starts one copy run; the input carries no other data.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput COPY;
        /// <summary>
        /// Base name of the monthly log; "_month_year.csv" is added to it, and it holds up to 50
        /// characters.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput LOG_FILENAME;
        /// <summary>
        /// Name of the second log, which is copied as given with no date suffix added.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput LOG2_FILENAME;
        /// <summary>
        /// Folder that is entered after moving up to the root; both COPY commands use file names
        /// relative to this folder.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput LOG_FOLDER;
        /// <summary>
        /// Each value written here is one console command, ended by a carriage return.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput CONSOLE_TX;
        
        /// <summary>
        /// Runs the whole copy sequence on the calling thread, so the push handler does not return
        /// until every command has been sent.
        /// </summary>
        private void FNCOPYLOGS (  SplusExecutionContext __context__ ) 
            { 
            CrestronString TEMPSTRING;
            CrestronString TEMPSTRING2;
            // Capacity is 50 characters; the built file name must fit in this.
            TEMPSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            TEMPSTRING2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            __context__.SourceCodeLine = 88;
            Functions.GetMonthNum( ) ; 
            __context__.SourceCodeLine = 91;
            // In January the previous month is December of the prior year, so month 1 gives "_12_"
            // and the year minus one; otherwise, for example, month 5 gives "_4_" with the current
            // year.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.GetMonthNum() == 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 93;
                TEMPSTRING  .UpdateValue ( LOG_FILENAME + "_" + Functions.ItoA (12)  + "_" + Functions.ItoA (Functions.GetYearNum()-1 )  + ".csv"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 95;
                TEMPSTRING  .UpdateValue ( LOG_FILENAME + "_" + Functions.ItoA (Functions.GetMonthNum()-1 )  + "_" + Functions.ItoA (Functions.GetYearNum() )  + ".csv"  ) ; 
                }
            
            __context__.SourceCodeLine = 100;
            // Three "cd .." commands move up at most three directory levels, so the following "cd"
            // starts from a known point as long as the start depth is no greater.
            CONSOLE_TX  .UpdateValue ( "cd ..\u000D"  ) ; 
            __context__.SourceCodeLine = 102;
            // Each delay gives the console time to act on one command before the next is sent.
            Functions.Delay (  (int) ( 100 ) ) ; 
            __context__.SourceCodeLine = 103;
            CONSOLE_TX  .UpdateValue ( "cd ..\u000D"  ) ; 
            __context__.SourceCodeLine = 105;
            Functions.Delay (  (int) ( 100 ) ) ; 
            __context__.SourceCodeLine = 106;
            CONSOLE_TX  .UpdateValue ( "cd ..\u000D"  ) ; 
            __context__.SourceCodeLine = 108;
            Functions.Delay (  (int) ( 100 ) ) ; 
            __context__.SourceCodeLine = 110;
            CONSOLE_TX  .UpdateValue ( "cd " + LOG_FOLDER + "\u000D"  ) ; 
            __context__.SourceCodeLine = 112;
            Functions.Delay (  (int) ( 100 ) ) ; 
            __context__.SourceCodeLine = 113;
            // The dated log is copied under the fixed name EM_Log.csv, so each run overwrites the
            // previous copy.
            CONSOLE_TX  .UpdateValue ( "COPY " + TEMPSTRING + " \\HTML\\EM_Log.csv" + "\u000D"  ) ; 
            __context__.SourceCodeLine = 115;
            // This wait is longer than the others, so the first copy can finish before the second
            // COPY command is sent.
            Functions.Delay (  (int) ( 5000 ) ) ; 
            __context__.SourceCodeLine = 116;
            // Copies the second log to the fixed name EM_Fault_Log.csv in the same HTML folder.
            CONSOLE_TX  .UpdateValue ( "COPY " + LOG2_FILENAME + " \\HTML\\EM_Fault_Log.csv" + "\u000D"  ) ; 
            __context__.SourceCodeLine = 118;
            Print ( "Log Copy Complete\u000D\u000A") ; 
            
            
            }
            
        /// <summary>
        /// Sets up the execution context for this event, runs the copy, and passes any exception to
        /// the shared catch handler; the finally handler always runs.
        /// </summary>
        object COPY_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 129;
                FNCOPYLOGS (  __context__  ) ; 
                
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            return this;
            
        }
        
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusFunctionMainStartCode();
            
            
        }
        catch(Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler();
        }
        return __obj__;
        }
        
    /// <summary>
    /// Creates each signal with the index constant declared below, adds it to the base class list
    /// under that same key, and then attaches the push handler.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        COPY = new Crestron.Logos.SplusObjects.DigitalInput( COPY__DigitalInput__, this );
        m_DigitalInputList.Add( COPY__DigitalInput__, COPY );
        
        LOG_FILENAME = new Crestron.Logos.SplusObjects.StringInput( LOG_FILENAME__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( LOG_FILENAME__AnalogSerialInput__, LOG_FILENAME );
        
        LOG2_FILENAME = new Crestron.Logos.SplusObjects.StringInput( LOG2_FILENAME__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( LOG2_FILENAME__AnalogSerialInput__, LOG2_FILENAME );
        
        LOG_FOLDER = new Crestron.Logos.SplusObjects.StringInput( LOG_FOLDER__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( LOG_FOLDER__AnalogSerialInput__, LOG_FOLDER );
        
        
        CONSOLE_TX = new Crestron.Logos.SplusObjects.StringOutput( CONSOLE_TX__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CONSOLE_TX__AnalogSerialOutput__, CONSOLE_TX );
        
        
        COPY.OnDigitalPush.Add( new InputChangeHandlerWrapper( COPY_OnPush_0, false ) );
        
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_COPY_FILES_TO_HTML_V01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Indexes are counted separately for each signal kind, so digital, string-input and
    /// string-output signals can each start at 0.
    /// </summary>
    const uint COPY__DigitalInput__ = 0;
    const uint LOG_FILENAME__AnalogSerialInput__ = 0;
    const uint LOG2_FILENAME__AnalogSerialInput__ = 1;
    const uint LOG_FOLDER__AnalogSerialInput__ = 2;
    const uint CONSOLE_TX__AnalogSerialOutput__ = 0;
    
    SplusNVRAM _SplusNVRAM;
    
    /// <summary>
    /// Holds no fields, so nothing is kept in non-volatile memory.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    
    
    
    /// <summary>
    /// Wraps the event so its bool results come back as 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close()
        {
            base.Close();
        }
        
        public int Reset()
        {
            return base.Reset() ? 1 : 0;
        }
        public int Set()
        {
            return base.Set() ? 1 : 0;
        }
        
        public int Wait( int timeOutInMs )
        {
            return base.Wait( timeOutInMs ) ? 1 : 0;
        }
        
    }
    
    /// <summary>
    /// Same 1-or-0 wrapping for the mutex wait result.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close()
        {
            base.Close();
        }
        
        public void ReleaseMutex()
        {
            base.ReleaseMutex();
        }
        
        public int WaitForMutex()
        {
            return base.WaitForMutex() ? 1 : 0;
        }
    }
    /// <summary>
    /// Returns 1 for null and 0 otherwise.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
}

}
