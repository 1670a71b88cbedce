/*
 * Sends an email when the SEND digital input is pushed, using the recipient, subject, body and
 * optional attachment text from the string inputs. LogosSplusInitialize creates the inputs and the
 * ERROR_MSG output, and it hooks SEND_OnPush_0 to SEND pushes, so it must run before any push is
 * handled. The push handler copies the input values into the email.LC_Mail members, calls
 * SendEMail, and then reports errmsg on ERROR_MSG. A static critical section puts these steps in
 * one queue across every instance of this class, because all of them write the same email.LC_Mail
 * members.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
namespace UserModule_SENDMAIL_MAIL_STATIC_V1_0
{
    public class UserModuleClass_SENDMAIL_MAIL_STATIC_V1_0 : SplusObject
    {
        /// <summary>
        /// Static, so every module instance shares one lock, and one push cannot overwrite
        /// email.LC_Mail values while another push is still sending them.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Each constant is the slot its signal is registered under in LogosSplusInitialize.
        /// Digital inputs, string inputs and string outputs are numbered separately, which is why
        /// several constants hold 0.
        /// </summary>
        const uint SEND__DigitalInput__ = 0;
        const uint ATTACHMENTTRUE__DigitalInput__ = 1;
        const uint SENDCC__AnalogSerialInput__ = 0;
        const uint SUBJECT__AnalogSerialInput__ = 1;
        const uint BODY__AnalogSerialInput__ = 2;
        const uint ATTACHMENT__AnalogSerialInput__ = 3;
        const uint ERROR_MSG__AnalogSerialOutput__ = 0;
        Crestron.Logos.SplusObjects.DigitalInput SEND;
        Crestron.Logos.SplusObjects.DigitalInput ATTACHMENTTRUE;
        Crestron.Logos.SplusObjects.StringInput SENDCC;
        Crestron.Logos.SplusObjects.StringInput SUBJECT;
        Crestron.Logos.SplusObjects.StringInput BODY;
        Crestron.Logos.SplusObjects.StringInput ATTACHMENT;
        Crestron.Logos.SplusObjects.StringOutput ERROR_MSG;
        short ERRCODE = 0;
        SplusNVRAM _SplusNVRAM;
            
            
        /// <summary>
        /// Runs on each push of SEND and reads the inputs' values at that moment, so all the other
        /// inputs must be set before the push.
        /// </summary>
        object SEND_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                g_criticalSection.Enter();
                try
                {
                
                
                __context__.SourceCodeLine = 69;
                /* "Parse out the sendTo and sendCC if separated by a semicolon " */
                if ( Functions.TestForTrue  ( ( Functions.Find( ";" , SENDCC ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 71;
                    email.LC_Mail.sendTo = ( Functions.Left( SENDCC , (int)( Functions.Find( ";" , SENDCC ) - 1 ) ) ) .ToString() ; 
                    __context__.SourceCodeLine = 74;
                    // Right keeps (length minus position) characters. For "a@x;b@y", Find gives 4,
                    // Left keeps 3 characters ("a@x") and Right keeps 7-4=3 characters ("b@y").
                    // Only the first semicolon splits the string, so any later ones stay in
                    // sendCC.
                    email.LC_Mail.sendCC = ( Functions.Right( SENDCC , (int)( Functions.Length( SENDCC ) - Functions.Find( ";" , SENDCC ) ) ) ) .ToString() ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 77;
                    email.LC_Mail.sendTo = ( SENDCC ) .ToString() ; 
                    __context__.SourceCodeLine = 79;
                    // Cleared so that a CC from an earlier push, still held in the shared member,
                    // is not sent again.
                    email.LC_Mail.sendCC = (string)( "" ) ; 
                    } 
                
                __context__.SourceCodeLine = 84;
                email.LC_Mail.body = ( BODY ) .ToString() ; 
                __context__.SourceCodeLine = 85;
                email.LC_Mail.subject = ( SUBJECT ) .ToString() ; 
                __context__.SourceCodeLine = 86;
                // The attachment is used only when ATTACHMENTTRUE is high at the time of the push.
                // Otherwise the count becomes 0 and the path is emptied, so an earlier attachment
                // is not sent again.
                if ( Functions.TestForTrue  ( ( ATTACHMENTTRUE  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 88;
                    email.LC_Mail.attachmentnum = (ushort) ( (short)1 ) ; 
                    __context__.SourceCodeLine = 89;
                    email.LC_Mail.attachment = ( ATTACHMENT ) .ToString() ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 93;
                    email.LC_Mail.attachmentnum = (ushort) ( (short)0 ) ; 
                    __context__.SourceCodeLine = 94;
                    email.LC_Mail.attachment = (string)( "" ) ; 
                    } 
                
                __context__.SourceCodeLine = 96;
                email.LC_Mail.SendEMail ( ) ; 
                __context__.SourceCodeLine = 98;
                // errmsg is read while the lock is still held, so it comes from this send and not
                // from a send started by another instance.
                ERROR_MSG  .UpdateValue ( email.LC_Mail.errmsg  ) ; 
                }
                finally { g_criticalSection.Leave(); }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally {
                ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
            
        }
        
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            
            __context__.SourceCodeLine = 104;
            // FunctionMain only waits for initialization. All the work happens in the SEND push
            // handler.
            WaitForInitializationComplete ( ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally {
            ObjectFinallyHandler(); }
            return __obj__;
        
    }
    
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    SEND = new Crestron.Logos.SplusObjects.DigitalInput( SEND__DigitalInput__, this );
    m_DigitalInputList.Add( SEND__DigitalInput__, SEND );
    
    ATTACHMENTTRUE = new Crestron.Logos.SplusObjects.DigitalInput( ATTACHMENTTRUE__DigitalInput__, this );
    m_DigitalInputList.Add( ATTACHMENTTRUE__DigitalInput__, ATTACHMENTTRUE );
    
    // The number is the longest string each input holds: 255 for the recipients, 200 for the
    // subject, 1000 for the body and 2000 for the attachment.
    SENDCC = new Crestron.Logos.SplusObjects.StringInput( SENDCC__AnalogSerialInput__, 255, this );
    m_StringInputList.Add( SENDCC__AnalogSerialInput__, SENDCC );
    
    SUBJECT = new Crestron.Logos.SplusObjects.StringInput( SUBJECT__AnalogSerialInput__, 200, this );
    m_StringInputList.Add( SUBJECT__AnalogSerialInput__, SUBJECT );
    
    BODY = new Crestron.Logos.SplusObjects.StringInput( BODY__AnalogSerialInput__, 1000, this );
    m_StringInputList.Add( BODY__AnalogSerialInput__, BODY );
    
    ATTACHMENT = new Crestron.Logos.SplusObjects.StringInput( ATTACHMENT__AnalogSerialInput__, 2000, this );
    m_StringInputList.Add( ATTACHMENT__AnalogSerialInput__, ATTACHMENT );
    
    ERROR_MSG = new Crestron.Logos.SplusObjects.StringOutput( ERROR_MSG__AnalogSerialOutput__, this );
    m_StringOutputList.Add( ERROR_MSG__AnalogSerialOutput__, ERROR_MSG );
    // This registration ties SEND pushes to SEND_OnPush_0; without it a push does nothing.
    SEND.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEND_OnPush_0, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_SENDMAIL_MAIL_STATIC_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 for null and 0 otherwise, giving an integer truth value in place of a bool.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }


/// <summary>
/// Declares no fields, so this module keeps no values in non-volatile memory.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
}

/// <summary>
/// Hides CEvent's members to return 1 or 0 in place of the bool results.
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
/// Hides CMutex's members in the same way, with WaitForMutex returning 1 or 0.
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
