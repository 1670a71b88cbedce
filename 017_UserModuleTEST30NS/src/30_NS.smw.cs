/*
 * Builds the module's runtime state and its whole signal interface in one pass. It creates the
 * nonvolatile store and sizes the shared index arrays and the preset and archive tables. It then
 * constructs the digital, analog and string inputs and outputs, and registers each one in its list
 * under its join number. After that it attaches the push, release and change handlers.
 * Construction has to come before registration, because each handler loop reads the array elements
 * built earlier. The NVRAM attribute list is filled last and only then assigned to NVRAM.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using LC_ENG_Json;
using UserModule_FILEREAD_FUNCTIONS_V11;

namespace UserModule_TEST_30_NS
{
    public partial class UserModuleClass_TEST_30_NS : SplusObject
    {
        /// <summary>
        /// Overrides the SplusObject hook. It keeps everything it builds in fields of this partial
        /// class, so other code in the class relies on the exact array sizes and join numbers set
        /// here.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // The store is bound to this module first, but its attribute list is filled only at
            // the end, after every other field exists.
            _SplusNVRAM = new SplusNVRAM(this);
            // Each table is one slot larger than its count. A length of 101 gives indices 0 to
            // 100, so circuit numbers 1 to 100 index it directly, matching the 100-element
            // feedback and request arrays below.
            GIINDEXFORCIRCUITID  = new ushort[ 101 ];
            // Nine slots, so indices 1 to 8 line up with the eight ZONE_SELECT_BUT,
            // ZONE_SELECT_LED and dropdown elements.
            GICIRCUITFILTERZONE  = new ushort[ 9 ];
            // Five slots, indices 0 to 4; no signal array built here has a matching size.
            GICIRCUITFILTERTYPE  = new ushort[ 5 ];
            // Sixty-five slots, so indices 1 to 64 match the 64-row display arrays such as
            // CIRCUIT_NAME_STR__DOLLAR__ and CIRCUIT_LEVEL_ANA.
            GICIRCUITSVISIBLE  = new ushort[ 65 ];
            GIINDEXFORGROUPNUMBER  = new ushort[ 21 ];
            // Like GIINDEXFORGROUPNUMBER, this has 21 slots, the same length as PRESETS below.
            GIINDEXFORINDEX  = new ushort[ 21 ];
            // Typed short, unlike the ushort tables beside it, so its entries can hold negative
            // values. It has 101 slots, like GIINDEXFORCIRCUITID.
            GICIRCUITIDONSCREENINDEX  = new short[ 101 ];
            // ASCII with a capacity of 128, the same capacity given to KEYBOARD_BUS_IN__DOLLAR__
            // at its construction below.
            GSPRESETEDITEDNAME  = new CrestronString ( CrestronStringEncoding.eEncodingASCII, 128, this );
            // Twenty-one slots, one more than the 20 PRESET_ENABLE_EN and
            // PRESET_NAME_STR__DOLLAR__ elements.
            PRESETS = new PRESET[ 21 ];
            for( uint i = 0; i < 21; i++ )
            {
                // Every slot, index 0 included, gets its own instance built with true. The
                // following call passes false, whereas the NVRAM object passes true at the end.
                PRESETS [i] = new PRESET( this, true );
                PRESETS [i] .PopulateCustomAttributeList( false );
            }
            
            // Sixty-one slots, one more than the 60 elements each of RESTORE_ARCHIVE_BUT,
            // ARCHIVE_ENABLE_EN, FILE_NAMES, ARCHIVE_NAME and ARCHIVE_DATE.
            ARCHIVES = new ARCHIVEPRESET[ 61 ];
            for( uint i = 0; i < 61; i++ )
            {
                // Built the same way as the presets, one instance per slot including index 0.
                ARCHIVES [i] = new ARCHIVEPRESET( this, true );
                ARCHIVES [i] .PopulateCustomAttributeList( false );
            }
            
            // Single digital inputs take the fixed joins 0 to 10. The same number is both the
            // constructor's first argument and the key in m_DigitalInputList, so the two must
            // always change together.
            INIT = new DigitalInput( 0, this );
            m_DigitalInputList.Add( 0, INIT );
            
            CIRCUIT_READONLY_EN = new DigitalInput( 1, this );
            m_DigitalInputList.Add( 1, CIRCUIT_READONLY_EN );
            
            DROPDOWN_ZONES_BUT = new DigitalInput( 2, this );
            m_DigitalInputList.Add( 2, DROPDOWN_ZONES_BUT );
            
            DROPDOWN_TYPE_BUT = new DigitalInput( 3, this );
            m_DigitalInputList.Add( 3, DROPDOWN_TYPE_BUT );
            
            DROPDOWN_CLOSE_BUT = new DigitalInput( 4, this );
            m_DigitalInputList.Add( 4, DROPDOWN_CLOSE_BUT );
            
            CIRCUITS_GROUP_BUT = new DigitalInput( 5, this );
            m_DigitalInputList.Add( 5, CIRCUITS_GROUP_BUT );
            
            CIRCUITS_FLASH_BUT = new DigitalInput( 6, this );
            m_DigitalInputList.Add( 6, CIRCUITS_FLASH_BUT );
            
            PRESET_RENAME_BUT = new DigitalInput( 7, this );
            m_DigitalInputList.Add( 7, PRESET_RENAME_BUT );
            
            PRESET_CONFIRM_SAVE_BUT = new DigitalInput( 8, this );
            m_DigitalInputList.Add( 8, PRESET_CONFIRM_SAVE_BUT );
            
            PRESET_DISCARD_SAVE_BUT = new DigitalInput( 9, this );
            m_DigitalInputList.Add( 9, PRESET_DISCARD_SAVE_BUT );
            
            SETGLOBALCOLOUR_BUT = new DigitalInput( 10, this );
            m_DigitalInputList.Add( 10, SETGLOBALCOLOUR_BUT );
            
            // These eight buttons take joins 11 to 18, directly after SETGLOBALCOLOUR_BUT at 10.
            // Elements are stored at i+1, so slot 0 stays empty: for i = 0 the button is join 11
            // in element 1, and for i = 7 it is join 18 in element 8.
            ZONE_SELECT_BUT = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                // The second argument, 11, is the array's first join and is the same for every
                // element, while the first argument steps by one.
                ZONE_SELECT_BUT[i+1] = new DigitalInput( 11 + i, 11, this );
                m_DigitalInputList.Add( 11 + i, ZONE_SELECT_BUT[i+1] );
            }
            
            DROPDOWN_TOGGLE_BUT = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                // Instead of a literal, this array and those after it take their first join from a
                // named constant. Element i+1 gets that constant plus i, and the constant itself
                // is passed as the shared base.
                DROPDOWN_TOGGLE_BUT[i+1] = new DigitalInput( DROPDOWN_TOGGLE_BUT__DigitalInput__ + i, DROPDOWN_TOGGLE_BUT__DigitalInput__, this );
                m_DigitalInputList.Add( DROPDOWN_TOGGLE_BUT__DigitalInput__ + i, DROPDOWN_TOGGLE_BUT[i+1] );
            }
            
            // Sixty-four elements, one per display row, matching CIRCUIT_SWITCH_BUT and
            // CIRCUITS_INCLUDE_GROUP_BUT. The loop bound must equal the size given to InOutArray,
            // or elements are left unbuilt.
            CIRCUIT_COLOR_BUT = new InOutArray<DigitalInput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_COLOR_BUT[i+1] = new DigitalInput( CIRCUIT_COLOR_BUT__DigitalInput__ + i, CIRCUIT_COLOR_BUT__DigitalInput__, this );
                m_DigitalInputList.Add( CIRCUIT_COLOR_BUT__DigitalInput__ + i, CIRCUIT_COLOR_BUT[i+1] );
            }
            
            CIRCUIT_SWITCH_BUT = new InOutArray<DigitalInput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_SWITCH_BUT[i+1] = new DigitalInput( CIRCUIT_SWITCH_BUT__DigitalInput__ + i, CIRCUIT_SWITCH_BUT__DigitalInput__, this );
                m_DigitalInputList.Add( CIRCUIT_SWITCH_BUT__DigitalInput__ + i, CIRCUIT_SWITCH_BUT[i+1] );
            }
            
            // Sixty elements, the same count as the archive name, date and enable arrays.
            RESTORE_ARCHIVE_BUT = new InOutArray<DigitalInput>( 60, this );
            for( uint i = 0; i < 60; i++ )
            {
                RESTORE_ARCHIVE_BUT[i+1] = new DigitalInput( RESTORE_ARCHIVE_BUT__DigitalInput__ + i, RESTORE_ARCHIVE_BUT__DigitalInput__, this );
                m_DigitalInputList.Add( RESTORE_ARCHIVE_BUT__DigitalInput__ + i, RESTORE_ARCHIVE_BUT[i+1] );
            }
            
            CIRCUITS_INCLUDE_GROUP_BUT = new InOutArray<DigitalInput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUITS_INCLUDE_GROUP_BUT[i+1] = new DigitalInput( CIRCUITS_INCLUDE_GROUP_BUT__DigitalInput__ + i, CIRCUITS_INCLUDE_GROUP_BUT__DigitalInput__, this );
                m_DigitalInputList.Add( CIRCUITS_INCLUDE_GROUP_BUT__DigitalInput__ + i, CIRCUITS_INCLUDE_GROUP_BUT[i+1] );
            }
            
            
            // Digital outputs take joins 0 to 6 here, and ZONE_SELECT_LED continues at 7. Unlike
            // the array inputs, output constructors take no base argument.
            DROPDOWN_ZONE_EN = new DigitalOutput( 0, this );
            m_DigitalOutputList.Add( 0, DROPDOWN_ZONE_EN );
            
            DROPDOWN_TYPE_EN = new DigitalOutput( 1, this );
            m_DigitalOutputList.Add( 1, DROPDOWN_TYPE_EN );
            
            PRESET_RECALLING_STS = new DigitalOutput( 2, this );
            m_DigitalOutputList.Add( 2, PRESET_RECALLING_STS );
            
            PRESET_RECALL_START = new DigitalOutput( 3, this );
            m_DigitalOutputList.Add( 3, PRESET_RECALL_START );
            
            SAVE_ENABLE_EN = new DigitalOutput( 4, this );
            m_DigitalOutputList.Add( 4, SAVE_ENABLE_EN );
            
            PRESET_SAVING_STS = new DigitalOutput( 5, this );
            m_DigitalOutputList.Add( 5, PRESET_SAVING_STS );
            
            CIRCUITS_GROUP_LED = new DigitalOutput( 6, this );
            m_DigitalOutputList.Add( 6, CIRCUITS_GROUP_LED );
            
            ZONE_SELECT_LED = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                // ZONE_SELECT_LED uses the literal start 7, so element 1 is join 7 and element 8
                // is join 14, which directly follows CIRCUITS_GROUP_LED at 6.
                ZONE_SELECT_LED[i+1] = new DigitalOutput( 7 + i, this );
                m_DigitalOutputList.Add( 7 + i, ZONE_SELECT_LED[i+1] );
            }
            
            DROPDOWN_ITEM_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                DROPDOWN_ITEM_FB[i+1] = new DigitalOutput( DROPDOWN_ITEM_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( DROPDOWN_ITEM_FB__DigitalOutput__ + i, DROPDOWN_ITEM_FB[i+1] );
            }
            
            // Twenty elements, the same count as PRESET_NAME_STR__DOLLAR__.
            PRESET_ENABLE_EN = new InOutArray<DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                PRESET_ENABLE_EN[i+1] = new DigitalOutput( PRESET_ENABLE_EN__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PRESET_ENABLE_EN__DigitalOutput__ + i, PRESET_ENABLE_EN[i+1] );
            }
            
            // Sixty elements, in step with RESTORE_ARCHIVE_BUT and the archive text outputs.
            ARCHIVE_ENABLE_EN = new InOutArray<DigitalOutput>( 60, this );
            for( uint i = 0; i < 60; i++ )
            {
                ARCHIVE_ENABLE_EN[i+1] = new DigitalOutput( ARCHIVE_ENABLE_EN__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( ARCHIVE_ENABLE_EN__DigitalOutput__ + i, ARCHIVE_ENABLE_EN[i+1] );
            }
            
            
            // Analog inputs use joins 0 to 3, and CIRCUIT_LEVEL_USR starts at 6. Joins 4 and 5 go
            // to the string inputs COLOR_PICKER_IN__DOLLAR__ and KEYBOARD_BUS_IN__DOLLAR__, so
            // analog and string inputs share one join numbering.
            ZONE_SELECT_ANA = new AnalogInput( 0, this );
            m_AnalogInputList.Add( 0, ZONE_SELECT_ANA );
            
            PRESET_SAVE_REQ = new AnalogInput( 1, this );
            m_AnalogInputList.Add( 1, PRESET_SAVE_REQ );
            
            PRESET_RECALL_REQ = new AnalogInput( 2, this );
            m_AnalogInputList.Add( 2, PRESET_RECALL_REQ );
            
            PRESET_EMAIL_REQ = new AnalogInput( 3, this );
            m_AnalogInputList.Add( 3, PRESET_EMAIL_REQ );
            
            // Sixty-four per-row inputs with the literal base 6: element 1 is join 6 and element
            // 64 is join 69.
            CIRCUIT_LEVEL_USR = new InOutArray<AnalogInput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_LEVEL_USR[i+1] = new AnalogInput( 6 + i, 6, this );
                m_AnalogInputList.Add( 6 + i, CIRCUIT_LEVEL_USR[i+1] );
            }
            
            // A hundred elements, sized by circuit number rather than by display row, like the
            // other feedback and request arrays that follow.
            CIRCUIT_LEVEL_FB = new InOutArray<AnalogInput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_LEVEL_FB[i+1] = new AnalogInput( CIRCUIT_LEVEL_FB__AnalogSerialInput__ + i, CIRCUIT_LEVEL_FB__AnalogSerialInput__, this );
                m_AnalogInputList.Add( CIRCUIT_LEVEL_FB__AnalogSerialInput__ + i, CIRCUIT_LEVEL_FB[i+1] );
            }
            
            // Also 100 elements. Its handler is attached over all 100 in the registration loop
            // further down.
            CIRCUIT_SWITCH_FB = new InOutArray<AnalogInput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_SWITCH_FB[i+1] = new AnalogInput( CIRCUIT_SWITCH_FB__AnalogSerialInput__ + i, CIRCUIT_SWITCH_FB__AnalogSerialInput__, this );
                m_AnalogInputList.Add( CIRCUIT_SWITCH_FB__AnalogSerialInput__ + i, CIRCUIT_SWITCH_FB[i+1] );
            }
            // Analog outputs use joins 0 to 2. String outputs start at 3, so the analog and string
            // outputs also share one numbering.
            PRESET_SAVE_FB = new AnalogOutput( 0, this );
            m_AnalogOutputList.Add( 0, PRESET_SAVE_FB );
            
            CIRCUITS_VISIBLE_ANA = new AnalogOutput( 1, this );
            m_AnalogOutputList.Add( 1, CIRCUITS_VISIBLE_ANA );
            
            DROPDOWN_ITEMS_ANA = new AnalogOutput( 2, this );
            m_AnalogOutputList.Add( 2, DROPDOWN_ITEMS_ANA );
            
            // This and the three arrays after it have 64 elements, one per display row, unlike the
            // 100-element request arrays.
            CIRCUIT_LISTITEMTYPE_ANA = new InOutArray<AnalogOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_LISTITEMTYPE_ANA[i+1] = new AnalogOutput( CIRCUIT_LISTITEMTYPE_ANA__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CIRCUIT_LISTITEMTYPE_ANA__AnalogSerialOutput__ + i, CIRCUIT_LISTITEMTYPE_ANA[i+1] );
            }
            
            CIRCUIT_INCLUDEDINGROUP_ANA = new InOutArray<AnalogOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_INCLUDEDINGROUP_ANA[i+1] = new AnalogOutput( CIRCUIT_INCLUDEDINGROUP_ANA__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CIRCUIT_INCLUDEDINGROUP_ANA__AnalogSerialOutput__ + i, CIRCUIT_INCLUDEDINGROUP_ANA[i+1] );
            }
            
            CIRCUIT_LEVEL_ANA = new InOutArray<AnalogOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_LEVEL_ANA[i+1] = new AnalogOutput( CIRCUIT_LEVEL_ANA__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CIRCUIT_LEVEL_ANA__AnalogSerialOutput__ + i, CIRCUIT_LEVEL_ANA[i+1] );
            }
            
            CIRCUIT_SWITCH_ANA = new InOutArray<AnalogOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_SWITCH_ANA[i+1] = new AnalogOutput( CIRCUIT_SWITCH_ANA__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CIRCUIT_SWITCH_ANA__AnalogSerialOutput__ + i, CIRCUIT_SWITCH_ANA[i+1] );
            }
            
            // The three request arrays, level, preset level and switch, have 100 elements each,
            // one per circuit number. This matches the width of CIRCUIT_LEVEL_FB and
            // CIRCUIT_SWITCH_FB.
            CIRCUIT_LEVEL_REQ = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_LEVEL_REQ[i+1] = new AnalogOutput( CIRCUIT_LEVEL_REQ__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CIRCUIT_LEVEL_REQ__AnalogSerialOutput__ + i, CIRCUIT_LEVEL_REQ[i+1] );
            }
            
            CIRCUIT_PRESET_LEVEL_REQ = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_PRESET_LEVEL_REQ[i+1] = new AnalogOutput( CIRCUIT_PRESET_LEVEL_REQ__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CIRCUIT_PRESET_LEVEL_REQ__AnalogSerialOutput__ + i, CIRCUIT_PRESET_LEVEL_REQ[i+1] );
            }
            
            CIRCUIT_SWITCH_REQ = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_SWITCH_REQ[i+1] = new AnalogOutput( CIRCUIT_SWITCH_REQ__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CIRCUIT_SWITCH_REQ__AnalogSerialOutput__ + i, CIRCUIT_SWITCH_REQ[i+1] );
            }
            
            // The second argument is the input's capacity. It is 16 here, the same as each
            // CIRCUIT_COLOR_FB__DOLLAR__ element below.
            COLOR_PICKER_IN__DOLLAR__ = new StringInput( 4, 16, this );
            m_StringInputList.Add( 4, COLOR_PICKER_IN__DOLLAR__ );
            
            // Capacity 128, matching the GSPRESETEDITEDNAME buffer allocated above.
            KEYBOARD_BUS_IN__DOLLAR__ = new StringInput( 5, 128, this );
            m_StringInputList.Add( 5, KEYBOARD_BUS_IN__DOLLAR__ );
            
            CIRCUIT_COLOR_FB__DOLLAR__ = new InOutArray<StringInput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                // The array form takes the join, then the shared base, then the capacity, which is
                // 16 for every element.
                CIRCUIT_COLOR_FB__DOLLAR__[i+1] = new StringInput( CIRCUIT_COLOR_FB__DOLLAR____AnalogSerialInput__ + i, CIRCUIT_COLOR_FB__DOLLAR____AnalogSerialInput__, 16, this );
                m_StringInputList.Add( CIRCUIT_COLOR_FB__DOLLAR____AnalogSerialInput__ + i, CIRCUIT_COLOR_FB__DOLLAR__[i+1] );
            }
            
            CIRCUIT_STRING_IN__DOLLAR__ = new InOutArray<StringInput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                // Each per-row string input has a capacity of only 4.
                CIRCUIT_STRING_IN__DOLLAR__[i+1] = new StringInput( CIRCUIT_STRING_IN__DOLLAR____AnalogSerialInput__ + i, CIRCUIT_STRING_IN__DOLLAR____AnalogSerialInput__, 4, this );
                m_StringInputList.Add( CIRCUIT_STRING_IN__DOLLAR____AnalogSerialInput__ + i, CIRCUIT_STRING_IN__DOLLAR__[i+1] );
            }
            
            
            // Single string outputs take joins 3 to 11, after the analog outputs 0 to 2.
            // StringOutput takes no capacity argument.
            DROPDOWN_ZONES_STR__DOLLAR__ = new StringOutput( 3, this );
            m_StringOutputList.Add( 3, DROPDOWN_ZONES_STR__DOLLAR__ );
            
            DROPDOWN_TYPE_STR__DOLLAR__ = new StringOutput( 4, this );
            m_StringOutputList.Add( 4, DROPDOWN_TYPE_STR__DOLLAR__ );
            
            COLOR_PICKER_REQ__DOLLAR__ = new StringOutput( 5, this );
            m_StringOutputList.Add( 5, COLOR_PICKER_REQ__DOLLAR__ );
            
            COLOR_PICKER_TYPE__DOLLAR__ = new StringOutput( 6, this );
            m_StringOutputList.Add( 6, COLOR_PICKER_TYPE__DOLLAR__ );
            
            CURRENT_PRESET_STR__DOLLAR__ = new StringOutput( 7, this );
            m_StringOutputList.Add( 7, CURRENT_PRESET_STR__DOLLAR__ );
            
            PRESET_EDITNAME_STR__DOLLAR__ = new StringOutput( 8, this );
            m_StringOutputList.Add( 8, PRESET_EDITNAME_STR__DOLLAR__ );
            
            KEYBOARD_BUS_OUT__DOLLAR__ = new StringOutput( 9, this );
            m_StringOutputList.Add( 9, KEYBOARD_BUS_OUT__DOLLAR__ );
            
            GLOBAL_COLOUR_OUT__DOLLAR__ = new StringOutput( 10, this );
            m_StringOutputList.Add( 10, GLOBAL_COLOUR_OUT__DOLLAR__ );
            
            EMAIL_REQUEST__DOLLAR__ = new StringOutput( 11, this );
            m_StringOutputList.Add( 11, EMAIL_REQUEST__DOLLAR__ );
            
            // A hundred elements, one per circuit number. The per-row CIRCUIT_RGB_STR__DOLLAR__
            // below has 64.
            CIRCUIT_RGB_REQ = new InOutArray<StringOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_RGB_REQ[i+1] = new StringOutput( CIRCUIT_RGB_REQ__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( CIRCUIT_RGB_REQ__AnalogSerialOutput__ + i, CIRCUIT_RGB_REQ[i+1] );
            }
            
            DROPDOWN_ITEM_STR__DOLLAR__ = new InOutArray<StringOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                DROPDOWN_ITEM_STR__DOLLAR__[i+1] = new StringOutput( DROPDOWN_ITEM_STR__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( DROPDOWN_ITEM_STR__DOLLAR____AnalogSerialOutput__ + i, DROPDOWN_ITEM_STR__DOLLAR__[i+1] );
            }
            
            CIRCUIT_NAME_STR__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_NAME_STR__DOLLAR__[i+1] = new StringOutput( CIRCUIT_NAME_STR__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( CIRCUIT_NAME_STR__DOLLAR____AnalogSerialOutput__ + i, CIRCUIT_NAME_STR__DOLLAR__[i+1] );
            }
            
            CIRCUIT_SUBTEXT_STR__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_SUBTEXT_STR__DOLLAR__[i+1] = new StringOutput( CIRCUIT_SUBTEXT_STR__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( CIRCUIT_SUBTEXT_STR__DOLLAR____AnalogSerialOutput__ + i, CIRCUIT_SUBTEXT_STR__DOLLAR__[i+1] );
            }
            
            CIRCUIT_RGB_STR__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_RGB_STR__DOLLAR__[i+1] = new StringOutput( CIRCUIT_RGB_STR__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( CIRCUIT_RGB_STR__DOLLAR____AnalogSerialOutput__ + i, CIRCUIT_RGB_STR__DOLLAR__[i+1] );
            }
            
            CIRCUIT_OPTIONS_STR__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_OPTIONS_STR__DOLLAR__[i+1] = new StringOutput( CIRCUIT_OPTIONS_STR__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( CIRCUIT_OPTIONS_STR__DOLLAR____AnalogSerialOutput__ + i, CIRCUIT_OPTIONS_STR__DOLLAR__[i+1] );
            }
            
            // Twenty elements, matching PRESET_ENABLE_EN.
            PRESET_NAME_STR__DOLLAR__ = new InOutArray<StringOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                PRESET_NAME_STR__DOLLAR__[i+1] = new StringOutput( PRESET_NAME_STR__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( PRESET_NAME_STR__DOLLAR____AnalogSerialOutput__ + i, PRESET_NAME_STR__DOLLAR__[i+1] );
            }
            
            // A hundred elements, one per circuit number, unlike the 64-row
            // CIRCUIT_NAME_STR__DOLLAR__.
            ALL_CIRCUIT_NAME_STR__DOLLAR__ = new InOutArray<StringOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                ALL_CIRCUIT_NAME_STR__DOLLAR__[i+1] = new StringOutput( ALL_CIRCUIT_NAME_STR__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( ALL_CIRCUIT_NAME_STR__DOLLAR____AnalogSerialOutput__ + i, ALL_CIRCUIT_NAME_STR__DOLLAR__[i+1] );
            }
            
            CIRCUIT_STRING_OUT__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_STRING_OUT__DOLLAR__[i+1] = new StringOutput( CIRCUIT_STRING_OUT__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( CIRCUIT_STRING_OUT__DOLLAR____AnalogSerialOutput__ + i, CIRCUIT_STRING_OUT__DOLLAR__[i+1] );
            }
            
            // FILE_NAMES, ARCHIVE_NAME and ARCHIVE_DATE each have 60 elements, in step with
            // ARCHIVES and RESTORE_ARCHIVE_BUT.
            FILE_NAMES = new InOutArray<StringOutput>( 60, this );
            for( uint i = 0; i < 60; i++ )
            {
                FILE_NAMES[i+1] = new StringOutput( FILE_NAMES__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FILE_NAMES__AnalogSerialOutput__ + i, FILE_NAMES[i+1] );
            }
            
            ARCHIVE_NAME = new InOutArray<StringOutput>( 60, this );
            for( uint i = 0; i < 60; i++ )
            {
                ARCHIVE_NAME[i+1] = new StringOutput( ARCHIVE_NAME__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( ARCHIVE_NAME__AnalogSerialOutput__ + i, ARCHIVE_NAME[i+1] );
            }
            
            ARCHIVE_DATE = new InOutArray<StringOutput>( 60, this );
            for( uint i = 0; i < 60; i++ )
            {
                ARCHIVE_DATE[i+1] = new StringOutput( ARCHIVE_DATE__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( ARCHIVE_DATE__AnalogSerialOutput__ + i, ARCHIVE_DATE[i+1] );
            }
            
            
            // Handlers are attached only after every signal has been built, because each
            // registration reads an input field or array element that must already exist.
            INIT.OnDigitalPush.Add( new InputChangeHandlerWrapper( INIT_OnPush_0, false ) );
            // This is the only single digital input registered with OnDigitalChange, so its
            // handler runs on both the rising and the falling transition. The others here react to
            // push only.
            CIRCUIT_READONLY_EN.OnDigitalChange.Add( new InputChangeHandlerWrapper( CIRCUIT_READONLY_EN_OnChange_1, false ) );
            DROPDOWN_CLOSE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_CLOSE_BUT_OnPush_2, false ) );
            DROPDOWN_ZONES_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_ZONES_BUT_OnPush_3, false ) );
            DROPDOWN_TYPE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_TYPE_BUT_OnPush_4, false ) );
            // One handler method is shared by all eight elements, and the same is true of every
            // array registration below.
            for( uint i = 0; i < 8; i++ )
            {
                DROPDOWN_TOGGLE_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_TOGGLE_BUT_OnPush_5, false ) );
            }
                
            CIRCUITS_GROUP_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CIRCUITS_GROUP_BUT_OnPush_6, false ) );
            // The preset recall, email and save requests are analog inputs and react to value
            // changes rather than to pushes.
            PRESET_RECALL_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESET_RECALL_REQ_OnChange_7, false ) );
            PRESET_EMAIL_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESET_EMAIL_REQ_OnChange_8, false ) );
            PRESET_SAVE_REQ.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESET_SAVE_REQ_OnChange_9, false ) );
            PRESET_RENAME_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRESET_RENAME_BUT_OnPush_10, false ) );
            PRESET_CONFIRM_SAVE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRESET_CONFIRM_SAVE_BUT_OnPush_11, false ) );
            PRESET_DISCARD_SAVE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRESET_DISCARD_SAVE_BUT_OnPush_12, false ) );
            KEYBOARD_BUS_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( KEYBOARD_BUS_IN__DOLLAR___OnChange_13, false ) );
            // The loop bound of 64 matches the size of CIRCUIT_LEVEL_USR.
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_LEVEL_USR[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( CIRCUIT_LEVEL_USR_OnChange_14, false ) );
            }
                
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_STRING_IN__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( CIRCUIT_STRING_IN__DOLLAR___OnChange_15, false ) );
            }
                
            // The feedback registrations cover all 100 elements, matching their array size.
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_LEVEL_FB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( CIRCUIT_LEVEL_FB_OnChange_16, false ) );
            }
                
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_SWITCH_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CIRCUIT_SWITCH_BUT_OnPush_17, false ) );
            }
                
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_SWITCH_FB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( CIRCUIT_SWITCH_FB_OnChange_18, false ) );
            }
                
            // The flash button is the only input with both push and release handlers, so its
            // behavior spans from press to let-go.
            CIRCUITS_FLASH_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CIRCUITS_FLASH_BUT_OnPush_19, false ) );
            CIRCUITS_FLASH_BUT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CIRCUITS_FLASH_BUT_OnRelease_20, false ) );
            SETGLOBALCOLOUR_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETGLOBALCOLOUR_BUT_OnPush_21, false ) );
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUIT_COLOR_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CIRCUIT_COLOR_BUT_OnPush_22, false ) );
            }
                
            for( uint i = 0; i < 64; i++ )
            {
                CIRCUITS_INCLUDE_GROUP_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CIRCUITS_INCLUDE_GROUP_BUT_OnPush_23, false ) );
            }
                
            COLOR_PICKER_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( COLOR_PICKER_IN__DOLLAR___OnChange_24, false ) );
            // This is the only registration in the method that passes true to
            // InputChangeHandlerWrapper; all the others pass false.
            for( uint i = 0; i < 100; i++ )
            {
                CIRCUIT_COLOR_FB__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( CIRCUIT_COLOR_FB__DOLLAR___OnChange_25, true ) );
            }
                
            for( uint i = 0; i < 8; i++ )
            {
                ZONE_SELECT_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ZONE_SELECT_BUT_OnPush_26, false ) );
            }
                
            // The sixty archive restore buttons share one handler, and the loop matches the array
            // size of 60.
            for( uint i = 0; i < 60; i++ )
            {
                RESTORE_ARCHIVE_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( RESTORE_ARCHIVE_BUT_OnPush_27, false ) );
            }
                
            
            // This runs last, with true, after all signals, presets and archives exist.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // The store is exposed through NVRAM only after its attribute list has been filled by
            // the line above.
            NVRAM = _SplusNVRAM;
            
        }
        
    }
}
