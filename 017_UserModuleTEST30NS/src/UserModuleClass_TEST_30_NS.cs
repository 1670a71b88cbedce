/*
 * Keeps an in-memory table of up to 60 archived preset files and 20 presets and publishes it on
 * the module's outputs. It also turns one circuit from LC_Engine into a single XML line and builds
 * file paths for presets and archives. FLOADARCHIVES runs three steps in a fixed order over the
 * shared ARCHIVES array. First it lists matching files under the NVRAM archive directory. Next it
 * reads each listed file's name attribute. Last it copies every slot to the outputs. Presets and
 * archives are indexed from 1, so slot 0 of each array is never touched by the loops shown here.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_TEST_30_NS
{
    public partial class UserModuleClass_TEST_30_NS : SplusObject
    {
        /// <summary>
        /// Each constant is a join position inside its own group of signals, and each group counts
        /// from 0. For an InOutArray field the constant is the array's first position, and the gap
        /// to the next constant gives the room it takes. ZONE_SELECT_BUT starts at 11 and
        /// DROPDOWN_TOGGLE_BUT at 19, leaving 8 positions for zone buttons.
        /// </summary>
        private const uint INIT__DigitalInput__ = 0;
        private const uint CIRCUIT_READONLY_EN__DigitalInput__ = 1;
        private const uint DROPDOWN_ZONES_BUT__DigitalInput__ = 2;
        private const uint DROPDOWN_TYPE_BUT__DigitalInput__ = 3;
        private const uint DROPDOWN_CLOSE_BUT__DigitalInput__ = 4;
        private const uint CIRCUITS_GROUP_BUT__DigitalInput__ = 5;
        private const uint CIRCUITS_FLASH_BUT__DigitalInput__ = 6;
        private const uint PRESET_RENAME_BUT__DigitalInput__ = 7;
        private const uint PRESET_CONFIRM_SAVE_BUT__DigitalInput__ = 8;
        private const uint PRESET_DISCARD_SAVE_BUT__DigitalInput__ = 9;
        private const uint SETGLOBALCOLOUR_BUT__DigitalInput__ = 10;
        private const uint ZONE_SELECT_BUT__DigitalInput__ = 11;
        private const uint DROPDOWN_TOGGLE_BUT__DigitalInput__ = 19;
        private const uint CIRCUIT_COLOR_BUT__DigitalInput__ = 27;
        private const uint CIRCUIT_SWITCH_BUT__DigitalInput__ = 91;
        /// <summary>
        /// RESTORE_ARCHIVE_BUT runs from 155 up to 215, which leaves 60 positions, the same as the
        /// 60 archive slots walked by the archive loops.
        /// </summary>
        private const uint RESTORE_ARCHIVE_BUT__DigitalInput__ = 155;
        private const uint CIRCUITS_INCLUDE_GROUP_BUT__DigitalInput__ = 215;
        /// <summary>
        /// Analog and serial inputs share one numbering that starts again at 0. A string input such
        /// as COLOR_PICKER_IN__DOLLAR__ therefore sits beside the analog ones in the same sequence.
        /// </summary>
        private const uint ZONE_SELECT_ANA__AnalogSerialInput__ = 0;
        private const uint PRESET_SAVE_REQ__AnalogSerialInput__ = 1;
        private const uint PRESET_RECALL_REQ__AnalogSerialInput__ = 2;
        private const uint PRESET_EMAIL_REQ__AnalogSerialInput__ = 3;
        private const uint COLOR_PICKER_IN__DOLLAR____AnalogSerialInput__ = 4;
        private const uint KEYBOARD_BUS_IN__DOLLAR____AnalogSerialInput__ = 5;
        private const uint CIRCUIT_LEVEL_USR__AnalogSerialInput__ = 6;
        /// <summary>
        /// CIRCUIT_LEVEL_FB, CIRCUIT_SWITCH_FB and CIRCUIT_COLOR_FB each span 100 positions (70,
        /// 170, 270, 370). CIRCUIT_LEVEL_USR before them spans 64.
        /// </summary>
        private const uint CIRCUIT_LEVEL_FB__AnalogSerialInput__ = 70;
        private const uint CIRCUIT_SWITCH_FB__AnalogSerialInput__ = 170;
        private const uint CIRCUIT_COLOR_FB__DOLLAR____AnalogSerialInput__ = 270;
        private const uint CIRCUIT_STRING_IN__DOLLAR____AnalogSerialInput__ = 370;
        private const uint DROPDOWN_ZONE_EN__DigitalOutput__ = 0;
        private const uint DROPDOWN_TYPE_EN__DigitalOutput__ = 1;
        private const uint PRESET_RECALLING_STS__DigitalOutput__ = 2;
        private const uint PRESET_RECALL_START__DigitalOutput__ = 3;
        private const uint SAVE_ENABLE_EN__DigitalOutput__ = 4;
        private const uint PRESET_SAVING_STS__DigitalOutput__ = 5;
        private const uint CIRCUITS_GROUP_LED__DigitalOutput__ = 6;
        private const uint ZONE_SELECT_LED__DigitalOutput__ = 7;
        private const uint DROPDOWN_ITEM_FB__DigitalOutput__ = 15;
        /// <summary>
        /// PRESET_ENABLE_EN spans 20 positions (23 to 43), one for each preset that FOUTPUTPRESETS
        /// publishes.
        /// </summary>
        private const uint PRESET_ENABLE_EN__DigitalOutput__ = 23;
        private const uint ARCHIVE_ENABLE_EN__DigitalOutput__ = 43;
        /// <summary>
        /// Analog and serial outputs share one numbering from 0. The per-circuit arrays mostly span
        /// 64 positions, but the request arrays span 100.
        /// </summary>
        private const uint PRESET_SAVE_FB__AnalogSerialOutput__ = 0;
        private const uint CIRCUITS_VISIBLE_ANA__AnalogSerialOutput__ = 1;
        private const uint DROPDOWN_ITEMS_ANA__AnalogSerialOutput__ = 2;
        private const uint DROPDOWN_ZONES_STR__DOLLAR____AnalogSerialOutput__ = 3;
        private const uint DROPDOWN_TYPE_STR__DOLLAR____AnalogSerialOutput__ = 4;
        private const uint COLOR_PICKER_REQ__DOLLAR____AnalogSerialOutput__ = 5;
        private const uint COLOR_PICKER_TYPE__DOLLAR____AnalogSerialOutput__ = 6;
        private const uint CURRENT_PRESET_STR__DOLLAR____AnalogSerialOutput__ = 7;
        private const uint PRESET_EDITNAME_STR__DOLLAR____AnalogSerialOutput__ = 8;
        private const uint KEYBOARD_BUS_OUT__DOLLAR____AnalogSerialOutput__ = 9;
        private const uint GLOBAL_COLOUR_OUT__DOLLAR____AnalogSerialOutput__ = 10;
        private const uint EMAIL_REQUEST__DOLLAR____AnalogSerialOutput__ = 11;
        private const uint CIRCUIT_LISTITEMTYPE_ANA__AnalogSerialOutput__ = 12;
        private const uint CIRCUIT_INCLUDEDINGROUP_ANA__AnalogSerialOutput__ = 76;
        private const uint CIRCUIT_LEVEL_ANA__AnalogSerialOutput__ = 140;
        private const uint CIRCUIT_SWITCH_ANA__AnalogSerialOutput__ = 204;
        private const uint CIRCUIT_LEVEL_REQ__AnalogSerialOutput__ = 268;
        private const uint CIRCUIT_PRESET_LEVEL_REQ__AnalogSerialOutput__ = 368;
        private const uint CIRCUIT_SWITCH_REQ__AnalogSerialOutput__ = 468;
        private const uint CIRCUIT_RGB_REQ__AnalogSerialOutput__ = 568;
        private const uint DROPDOWN_ITEM_STR__DOLLAR____AnalogSerialOutput__ = 668;
        private const uint CIRCUIT_NAME_STR__DOLLAR____AnalogSerialOutput__ = 676;
        private const uint CIRCUIT_SUBTEXT_STR__DOLLAR____AnalogSerialOutput__ = 740;
        private const uint CIRCUIT_RGB_STR__DOLLAR____AnalogSerialOutput__ = 804;
        private const uint CIRCUIT_OPTIONS_STR__DOLLAR____AnalogSerialOutput__ = 868;
        /// <summary>
        /// PRESET_NAME_STR spans 20 positions to match the presets. FILE_NAMES, ARCHIVE_NAME and
        /// ARCHIVE_DATE each span 60 to match the archive slots.
        /// </summary>
        private const uint PRESET_NAME_STR__DOLLAR____AnalogSerialOutput__ = 932;
        private const uint ALL_CIRCUIT_NAME_STR__DOLLAR____AnalogSerialOutput__ = 952;
        private const uint CIRCUIT_STRING_OUT__DOLLAR____AnalogSerialOutput__ = 1052;
        private const uint FILE_NAMES__AnalogSerialOutput__ = 1116;
        private const uint ARCHIVE_NAME__AnalogSerialOutput__ = 1176;
        private const uint ARCHIVE_DATE__AnalogSerialOutput__ = 1236;
        private DigitalInput INIT;
        private DigitalInput CIRCUIT_READONLY_EN;
        private DigitalInput DROPDOWN_ZONES_BUT;
        private DigitalInput DROPDOWN_TYPE_BUT;
        private DigitalInput DROPDOWN_CLOSE_BUT;
        private DigitalInput CIRCUITS_GROUP_BUT;
        private DigitalInput CIRCUITS_FLASH_BUT;
        private DigitalInput PRESET_RENAME_BUT;
        private DigitalInput PRESET_CONFIRM_SAVE_BUT;
        private DigitalInput PRESET_DISCARD_SAVE_BUT;
        private DigitalInput SETGLOBALCOLOUR_BUT;
        private InOutArray<DigitalInput> ZONE_SELECT_BUT;
        private InOutArray<DigitalInput> DROPDOWN_TOGGLE_BUT;
        private InOutArray<DigitalInput> CIRCUIT_COLOR_BUT;
        private InOutArray<DigitalInput> CIRCUIT_SWITCH_BUT;
        private InOutArray<DigitalInput> RESTORE_ARCHIVE_BUT;
        private InOutArray<DigitalInput> CIRCUITS_INCLUDE_GROUP_BUT;
        private AnalogInput ZONE_SELECT_ANA;
        private AnalogInput PRESET_SAVE_REQ;
        private AnalogInput PRESET_RECALL_REQ;
        private AnalogInput PRESET_EMAIL_REQ;
        private StringInput COLOR_PICKER_IN__DOLLAR__;
        private StringInput KEYBOARD_BUS_IN__DOLLAR__;
        private InOutArray<AnalogInput> CIRCUIT_LEVEL_USR;
        private InOutArray<AnalogInput> CIRCUIT_LEVEL_FB;
        private InOutArray<AnalogInput> CIRCUIT_SWITCH_FB;
        private InOutArray<StringInput> CIRCUIT_COLOR_FB__DOLLAR__;
        private InOutArray<StringInput> CIRCUIT_STRING_IN__DOLLAR__;
        private DigitalOutput DROPDOWN_ZONE_EN;
        private DigitalOutput DROPDOWN_TYPE_EN;
        private DigitalOutput PRESET_RECALLING_STS;
        private DigitalOutput PRESET_RECALL_START;
        private DigitalOutput SAVE_ENABLE_EN;
        private DigitalOutput PRESET_SAVING_STS;
        private DigitalOutput CIRCUITS_GROUP_LED;
        private InOutArray<DigitalOutput> ZONE_SELECT_LED;
        private InOutArray<DigitalOutput> DROPDOWN_ITEM_FB;
        private InOutArray<DigitalOutput> PRESET_ENABLE_EN;
        private InOutArray<DigitalOutput> ARCHIVE_ENABLE_EN;
        private AnalogOutput PRESET_SAVE_FB;
        private AnalogOutput CIRCUITS_VISIBLE_ANA;
        private AnalogOutput DROPDOWN_ITEMS_ANA;
        private StringOutput DROPDOWN_ZONES_STR__DOLLAR__;
        private StringOutput DROPDOWN_TYPE_STR__DOLLAR__;
        private StringOutput COLOR_PICKER_REQ__DOLLAR__;
        private StringOutput COLOR_PICKER_TYPE__DOLLAR__;
        private StringOutput CURRENT_PRESET_STR__DOLLAR__;
        private StringOutput PRESET_EDITNAME_STR__DOLLAR__;
        private StringOutput KEYBOARD_BUS_OUT__DOLLAR__;
        private StringOutput GLOBAL_COLOUR_OUT__DOLLAR__;
        private StringOutput EMAIL_REQUEST__DOLLAR__;
        private InOutArray<AnalogOutput> CIRCUIT_LISTITEMTYPE_ANA;
        private InOutArray<AnalogOutput> CIRCUIT_INCLUDEDINGROUP_ANA;
        private InOutArray<AnalogOutput> CIRCUIT_LEVEL_ANA;
        private InOutArray<AnalogOutput> CIRCUIT_SWITCH_ANA;
        private InOutArray<AnalogOutput> CIRCUIT_LEVEL_REQ;
        private InOutArray<AnalogOutput> CIRCUIT_PRESET_LEVEL_REQ;
        private InOutArray<AnalogOutput> CIRCUIT_SWITCH_REQ;
        private InOutArray<StringOutput> CIRCUIT_RGB_REQ;
        private InOutArray<StringOutput> DROPDOWN_ITEM_STR__DOLLAR__;
        private InOutArray<StringOutput> CIRCUIT_NAME_STR__DOLLAR__;
        private InOutArray<StringOutput> CIRCUIT_SUBTEXT_STR__DOLLAR__;
        private InOutArray<StringOutput> CIRCUIT_RGB_STR__DOLLAR__;
        private InOutArray<StringOutput> CIRCUIT_OPTIONS_STR__DOLLAR__;
        private InOutArray<StringOutput> PRESET_NAME_STR__DOLLAR__;
        private InOutArray<StringOutput> ALL_CIRCUIT_NAME_STR__DOLLAR__;
        private InOutArray<StringOutput> CIRCUIT_STRING_OUT__DOLLAR__;
        private InOutArray<StringOutput> FILE_NAMES;
        private InOutArray<StringOutput> ARCHIVE_NAME;
        private InOutArray<StringOutput> ARCHIVE_DATE;
        /// <summary>
        /// Preset slots are used from index 1 to 20. For each slot, FOUTPUTPRESETS reads its
        /// IEXISTS flag and SNAME name.
        /// </summary>
        private PRESET[] PRESETS;
        /// <summary>
        /// Archive slots are used from index 1 to 60. FGETARCHIVEFROMDISK fills IEXISTS, FNAME and
        /// FDATE. FGETARCHIVENAMESFROMDISK then fills SNAME.
        /// </summary>
        private ARCHIVEPRESET[] ARCHIVES;
        /// <summary>
        /// Passed by reference to LF_READFILECHUNK, so every archive read writes into this shared
        /// field.
        /// </summary>
        uint LI_FILELENGTH = 0;
        private ushort[] GIINDEXFORCIRCUITID;
        private short[] GICIRCUITIDONSCREENINDEX;
        private ushort[] GICIRCUITFILTERZONE;
        private ushort[] GICIRCUITFILTERTYPE;
        private ushort GICIRCUITSVISIBLENUM = 0;
        private ushort[] GICIRCUITSVISIBLE;
        private ushort GICOLORPICKERIDX = 0;
        private ushort GIGROUPCOLOUPICKERINDEX = 0;
        private ushort IFLASHMEMORY = 0;
        private ushort[] GIINDEXFORGROUPNUMBER;
        private ushort[] GIINDEXFORINDEX;
        private ushort GIDROPDOWNMODE = 0;
        private ushort GIGROUPING = 0;
        private ushort GI_PRESETSELECTED = 0;
        private CrestronString GSPRESETEDITEDNAME;
        private ushort INITBUSY = 0;
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Needs FGETARCHIVEFROMDISK to have run first, since it reads only slots flagged IEXISTS
        /// and opens them by their stored FNAME. Slots without the flag keep whatever SNAME they
        /// already held.
        /// </summary>
        private void FGETARCHIVENAMESFROMDISK (SplusExecutionContext __context__) 
            { 
            FILE_INFO LFINFO;
            LFINFO  = new FILE_INFO();
            LFINFO.PopulateDefaults();
            
            CrestronString LSTEMPFILENAME;
            LSTEMPFILENAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            
            CrestronString LSTEMPSTRING;
            LSTEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2014, this );
            
            
                CrestronString LSTEMPNAME;
            LSTEMPNAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 128, this );
            
            ushort LI = 0;
            
            
            __context__.SourceCodeLine = 317;
            //FOR (LI = 1 TO 60) 
                { 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 );
                ushort __FN_FOREND_VAL__1 = (ushort)60; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // The step is fixed at +1, so the condition reduces to 1 <= LI <= 60 and the loop
                // visits each archive slot once.
                for (LI  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LI  >= __FN_FORSTART_VAL__1) && (LI  <= __FN_FOREND_VAL__1) ) : ( (LI  <= __FN_FORSTART_VAL__1) && (LI  >= __FN_FOREND_VAL__1) ) ; LI  += (ushort) __FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 319;
                    // IF (ARCHIVES[ LI].IEXISTS) 
                    if ( Functions.TestForTrue  ( ( ARCHIVES[ LI ].IEXISTS)  ) ) 
                        { 
                        __context__.SourceCodeLine = 321;
                        LSTEMPFILENAME  .UpdateValue ( ARCHIVES [ LI ] . FNAME  ) ; 
                        __context__.SourceCodeLine = 322;
                        // Reads the start of the archive file, passing "CCT", the full path, 0 and
                        // 512. The result goes into a 2014-character buffer, and the reported file
                        // length goes into LI_FILELENGTH.
                        LSTEMPSTRING  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_READFILECHUNK ( __context__ , (SplusObject)( this ), (CrestronString)"CCT" , LSTEMPFILENAME , (uint)( 0 ), (uint)( 512 ), ref LI_FILELENGTH )  ) ; 
                        __context__.SourceCodeLine = 323;
                        // Pulls the "name" attribute out of the text just read. Only the first
                        // chunk is read, so the attribute has to appear within it to be found.
                        LSTEMPNAME  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_GETATTRIBUTESTRING ( __context__ , (SplusObject)( this ), (CrestronString)"name" , LSTEMPSTRING )  ) ; 
                        __context__.SourceCodeLine = 325;
                        // The copy into SNAME is what FOUTPUTARCHIVES later sends to ARCHIVE_NAME.
                        ARCHIVES [ LI ] . SNAME  .UpdateValue ( LSTEMPNAME  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 317;
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Lists files in the NVRAM archive directory that match preset*.xml and records them in
        /// order in ARCHIVES slots 1, 2, 3 and so on. This is the first step of FLOADARCHIVES.
        /// </summary>
        private void FGETARCHIVEFROMDISK (  SplusExecutionContext __context__ ) 
            { 
            FILE_INFO LFINFO;
            LFINFO  = new FILE_INFO();
            LFINFO.PopulateDefaults();
            
            short IFILECOUNT = 0;
            
            CrestronString LSSEARCHFILENAME;
            LSSEARCHFILENAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            
            ushort LI = 0;
            
            
            __context__.SourceCodeLine = 339;
            // LI is the next free archive slot, and the first file found goes into slot 1.
            LI = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 341;
            // StartFileOperations and EndFileOperations enclose the whole search. The catch block
            // handles any exception without rethrowing it, so EndFileOperations still runs after a
            // failure.
            StartFileOperations();
            __context__.SourceCodeLine = 343;
            try 
                { 
                __context__.SourceCodeLine = 345;
                // This pattern matches the paths built by FGETARCHIVEFILENAME, so archives written
                // under those names are found here.
                LSSEARCHFILENAME  .UpdateValue ( "\\NVRAM\\ARCHIVE\\preset*.xml"  ) ; 
                __context__.SourceCodeLine = 346;
                // The condition is the constant 1, so this debug print runs on every call.
                if (Functions.TestForTrue  ( ( 1)  )) 
                    {
                    __context__.SourceCodeLine = 346;
                    Print ( "Looking for ARCHIVE files - {0}\r\n" , LSSEARCHFILENAME ) ;
                    }
                
                __context__.SourceCodeLine = 347;
                IFILECOUNT = (short) ( FindFirstShared( LSSEARCHFILENAME ,  ref  LFINFO ) ) ; 
                __context__.SourceCodeLine = 349;
                // FindFirstShared and FindNext return 0 while a match is found, so the loop runs
                // once per file matching the pattern, for at most 60 files. Each match fills the
                // next ARCHIVES slot, counting up from 1.
                while ( Functions.TestForTrue ( Functions.BoolToInt ((IFILECOUNT == 0) && (LI <= 60)) ) ) 
                    { 
                    __context__.SourceCodeLine = 352;
                    ARCHIVES [ LI ] . IEXISTS = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 353;
                    // LFINFO.Name holds only the file name, so the directory is put in front to
                    // give the full path that FGETARCHIVENAMESFROMDISK opens.
                    ARCHIVES [ LI ] . FNAME  .UpdateValue ( "\\NVRAM\\ARCHIVE\\" + LFINFO . Name  ) ; 
                    __context__.SourceCodeLine = 353;
                    __context__.SourceCodeLine = 354;
                    // Stores the file's date as text, formatted by Functions.FileDate with format
                    // argument 1. FOUTPUTARCHIVES later sends it to ARCHIVE_DATE.
                    ARCHIVES [ LI ] . FDATE  .UpdateValue ( Functions.FileDate (  LFINFO, (ushort)( 1 ) )  ) ; 
                    __context__.SourceCodeLine = 356;
                    LI = (ushort) ( (LI + 1) ) ; 
                    __context__.SourceCodeLine = 358;
                    IFILECOUNT = (short) ( FindNext( ref LFINFO ) ) ; 
                    __context__.SourceCodeLine = 349;
                    } 
                
                __context__.SourceCodeLine = 361;
                // Ends the directory search opened by FindFirstShared. The value returned here
                // overwrites IFILECOUNT, which is not read again.
                IFILECOUNT = (short) ( FindClose( ) ) ; 
                } 
            
            catch (Exception e) { new SimplPlusException( e, this ); }
            __context__.SourceCodeLine = 369;
            EndFileOperations();
            
            }
            
        /// <summary>
        /// Copies all 60 archive slots to their outputs, empty ones included. The enable output
        /// follows IEXISTS, so unused slots go out with the flag at 0.
        /// </summary>
        private void FOUTPUTARCHIVES (  SplusExecutionContext __context__ ) 
            { 
            ushort LI = 0;
            
            
            __context__.SourceCodeLine = 375;
            //FOR (LI = 1 TO 60) 
                { 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 );
                ushort __FN_FOREND_VAL__1 = (ushort)60; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for (LI  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LI  >= __FN_FORSTART_VAL__1) && (LI  <= __FN_FOREND_VAL__1) ) : ( (LI  <= __FN_FORSTART_VAL__1) && (LI  >= __FN_FOREND_VAL__1) ) ; LI  += (ushort) __FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 377;
                    ARCHIVE_ENABLE_EN [ LI] . Value = (ushort) ( ARCHIVES[ LI ].IEXISTS ) ; 
                    __context__.SourceCodeLine = 378;
                    FILE_NAMES [ LI]  .UpdateValue ( ARCHIVES [ LI ] . FNAME  ) ; 
                    __context__.SourceCodeLine = 379;
                    ARCHIVE_NAME [ LI]  .UpdateValue ( ARCHIVES [ LI ] . SNAME  ) ; 
                    __context__.SourceCodeLine = 380;
                    ARCHIVE_DATE [ LI]  .UpdateValue ( ARCHIVES [ LI ] . FDATE  ) ; 
                    __context__.SourceCodeLine = 375;
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// The order matters. The listing sets IEXISTS and FNAME, the name pass needs both to open
        /// each file, and the output step needs all the fields filled.
        /// </summary>
        private void FLOADARCHIVES (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 386;
            FGETARCHIVEFROMDISK (  __context__  ) ; 
            __context__.SourceCodeLine = 387;
            FGETARCHIVENAMESFROMDISK (  __context__  ) ; 
            __context__.SourceCodeLine = 388;
            FOUTPUTARCHIVES (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Builds one self-closing XML element for the circuit at index IC in LC_Engine.Circuits
        /// and writes it into SCIRCUIT. Whatever the caller's string held before is replaced.
        /// </summary>
        private void FSERIALIZECIRCUIT (  SplusExecutionContext __context__, ushort IC , ref CrestronString SCIRCUIT ) 
            { 
            __context__.SourceCodeLine = 394;
            // Every element has an id attribute, taken from iId and wrapped by LF_QUOTEWRAP. The
            // remaining attributes depend on the circuit's capability flags.
            SCIRCUIT  .UpdateValue ( "\t<circuit id=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), Functions.ItoA (  (int) ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iId ) )) + "") ; 
            __context__.SourceCodeLine = 395;
            if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iDimmable)  ) ) 
                {
                __context__.SourceCodeLine = 395;
                // Dimmable circuits get a level attribute from iState_Level. For example, a
                // circuit with iId 12 and level 50 gives a tab, then <circuit id=, the wrapped 12,
                // then level= and the wrapped 50.
                SCIRCUIT  .UpdateValue ( SCIRCUIT + " level=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), Functions.ItoA (  (int) ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iState_Level ) )) + "") ; 
                }
            
            __context__.SourceCodeLine = 396;
            if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iRGB)  ) ) 
                {
                __context__.SourceCodeLine = 396;
                // For RGB circuits the hex colour string is written as it is, with no number
                // conversion.
                SCIRCUIT  .UpdateValue ( SCIRCUIT + " rgb=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), (CrestronString)LC_ENG_Json.LC_Engine.Circuits[ IC ].sState_RGBHex ) + "") ; 
                }
            
            __context__.SourceCodeLine = 397;
            if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iSwitched)  ) ) 
                {
                __context__.SourceCodeLine = 397;
                // Switched circuits get a switch attribute from iState_Switch.
                SCIRCUIT  .UpdateValue ( SCIRCUIT + " switch=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), Functions.ItoA (  (int) ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iState_Switch ) )) + "") ; 
                }
            
            __context__.SourceCodeLine = 398;
            if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iEmergency)  ) ) 
                {
                __context__.SourceCodeLine = 398;
                // Emergency circuits also write a switch attribute, again from iState_Switch.
                SCIRCUIT  .UpdateValue ( SCIRCUIT + " switch=" + UserModule_FILEREAD_FUNCTIONS_V11 . UserModuleClass_FILEREAD_FUNCTIONS_V11 . LF_QUOTEWRAP ( __context__ , (SplusObject)( this ), Functions.ItoA (  (int) ( LC_ENG_Json.LC_Engine.Circuits[ IC ].iState_Switch ) )) + "") ; 
                }
            
            __context__.SourceCodeLine = 399;
            // Closes the element and adds CR LF, so several calls can be joined into one file
            // body, one circuit per line.
            SCIRCUIT  .UpdateValue ( SCIRCUIT + "/>\r\n"  ) ; 
            
            }
            
        /// <summary>
        /// Publishes preset slots 1 to 20, setting each enable output from IEXISTS and each name
        /// output from SNAME.
        /// </summary>
        private void FOUTPUTPRESETS (  SplusExecutionContext __context__ ) 
            { 
            ushort LI = 0;
            
            
            __context__.SourceCodeLine = 405;
            //FOR (LI = 1 TO 20) 
                { 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 );
                ushort __FN_FOREND_VAL__1 = (ushort)20; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for (LI  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LI  >= __FN_FORSTART_VAL__1) && (LI  <= __FN_FOREND_VAL__1) ) : ( (LI  <= __FN_FORSTART_VAL__1) && (LI  >= __FN_FOREND_VAL__1) ) ; LI  += (ushort) __FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 407;
                    PRESET_ENABLE_EN [ LI] . Value = (ushort) ( PRESETS[ LI ].IEXISTS ) ; 
                    __context__.SourceCodeLine = 408;
                    PRESET_NAME_STR__DOLLAR__ [ LI]  .UpdateValue ( PRESETS [ LI ] . SNAME  ) ; 
                    __context__.SourceCodeLine = 405;
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Builds the fixed path of a preset file from its number. For example, IPRESET 3 gives
        /// \NVRAM\preset3.xml.
        /// </summary>
        private CrestronString FGETPRESETFILENAME (  SplusExecutionContext __context__, ushort IPRESET ) 
            { 
            CrestronString LSTEMPFILENAME;
            LSTEMPFILENAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 512, this );
            
            
            __context__.SourceCodeLine = 416;
            // The number is cast to short and printed as a decimal.
            MakeString ( LSTEMPFILENAME , "{0}{1:d}{2}", "\\NVRAM\\preset" , (short)IPRESET , ".xml") ; 
            __context__.SourceCodeLine = 417;
            return ( LSTEMPFILENAME ) ; 
            
            }
            
        /// <summary>
        /// Builds an archive path from the preset number followed by an underscore and two
        /// Functions.Rnd values written side by side with no separator. For example, preset 3 with
        /// random values 41 and 7 gives \NVRAM\ARCHIVE\preset3_417.xml. The path starts with preset
        /// and ends in .xml, so FGETARCHIVEFROMDISK's search pattern matches it.
        /// </summary>
        private CrestronString FGETARCHIVEFILENAME (  SplusExecutionContext __context__, ushort IPRESET ) 
            { 
            CrestronString LSTEMPFILENAME;
            LSTEMPFILENAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 512, this );
            
            
            __context__.SourceCodeLine = 422;
            MakeString ( LSTEMPFILENAME , "{0}{1:d}_{2:d}{3:d}{4}", "\\NVRAM\\ARCHIVE\\preset" , (short)IPRESET , Functions.Rnd ( ) , Functions.Rnd ( ) , ".xml") ; 
            __context__.SourceCodeLine = 423;
            return ( LSTEMPFILENAME ) ; 
            
            }
            
        
    }
}
