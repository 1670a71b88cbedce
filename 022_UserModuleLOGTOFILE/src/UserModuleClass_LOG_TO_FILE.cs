/*
 * Appends lines that arrive on a serial buffer input to a monthly CSV file on the processor's file
 * system. Each CRLF-terminated line taken from ERROR_IN$ goes to FNPROCESSERROR. That method
 * builds the file name from LOG_FILENAME and the current month and year, asks FILEEXSISTS whether
 * the file is already there, then opens it and writes the line. When the file did not exist, a
 * separator hint line and the cached LOGHEADER text are written first, so each monthly file starts
 * with a header. LOGHEADER is taken from the LOG_HEADER input at startup and again whenever that
 * input changes.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;    			// For Basic SIMPL#Pro classes

namespace UserModule_LOG_TO_FILE
{
    public class UserModuleClass_LOG_TO_FILE : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Empty structure; its instance is assigned to NVRAM at the end of LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Wrapper that turns the base class's boolean results into 1 or 0, the integer form used
        /// for truth tests in this module.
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
        /// Same 1-or-0 conversion as the event wrapper, applied to mutex waits.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 for a null reference and 0 otherwise.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Input indices; each one both constructs its input and serves as that input's key in
        /// m_StringInputList.
        /// </summary>
        const uint ERROR_IN__DOLLAR____AnalogSerialInput__ = 0;
        const uint LOG_FILENAME__AnalogSerialInput__ = 1;
        const uint LOG_HEADER__AnalogSerialInput__ = 2;
        BufferInput ERROR_IN__DOLLAR__;
        StringInput LOG_FILENAME;
        StringInput LOG_HEADER;
        /// <summary>
        /// Working copy of LOG_HEADER, up to 1000 characters, written at the top of each newly
        /// created log file.
        /// </summary>
        CrestronString LOGHEADER;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Writes one record to the current month's log file, adding the header first when the file
        /// is new. Status and error codes are only printed to the console, never returned to the
        /// caller.
        /// </summary>
        private void FNPROCESSERROR (  SplusExecutionContext __context__, CrestronString SERROR__DOLLAR__ ) 
            { 
            ushort WRITTENHEADER = 0;
            
            short HANDLE = 0;
            
            short RESULT = 0;
            
            CrestronString FILENAME;
            FILENAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
            
            
            __context__.SourceCodeLine = 132;
            // For example, with LOG_FILENAME "Room1" and month 7, the name becomes "Room1_7_" plus
            // the year number plus ".csv", so a new month starts a new file.
            FILENAME  .UpdateValue ( LOG_FILENAME + "_" + Functions.ItoA (  (int) ( Functions.GetMonthNum() ) ) + "_" + Functions.ItoA (  (int) ( Functions.GetYearNum() ) ) + ".csv"  ) ; 
            __context__.SourceCodeLine = 135;
            // All file calls here sit between StartFileOperations and EndFileOperations;
            // FILEEXSISTS makes its own pair of these calls inside this span.
            StartFileOperations ( ) ; 
            __context__.SourceCodeLine = 139;
            // The flag is decided before FileOpenShared runs, so it reflects whether the file
            // existed before this write.
            if ( Functions.TestForTrue  ( ( Functions.Not( FILEEXSISTS (  __context__ , FILENAME) ))  ) ) 
                { 
                __context__.SourceCodeLine = 141;
                WRITTENHEADER = (ushort) ( 1 ) ; 
                } 
            
            __context__.SourceCodeLine = 145;
            HANDLE = (short) ( FileOpenShared( FILENAME, (ushort)( ((256 | 1) | 8) | 16384 ) ) ) ; 
            __context__.SourceCodeLine = 147;
            // A negative handle means the open failed; nothing is written, but FileClose and
            // EndFileOperations below still run.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( HANDLE >= 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 151;
                if ( Functions.TestForTrue  ( ( WRITTENHEADER)  ) ) 
                    { 
                    __context__.SourceCodeLine = 153;
                    // Writes the seven bytes "sep=,\r\n", a hint line that tells spreadsheet
                    // programs to use the comma as the column separator.
                    RESULT = (short) ( FileWrite( (short)( HANDLE ), "sep=,\r\n" , (ushort)( 7 ) ) ) ; 
                    __context__.SourceCodeLine = 154;
                    // No line break is added after the header, so the header text must end with
                    // one for the first record to start on its own row.
                    RESULT = (short) ( FileWrite( (short)( HANDLE ), LOGHEADER , (ushort)( Functions.Length( LOGHEADER ) ) ) ) ; 
                    __context__.SourceCodeLine = 156;
                    // Only the header write's result is tested; the separator write's result is
                    // overwritten before this check.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RESULT > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 158;
                        Print ( "No File Found creating Log File Template \r\n") ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 163;
                        Print ( "Error code {0:d}\r\n", RESULT) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 167;
                // The record is written with the CRLF that Gather left on it, so each input line
                // becomes one row of the file.
                RESULT = (short) ( FileWrite( (short)( HANDLE ), SERROR__DOLLAR__ , (ushort)( Functions.Length( SERROR__DOLLAR__ ) ) ) ) ; 
                __context__.SourceCodeLine = 170;
                // A positive RESULT is the number of bytes written; zero or a negative value is
                // printed as an error code.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RESULT > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 172;
                    if ( Functions.TestForTrue  ( ( 1)  ) ) 
                        {
                        __context__.SourceCodeLine = 172;
                        Print ( "Error String written to file correctly.{0:d} bytes \r\n", RESULT) ; 
                        }
                    
                    __context__.SourceCodeLine = 173;
                    if ( Functions.TestForTrue  ( ( 1)  ) ) 
                        {
                        __context__.SourceCodeLine = 173;
                        Print ( "Error String: {0} \r\n", SERROR__DOLLAR__) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 178;
                    Print ( "Error in Log File code {0:d}\r\n", RESULT) ; 
                    }
                
                } 
            
            __context__.SourceCodeLine = 184;
            FileClose (  (int) ( HANDLE ) ) ; 
            __context__.SourceCodeLine = 189;
            EndFileOperations ( ) ; 
            
            }
            
        /// <summary>
        /// Returns 1 if FindFirstShared finds at least one entry matching TEXT, otherwise 0. The
        /// loop walks every match with FindNext until it returns non-zero and prints once per
        /// match. A name matching three entries therefore prints three times but still returns 1.
        /// </summary>
        ushort FILEEXSISTS (  SplusExecutionContext __context__, CrestronString TEXT ) 
            { 
            FILE_INFO finfo = new FILE_INFO();
            finfo.PopulateDefaults();
            short fres = 0;
            
            ushort ANYFILEFOUND = 0;
            
            
            __context__.SourceCodeLine = 87;
            StartFileOperations ( ) ; 
            __context__.SourceCodeLine = 90;
            ANYFILEFOUND = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 91;
            fres = (short) ( FindFirstShared( TEXT , ref finfo ) ) ; 
            __context__.SourceCodeLine = 92;
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt( fres == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 96;
                ANYFILEFOUND = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 97;
                Print ( "File Exsists\r\n") ; 
                __context__.SourceCodeLine = 98;
                fres = (short) ( FindNext( ref finfo ) ) ; 
                __context__.SourceCodeLine = 92;
                }
            
            __context__.SourceCodeLine = 102;
            if ( Functions.TestForTrue  ( ( Functions.Not( ANYFILEFOUND ))  ) ) 
                { 
                __context__.SourceCodeLine = 104;
                Print ( "File Does Not Exsist\r\n") ; 
                } 
            
            // The find is closed before EndFileOperations whether or not anything matched.
            __context__.SourceCodeLine = 111;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (short)(FindClose( )) < (ushort)(0) ))  ) ) 
                { 
                __context__.SourceCodeLine = 113;
                Print ( "Error in closing find operation\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 115;
            EndFileOperations ( ) ; 
            __context__.SourceCodeLine = 116;
            return (ushort)( ANYFILEFOUND) ; 
            
            }
            
        /// <summary>
        /// Drains ERROR_IN$ one line at a time. Gather removes the text up to and including the
        /// first CRLF and returns it. A buffer holding "A\r\nB\r\n" therefore gives two
        /// FNPROCESSERROR calls, with "A\r\n" and then "B\r\n", and the loop ends once the buffer
        /// is empty.
        /// </summary>
        object ERROR_IN__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(args);
                
                __context__.SourceCodeLine = 205;
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( ERROR_IN__DOLLAR__ ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 207;
                    
                        { 
                        // An exception from one record is reported through GenerateUserError, and
                        // the loop goes on to the next line instead of leaving the handler.
                        try
                        { __context__.SourceCodeLine = 209;
                        FNPROCESSERROR (  __context__ , Functions.Gather( "\r\n" , ERROR_IN__DOLLAR__) ) ; }
                        
                        catch ( System.Exception __SPlusExceptionMainLoop__ ) 
                        {  SimplPlusException __SPlusException__ = new SimplPlusException( __SPlusExceptionMainLoop__, this );
                        __context__.SourceCodeLine = 213;
                        GenerateUserError ( "Internal Error : DALI Logger Exception - {0}\r\n" , GetExceptionMessage( __SPlusException__)) ; }
                        
                        } 
                    
                    __context__.SourceCodeLine = 205;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( args ); }
            return this;
            
        }
        /// <summary>
        /// Keeps LOGHEADER in step with LOG_HEADER so that files created later get the latest
        /// header; files that already have a header are not rewritten.
        /// </summary>
        object LOG_HEADER_OnChange_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(args);
                
                __context__.SourceCodeLine = 219;
                LOGHEADER  .UpdateValue ( LOG_HEADER ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( args ); }
            return this;
            
        }
        
    /// <summary>
    /// Runs at module start: prints a debug banner and copies the current LOG_HEADER value, so a
    /// header is available even if LOG_HEADER never changes afterwards.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 228;
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                {
                __context__.SourceCodeLine = 228;
                Print ( " Debug Enabled on Module : {0} " , "Logger") ; 
                }
            
            __context__.SourceCodeLine = 230;
            LOGHEADER  .UpdateValue ( LOG_HEADER ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        }
        
    /// <summary>
    /// Creates the inputs with their maximum lengths (50 for the file name, 1000 for the header,
    /// 65534 for the buffer) and registers each one under its index. It then attaches the change
    /// handlers that drive logging and header updates.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        LOGHEADER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
        LOG_FILENAME = new StringInput( LOG_FILENAME__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( LOG_FILENAME__AnalogSerialInput__, LOG_FILENAME );
        
        LOG_HEADER = new StringInput( LOG_HEADER__AnalogSerialInput__, 1000, this );
        m_StringInputList.Add( LOG_HEADER__AnalogSerialInput__, LOG_HEADER );
        
        ERROR_IN__DOLLAR__ = new BufferInput( ERROR_IN__DOLLAR____AnalogSerialInput__, 65534, this );
        m_StringInputList.Add( ERROR_IN__DOLLAR____AnalogSerialInput__, ERROR_IN__DOLLAR__ );
        
        
        ERROR_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( ERROR_IN__DOLLAR___OnChange_0, true ) );
        LOG_HEADER.OnSerialChange.Add( new InputChangeHandlerWrapper( LOG_HEADER_OnChange_1, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding straight to SplusObject.
    /// </summary>
    public UserModuleClass_LOG_TO_FILE ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
}

}
