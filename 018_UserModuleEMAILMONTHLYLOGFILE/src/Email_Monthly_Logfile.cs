/*
 * Emails the previous month's log file when the controller's date reaches the first of the month,
 * or at once on request. A daily pulse on TRIGGERDAILY checks the day of the month and calls
 * SENDLOG only on day 1, while a pulse on SENDLOGNOW calls SENDLOG directly. SENDLOG builds the
 * attachment name from LOG_FILENAME and the previous month and year, copies the recipient, subject
 * and body inputs to their outputs, and then pulses EMAIL_LOG. All signals and both push handlers
 * are created and bound in LogosSplusInitialize before any event can run.
 */
using System;
using Crestron;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;

namespace UserModule_EMAIL_MONTHLY_LOGFILE
{
    public class UserModuleClass_EMAIL_MONTHLY_LOGFILE : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Declares no fields, but an instance is still created in LogosSplusInitialize and
        /// assigned to NVRAM there.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base(__caller__) {}
            
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// A rising edge on TRIGGERDAILY runs the first-of-month check, and a rising edge on
        /// SENDLOGNOW sends unconditionally.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput TRIGGERDAILY;
        Crestron.Logos.SplusObjects.DigitalInput SENDLOGNOW;
        Crestron.Logos.SplusObjects.StringInput LOG_FILENAME;
        Crestron.Logos.SplusObjects.StringInput LOG_EMAIL_RECIPIENT;
        Crestron.Logos.SplusObjects.StringInput EMAIL_SUBJECT_IN;
        Crestron.Logos.SplusObjects.StringInput EMAIL_BODY_IN;
        Crestron.Logos.SplusObjects.DigitalOutput EMAIL_LOG;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_TO;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_SUBJECT;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_BODY;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_ATTACHMENT;
        
        /// <summary>
        /// Digital and serial signals are numbered in separate lists, each starting at 0, so the
        /// same index names different signals in different lists. LogosSplusInitialize uses these
        /// indexes as the keys.
        /// </summary>
        const uint TRIGGERDAILY__DigitalInput__ = 0;
        const uint SENDLOGNOW__DigitalInput__ = 1;
        const uint LOG_FILENAME__AnalogSerialInput__ = 0;
        const uint LOG_EMAIL_RECIPIENT__AnalogSerialInput__ = 1;
        const uint EMAIL_SUBJECT_IN__AnalogSerialInput__ = 2;
        const uint EMAIL_BODY_IN__AnalogSerialInput__ = 3;
        const uint EMAIL_LOG__DigitalOutput__ = 0;
        const uint EMAIL_TO__AnalogSerialOutput__ = 0;
        const uint EMAIL_SUBJECT__AnalogSerialOutput__ = 1;
        const uint EMAIL_BODY__AnalogSerialOutput__ = 2;
        const uint EMAIL_ATTACHMENT__AnalogSerialOutput__ = 3;
        
        /// <summary>
        /// Builds the attachment name for the month before the current one as
        /// LOG_FILENAME_month_year.csv, with the month not zero-padded because ItoA is used. For
        /// example, with LOG_FILENAME "log" in March of year Y, the name is "log_2_Y.csv".
        /// </summary>
        private void SENDLOG (  SplusExecutionContext __context__ ) 
            { 
            CrestronString TEMP_LOG_FILENAME;
            CrestronString TEMP;
            TEMP_LOG_FILENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
            
            
            __context__.SourceCodeLine = 131;
            Functions.GetMonthNum ( ) ; 
            __context__.SourceCodeLine = 134;
            // January is handled separately because month minus one would give 0. Instead, the
            // name uses month 12 of the year before, so in January of year Y it is
            // "log_12_(Y-1).csv".
            if ( Functions.TestForTrue ( ( Functions.BoolToInt ( Functions.GetMonthNum () == 1 ) ))  ) 
                {
                __context__.SourceCodeLine = 136;
                EMAIL_ATTACHMENT  .UpdateValue ( LOG_FILENAME + "_" + Functions.ItoA (  (int) ( 12 ) ) + "_" + Functions.ItoA (  (int) ( (Functions.GetYearNum () - 1) ) ) + ".csv"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 138;
                EMAIL_ATTACHMENT  .UpdateValue ( LOG_FILENAME + "_" + Functions.ItoA (  (int) ( (Functions.GetMonthNum () - 1) ) ) + "_" + Functions.ItoA (  (int) ( Functions.GetYearNum () ) ) + ".csv"  ) ; 
                }
            
            // Subject, body and recipient are passed through unchanged and set before the pulse
            // below. This order lets logic watching EMAIL_LOG read the current values when the
            // pulse goes high.
            __context__.SourceCodeLine = 142;
            EMAIL_SUBJECT  .UpdateValue ( EMAIL_SUBJECT_IN  ) ; 
            __context__.SourceCodeLine = 144;
            EMAIL_BODY  .UpdateValue ( EMAIL_BODY_IN  ) ; 
            __context__.SourceCodeLine = 146;
            EMAIL_TO  .UpdateValue ( LOG_EMAIL_RECIPIENT  ) ; 
            __context__.SourceCodeLine = 153;
            // Pulse takes its duration in hundredths of a second, so EMAIL_LOG goes high for 0.25
            // s and then returns low.
            Functions.Pulse ( 25, EMAIL_LOG ) ; 
            
            }
            
        /// <summary>
        /// Sends only when the day of the month is 1. It therefore sends once a month only if
        /// TRIGGERDAILY pulses once a day, and it sends again for each extra pulse on the first.
        /// </summary>
        private void SENDLOGIFFIRSTOFMONTH (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 166;
            if ( Functions.TestForTrue ( ( Functions.BoolToInt ( Functions.GetDateNum () == 1 ) ))  ) 
                { 
                __context__.SourceCodeLine = 168;
                SENDLOG (  __context__  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Runs on each rising edge of TRIGGERDAILY. Any exception is passed to ObjectCatchHandler,
        /// and ObjectFinallyHandler runs on every path so the event is completed even after a
        /// failure.
        /// </summary>
        object TRIGGERDAILY_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
            
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 182;
            SENDLOGIFFIRSTOFMONTH (  __context__  ) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __args__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Skips the day check, so a manual send on any day still attaches the previous month's file
    /// name.
    /// </summary>
    object SENDLOGNOW_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
        __context__.SourceCodeLine = 187;
        SENDLOG (  __context__  ) ; 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __args__ ); }
        return this;
        
    }
    
/// <summary>
/// Only waits for initialization to finish. All other work happens in the push handlers.
/// </summary>
public override object FunctionMain (  object __obj__ )
    {
    
    try
    {
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
    __context__.SourceCodeLine = 198;
    WaitForInitializationComplete ( ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    
/// <summary>
/// Each signal is built with its index and added to the matching list under that same index. The
/// push handlers are attached only after the inputs exist.
/// </summary>
public override void LogosSplusInitialize()
    {
    _SplusNVRAM = new SplusNVRAM( this );
    
    TRIGGERDAILY = new Crestron.Logos.SplusObjects.DigitalInput( TRIGGERDAILY__DigitalInput__, this );
    m_DigitalInputList.Add( TRIGGERDAILY__DigitalInput__, TRIGGERDAILY );
    
    SENDLOGNOW = new Crestron.Logos.SplusObjects.DigitalInput( SENDLOGNOW__DigitalInput__, this );
    m_DigitalInputList.Add( SENDLOGNOW__DigitalInput__, SENDLOGNOW );
    
    EMAIL_LOG = new Crestron.Logos.SplusObjects.DigitalOutput( EMAIL_LOG__DigitalOutput__, this );
    m_DigitalOutputList.Add( EMAIL_LOG__DigitalOutput__, EMAIL_LOG );
    
    // The serial inputs hold up to 50 characters for the file name, 500 for the recipient, 100 for
    // the subject and 500 for the body.
    LOG_FILENAME = new Crestron.Logos.SplusObjects.StringInput( LOG_FILENAME__AnalogSerialInput__, 50, this );
    m_StringInputList.Add( LOG_FILENAME__AnalogSerialInput__, LOG_FILENAME );
    
    LOG_EMAIL_RECIPIENT = new Crestron.Logos.SplusObjects.StringInput( LOG_EMAIL_RECIPIENT__AnalogSerialInput__, 500, this );
    m_StringInputList.Add( LOG_EMAIL_RECIPIENT__AnalogSerialInput__, LOG_EMAIL_RECIPIENT );
    
    EMAIL_SUBJECT_IN = new Crestron.Logos.SplusObjects.StringInput( EMAIL_SUBJECT_IN__AnalogSerialInput__, 100, this );
    m_StringInputList.Add( EMAIL_SUBJECT_IN__AnalogSerialInput__, EMAIL_SUBJECT_IN );
    
    EMAIL_BODY_IN = new Crestron.Logos.SplusObjects.StringInput( EMAIL_BODY_IN__AnalogSerialInput__, 500, this );
    m_StringInputList.Add( EMAIL_BODY_IN__AnalogSerialInput__, EMAIL_BODY_IN );
    
    EMAIL_TO = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_TO__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_TO__AnalogSerialOutput__, EMAIL_TO );
    
    EMAIL_SUBJECT = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_SUBJECT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_SUBJECT__AnalogSerialOutput__, EMAIL_SUBJECT );
    
    EMAIL_BODY = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_BODY__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_BODY__AnalogSerialOutput__, EMAIL_BODY );
    
    EMAIL_ATTACHMENT = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_ATTACHMENT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_ATTACHMENT__AnalogSerialOutput__, EMAIL_ATTACHMENT );
    
    
    TRIGGERDAILY.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRIGGERDAILY_OnPush_0, false ) );
    SENDLOGNOW.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDLOGNOW_OnPush_1, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
    }
    
public override void LogosSimplSharpInitialize()
    {
    
    }
    public UserModuleClass_EMAIL_MONTHLY_LOGFILE ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result in place of a bool.
    /// </summary>
    public int IsNull( object obj ){
        return (obj == null) ? 1:0;
    }
    
    /// <summary>
    /// These wrappers expose the base event and mutex calls with int results, 1 for true and 0 for
    /// false, in place of bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
