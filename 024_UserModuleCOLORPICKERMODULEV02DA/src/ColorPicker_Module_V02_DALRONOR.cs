/*
 * Runs a touch-panel colour picker for five channels: red, green, blue and two extra channels, E1
 * and E2. The RED to E2 analog outputs hold the working colour, which is also mirrored as decimal
 * text and as a hex string on HEX_OUT. A colour comes in as a hex request on PICKER_REQ, or from a
 * favourite or recent slot, and is split into the five outputs through LF_HEXCOLORGETCOMPONENTS.
 * Sliders and typed values then change single channels, and the hex is rebuilt through
 * LF_GETHEXSTRING. Ten favourites are loaded from and saved to \NVRAM\colors.xml, and five recents
 * form a ring that is filled when the picker closes. Instance fields link the handlers: the last
 * hex, the selected favourite, the ring position, a dirty flag, an adjusted flag and a restrict
 * toggle.
 */
using System;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using UserModule_COLOR_FUNCTIONS_V02;
using UserModule_FILEREAD_FUNCTIONS_V11;

namespace UserModule_COLORPICKER_MODULE_V02_DALRONOR
{
    /// <summary>
    /// All module state lives in instance fields of this class. Each input event runs one handler
    /// near the bottom, and that handler calls the helper functions defined above it, so a helper's
    /// effects depend on which handler reached it and in what order.
    /// </summary>
    public class UserModuleClass_COLORPICKER_MODULE_V02_DALRONOR : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        
        /// <summary>
        /// Declares no fields, so the NVRAM block attached in LogosSplusInitialize holds nothing;
        /// favourites persist only through the colors.xml file written by FWRITECHANGES.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
            
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Join numbers for each signal. Digital inputs, digital outputs, analog/serial inputs and
        /// analog/serial outputs are numbered separately, and an array signal takes consecutive
        /// numbers from its base.
        /// </summary>
        const uint INIT__DigitalInput__ = 0;
        const uint PICKER_CLOSE_BUT__DigitalInput__ = 1;
        const uint ADD_FAV_OR_PRESET_BUT__DigitalInput__ = 2;
        const uint ADD_FAVOURITE_BUT__DigitalInput__ = 3;
        const uint RGB_ENTER_BUT__DigitalInput__ = 4;
        const uint HEX_ENTER_BUT__DigitalInput__ = 5;
        const uint RGBRESTRICT_BUT__DigitalInput__ = 6;
        /// <summary>
        /// Serial and analog inputs share one numbering: the seven serial inputs take 0 to 6 and
        /// the five analog inputs take 7 to 11.
        /// </summary>
        const uint PICKER_REQ__AnalogSerialInput__ = 0;
        const uint PICKER_TYPE_REQ__AnalogSerialInput__ = 1;
        const uint RED_IN___DOLLAR____AnalogSerialInput__ = 2;
        const uint GREEN_IN___DOLLAR____AnalogSerialInput__ = 3;
        const uint BLUE_IN___DOLLAR____AnalogSerialInput__ = 4;
        const uint E1_IN___DOLLAR____AnalogSerialInput__ = 5;
        const uint E2_IN___DOLLAR____AnalogSerialInput__ = 6;
        const uint RED_IN__AnalogSerialInput__ = 7;
        const uint GREEN_IN__AnalogSerialInput__ = 8;
        const uint BLUE_IN__AnalogSerialInput__ = 9;
        const uint E1_IN__AnalogSerialInput__ = 10;
        const uint E2_IN__AnalogSerialInput__ = 11;
        /// <summary>
        /// FAVORITE_SEND_GLOBAL_BUT has ten elements from 7, so it covers 7 to 16.
        /// FAVORITE_SELECT_BUT then covers 17 to 26, and RECENT_SELECT_BUT, with five elements,
        /// covers 27 to 31.
        /// </summary>
        const uint FAVORITE_SEND_GLOBAL_BUT__DigitalInput__ = 7;
        const uint FAVORITE_SELECT_BUT__DigitalInput__ = 17;
        const uint RECENT_SELECT_BUT__DigitalInput__ = 27;
        const uint PICKER_SHOW_EN__DigitalOutput__ = 0;
        const uint ENABLE_E1__DigitalOutput__ = 1;
        const uint ENABLE_E2__DigitalOutput__ = 2;
        const uint RGBRESTRICTFB__DigitalOutput__ = 3;
        /// <summary>
        /// FAVORITE_SELECT_FB has ten elements starting at 4, so it occupies digital outputs 4 to
        /// 13.
        /// </summary>
        const uint FAVORITE_SELECT_FB__DigitalOutput__ = 4;
        /// <summary>
        /// Analog outputs take 0 to 4 and serial outputs start at 5, sharing one numbering like the
        /// inputs.
        /// </summary>
        const uint RED__AnalogSerialOutput__ = 0;
        const uint GREEN__AnalogSerialOutput__ = 1;
        const uint BLUE__AnalogSerialOutput__ = 2;
        const uint E1__AnalogSerialOutput__ = 3;
        const uint E2__AnalogSerialOutput__ = 4;
        const uint HEX_OUT__AnalogSerialOutput__ = 5;
        const uint GLOBAL_COLOUR_OUT__DOLLAR____AnalogSerialOutput__ = 6;
        const uint RED__DOLLAR____AnalogSerialOutput__ = 7;
        const uint GREEN__DOLLAR____AnalogSerialOutput__ = 8;
        const uint BLUE__DOLLAR____AnalogSerialOutput__ = 9;
        const uint E1__DOLLAR____AnalogSerialOutput__ = 10;
        const uint E2__DOLLAR____AnalogSerialOutput__ = 11;
        const uint TYPE_LABEL__DOLLAR____AnalogSerialOutput__ = 12;
        const uint RED_LABEL__DOLLAR____AnalogSerialOutput__ = 13;
        const uint GREEN_LABEL__DOLLAR____AnalogSerialOutput__ = 14;
        const uint BLUE_LABEL__DOLLAR____AnalogSerialOutput__ = 15;
        const uint E1_LABEL__DOLLAR____AnalogSerialOutput__ = 16;
        const uint E2_LABEL__DOLLAR____AnalogSerialOutput__ = 17;
        /// <summary>
        /// FAVORITE_HEX_STR__DOLLAR__ fills 18 to 27 and RECENT_HEX_STR__DOLLAR__ fills 28 to 32,
        /// so the two arrays sit back to back without overlapping.
        /// </summary>
        const uint FAVORITE_HEX_STR__DOLLAR____AnalogSerialOutput__ = 18;
        const uint RECENT_HEX_STR__DOLLAR____AnalogSerialOutput__ = 28;
        
        /// <summary>
        /// Signal objects are created and bound to their join numbers in LogosSplusInitialize; each
        /// is null until that has run.
        /// </summary>
        DigitalInput INIT;
        DigitalInput PICKER_CLOSE_BUT;
        DigitalInput ADD_FAV_OR_PRESET_BUT;
        DigitalInput ADD_FAVOURITE_BUT;
        DigitalInput RGB_ENTER_BUT;
        DigitalInput HEX_ENTER_BUT;
        DigitalInput RGBRESTRICT_BUT;
        StringInput PICKER_REQ;
        StringInput PICKER_TYPE_REQ;
        StringInput RED_IN___DOLLAR__;
        StringInput GREEN_IN___DOLLAR__;
        StringInput BLUE_IN___DOLLAR__;
        StringInput E1_IN___DOLLAR__;
        StringInput E2_IN___DOLLAR__;
        AnalogInput RED_IN;
        AnalogInput GREEN_IN;
        AnalogInput BLUE_IN;
        AnalogInput E1_IN;
        AnalogInput E2_IN;
        /// <summary>
        /// Array inputs are indexed from 1. A shared handler learns which element fired from
        /// GetLastModifiedArrayIndex, and that index maps directly onto the matching favourite or
        /// recent slot.
        /// </summary>
        InOutArray<DigitalInput> FAVORITE_SEND_GLOBAL_BUT;
        InOutArray<DigitalInput> FAVORITE_SELECT_BUT;
        InOutArray<DigitalInput> RECENT_SELECT_BUT;
        /// <summary>
        /// PICKER_SHOW_EN is raised when a hex request is applied and lowered by the close button;
        /// nothing else changes it.
        /// </summary>
        DigitalOutput PICKER_SHOW_EN;
        DigitalOutput ENABLE_E1;
        DigitalOutput ENABLE_E2;
        DigitalOutput RGBRESTRICTFB;
        InOutArray<DigitalOutput> FAVORITE_SELECT_FB;
        /// <summary>
        /// The five analog outputs are the working colour. Every hex string built by the module,
        /// except the echoed SHEX, is encoded from their values.
        /// </summary>
        AnalogOutput RED;
        AnalogOutput GREEN;
        AnalogOutput BLUE;
        AnalogOutput E1;
        AnalogOutput E2;
        StringOutput HEX_OUT;
        /// <summary>
        /// Receives a favourite's hex when its send-global button is pressed; the picker's own
        /// channels are not changed by that path.
        /// </summary>
        StringOutput GLOBAL_COLOUR_OUT__DOLLAR__;
        StringOutput RED__DOLLAR__;
        StringOutput GREEN__DOLLAR__;
        StringOutput BLUE__DOLLAR__;
        StringOutput E1__DOLLAR__;
        StringOutput E2__DOLLAR__;
        StringOutput TYPE_LABEL__DOLLAR__;
        StringOutput RED_LABEL__DOLLAR__;
        StringOutput GREEN_LABEL__DOLLAR__;
        StringOutput BLUE_LABEL__DOLLAR__;
        StringOutput E1_LABEL__DOLLAR__;
        StringOutput E2_LABEL__DOLLAR__;
        /// <summary>
        /// One text output per favourite slot 1 to 10, refreshed as a whole by FOUTPUTFAVORITES.
        /// </summary>
        InOutArray<StringOutput> FAVORITE_HEX_STR__DOLLAR__;
        InOutArray<StringOutput> RECENT_HEX_STR__DOLLAR__;
        /// <summary>
        /// Passed by reference to LF_READFILECHUNK in FLOADCOLORS; no other code in this class
        /// reads it.
        /// </summary>
        uint LI_FILELENGTH = 0;
        
        /// <summary>
        /// The hex string exactly as last applied by FSETRGBA, with a capacity of 16 characters.
        /// FGETHEXTEXT returns it unchanged when asked for the stored value, so HEX_OUT can echo a
        /// request verbatim.
        /// </summary>
        CrestronString SHEX;
        /// <summary>
        /// Favourite hex strings. There are eleven elements so that slots 1 to 10 line up with the
        /// one-based button and output arrays. Slot 0 is never shown and never saved.
        /// </summary>
        CrestronString[] GSFAVORITES;
        /// <summary>
        /// The selected favourite slot, set by FUPDATESELECTED. It is 0 until a favourite button is
        /// pressed, and FLOADCOLORS resets it to 0.
        /// </summary>
        ushort GIFAVORITES = 0;
        /// <summary>
        /// Recent hex strings. Only slots 1 to 5 are shown or selectable; slot 0 is not used.
        /// </summary>
        CrestronString[] GSRECENTS;
        /// <summary>
        /// The next recent slot to overwrite. FUPDATERECENT keeps it in the range 1 to 5 by
        /// wrapping to 1 whenever it is 0 or above 5.
        /// </summary>
        ushort GIRECENTS = 0;
        /// <summary>
        /// Set to 1 when a favourite is stored from a button. FWRITECHANGES writes the file only
        /// while this is non-zero, then clears it.
        /// </summary>
        ushort GIFAVORITESMODIFIED = 0;
        /// <summary>
        /// Is 0 right after a hex request is applied and 1 after any channel changes by slider,
        /// text or RGB enter. The add-favourite handlers use it to choose between the stored hex
        /// and one rebuilt from the outputs.
        /// </summary>
        ushort GIADJUSTED = 0;
        /// <summary>
        /// The restrict toggle, flipped by RGBRESTRICT_BUT. While it is non-zero, each channel
        /// handler zeroes the channels outside its group before building the hex: RGB clears E1 and
        /// E2, E1 clears the rest, and so does E2.
        /// </summary>
        ushort RGBRESTRICTED = 0;
        /// <summary>
        /// Converts a level to decimal text; for example, 200 becomes "200". Every channel text
        /// output goes through here.
        /// </summary>
        CrestronString FANA2TEXT ( SplusExecutionContext __context__, ushort VALUE )
            { 
            
            __context__.SourceCodeLine = 122;
            return Functions.ItoA( (int)( VALUE ) ) ; 
            
            }
            
        /// <summary>
        /// Mirrors each of the five analog outputs onto its text output, so it must run after the
        /// outputs are set. FSETRGBA and the three restricted hex builders call it last for that
        /// reason.
        /// </summary>
        void FNUPDATETEXT ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 128;
            RED__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( RED  .Value ))  ) ; 
            __context__.SourceCodeLine = 129;
            GREEN__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( GREEN  .Value ))  ) ; 
            __context__.SourceCodeLine = 130;
            BLUE__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( BLUE  .Value ))  ) ; 
            __context__.SourceCodeLine = 131;
            E1__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( E1  .Value ))  ) ; 
            __context__.SourceCodeLine = 132;
            E2__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( E2  .Value ))  ) ; 
            
            }
            
        /// <summary>
        /// Restricted mode for the RGB channels: both white outputs are forced to 0 and the
        /// returned hex is built from the red, green and blue outputs, which the sliders and the
        /// typed values both set, with both whites as 0.
        /// The channel text outputs are refreshed after the zeroing so that they show 0 for the
        /// whites.
        /// </summary>
        CrestronString FSETRESTRICTEDRGBHEXTEXT ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 140;
            E1  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 141;
            E2  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 142;
            FNUPDATETEXT (  __context__  ) ; 
            __context__.SourceCodeLine = 144;
            // Example: with RED 255, GREEN 128 and BLUE 0, the hex is built from (255, 128, 0, 0,
            // 0), whatever E1 and E2 held before the call.
            return UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_GETHEXSTRING(  __context__ , this, (ushort)( RED  .Value ), (ushort)( GREEN  .Value ), (ushort)( BLUE  .Value ), (ushort)( 0 ), (ushort)( 0 ))  ; 
            
            }
            
        /// <summary>
        /// Restricted mode for E1: red, green, blue and E2 outputs are zeroed and the hex carries
        /// only the E1 output. The E1 output itself is left as the caller set it.
        /// </summary>
        CrestronString FSETRESTRICTEDE1HEXTEXT ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 150;
            RED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 151;
            GREEN  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 152;
            BLUE  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 153;
            E2  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 154;
            FNUPDATETEXT (  __context__  ) ; 
            __context__.SourceCodeLine = 156;
            // Example: with E1 at 90, the hex is built from (0, 0, 0, 90, 0), even if red was at
            // 200 before this call.
            return UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_GETHEXSTRING(  __context__ , this, (ushort)( 0 ), (ushort)( 0 ), (ushort)( 0 ), (ushort)( E1  .Value ), (ushort)( 0 ))  ; 
            
            }
            
        /// <summary>
        /// Restricted mode for E2: the mirror of the E1 version, zeroing the other four outputs and
        /// encoding only the E2 output.
        /// </summary>
        CrestronString FSETRESTRICTEDE2HEXTEXT ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 163;
            RED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 164;
            GREEN  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 165;
            BLUE  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 166;
            E1  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 167;
            FNUPDATETEXT (  __context__  ) ; 
            __context__.SourceCodeLine = 171;
            // Example: with E2 at 40, the hex is built from (0, 0, 0, 0, 40), and all four other
            // outputs now read 0.
            return UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_GETHEXSTRING(  __context__ , this, (ushort)( 0 ), (ushort)( 0 ), (ushort)( 0 ), (ushort)( 0 ), (ushort)( E2  .Value ))  ; 
            
            }
            
        /// <summary>
        /// Inside this method, RED to E2 name the parameters and not the outputs they hide, so it
        /// encodes whatever levels are passed in and reads no signal.
        /// </summary>
        CrestronString FSETHEXTEXT ( SplusExecutionContext __context__, ushort RED , ushort GREEN , ushort BLUE , ushort E1 , ushort E2 )
            { 
            
            __context__.SourceCodeLine = 179;
            return UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_GETHEXSTRING(  __context__ , this, (ushort)( RED ), (ushort)( GREEN ), (ushort)( BLUE ), (ushort)( E1 ), (ushort)( E2 ))  ; 
            
            }
            
        /// <summary>
        /// A non-zero flag returns SHEX exactly as last received. Zero rebuilds the hex from the
        /// RED to E2 outputs, which the sliders and the typed values both set.
        /// </summary>
        CrestronString FGETHEXTEXT ( SplusExecutionContext __context__, ushort IUSESTORED )
            { 
            
            __context__.SourceCodeLine = 187;
            // FSETRGBA passes 1 here, the channel handlers pass 0, and the add-favourite handlers
            // pass Not(GIADJUSTED).
            if ( Functions.TestForTrue  ( ( IUSESTORED)  ) ) 
                {
                __context__.SourceCodeLine = 187;
                return SHEX; 
                }
            
            __context__.SourceCodeLine = 190;
            return UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_GETHEXSTRING(  __context__ , this, (ushort)( RED  .Value ), (ushort)( GREEN  .Value ), (ushort)( BLUE  .Value ), (ushort)( E1  .Value ), (ushort)( E2  .Value ))  ; 
            
            }
            
        /// <summary>
        /// Publishes FGETHEXTEXT to HEX_OUT. A flag of 1 echoes SHEX, and 0 re-encodes the current
        /// five outputs.
        /// </summary>
        void FUPDATEHEXTEXT ( SplusExecutionContext __context__, ushort IUSESTORED )
            { 
            
            __context__.SourceCodeLine = 195;
            HEX_OUT  .UpdateValue ( FGETHEXTEXT (  __context__ , (ushort)( IUSESTORED ))  ) ; 
            
            }
            
        /// <summary>
        /// Pushes favourite slots 1 to 10 to their text outputs in one pass; empty slots send empty
        /// strings.
        /// </summary>
        void FOUTPUTFAVORITES ( SplusExecutionContext __context__ )
            { 
            ushort X = 0;
            
            
            __context__.SourceCodeLine = 201;
            // RTB event#: FOR_LOOP_START at line 201
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 10 ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
            // The step is +1, so the test reduces to 1 <= X <= 10 and the descending branch of the
            // condition is never taken. The same loop shape appears in the other loops of this
            // class.
            for ( X  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= __FN_FORSTART_VAL__1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= __FN_FORSTART_VAL__1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)(__FN_FORSTEP_VAL__1))
                { 
                __context__.SourceCodeLine = 203;
                // The string and the output array are both indexed from 1 here, so slot X always
                // feeds output element X.
                FAVORITE_HEX_STR__DOLLAR__ [ X]  .UpdateValue ( GSFAVORITES [ X]  ) ; 
                __context__.SourceCodeLine = 201;
                } 
            
            
            }
            
        /// <summary>
        /// Does for recent slots 1 to 5 what FOUTPUTFAVORITES does for favourites. It runs only
        /// when a picker request arrives or HEX_ENTER_BUT is pushed, not when a recent is saved, so
        /// a newly saved recent appears on the next of those events.
        /// </summary>
        void FOUTPUTRECENTS ( SplusExecutionContext __context__ )
            { 
            ushort X = 0;
            
            
            __context__.SourceCodeLine = 209;
            // RTB event#: FOR_LOOP_START at line 209
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 5 ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
            for ( X  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= __FN_FORSTART_VAL__1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= __FN_FORSTART_VAL__1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)(__FN_FORSTEP_VAL__1))
                { 
                __context__.SourceCodeLine = 211;
                RECENT_HEX_STR__DOLLAR__ [ X]  .UpdateValue ( GSRECENTS [ X]  ) ; 
                __context__.SourceCodeLine = 209;
                } 
            
            
            }
            
        /// <summary>
        /// Stores a hex into favourite slot IFAV and performs no range check of its own; IFAV comes
        /// from the file loop (1 to 10) or from GIFAVORITES. The buttons pass a write flag of 1 and
        /// loading passes 0, so reading the file never marks it for rewrite.
        /// </summary>
        void FADDFAVORITE ( SplusExecutionContext __context__, ushort IFAV , CrestronString SHEX , ushort IFLAGFORWRITE )
            { 
            
            __context__.SourceCodeLine = 218;
            GSFAVORITES [ IFAV]  .UpdateValue ( SHEX  ) ; 
            __context__.SourceCodeLine = 220;
            if ( Functions.TestForTrue  ( ( IFLAGFORWRITE)  ) ) 
                {
                __context__.SourceCodeLine = 222;
                GIFAVORITESMODIFIED = (ushort) ( 1 ) ; 
                }
            
            __context__.SourceCodeLine = 226;
            // All ten outputs are refreshed, not only the slot that changed.
            FOUTPUTFAVORITES (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Differs from FADDFAVORITE only in its guard: the slot is written only when IFAV is 6 or
        /// more. With slot 3 selected nothing is stored, while slot 7 is stored and marked for
        /// saving; the outputs are refreshed in both cases.
        /// </summary>
        void FADD_USER_FAVORITE ( SplusExecutionContext __context__, ushort IFAV , CrestronString SHEX , ushort IFLAGFORWRITE )
            { 
            
            __context__.SourceCodeLine = 230;
            // The negated test is true for IFAV 6 and above, which with indices from the select
            // buttons means slots 6 to 10.
            if ( ! Functions.TestForTrue ( Functions.BoolToInt ( (IFAV < 6) ) ) ) 
                {
                __context__.SourceCodeLine = 235;
                GSFAVORITES [ IFAV]  .UpdateValue ( SHEX  ) ; 
                __context__.SourceCodeLine = 237;
                if ( Functions.TestForTrue  ( ( IFLAGFORWRITE)  ) ) 
                    {
                    __context__.SourceCodeLine = 239;
                    GIFAVORITESMODIFIED = (ushort) ( 1 ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 243;
            FOUTPUTFAVORITES (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Sends a favourite's hex to GLOBAL_COLOUR_OUT__DOLLAR__ without changing the picker's
        /// channels, selection or flags. An empty slot sends an empty string.
        /// </summary>
        void FGLOBALSET ( SplusExecutionContext __context__, ushort IIDX )
            { 
            
            __context__.SourceCodeLine = 251;
            GLOBAL_COLOUR_OUT__DOLLAR__  .UpdateValue ( GSFAVORITES [ IIDX]  ) ; 
            
            }
            
        /// <summary>
        /// Records the selected slot and makes the feedback exclusive. All ten feedbacks are
        /// cleared before the chosen one is set, so exactly one is high afterwards for IIDX 1 to
        /// 10.
        /// </summary>
        void FUPDATESELECTED ( SplusExecutionContext __context__, ushort IIDX )
            { 
            
            __context__.SourceCodeLine = 255;
            // Later add-favourite presses write into this slot until another favourite is
            // selected.
            GIFAVORITES = (ushort) ( IIDX ) ; 
            __context__.SourceCodeLine = 257;
            Functions.SetArray (  FAVORITE_SELECT_FB , (int)( 0 ) ) ; 
            __context__.SourceCodeLine = 258;
            FAVORITE_SELECT_FB[ IIDX ] . Value = (ushort) ( 1 ) ; 
            
            }
            
        /// <summary>
        /// Applies a hex colour in a fixed order: it keeps the string in SHEX, splits it into
        /// components, sets the analog outputs, then updates their text and HEX_OUT. It leaves
        /// GIADJUSTED unchanged, so only FINCOMINGREQUEST clears that flag.
        /// </summary>
        void FSETRGBA ( SplusExecutionContext __context__, CrestronString SRGBA )
            { 
            // Has six elements so the components can sit at one-based positions 1 to 5; element 0
            // is never read.
            ushort[] VALS = new ushort[ 6 ];
            
            
            __context__.SourceCodeLine = 266;
            // SHEX has to be set before the FUPDATEHEXTEXT call below, which echoes it; otherwise
            // HEX_OUT would show the previous request.
            SHEX  .UpdateValue ( SRGBA  ) ; 
            __context__.SourceCodeLine = 267;
            // Fills VALS by reference. The assignments below read positions 1 to 5 as red, green,
            // blue, E1 and E2 in that order.
            UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_HEXCOLORGETCOMPONENTS( __context__ , this, SRGBA , ref VALS ) ;
            __context__.SourceCodeLine = 268;
            RED  .Value = (ushort) ( VALS[ 1 ] ) ; 
            __context__.SourceCodeLine = 269;
            GREEN  .Value = (ushort) ( VALS[ 2 ] ) ; 
            __context__.SourceCodeLine = 270;
            BLUE  .Value = (ushort) ( VALS[ 3 ] ) ; 
            __context__.SourceCodeLine = 273;
            E1  .Value = (ushort) ( VALS[ 4 ] ) ; 
            __context__.SourceCodeLine = 275;
            E2  .Value = (ushort) ( VALS[ 5 ] ) ; 
            __context__.SourceCodeLine = 278;
            // Runs after all five outputs are set, so every text output matches the new colour.
            FNUPDATETEXT (  __context__  ) ; 
            __context__.SourceCodeLine = 286;
            // A flag of 1 makes HEX_OUT show the string as received, not a re-encoding of the
            // outputs.
            FUPDATEHEXTEXT (  __context__ , (ushort)( 1 )) ; 
            
            }
            
        /// <summary>
        /// Applies a request only when it is non-empty and its first byte is 35. An empty string or
        /// one starting with any other byte is ignored, and the picker keeps its colour and
        /// visibility.
        /// </summary>
        void FINCOMINGREQUEST ( SplusExecutionContext __context__, CrestronString SREQUEST )
            { 
            
            __context__.SourceCodeLine = 291;
            if ( Functions.TestForTrue  ( ( Functions.Length( SREQUEST ))  ) ) 
                {
                __context__.SourceCodeLine = 293;
                // Byte uses one-based positions, so position 1 is the first character of the
                // request.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( (Byte( SREQUEST , (int)( 1 ) ) == 35) ) ) ) 
                    {
                    __context__.SourceCodeLine = 295;
                    // The adjusted flag is cleared first, so that adding a favourite straight
                    // after this request stores the string as received rather than a rebuilt hex.
                    GIADJUSTED = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 296;
                    FSETRGBA (  __context__ , SREQUEST) ; 
                    __context__.SourceCodeLine = 297;
                    // The picker is shown only when a colour was actually applied.
                    PICKER_SHOW_EN  .Value = (ushort) ( 1 ) ; 
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Rebuilds the favourites from the start of \NVRAM\colors.xml. It clears the slots and the
        /// selection, reads up to 2048 bytes, collects the self-closing favorite elements, and puts
        /// each one's color attribute into the slot matching its position.
        /// </summary>
        void FLOADCOLORS ( SplusExecutionContext __context__ )
            { 
            CrestronString STEMPCHUNK; STEMPCHUNK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2048, this ); 
            // Has eleven elements, so positions 1 to 10 are available to the loop below.
            CrestronString[] STEMP = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
            STEMP [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            ushort ILOOP = 0;
            ushort ILENGTH = 0;
            
            
            __context__.SourceCodeLine = 310;
            // The selection is reset, so no favourite feedback index is held after a reload,
            // although FAVORITE_SELECT_FB itself is not cleared here.
            GIFAVORITES = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 311;
            // Clearing first means any slot not present in the file ends up empty instead of
            // keeping its old value.
            Functions.SetArray ( GSFAVORITES , "" ) ; 
            __context__.SourceCodeLine = 313;
            // Reads at most 2048 bytes from offset 0, which is the capacity of STEMPCHUNK, so
            // favourites past that point in the file are not seen.
            STEMPCHUNK  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_READFILECHUNK (  __context__ , this, "COL", "\\NVRAM\\colors.xml", (uint)( 0 ), (uint)( 2048 ), ref LI_FILELENGTH )  ) ; 
            __context__.SourceCodeLine = 314;
            // Returns how many elements were found, and the loop below reads STEMP from position 1
            // up to that count.
            ILENGTH = (ushort) ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETSELFCLOSINGXMLDATA( __context__ , this, ref STEMPCHUNK, "favorite", ref STEMP ) ) ; 
            __context__.SourceCodeLine = 316;
            // RTB event#: FOR_LOOP_START at line 316
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( ILENGTH ) ;
            int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
            // With ILENGTH 0 the test 1 <= ILOOP <= 0 fails at once, so no slot is filled and
            // every favourite stays empty.
            for ( ILOOP  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ILOOP  >= __FN_FORSTART_VAL__1) && (ILOOP  <= __FN_FOREND_VAL__1) ) : ( (ILOOP  <= __FN_FORSTART_VAL__1) && (ILOOP  >= __FN_FOREND_VAL__1) ) ; ILOOP  += (ushort)(__FN_FORSTEP_VAL__1))
                { 
                __context__.SourceCodeLine = 318;
                // The count is checked inside the loop, so a file with more than ten favorite
                // elements fills no slot at all. With ten or fewer, each element goes to the slot
                // of its position.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( (ILENGTH <= 10) ) ) ) 
                    {
                    __context__.SourceCodeLine = 320;
                    // A write flag of 0 leaves GIFAVORITESMODIFIED as it was, because the data
                    // came from the file.
                    FADDFAVORITE (  __context__ , (ushort)( ILOOP ), UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETATTRIBUTESTRING( __context__ , this, "color", STEMP[ ILOOP ] ), (ushort)( 0 )) ; 
                    }
                
                __context__.SourceCodeLine = 316;
                } 
            
            __context__.SourceCodeLine = 326;
            // Runs once more after the loop, so the outputs are refreshed to empty even when the
            // file yields no favourites.
            FOUTPUTFAVORITES (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Stores the current colour in the recent ring by overwriting the slot GIRECENTS points at
        /// and then advancing the pointer. After slot 5 the pointer is 6, so the next call wraps to
        /// 1 and replaces the oldest entry; a value of 0 is handled the same way.
        /// </summary>
        void FUPDATERECENT ( SplusExecutionContext __context__ )
            { 
            
            __context__.SourceCodeLine = 331;
            // Handles both 0 and anything above 5, so the write below never lands outside slots 1
            // to 5.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( GIRECENTS == 0 ) ) || Functions.TestForTrue ( Functions.BoolToInt( (GIRECENTS > 5) ) ) ) ) ) 
                {
                __context__.SourceCodeLine = 333;
                GIRECENTS = (ushort) ( 1 ) ; 
                }
            
            __context__.SourceCodeLine = 335;
            // Built from the RED to E2 outputs.
            GSRECENTS [ GIRECENTS]  .UpdateValue ( UserModule_COLOR_FUNCTIONS_V02.UserModuleClass_COLOR_FUNCTIONS_V02.LF_GETHEXSTRING(  __context__ , this, (ushort)( RED  .Value ), (ushort)( GREEN  .Value ), (ushort)( BLUE  .Value ), (ushort)( E1  .Value ), (ushort)( E2  .Value ))  ) ; 
            __context__.SourceCodeLine = 336;
            // Left pointing at the next slot to fill; FunctionMain starts it at 1.
            GIRECENTS = (ushort) ( (GIRECENTS + 1) ) ; 
            
            }
            
        /// <summary>
        /// Writes all ten favourites to \NVRAM\colors.xml, but only while GIFAVORITESMODIFIED is
        /// set, so closing the picker without storing a favourite leaves the file alone.
        /// </summary>
        void FWRITECHANGES ( SplusExecutionContext __context__ )
            { 
            ushort X = 0;
            CrestronString STEMP; STEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
            
            
            __context__.SourceCodeLine = 345;
            if ( Functions.TestForTrue  ( ( GIFAVORITESMODIFIED)  ) ) 
                {
                __context__.SourceCodeLine = 347;
                // The XML is assembled in STEMP, a 512-character string: the header, an opening
                // favorites tag, one line per slot, and a closing tag.
                STEMP  .UpdateValue ( UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_GETXMLHEADER( __context__ , this)  ) ; 
                __context__.SourceCodeLine = 348;
                STEMP  .UpdateValue ( STEMP + "<favorites>\r\n"  ) ; 
                __context__.SourceCodeLine = 350;
                // RTB event#: FOR_LOOP_START at line 350
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort) ( 10 ) ;
                int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;
                for ( X  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= __FN_FORSTART_VAL__1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= __FN_FORSTART_VAL__1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)(__FN_FORSTEP_VAL__1))
                    { 
                    __context__.SourceCodeLine = 352;
                    // Every slot from 1 to 10 gets a line, including empty ones, so each written
                    // file lists exactly ten favorite elements.
                    STEMP  .UpdateValue ( STEMP + "\t<favorite color=" + UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_QUOTEWRAP( __context__ , this, GSFAVORITES[ X ]) + "/>\r\n"  ) ; 
                    __context__.SourceCodeLine = 350;
                    } 
                
                __context__.SourceCodeLine = 355;
                STEMP  .UpdateValue ( STEMP + "</favorites>"  ) ; 
                __context__.SourceCodeLine = 357;
                // Prints the complete XML to the console before writing.
                Print ( "{0}", STEMP ) ; 
                __context__.SourceCodeLine = 359;
                // The flag is cleared before LF_WRITEFILE is called, so it is 0 after this method
                // whatever the write does.
                GIFAVORITESMODIFIED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 360;
                // Uses the same tag and path as the read in FLOADCOLORS, so the file written here
                // is the one loaded on the next INIT.
                UserModule_FILEREAD_FUNCTIONS_V11.UserModuleClass_FILEREAD_FUNCTIONS_V11.LF_WRITEFILE (  __context__ , this, "COL", "\\NVRAM\\colors.xml", ref STEMP ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Toggles restrict mode: Not turns 0 into 1 and 1 into 0, and the feedback output follows.
        /// The outputs are not re-encoded here; the new mode applies from the next channel change.
        /// </summary>
        void FUPDATERESTRICTCOLORS ( SplusExecutionContext __context__ )
            { 
            
            __context__.SourceCodeLine = 366;
            RGBRESTRICTED = (ushort) ( Functions.Not( RGBRESTRICTED ) ) ; 
            __context__.SourceCodeLine = 368;
            RGBRESTRICTFB  .Value = (ushort) ( RGBRESTRICTED ) ; 
            
            }
            
        /// <summary>
        /// Copies only the three RGB analog inputs to the outputs; E1 and E2 are left as they are.
        /// The hex is rebuilt after each channel, so HEX_OUT ends up reflecting all five channel
        /// outputs. The recent list is not touched.
        /// </summary>
        void FUPDATERGBCOLORSFROMTPVALUES ( SplusExecutionContext __context__ )
            { 
            
            __context__.SourceCodeLine = 375;
            // Each channel is set from the panel's analog input, and the restrict toggle is not
            // consulted on this path.
            RED  .Value = (ushort) ( RED_IN  .UshortValue ) ; 
            __context__.SourceCodeLine = 375;
            GIADJUSTED = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 375;
            FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
            __context__.SourceCodeLine = 376;
            GREEN  .Value = (ushort) ( GREEN_IN  .UshortValue ) ; 
            __context__.SourceCodeLine = 376;
            GIADJUSTED = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 376;
            FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
            __context__.SourceCodeLine = 377;
            BLUE  .Value = (ushort) ( BLUE_IN  .UshortValue ) ; 
            __context__.SourceCodeLine = 377;
            GIADJUSTED = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 377;
            FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
            
            }
            
        /// <summary>
        /// Refreshes the recent outputs, then feeds HEX_OUT back through FINCOMINGREQUEST as if the
        /// hex shown were a new request. If its first byte is 35, SHEX takes that string,
        /// GIADJUSTED drops to 0 and the picker is shown.
        /// </summary>
        void FUPDATEHEXCOLORSFROMTPVALUES ( SplusExecutionContext __context__ )
            { 
            
            __context__.SourceCodeLine = 383;
            FOUTPUTRECENTS (  __context__  ) ; 
            __context__.SourceCodeLine = 385;
            FINCOMINGREQUEST (  __context__ , HEX_OUT) ; 
            
            }
            
        /// <summary>
        /// Parses typed text for a channel and caps it at 255; for example, "300" gives 255 and
        /// "128" gives 128.
        /// </summary>
        ushort FTEXT2ANA ( SplusExecutionContext __context__, CrestronString TXT )
            { 
            
            __context__.SourceCodeLine = 390;
            // Atoi runs twice, once for the cap test and once for the returned value.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( (Functions.Atoi( TXT ) > 255) ) ) ) 
                {
                __context__.SourceCodeLine = 392;
                return (ushort)( 255) ; 
                }
            
            __context__.SourceCodeLine = 395;
            return (ushort)( Functions.Atoi( TXT )) ; 
            
            }
            
        /// <summary>
        /// Configures the extra channels for a fixture type. For any non-empty request whose first
        /// byte is 82, both E enables are cleared and the type label is set. An exact match on
        /// RGBW, RGBWW or RGBM then turns on E1, or both, and sets their labels.
        /// </summary>
        void FUPDATETYPE ( SplusExecutionContext __context__, CrestronString SREQUEST )
            { 
            
            __context__.SourceCodeLine = 400;
            if ( Functions.TestForTrue  ( ( Functions.Length( SREQUEST ))  ) ) 
                {
                __context__.SourceCodeLine = 402;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( (Byte( SREQUEST , (int)( 1 ) ) == 82) ) ) ) 
                    {
                    __context__.SourceCodeLine = 404;
                    // Clearing both enables first means any type string that passes the byte check
                    // but matches none of the three below leaves E1 and E2 disabled. For example,
                    // "RGB" gives both enables 0 with the E1 and E2 labels left unchanged.
                    ENABLE_E1  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 405;
                    ENABLE_E2  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 406;
                    TYPE_LABEL__DOLLAR__  .UpdateValue ( SREQUEST  ) ; 
                    __context__.SourceCodeLine = 408;
                    // The three tests compare whole strings, so "RGBW" matches only the first test
                    // and not the RGBWW one.
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( SREQUEST == "RGBW" ) ) ) 
                        {
                        __context__.SourceCodeLine = 410;
                        ENABLE_E1  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 411;
                        ENABLE_E2  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 413;
                        E1_LABEL__DOLLAR__  .UpdateValue ( "Warm White"  ) ; 
                        __context__.SourceCodeLine = 414;
                        E2_LABEL__DOLLAR__  .UpdateValue ( "-"  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 417;
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( SREQUEST == "RGBWW" ) ) ) 
                        {
                        __context__.SourceCodeLine = 419;
                        ENABLE_E1  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 420;
                        ENABLE_E2  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 422;
                        E1_LABEL__DOLLAR__  .UpdateValue ( "Warm White"  ) ; 
                        __context__.SourceCodeLine = 423;
                        E2_LABEL__DOLLAR__  .UpdateValue ( "Cool White"  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 425;
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( SREQUEST == "RGBM" ) ) ) 
                        {
                        __context__.SourceCodeLine = 427;
                        ENABLE_E1  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 428;
                        ENABLE_E2  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 430;
                        E1_LABEL__DOLLAR__  .UpdateValue ( "Mint White"  ) ; 
                        __context__.SourceCodeLine = 431;
                        E2_LABEL__DOLLAR__  .UpdateValue ( "-"  ) ; 
                        }
                    
                    }
                
                }
            
            
            }
            
        void FZEROEXTENDEDCHANNELS ( SplusExecutionContext __context__ )
            { 
            
            }
            
        /// <summary>
        /// Like every handler below, this starts an execution context from the event, routes
        /// exceptions to ObjectCatchHandler and always runs ObjectFinallyHandler. INIT is the only
        /// path that loads the favourites file.
        /// </summary>
        object INIT_OnPush_0 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 447;
                FLOADCOLORS (  __context__  ) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Copies the three RGB slider inputs to the outputs whatever the restrict toggle says; E1
        /// and E2 are not read.
        /// </summary>
        object RGB_ENTER_BUT_OnPush_1 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 452;
                FUPDATERGBCOLORSFROMTPVALUES (  __context__  ) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Only flips the mode and its feedback; the current colour keeps its channels until the
        /// next channel change.
        /// </summary>
        object RGBRESTRICT_BUT_OnPush_2 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 457;
                FUPDATERESTRICTCOLORS (  __context__  ) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Re-applies the hex currently on HEX_OUT through FUPDATEHEXCOLORSFROMTPVALUES.
        /// </summary>
        object HEX_ENTER_BUT_OnPush_3 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 464;
                FUPDATEHEXCOLORSFROMTPVALUES (  __context__  ) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Order matters here. Recents are shown first, then the type from PICKER_TYPE_REQ sets the
        /// E1 and E2 enables and labels, and finally the colour is applied. PICKER_TYPE_REQ has no
        /// handler of its own, so a type change takes effect only on the next PICKER_REQ change.
        /// </summary>
        object PICKER_REQ_OnChange_4 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 474;
                FOUTPUTRECENTS (  __context__  ) ; 
                __context__.SourceCodeLine = 476;
                FUPDATETYPE (  __context__ , PICKER_TYPE_REQ) ; 
                __context__.SourceCodeLine = 478;
                FINCOMINGREQUEST (  __context__ , PICKER_REQ) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        object PICKER_CLOSE_BUT_OnPush_5 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Hides the picker, saves the colour on the channel outputs into the recents ring,
                // then writes the favourites file only if a favourite changed since the last
                // write.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 485;
                PICKER_SHOW_EN  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 486;
                // The recent is built from the outputs whether or not the colour was adjusted, and
                // the recent text outputs are not refreshed here.
                FUPDATERECENT (  __context__  ) ; 
                __context__.SourceCodeLine = 487;
                FWRITECHANGES (  __context__  ) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Stores the current colour in the selected favourite slot and marks the file for saving.
        /// Not(GIADJUSTED) picks the source: if nothing changed since the last request, SHEX is
        /// stored as received; if a channel was adjusted, a hex rebuilt from the outputs is stored.
        /// Before any favourite is selected GIFAVORITES is 0, so the colour goes to slot 0, which
        /// is never shown or saved.
        /// </summary>
        object ADD_FAV_OR_PRESET_BUT_OnPush_6 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 492;
                FADDFAVORITE (  __context__ , (ushort)( GIFAVORITES ), FGETHEXTEXT( __context__ , (ushort)( Functions.Not( GIADJUSTED ))), (ushort)( 1 )) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Uses the same source choice as the handler above, but through FADD_USER_FAVORITE, which
        /// writes only to slots 6 to 10.
        /// </summary>
        object ADD_FAVOURITE_BUT_OnPush_7 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 496;
                FADD_USER_FAVORITE (  __context__ , (ushort)( GIFAVORITES ), FGETHEXTEXT( __context__ , (ushort)( Functions.Not( GIADJUSTED ))), (ushort)( 1 )) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// IDX is the one-based element pressed, 1 to 10, and matches the favourite slot directly.
        /// </summary>
        object FAVORITE_SEND_GLOBAL_BUT_OnPush_8 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 502;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 503;
                FGLOBALSET (  __context__ , (ushort)( IDX )) ; 
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Selection feedback moves even to an empty slot, but the colour is applied only when the
        /// slot holds a string. GIADJUSTED is left as it was, so the add buttons keep whichever
        /// source they would have used before.
        /// </summary>
        object FAVORITE_SELECT_BUT_OnPush_9 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 510;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 511;
                FUPDATESELECTED (  __context__ , (ushort)( IDX )) ; 
                __context__.SourceCodeLine = 514;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( GSFAVORITES[ IDX ] != "" ) ) ) 
                    {
                    __context__.SourceCodeLine = 516;
                    FSETRGBA (  __context__ , GSFAVORITES[ IDX ]) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// IDX is the one-based element pressed, 1 to 5, one per recent slot.
        /// </summary>
        object RECENT_SELECT_BUT_OnPush_10 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 523;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 525;
                // As for a favourite, an empty slot leaves the current colour unchanged.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( GSRECENTS[ IDX ] != "" ) ) ) 
                    {
                    FSETRGBA (  __context__ , GSRECENTS[ IDX ]) ; 
                    }
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Handles a typed red value, capped at 255. In restrict mode the hex comes from
        /// FSETRESTRICTEDRGBHEXTEXT, which also zeroes E1 and E2 and refreshes all text outputs.
        /// Otherwise the five-channel hex is rebuilt and the text outputs are left as they were.
        /// </summary>
        object RED_IN___DOLLAR___OnChange_11 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 532;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 534;
                    RED  .Value = (ushort) ( FTEXT2ANA( __context__ , RED_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 535;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 536;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDRGBHEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 538;
                    RED  .Value = (ushort) ( FTEXT2ANA( __context__ , RED_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 538;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 538;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Works like the red text handler, applied to green.
        /// </summary>
        object GREEN_IN___DOLLAR___OnChange_12 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 543;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 545;
                    GREEN  .Value = (ushort) ( FTEXT2ANA( __context__ , GREEN_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 546;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 547;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDRGBHEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 549;
                    GREEN  .Value = (ushort) ( FTEXT2ANA( __context__ , GREEN_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 549;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 549;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Works like the red text handler, applied to blue.
        /// </summary>
        object BLUE_IN___DOLLAR___OnChange_13 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 554;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 556;
                    BLUE  .Value = (ushort) ( FTEXT2ANA( __context__ , BLUE_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 557;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 558;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDRGBHEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 560;
                    BLUE  .Value = (ushort) ( FTEXT2ANA( __context__ , BLUE_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 560;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 560;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// In restrict mode, typing into E1 zeroes red, green, blue and E2. For example, with red
        /// at 200, entering "50" leaves only E1 at 50, and HEX_OUT encodes (0, 0, 0, 50, 0).
        /// </summary>
        object E1_IN___DOLLAR___OnChange_14 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 565;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 567;
                    E1  .Value = (ushort) ( FTEXT2ANA( __context__ , E1_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 568;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 569;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDE1HEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 571;
                    E1  .Value = (ushort) ( FTEXT2ANA( __context__ , E1_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 571;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 571;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Mirrors the E1 text handler for E2; in restrict mode the other four outputs end at 0.
        /// </summary>
        object E2_IN___DOLLAR___OnChange_15 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 577;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 579;
                    E2  .Value = (ushort) ( FTEXT2ANA( __context__ , E2_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 580;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 581;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDE2HEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 584;
                    E2  .Value = (ushort) ( FTEXT2ANA( __context__ , E2_IN___DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 584;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 584;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// This is the slider path. The raw UshortValue is copied without the 255 cap applied on
        /// the text path, and the channel's text output is updated right away, before the hex.
        /// </summary>
        object RED_IN_OnChange_16 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 592;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 594;
                    RED  .Value = (ushort) ( RED_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 594;
                    RED__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( RED  .Value ))  ) ; 
                    __context__.SourceCodeLine = 595;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 596;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDRGBHEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 598;
                    RED  .Value = (ushort) ( RED_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 598;
                    RED__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( RED  .Value ))  ) ; 
                    __context__.SourceCodeLine = 598;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 598;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Works like the red slider handler, applied to green.
        /// </summary>
        object GREEN_IN_OnChange_17 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 603;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 605;
                    GREEN  .Value = (ushort) ( GREEN_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 605;
                    GREEN__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( GREEN  .Value ))  ) ; 
                    __context__.SourceCodeLine = 606;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 607;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDRGBHEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 610;
                    GREEN  .Value = (ushort) ( GREEN_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 610;
                    GREEN__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( GREEN  .Value ))  ) ; 
                    __context__.SourceCodeLine = 610;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 610;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Works like the red slider handler, applied to blue.
        /// </summary>
        object BLUE_IN_OnChange_18 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 614;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 616;
                    BLUE  .Value = (ushort) ( BLUE_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 616;
                    BLUE__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( BLUE  .Value ))  ) ; 
                    __context__.SourceCodeLine = 617;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 618;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDRGBHEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 621;
                    BLUE  .Value = (ushort) ( BLUE_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 621;
                    BLUE__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( BLUE  .Value ))  ) ; 
                    __context__.SourceCodeLine = 621;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 621;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// In restrict mode, moving the E1 slider zeroes red, green, blue and E2 through
        /// FSETRESTRICTEDE1HEXTEXT, which also rewrites the E1 text a second time.
        /// </summary>
        object E1_IN_OnChange_19 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 625;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 627;
                    E1  .Value = (ushort) ( E1_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 627;
                    E1__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( E1  .Value ))  ) ; 
                    __context__.SourceCodeLine = 628;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 629;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDE1HEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 632;
                    E1  .Value = (ushort) ( E1_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 632;
                    E1__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( E1  .Value ))  ) ; 
                    __context__.SourceCodeLine = 632;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 632;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Mirrors the E1 slider handler for E2.
        /// </summary>
        object E2_IN_OnChange_20 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 636;
                if ( Functions.TestForTrue  ( ( RGBRESTRICTED)  ) ) 
                    {
                    __context__.SourceCodeLine = 638;
                    E2  .Value = (ushort) ( E2_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 638;
                    E2__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( E2  .Value ))  ) ; 
                    __context__.SourceCodeLine = 639;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 640;
                    HEX_OUT  .UpdateValue ( FSETRESTRICTEDE2HEXTEXT (  __context__  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 644;
                    E2  .Value = (ushort) ( E2_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 644;
                    E2__DOLLAR__  .UpdateValue ( FANA2TEXT (  __context__ , (ushort)( E2  .Value ))  ) ; 
                    __context__.SourceCodeLine = 644;
                    GIADJUSTED = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 644;
                    FUPDATEHEXTEXT (  __context__ , (ushort)( 0 )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Runs at start-up. The recent ring begins at slot 1 and the fixed RGB labels are set; the E1
    /// and E2 labels wait until FUPDATETYPE sees a matching type.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 652;
            GIRECENTS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 656;
            RED_LABEL__DOLLAR__  .UpdateValue ( "Red"  ) ; 
            __context__.SourceCodeLine = 657;
            GREEN_LABEL__DOLLAR__  .UpdateValue ( "Green"  ) ; 
            __context__.SourceCodeLine = 658;
            BLUE_LABEL__DOLLAR__  .UpdateValue ( "Blue"  ) ; 
            
            
        }
        catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
        finally { ObjectFinallyHandler( ); }
        return __obj__; 
        }
        
    /// <summary>
    /// Creates every string holder, signal and handler binding; this must finish before any input
    /// handler can run. Array signals are built with [i+1] because InOutArray is one-based, and
    /// element i gets join number base + i.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        // Each string holder allows 16 characters, so a longer hex request is limited to that
        // length when stored in SHEX or a slot.
        SHEX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
        // Eleven favourites and, below, six recents, so the one-based slots 1 to 10 and 1 to 5 are
        // valid.
        GSFAVORITES  = new CrestronString[ 11 ];
        for( uint i = 0; i < 11; i++ )
        {
            GSFAVORITES [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
        }
        GSRECENTS  = new CrestronString[ 6 ];
        for( uint i = 0; i < 6; i++ )
        {
            GSRECENTS [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
        }
        
        INIT = new DigitalInput( INIT__DigitalInput__, this );
        m_DigitalInputList.Add( INIT__DigitalInput__, INIT );
        
        PICKER_CLOSE_BUT = new DigitalInput( PICKER_CLOSE_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( PICKER_CLOSE_BUT__DigitalInput__, PICKER_CLOSE_BUT );
        
        ADD_FAV_OR_PRESET_BUT = new DigitalInput( ADD_FAV_OR_PRESET_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( ADD_FAV_OR_PRESET_BUT__DigitalInput__, ADD_FAV_OR_PRESET_BUT );
        
        ADD_FAVOURITE_BUT = new DigitalInput( ADD_FAVOURITE_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( ADD_FAVOURITE_BUT__DigitalInput__, ADD_FAVOURITE_BUT );
        
        RGB_ENTER_BUT = new DigitalInput( RGB_ENTER_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( RGB_ENTER_BUT__DigitalInput__, RGB_ENTER_BUT );
        
        HEX_ENTER_BUT = new DigitalInput( HEX_ENTER_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( HEX_ENTER_BUT__DigitalInput__, HEX_ENTER_BUT );
        
        RGBRESTRICT_BUT = new DigitalInput( RGBRESTRICT_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( RGBRESTRICT_BUT__DigitalInput__, RGBRESTRICT_BUT );
        
        FAVORITE_SEND_GLOBAL_BUT = new InOutArray<DigitalInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            FAVORITE_SEND_GLOBAL_BUT[i+1] = new DigitalInput( FAVORITE_SEND_GLOBAL_BUT__DigitalInput__ + i, FAVORITE_SEND_GLOBAL_BUT__DigitalInput__, this );
            m_DigitalInputList.Add( FAVORITE_SEND_GLOBAL_BUT__DigitalInput__ + i, FAVORITE_SEND_GLOBAL_BUT[i+1] );
        }
        
        FAVORITE_SELECT_BUT = new InOutArray<DigitalInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            FAVORITE_SELECT_BUT[i+1] = new DigitalInput( FAVORITE_SELECT_BUT__DigitalInput__ + i, FAVORITE_SELECT_BUT__DigitalInput__, this );
            m_DigitalInputList.Add( FAVORITE_SELECT_BUT__DigitalInput__ + i, FAVORITE_SELECT_BUT[i+1] );
        }
        
        RECENT_SELECT_BUT = new InOutArray<DigitalInput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            RECENT_SELECT_BUT[i+1] = new DigitalInput( RECENT_SELECT_BUT__DigitalInput__ + i, RECENT_SELECT_BUT__DigitalInput__, this );
            m_DigitalInputList.Add( RECENT_SELECT_BUT__DigitalInput__ + i, RECENT_SELECT_BUT[i+1] );
        }
        
        
        PICKER_SHOW_EN = new DigitalOutput( PICKER_SHOW_EN__DigitalOutput__, this );
        m_DigitalOutputList.Add( PICKER_SHOW_EN__DigitalOutput__, PICKER_SHOW_EN );
        
        ENABLE_E1 = new DigitalOutput( ENABLE_E1__DigitalOutput__, this );
        m_DigitalOutputList.Add( ENABLE_E1__DigitalOutput__, ENABLE_E1 );
        
        ENABLE_E2 = new DigitalOutput( ENABLE_E2__DigitalOutput__, this );
        m_DigitalOutputList.Add( ENABLE_E2__DigitalOutput__, ENABLE_E2 );
        
        RGBRESTRICTFB = new DigitalOutput( RGBRESTRICTFB__DigitalOutput__, this );
        m_DigitalOutputList.Add( RGBRESTRICTFB__DigitalOutput__, RGBRESTRICTFB );
        
        FAVORITE_SELECT_FB = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            FAVORITE_SELECT_FB[i+1] = new DigitalOutput( FAVORITE_SELECT_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( FAVORITE_SELECT_FB__DigitalOutput__ + i, FAVORITE_SELECT_FB[i+1] );
        }
        
        
        RED_IN = new AnalogInput( RED_IN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RED_IN__AnalogSerialInput__, RED_IN );
        
        GREEN_IN = new AnalogInput( GREEN_IN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( GREEN_IN__AnalogSerialInput__, GREEN_IN );
        
        BLUE_IN = new AnalogInput( BLUE_IN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( BLUE_IN__AnalogSerialInput__, BLUE_IN );
        
        E1_IN = new AnalogInput( E1_IN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( E1_IN__AnalogSerialInput__, E1_IN );
        
        E2_IN = new AnalogInput( E2_IN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( E2_IN__AnalogSerialInput__, E2_IN );
        
        
        RED = new AnalogOutput( RED__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( RED__AnalogSerialOutput__, RED );
        
        GREEN = new AnalogOutput( GREEN__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( GREEN__AnalogSerialOutput__, GREEN );
        
        BLUE = new AnalogOutput( BLUE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( BLUE__AnalogSerialOutput__, BLUE );
        
        E1 = new AnalogOutput( E1__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( E1__AnalogSerialOutput__, E1 );
        
        E2 = new AnalogOutput( E2__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( E2__AnalogSerialOutput__, E2 );
        
        
        // Serial input capacities: 12 characters for a hex request, 10 for a type, and 6 for each
        // typed channel value.
        PICKER_REQ = new StringInput( PICKER_REQ__AnalogSerialInput__, 12, this );
        m_StringInputList.Add( PICKER_REQ__AnalogSerialInput__, PICKER_REQ );
        
        PICKER_TYPE_REQ = new StringInput( PICKER_TYPE_REQ__AnalogSerialInput__, 10, this );
        m_StringInputList.Add( PICKER_TYPE_REQ__AnalogSerialInput__, PICKER_TYPE_REQ );
        
        RED_IN___DOLLAR__ = new StringInput( RED_IN___DOLLAR____AnalogSerialInput__, 6, this );
        m_StringInputList.Add( RED_IN___DOLLAR____AnalogSerialInput__, RED_IN___DOLLAR__ );
        
        GREEN_IN___DOLLAR__ = new StringInput( GREEN_IN___DOLLAR____AnalogSerialInput__, 6, this );
        m_StringInputList.Add( GREEN_IN___DOLLAR____AnalogSerialInput__, GREEN_IN___DOLLAR__ );
        
        BLUE_IN___DOLLAR__ = new StringInput( BLUE_IN___DOLLAR____AnalogSerialInput__, 6, this );
        m_StringInputList.Add( BLUE_IN___DOLLAR____AnalogSerialInput__, BLUE_IN___DOLLAR__ );
        
        E1_IN___DOLLAR__ = new StringInput( E1_IN___DOLLAR____AnalogSerialInput__, 6, this );
        m_StringInputList.Add( E1_IN___DOLLAR____AnalogSerialInput__, E1_IN___DOLLAR__ );
        
        E2_IN___DOLLAR__ = new StringInput( E2_IN___DOLLAR____AnalogSerialInput__, 6, this );
        m_StringInputList.Add( E2_IN___DOLLAR____AnalogSerialInput__, E2_IN___DOLLAR__ );
        
        
        HEX_OUT = new StringOutput( HEX_OUT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( HEX_OUT__AnalogSerialOutput__, HEX_OUT );
        
        GLOBAL_COLOUR_OUT__DOLLAR__ = new StringOutput( GLOBAL_COLOUR_OUT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( GLOBAL_COLOUR_OUT__DOLLAR____AnalogSerialOutput__, GLOBAL_COLOUR_OUT__DOLLAR__ );
        
        RED__DOLLAR__ = new StringOutput( RED__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( RED__DOLLAR____AnalogSerialOutput__, RED__DOLLAR__ );
        
        GREEN__DOLLAR__ = new StringOutput( GREEN__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( GREEN__DOLLAR____AnalogSerialOutput__, GREEN__DOLLAR__ );
        
        BLUE__DOLLAR__ = new StringOutput( BLUE__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( BLUE__DOLLAR____AnalogSerialOutput__, BLUE__DOLLAR__ );
        
        E1__DOLLAR__ = new StringOutput( E1__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( E1__DOLLAR____AnalogSerialOutput__, E1__DOLLAR__ );
        
        E2__DOLLAR__ = new StringOutput( E2__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( E2__DOLLAR____AnalogSerialOutput__, E2__DOLLAR__ );
        
        TYPE_LABEL__DOLLAR__ = new StringOutput( TYPE_LABEL__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TYPE_LABEL__DOLLAR____AnalogSerialOutput__, TYPE_LABEL__DOLLAR__ );
        
        RED_LABEL__DOLLAR__ = new StringOutput( RED_LABEL__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( RED_LABEL__DOLLAR____AnalogSerialOutput__, RED_LABEL__DOLLAR__ );
        
        GREEN_LABEL__DOLLAR__ = new StringOutput( GREEN_LABEL__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( GREEN_LABEL__DOLLAR____AnalogSerialOutput__, GREEN_LABEL__DOLLAR__ );
        
        BLUE_LABEL__DOLLAR__ = new StringOutput( BLUE_LABEL__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( BLUE_LABEL__DOLLAR____AnalogSerialOutput__, BLUE_LABEL__DOLLAR__ );
        
        E1_LABEL__DOLLAR__ = new StringOutput( E1_LABEL__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( E1_LABEL__DOLLAR____AnalogSerialOutput__, E1_LABEL__DOLLAR__ );
        
        E2_LABEL__DOLLAR__ = new StringOutput( E2_LABEL__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( E2_LABEL__DOLLAR____AnalogSerialOutput__, E2_LABEL__DOLLAR__ );
        
        FAVORITE_HEX_STR__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            FAVORITE_HEX_STR__DOLLAR__[i+1] = new StringOutput( FAVORITE_HEX_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( FAVORITE_HEX_STR__DOLLAR____AnalogSerialOutput__ + i, FAVORITE_HEX_STR__DOLLAR__[i+1] );
        }
        
        RECENT_HEX_STR__DOLLAR__ = new InOutArray<StringOutput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            RECENT_HEX_STR__DOLLAR__[i+1] = new StringOutput( RECENT_HEX_STR__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( RECENT_HEX_STR__DOLLAR____AnalogSerialOutput__ + i, RECENT_HEX_STR__DOLLAR__[i+1] );
        }
        
        // Every input that triggers work gets one push or change handler. PICKER_TYPE_REQ gets
        // none and is read only inside the PICKER_REQ handler.
        INIT.OnDigitalPush.Add( new InputChangeHandlerWrapper( INIT_OnPush_0, false ) );
        RGB_ENTER_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( RGB_ENTER_BUT_OnPush_1, false ) );
        RGBRESTRICT_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( RGBRESTRICT_BUT_OnPush_2, false ) );
        HEX_ENTER_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( HEX_ENTER_BUT_OnPush_3, false ) );
        PICKER_REQ.OnSerialChange.Add( new InputChangeHandlerWrapper( PICKER_REQ_OnChange_4, false ) );
        PICKER_CLOSE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PICKER_CLOSE_BUT_OnPush_5, false ) );
        ADD_FAV_OR_PRESET_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADD_FAV_OR_PRESET_BUT_OnPush_6, false ) );
        ADD_FAVOURITE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADD_FAVOURITE_BUT_OnPush_7, false ) );
        // All ten elements share one handler, which tells them apart with
        // GetLastModifiedArrayIndex.
        for( uint i = 0; i < 10; i++ )
            FAVORITE_SEND_GLOBAL_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( FAVORITE_SEND_GLOBAL_BUT_OnPush_8, false ) );
            
        for( uint i = 0; i < 10; i++ )
            FAVORITE_SELECT_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( FAVORITE_SELECT_BUT_OnPush_9, false ) );
            
        for( uint i = 0; i < 5; i++ )
            RECENT_SELECT_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( RECENT_SELECT_BUT_OnPush_10, false ) );
            
        RED_IN___DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( RED_IN___DOLLAR___OnChange_11, false ) );
        GREEN_IN___DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GREEN_IN___DOLLAR___OnChange_12, false ) );
        BLUE_IN___DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( BLUE_IN___DOLLAR___OnChange_13, false ) );
        E1_IN___DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( E1_IN___DOLLAR___OnChange_14, false ) );
        E2_IN___DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( E2_IN___DOLLAR___OnChange_15, false ) );
        RED_IN.OnAnalogChange.Add( new InputChangeHandlerWrapper( RED_IN_OnChange_16, false ) );
        GREEN_IN.OnAnalogChange.Add( new InputChangeHandlerWrapper( GREEN_IN_OnChange_17, false ) );
        BLUE_IN.OnAnalogChange.Add( new InputChangeHandlerWrapper( BLUE_IN_OnChange_18, false ) );
        E1_IN.OnAnalogChange.Add( new InputChangeHandlerWrapper( E1_IN_OnChange_19, false ) );
        E2_IN.OnAnalogChange.Add( new InputChangeHandlerWrapper( E2_IN_OnChange_20, false ) );
        
        // The NVRAM structure declares no fields, but it is still attached as the module's NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference and encoding straight to the base class; the signals are
    /// created later, in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_COLORPICKER_MODULE_V02_DALRONOR ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer instead of a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait report 1 or 0 instead of true or false.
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
    /// Applies the same wrapping to CMutex: WaitForMutex gives 1 when the base call returns true
    /// and 0 otherwise.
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
