/*
 * Drives a touch-panel email form. A request string on the email bus fills the recipient list,
 * subject, body and attachment fields and shows the page. Each edit button sends one field to an
 * on-screen keyboard, and the keyboard's reply writes it back. GIEDITTYPE, set by FSTARTEDIT, is
 * the state shared between the two halves: it tells FKEYBOARDEDIT which field the next reply
 * belongs to. After each change, SENDBTN_EN follows whether the recipient list contains '@'.
 * Pressing send copies the fields into email.LC_Mail, calls SendEMail, shows the outcome on the
 * status output for about three seconds, then hides the page.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_CUSTOM_EMAIL_DRIVER_V01
{
    /// <summary>
    /// Holds the form state in four fixed-capacity strings. The panel reaches it only through the
    /// signals registered in LogosSplusInitialize and the push or change handlers bound there.
    /// </summary>
    public class UserModuleClass_CUSTOM_EMAIL_DRIVER_V01 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Each signal kind is numbered from 0 on its own, so the same index can appear in several
        /// kinds. These values are the keys under which LogosSplusInitialize registers the matching
        /// input or output.
        /// </summary>
        private const uint SENDBTNPRESS__DigitalInput__ = 0;
        private const uint CANCELBTNPRESS__DigitalInput__ = 1;
        private const uint EMAIL_LIST_EDIT_BTN__DigitalInput__ = 2;
        private const uint EMAIL_SUBJECT_EDIT_BTN__DigitalInput__ = 3;
        private const uint EMAIL_BODY_EDIT_BTN__DigitalInput__ = 4;
        private const uint EMAIL_ATTACH_EDIT_BTN__DigitalInput__ = 5;
        /// <summary>
        /// Index 0 is the keyboard reply bus and index 1 is the email request bus, each with its
        /// own change handler.
        /// </summary>
        private const uint KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__ = 0;
        private const uint EMAIL_BUS_IN__DOLLAR____AnalogSerialInput__ = 1;
        /// <summary>
        /// These index the digital outputs: page visibility, sending overlay, send-button enable
        /// and the warning flag.
        /// </summary>
        private const uint EMAIL_PAGE_SHOW__DigitalOutput__ = 0;
        private const uint EMAILSENDING_SHOW__DigitalOutput__ = 1;
        private const uint SENDBTN_EN__DigitalOutput__ = 2;
        private const uint EMAIL_STRING_WARNING__DigitalOutput__ = 3;
        /// <summary>
        /// These index the serial outputs: the keyboard prompt, the four field echoes and the send
        /// status.
        /// </summary>
        private const uint KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__ = 0;
        private const uint EMAIL_LIST__DOLLAR____AnalogSerialOutput__ = 1;
        private const uint EMAIL_SUBJECT__DOLLAR____AnalogSerialOutput__ = 2;
        private const uint EMAIL_BODY__DOLLAR____AnalogSerialOutput__ = 3;
        private const uint EMAIL_ATTACH__DOLLAR____AnalogSerialOutput__ = 4;
        private const uint EMAIL_STATUS_STRING__DOLLAR____AnalogSerialOutput__ = 5;
        
        Crestron.Logos.SplusObjects.DigitalInput SENDBTNPRESS;
        Crestron.Logos.SplusObjects.DigitalInput CANCELBTNPRESS;
        Crestron.Logos.SplusObjects.DigitalInput EMAIL_LIST_EDIT_BTN;
        Crestron.Logos.SplusObjects.DigitalInput EMAIL_SUBJECT_EDIT_BTN;
        Crestron.Logos.SplusObjects.DigitalInput EMAIL_BODY_EDIT_BTN;
        Crestron.Logos.SplusObjects.DigitalInput EMAIL_ATTACH_EDIT_BTN;
        Crestron.Logos.SplusObjects.StringInput KEYBOARD_BUS_IN__DOLLAR__;
        Crestron.Logos.SplusObjects.StringInput EMAIL_BUS_IN__DOLLAR__;
        Crestron.Logos.SplusObjects.DigitalOutput EMAIL_PAGE_SHOW;
        Crestron.Logos.SplusObjects.DigitalOutput EMAILSENDING_SHOW;
        Crestron.Logos.SplusObjects.DigitalOutput SENDBTN_EN;
        Crestron.Logos.SplusObjects.DigitalOutput EMAIL_STRING_WARNING;
        Crestron.Logos.SplusObjects.StringOutput KEYBOARD_BUS_OUT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_LIST__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_SUBJECT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_BODY__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_ATTACH__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput EMAIL_STATUS_STRING__DOLLAR__;
        /// <summary>
        /// Set to 1 by FSETEDITTEXT whenever a keyboard reply is applied.
        /// </summary>
        ushort GIEMAILMODIFIED = 0;
        /// <summary>
        /// Holds the field being edited (1 list, 2 subject, 3 body, 4 attachment). It stays 0 until
        /// the first edit button press, and while it is 0 a keyboard reply changes no field.
        /// </summary>
        ushort GIEDITTYPE = 0;
        /// <summary>
        /// Buffers are allocated in LogosSplusInitialize with room for 100, 200, 1000 and 200
        /// characters, in declaration order.
        /// </summary>
        CrestronString EMAIL_LIST;
        CrestronString EMAIL_SUBJECT;
        CrestronString EMAIL_BODY;
        CrestronString EMAIL_ATTACH;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Echoes all four fields to their serial outputs, so the panel shows every field again
        /// after a single one changes.
        /// </summary>
        private void FOUTPUTEMAIL (  SplusExecutionContext __context__ )
        { 
            
            __context__.SourceCodeLine = 105;
            ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_LIST__DOLLAR__  ) . UpdateValue ( EMAIL_LIST  ) ; 
            __context__.SourceCodeLine = 106;
            ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_SUBJECT__DOLLAR__  ) . UpdateValue ( EMAIL_SUBJECT  ) ; 
            __context__.SourceCodeLine = 107;
            ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_BODY__DOLLAR__  ) . UpdateValue ( EMAIL_BODY  ) ; 
            __context__.SourceCodeLine = 108;
            ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_ATTACH__DOLLAR__  ) . UpdateValue ( EMAIL_ATTACH  ) ; 
            
            
        }
        
    /// <summary>
    /// Gives 1 when the list holds an '@' anywhere and 0 otherwise. An empty list therefore gives
    /// 0.
    /// </summary>
    ushort FNEMAILLIST (  SplusExecutionContext __context__, CrestronString LIST )
    {
        __context__.SourceCodeLine = 118;
        // Find gives a 1-based position, or 0 when the text is absent, so any value above 0 means
        // found.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( "@" , LIST ) > 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 120;
            return (ushort)( 1) ; 
            } 
        
        __context__.SourceCodeLine = 124;
        return (ushort)( 0) ; 
        
    }
    
/// <summary>
/// Sets the send-button enable from FNEMAILLIST. It runs after a request is loaded, after an edit
/// starts and after each keyboard reply.
/// </summary>
private void FNCHECKENABLESEND (  SplusExecutionContext __context__ ) 
    { 
    __context__.SourceCodeLine = 131;
    if ( Functions.TestForTrue  ( ( FNEMAILLIST( __context__ , EMAIL_LIST ))  ) ) 
        { 
        __context__.SourceCodeLine = 133;
        SENDBTN_EN  .Value = (ushort) ( 1 ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 136;
        SENDBTN_EN  .Value = (ushort) ( 0 ) ; 
        } 
    
    
    }
    
/// <summary>
/// Gives the keyboard prompt title for edit type 1 to 4; any other type, including 0, falls through
/// to an empty string.
/// </summary>
CrestronString FGETEDITTITLETEXT (  SplusExecutionContext __context__, ushort ITYPE ) 
    { 
        
        __context__.SourceCodeLine = 144;
        switch ( ITYPE ) 
            { 
            case ( 1 ) : 
            
                {
                __context__.SourceCodeLine = 146;
                return ( "Enter multiple email addresses separated by a comma." ) ; 
                }
            
            case ( 2 ) : 
            
                {
                __context__.SourceCodeLine = 147;
                return ( "Edit Email Subject" ) ; 
                }
            
            case ( 3 ) : 
            
                {
                __context__.SourceCodeLine = 148;
                return ( "Edit Email Message" ) ; 
                }
            
            case ( 4 ) : 
            
                {
                __context__.SourceCodeLine = 149;
                return ( "Edit Attachement filename" ) ; 
                }
            
            } 
        
    // Reached only for types outside 1 to 4.
    return ""; // default return value (none specified in module)
}

/// <summary>
/// Gives the current value of the field chosen by the type; types outside 1 to 4 yield an empty
/// string.
/// </summary>
CrestronString FGETEDITTEXT (  SplusExecutionContext __context__, ushort ITYPE ) 
    { 
        
        __context__.SourceCodeLine = 155;
        switch ( ITYPE ) 
            { 
            case ( 1 ) : 
            
                {
                __context__.SourceCodeLine = 157;
                return ( EMAIL_LIST ) ; 
                }
            
            case ( 2 ) : 
            
                {
                __context__.SourceCodeLine = 158;
                return ( EMAIL_SUBJECT ) ; 
                }
            
            case ( 3 ) : 
            
                {
                __context__.SourceCodeLine = 159;
                return ( EMAIL_BODY ) ; 
                }
            
            case ( 4 ) : 
            
                {
                __context__.SourceCodeLine = 160;
                return ( EMAIL_ATTACH ) ; 
                }
            
            } 
        
    return ""; // default return value (none specified in module)
}

/// <summary>
/// Stores a keyboard reply into the field chosen by ITYPE. Types outside 1 to 4 change no field,
/// but still set the modified flag and re-echo the fields.
/// </summary>
private void FSETEDITTEXT (  SplusExecutionContext __context__, ushort ITYPE , CrestronString STEXT ) 
    { 
    
    __context__.SourceCodeLine = 166;
    switch ( ITYPE ) 
        { 
        case ( 1 ) : 
        
            {
            __context__.SourceCodeLine = 168;
            EMAIL_LIST  .UpdateValue ( STEXT  ) ; 
            }
        
        break; 
        case ( 2 ) : 
        
            {
            __context__.SourceCodeLine = 169;
            EMAIL_SUBJECT  .UpdateValue ( STEXT  ) ; 
            }
        
        break; 
        case ( 3 ) : 
        
            {
            __context__.SourceCodeLine = 170;
            EMAIL_BODY  .UpdateValue ( STEXT  ) ; 
            }
        
        break; 
        case ( 4 ) : 
        
            {
            __context__.SourceCodeLine = 171;
            EMAIL_ATTACH  .UpdateValue ( STEXT  ) ; 
            }
        
        break; 
        
        } 
    
    // The flag and echo run after the switch whatever the type, so the panel is refreshed even
    // when no field matched.
    __context__.SourceCodeLine = 175;
    GIEMAILMODIFIED = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 176;
    FOUTPUTEMAIL (  __context__  ) ; 
    
    }
    
/// <summary>
/// Starts a keyboard edit of one field by remembering its type and sending the keyboard a prompt
/// holding the title and the current text.
/// </summary>
private void FSTARTEDIT (  SplusExecutionContext __context__, ushort ITYPE ) 
    { 
    CrestronString STITLE;
    CrestronString STEXT;
    // The text buffer holds as much as the largest field, the body, which holds up to 1000.
    STITLE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
    STEXT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
    
    
    __context__.SourceCodeLine = 184;
    GIEDITTYPE = (ushort) ( ITYPE ) ; 
    __context__.SourceCodeLine = 186;
    STITLE  .UpdateValue ( FGETEDITTITLETEXT (  __context__ , (ushort)( ITYPE ) )  ) ; 
    __context__.SourceCodeLine = 187;
    STEXT  .UpdateValue ( FGETEDITTEXT (  __context__ , (ushort)( ITYPE ) )  ) ; 
    __context__.SourceCodeLine = 189;
    // The prompt takes the form "<40-title-text>", because d2 prints 40 as two digits; editing a
    // subject of "Hi" sends "<40-Edit Email Subject-Hi>".
    MakeString ( KEYBOARD_BUS_OUT__DOLLAR__ , "<{0:d2}-{1}-{2}>", (short)40, STITLE, STEXT ) ; 
    __context__.SourceCodeLine = 191;
    // The send-enable check runs even though starting an edit changes no field.
    FNCHECKENABLESEND (  __context__  ) ; 
    
    }
    
    
/// <summary>
/// Parses a keyboard reply and applies it to the field chosen by the last FSTARTEDIT. A reply
/// counts only if it ends with '&gt;' and its leading number is 40; anything else leaves the fields
/// alone.
/// </summary>
private void FKEYBOARDEDIT (  SplusExecutionContext __context__, CrestronString SEDIT ) 
    { 
    ushort IDIGITALEVENT = 0;
    
    CrestronString STEMP;
    STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1005, this );
    
    
    __context__.SourceCodeLine = 200;
    STEMP  .UpdateValue ( SEDIT  ) ; 
    __context__.SourceCodeLine = 201;
    // A reply without a closing '>' is treated as incomplete and ignored, but the send-enable
    // check below still runs.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( STEMP ,  (int)( 1 ) )  == ">" ))  ) ) 
        { 
        __context__.SourceCodeLine = 203;
        // Remove cuts everything through the first '-' out of STEMP and returns it, and Atoi reads
        // the number in that prefix. For "<40-new text>" the prefix "<40-" gives 40 and leaves
        // "new text>" in STEMP.
        IDIGITALEVENT = (ushort) ( Functions.Atoi( Functions.Remove( "-" , STEMP ) ) ) ; 
        __context__.SourceCodeLine = 204;
        // Only tag 40 is accepted, which matches the tag FSTARTEDIT puts on its prompt.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDIGITALEVENT == 40 ))  ) ) 
            { 
            __context__.SourceCodeLine = 206;
            // Drops the trailing '>', so "new text>" becomes "new text" before it is stored.
            STEMP  .UpdateValue ( Functions.Left( STEMP ,  (int)( Functions.Length( STEMP ) - 1 ) )  ) ; 
            __context__.SourceCodeLine = 207;
            FSETEDITTEXT (  __context__ , (ushort)( GIEDITTYPE ) , STEMP ) ; 
            } 
        
        } 
    
    __context__.SourceCodeLine = 211;
    // Runs for every reply, so an edit that adds or removes the '@' in the list updates the send
    // button straight away.
    FNCHECKENABLESEND (  __context__  ) ; 
    
    }
    
/// <summary>
/// Copies the form into email.LC_Mail, sends it and reports the outcome on the status output, which
/// is cleared first so each send starts from a blank status.
/// </summary>
private void FNSENDMAIL (  SplusExecutionContext __context__ ) 
    { 
    CrestronString STEMPERR;
    STEMPERR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 30, this );
    
    
    __context__.SourceCodeLine = 220;
    ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_STATUS_STRING__DOLLAR__  ) . UpdateValue ( ""  ) ; 
    __context__.SourceCodeLine = 223;
    // A ';' in the list splits it into one To part and a CC part; without a ';' the whole list
    // goes to To and CC is emptied.
    if ( Functions.TestForTrue  ( ( Functions.Find( ";" , EMAIL_LIST ))  ) ) 
        { 
        __context__.SourceCodeLine = 225;
        email . LC_Mail . sendTo = ( Functions.Left( EMAIL_LIST ,  (int)( (Functions.Find( ";" , EMAIL_LIST ) - 1) ) )).ToString() ; 
        __context__.SourceCodeLine = 228;
        email . LC_Mail . sendCC = ( Functions.Right( EMAIL_LIST ,  (int)( Functions.Length( EMAIL_LIST ) - Functions.Find( ";" , EMAIL_LIST ) ) )).ToString() ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 231;
        email . LC_Mail . sendTo = EMAIL_LIST .ToString() ; 
        __context__.SourceCodeLine = 233;
        email . LC_Mail . sendCC = "" ; 
        } 
    
    __context__.SourceCodeLine = 238;
    email . LC_Mail . body = EMAIL_BODY .ToString() ; 
    __context__.SourceCodeLine = 239;
    email . LC_Mail . subject = EMAIL_SUBJECT .ToString() ; 
    __context__.SourceCodeLine = 240;
    // The file is attached when the attachment field holds a name as the mail is sent, whether
    // it came with the request or was typed on the keyboard.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( EMAIL_ATTACH ) > 0 ))  ) ) 
        { 
        __context__.SourceCodeLine = 242;
        email . LC_Mail . attachmentnum = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 243;
        email . LC_Mail . attachment = EMAIL_ATTACH .ToString() ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 248;
        email . LC_Mail . attachmentnum = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 249;
        email . LC_Mail . attachment = "" ; 
        }
    
    __context__.SourceCodeLine = 253;
    // The fields of email.LC_Mail must all be set before this call, because the send reads them.
    email . LC_Mail . SendEMail ( ) ; 
    __context__.SourceCodeLine = 255;
    // The sending overlay is raised after SendEMail has returned, and stays up through the status
    // delay below.
    EMAILSENDING_SHOW  .Value = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 257;
    // The result text is copied into a 30-character buffer and then compared exactly, so only the
    // text "msg sent" counts as success.
    STEMPERR  .UpdateValue ( email . LC_Mail . errmsg  ) ; 
    __context__.SourceCodeLine = 259;
    // Any other result, including an empty one, takes the error branch.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STEMPERR == "msg sent" ))  ) ) 
        { 
        __context__.SourceCodeLine = 261;
        ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_STATUS_STRING__DOLLAR__  ) . UpdateValue ( "Email Sent Succesfully!"  ) ; 
        __context__.SourceCodeLine = 262;
        // Delay counts in hundredths of a second, so 300 keeps the overlay up for about three
        // seconds before it is lowered.
        Functions.Delay (  (int) ( 300 ) ) ; 
        __context__.SourceCodeLine = 263;
        EMAILSENDING_SHOW  .Value = (ushort) ( 0 ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 266;
        ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_STATUS_STRING__DOLLAR__  ) . UpdateValue ( "Error in Email Send!"  ) ; 
        __context__.SourceCodeLine = 267;
        Functions.Delay (  (int) ( 300 ) ) ; 
        __context__.SourceCodeLine = 268;
        EMAILSENDING_SHOW  .Value = (ushort) ( 0 ) ; 
        } 
    
    }
    
/// <summary>
/// Gives the 1-based position of the first ':' in the chunk, or 0 if none; field extraction relies
/// on each field ending with ':'.
/// </summary>
ushort FNFINDNEXTDIVIDER (  SplusExecutionContext __context__, CrestronString CHUNK ) 
    { 
        
        __context__.SourceCodeLine = 278;
        return (ushort)( Functions.Find( ":" , CHUNK , 1 )) ; 
}

private void FNSETEMAIL (  SplusExecutionContext __context__, CrestronString SREQUEST ) 
    { 
    CrestronString SNEWREQ;
    CrestronString STEMP;
    SNEWREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
    STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
    
    
    __context__.SourceCodeLine = 286;
    // Drops everything through the first '@'; FINCOMINGREQUEST has already checked that this is
    // the leading character.
    STEMP  .UpdateValue ( Functions.Remove ( "@" , SREQUEST )  ) ; 
    __context__.SourceCodeLine = 287;
    STEMP  .UpdateValue ( Functions.Remove ( "MAIL:" , SREQUEST )  ) ; 
    __context__.SourceCodeLine = 291;
    try 
        { 
        __context__.SourceCodeLine = 295;
        EMAIL_LIST  .UpdateValue ( Functions.Left( SREQUEST ,  (int)( (FNFINDNEXTDIVIDER (  __context__ , SREQUEST) - 1) ) )  ) ; 
        __context__.SourceCodeLine = 296;
        ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_LIST__DOLLAR__  ) . UpdateValue ( EMAIL_LIST  ) ; 
        __context__.SourceCodeLine = 297;
        // Removes the list value together with ":SUBJECT:", so "Hi:BODY:..." remains and the
        // subject reads as "Hi".
        STEMP  .UpdateValue ( Functions.Remove ( ":SUBJECT:" , SREQUEST )  ) ; 
        __context__.SourceCodeLine = 298;
        EMAIL_SUBJECT  .UpdateValue ( Functions.Left( SREQUEST ,  (int)( (FNFINDNEXTDIVIDER (  __context__ , SREQUEST ) - 1) ) )  ) ; 
        __context__.SourceCodeLine = 299;
        ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_SUBJECT__DOLLAR__  ) . UpdateValue ( EMAIL_SUBJECT  ) ; 
        __context__.SourceCodeLine = 300;
        STEMP  .UpdateValue ( Functions.Remove ( ":BODY:" , SREQUEST )  ) ; 
        __context__.SourceCodeLine = 301;
        EMAIL_BODY  .UpdateValue ( Functions.Left( SREQUEST ,  (int)( (FNFINDNEXTDIVIDER (  __context__ , SREQUEST ) - 1) ) )  ) ; 
        __context__.SourceCodeLine = 302;
        ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_BODY__DOLLAR__  ) . UpdateValue ( EMAIL_BODY  ) ; 
        __context__.SourceCodeLine = 303;
        STEMP  .UpdateValue ( Functions.Remove ( ":ATTACH:" , SREQUEST )  ) ; 
        __context__.SourceCodeLine = 304;
        // The attachment value also ends at the next ':', so a request for "f.txt" must end with
        // "f.txt:".
        EMAIL_ATTACH  .UpdateValue ( Functions.Left( SREQUEST ,  (int)( (FNFINDNEXTDIVIDER (  __context__ , SREQUEST ) - 1) ) )  ) ; 
        __context__.SourceCodeLine = 309;
        ((Crestron.Logos.SplusObjects.CrestronString)EMAIL_ATTACH__DOLLAR__  ) . UpdateValue ( EMAIL_ATTACH  ) ; 
        } 
    
    catch (Exception __splus_exception)
        { 
        // A failure anywhere in the parsing lands here; fields read before the failure keep their
        // new values and have already been echoed.
        SimplPlusException __splus_exceptionobj = new SimplPlusException(__splus_exception, this);
        
        
        __context__.SourceCodeLine = 313;
        EMAIL_PAGE_SHOW  .Value = (ushort) ( 0 ) ; 
        } 
    
    __context__.SourceCodeLine = 316;
    // The check runs on both the success and failure paths, so the send button follows whatever
    // list value was kept.
    FNCHECKENABLESEND (  __context__  ) ; 
    
    }
    
/// <summary>
/// Accepts only non-empty requests whose first byte is 64, the ASCII '@'; any other text on the bus
/// is ignored.
/// </summary>
private void FINCOMINGREQUEST (  SplusExecutionContext __context__, CrestronString SREQUEST ) 
    { 
    
    __context__.SourceCodeLine = 324;
    if ( Functions.TestForTrue  ( ( Functions.Length( SREQUEST ))  ) ) 
        { 
        __context__.SourceCodeLine = 326;
        // Byte uses 1-based positions, so index 1 is the first character.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Byte( SREQUEST , (int)( 1 ) ) == 64 ))  ) ) 
            { 
            __context__.SourceCodeLine = 328;
            FNSETEMAIL (  __context__ , SREQUEST) ; 
            __context__.SourceCodeLine = 329;
            // The page is shown after the fields are loaded, so it opens with the request's
            // values.
            EMAIL_PAGE_SHOW  .Value = (ushort) ( 1 ) ; 
            } 
        
        } 
    
    }
    
/// <summary>
/// Each handler begins its execution context through SplusThreadStartCode and reports exceptions to
/// ObjectCatchHandler. ObjectFinallyHandler then runs for the event whether the body succeeded or
/// failed.
/// </summary>
object SENDBTNPRESS_OnPush_0 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 344;
        FNSENDMAIL (  __context__  ) ; 
        __context__.SourceCodeLine = 346;
        // The page is hidden only after FNSENDMAIL returns, which includes its three-second status
        // delay.
        EMAIL_PAGE_SHOW  .Value = (ushort) ( 0 ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Cancel only hides the page; the fields keep their values, so the next edit or send sees them
/// unchanged.
/// </summary>
object CANCELBTNPRESS_OnPush_1 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 350;
        EMAIL_PAGE_SHOW  .Value = (ushort) ( 0 ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Each change on the keyboard bus is handed whole to FKEYBOARDEDIT.
/// </summary>
object KEYBOARD_BUS_IN__DOLLAR___OnChange_2 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 356;
        FKEYBOARDEDIT (  __context__ , KEYBOARD_BUS_IN__DOLLAR__ ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Each change on the email bus is handed to FINCOMINGREQUEST, which ignores text that does not
/// start with '@'.
/// </summary>
object EMAIL_BUS_IN__DOLLAR___OnChange_3 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 363;
        FINCOMINGREQUEST (  __context__ , EMAIL_BUS_IN__DOLLAR__ ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The four edit buttons differ only in the type passed to FSTARTEDIT: 1 list, 2 subject, 3 body, 4
/// attachment.
/// </summary>
object EMAIL_LIST_EDIT_BTN_OnPush_4 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 368;
        FSTARTEDIT (  __context__ , (ushort)( 1 ) ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object EMAIL_SUBJECT_EDIT_BTN_OnPush_5 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 372;
        FSTARTEDIT (  __context__ , (ushort)( 2 ) ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object EMAIL_BODY_EDIT_BTN_OnPush_6 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 376;
        FSTARTEDIT (  __context__ , (ushort)( 3 ) ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object EMAIL_ATTACH_EDIT_BTN_OnPush_7 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 380;
        FSTARTEDIT (  __context__ , (ushort)( 4 ) ) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The field buffers are allocated first, then each signal is created and registered under its
/// index constant, and handlers are attached last. Handlers therefore never run against unallocated
/// fields.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // These capacities cap each field: 100 for the list, 200 for the subject, 1000 for the body,
    // 200 for the attachment.
    EMAIL_LIST  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
    EMAIL_SUBJECT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
    EMAIL_BODY  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
    EMAIL_ATTACH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
    
    
    SENDBTNPRESS = new Crestron.Logos.SplusObjects.DigitalInput( SENDBTNPRESS__DigitalInput__, this );
    m_DigitalInputList.Add( SENDBTNPRESS__DigitalInput__, SENDBTNPRESS );
    
    CANCELBTNPRESS = new Crestron.Logos.SplusObjects.DigitalInput( CANCELBTNPRESS__DigitalInput__, this );
    m_DigitalInputList.Add( CANCELBTNPRESS__DigitalInput__, CANCELBTNPRESS );
    
    EMAIL_LIST_EDIT_BTN = new Crestron.Logos.SplusObjects.DigitalInput( EMAIL_LIST_EDIT_BTN__DigitalInput__, this );
    m_DigitalInputList.Add( EMAIL_LIST_EDIT_BTN__DigitalInput__, EMAIL_LIST_EDIT_BTN );
    
    EMAIL_SUBJECT_EDIT_BTN = new Crestron.Logos.SplusObjects.DigitalInput( EMAIL_SUBJECT_EDIT_BTN__DigitalInput__, this );
    m_DigitalInputList.Add( EMAIL_SUBJECT_EDIT_BTN__DigitalInput__, EMAIL_SUBJECT_EDIT_BTN );
    
    EMAIL_BODY_EDIT_BTN = new Crestron.Logos.SplusObjects.DigitalInput( EMAIL_BODY_EDIT_BTN__DigitalInput__, this );
    m_DigitalInputList.Add( EMAIL_BODY_EDIT_BTN__DigitalInput__, EMAIL_BODY_EDIT_BTN );
    
    EMAIL_ATTACH_EDIT_BTN = new Crestron.Logos.SplusObjects.DigitalInput( EMAIL_ATTACH_EDIT_BTN__DigitalInput__, this );
    m_DigitalInputList.Add( EMAIL_ATTACH_EDIT_BTN__DigitalInput__, EMAIL_ATTACH_EDIT_BTN );
    
    EMAIL_PAGE_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( EMAIL_PAGE_SHOW__DigitalOutput__, this );
    m_DigitalOutputList.Add( EMAIL_PAGE_SHOW__DigitalOutput__, EMAIL_PAGE_SHOW );
    
    EMAILSENDING_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( EMAILSENDING_SHOW__DigitalOutput__, this );
    m_DigitalOutputList.Add( EMAILSENDING_SHOW__DigitalOutput__, EMAILSENDING_SHOW );
    
    SENDBTN_EN = new Crestron.Logos.SplusObjects.DigitalOutput( SENDBTN_EN__DigitalOutput__, this );
    m_DigitalOutputList.Add( SENDBTN_EN__DigitalOutput__, SENDBTN_EN );
    
    EMAIL_STRING_WARNING = new Crestron.Logos.SplusObjects.DigitalOutput( EMAIL_STRING_WARNING__DigitalOutput__, this );
    m_DigitalOutputList.Add( EMAIL_STRING_WARNING__DigitalOutput__, EMAIL_STRING_WARNING );
    
    // 1005 matches the STEMP buffer in FKEYBOARDEDIT: "<40-", a full body and ">".
    KEYBOARD_BUS_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__, 1005, this );
    m_StringInputList.Add( KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__, KEYBOARD_BUS_IN__DOLLAR__ );
    
    EMAIL_BUS_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( EMAIL_BUS_IN__DOLLAR____AnalogSerialInput__, 2000, this );
    m_StringInputList.Add( EMAIL_BUS_IN__DOLLAR____AnalogSerialInput__, EMAIL_BUS_IN__DOLLAR__ );
    
    KEYBOARD_BUS_OUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__, KEYBOARD_BUS_OUT__DOLLAR__ );
    
    EMAIL_LIST__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_LIST__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_LIST__DOLLAR____AnalogSerialOutput__, EMAIL_LIST__DOLLAR__ );
    
    EMAIL_SUBJECT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_SUBJECT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_SUBJECT__DOLLAR____AnalogSerialOutput__, EMAIL_SUBJECT__DOLLAR__ );
    
    EMAIL_BODY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_BODY__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_BODY__DOLLAR____AnalogSerialOutput__, EMAIL_BODY__DOLLAR__ );
    
    EMAIL_ATTACH__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_ATTACH__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_ATTACH__DOLLAR____AnalogSerialOutput__, EMAIL_ATTACH__DOLLAR__ );
    
    EMAIL_STATUS_STRING__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( EMAIL_STATUS_STRING__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( EMAIL_STATUS_STRING__DOLLAR____AnalogSerialOutput__, EMAIL_STATUS_STRING__DOLLAR__ );
    
    
    // Each push or change handler is bound to exactly one input, which makes these lines the
    // complete map from panel signals to methods.
    SENDBTNPRESS.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDBTNPRESS_OnPush_0, false ) );
    CANCELBTNPRESS.OnDigitalPush.Add( new InputChangeHandlerWrapper( CANCELBTNPRESS_OnPush_1, false ) );
    KEYBOARD_BUS_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( KEYBOARD_BUS_IN__DOLLAR___OnChange_2, false ) );
    EMAIL_BUS_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( EMAIL_BUS_IN__DOLLAR___OnChange_3, false ) );
    EMAIL_LIST_EDIT_BTN.OnDigitalPush.Add( new InputChangeHandlerWrapper( EMAIL_LIST_EDIT_BTN_OnPush_4, false ) );
    EMAIL_SUBJECT_EDIT_BTN.OnDigitalPush.Add( new InputChangeHandlerWrapper( EMAIL_SUBJECT_EDIT_BTN_OnPush_5, false ) );
    EMAIL_BODY_EDIT_BTN.OnDigitalPush.Add( new InputChangeHandlerWrapper( EMAIL_BODY_EDIT_BTN_OnPush_6, false ) );
    EMAIL_ATTACH_EDIT_BTN.OnDigitalPush.Add( new InputChangeHandlerWrapper( EMAIL_ATTACH_EDIT_BTN_OnPush_7, false ) );
    
    // The NVRAM structure declares no members, so nothing is kept across restarts.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Construction only passes the instance name, reference ID and encoding to the base class; all
/// setup happens in LogosSplusInitialize.
/// </summary>
public UserModuleClass_CUSTOM_EMAIL_DRIVER_V01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}





/// <summary>
/// An empty structure, used only to satisfy the NVRAM property set in LogosSplusInitialize.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
};

/// <summary>
/// Gives 1 for a null reference and 0 otherwise, an integer in place of a bool.
/// </summary>
public int IsNull( object obj )
{
    return (obj == null) ? 1 : 0;
}

/// <summary>
/// Wraps the event so Reset, Set and Wait give 1 or 0 in place of true or false.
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
/// Wraps the mutex so WaitForMutex gives 1 or 0 in place of true or false.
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
