/*
 * Keeps up to three service records (name, username, password, server, email) for an editing
 * screen, loading them from \NVRAM\services.xml when INIT is pushed and writing them back on SAVE.
 * Loading fills SERVICES slots 1 to 3 through FSTORESERVICE and then pushes every field to the
 * indexed string outputs. An analog edit request records which field of which slot is being
 * edited, then sends a title and the current text out on the keyboard bus. The reply arriving on
 * the keyboard input is checked for the same id and written into that field. Each edit sets a
 * modified flag that SAVE tests before serialising the records and writing the file, so SAVE
 * writes nothing while the flag is 0.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_SERVICES_ADMIN_GUI_V1_0
{

    /// <summary>
    /// Summary description for UserModuleClass_SERVICES_ADMIN_GUI_V1_0.
    /// </summary>
    public class UserModuleClass_SERVICES_ADMIN_GUI_V1_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Pushing INIT reloads the records from the file and blanks the fields first, so edits
        /// held only in memory are replaced.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput INIT;
        Crestron.Logos.SplusObjects.DigitalInput SAVE;
        /// <summary>
        /// Each of the four request inputs carries a slot number, which is used directly as an
        /// index into SERVICES and the output arrays. A change starts an edit of one field of that
        /// slot, with edit types username 1, password 2, email 3 and server 4.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SERVICE_EDITUSERNAME_REQ;
        Crestron.Logos.SplusObjects.AnalogInput SERVICE_EDITPASSWORD_REQ;
        Crestron.Logos.SplusObjects.AnalogInput SERVICE_EDITSERVER_REQ;
        Crestron.Logos.SplusObjects.AnalogInput SERVICE_EDITEMAIL_REQ;
        /// <summary>
        /// Replies from the keyboard, parsed by FKEYBOARDEDIT; the input is created with a
        /// 128-character capacity.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput KEYBOARD_BUS_IN__DOLLAR__;
        /// <summary>
        /// Set to GISERVICESTOTAL at the end of every full output refresh.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput SERVICES_TOTAL_ANA;
        /// <summary>
        /// Carries the edit request built by FSTARTEDIT, in the form &lt;35-title-text&gt;.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput KEYBOARD_BUS_OUT__DOLLAR__;
        /// <summary>
        /// Each field has three string outputs stored at indexes 1 to 3, so an output index equals
        /// a SERVICES slot; slot 0 has no outputs.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> EDIT_SERVICENAME_STR__DOLLAR__;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> EDIT_USERNAME_STR__DOLLAR__;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> EDIT_PASSWORD_STR__DOLLAR__;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> EDIT_EMAIL_STR__DOLLAR__;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> EDIT_SERVER_STR__DOLLAR__;
        /// <summary>
        /// Four records indexed 0 to 3. Loading, output and serialising use only slots 1 to
        /// GISERVICESTOTAL; only FCLEARSERVICE with an argument outside 1 to 3 touches slot 0.
        /// </summary>
        SERVICE [] SERVICES;
        /// <summary>
        /// Receives a length value from LF_READFILECHUNK by reference during loading.
        /// </summary>
        uint LI_FILELENGTH = 0;
        ushort GIUSERLOGGEDIN = 0;
        /// <summary>
        /// Number of loaded records, 0 to 3. FSTORESERVICE increments it before writing, so records
        /// occupy slots 1 through this value.
        /// </summary>
        ushort GISERVICESTOTAL = 0;
        /// <summary>
        /// Set to 1 by every field edit and cleared by FSAVECHANGES just before the file is
        /// written; while it is 0, SAVE does nothing.
        /// </summary>
        ushort GISERVICESMODIFIED = 0;
        ushort GILOGGEDINUSER = 0;
        ushort GIADMINUSER = 0;
        /// <summary>
        /// Edit type (1 to 4) and slot of the edit in progress. They are kept from FSTARTEDIT
        /// sending the request until FKEYBOARDEDIT receives the reply, so a reply always goes to
        /// the most recent request.
        /// </summary>
        ushort GIEDITTYPE = 0;
        ushort GIEDITSERVICE = 0;
        
        /// <summary>
        /// Copies all five fields of slot ISERVICE to the outputs at the same index. ISERVICE
        /// should be 1 to 3, the indexes at which LogosSplusInitialize fills the output arrays.
        /// </summary>
        private void FOUTPUTSERVICE (  SplusExecutionContext __context__, ushort ISERVICE ) 
            { 
            
            __context__.SourceCodeLine = 96;
            EDIT_SERVICENAME_STR__DOLLAR__[ (int)( ISERVICE )] . UpdateValue ( SERVICES [ ISERVICE ] . SNAME  ) ; 
            __context__.SourceCodeLine = 99;
            EDIT_USERNAME_STR__DOLLAR__[ (int)( ISERVICE )] . UpdateValue ( SERVICES [ ISERVICE ] . SUSERNAME  ) ; 
            __context__.SourceCodeLine = 100;
            EDIT_PASSWORD_STR__DOLLAR__[ (int)( ISERVICE )] . UpdateValue ( SERVICES [ ISERVICE ] . SPASSWORD  ) ; 
            __context__.SourceCodeLine = 101;
            EDIT_EMAIL_STR__DOLLAR__[ (int)( ISERVICE )] . UpdateValue ( SERVICES [ ISERVICE ] . SEMAIL  ) ; 
            __context__.SourceCodeLine = 102;
            EDIT_SERVER_STR__DOLLAR__[ (int)( ISERVICE )] . UpdateValue ( SERVICES [ ISERVICE ] . SSERVER  ) ; 
            
            }
            
        /// <summary>
        /// Refreshes the outputs for slots 1 to GISERVICESTOTAL, then reports the total. Outputs
        /// for slots above the total are not rewritten and keep whatever they last held.
        /// </summary>
        private void FOUTPUTSERVICELIST (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 110;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)( GISERVICESTOTAL ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;  
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0) ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 112;
                FOUTPUTSERVICE (  __context__ , (ushort)( I )) ; 
                __context__.SourceCodeLine = 110;
                }
            
            __context__.SourceCodeLine = 115;
            SERVICES_TOTAL_ANA  .Value = (ushort) ( GISERVICESTOTAL ) ; 
            
            }
            
        /// <summary>
        /// Blanks the username, password, email and server fields and leaves SNAME as it is. A slot
        /// from 1 to 3 clears just that slot. An argument of 0, or anything above 3, clears slots 0
        /// through 3; for example, FCLEARSERVICE(5) clears all four.
        /// </summary>
        private void FCLEARSERVICE (  SplusExecutionContext __context__, ushort ISERVICE ) 
            { 
            ushort I = 0;
            ushort STARTSERVICE = 0;
            ushort ENDSERVICE = 0;
            
            
            __context__.SourceCodeLine = 122;
            if ( Functions.TestForTrue  ( Functions.TestForTrue( Functions.BoolToInt (ISERVICE > 0))  &&  Functions.TestForTrue( Functions.BoolToInt (ISERVICE <= 3))  ) ) 
                {
                __context__.SourceCodeLine = 122;
                STARTSERVICE = (ushort) ( ISERVICE ) ; 
                __context__.SourceCodeLine = 122;
                ENDSERVICE = (ushort) ( ISERVICE ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 123;
                STARTSERVICE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 123;
                ENDSERVICE = (ushort) ( 3 ) ; 
                }
            
            __context__.SourceCodeLine = 125;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( STARTSERVICE ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)( ENDSERVICE ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;  
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0) ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 127;
                SERVICES [ I ] . SUSERNAME  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 128;
                SERVICES [ I ] . SPASSWORD  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 129;
                SERVICES [ I ] . SEMAIL  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 130;
                SERVICES [ I ] . SSERVER  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 125;
                }
            
            
            }
            
        /// <summary>
        /// Appends one record. With GISERVICESTOTAL at 2, it becomes 3 and the five strings go into
        /// SERVICES[3]. The total must be below 3 on entry, because SERVICES has no slot above 3.
        /// FLOADSERVICES keeps to this by resetting the total and storing only when the file holds
        /// at most three entries.
        /// </summary>
        private void FSTORESERVICE (  SplusExecutionContext __context__, CrestronString SNAME , CrestronString SUSERNAME , CrestronString SPASSWORD , CrestronString SSERVER , CrestronString SEMAIL ) 
            { 
            
            __context__.SourceCodeLine = 140;
            GISERVICESTOTAL = (ushort) ( (GISERVICESTOTAL + 1) ) ; 
            __context__.SourceCodeLine = 142;
            SERVICES [ GISERVICESTOTAL ] . SNAME  .UpdateValue ( SNAME  ) ; 
            __context__.SourceCodeLine = 144;
            SERVICES [ GISERVICESTOTAL ] . SUSERNAME  .UpdateValue ( SUSERNAME  ) ; 
            __context__.SourceCodeLine = 145;
            SERVICES [ GISERVICESTOTAL ] . SPASSWORD  .UpdateValue ( SPASSWORD  ) ; 
            __context__.SourceCodeLine = 147;
            SERVICES [ GISERVICESTOTAL ] . SSERVER  .UpdateValue ( SSERVER  ) ; 
            __context__.SourceCodeLine = 148;
            SERVICES [ GISERVICESTOTAL ] . SEMAIL  .UpdateValue ( SEMAIL  ) ; 
            
            }
            
        /// <summary>
        /// Rebuilds the records from the file in a fixed order: reset the total, blank every slot,
        /// read the file, split out the service elements, store each one, then refresh every
        /// output.
        /// </summary>
        private void FLOADSERVICES (  SplusExecutionContext __context__ ) 
            { 
            CrestronString SDATA;
            CrestronString [] SSERVICESXML;
            ushort ISERVICECOUNT = 0;
            ushort I = 0;
            // LF_READFILECHUNK is called with 0 and 2048, the same 2048 as this buffer's capacity.
            SDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2048, this );
            // Holds seventeen element strings. The loop below reads them from index 1 up to the
            // returned count, so index 0 is not used by it.
            SSERVICESXML = new CrestronString[ 17 ];
            for( uint i = 0; i < 17; i++ )
                SSERVICESXML [i]  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
            
            
            __context__.SourceCodeLine = 161;
            // The total must be reset first because FSTORESERVICE appends after it. Without the
            // reset, a second INIT would push records past slot 3.
            GISERVICESTOTAL = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 162;
            FCLEARSERVICE (  __context__ , (ushort)( 0 )) ; 
            __context__.SourceCodeLine = 165;
            SDATA  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_READFILECHUNK ( __context__ , (SplusObject)( this ), (CrestronString)( "SERVICES" ), (CrestronString)( "\\NVRAM\\services.xml" ), (uint)( 0 ), (uint)( 2048 ), ref LI_FILELENGTH )  ) ; 
            __context__.SourceCodeLine = 166;
            // The return value is taken as the number of service elements found and sets the
            // loop's end; the element texts come back through SSERVICESXML by reference.
            ISERVICECOUNT = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETSELFCLOSINGXMLDATA( __context__ , (SplusObject)( this ), ref SDATA , (CrestronString)( "service" ) , ref SSERVICESXML )) ; 
            __context__.SourceCodeLine = 168;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)( ISERVICECOUNT ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;  
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0) ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 170;
                // The test uses the whole count, not I, so it gives the same result on every pass.
                // With 3 or fewer entries, each entry is stored. With 4 or more, none are stored
                // and the message is printed once per entry; for example, five entries print it
                // five times and leave the total at 0.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ISERVICECOUNT <= 3))  ) ) 
                    {
                    __context__.SourceCodeLine = 172;
                    // Each attribute is looked up by name in the I-th element text. The values are
                    // passed in FSTORESERVICE's parameter order: name, username, password, server,
                    // email.
                    FSTORESERVICE (  __context__ , UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_GETATTRIBUTESTRING ( __context__ , (SplusObject)( this ), (CrestronString)( "name" ), (CrestronString)( SSERVICESXML[I] )), UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_GETATTRIBUTESTRING ( __context__ , (SplusObject)( this ), (CrestronString)( "username" ), (CrestronString)( SSERVICESXML[I] )), UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_GETATTRIBUTESTRING ( __context__ , (SplusObject)( this ), (CrestronString)( "password" ), (CrestronString)( SSERVICESXML[I] )), UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_GETATTRIBUTESTRING ( __context__ , (SplusObject)( this ), (CrestronString)( "server" ), (CrestronString)( SSERVICESXML[I] )), UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_GETATTRIBUTESTRING ( __context__ , (SplusObject)( this ), (CrestronString)( "email" ), (CrestronString)( SSERVICESXML[I] ))) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 183;
                    Print ( "Only {0:d} services supported\r\n", (ushort)3) ; 
                    }
                
                __context__.SourceCodeLine = 168;
                }
            
            __context__.SourceCodeLine = 187;
            // The outputs are refreshed even when nothing was loaded, which drives
            // SERVICES_TOTAL_ANA to 0.
            FOUTPUTSERVICELIST (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Builds the file text into SBUF, which is passed by reference, and returns an empty
        /// string, so callers use SBUF and not the return value. The text is the LF_GETXMLHEADER
        /// header, an opening services tag, one self-closing service element for each slot from 1
        /// to GISERVICESTOTAL with every value passed through LF_QUOTEWRAP, and the closing tag.
        /// </summary>
        private CrestronString FSERIALIZE (  SplusExecutionContext __context__, ref CrestronString SBUF ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 195;
            SBUF  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_GETXMLHEADER ( __context__ , (SplusObject)( this ) )  ) ; 
            __context__.SourceCodeLine = 196;
            // Every step replaces SBUF with SBUF plus new text, so the whole document must fit in
            // the caller's buffer.
            SBUF  .UpdateValue ( SBUF + "<services>\r\n"  ) ; 
            __context__.SourceCodeLine = 198;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)( GISERVICESTOTAL ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;  
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0) ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 200;
                // Each record is appended in two steps. Together they give one line: a tab, then
                // service with name, username, password, server and email attributes in that
                // order, then />, then CR LF. Reading looks attributes up by name, so their order
                // here does not matter to FLOADSERVICES.
                SBUF  .UpdateValue ( SBUF + "\t<service name=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), (CrestronString)( SERVICES[ I ] . SNAME ) ) + " username=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), (CrestronString)( SERVICES[ I ] . SUSERNAME ) ) + " password=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), (CrestronString)( SERVICES[ I ] . SPASSWORD ) )  ) ; 
                __context__.SourceCodeLine = 201;
                SBUF  .UpdateValue ( SBUF + " server=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), (CrestronString)( SERVICES[ I ] . SSERVER ) ) + " email=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), (CrestronString)( SERVICES[ I ] . SEMAIL ) ) + "/>\r\n"  ) ; 
                __context__.SourceCodeLine = 198;
                }
            
            __context__.SourceCodeLine = 205;
            SBUF  .UpdateValue ( SBUF + "</services>"  ) ; 
            return ( "" ) ; 
            
            }
            
        /// <summary>
        /// Serialises the records into a 4096-character buffer and writes it to
        /// \NVRAM\services.xml. LF_WRITEFILE gets the same first argument, SERVICES, that loading
        /// passes to LF_READFILECHUNK.
        /// </summary>
        private void FSAVECHANGES (  SplusExecutionContext __context__ ) 
            { 
            CrestronString SDATA;
            SDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4096, this );
            
            
            __context__.SourceCodeLine = 214;
            if ( Functions.TestForTrue  ( ( GISERVICESMODIFIED)  ) ) 
                {
                __context__.SourceCodeLine = 216;
                FSERIALIZE (  __context__ , ref SDATA  ) ; 
                __context__.SourceCodeLine = 217;
                // Clearing the flag here means a later SAVE writes again only after another edit
                // sets it.
                GISERVICESMODIFIED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 218;
                UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_WRITEFILE ( __context__ , (SplusObject)( this ), (CrestronString)( "SERVICES" ), (CrestronString)( "\\NVRAM\\services.xml" ), ref SDATA ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Entry point for SAVE. While the modified flag is 0, it returns without touching the
        /// file.
        /// </summary>
        private void FSAVE (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 225;
            if ( Functions.TestForTrue  ( ( GISERVICESMODIFIED)  ) ) 
                {
                __context__.SourceCodeLine = 227;
                FSAVECHANGES (  __context__  ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Returns the heading sent to the keyboard for edit type ITYPE. Type 1 gives Edit Service
        /// Name, 2 gives Edit Password, 3 gives Edit Admin Email and 4 gives Edit Server; any other
        /// value gives an empty string.
        /// </summary>
        private CrestronString FGETEDITTITLETEXT (  SplusExecutionContext __context__, ushort ITYPE ) 
            { 
            
            __context__.SourceCodeLine = 235;
            switch ( ITYPE )
            
                { 
                case 1 : 
                    { 
                    __context__.SourceCodeLine = 237;
                    return ( "Edit Service Name" ) ; 
                    } 
                    
                case 2 : 
                    { 
                    __context__.SourceCodeLine = 238;
                    return ( "Edit Password" ) ; 
                    } 
                    
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 239;
                    return ( "Edit Admin Email" ) ; 
                    } 
                    
                case 4 : 
                    { 
                    __context__.SourceCodeLine = 240;
                    return ( "Edit Server" ) ; 
                    } 
                    
                
                } 
            
            return ( "" ) ; 
            
            }
            
        /// <summary>
        /// Returns the current value of the field that ITYPE selects in slot ISERVICE: 1 username,
        /// 2 password, 3 email, 4 server. Other types give an empty string. FSTARTEDIT sends this
        /// value as the starting text.
        /// </summary>
        private CrestronString FGETEDITTEXT (  SplusExecutionContext __context__, ushort ITYPE , ushort ISERVICE ) 
            { 
            
            __context__.SourceCodeLine = 246;
            switch ( ITYPE )
            
                { 
                case 1 : 
                    { 
                    __context__.SourceCodeLine = 248;
                    return ( SERVICES[ ISERVICE ] . SUSERNAME ) ; 
                    } 
                    
                case 2 : 
                    { 
                    __context__.SourceCodeLine = 249;
                    return ( SERVICES[ ISERVICE ] . SPASSWORD ) ; 
                    } 
                    
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 250;
                    return ( SERVICES[ ISERVICE ] . SEMAIL ) ; 
                    } 
                    
                case 4 : 
                    { 
                    __context__.SourceCodeLine = 251;
                    return ( SERVICES[ ISERVICE ] . SSERVER ) ; 
                    } 
                    
                
                } 
            
            return ( "" ) ; 
            
            }
            
        /// <summary>
        /// Writes STEXT into the field that ITYPE selects, using the same 1 to 4 mapping as
        /// FGETEDITTEXT, then marks the records as modified and refreshes that slot's outputs. An
        /// ITYPE outside 1 to 4 changes no field but still sets the flag and refreshes the outputs.
        /// </summary>
        private void FSETEDITTEXT (  SplusExecutionContext __context__, ushort ITYPE , ushort ISERVICE , CrestronString STEXT ) 
            { 
            
            __context__.SourceCodeLine = 257;
            switch ( ITYPE )
            
                { 
                case 1 : 
                    { 
                    __context__.SourceCodeLine = 259;
                    SERVICES [ ISERVICE ] . SUSERNAME  .UpdateValue ( STEXT  ) ; 
                    } 
                    
                    break; 
                case 2 : 
                    { 
                    __context__.SourceCodeLine = 260;
                    SERVICES [ ISERVICE ] . SPASSWORD  .UpdateValue ( STEXT  ) ; 
                    } 
                    
                    break; 
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 261;
                    SERVICES [ ISERVICE ] . SEMAIL  .UpdateValue ( STEXT  ) ; 
                    } 
                    
                    break; 
                case 4 : 
                    { 
                    __context__.SourceCodeLine = 262;
                    SERVICES [ ISERVICE ] . SSERVER  .UpdateValue ( STEXT  ) ; 
                    } 
                    
                    break; 
                
                } 
            
            __context__.SourceCodeLine = 266;
            GISERVICESMODIFIED = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 267;
            FOUTPUTSERVICE (  __context__ , (ushort)( ISERVICE )) ; 
            
            }
            
        /// <summary>
        /// Stores the edit target in GIEDITTYPE and GIEDITSERVICE before sending, so the reply
        /// handled by FKEYBOARDEDIT goes to the right field. The title and starting text are held
        /// in 64-character strings.
        /// </summary>
        private void FSTARTEDIT (  SplusExecutionContext __context__, ushort ITYPE , ushort ISERVICE ) 
            { 
            CrestronString STITLE;
            CrestronString SEDIT;
            STITLE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
            SEDIT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 275;
            GIEDITTYPE = (ushort) ( ITYPE ) ; 
            __context__.SourceCodeLine = 276;
            GIEDITSERVICE = (ushort) ( ISERVICE ) ; 
            __context__.SourceCodeLine = 278;
            STITLE  .UpdateValue ( FGETEDITTITLETEXT (  __context__ , (ushort)( ITYPE ) )  ) ; 
            __context__.SourceCodeLine = 279;
            SEDIT  .UpdateValue ( FGETEDITTEXT (  __context__ , (ushort)( ITYPE ) , (ushort)( ISERVICE ) )  ) ; 
            __context__.SourceCodeLine = 281;
            // The {0:d2} format writes 35 as two digits. With the title Edit Password and the text
            // abc, the output is <35-Edit Password-abc>. FKEYBOARDEDIT accepts only replies whose
            // number before the first dash is 35.
            MakeString ( KEYBOARD_BUS_OUT__DOLLAR__ , "<{0:d2}-{1}-{2}>", (short)35, STITLE, SEDIT) ; 
            
            }
            
        /// <summary>
        /// Copies a keyboard reply into a 128-character buffer. The reply is applied only when it
        /// ends in &gt; and its leading number is 35; anything else is ignored.
        /// </summary>
        private void FKEYBOARDEDIT (  SplusExecutionContext __context__, CrestronString SEDIT ) 
            { 
            ushort ISERVICE = 0;
            CrestronString SDATA;
            SDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 289;
            SDATA  .UpdateValue ( SEDIT  ) ; 
            __context__.SourceCodeLine = 290;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( SDATA , (ushort)( 1 ) ) == ">") )  ) ) 
                {
                __context__.SourceCodeLine = 292;
                // Remove takes everything up to and including the first dash out of SDATA and
                // returns it, and Atoi reads the number from that part. For <35-hello>, the
                // removed part is <35-, which gives 35, and SDATA is left as hello>.
                ISERVICE = (ushort) ( Functions.Atoi( Functions.Remove( "-", SDATA ) ) ) ; 
                __context__.SourceCodeLine = 293;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ISERVICE == 35))  ) ) 
                    {
                    __context__.SourceCodeLine = 295;
                    // Dropping the last character removes the closing >, so hello> becomes hello.
                    // That text is stored in the field and slot saved by the latest FSTARTEDIT.
                    // Only the first dash is removed, so a reply such as <35-a-b> stores a-b.
                    SDATA  .UpdateValue ( Functions.Left ( SDATA ,  (int) ( (Functions.Length( SDATA ) - 1) ) )  ) ; 
                    __context__.SourceCodeLine = 296;
                    FSETEDITTEXT (  __context__ , (ushort)( GIEDITTYPE ) , (ushort)( GIEDITSERVICE ) , (CrestronString)( SDATA )) ; 
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Each event handler opens an execution context for the signal and makes one call. Any
        /// exception goes to ObjectCatchHandler, and ObjectFinallyHandler runs in every case.
        /// </summary>
        object INIT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 302;
                FLOADSERVICES (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// A SAVE push runs FSAVE, which writes the file only when an edit has set the modified flag.
    /// </summary>
    object SAVE_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 308;
            FSAVE (  __context__  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// A username request starts edit type 1 for the slot given by the input's new value.
/// </summary>
object SERVICE_EDITUSERNAME_REQ_OnChange_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 314;
        FSTARTEDIT (  __context__ , (ushort)( 1 ), (ushort)( SERVICE_EDITUSERNAME_REQ  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// A password request starts edit type 2 for the slot given by the input's value.
/// </summary>
object SERVICE_EDITPASSWORD_REQ_OnChange_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 319;
        FSTARTEDIT (  __context__ , (ushort)( 2 ), (ushort)( SERVICE_EDITPASSWORD_REQ  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// An email request starts edit type 3 for the slot given by the input's value.
/// </summary>
object SERVICE_EDITEMAIL_REQ_OnChange_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 324;
        FSTARTEDIT (  __context__ , (ushort)( 3 ), (ushort)( SERVICE_EDITEMAIL_REQ  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// A server request starts edit type 4 for the slot given by the input's value.
/// </summary>
object SERVICE_EDITSERVER_REQ_OnChange_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 329;
        FSTARTEDIT (  __context__ , (ushort)( 4 ), (ushort)( SERVICE_EDITSERVER_REQ  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Every change on the keyboard input is passed to FKEYBOARDEDIT, which ignores strings without the
/// trailing &gt; or the 35 id.
/// </summary>
object KEYBOARD_BUS_IN__DOLLAR___OnChange_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 334;
        FKEYBOARDEDIT (  __context__ , KEYBOARD_BUS_IN__DOLLAR__ ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Start-up only opens the execution context; nothing is loaded until INIT is pushed.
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
/// Creates the records and every input and output, and registers each one under its join constant.
/// The event handlers are attached only after all the signals they read or drive exist.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Four records with indexes 0 to 3, while the output arrays are filled only for 1 to 3.
    SERVICES  = new SERVICE[ 4 ];
    for( uint i = 0; i < 4; i++ )
    {
        SERVICES [i]  = new SERVICE( this, true );
        SERVICES [i] .PopulateCustomAttributeList( false );
        
    }
    
    INIT = new Crestron.Logos.SplusObjects.DigitalInput( INIT__DigitalInput__, this );
    m_DigitalInputList.Add( INIT__DigitalInput__, INIT );
    
    SAVE = new Crestron.Logos.SplusObjects.DigitalInput( SAVE__DigitalInput__, this );
    m_DigitalInputList.Add( SAVE__DigitalInput__, SAVE );
    
    SERVICE_EDITUSERNAME_REQ = new Crestron.Logos.SplusObjects.AnalogInput( SERVICE_EDITUSERNAME_REQ__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SERVICE_EDITUSERNAME_REQ__AnalogSerialInput__, SERVICE_EDITUSERNAME_REQ );
    
    SERVICE_EDITPASSWORD_REQ = new Crestron.Logos.SplusObjects.AnalogInput( SERVICE_EDITPASSWORD_REQ__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SERVICE_EDITPASSWORD_REQ__AnalogSerialInput__, SERVICE_EDITPASSWORD_REQ );
    
    SERVICE_EDITSERVER_REQ = new Crestron.Logos.SplusObjects.AnalogInput( SERVICE_EDITSERVER_REQ__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SERVICE_EDITSERVER_REQ__AnalogSerialInput__, SERVICE_EDITSERVER_REQ );
    
    SERVICE_EDITEMAIL_REQ = new Crestron.Logos.SplusObjects.AnalogInput( SERVICE_EDITEMAIL_REQ__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SERVICE_EDITEMAIL_REQ__AnalogSerialInput__, SERVICE_EDITEMAIL_REQ );
    
    KEYBOARD_BUS_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__, 128, this );
    m_StringInputList.Add( KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__, KEYBOARD_BUS_IN__DOLLAR__ );
    
    SERVICES_TOTAL_ANA = new Crestron.Logos.SplusObjects.AnalogOutput( SERVICES_TOTAL_ANA__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SERVICES_TOTAL_ANA__AnalogSerialOutput__, SERVICES_TOTAL_ANA );
    
    KEYBOARD_BUS_OUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__, KEYBOARD_BUS_OUT__DOLLAR__ );
    
    // Each field's three outputs take consecutive join numbers from its constant and are placed at
    // array indexes 1 to 3. Names get 2 to 4, usernames 5 to 7, passwords 8 to 10, emails 11 to 13
    // and servers 14 to 16.
    EDIT_SERVICENAME_STR__DOLLAR__ = new InOutArray<StringOutput>( 3, this );
    for( uint i = 0; i < 3; i++ )
    {
        EDIT_SERVICENAME_STR__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( EDIT_SERVICENAME_STR__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( EDIT_SERVICENAME_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_SERVICENAME_STR__DOLLAR__[i+1] );
    }
    
    EDIT_USERNAME_STR__DOLLAR__ = new InOutArray<StringOutput>( 3, this );
    for( uint i = 0; i < 3; i++ )
    {
        EDIT_USERNAME_STR__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( EDIT_USERNAME_STR__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( EDIT_USERNAME_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_USERNAME_STR__DOLLAR__[i+1] );
    }
    
    EDIT_PASSWORD_STR__DOLLAR__ = new InOutArray<StringOutput>( 3, this );
    for( uint i = 0; i < 3; i++ )
    {
        EDIT_PASSWORD_STR__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( EDIT_PASSWORD_STR__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( EDIT_PASSWORD_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_PASSWORD_STR__DOLLAR__[i+1] );
    }
    
    EDIT_EMAIL_STR__DOLLAR__ = new InOutArray<StringOutput>( 3, this );
    for( uint i = 0; i < 3; i++ )
    {
        EDIT_EMAIL_STR__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( EDIT_EMAIL_STR__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( EDIT_EMAIL_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_EMAIL_STR__DOLLAR__[i+1] );
    }
    
    EDIT_SERVER_STR__DOLLAR__ = new InOutArray<StringOutput>( 3, this );
    for( uint i = 0; i < 3; i++ )
    {
        EDIT_SERVER_STR__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( EDIT_SERVER_STR__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( EDIT_SERVER_STR__DOLLAR____AnalogSerialOutput__ + i, EDIT_SERVER_STR__DOLLAR__[i+1] );
    }
    
    
    INIT.OnDigitalPush.Add( new InputChangeHandlerWrapper( INIT_OnPush_0, false ) );
    SAVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVE_OnPush_1, false ) );
    SERVICE_EDITUSERNAME_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( SERVICE_EDITUSERNAME_REQ_OnChange_2, false ) );
    SERVICE_EDITPASSWORD_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( SERVICE_EDITPASSWORD_REQ_OnChange_3, false ) );
    SERVICE_EDITEMAIL_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( SERVICE_EDITEMAIL_REQ_OnChange_4, false ) );
    SERVICE_EDITSERVER_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( SERVICE_EDITSERVER_REQ_OnChange_5, false ) );
    KEYBOARD_BUS_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( KEYBOARD_BUS_IN__DOLLAR___OnChange_6, false ) );
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_SERVICES_ADMIN_GUI_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


/// <summary>
/// Join numbers are counted separately for digital inputs, analog and serial inputs, and analog and
/// serial outputs, so 0 and 1 appear in more than one group.
/// </summary>
const uint INIT__DigitalInput__ = 0;
const uint SAVE__DigitalInput__ = 1;
const uint SERVICE_EDITUSERNAME_REQ__AnalogSerialInput__ = 0;
const uint SERVICE_EDITPASSWORD_REQ__AnalogSerialInput__ = 1;
const uint SERVICE_EDITSERVER_REQ__AnalogSerialInput__ = 2;
const uint SERVICE_EDITEMAIL_REQ__AnalogSerialInput__ = 3;
const uint KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__ = 4;
const uint SERVICES_TOTAL_ANA__AnalogSerialOutput__ = 0;
const uint KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__ = 1;
const uint EDIT_SERVICENAME_STR__DOLLAR____AnalogSerialOutput__ = 2;
const uint EDIT_USERNAME_STR__DOLLAR____AnalogSerialOutput__ = 5;
const uint EDIT_PASSWORD_STR__DOLLAR____AnalogSerialOutput__ = 8;
const uint EDIT_EMAIL_STR__DOLLAR____AnalogSerialOutput__ = 11;
const uint EDIT_SERVER_STR__DOLLAR____AnalogSerialOutput__ = 14;

/// <summary>
/// This structure declares no fields, so nothing in this module is kept in it; the records are
/// saved only through the services file.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
    
    
}

SplusNVRAM _SplusNVRAM = null;

/// <summary>
/// Returns 1 for a null reference and 0 otherwise, giving an integer in place of a bool.
/// </summary>
public int IsNull( object obj ){ if (obj == null) { return 1; } return 0 ; } 

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of true or false. Wait passes its
/// millisecond timeout straight through.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
};
/// <summary>
/// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of true or false. Close and
/// ReleaseMutex pass straight to the base class.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
};
}
}
