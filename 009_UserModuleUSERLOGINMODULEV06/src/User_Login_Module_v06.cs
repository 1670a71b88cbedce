using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.SimplSharpPro;                       	// For Basic SIMPL#Pro classes
using Crestron.SimplSharpPro.CrestronThread;        	// For Threading
using Crestron.SimplSharpPro.Diagnostics;		    	// For System Monitoring
using Crestron.SimplSharpPro.DeviceSupport;         	// For Generic Device Support
using Crestron.SimplSharpPro.CrestronXPanel;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using UserModule_FILEREAD_FUNCTIONS_V11;

namespace UserModule_USER_LOGIN_MODULE_V06
{
    /// <summary>
    /// Keeps all login state in instance fields and reacts only through the input handlers attached
    /// in LogosSplusInitialize; FunctionMain does no work of its own, so every behaviour starts
    /// from a signal change.
    /// </summary>
    public class UserModuleClass_USER_LOGIN_MODULE_V06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Users live one-based in USERS[1..8]. USERS is built with MAXNUMBEROFUSERS + 1 entries so
        /// slot 0 can hold the super admin set up at load.
        /// </summary>
        const ushort MAXNUMBEROFUSERS = 8;
        /// <summary>
        /// Role flags are indexed 1..10 and serialize to exactly ten '0'/'1' characters, so
        /// changing this limit also means changing the "0000000000" seed in FSERIALIZEROLESFORUSER.
        /// </summary>
        const ushort MAXNUMBEROFUSERROLES = 10;
        /// <summary>
        /// Five notification channels, matching the "00000" seed in FSERIALIZENOTIFICATIONSFORUSER
        /// and the NOTIFICATIONEMAIL outputs sized from this constant.
        /// </summary>
        const ushort MAXNUMBEROFNOTIFICATIONS = 5;
        /// <summary>
        /// Edit type codes shared by FSTARTEDIT, FGETEDITTITLETEXT, FGETEDITTEXT and FSETEDITTEXT.
        /// GIEDITTYPE holds one of them between the edit request and the keyboard reply.
        /// </summary>
        const ushort EDIT_NAME = 1;
        const ushort EDIT_PIN = 2;
        const ushort EDIT_EMAIL = 3;
        const ushort EDIT_SMS = 4;
        /// <summary>
        /// Function code that FKEYBOARDEDIT requires at the head of a keyboard reply before it
        /// commits the text. FSTARTEDIT writes the same number as a literal "&lt;32-" prefix, so
        /// the two must change together.
        /// </summary>
        const ushort ACCEPTBUTTON = 32;
        
        DigitalInput INIT;
        DigitalInput LOGOUT;
        DigitalInput SAVE;
        DigitalInput PIN_BACKSPACE_BUT;
        DigitalInput PIN_CLEAR_BUT;
        DigitalInput PIN_ACCEPT_BUT;
        /// <summary>
        /// Digital input join numbers. DIGIT_IN takes the ten joins from 6 upward (6..15), so any
        /// new digital input needs a number outside 0..15 to stay distinct.
        /// </summary>
        const uint INIT__DigitalInput__ = 0;
        const uint LOGOUT__DigitalInput__ = 1;
        const uint SAVE__DigitalInput__ = 2;
        const uint PIN_BACKSPACE_BUT__DigitalInput__ = 3;
        const uint PIN_CLEAR_BUT__DigitalInput__ = 4;
        const uint PIN_ACCEPT_BUT__DigitalInput__ = 5;
        const uint DIGIT_IN__DigitalInput__ = 6;
        
        /// <summary>
        /// Analog and serial inputs share one numbering. 0..4 are the select and edit requests, 5
        /// is the keyboard string, ROLE_TOGGLE_ANA spans 6..13 and NOTIFICATION_TOGGLE_ANA spans
        /// 14..21.
        /// </summary>
        const uint USER_SELECT_REQ__AnalogSerialInput__ = 0;
        const uint USER_EDITNAME_REQ__AnalogSerialInput__ = 1;
        const uint USER_EDITPIN_REQ__AnalogSerialInput__ = 2;
        const uint USER_EDITEMAIL_REQ__AnalogSerialInput__ = 3;
        const uint USER_EDITSMS_REQ__AnalogSerialInput__ = 4;
        const uint KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__ = 5;
        const uint ROLE_TOGGLE_ANA__AnalogSerialInput__ = 6;
        const uint NOTIFICATION_TOGGLE_ANA__AnalogSerialInput__ = 14;
        /// <summary>
        /// Join of the super admin PIN parameter, registered in m_ParameterList rather than with
        /// the inputs.
        /// </summary>
        const uint SUPER_ADMIN_PIN__Parameter__ = 10;
        
        
        /// <summary>
        /// Digital outputs 0..2 are the three pulsed status signals: logged in, logged out and
        /// access rejected.
        /// </summary>
        const uint LOGGED_IN_REQ__DigitalOutput__ = 0;
        const uint LOGGED_OUT_REQ__DigitalOutput__ = 1;
        const uint ACCESS_REJECT_REQ__DigitalOutput__ = 2;
        /// <summary>
        /// Analog outputs 0..2 report the user count, the logged-in slot and that slot's start
        /// page.
        /// </summary>
        const uint USERS_TOTAL_ANA__AnalogSerialOutput__ = 0;
        const uint LOGGEDIN_USER_ANA__AnalogSerialOutput__ = 1;
        const uint LOGGEDIN_USER_START_PAGE_ANA__AnalogSerialOutput__ = 2;
        /// <summary>
        /// Serial outputs 3..5 are single strings and NOTIFICATIONEMAIL takes 6..10. Each
        /// eight-wide per-user array then starts eight above the one before it (11, 19, 27, 35, 43,
        /// 51, 59, 67), so the last array ends at join 74.
        /// </summary>
        const uint KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__ = 3;
        const uint LOGGEDIN_USER_OUT__DOLLAR____AnalogSerialOutput__ = 4;
        const uint PIN_OUT__DOLLAR____AnalogSerialOutput__ = 5;
        const uint NOTIFICATIONEMAIL__DOLLAR____AnalogSerialOutput__ = 6;
        const uint USER_TITLE_STR__DOLLAR____AnalogSerialOutput__ = 11;
        const uint USER_SUBTITLE_STR__DOLLAR____AnalogSerialOutput__ = 19;
        const uint USER_ROLES_STR__DOLLAR____AnalogSerialOutput__ = 27;
        const uint USER_NOTIFICATIONS_STR__DOLLAR____AnalogSerialOutput__ = 35;
        const uint EDIT_USERNAME_STR__DOLLAR____AnalogSerialOutput__ = 43;
        const uint EDIT_USERPIN_STR__DOLLAR____AnalogSerialOutput__ = 51;
        const uint EDIT_EMAIL_STR__DOLLAR____AnalogSerialOutput__ = 59;
        const uint EDIT_SMS_STR__DOLLAR____AnalogSerialOutput__ = 67;
        DigitalOutput LOGGED_IN_REQ;
        DigitalOutput LOGGED_OUT_REQ;
        DigitalOutput ACCESS_REJECT_REQ;
        /// <summary>
        /// Ten keypad buttons, one-based; FADDDIGIT turns button 10 into the digit 0.
        /// </summary>
        InOutArray<DigitalInput> DIGIT_IN;
        /// <summary>
        /// Eight role inputs, one per user slot 1..8. The array index picks the user and the analog
        /// value picks which role to flip.
        /// </summary>
        InOutArray<AnalogInput> ROLE_TOGGLE_ANA;
        /// <summary>
        /// Eight notification inputs laid out like ROLE_TOGGLE_ANA: the index is the user slot and
        /// the value is the notification number.
        /// </summary>
        InOutArray<AnalogInput> NOTIFICATION_TOGGLE_ANA;
        /// <summary>
        /// Carries the user slot that the next PIN will be tested against. A change only stores it;
        /// nothing is checked until PIN_ACCEPT_BUT.
        /// </summary>
        AnalogInput USER_SELECT_REQ;
        /// <summary>
        /// Each of these four edit inputs carries a user slot, and a change opens an edit of that
        /// user's name, PIN, email or SMS field.
        /// </summary>
        AnalogInput USER_EDITNAME_REQ;
        AnalogInput USER_EDITPIN_REQ;
        AnalogInput USER_EDITEMAIL_REQ;
        AnalogInput USER_EDITSMS_REQ;
        AnalogOutput USERS_TOTAL_ANA;
        AnalogOutput LOGGEDIN_USER_ANA;
        AnalogOutput LOGGEDIN_USER_START_PAGE_ANA;
        /// <summary>
        /// Reply from the on-screen keyboard, parsed by FKEYBOARDEDIT; created with a 128-character
        /// buffer.
        /// </summary>
        StringInput KEYBOARD_BUS_IN__DOLLAR__;
        StringParameter SUPER_ADMIN_PIN;
        /// <summary>
        /// Prompt sent to the keyboard, built by FSTARTEDIT as &lt;32-title-text&gt;.
        /// </summary>
        StringOutput KEYBOARD_BUS_OUT__DOLLAR__;
        /// <summary>
        /// Name of the logged-in user, or "--" after FLOGOUT.
        /// </summary>
        StringOutput LOGGEDIN_USER_OUT__DOLLAR__;
        /// <summary>
        /// Masked PIN entry, one '*' per buffered digit.
        /// </summary>
        StringOutput PIN_OUT__DOLLAR__;
        /// <summary>
        /// One semicolon-separated email list per notification, rebuilt by
        /// FUPDATENOTIFICATIONEMAILS.
        /// </summary>
        InOutArray<StringOutput> NOTIFICATIONEMAIL__DOLLAR__;
        InOutArray<StringOutput> USER_TITLE_STR__DOLLAR__;
        InOutArray<StringOutput> USER_SUBTITLE_STR__DOLLAR__;
        InOutArray<StringOutput> USER_ROLES_STR__DOLLAR__;
        InOutArray<StringOutput> USER_NOTIFICATIONS_STR__DOLLAR__;
        InOutArray<StringOutput> EDIT_USERNAME_STR__DOLLAR__;
        InOutArray<StringOutput> EDIT_USERPIN_STR__DOLLAR__;
        InOutArray<StringOutput> EDIT_EMAIL_STR__DOLLAR__;
        InOutArray<StringOutput> EDIT_SMS_STR__DOLLAR__;
        /// <summary>
        /// User records indexed 0..8. Their fields (SNAME, SPIN, SEMAIL, SSMS, IROLES,
        /// INOTIFICATIONS, ISTARTPAGE) are read and written directly by the methods below.
        /// </summary>
        USER[] USERS;
        /// <summary>
        /// Receives the file length that LF_READFILECHUNK reports through its ref argument.
        /// </summary>
        uint LI_FILELENGTH = 0;
        /// <summary>
        /// Slot currently logged in. It is set to 0 by FLOGOUT, and also holds 0 when slot 0 itself
        /// logs in.
        /// </summary>
        ushort GIUSERLOGGEDIN = 0;
        /// <summary>
        /// Number of users loaded from the file; they occupy USERS[1..GIUSERSTOTAL]. FSTOREUSER
        /// increments it before writing, so the first stored user lands in slot 1.
        /// </summary>
        ushort GIUSERSTOTAL = 0;
        /// <summary>
        /// Dirty flag. Each accepted edit or toggle sets it to 1, and FSAVECHANGES clears it before
        /// writing the file; FSAVE and FSAVECHANGES do nothing while it is 0.
        /// </summary>
        ushort GIUSERSMODIFIED = 0;
        ushort GILOGGEDINUSER = 0;
        /// <summary>
        /// Slot of the first loaded user whose name contains ADMIN. That user gets every role at
        /// load, and the two toggle methods refuse to change it. It stays 0 when no name matches,
        /// in which case slots 1..8 can all be toggled.
        /// </summary>
        ushort GIADMINUSER = 0;
        /// <summary>
        /// GIEDITTYPE and GIEDITUSER record which field of which user the keyboard prompt was
        /// opened for. The later keyboard reply carries only text, and it is written to the place
        /// stored here.
        /// </summary>
        ushort GIEDITTYPE = 0;
        ushort GIEDITUSER = 0;
        /// <summary>
        /// User slot chosen for login. It is set from USER_SELECT_REQ and reset to 0 after a
        /// rejected PIN.
        /// </summary>
        ushort LOGIN_USER_SELECTED_ANA = 0;
        /// <summary>
        /// Digits typed so far, created with capacity 16; FADDDIGIT stops adding once 16 characters
        /// are held.
        /// </summary>
        CrestronString GSKEYBUF__DOLLAR__;
        SplusNVRAM _SplusNVRAM;
        
        
        /// <summary>
        /// Marks IUSER as logged in and publishes its name, slot number and start page. These
        /// outputs are written before LOGGED_IN_REQ pulses, so the pulse arrives with them already
        /// in place. The start page is whatever FSETSTARTPAGEFORUSER last stored for this slot.
        /// </summary>
        private void FDOLOGIN (SplusExecutionContext __context__, ushort IUSER ) 
            { 
            
            __context__.SourceCodeLine = 133;
            GIUSERLOGGEDIN = (ushort) (IUSER) ; 
            __context__.SourceCodeLine = 134;
            LOGGEDIN_USER_OUT__DOLLAR__  .UpdateValue ( USERS [ IUSER ] . SNAME  ) ; 
            __context__.SourceCodeLine = 135;
            LOGGEDIN_USER_ANA  .Value = (ushort) ( IUSER ) ; 
            __context__.SourceCodeLine = 137;
            LOGGEDIN_USER_START_PAGE_ANA  .Value = (ushort) ( USERS[ IUSER ].ISTARTPAGE ) ; 
            __context__.SourceCodeLine = 139;
            Functions.Pulse ( 10, LOGGED_IN_REQ ) ; 
            
            }
            
        /// <summary>
        /// Builds a run of '*' as long as SIN$ by appending one star per character; for example
        /// "1234" gives "****". An empty input gives an empty string because the loop range 1..0
        /// never runs. The 16-character capacity matches the keypad buffer's limit.
        /// </summary>
        private CrestronString FGETSTARREDSTRING (  SplusExecutionContext __context__, CrestronString SIN__DOLLAR__ ) 
            { 
            ushort I = 0;
            CrestronString SSTARS =  new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            
            
            __context__.SourceCodeLine = 146;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( SIN__DOLLAR__ ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // This for form tests its range in both directions; with step +1 it simply runs I =
            // 1..end and skips the body when end is below 1. The same loop shape is used
            // throughout the file.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 148;
                SSTARS  .UpdateValue ( SSTARS + "*"  ) ; 
                __context__.SourceCodeLine = 146;
                }
            
            __context__.SourceCodeLine = 150;
            return ( SSTARS ) ; 
            
            }
            
        /// <summary>
        /// Refreshes PIN_OUT$ from the keypad buffer. Each method that changes GSKEYBUF$ calls this
        /// right after, so the masked display follows the buffer.
        /// </summary>
        private void FOUTPUT (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 154;
            PIN_OUT__DOLLAR__  .UpdateValue ( FGETSTARREDSTRING (  __context__ , GSKEYBUF__DOLLAR__)  ) ; 
            
            }
            
        /// <summary>
        /// Appends one digit taken from the pressed button's array index and ignores presses once
        /// 16 digits are held. Mod 10 leaves buttons 1..9 as they are and turns button 10 into 0,
        /// so a push on DIGIT_IN[10] appends "0".
        /// </summary>
        private void FADDDIGIT (  SplusExecutionContext __context__, ushort IDIGIT ) 
            { 
            
            __context__.SourceCodeLine = 158;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( GSKEYBUF__DOLLAR__ ) < 16))  ) ) 
                { 
                __context__.SourceCodeLine = 160;
                IDIGIT = (ushort) ( Mod( IDIGIT, 10 ) ) ; 
                __context__.SourceCodeLine = 161;
                GSKEYBUF__DOLLAR__  .UpdateValue ( GSKEYBUF__DOLLAR__ + Functions.ItoA (  (int) ( IDIGIT ) )  ) ; 
                __context__.SourceCodeLine = 162;
                FOUTPUT (  __context__ ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Compares the typed digits with the stored PIN of the slot chosen on USER_SELECT_REQ.
        /// Because of the length test, an empty entry never matches, even for a slot whose PIN is
        /// empty. Both branches empty the buffer and refresh the mask, so no digits are left over
        /// for the next attempt.
        /// </summary>
        private void FACCEPT (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 170;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Length( GSKEYBUF__DOLLAR__ ) > 0) && (GSKEYBUF__DOLLAR__ == USERS[ LOGIN_USER_SELECTED_ANA ].SPIN) ))  ) ) 
                { 
                __context__.SourceCodeLine = 172;
                GSKEYBUF__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 173;
                FOUTPUT (  __context__ ) ; 
                __context__.SourceCodeLine = 175;
                // Login runs after the buffer is cleared, so PIN_OUT$ is already blank when
                // LOGGED_IN_REQ pulses.
                FDOLOGIN (  __context__ , (ushort)( LOGIN_USER_SELECTED_ANA )) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 180;
                GSKEYBUF__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 181;
                FOUTPUT (  __context__ ) ; 
                __context__.SourceCodeLine = 184;
                // After a failure the selection falls back to slot 0. A further attempt made
                // without a new USER_SELECT_REQ value is therefore checked against the super admin
                // PIN.
                LOGIN_USER_SELECTED_ANA = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 186;
                // The reject pulse is given 200, against 10 for the login and logout pulses.
                Functions.Pulse ( 200, ACCESS_REJECT_REQ ) ; 
                }
            
            
            }
            
        private CrestronString FSERIALIZEROLESFORUSER (  SplusExecutionContext __context__, ushort IUSER ) 
            { 
            ushort I = 0;
            CrestronString SROLES =  new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 193;
            SROLES  .UpdateValue ( "0000000000"  ) ; 
            __context__.SourceCodeLine = 195;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)MAXNUMBEROFUSERROLES; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 197;
                SetByte ( SROLES , (int)( I ), (ushort)( (USERS[ IUSER ].IROLES[ I ] + 48) )) ; 
                __context__.SourceCodeLine = 195;
                }
            
            __context__.SourceCodeLine = 199;
            return ( SROLES ) ; 
            
            }
            
        /// <summary>
        /// Same scheme for the five notification flags, e.g. flags 0,1,0,0,1 give "01001". The
        /// "00000" seed fixes the length at five.
        /// </summary>
        private CrestronString FSERIALIZENOTIFICATIONSFORUSER (  SplusExecutionContext __context__, ushort IUSER ) 
            { 
            ushort I = 0;
            CrestronString SNOTIFICATIONS =  new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            
            
            __context__.SourceCodeLine = 205;
            SNOTIFICATIONS  .UpdateValue ( "00000"  ) ; 
            __context__.SourceCodeLine = 207;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)MAXNUMBEROFNOTIFICATIONS; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 209;
                SetByte ( SNOTIFICATIONS , (int)( I ), (ushort)( (USERS[ IUSER ].INOTIFICATIONS[ I ] + 48) )) ; 
                __context__.SourceCodeLine = 207;
                }
            
            __context__.SourceCodeLine = 211;
            return ( SNOTIFICATIONS ) ; 
            
            }
            
        /// <summary>
        /// Derives a start page from a role string by looking only at odd positions 1, 3, 5, 7 and
        /// 9. The result is the number of odd positions up to and including the first that holds
        /// '1'. For "0010000000", position 1 is '0' (counter goes to 2) and position 3 is '1', so
        /// ISTARTPAGE becomes 2; "1000000000" gives 1. If no odd position holds '1', ISTARTPAGE
        /// keeps its previous value.
        /// </summary>
        void FSETSTARTPAGEFORUSER (  SplusExecutionContext __context__, ushort IUSER, CrestronString SROLES ) 
            { 
            ushort I = 0;
            ushort ISELECTED = 0;
            
            
            __context__.SourceCodeLine = 217;
            ISELECTED = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 218;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            // The loop length comes from the string passed in. FOUTPUTUSER passes the
            // ten-character serialized form, while FSTOREUSER passes the roles attribute exactly
            // as read from the file.
            ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( SROLES ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 220;
                // Even positions are skipped, so they never affect the start page.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Mod( I , 2 ) != 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 223;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Byte( SROLES , (int)( I ) ) == 49))  ) ) 
                        { 
                        __context__.SourceCodeLine = 225;
                        USERS [ IUSER ] . ISTARTPAGE = (ushort) ( ISELECTED ) ; 
                        __context__.SourceCodeLine = 226;
                        // Returning here keeps the first match; any later '1' has no effect.
                        return ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 228;
                        // The counter moves on only for odd positions that do not hold '1'.
                        ISELECTED = (ushort) ( (ISELECTED + 1) ) ; 
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 218;
                }
            
            
            }
            
        /// <summary>
        /// Pushes one user's fields to the per-slot display and edit outputs and recomputes its
        /// start page from the current role flags. Edits and toggles call it afterwards, so a role
        /// toggle can move the start page. The output arrays are filled at indexes 1..8 in
        /// LogosSplusInitialize.
        /// </summary>
        void FOUTPUTUSER (  SplusExecutionContext __context__, ushort IUSER ) 
            { 
            
            __context__.SourceCodeLine = 239;
            USER_TITLE_STR__DOLLAR__ [ IUSER]  .UpdateValue ( USERS [ IUSER ] . SNAME  ) ; 
            __context__.SourceCodeLine = 240;
            USER_SUBTITLE_STR__DOLLAR__ [ IUSER]  .UpdateValue ( USERS [ IUSER ] . SPIN  ) ; 
            __context__.SourceCodeLine = 241;
            USER_ROLES_STR__DOLLAR__ [ IUSER]  .UpdateValue ( FSERIALIZEROLESFORUSER (  __context__ , (ushort)( IUSER ))  ) ; 
            
            __context__.SourceCodeLine = 243;
            USER_NOTIFICATIONS_STR__DOLLAR__ [ IUSER]  .UpdateValue ( FSERIALIZENOTIFICATIONSFORUSER (  __context__ , (ushort)( IUSER ))  ) ; 
            
            
            __context__.SourceCodeLine = 246;
            // The start page follows the live role flags in their serialized form, not the roles
            // attribute that was read from the file.
            FSETSTARTPAGEFORUSER (  __context__ , (ushort)( IUSER ), FSERIALIZEROLESFORUSER (  __context__ , (ushort)( IUSER ) )) ; 
            
            
            
            __context__.SourceCodeLine = 252;
            EDIT_USERNAME_STR__DOLLAR__ [ IUSER]  .UpdateValue ( USERS [ IUSER ] . SNAME  ) ; 
            __context__.SourceCodeLine = 253;
            EDIT_USERPIN_STR__DOLLAR__ [ IUSER]  .UpdateValue ( USERS [ IUSER ] . SPIN  ) ; 
            
            __context__.SourceCodeLine = 255;
            EDIT_EMAIL_STR__DOLLAR__ [ IUSER]  .UpdateValue ( USERS [ IUSER ] . SEMAIL  ) ; 
            __context__.SourceCodeLine = 256;
            EDIT_SMS_STR__DOLLAR__ [ IUSER]  .UpdateValue ( USERS [ IUSER ] . SSMS  ) ; 
            
            }
            
        /// <summary>
        /// Publishes slots 1..GIUSERSTOTAL and then the count. Slots above the count are not
        /// written here.
        /// </summary>
        void FOUTPUTUSERLIST (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 266;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)GIUSERSTOTAL; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 268;
                FOUTPUTUSER (  __context__ , (ushort)( I )) ; 
                __context__.SourceCodeLine = 266;
                }
            
            __context__.SourceCodeLine = 271;
            // The count is written after the per-user outputs have been refreshed.
            USERS_TOTAL_ANA  .Value = (ushort) ( GIUSERSTOTAL ) ; 
            
            }
            
        /// <summary>
        /// Resets name, PIN and all ten role flags. An IUSER of 1..8 clears only that slot, because
        /// the loop runs from IUSER to IUSER. Any other value, 0 included, clears slots 0..8, and
        /// FLOADUSERS relies on the 0 case to wipe the table. Email, SMS, notification flags and
        /// start page are not touched here.
        /// </summary>
        void FCLEARUSER (  SplusExecutionContext __context__, ushort IUSER ) 
            { 
            ushort I = 0;
            ushort J = 0;
            ushort IOFFSET = 0;
            ushort IMAXSIZE = 0;
            
            
            __context__.SourceCodeLine = 278;
            // Example: IUSER 3 gives offset 3 and max 3, so one pass; IUSER 0 or 9 gives 0..8, so
            // nine passes.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( IUSER > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( IUSER <= MAXNUMBEROFUSERS ) ) ))  ) ) 
                {
                __context__.SourceCodeLine = 278;
                IOFFSET = (ushort) ( IUSER ) ; 
                __context__.SourceCodeLine = 278;
                IMAXSIZE = (ushort) ( IUSER ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 279;
                IOFFSET = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 279;
                IMAXSIZE = (ushort) ( MAXNUMBEROFUSERS ) ; 
                }
            
            __context__.SourceCodeLine = 281;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( IOFFSET ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)IMAXSIZE; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 283;
                USERS [ I] . SNAME  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 284;
                USERS [ I] . SPIN  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 286;
                ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ; 
                ushort __FN_FOREND_VAL__2 = (ushort)MAXNUMBEROFUSERROLES; 
                int __FN_FORSTEP_VAL__2 = (int)1; 
                for ( J  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (J  >= __FN_FORSTART_VAL__2) && (J  <= __FN_FOREND_VAL__2) ) : ( (J  <= __FN_FORSTART_VAL__2) && (J  >= __FN_FOREND_VAL__2) ) ; J  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 288;
                    USERS [ I] . IROLES [ J ]  = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 286;
                    }
                
                __context__.SourceCodeLine = 281;
                }
            
            
            }
            
        void FSETROLESFORUSER (  SplusExecutionContext __context__, ushort IUSER, CrestronString SROLES ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 296;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( SROLES ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                {
                __context__.SourceCodeLine = 298;
                // Byte is one-based, which lines up with the one-based flag index.
                USERS [ IUSER] . IROLES [ I ]  = (ushort) ( Functions.BoolToInt( Byte( SROLES , (int)( I ) ) == 49 ) ) ; 
                __context__.SourceCodeLine = 296;
                }
                
            
            
            }
            
        /// <summary>
        /// Same parsing for notification flags: each '1' (ASCII 49) sets a flag, any other
        /// character clears it, and positions past the string's end stay as they were.
        /// </summary>
        void FSETNOTIFICATIONSFORUSER (  SplusExecutionContext __context__, ushort IUSER, CrestronString SNOTIFICATIONS ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 305;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( SNOTIFICATIONS ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                {
                __context__.SourceCodeLine = 307;
                USERS [ IUSER] . INOTIFICATIONS [ I ]  = (ushort) ( Functions.BoolToInt( Byte( SNOTIFICATIONS , (int)( I ) ) == 49 ) ) ; 
                __context__.SourceCodeLine = 305;
                }
                
            
            
            }
            
        /// <summary>
        /// Appends a user from file data at the next free slot. The count is incremented first and
        /// then used as the index, so with two users already stored the new one becomes slot 3.
        /// Callers keep the count within MAXNUMBEROFUSERS; FLOADUSERS does so by storing nothing
        /// when the file holds more entries than that.
        /// </summary>
        void FSTOREUSER (  SplusExecutionContext __context__, CrestronString SNAME, CrestronString SPIN, CrestronString SROLES, CrestronString SNOTIFICATIONS, CrestronString SEMAIL, CrestronString SSMS ) 
            { 
            
            
            __context__.SourceCodeLine = 313;
            GIUSERSTOTAL = (ushort) ( (GIUSERSTOTAL + 1) ) ; 
            
            __context__.SourceCodeLine = 315;
            USERS [ GIUSERSTOTAL] . SNAME  .UpdateValue ( SNAME  ) ; 
            __context__.SourceCodeLine = 316;
            USERS [ GIUSERSTOTAL] . SPIN  .UpdateValue ( SPIN  ) ; 
            
            __context__.SourceCodeLine = 318;
            USERS [ GIUSERSTOTAL] . SEMAIL  .UpdateValue ( SEMAIL  ) ; 
            __context__.SourceCodeLine = 319;
            USERS [ GIUSERSTOTAL] . SSMS  .UpdateValue ( SSMS  ) ; 
            
            
            __context__.SourceCodeLine = 322;
            // Roles are parsed before the start page is set, though FSETSTARTPAGEFORUSER reads the
            // string itself rather than the parsed flags.
            FSETROLESFORUSER (  __context__ , (ushort)( GIUSERSTOTAL ), SROLES ) ; 
            
            __context__.SourceCodeLine = 324;
            FSETNOTIFICATIONSFORUSER (  __context__ , (ushort)( GIUSERSTOTAL ), SNOTIFICATIONS ) ; 
            
            __context__.SourceCodeLine = 326;
            FSETSTARTPAGEFORUSER (  __context__ , (ushort)( GIUSERSTOTAL ), SROLES ) ; 
            
            __context__.SourceCodeLine = 329;
            // The condition is the constant 1, so the stored-user line is printed on every call.
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                { 
                __context__.SourceCodeLine = 329;
                Print( "USER {0:d} STORED = {1}\r\n", (short)GIUSERSTOTAL, USERS[ GIUSERSTOTAL ].SNAME ) ; 
                }
            
            
            }
            
        /// <summary>
        /// For each notification 1..5, joins the email of every slot 1..8 whose flag for it is set,
        /// putting ';' after each, then drops the final ';' before writing the output. If slots 2
        /// and 5 have the flag with emails A and B, the buffer becomes "A;B;" and the output "A;B".
        /// All eight slots are scanned regardless of GIUSERSTOTAL.
        /// </summary>
        void FUPDATENOTIFICATIONEMAILS (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            ushort J = 0;
            
            CrestronString [] EMAILS;
            // Six buffers, so the one-based notification number can index them directly.
            EMAILS  = new CrestronString[ 6 ];
            for( uint i = 0; i < 6; i++ )
                EMAILS [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
			
			
            __context__.SourceCodeLine = 335;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)MAXNUMBEROFNOTIFICATIONS; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 337;
                ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ; 
                ushort __FN_FOREND_VAL__2 = (ushort)MAXNUMBEROFUSERS; 
                int __FN_FORSTEP_VAL__2 = (int)1; 
                for ( J  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (J  >= __FN_FORSTART_VAL__2) && (J  <= __FN_FOREND_VAL__2) ) : ( (J  <= __FN_FORSTART_VAL__2) && (J  >= __FN_FOREND_VAL__2) ) ; J  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 339;
                    if ( Functions.TestForTrue  ( ( USERS[ J ].INOTIFICATIONS[ I ])  ) ) 
                        { 
                        __context__.SourceCodeLine = 341;
                        // Every address gets a trailing ';', including the last one; the Left call
                        // below removes that final one.
                        EMAILS [ I]  .UpdateValue ( EMAILS [ I] + USERS [ J ] . SEMAIL + ";"  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 337;
                    }
                
                __context__.SourceCodeLine = 345;
                // Length minus one keeps everything except the trailing ';'.
                NOTIFICATIONEMAIL__DOLLAR__ [ I]  .UpdateValue ( Functions.Left (  EMAILS [ I] ,  (int) ( (Functions.Length( EMAILS[ I ] ) - 1) ) )  ) ; 
                __context__.SourceCodeLine = 335;
                }
            
            
            }
            
        void FLOADUSERS (  SplusExecutionContext __context__ ) 
            { 
            ushort LI_USERSCOUNT = 0;
            
            CrestronString LSDATA;
            LSDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2048, this );
            CrestronString [] LRXMLUSERINFO;
            LRXMLUSERINFO  = new CrestronString[ 17 ];
            for( uint i = 0; i < 17; i++ )
                LRXMLUSERINFO [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 512, this );
            
            ushort I = 0;
            ushort J = 0;
            
            
            __context__.SourceCodeLine = 361;
            // The count is zeroed first because FSTOREUSER appends at GIUSERSTOTAL + 1.
            GIUSERSTOTAL = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 362;
            // Passing 0 takes FCLEARUSER's whole-table branch, slots 0..8.
            FCLEARUSER (  __context__ , (ushort)( 0 )) ; 
            
            __context__.SourceCodeLine = 365;
            USERS [ 0] . SNAME  .UpdateValue ( "Super Admin"  ) ; 
            __context__.SourceCodeLine = 366;
            // The super user's PIN is a setting of the program; left empty, no PIN opens slot 0.
            USERS [ 0] . SPIN  .UpdateValue ( SUPER_ADMIN_PIN  ) ; 
            
            __context__.SourceCodeLine = 368;
            // Reads from offset 0 for up to 2048 bytes, the capacity of LSDATA; the file's length
            // comes back through LI_FILELENGTH.
            LSDATA  .UpdateValue ( UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_READFILECHUNK (  __context__ , this, "USL", "\\NVRAM\\users.xml" , (uint)( 0 ) , (uint)( 2048 ) , ref LI_FILELENGTH )  ) ; 
            __context__.SourceCodeLine = 369;
            // The return value is the number of user elements found, and LRXMLUSERINFO receives
            // them indexed from 1.
            LI_USERSCOUNT = (ushort) ( UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETSELFCLOSINGXMLDATA (  __context__ , this, ref LSDATA, "user", ref LRXMLUSERINFO ) ) ; 
            
            __context__.SourceCodeLine = 371;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)LI_USERSCOUNT; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 373;
                // The test is on the total count, not on I. With eight or fewer entries all of
                // them are stored; with more, none is stored and the message prints once per
                // entry.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LI_USERSCOUNT <= MAXNUMBEROFUSERS ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 375;
                    // Each attribute is pulled out by name from the I-th element. The arguments
                    // follow FSTOREUSER's order: name, pin, roles, notifications, email, sms.
                    FSTOREUSER (  __context__ , UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING (  __context__ , this, "name", LRXMLUSERINFO[ I ] ) , UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING (  __context__ , this, "pin", LRXMLUSERINFO[ I ] ) , UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING (  __context__ , this, "roles", LRXMLUSERINFO[ I ] ) , UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING (  __context__ , this, "notifications", LRXMLUSERINFO[ I ] ) , UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING (  __context__ , this, "email", LRXMLUSERINFO[ I ] ) , UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING (  __context__ , this, "sms", LRXMLUSERINFO[ I ] )) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 387;
                    Print( "Only {0:d} users supported\r\n", (ushort)MAXNUMBEROFUSERS) ; 
                    }
                
                __context__.SourceCodeLine = 371;
                }
            
            __context__.SourceCodeLine = 392;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__2 = (ushort)GIUSERSTOTAL; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 394;
                // Find returns a nonzero position when "ADMIN" occurs anywhere in the upper-cased
                // name, so "Site Admin" and "administrator" both match. The break means the first
                // match in slot order wins.
                if ( Functions.TestForTrue  ( ( Functions.Find("ADMIN" , Functions.Upper( USERS[ I ].SNAME ) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 396;
                    GIADMINUSER = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 398;
                    ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ; 
                    ushort __FN_FOREND_VAL__3 = (ushort)MAXNUMBEROFUSERROLES; 
                    int __FN_FORSTEP_VAL__3 = (int)1; 
                    for ( J  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (J  >= __FN_FORSTART_VAL__3) && (J  <= __FN_FOREND_VAL__3) ) : ( (J  <= __FN_FORSTART_VAL__3) && (J  >= __FN_FOREND_VAL__3) ) ; J  += (ushort)__FN_FORSTEP_VAL__3) 
                        {
                        __context__.SourceCodeLine = 400;
                        // The admin gets all ten roles in memory; FOUTPUTUSERLIST then shows them,
                        // and a later save writes them back.
                        USERS [ GIADMINUSER] . IROLES [ J ]  = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 398;
                        }
                        
                    __context__.SourceCodeLine = 403;
                    break ; 
                    }
                
                __context__.SourceCodeLine = 392;
                }
            
            __context__.SourceCodeLine = 407;
            // Outputs are published only after the admin roles are set, so the admin's role string
            // and start page already include them.
            FOUTPUTUSERLIST (  __context__ ) ; 
            __context__.SourceCodeLine = 408;
            // Email groups are built from the notification flags just loaded.
            FUPDATENOTIFICATIONEMAILS (  __context__ ) ; 
            
            }
            
        /// <summary>
        /// Writes the XML document into SBUF through the ref parameter. It holds the header from
        /// LF_GETXMLHEADER, a &lt;users&gt; element, one self-closing &lt;user&gt; line per slot
        /// 1..GIUSERSTOTAL with each value passed through LF_QUOTEWRAP, and the closing tag. The
        /// attribute names are the ones FLOADUSERS asks for. Slot 0 is not written, since at load
        /// it comes from the parameter. The returned string is empty, and callers read SBUF.
        /// </summary>
        private CrestronString FSERIALIZE (  SplusExecutionContext __context__, ref CrestronString SBUF ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 416;
            // The header replaces whatever SBUF held, so the buffer passed in need not be empty.
            SBUF  .UpdateValue ( UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETXMLHEADER (  __context__ , this )  ) ; 
            __context__.SourceCodeLine = 417;
            SBUF  .UpdateValue ( SBUF + "<users>\r\n"  ) ; 
            
            __context__.SourceCodeLine = 419;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
            ushort __FN_FOREND_VAL__1 = (ushort)GIUSERSTOTAL; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 421;
                SBUF  .UpdateValue ( SBUF + "\t<user name=" + UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP (  __context__ , this, USERS[ I ].SNAME ) + " pin=" + UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP (  __context__ , this, USERS[ I ].SPIN )  ) ; 
                __context__.SourceCodeLine = 422;
                SBUF  .UpdateValue ( SBUF + " email=" + UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP (  __context__ , this, USERS[ I ].SEMAIL ) + " sms=" + UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP (  __context__ , this, USERS[ I ].SSMS )  ) ; 
                __context__.SourceCodeLine = 423;
                // Roles and notifications are written in their '0'/'1' string form, the form
                // FSETROLESFORUSER and FSETNOTIFICATIONSFORUSER parse on load.
                SBUF  .UpdateValue ( SBUF + " roles=" + UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP (  __context__ , this, FSERIALIZEROLESFORUSER (  __context__ , (ushort)( I ) ) )  ) ; 
                
                __context__.SourceCodeLine = 425;
                SBUF  .UpdateValue ( SBUF + " notifications=" + UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP (  __context__ , this, FSERIALIZENOTIFICATIONSFORUSER (  __context__ , (ushort)( I ) ) ) + "/>\r\n"  ) ; 
                __context__.SourceCodeLine = 419;
                }
            
            __context__.SourceCodeLine = 428;
            SBUF  .UpdateValue ( SBUF + "</users>"  ) ; 
            
            return ( ""); 
            }
            
        /// <summary>
        /// Serializes the table into a 4096-character buffer and writes it to the file, but only
        /// when the dirty flag is set. The flag is cleared before LF_WRITEFILE is called.
        /// </summary>
        void FSAVECHANGES (  SplusExecutionContext __context__ ) 
            { 
            CrestronString SDATA;
            SDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 4096, this );
            
            
            __context__.SourceCodeLine = 437;
            if ( Functions.TestForTrue  ( ( GIUSERSMODIFIED)  ) ) 
                { 
                __context__.SourceCodeLine = 439;
                // FSERIALIZE fills SDATA through ref, and its return value is not used.
                FSERIALIZE (  __context__ , ref SDATA ) ; 
                __context__.SourceCodeLine = 440;
                GIUSERSMODIFIED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 441;
                // This is the path FLOADUSERS reads from, so the next INIT loads what is written
                // here.
                UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_WRITEFILE (  __context__ , this, "USL", "\\NVRAM\\users.xml" , ref SDATA ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Rebuilds the notification email outputs before saving, so the groups match the flags
        /// about to be written. With nothing modified it does neither.
        /// </summary>
        void FSAVE (  SplusExecutionContext __context__ ) 
            { 
            
            
            __context__.SourceCodeLine = 446;
            if ( Functions.TestForTrue  ( ( GIUSERSMODIFIED)  ) ) 
                { 
                __context__.SourceCodeLine = 448;
                FUPDATENOTIFICATIONEMAILS (  __context__ ) ; 
                __context__.SourceCodeLine = 449;
                FSAVECHANGES (  __context__ ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Clears the logged-in slot, shows "--" as the user name, pulses LOGGED_OUT_REQ and then
        /// saves pending changes. This makes logging out the point where edits reach the file.
        /// </summary>
        void FLOGOUT (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 455;
            GIUSERLOGGEDIN = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 456;
            LOGGEDIN_USER_OUT__DOLLAR__  .UpdateValue ( "--"  ) ; 
            
            __context__.SourceCodeLine = 458;
            Functions.Pulse ( 10, LOGGED_OUT_REQ ) ; 
            __context__.SourceCodeLine = 460;
            FSAVE (  __context__ ) ; 
            
            }
            
        /// <summary>
        /// Maps an edit type to the prompt title; any other value gives an empty title.
        /// </summary>
        private CrestronString FGETEDITTITLETEXT (  SplusExecutionContext __context__, ushort ITYPE ) 
            { 
            
            
            __context__.SourceCodeLine = 466;
            switch ( ITYPE )
                { 
                case ( EDIT_NAME ) : 
                    {
                    __context__.SourceCodeLine = 468;
                    return ( "Edit User Name") ; 
                    }
                
                
                case ( EDIT_PIN ) : 
                    {
                    __context__.SourceCodeLine = 469;
                    return ( "Edit Access PIN") ; 
                    }
                
                
                case ( EDIT_EMAIL ) : 
                    {
                    __context__.SourceCodeLine = 470;
                    return ( "Edit User Email") ; 
                    }
                
                
                case ( EDIT_SMS ) : 
                    {
                    __context__.SourceCodeLine = 471;
                    return ( "Edit Access Sms") ; 
                    }
                
                
                }
                
            
            __context__.SourceCodeLine = 473;
            return ( "") ; 
            
            }
            
        /// <summary>
        /// Returns the current value of the field an edit type refers to, used to prefill the
        /// keyboard prompt. Unknown types give an empty string.
        /// </summary>
        private CrestronString FGETEDITTEXT (  SplusExecutionContext __context__, ushort ITYPE, ushort IUSER ) 
            { 
            
            
            __context__.SourceCodeLine = 477;
            switch ( ITYPE )
                { 
                case ( EDIT_NAME ) : 
                    {
                    __context__.SourceCodeLine = 479;
                    return ( USERS[ IUSER ].SNAME) ; 
                    }
                
                
                case ( EDIT_PIN ) : 
                    {
                    __context__.SourceCodeLine = 480;
                    return ( USERS[ IUSER ].SPIN) ; 
                    }
                
                
                case ( EDIT_EMAIL ) : 
                    {
                    __context__.SourceCodeLine = 481;
                    return ( USERS[ IUSER ].SEMAIL) ; 
                    }
                
                
                case ( EDIT_SMS ) : 
                    {
                    __context__.SourceCodeLine = 482;
                    return ( USERS[ IUSER ].SSMS) ; 
                    }
                
                
                }
                
            
            __context__.SourceCodeLine = 484;
            return ( "") ; 
            
            }
            
        /// <summary>
        /// Writes STEXT into the field chosen by ITYPE and republishes the user. The dirty flag is
        /// set and FOUTPUTUSER runs even for a type outside 1..4, where no field changes.
        /// </summary>
        private void FSETEDITTEXT (  SplusExecutionContext __context__, ushort ITYPE, ushort IUSER, CrestronString STEXT ) 
            { 
            
            
            __context__.SourceCodeLine = 488;
            switch ( ITYPE )
                { 
                case ( EDIT_NAME ) : 
                    {
                    __context__.SourceCodeLine = 490;
                    USERS [ IUSER] . SNAME  .UpdateValue ( STEXT  ) ; 
                    __context__.SourceCodeLine = 490;
                    break ; 
                    }
                
                
                case ( EDIT_PIN ) : 
                    {
                    __context__.SourceCodeLine = 491;
                    USERS [ IUSER] . SPIN  .UpdateValue ( STEXT  ) ; 
                    __context__.SourceCodeLine = 491;
                    break ; 
                    }
                
                
                case ( EDIT_EMAIL ) : 
                    {
                    __context__.SourceCodeLine = 492;
                    USERS [ IUSER] . SEMAIL  .UpdateValue ( STEXT  ) ; 
                    __context__.SourceCodeLine = 492;
                    break ; 
                    }
                
                
                case ( EDIT_SMS ) : 
                    {
                    __context__.SourceCodeLine = 493;
                    USERS [ IUSER] . SSMS  .UpdateValue ( STEXT  ) ; 
                    __context__.SourceCodeLine = 493;
                    break ; 
                    }
                
                
                }
                
            
            __context__.SourceCodeLine = 497;
            GIUSERSMODIFIED = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 498;
            FOUTPUTUSER (  __context__ , (ushort)( IUSER )) ; 
            
            }
            
        /// <summary>
        /// Opens a keyboard edit by storing type and slot for the reply, then sending "&lt;32-" +
        /// title + "-" + current text + "&gt;". For a PIN edit of a user whose PIN is 1234, the bus
        /// carries "&lt;32-Edit Access PIN-1234&gt;". Title and text are held in 64-character
        /// buffers first.
        /// </summary>
        private void FSTARTEDIT (  SplusExecutionContext __context__, ushort ITYPE, ushort IUSER ) 
            { 
            CrestronString SEDITTITLE;
            SEDITTITLE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            
            CrestronString SEDITTEXT;
            SEDITTEXT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 506;
            // These must be set before the prompt goes out, because FKEYBOARDEDIT uses them when
            // the reply arrives.
            GIEDITTYPE = (ushort) ( ITYPE ) ; 
            __context__.SourceCodeLine = 507;
            GIEDITUSER = (ushort) ( IUSER ) ; 
            
            __context__.SourceCodeLine = 509;
            SEDITTITLE  .UpdateValue ( FGETEDITTITLETEXT (  __context__ , (ushort)( ITYPE ))  ) ; 
            __context__.SourceCodeLine = 510;
            SEDITTEXT  .UpdateValue ( FGETEDITTEXT (  __context__ , (ushort)( ITYPE ), (ushort)( IUSER ))  ) ; 
            
            __context__.SourceCodeLine = 512;
            KEYBOARD_BUS_OUT__DOLLAR__  .UpdateValue ( "<32-" + SEDITTITLE + "-" + SEDITTEXT + ">"  ) ; 
            
            }
            
        /// <summary>
        /// Accepts a keyboard reply of the form &lt;code-text&gt; and acts only when the last
        /// character is '&gt;'. Remove cuts everything up to and including the first '-' from the
        /// working copy, and Atoi reads the code from that cut piece. For "&lt;32-Kitchen&gt;" the
        /// code is 32 and the copy becomes "Kitchen&gt;". After the final '&gt;' is dropped,
        /// "Kitchen" goes to the field chosen at FSTARTEDIT. Later '-' characters stay in the text,
        /// and codes other than ACCEPTBUTTON are ignored.
        /// </summary>
        private void FKEYBOARDEDIT (  SplusExecutionContext __context__, CrestronString SEDIT ) 
            { 
            ushort IFUNC = 0;
            
            CrestronString SPARTBUF;
            SPARTBUF  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            
            __context__.SourceCodeLine = 520;
            // Works on a local copy, because Remove shortens the string it searches.
            SPARTBUF  .UpdateValue ( SEDIT  ) ; 
            __context__.SourceCodeLine = 521;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( SPARTBUF , (int)( 1 ) ) == ">"))  ) ) 
                { 
                __context__.SourceCodeLine = 523;
                IFUNC = (ushort) ( Functions.Atoi( Functions.Remove( "-", SPARTBUF ) ) ) ; 
                __context__.SourceCodeLine = 524;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IFUNC == ACCEPTBUTTON))  ) ) 
                    { 
                    __context__.SourceCodeLine = 526;
                    // Drops the closing '>' so only the edited text remains.
                    SPARTBUF  .UpdateValue ( Functions.Left ( SPARTBUF ,  (int) ( (Functions.Length( SPARTBUF ) - 1) ) )  ) ; 
                    __context__.SourceCodeLine = 527;
                    // The target comes from the last FSTARTEDIT, not from anything in the reply.
                    FSETEDITTEXT (  __context__ , (ushort)( GIEDITTYPE ), (ushort)( GIEDITUSER ), SPARTBUF ) ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Flips one role flag of a user, unless that user is GIADMINUSER. It then marks the table
        /// dirty and republishes the user, which also recomputes the start page. IROLE comes
        /// straight from the toggle input's analog value.
        /// </summary>
        private void FTOGGLEROLEFORUSER (  SplusExecutionContext __context__, ushort IUSER, ushort IROLE ) 
            { 
            
            
            __context__.SourceCodeLine = 534;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IUSER != GIADMINUSER ))  ) ) 
                { 
                __context__.SourceCodeLine = 536;
                USERS [ IUSER] . IROLES [ IROLE ]  = (ushort) ( Functions.Not( USERS[ IUSER ].IROLES[ IROLE ] ) ) ; 
                __context__.SourceCodeLine = 537;
                GIUSERSMODIFIED = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 538;
                FOUTPUTUSER (  __context__ , (ushort)( IUSER )) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Flips one notification flag of a user, unless that user is GIADMINUSER, then marks the
        /// table dirty and republishes. The email outputs are not rebuilt here; that waits for
        /// FSAVE.
        /// </summary>
        private void FTOGGLENOTIFICATIONFORUSER (  SplusExecutionContext __context__, ushort IUSER, ushort INOTIFICATION ) 
            { 
            
            
            __context__.SourceCodeLine = 544;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IUSER != GIADMINUSER ))  ) ) 
                { 
                __context__.SourceCodeLine = 546;
                USERS [ IUSER] . INOTIFICATIONS [ INOTIFICATION ]  = (ushort) ( Functions.Not( USERS[ IUSER ].INOTIFICATIONS[ INOTIFICATION ] ) ) ; 
                __context__.SourceCodeLine = 547;
                GIUSERSMODIFIED = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 548;
                FOUTPUTUSER (  __context__ , (ushort)( IUSER )) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Loads the table and then logs out, so startup ends with LOGGED_OUT_REQ pulsed and "--"
        /// shown. The try/catch/finally with SplusThreadStartCode and ObjectFinallyHandler is
        /// repeated in each handler below, and exceptions go to ObjectCatchHandler.
        /// </summary>
        object INIT_OnPush_0 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 555;
                FLOADUSERS (  __context__ ) ; 
                __context__.SourceCodeLine = 556;
                FLOGOUT (  __context__ ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Logs out, which also saves pending changes.
    /// </summary>
    object LOGOUT_OnPush_1 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 561;
                FLOGOUT (  __context__ ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Saves without logging out; nothing happens unless something was modified.
    /// </summary>
    object SAVE_OnPush_2 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 566;
                FSAVE (  __context__ ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Only records the chosen slot, and the PIN check waits for PIN_ACCEPT_BUT. FACCEPT uses this
    /// value directly as a USERS index.
    /// </summary>
    object USER_SELECT_REQ_OnChange_3 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 571;
                LOGIN_USER_SELECTED_ANA = (ushort) ( USER_SELECT_REQ  .UshortValue ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The analog value is the slot whose name is to be edited.
    /// </summary>
    object USER_EDITNAME_REQ_OnChange_4 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 579;
                FSTARTEDIT (  __context__ , (ushort)( EDIT_NAME ), (ushort)( USER_EDITNAME_REQ  .UshortValue )) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The analog value is the slot whose PIN is to be edited.
    /// </summary>
    object USER_EDITPIN_REQ_OnChange_5 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 584;
                FSTARTEDIT (  __context__ , (ushort)( EDIT_PIN ), (ushort)( USER_EDITPIN_REQ  .UshortValue )) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The analog value is the slot whose email is to be edited.
    /// </summary>
    object USER_EDITEMAIL_REQ_OnChange_6 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 589;
                FSTARTEDIT (  __context__ , (ushort)( EDIT_EMAIL ), (ushort)( USER_EDITEMAIL_REQ  .UshortValue )) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The analog value is the slot whose SMS field is to be edited.
    /// </summary>
    object USER_EDITSMS_REQ_OnChange_7 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 594;
                FSTARTEDIT (  __context__ , (ushort)( EDIT_SMS ), (ushort)( USER_EDITSMS_REQ  .UshortValue )) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Every change on the keyboard input is parsed. A reply without a trailing '&gt;', or with a
    /// code other than 32, changes nothing.
    /// </summary>
    object KEYBOARD_BUS_IN__DOLLAR___OnChange_8 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 599;
                FKEYBOARDEDIT (  __context__ , KEYBOARD_BUS_IN__DOLLAR__ ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object ROLE_TOGGLE_ANA_OnChange_9 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort J = 0;
                ushort IINDEX = 0;
                
                
                __context__.SourceCodeLine = 605;
                // GetLastModifiedArrayIndex says which of the eight inputs changed (1..8), and
                // that index is taken as the user slot.
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 606;
                // The input's value is the role number, so input 3 set to 7 flips role 7 of user
                // 3.
                J = (ushort) ( ROLE_TOGGLE_ANA[ IINDEX ].UshortValue ) ; 
                __context__.SourceCodeLine = 607;
                FTOGGLEROLEFORUSER (  __context__ , (ushort)( IINDEX ), (ushort)( J )) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object NOTIFICATION_TOGGLE_ANA_OnChange_10 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort J = 0;
                ushort IINDEX = 0;
                
                
                __context__.SourceCodeLine = 614;
                // Index of the changed input is the user slot and its value is the notification
                // number, so input 2 set to 4 flips notification 4 of user 2.
                IINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 615;
                J = (ushort) ( NOTIFICATION_TOGGLE_ANA[ IINDEX ].UshortValue ) ; 
                __context__.SourceCodeLine = 616;
                FTOGGLENOTIFICATIONFORUSER (  __context__ , (ushort)( IINDEX ), (ushort)( J )) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object DIGIT_IN_OnPush_11 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 622;
                // The pushed button's index 1..10 is passed as the digit, and FADDDIGIT folds 10
                // to 0.
                FADDDIGIT (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object PIN_ACCEPT_BUT_OnPush_12 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 627;
                FACCEPT (  __context__ ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object PIN_CLEAR_BUT_OnPush_13 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 632;
                // Empties the keypad buffer and blanks the mask, leaving the selected slot as it
                // was.
                GSKEYBUF__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 633;
                FOUTPUT (  __context__ ) ; 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object PIN_BACKSPACE_BUT_OnPush_14 ( Object __EventInfo__ )
        { Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 638;
                // Drops the last digit when there is one. An empty buffer is left alone, so Left
                // is never asked for a negative length.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( GSKEYBUF__DOLLAR__ ) > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 640;
                    GSKEYBUF__DOLLAR__  .UpdateValue ( Functions.Left ( GSKEYBUF__DOLLAR__ ,  (int) ( (Functions.Length( GSKEYBUF__DOLLAR__ ) - 1) ) )  ) ; 
                    __context__.SourceCodeLine = 641;
                    FOUTPUT (  __context__ ) ; 
                    } 
                
                
            }
            catch ( System.Exception ObjectCatchHandlerExceptionObject )
                { 
                 ObjectCatchHandler ( ObjectCatchHandlerExceptionObject ) ;
                 }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Does nothing beyond obtaining the context.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
        }
            
    
    /// <summary>
    /// Creates every signal object and registers each in the list for its kind under its join
    /// number. Handlers are attached only after that, so each handler goes onto an object that
    /// already exists. Arrays are one-based: element i+1 gets join base + i.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Keypad buffer capacity 16, the same limit FADDDIGIT checks.
        GSKEYBUF__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
        
        // Nine records, 0..8, each created with its custom attribute list populated before any
        // handler can reach them.
        USERS = new USER[ MAXNUMBEROFUSERS + 1 ];
        for( uint i = 0; i < MAXNUMBEROFUSERS + 1; i++ )
        {
            USERS [i] = new USER( this, true );
            USERS [i].PopulateCustomAttributeList( false );
            
        }
        
        SUPER_ADMIN_PIN = new StringParameter( SUPER_ADMIN_PIN__Parameter__, this );
        m_ParameterList.Add( SUPER_ADMIN_PIN__Parameter__, SUPER_ADMIN_PIN );
        
        // INIT uses the literal 0, which equals INIT__DigitalInput__.
        INIT = new DigitalInput( 0, this );
        m_DigitalInputList.Add( 0, INIT );
        
        LOGOUT = new DigitalInput( LOGOUT__DigitalInput__, this );
        m_DigitalInputList.Add( LOGOUT__DigitalInput__, LOGOUT );
        
        SAVE = new DigitalInput( SAVE__DigitalInput__, this );
        m_DigitalInputList.Add( SAVE__DigitalInput__, SAVE );
        
        PIN_BACKSPACE_BUT = new DigitalInput( PIN_BACKSPACE_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( PIN_BACKSPACE_BUT__DigitalInput__, PIN_BACKSPACE_BUT );
        
        PIN_CLEAR_BUT = new DigitalInput( PIN_CLEAR_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( PIN_CLEAR_BUT__DigitalInput__, PIN_CLEAR_BUT );
        
        PIN_ACCEPT_BUT = new DigitalInput( PIN_ACCEPT_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( PIN_ACCEPT_BUT__DigitalInput__, PIN_ACCEPT_BUT );
        
        DIGIT_IN = new InOutArray<DigitalInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            // Join 6 + i goes to DIGIT_IN[i+1], so DIGIT_IN[1] is join 6 and DIGIT_IN[10] is join
            // 15. The second argument is the array's base join.
            DIGIT_IN[i+1] = new DigitalInput( DIGIT_IN__DigitalInput__ + i, DIGIT_IN__DigitalInput__, this );
            m_DigitalInputList.Add( DIGIT_IN__DigitalInput__ + i, DIGIT_IN[i+1] );
        }
        
        LOGGED_IN_REQ = new DigitalOutput( LOGGED_IN_REQ__DigitalOutput__, this );
        m_DigitalOutputList.Add( LOGGED_IN_REQ__DigitalOutput__, LOGGED_IN_REQ );
        
        LOGGED_OUT_REQ = new DigitalOutput( LOGGED_OUT_REQ__DigitalOutput__, this );
        m_DigitalOutputList.Add( LOGGED_OUT_REQ__DigitalOutput__, LOGGED_OUT_REQ );
        
        ACCESS_REJECT_REQ = new DigitalOutput( ACCESS_REJECT_REQ__DigitalOutput__, this );
        m_DigitalOutputList.Add( ACCESS_REJECT_REQ__DigitalOutput__, ACCESS_REJECT_REQ );
        
        USER_SELECT_REQ = new AnalogInput( USER_SELECT_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USER_SELECT_REQ__AnalogSerialInput__, USER_SELECT_REQ );
        
        USER_EDITNAME_REQ = new AnalogInput( USER_EDITNAME_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USER_EDITNAME_REQ__AnalogSerialInput__, USER_EDITNAME_REQ );
        
        USER_EDITPIN_REQ = new AnalogInput( USER_EDITPIN_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USER_EDITPIN_REQ__AnalogSerialInput__, USER_EDITPIN_REQ );
        
        USER_EDITEMAIL_REQ = new AnalogInput( USER_EDITEMAIL_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USER_EDITEMAIL_REQ__AnalogSerialInput__, USER_EDITEMAIL_REQ );
        
        USER_EDITSMS_REQ = new AnalogInput( USER_EDITSMS_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USER_EDITSMS_REQ__AnalogSerialInput__, USER_EDITSMS_REQ );
        
        ROLE_TOGGLE_ANA = new InOutArray<AnalogInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            // ROLE_TOGGLE_ANA[1..8] take analog joins 6..13.
            ROLE_TOGGLE_ANA[i+1] = new AnalogInput( ROLE_TOGGLE_ANA__AnalogSerialInput__ + i, ROLE_TOGGLE_ANA__AnalogSerialInput__, this );
            m_AnalogInputList.Add( ROLE_TOGGLE_ANA__AnalogSerialInput__ + i, ROLE_TOGGLE_ANA[i+1] );
        }
        
        NOTIFICATION_TOGGLE_ANA = new InOutArray<AnalogInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            // NOTIFICATION_TOGGLE_ANA[1..8] take analog joins 14..21, right after the role inputs.
            NOTIFICATION_TOGGLE_ANA[i+1] = new AnalogInput( NOTIFICATION_TOGGLE_ANA__AnalogSerialInput__ + i, NOTIFICATION_TOGGLE_ANA__AnalogSerialInput__, this );
            m_AnalogInputList.Add( NOTIFICATION_TOGGLE_ANA__AnalogSerialInput__ + i, NOTIFICATION_TOGGLE_ANA[i+1] );
        }
        
        USERS_TOTAL_ANA = new AnalogOutput( USERS_TOTAL_ANA__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( USERS_TOTAL_ANA__AnalogSerialOutput__, USERS_TOTAL_ANA );
        
        LOGGEDIN_USER_ANA = new AnalogOutput( LOGGEDIN_USER_ANA__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LOGGEDIN_USER_ANA__AnalogSerialOutput__, LOGGEDIN_USER_ANA );
        
        LOGGEDIN_USER_START_PAGE_ANA = new AnalogOutput( LOGGEDIN_USER_START_PAGE_ANA__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LOGGEDIN_USER_START_PAGE_ANA__AnalogSerialOutput__, LOGGEDIN_USER_START_PAGE_ANA );
        
        KEYBOARD_BUS_IN__DOLLAR__ = new StringInput( KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__, 128, this );
        m_StringInputList.Add( KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__, KEYBOARD_BUS_IN__DOLLAR__ );
        
        KEYBOARD_BUS_OUT__DOLLAR__ = new StringOutput( KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__, KEYBOARD_BUS_OUT__DOLLAR__ );
        
        LOGGEDIN_USER_OUT__DOLLAR__ = new StringOutput( LOGGEDIN_USER_OUT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( LOGGEDIN_USER_OUT__DOLLAR____AnalogSerialOutput__, LOGGEDIN_USER_OUT__DOLLAR__ );
        
        PIN_OUT__DOLLAR__ = new StringOutput( PIN_OUT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( PIN_OUT__DOLLAR____AnalogSerialOutput__, PIN_OUT__DOLLAR__ );
        
        // Sized from MAXNUMBEROFNOTIFICATIONS, while the per-user arrays below use a literal 8
        // instead of MAXNUMBEROFUSERS. Changing the user limit therefore also means changing those
        // sizes and the join gaps between them.
        NOTIFICATIONEMAIL__DOLLAR__ = new InOutArray<StringOutput>( MAXNUMBEROFNOTIFICATIONS, this );
        for( uint i = 0; i < MAXNUMBEROFNOTIFICATIONS; i++ )
        {
            NOTIFICATIONEMAIL__DOLLAR__[i+1] = new StringOutput( NOTIFICATIONEMAIL__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( NOTIFICATIONEMAIL__DOLLAR____AnalogSerialOutput__ + i, NOTIFICATIONEMAIL__DOLLAR__[i+1] );
        }
        
        // USER_TITLE_STR$[1..8] take serial output joins 11..18. Each later array starts eight
        // higher.
        USER_TITLE_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            USER_TITLE_STR__DOLLAR__[i+1] = new StringOutput( USER_TITLE_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( USER_TITLE_STR__DOLLAR____AnalogSerialOutput__ + i, USER_TITLE_STR__DOLLAR__[i+1] );
        }
        
        USER_SUBTITLE_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            USER_SUBTITLE_STR__DOLLAR__[i+1] = new StringOutput( USER_SUBTITLE_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( USER_SUBTITLE_STR__DOLLAR____AnalogSerialOutput__ + i, USER_SUBTITLE_STR__DOLLAR__[i+1] );
        }
        
        USER_ROLES_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            USER_ROLES_STR__DOLLAR__[i+1] = new StringOutput( USER_ROLES_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( USER_ROLES_STR__DOLLAR____AnalogSerialOutput__ + i, USER_ROLES_STR__DOLLAR__[i+1] );
        }
        
        USER_NOTIFICATIONS_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            USER_NOTIFICATIONS_STR__DOLLAR__[i+1] = new StringOutput( USER_NOTIFICATIONS_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( USER_NOTIFICATIONS_STR__DOLLAR____AnalogSerialOutput__ + i, USER_NOTIFICATIONS_STR__DOLLAR__[i+1] );
        }
        
        EDIT_USERNAME_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            EDIT_USERNAME_STR__DOLLAR__[i+1] = new StringOutput( EDIT_USERNAME_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( EDIT_USERNAME_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_USERNAME_STR__DOLLAR__[i+1] );
        }
        
        EDIT_USERPIN_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            EDIT_USERPIN_STR__DOLLAR__[i+1] = new StringOutput( EDIT_USERPIN_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( EDIT_USERPIN_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_USERPIN_STR__DOLLAR__[i+1] );
        }
        
        EDIT_EMAIL_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            EDIT_EMAIL_STR__DOLLAR__[i+1] = new StringOutput( EDIT_EMAIL_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( EDIT_EMAIL_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_EMAIL_STR__DOLLAR__[i+1] );
        }
        
        EDIT_SMS_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            EDIT_SMS_STR__DOLLAR__[i+1] = new StringOutput( EDIT_SMS_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( EDIT_SMS_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_SMS_STR__DOLLAR__[i+1] );
        }
        
        
        // Push handlers go on the control buttons and change handlers on the analog and keyboard
        // inputs.
        INIT.OnDigitalPush.Add( new InputChangeHandlerWrapper( INIT_OnPush_0, false ) );
        LOGOUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOGOUT_OnPush_1, false ) );
        SAVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVE_OnPush_2, false ) );
        USER_SELECT_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( USER_SELECT_REQ_OnChange_3, false ) );
        USER_EDITNAME_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( USER_EDITNAME_REQ_OnChange_4, false ) );
        USER_EDITPIN_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( USER_EDITPIN_REQ_OnChange_5, false ) );
        USER_EDITEMAIL_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( USER_EDITEMAIL_REQ_OnChange_6, false ) );
        USER_EDITSMS_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( USER_EDITSMS_REQ_OnChange_7, false ) );
        KEYBOARD_BUS_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( KEYBOARD_BUS_IN__DOLLAR___OnChange_8, false ) );
        
        // All elements of an array share one handler, which tells them apart with
        // GetLastModifiedArrayIndex.
        for( uint i = 0; i < 8; i++ )
            ROLE_TOGGLE_ANA[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( ROLE_TOGGLE_ANA_OnChange_9, false ) );
            
        for( uint i = 0; i < 8; i++ )
            NOTIFICATION_TOGGLE_ANA[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( NOTIFICATION_TOGGLE_ANA_OnChange_10, false ) );
            
        for( uint i = 0; i < 10; i++ )
            DIGIT_IN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGIT_IN_OnPush_11, false ) );
            
        PIN_ACCEPT_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PIN_ACCEPT_BUT_OnPush_12, false ) );
        PIN_CLEAR_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PIN_CLEAR_BUT_OnPush_13, false ) );
        PIN_BACKSPACE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PIN_BACKSPACE_BUT_OnPush_14, false ) );
        
        // The NVRAM structure declares no fields of its own. Stored user data lives in the XML
        // file.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes instance name, reference id and string encoding to SplusObject; all setup happens in
    /// LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_USER_LOGIN_MODULE_V06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, the integer truth form used by the rest of the code.
    /// </summary>
    public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait report success as 1 or 0 instead of bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() { }
            public void Close() { base.Close();}
            public int Reset() { return base.Reset() ?1:0;}
            public int Set() { return base.Set() ?1:0;}
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs) ?1:0;}
        }
        /// <summary>
        /// Wraps CMutex so WaitForMutex reports success as 1 or 0 instead of bool.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() { }
            public void Close() { base.Close();}
            public void ReleaseMutex() { base.ReleaseMutex();}
            public int WaitForMutex() { return base.WaitForMutex() ?1:0;}
        }
        
    /// <summary>
    /// Empty structure assigned to NVRAM in LogosSplusInitialize.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
}
}
