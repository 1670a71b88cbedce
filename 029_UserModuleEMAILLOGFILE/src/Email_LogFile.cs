/*
 * Forwards a log file by email when a signal asks for it. A push on SENDLOGNOW sends at once,
 * while a push on TRIGGERDAILY sends only when the controller's date is the first of the month.
 * Sending copies the four string inputs (file name, recipient, subject, body) to their matching
 * string outputs and then pulses EMAIL_LOG, so whatever listens on that pulse reads the new
 * values. Handlers are attached in LogosSplusInitialize, and FunctionMain only waits for startup,
 * so all sending is driven by input pushes.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_EMAIL_LOGFILE
{

public class UserModuleClass_EMAIL_LOGFILE : SplusObject
{
    static CCriticalSection g_criticalSection = new CCriticalSection();
    
    /// <summary>
    /// Index constants for each signal; LogosSplusInitialize uses the same value to build a signal
    /// and to key it in its list, so the two must stay matched.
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

    DigitalInput TRIGGERDAILY;
    DigitalInput SENDLOGNOW;
    StringInput LOG_FILENAME;
    StringInput LOG_EMAIL_RECIPIENT;
    StringInput EMAIL_SUBJECT_IN;
    StringInput EMAIL_BODY_IN;
    DigitalOutput EMAIL_LOG;
    StringOutput EMAIL_TO;
    StringOutput EMAIL_SUBJECT;
    StringOutput EMAIL_BODY;
    StringOutput EMAIL_ATTACHMENT;
    SplusNVRAM _SplusNVRAM;
    
    
    /// <summary>
    /// Shared send path for both push handlers: it runs the output updates first and the pulse
    /// last. If the pulse came first, a listener could act on it while the outputs still held the
    /// previous values.
    /// </summary>
    void SENDLOG(SplusExecutionContext __context__)
    {
        CrestronString STEMP;
        STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
        
        
        __context__.SourceCodeLine = 130;
        ((CrestronString)EMAIL_ATTACHMENT) .UpdateValue ( LOG_FILENAME ) ; 
        __context__.SourceCodeLine = 132;
        ((CrestronString)EMAIL_SUBJECT) .UpdateValue ( EMAIL_SUBJECT_IN ) ; 
        __context__.SourceCodeLine = 134;
        ((CrestronString)EMAIL_BODY) .UpdateValue ( EMAIL_BODY_IN ) ; 
        __context__.SourceCodeLine = 136;
        ((CrestronString)EMAIL_TO) .UpdateValue ( LOG_EMAIL_RECIPIENT ) ; 
        __context__.SourceCodeLine = 143;
        // Raises EMAIL_LOG and drops it again after 25 hundredths of a second, giving one rising
        // edge per send.
        Functions.Pulse ( 25, EMAIL_LOG ) ; 
        
        
    }
    
/// <summary>
/// Sends only when GetDateNum, the day of the month, equals 1. A push on the 15th does nothing,
/// while a push on the 1st sends. Two pushes on the 1st send twice, because nothing records that a
/// send already happened.
/// </summary>
private void SENDLOGIFFIRSTOFMONTH ( SplusExecutionContext __context__ ) 
    { 
    __context__.SourceCodeLine = 156;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.GetDateNum( ) == 1))  ) ) 
        { 
        __context__.SourceCodeLine = 158;
        SENDLOG ( __context__ ) ; 
        } 
    
    
    }
    
/// <summary>
/// Handles a push on TRIGGERDAILY and leaves the date check to SENDLOGIFFIRSTOFMONTH. Any exception
/// is passed to ObjectCatchHandler, and ObjectFinallyHandler runs on every path.
/// </summary>
object TRIGGERDAILY_OnPush_0 ( Object __EventInfo__ )
    
    { 
    
    try
    {
        SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        __context__.SourceCodeLine = 172;
        SENDLOGIFFIRSTOFMONTH ( __context__ ) ; 
        
        
    }
        
    catch (Exception __splusExceptionCatchVar__)
        { ObjectCatchHandler(__splusExceptionCatchVar__); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Handles a push on SENDLOGNOW and sends with no date check, using the same exception and finally
/// handling as the daily trigger.
/// </summary>
object SENDLOGNOW_OnPush_1 ( Object __EventInfo__ )
    
    { 
    
    try
    {
        SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        __context__.SourceCodeLine = 177;
        SENDLOG ( __context__ ) ; 
        
        
    }
        
    catch (Exception __splusExceptionCatchVar__)
        { ObjectCatchHandler(__splusExceptionCatchVar__); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Blocks until initialization completes and then returns. No other startup work runs here.
/// </summary>
public override object FunctionMain ( object __obj__ )
    
    { 
    
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 188;
        WaitForInitializationComplete ( ) ; 
        
        
    }
        
    catch (Exception __splusExceptionCatchVar__)
        { ObjectCatchHandler(__splusExceptionCatchVar__); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    
}

/// <summary>
/// Builds each signal, registers it under its index constant and then attaches the push handlers.
/// The handlers must come after construction, since they are added to the new inputs' OnDigitalPush
/// lists.
/// </summary>
public override void LogosSplusInitialize()
{
    
    _SplusNVRAM = new SplusNVRAM( this );
    
    TRIGGERDAILY  = new DigitalInput( TRIGGERDAILY__DigitalInput__, this );
    m_DigitalInputList.Add( TRIGGERDAILY__DigitalInput__, TRIGGERDAILY );
    
    SENDLOGNOW  = new DigitalInput( SENDLOGNOW__DigitalInput__, this );
    m_DigitalInputList.Add( SENDLOGNOW__DigitalInput__, SENDLOGNOW );
    
    EMAIL_LOG  = new DigitalOutput( EMAIL_LOG__DigitalOutput__, this );
    m_DigitalOutputList.Add( EMAIL_LOG__DigitalOutput__, EMAIL_LOG );
    
    // The number passed with each string input is its maximum length: 50 for the file name, 500
    // for the recipient and body, 100 for the subject.
    LOG_FILENAME  = new StringInput( LOG_FILENAME__AnalogSerialInput__, 50, this );
    m_StringInputList.Add( LOG_FILENAME__AnalogSerialInput__, LOG_FILENAME );
    
    LOG_EMAIL_RECIPIENT  = new StringInput( LOG_EMAIL_RECIPIENT__AnalogSerialInput__, 500, this );
    m_StringInputList.Add( LOG_EMAIL_RECIPIENT__AnalogSerialInput__, LOG_EMAIL_RECIPIENT );
    
    EMAIL_SUBJECT_IN  = new StringInput( EMAIL_SUBJECT_IN__AnalogSerialInput__, 100, this );
    m_StringInputList.Add( EMAIL_SUBJECT_IN__AnalogSerialInput__, EMAIL_SUBJECT_IN );
    
    EMAIL_BODY_IN  = new StringInput( EMAIL_BODY_IN__AnalogSerialInput__, 500, this );
    m_StringInputList.Add( EMAIL_BODY_IN__AnalogSerialInput__, EMAIL_BODY_IN );
    
    EMAIL_TO  = new StringOutput( EMAIL_TO__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_TO__AnalogSerialOutput__, EMAIL_TO );
    
    EMAIL_SUBJECT  = new StringOutput( EMAIL_SUBJECT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_SUBJECT__AnalogSerialOutput__, EMAIL_SUBJECT );
    
    EMAIL_BODY  = new StringOutput( EMAIL_BODY__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_BODY__AnalogSerialOutput__, EMAIL_BODY );
    
    EMAIL_ATTACHMENT  = new StringOutput( EMAIL_ATTACHMENT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_ATTACHMENT__AnalogSerialOutput__, EMAIL_ATTACHMENT );
    
    
    TRIGGERDAILY.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRIGGERDAILY_OnPush_0, false ) );
    SENDLOGNOW.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDLOGNOW_OnPush_1, false ) );
    
    // The NVRAM structure declares no fields, so this module keeps no values across restarts.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_EMAIL_LOGFILE ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Returns 1 for a null reference and 0 for anything else, giving an integer in place of a bool.
/// </summary>
public int IsNull ( object obj )
{
    if ( obj == null )
        return 1;
    else return 0;
}

[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// Exposes the base event calls with bool results turned into 1 or 0.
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
/// Wraps mutex release and wait in the same way, with a successful wait returning 1 and a failed
/// one returning 0.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
}

}
