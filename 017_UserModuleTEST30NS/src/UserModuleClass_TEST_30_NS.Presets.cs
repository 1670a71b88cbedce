/*
 * Manages lighting presets stored as XML files under \NVRAM. It finds which numbered preset files
 * exist, reads their names, saves the current circuit states as a preset, and recalls a preset or
 * archive by sending each stored circuit value to the request outputs. Loading runs in a fixed
 * order: discovery sets IEXISTS in PRESETS, names are then read only for flagged slots, and the
 * list is published last. Saving copies an existing file to an archive before overwriting it. On
 * recall, circuit ids from the file are mapped to LC_Engine indexes, and each circuit's type flags
 * choose which outputs are driven.
 */
namespace UserModule_TEST_30_NS
{
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
public partial class UserModuleClass_TEST_30_NS : Crestron.Logos.SplusObjects.SplusObject
{

/// <summary>
/// Fills PRESETS[1..20].SNAME for every slot that discovery flagged as existing. It depends on
/// FGETPRESETSFROMDISK having run first, since a slot whose IEXISTS is still 0 is skipped and keeps
/// whatever name it had.
/// </summary>
private void FGETPRESETNAMESFROMDISK (  SplusExecutionContext __context__ ) 
    { 
    FILE_INFO fiWalker = new FILE_INFO();
    fiWalker.PopulateDefaults();
    
    CrestronString sPRESETNAME;
    CrestronString sFILECHUNK;
    CrestronString sTemp;
    sPRESETNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
    sFILECHUNK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2014, this );
    sTemp  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
    
    
    ushort I = 0;
    
    __context__.SourceCodeLine = 434;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort) ( 20 ) ;
    int __FN_FORSTEP_VAL__1 = (int)1; 
    // With a positive step the ternary reduces to 1 <= I <= 20, so slots 1 through 20 are visited
    // and slot 0 is never read here.
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
        { 
        __context__.SourceCodeLine = 436;
        if ( Functions.TestForTrue  ( ( PRESETS[ I ].IEXISTS)  ) ) 
            { 
            __context__.SourceCodeLine = 438;
            sPRESETNAME  .UpdateValue ( FGETPRESETFILENAME (  __context__ , I)  ) ; 
            __context__.SourceCodeLine = 439;
            // Only the first 512 bytes are read, so the name attribute must appear near the top of
            // the file, as FSAVEPRESET writes it right after the XML header. LI_FILELENGTH is a
            // class field passed by ref, so any read may change it.
            sFILECHUNK  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_READFILECHUNK( __context__ , this , "CCT", sPRESETNAME, (uint)( 0 ), (uint)( 512 ), ref LI_FILELENGTH)  ) ; 
            __context__.SourceCodeLine = 440;
            // Takes the value of the "name" attribute from the chunk, which is the attribute
            // FSAVEPRESET puts on the preset element.
            sTemp  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING( __context__ , this , "name", sFILECHUNK)  ) ; 
            __context__.SourceCodeLine = 442;
            PRESETS [ I] . SNAME  .UpdateValue ( sTemp  ) ; 
            } 
        
        __context__.SourceCodeLine = 434;
        } 
    
    
    }
    
/// <summary>
/// Scans \NVRAM for files matching preset*.xml and sets IEXISTS for each preset number found. It
/// only ever sets flags, so a slot flagged earlier stays flagged even after its file is gone.
/// </summary>
private void FGETPRESETSFROMDISK (  SplusExecutionContext __context__ ) 
    { 
    FILE_INFO fiWalker = new FILE_INFO();
    fiWalker.PopulateDefaults();
    
    short iResult = 0;
    
    CrestronString s;
    s  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
    
    
    ushort I = 0;
    
    __context__.SourceCodeLine = 454;
    // StartFileOperations and EndFileOperations bracket the search; EndFileOperations sits after
    // the catch, so it runs whether or not the search throws.
    StartFileOperations ( ) ; 
    __context__.SourceCodeLine = 456;
    try 
        { 
        __context__.SourceCodeLine = 458;
        s  .UpdateValue ( "\\NVRAM\\preset*.xml"  ) ; 
        __context__.SourceCodeLine = 459;
        // The condition is the constant 1, so the search pattern is always printed.
        if ( Functions.TestForTrue  ( ( 1)  ) ) 
            {
            __context__.SourceCodeLine = 459;
            Print ( "Looking for Preset files - {0}\r\n", s ) ; 
            }
        
        __context__.SourceCodeLine = 460;
        // FindFirstShared returns 0 when a match was found and fills fiWalker; any other value
        // ends the loop below without touching PRESETS.
        iResult = (short) ( FindFirstShared( s , ref fiWalker ) ) ; 
        __context__.SourceCodeLine = 462;
        while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( iResult == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 464;
            // Atoi takes the first integer in the file name, so "preset7.xml" gives 7 and flags
            // PRESETS[7].
            I = (ushort) ( Functions.Atoi( fiWalker.Name ) ) ; 
            __context__.SourceCodeLine = 465;
            PRESETS [ I] . IEXISTS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 466;
            iResult = (short) ( FindNext( ref fiWalker ) ) ; 
            __context__.SourceCodeLine = 462;
            } 
        
        __context__.SourceCodeLine = 469;
        // FindClose ends the search that FindFirstShared opened.
        iResult = (short) ( FindClose( ) ) ; 
        } 
    
    catch (Exception __splus_exception__) {
    // The exception is wrapped in a SimplPlusException and not rethrown, so slots flagged before
    // the failure keep their flags and the file-operation bracket is still closed.
    SimplPlusException __SPLS_CAUGHT_EXCEPTION__ = new SimplPlusException( __splus_exception__, this );
    
        }
    
    __context__.SourceCodeLine = 477;
    EndFileOperations ( ) ; 
    
    
    }
    
/// <summary>
/// Order matters: discovery sets IEXISTS, name reading depends on those flags, and FOUTPUTPRESETS
/// publishes the finished list last.
/// </summary>
private void FLOADPRESETS (  SplusExecutionContext __context__ ) 
    { 
    __context__.SourceCodeLine = 483;
    FGETPRESETSFROMDISK (  __context__ ) ; 
    __context__.SourceCodeLine = 484;
    FGETPRESETNAMESFROMDISK (  __context__ ) ; 
    __context__.SourceCodeLine = 485;
    FOUTPUTPRESETS (  __context__ ) ; 
    
    }
    
/// <summary>
/// Copies the current preset file into its archive file before the preset is overwritten. At most
/// 8192 bytes are read and written, matching the buffer size. FLOADARCHIVES is called afterwards so
/// that ARCHIVES includes the new copy.
/// </summary>
private void FSAVEARCHIVE (  SplusExecutionContext __context__, ushort IPRESET ) 
    { 
    CrestronString sFILECHUNK;
    CrestronString sFILENAME;
    CrestronString sARCHIVENAME;
    sFILECHUNK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 8192, this );
    sFILENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    sARCHIVENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 493;
    sFILENAME  .UpdateValue ( FGETPRESETFILENAME (  __context__ , (ushort)( IPRESET ))  ) ; 
    __context__.SourceCodeLine = 494;
    sFILECHUNK  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_READFILECHUNK( __context__ , this , "CCT", sFILENAME, (uint)( 0 ), (uint)( 8192 ), ref LI_FILELENGTH)  ) ; 
    __context__.SourceCodeLine = 495;
    sARCHIVENAME  .UpdateValue ( FGETARCHIVEFILENAME (  __context__ , (ushort)( IPRESET ))  ) ; 
    __context__.SourceCodeLine = 496;
    UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_WRITEFILE( __context__ , this , "CCT", sARCHIVENAME, ref sFILECHUNK ) ; 
    __context__.SourceCodeLine = 498;
    FLOADARCHIVES (  __context__  ) ; 
    
    }
    
/// <summary>
/// Writes the state of the engine circuits to the preset file for IPRESET under the name SNAME,
/// then updates the in-memory entry and the outputs. PRESET_SAVING_STS is held at 1 for the whole
/// save and is cleared only at the end.
/// </summary>
private void FSAVEPRESET (  SplusExecutionContext __context__, ushort IPRESET , CrestronString SNAME ) 
    { 
    ushort ICIRCUIT = 0;
    
    CrestronString sFILECHUNK;
    sFILECHUNK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 8192, this );
    
    CrestronString sCIRCUITDATA;
    sCIRCUITDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
    
    CrestronString sFILENAME;
    sFILENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 509;
    PRESET_SAVING_STS  .Value = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 514;
    // An existing preset is archived first, so its previous contents survive the overwrite by
    // LF_WRITEFILE below.
    if ( Functions.TestForTrue  ( ( PRESETS[ IPRESET ].IEXISTS)  ) ) 
        {
        __context__.SourceCodeLine = 516;
        FSAVEARCHIVE (  __context__ , (ushort)( IPRESET )) ; 
        }
    
    __context__.SourceCodeLine = 519;
    sFILENAME  .UpdateValue ( FGETPRESETFILENAME (  __context__ , (ushort)( IPRESET ))  ) ; 
    __context__.SourceCodeLine = 522;
    // The document is built in order: the XML header, a preset element whose name attribute is the
    // LF_QUOTEWRAP result for SNAME, then an opening circuits element.
    sFILECHUNK  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETXMLHEADER( __context__ , this )  ) ; 
    __context__.SourceCodeLine = 523;
    sFILECHUNK  .UpdateValue ( sFILECHUNK + "<preset name=" + UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP( __context__ , this , SNAME)  + ">\r\n"  ) ; 
    __context__.SourceCodeLine = 524;
    sFILECHUNK  .UpdateValue ( sFILECHUNK + "<circuits>\r\n"  ) ; 
    __context__.SourceCodeLine = 526;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)( LC_ENG_Json.LC_Engine.giCircuitsNum ) ;
    int __FN_FORSTEP_VAL__1 = (int)1; 
    // ICIRCUIT runs from 0 through giCircuitsNum inclusive. For example, giCircuitsNum 3 gives
    // four calls, for 0, 1, 2 and 3.
    for ( ICIRCUIT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ICIRCUIT  >= __FN_FORSTART_VAL__1) && (ICIRCUIT  <= __FN_FOREND_VAL__1) ) : ( (ICIRCUIT  <= __FN_FORSTART_VAL__1) && (ICIRCUIT  >= __FN_FOREND_VAL__1) ) ; ICIRCUIT  += (ushort)__FN_FORSTEP_VAL__1)
        { 
        __context__.SourceCodeLine = 528;
        // FSERIALIZECIRCUIT fills sCIRCUITDATA by ref with one circuit's text, which is then
        // appended to the chunk; the chunk can hold at most 8192 characters.
        FSERIALIZECIRCUIT (  __context__ , (ushort)( ICIRCUIT ), ref sCIRCUITDATA ) ; 
        __context__.SourceCodeLine = 529;
        sFILECHUNK  .UpdateValue ( sFILECHUNK + sCIRCUITDATA  ) ; 
        
        __context__.SourceCodeLine = 526;
        } 
    
    __context__.SourceCodeLine = 532;
    sFILECHUNK  .UpdateValue ( sFILECHUNK + "</circuits>\r\n</preset>"  ) ; 
    __context__.SourceCodeLine = 533;
    UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_WRITEFILE( __context__ , this , "CCT", sFILENAME, ref sFILECHUNK ) ; 
    __context__.SourceCodeLine = 536;
    // The in-memory entry is updated after the write, so the list that FOUTPUTPRESETS publishes
    // shows the new name without a rescan of the disk.
    PRESETS [ IPRESET] . IEXISTS = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 537;
    PRESETS [ IPRESET] . SNAME  .UpdateValue ( SNAME  ) ; 
    __context__.SourceCodeLine = 538;
    FOUTPUTPRESETS (  __context__  ) ; 
    __context__.SourceCodeLine = 541;
    // The current-preset output takes its name from the PRESETS entry, which was just set from
    // SNAME.
    CURRENT_PRESET_STR__DOLLAR__  .UpdateValue ( PRESETS [ IPRESET ] . SNAME  ) ; 
    __context__.SourceCodeLine = 543;
    PRESET_SAVING_STS  .Value = (ushort) ( 0 ) ; 
    
    }
    
/// <summary>
/// Restores an archived preset from ARCHIVES[IARCHIVE].FNAME by sending each stored circuit value
/// to the request outputs. Unlike FRECALLPRESET it has no try/catch, reads no fade time, does not
/// pulse PRESET_RECALL_START, and sends dimmable levels to CIRCUIT_LEVEL_REQ.
/// </summary>
private void FRECALLARCHIVE (  SplusExecutionContext __context__, ushort IARCHIVE ) 
    { 
    ushort NUMCIRCUITS = 0;
    
    ushort I = 0;
    
    ushort ICIRCUITID = 0;
    
    ushort ICIRCUITIND = 0;
    
    ushort ILEVEL = 0;
    
    CrestronString sFILECHUNK;
    CrestronString sFILENAME;
    CrestronString [] xCIRCUITS;
    CrestronString sRGB;
    sFILECHUNK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 8192, this );
    sFILENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    sRGB  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
    // There are 129 slots for circuit element text; the loop below reads entries 1 through
    // NUMCIRCUITS.
    xCIRCUITS = new CrestronString[ 129 ];
    for( uint i = 0; i < 129; i++ )
        xCIRCUITS[i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
    
    
    __context__.SourceCodeLine = 550;
    sFILENAME  .UpdateValue ( ARCHIVES [ IARCHIVE] . FNAME  ) ; 
    __context__.SourceCodeLine = 551;
    sFILECHUNK  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_READFILECHUNK( __context__ , this , "CCT", sFILENAME, (uint)( 0 ), (uint)( 8192 ), ref LI_FILELENGTH)  ) ; 
    __context__.SourceCodeLine = 552;
    // Returns the number of self-closing circuit elements found in the chunk and fills xCIRCUITS
    // with their text.
    NUMCIRCUITS = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETSELFCLOSINGXMLDATA( __context__ , this , ref sFILECHUNK, "circuit", ref xCIRCUITS ) ) ; 
    
    __context__.SourceCodeLine = 554;
    // The name is published before any circuit values are sent, so it is visible while
    // PRESET_RECALLING_STS is 1.
    CURRENT_PRESET_STR__DOLLAR__  .UpdateValue ( ARCHIVES [ IARCHIVE ] . SNAME  ) ; 
    __context__.SourceCodeLine = 555;
    PRESET_RECALLING_STS  .Value = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 557;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort) ( NUMCIRCUITS ) ;
    int __FN_FORSTEP_VAL__1 = (int)1; 
    // If NUMCIRCUITS is 0, the test 1 <= I <= 0 fails at once, so no circuit is touched and only
    // the name and status change.
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
        { 
        __context__.SourceCodeLine = 559;
        ICIRCUITID = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "id", xCIRCUITS[ I ]) ) ; 
        __context__.SourceCodeLine = 561;
        // An element whose id reads as 0 is skipped.
        if ( Functions.TestForTrue  ( ( ICIRCUITID)  ) ) 
            { 
            __context__.SourceCodeLine = 563;
            // giIndexForCircuitId maps a circuit id to its engine index, and -1 (65535 here) marks
            // an unknown id. Engine flags are read by index, while the outputs are addressed
            // by id.
            ICIRCUITIND = (ushort) ( LC_ENG_Json.LC_Engine.giIndexForCircuitId[ ICIRCUITID ] ) ; 
            __context__.SourceCodeLine = 565;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( ICIRCUITID)  ) && Functions.TestForTrue  ( Functions.BoolToInt ( ICIRCUITIND != 65535 )  )))  ) ) 
                { 
                __context__.SourceCodeLine = 567;
                // The flags are checked independently. A circuit marked both switched and
                // emergency receives its switch value twice, and a dimmable RGB circuit gets both
                // a level and a colour.
                if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iSwitched)  ) ) 
                    { 
                    __context__.SourceCodeLine = 569;
                    ILEVEL = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "switch", xCIRCUITS[ I ]) ) ; 
                    __context__.SourceCodeLine = 570;
                    CIRCUIT_SWITCH_REQ[ ICIRCUITID ]  .Value = (ushort) ( ILEVEL ) ; 
                    __context__.SourceCodeLine = 571;
                    // Delay(10) waits 10 hundredths of a second after each output. For example, 50
                    // circuits with one flag each take about 5 s to send.
                    Functions.Delay (  (int) ( 10 ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 573;
                if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iEmergency)  ) ) 
                    { 
                    __context__.SourceCodeLine = 575;
                    ILEVEL = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "switch", xCIRCUITS[ I ]) ) ; 
                    __context__.SourceCodeLine = 576;
                    CIRCUIT_SWITCH_REQ[ ICIRCUITID ]  .Value = (ushort) ( ILEVEL ) ; 
                    __context__.SourceCodeLine = 577;
                    Functions.Delay (  (int) ( 10 ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 580;
                if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iDimmable)  ) ) 
                    { 
                    __context__.SourceCodeLine = 582;
                    ILEVEL = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "level", xCIRCUITS[ I ]) ) ; 
                    __context__.SourceCodeLine = 583;
                    CIRCUIT_LEVEL_REQ[ ICIRCUITID ]  .Value = (ushort) ( ILEVEL ) ; 
                    __context__.SourceCodeLine = 584;
                    Functions.Delay (  (int) ( 10 ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 586;
                if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iRGB)  ) ) 
                    { 
                    __context__.SourceCodeLine = 588;
                    // The rgb attribute is copied as text into a 16-character buffer and passed on
                    // unchanged.
                    sRGB  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING( __context__ , this , "rgb", xCIRCUITS[ I ])  ) ; 
                    __context__.SourceCodeLine = 589;
                    CIRCUIT_RGB_REQ[ ICIRCUITID ]  .UpdateValue ( sRGB  ) ; 
                    __context__.SourceCodeLine = 590;
                    Functions.Delay (  (int) ( 10 ) ) ; 
                    } 
                
                } 
            
            } 
        
        __context__.SourceCodeLine = 557;
        } 
    
    __context__.SourceCodeLine = 596;
    PRESET_RECALLING_STS  .Value = (ushort) ( 0 ) ; 
    
    }
    
/// <summary>
/// Recalls preset IPRESET from its file. It reads up to 8192 bytes, splits out the circuit
/// elements, and sends each circuit's stored values. It then pulses PRESET_RECALL_START and waits
/// the stored fade time before clearing PRESET_RECALLING_STS.
/// </summary>
private void FRECALLPRESET (  SplusExecutionContext __context__, ushort IPRESET ) 
    { 
    ushort NUMCIRCUITS = 0;
    
    ushort I = 0;
    
    ushort ICIRCUITID = 0;
    
    ushort ICIRCUITIND = 0;
    
    ushort ILEVEL = 0;
    
    ushort IFADETIME = 0;
    
    CrestronString sFILECHUNK;
    CrestronString sFILENAME;
    CrestronString [] xCIRCUITS;
    CrestronString sRGB;
    sFILECHUNK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 8192, this );
    sFILENAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    sRGB  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
    xCIRCUITS = new CrestronString[ 129 ];
    for( uint i = 0; i < 129; i++ )
        xCIRCUITS[i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
    
    
    __context__.SourceCodeLine = 604;
    sFILENAME  .UpdateValue ( FGETPRESETFILENAME (  __context__ , (ushort)( IPRESET ))  ) ; 
    __context__.SourceCodeLine = 605;
    sFILECHUNK  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_READFILECHUNK( __context__ , this , "CCT", sFILENAME, (uint)( 0 ), (uint)( 8192 ), ref LI_FILELENGTH)  ) ; 
    __context__.SourceCodeLine = 606;
    NUMCIRCUITS = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETSELFCLOSINGXMLDATA( __context__ , this , ref sFILECHUNK, "circuit", ref xCIRCUITS ) ) ; 
    __context__.SourceCodeLine = 608;
    // The fadetime attribute is looked up in the whole chunk rather than in one circuit element.
    // It is later used as a Delay count, so a value of 300 holds the recalling status for 3 s.
    IFADETIME = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "fadetime", sFILECHUNK) ) ; 
    __context__.SourceCodeLine = 611;
    CURRENT_PRESET_STR__DOLLAR__  .UpdateValue ( PRESETS [ IPRESET ] . SNAME  ) ; 
    __context__.SourceCodeLine = 612;
    PRESET_RECALLING_STS  .Value = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 614;
    try 
        { 
        __context__.SourceCodeLine = 617;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( NUMCIRCUITS ) ;
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
            { 
            __context__.SourceCodeLine = 619;
            ICIRCUITID = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "id", xCIRCUITS[ I ]) ) ; 
            __context__.SourceCodeLine = 621;
            if ( Functions.TestForTrue  ( ( ICIRCUITID)  ) ) 
                { 
                __context__.SourceCodeLine = 623;
                // The id is used as an index into giIndexForCircuitId here as well, the same
                // lookup as in FRECALLARCHIVE.
                ICIRCUITIND = (ushort) ( LC_ENG_Json.LC_Engine.giIndexForCircuitId[ ICIRCUITID ] ) ; 
                __context__.SourceCodeLine = 625;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( ICIRCUITID)  ) && Functions.TestForTrue  ( Functions.BoolToInt ( ICIRCUITIND != 65535 )  )))  ) ) 
                    { 
                    __context__.SourceCodeLine = 627;
                    if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iSwitched)  ) ) 
                        { 
                        __context__.SourceCodeLine = 629;
                        ILEVEL = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "switch", xCIRCUITS[ I ]) ) ; 
                        __context__.SourceCodeLine = 630;
                        CIRCUIT_SWITCH_REQ[ ICIRCUITID ]  .Value = (ushort) ( ILEVEL ) ; 
                        __context__.SourceCodeLine = 631;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 633;
                    if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iEmergency)  ) ) 
                        { 
                        __context__.SourceCodeLine = 635;
                        ILEVEL = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "switch", xCIRCUITS[ I ]) ) ; 
                        __context__.SourceCodeLine = 636;
                        CIRCUIT_SWITCH_REQ[ ICIRCUITID ]  .Value = (ushort) ( ILEVEL ) ; 
                        __context__.SourceCodeLine = 637;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 639;
                    if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iDimmable)  ) ) 
                        { 
                        __context__.SourceCodeLine = 641;
                        ILEVEL = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTEINTEGER( __context__ , this , "level", xCIRCUITS[ I ]) ) ; 
                        __context__.SourceCodeLine = 642;
                        // Here dimmable levels go to CIRCUIT_PRESET_LEVEL_REQ, whereas
                        // FRECALLARCHIVE sends them to CIRCUIT_LEVEL_REQ.
                        CIRCUIT_PRESET_LEVEL_REQ[ ICIRCUITID ]  .Value = (ushort) ( ILEVEL ) ; 
                        __context__.SourceCodeLine = 643;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 645;
                    if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITIND ].iRGB)  ) ) 
                        { 
                        __context__.SourceCodeLine = 647;
                        sRGB  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING( __context__ , this , "rgb", xCIRCUITS[ I ])  ) ; 
                        __context__.SourceCodeLine = 648;
                        CIRCUIT_RGB_REQ[ ICIRCUITID ]  .UpdateValue ( sRGB  ) ; 
                        __context__.SourceCodeLine = 649;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        } 
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 617;
            } 
        
        } 
    
    catch (Exception __splus_exception__) {
    // On an exception, the recalling flag is cleared and a user error is raised. Execution then
    // still continues to the notice, pulse and fade delay below, which sets the flag to 1 during
    // none of it and clears it again at the end.
    SimplPlusException __SPLS_CAUGHT_EXCEPTION__ = new SimplPlusException( __splus_exception__, this );
    
        { 
        __context__.SourceCodeLine = 657;
        PRESET_RECALLING_STS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 659;
        GenerateUserError ( "LC Engine Scene Recall Failed Please re-save lighting preset.- {0}\r\n", Functions.GetExceptionMessage( __SPLS_CAUGHT_EXCEPTION__ ) ) ; 
        }
    
    }
    
    __context__.SourceCodeLine = 663;
    GenerateUserNotice ( "Scene Recall :  {0:d} ", (short)IPRESET ) ; 
    __context__.SourceCodeLine = 664;
    // PRESET_RECALL_START is held high for 10 hundredths of a second, and it fires only after all
    // circuit outputs have been sent.
    Functions.Pulse ( 10, PRESET_RECALL_START ) ; 
    __context__.SourceCodeLine = 665;
    // PRESET_RECALLING_STS stays at 1 through this wait. For example, a fadetime of 300 keeps it
    // set for 3 s after the pulse.
    Functions.Delay (  (int) ( IFADETIME ) ) ; 
    __context__.SourceCodeLine = 667;
    PRESET_RECALLING_STS  .Value = (ushort) ( 0 ) ; 
    
    }
    
/// <summary>
/// Builds an email request that names preset IPRESET and attaches its preset file, and writes it to
/// EMAIL_REQUEST$ through MakeString.
/// </summary>
private void FEMAILPRESET (  SplusExecutionContext __context__, ushort IPRESET ) 
    { 
    __context__.SourceCodeLine = 679;
    // The condition is the constant 1, so the first format, with its fixed recipient, is the one
    // used.
    if ( Functions.TestForTrue  ( ( 1)  ) ) 
        { 
        __context__.SourceCodeLine = 681;
        MakeString ( EMAIL_REQUEST__DOLLAR__ , "@MAIL:presets@controller.example:SUBJECT:SYNETOR File Preset {0:d} :BODY: This email has been send to you from the lighting control system at SYNETOR:ATTACH:{1}:", (short)IPRESET, FGETPRESETFILENAME ( __context__ , (ushort)( IPRESET ) ) ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 684;
        MakeString ( EMAIL_REQUEST__DOLLAR__ , "@MAIL:-:SUBJECT:SYNETOR File Preset {0:d} :BODY: This email has been send to you from the lighting control system at SYNETOR:ATTACH:{1}:", (short)IPRESET, FGETPRESETFILENAME ( __context__ , (ushort)( IPRESET ) ) ) ; 
        }
    
    
    }
    
}
}
