/*
 * Lets a touch panel edit one of 30 schedule events at a time. Pressing a zone button copies that
 * event's time, day mask, time type and before/after flag from the request inputs into five
 * working fields, then raises the popup feedback. The hour, minute, AM/PM, sunrise/sunset,
 * before/after and day buttons change only those working fields. After each change, FNTIMEFEEDBACK
 * or FNDAYFEEDBACK reruns so the button feedbacks and the time text follow the new values.
 * Pressing close lowers the popup and writes the working fields to the feedback outputs at the
 * same zone index, and LogosSplusInitialize must create and register every signal before it
 * attaches the push handlers.
 */
using System;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_MEGASCHEDULEREDITOR_ASTRO
{
    /// <summary>
    /// State is shared by all handlers through the five EDIT fields. A zone press must come before
    /// any edit and before close, because EDITZONE is set only in FNEDITZONE, and every edit
    /// function works on whatever the last zone press loaded.
    /// </summary>
    public class UserModuleClass_MEGASCHEDULEREDITOR_ASTRO : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Single buttons take digital input indices 0 to 17 in declaration order; these constants
        /// are the keys used both to create each input and to add it to the input list.
        /// </summary>
        const uint EDIT_SCHEDULE_HOUR_PLUS_BUT__DigitalInput__ = 0;
        const uint EDIT_SCHEDULE_HOUR_MINUS_BUT__DigitalInput__ = 1;
        const uint EDIT_SCHEDULE_MINUTE_PLUS_BUT__DigitalInput__ = 2;
        const uint EDIT_SCHEDULE_MINUTE_MINUS_BUT__DigitalInput__ = 3;
        const uint EDIT_SCHEDULE_AM_BUT__DigitalInput__ = 4;
        const uint EDIT_SCHEDULE_PM_BUT__DigitalInput__ = 5;
        const uint EDIT_SCHEDULE_SUNRISE_BUT__DigitalInput__ = 6;
        const uint EDIT_SCHEDULE_SUNSET_BUT__DigitalInput__ = 7;
        const uint EDIT_SCHEDULE_BEFORE_BUT__DigitalInput__ = 8;
        const uint EDIT_SCHEDULE_AFTER_BUT__DigitalInput__ = 9;
        const uint EDIT_ZONE_CLOSE_BUT__DigitalInput__ = 10;
        const uint EDIT_SCHEDULE_MON_BUT__DigitalInput__ = 11;
        const uint EDIT_SCHEDULE_TUE_BUT__DigitalInput__ = 12;
        const uint EDIT_SCHEDULE_WED_BUT__DigitalInput__ = 13;
        const uint EDIT_SCHEDULE_THU_BUT__DigitalInput__ = 14;
        const uint EDIT_SCHEDULE_FRI_BUT__DigitalInput__ = 15;
        const uint EDIT_SCHEDULE_SAT_BUT__DigitalInput__ = 16;
        const uint EDIT_SCHEDULE_SUN_BUT__DigitalInput__ = 17;
        /// <summary>
        /// EDIT_ZONE_BUT is an array of 30 inputs registered upward from this base, so it occupies
        /// indices 18 through 47; a new single button would need an index outside that block.
        /// </summary>
        const uint EDIT_ZONE_BUT__DigitalInput__ = 18;
        
        /// <summary>
        /// Each request array holds 30 analog inputs, so the bases are spaced 30 apart: times 0-29,
        /// days 30-59, types 60-89, offsets 90-119. Element n of an array, counted from 1, is
        /// registered at base + n - 1.
        /// </summary>
        const uint EVENT_TIME_REQ__AnalogSerialInput__ = 0;
        const uint EVENT_DAYS_REQ__AnalogSerialInput__ = 30;
        const uint EVENT_TYPE_REQ__AnalogSerialInput__ = 60;
        const uint EVENT_OFFSET_REQ__AnalogSerialInput__ = 90;
        
        /// <summary>
        /// Digital outputs 0 to 14, one per feedback signal; none of them is an array, so adding
        /// one only needs the next free index.
        /// </summary>
        const uint EDIT_SCHEDULE_AM_FB__DigitalOutput__ = 0;
        const uint EDIT_SCHEDULE_PM_FB__DigitalOutput__ = 1;
        const uint EDIT_SCHEDULE_SUNRISE_FB__DigitalOutput__ = 2;
        const uint EDIT_SCHEDULE_SUNSET_FB__DigitalOutput__ = 3;
        const uint EDIT_SCHEDULE_BEFORE_FB__DigitalOutput__ = 4;
        const uint EDIT_SCHEDULE_AFTER_FB__DigitalOutput__ = 5;
        const uint EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB__DigitalOutput__ = 6;
        const uint EDIT_SCHEDULE_MON_FB__DigitalOutput__ = 7;
        const uint EDIT_SCHEDULE_TUE_FB__DigitalOutput__ = 8;
        const uint EDIT_SCHEDULE_WED_FB__DigitalOutput__ = 9;
        const uint EDIT_SCHEDULE_THU_FB__DigitalOutput__ = 10;
        const uint EDIT_SCHEDULE_FRI_FB__DigitalOutput__ = 11;
        const uint EDIT_SCHEDULE_SAT_FB__DigitalOutput__ = 12;
        const uint EDIT_SCHEDULE_SUN_FB__DigitalOutput__ = 13;
        const uint EDIT_POPUP_FB__DigitalOutput__ = 14;
        
        /// <summary>
        /// The string output and the four analog feedback arrays share one output index range. The
        /// time text takes 0 and each 30-element array follows, so times sit at 1-30, types at
        /// 31-60, offsets at 61-90 and days at 91-120.
        /// </summary>
        const uint EDIT_SCHEDULE_TIME__AnalogSerialOutput__ = 0;
        const uint EVENT_TIME_FB__AnalogSerialOutput__ = 1;
        const uint EVENT_TIMETYPE_FB__AnalogSerialOutput__ = 31;
        const uint EVENT_OFFSET_FB__AnalogSerialOutput__ = 61;
        const uint EVENT_DAYS_FB__AnalogSerialOutput__ = 91;
        
        DigitalInput EDIT_SCHEDULE_HOUR_PLUS_BUT;
        DigitalInput EDIT_SCHEDULE_HOUR_MINUS_BUT;
        DigitalInput EDIT_SCHEDULE_MINUTE_PLUS_BUT;
        DigitalInput EDIT_SCHEDULE_MINUTE_MINUS_BUT;
        DigitalInput EDIT_SCHEDULE_AM_BUT;
        DigitalInput EDIT_SCHEDULE_PM_BUT;
        DigitalInput EDIT_SCHEDULE_SUNRISE_BUT;
        DigitalInput EDIT_SCHEDULE_SUNSET_BUT;
        DigitalInput EDIT_SCHEDULE_BEFORE_BUT;
        DigitalInput EDIT_SCHEDULE_AFTER_BUT;
        DigitalInput EDIT_ZONE_CLOSE_BUT;
        DigitalInput EDIT_SCHEDULE_MON_BUT;
        DigitalInput EDIT_SCHEDULE_TUE_BUT;
        DigitalInput EDIT_SCHEDULE_WED_BUT;
        DigitalInput EDIT_SCHEDULE_THU_BUT;
        DigitalInput EDIT_SCHEDULE_FRI_BUT;
        DigitalInput EDIT_SCHEDULE_SAT_BUT;
        DigitalInput EDIT_SCHEDULE_SUN_BUT;
        /// <summary>
        /// These arrays are addressed 1 to 30 in this code. FNEDITZONE and FNEDITFINISHED use the
        /// same index for the request and feedback arrays, so zone n reads from and writes to
        /// element n of each.
        /// </summary>
        InOutArray<DigitalInput> EDIT_ZONE_BUT;
        InOutArray<AnalogInput> EVENT_TIME_REQ;
        InOutArray<AnalogInput> EVENT_DAYS_REQ;
        InOutArray<AnalogInput> EVENT_TYPE_REQ;
        InOutArray<AnalogInput> EVENT_OFFSET_REQ;
        DigitalOutput EDIT_SCHEDULE_AM_FB;
        DigitalOutput EDIT_SCHEDULE_PM_FB;
        DigitalOutput EDIT_SCHEDULE_SUNRISE_FB;
        DigitalOutput EDIT_SCHEDULE_SUNSET_FB;
        DigitalOutput EDIT_SCHEDULE_BEFORE_FB;
        DigitalOutput EDIT_SCHEDULE_AFTER_FB;
        DigitalOutput EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB;
        DigitalOutput EDIT_SCHEDULE_MON_FB;
        DigitalOutput EDIT_SCHEDULE_TUE_FB;
        DigitalOutput EDIT_SCHEDULE_WED_FB;
        DigitalOutput EDIT_SCHEDULE_THU_FB;
        DigitalOutput EDIT_SCHEDULE_FRI_FB;
        DigitalOutput EDIT_SCHEDULE_SAT_FB;
        DigitalOutput EDIT_SCHEDULE_SUN_FB;
        DigitalOutput EDIT_POPUP_FB;
        StringOutput EDIT_SCHEDULE_TIME;
        InOutArray<AnalogOutput> EVENT_TIME_FB;
        InOutArray<AnalogOutput> EVENT_TIMETYPE_FB;
        InOutArray<AnalogOutput> EVENT_OFFSET_FB;
        InOutArray<AnalogOutput> EVENT_DAYS_FB;
        /// <summary>
        /// Working copy of the event being edited. EDITZONE is the array index of that event and is
        /// set only by a zone press; the other four are changed by the edit functions and written
        /// out on close.
        /// </summary>
        ushort EDITZONE = 0;
        /// <summary>
        /// Time in minutes. For AM/PM types it runs 0 to 1439, with 720 and above being the
        /// afternoon half. For sunset/sunrise types the set functions cap it at 180 and the hour
        /// and minute buttons wrap it into 0 to 179.
        /// </summary>
        ushort EDITTIME = 0;
        /// <summary>
        /// Day bit mask as read by FNDAYFEEDBACK: bit 0 is Monday through bit 6 Sunday. For
        /// example, 65 (1 + 64) means Monday and Sunday.
        /// </summary>
        ushort EDITDAYS = 0;
        /// <summary>
        /// 1 = AM, 2 = PM, 3 = sunset, 4 = sunrise, as set by the FNSETTO functions. The hour and
        /// minute functions treat any value of 3 or more as astronomical and wrap within 180
        /// minutes.
        /// </summary>
        ushort EDITTYPE = 0;
        /// <summary>
        /// 0 selects before and 1 selects after. FNTIMEFEEDBACK prints AFTER for any nonzero value
        /// but lights the after feedback only for exactly 1.
        /// </summary>
        ushort EDITOFFSET = 0;
        /// <summary>
        /// Assigned in LogosSplusInitialize and handed to the base NVRAM property there.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Declares no members, so the structure registered as NVRAM carries no fields of this
        /// module; all edit state lives in the plain fields above.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        
        
        /// <summary>
        /// Drives each day feedback from its bit of EDITDAYS by shifting that bit down to position
        /// 0 and masking with 1, so every output is 0 or 1. Example: EDITDAYS = 20 (binary 10100)
        /// lights Wednesday (bit 2) and Friday (bit 4) and clears the rest. Bits 7 and above never
        /// reach an output but are kept in EDITDAYS and written back on close.
        /// </summary>
        private void FNDAYFEEDBACK (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 174;
            EDIT_SCHEDULE_MON_FB  .Value = (ushort) ( EDITDAYS & 1 ) ; 
            __context__.SourceCodeLine = 175;
            EDIT_SCHEDULE_TUE_FB  .Value = (ushort) ( ( EDITDAYS >> 1 ) & 1 ) ; 
            __context__.SourceCodeLine = 176;
            EDIT_SCHEDULE_WED_FB  .Value = (ushort) ( ( EDITDAYS >> 2 ) & 1 ) ; 
            __context__.SourceCodeLine = 177;
            EDIT_SCHEDULE_THU_FB  .Value = (ushort) ( ( EDITDAYS >> 3 ) & 1 ) ; 
            __context__.SourceCodeLine = 178;
            EDIT_SCHEDULE_FRI_FB  .Value = (ushort) ( ( EDITDAYS >> 4 ) & 1 ) ; 
            __context__.SourceCodeLine = 179;
            EDIT_SCHEDULE_SAT_FB  .Value = (ushort) ( ( EDITDAYS >> 5 ) & 1 ) ; 
            __context__.SourceCodeLine = 180;
            EDIT_SCHEDULE_SUN_FB  .Value = (ushort) ( ( EDITDAYS >> 6 ) & 1 ) ; 
            
            }
            
        /// <summary>
        /// Rebuilds every time-related output from EDITTIME, EDITTYPE and EDITOFFSET, and is called
        /// after any change to them. Hours are taken modulo 720, so AM and PM share the 0 to 11
        /// hour range and the AM/PM word comes from EDITTYPE, not from EDITTIME. Example: 810 gives
        /// 810 mod 720 = 90, which is 1 hour and 30 minutes, shown as 1:30 PM when the type is 2.
        /// </summary>
        private void FNTIMEFEEDBACK (  SplusExecutionContext __context__ ) 
            { 
            ushort HOURS = 0;
            ushort MINUTES = 0;
            
            CrestronString TYPESTRING;
            // Ten-character ASCII buffer, long enough for either AFTER or BEFORE.
            TYPESTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
            
            
            __context__.SourceCodeLine = 189;
            // For astronomical types EDITTIME stays at or below 180, so this reduces to EDITTIME /
            // 60; 135 gives 2 hours and 15 minutes.
            HOURS = (ushort) ( Mod( EDITTIME , 720 ) / 60 ) ; 
            __context__.SourceCodeLine = 190;
            MINUTES = (ushort) ( Mod( EDITTIME , 60 ) ) ; 
            __context__.SourceCodeLine = 192;
            // Exactly one of the four type feedbacks is high for types 1 to 4; sunrise is type 4
            // and sunset is type 3, the reverse of their button order. Any other type leaves all
            // four low.
            EDIT_SCHEDULE_AM_FB  .Value = (ushort) ( Functions.BoolToInt ( EDITTYPE == 1 ) ) ; 
            __context__.SourceCodeLine = 193;
            EDIT_SCHEDULE_PM_FB  .Value = (ushort) ( Functions.BoolToInt ( EDITTYPE == 2 ) ) ; 
            __context__.SourceCodeLine = 194;
            EDIT_SCHEDULE_SUNRISE_FB  .Value = (ushort) ( Functions.BoolToInt ( EDITTYPE == 4 ) ) ; 
            __context__.SourceCodeLine = 195;
            EDIT_SCHEDULE_SUNSET_FB  .Value = (ushort) ( Functions.BoolToInt ( EDITTYPE == 3 ) ) ; 
            __context__.SourceCodeLine = 197;
            // Offsets 0 and 1 each light one of these two feedbacks; any other value lights
            // neither.
            EDIT_SCHEDULE_BEFORE_FB  .Value = (ushort) ( Functions.BoolToInt ( EDITOFFSET == 0 ) ) ; 
            __context__.SourceCodeLine = 198;
            EDIT_SCHEDULE_AFTER_FB  .Value = (ushort) ( Functions.BoolToInt ( EDITOFFSET == 1 ) ) ; 
            __context__.SourceCodeLine = 202;
            // The before/after selector only applies to offsets from sunset or sunrise, so it is
            // shown for types 3 and 4 and hidden for AM and PM.
            EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB  .Value = (ushort) ( Functions.BoolToInt ( (Functions.TestForTrue ( Functions.BoolToInt (EDITTYPE == 3) ) || Functions.TestForTrue ( Functions.BoolToInt (EDITTYPE == 4) )) ) ) ; 
            __context__.SourceCodeLine = 204;
            // Any nonzero offset counts as after for the text, which differs from the feedback
            // rule above for values other than 0 and 1.
            if ( Functions.TestForTrue  ( ( EDITOFFSET)  ) ) 
                {
                __context__.SourceCodeLine = 206;
                TYPESTRING  .UpdateValue ( "AFTER"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 209;
                TYPESTRING  .UpdateValue ( "BEFORE"  ) ; 
                }
            
            __context__.SourceCodeLine = 213;
            // There is no default case: for a type outside 1 to 4 the time text keeps its previous
            // contents. Minutes are padded to two digits and hours are not, so 65 minutes with
            // type 1 gives 1:05 AM.
            switch ((int)EDITTYPE)
            
                { 
                case (int)1 : 
                
                    {
                    __context__.SourceCodeLine = 221;
                    MakeString ( EDIT_SCHEDULE_TIME , "{0:d}:{1:d2} AM", (short)HOURS, (short)MINUTES) ; 
                    break; 
                    }
                
                case (int)2 : 
                
                    {
                    __context__.SourceCodeLine = 229;
                    MakeString ( EDIT_SCHEDULE_TIME , "{0:d}:{1:d2} PM", (short)HOURS, (short)MINUTES) ; 
                    break; 
                    }
                
                case (int)3 : 
                
                    {
                    __context__.SourceCodeLine = 237;
                    // Astronomical times print as the offset followed by the direction and event,
                    // e.g. EDITTIME 90 with offset 0 gives 1:30 BEFORE SUNSET; this format ends
                    // with a space that the sunrise format lacks.
                    MakeString ( EDIT_SCHEDULE_TIME , "{0:d}:{1:d2} {2} SUNSET ", (short)HOURS, (short)MINUTES, TYPESTRING) ; 
                    break; 
                    }
                
                case (int)4 : 
                
                    {
                    __context__.SourceCodeLine = 244;
                    MakeString ( EDIT_SCHEDULE_TIME , "{0:d}:{1:d2} {2} SUNRISE", (short)HOURS, (short)MINUTES, TYPESTRING) ; 
                    break; 
                    }
                
                } 
                
            
            }
            
        /// <summary>
        /// Flips one day bit: DAYNUMBER 1 to 7 maps to bit DAYNUMBER - 1, matching the layout
        /// FNDAYFEEDBACK reads. Example: EDITDAYS 5 (Monday and Wednesday) with DAYNUMBER 2 XORs in
        /// 2 and gives 7; pressing the same day again restores 5. The seven day handlers are its
        /// only callers, passing constants 1 to 7, and it refreshes only the day feedback.
        /// </summary>
        private void FNTOGGLEDAY (  SplusExecutionContext __context__, ushort DAYNUMBER ) 
            { 
            __context__.SourceCodeLine = 264;
            EDITDAYS = (ushort) ( EDITDAYS ^ ((1 << (DAYNUMBER - 1))) ) ; 
            __context__.SourceCodeLine = 266;
            FNDAYFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Loads the selected event into the working fields. ZONE is the index of the pressed zone
        /// button, and the same index picks the element of each request array. The request inputs
        /// are read only here, so a later change to them is not seen until the next zone press.
        /// Feedback is refreshed before the popup is raised, so the popup opens already showing the
        /// loaded values.
        /// </summary>
        private void FNEDITZONE (  SplusExecutionContext __context__, ushort ZONE ) 
            { 
            __context__.SourceCodeLine = 271;
            EDITZONE = (ushort) ( ZONE ) ; 
            __context__.SourceCodeLine = 272;
            EDITTIME = (ushort) ( EVENT_TIME_REQ[ EDITZONE ] .UshortValue ) ; 
            __context__.SourceCodeLine = 273;
            EDITDAYS = (ushort) ( EVENT_DAYS_REQ[ EDITZONE ] .UshortValue ) ; 
            __context__.SourceCodeLine = 274;
            EDITTYPE = (ushort) ( EVENT_TYPE_REQ[ EDITZONE ] .UshortValue ) ; 
            __context__.SourceCodeLine = 275;
            EDITOFFSET = (ushort) ( EVENT_OFFSET_REQ[ EDITZONE ] .UshortValue ) ; 
            __context__.SourceCodeLine = 277;
            FNDAYFEEDBACK ( __context__ ) ; 
            __context__.SourceCodeLine = 278;
            FNTIMEFEEDBACK ( __context__ ) ; 
            __context__.SourceCodeLine = 280;
            EDIT_POPUP_FB  .Value = (ushort) ( 1 ) ; 
            
            }
            
        /// <summary>
        /// Commits the working fields to the four feedback outputs of the event at EDITZONE and
        /// lowers the popup. Nothing is written back to the request inputs, so the edited values
        /// leave this module only through these outputs. Pressing close again without a new zone
        /// press writes the same values to the same zone again.
        /// </summary>
        private void FNEDITFINISHED (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 285;
            EDIT_POPUP_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 288;
            EVENT_TIME_FB [ EDITZONE]  .Value = (ushort) ( EDITTIME ) ; 
            __context__.SourceCodeLine = 289;
            EVENT_DAYS_FB [ EDITZONE]  .Value = (ushort) ( EDITDAYS ) ; 
            __context__.SourceCodeLine = 290;
            EVENT_TIMETYPE_FB [ EDITZONE]  .Value = (ushort) ( EDITTYPE ) ; 
            __context__.SourceCodeLine = 291;
            EVENT_OFFSET_FB [ EDITZONE]  .Value = (ushort) ( EDITOFFSET ) ; 
            
            }
            
        /// <summary>
        /// Switches to AM and moves a PM time into the morning half while keeping its clock
        /// reading: 810 (1:30 PM) becomes 90 (1:30 AM). A time already below 720, including an
        /// astronomical offset, is kept as is and read as a clock time.
        /// </summary>
        private void FNSETTOAM (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 297;
            EDITTYPE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 299;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTIME >= 720 ))  ) ) 
                {
                __context__.SourceCodeLine = 301;
                EDITTIME = (ushort) ( (EDITTIME - 720) ) ; 
                }
            
            __context__.SourceCodeLine = 304;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Mirror of FNSETTOAM: a time below 720 gets 720 added, so 90 becomes 810 (1:30 PM). A
        /// sunset offset such as 45 becomes 765, which displays as 0:45 PM.
        /// </summary>
        private void FNSETTOPM (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 309;
            EDITTYPE = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 311;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTIME < 720 ))  ) ) 
                {
                __context__.SourceCodeLine = 313;
                EDITTIME = (ushort) ( (EDITTIME + 720) ) ; 
                }
            
            __context__.SourceCodeLine = 316;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Switches to sunset and caps the time at 180. EDITTIME - (EDITTIME - 180) is just 180, so
        /// 810 becomes 180, shown as 3:00 BEFORE or AFTER SUNSET. Times below 180 are kept, so a
        /// clock time of 90 (1:30 AM) becomes a 1:30 offset.
        /// </summary>
        private void FNSETTOSUNSET (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 320;
            EDITTYPE = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 322;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTIME >= 180 ))  ) ) 
                {
                __context__.SourceCodeLine = 324;
                EDITTIME = (ushort) ( (EDITTIME - ((EDITTIME - 180))) ) ; 
                }
            
            __context__.SourceCodeLine = 327;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Same as FNSETTOSUNSET but with type 4. The 180 cap and the kept values below it work the
        /// same way, so switching between sunrise and sunset never changes the offset.
        /// </summary>
        private void FNSETTOSUNRISE (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 331;
            EDITTYPE = (ushort) ( 4 ) ; 
            __context__.SourceCodeLine = 332;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTIME >= 180 ))  ) ) 
                {
                __context__.SourceCodeLine = 334;
                EDITTIME = (ushort) ( (EDITTIME - ((EDITTIME - 180))) ) ; 
                }
            
            __context__.SourceCodeLine = 337;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Changes only the before/after flag and leaves EDITTIME and EDITTYPE alone. The flag can
        /// therefore be set while the type is AM or PM; it is still written out on close even
        /// though the selector is hidden.
        /// </summary>
        private void FNSETTOAFTER (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 345;
            EDITOFFSET = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 346;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Counterpart of FNSETTOAFTER that stores 0; the refresh updates both before/after
        /// feedbacks and, for astronomical types, the word in the time text.
        /// </summary>
        private void FNSETTOBEFORE (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 352;
            EDITOFFSET = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 353;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Adds 60 minutes with wraparound: astronomical types wrap within 180 minutes and clock
        /// types within a full day. Adding 1440 changes neither result because 1440 is a multiple
        /// of both 180 and 1440. Examples: type 4 at 150 gives (150 + 1500) mod 180 = 30, and type
        /// 1 at 1400 gives 2900 mod 1440 = 20. The type is not changed when a clock time crosses
        /// 720, so the AM/PM text and feedback follow EDITTYPE, not the hour.
        /// </summary>
        private void FNHOURUP (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 359;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTYPE >= 3 ))  ) ) 
                {
                __context__.SourceCodeLine = 361;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 + 60 ) , 180 ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 364;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 + 60 ) , 1440 ) ) ; 
                }
            
            __context__.SourceCodeLine = 366;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Subtracts 60 minutes. The added 1440 keeps the sum from going below zero for times under
        /// 60, and the modulo then brings it back into range. Examples: type 3 at 30 gives 1410 mod
        /// 180 = 150 (2:30), and type 2 at 750 gives 2130 mod 1440 = 690, below 720 while the type
        /// stays PM.
        /// </summary>
        private void FNHOURDOWN (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 372;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTYPE >= 3 ))  ) ) 
                {
                __context__.SourceCodeLine = 374;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 - 60 ) , 180 ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 378;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 - 60 ) , 1440 ) ) ; 
                }
            
            __context__.SourceCodeLine = 380;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Steps forward by 10 minutes while keeping any remainder the loaded value had, so 7 goes
        /// to 17, not 10. Type 1 at 1435 gives 2885 mod 1440 = 5. An astronomical type at 175 gives
        /// 1625 mod 180 = 5, and one at 180 after a cap gives 10.
        /// </summary>
        private void FNMINUTEUP (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 385;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTYPE >= 3 ))  ) ) 
                {
                __context__.SourceCodeLine = 387;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 + 10 ) , 180 ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 390;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 + 10 ) , 1440 ) ) ; 
                }
            
            __context__.SourceCodeLine = 393;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Steps back by 10 minutes, with the added 1440 again keeping the sum non-negative. Type 3
        /// at 5 gives 1435 mod 180 = 175 (2:55), and a clock time of 5 gives 1435.
        /// </summary>
        private void FNMINUTEDOWN (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 397;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( EDITTYPE >= 3 ))  ) ) 
                {
                __context__.SourceCodeLine = 399;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 - 10 ) , 180 ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 403;
                EDITTIME = (ushort) ( Mod( ( EDITTIME + 1440 - 10 ) , 1440 ) ) ; 
                }
            
            __context__.SourceCodeLine = 406;
            FNTIMEFEEDBACK ( __context__ ) ; 
            
            }
            
        /// <summary>
        /// Monday push handler. Like every handler below, it opens an execution context from the
        /// event, runs one function, passes any exception to ObjectCatchHandler, and always calls
        /// ObjectFinallyHandler with the same event arguments. Day 1 toggles bit 0 (value 1).
        /// </summary>
        object EDIT_SCHEDULE_MON_BUT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 414;
                FNTOGGLEDAY (  __context__, (ushort)( 1 )) ; 
                
            }
            catch(Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            return this;
            
        }
        
    /// <summary>
    /// Tuesday: day 2 toggles bit 1 (value 2) of EDITDAYS.
    /// </summary>
    object EDIT_SCHEDULE_TUE_BUT_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 419;
            FNTOGGLEDAY (  __context__, (ushort)( 2 )) ; 
            
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Wednesday: day 3 toggles bit 2 (value 4).
/// </summary>
object EDIT_SCHEDULE_WED_BUT_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 424;
        FNTOGGLEDAY (  __context__, (ushort)( 3 )) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Thursday: day 4 toggles bit 3 (value 8).
/// </summary>
object EDIT_SCHEDULE_THU_BUT_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 429;
        FNTOGGLEDAY (  __context__, (ushort)( 4 )) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Friday: day 5 toggles bit 4 (value 16).
/// </summary>
object EDIT_SCHEDULE_FRI_BUT_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 434;
        FNTOGGLEDAY (  __context__, (ushort)( 5 )) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Saturday: day 6 toggles bit 5 (value 32).
/// </summary>
object EDIT_SCHEDULE_SAT_BUT_OnPush_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 439;
        FNTOGGLEDAY (  __context__, (ushort)( 6 )) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Sunday: day 7 toggles bit 6 (value 64), the highest bit FNDAYFEEDBACK shows.
/// </summary>
object EDIT_SCHEDULE_SUN_BUT_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 444;
        FNTOGGLEDAY (  __context__, (ushort)( 7 )) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Hour plus: adds 60 minutes, wrapping at 180 for astronomical types and at 1440 otherwise.
/// </summary>
object EDIT_SCHEDULE_HOUR_PLUS_BUT_OnPush_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 449;
        FNHOURUP (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Hour minus: subtracts 60 minutes with the same wrap rules as hour plus.
/// </summary>
object EDIT_SCHEDULE_HOUR_MINUS_BUT_OnPush_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 454;
        FNHOURDOWN (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Minute plus: steps forward 10 minutes.
/// </summary>
object EDIT_SCHEDULE_MINUTE_PLUS_BUT_OnPush_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 459;
        FNMINUTEUP (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Minute minus: steps back 10 minutes.
/// </summary>
object EDIT_SCHEDULE_MINUTE_MINUS_BUT_OnPush_10 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 464;
        FNMINUTEDOWN (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// AM button: sets type 1 and folds a time of 720 or more back into the morning half.
/// </summary>
object EDIT_SCHEDULE_AM_BUT_OnPush_11 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 469;
        FNSETTOAM (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// PM button: sets type 2 and moves a time below 720 into the afternoon half.
/// </summary>
object EDIT_SCHEDULE_PM_BUT_OnPush_12 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 474;
        FNSETTOPM (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Sunrise button: sets type 4 and caps the time at 180.
/// </summary>
object EDIT_SCHEDULE_SUNRISE_BUT_OnPush_13 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 478;
        FNSETTOSUNRISE (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Sunset button: sets type 3 and caps the time at 180.
/// </summary>
object EDIT_SCHEDULE_SUNSET_BUT_OnPush_14 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 482;
        FNSETTOSUNSET (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Before button: stores offset 0 without touching the time or type.
/// </summary>
object EDIT_SCHEDULE_BEFORE_BUT_OnPush_15 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 486;
        FNSETTOBEFORE (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// After button: stores offset 1 without touching the time or type.
/// </summary>
object EDIT_SCHEDULE_AFTER_BUT_OnPush_16 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 490;
        FNSETTOAFTER (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// All 30 zone buttons share this handler, so GetLastModifiedArrayIndex is how it learns which
/// element was pushed. The index matches the [i + 1] positions used when the arrays were filled, so
/// zone 1 loads element 1 of each request array.
/// </summary>
object EDIT_ZONE_BUT_OnPush_17 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 498;
        FNEDITZONE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Close button: commits the edits for the current zone and lowers the popup; it does not clear
/// EDITZONE or the working fields.
/// </summary>
object EDIT_ZONE_CLOSE_BUT_OnPush_18 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 503;
        FNEDITFINISHED (  __context__  ) ; 
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
    }
    return this;
    
}

/// <summary>
/// Startup only waits for initialization to finish. No output is set here, so the feedbacks and
/// time text are not driven until the first zone press.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 511;
        WaitForInitializationComplete ( ) ; 
        
        
    }
    catch(Exception __e__)
    {
        ObjectCatchHandler(__e__);
    }
    finally
    {
        ObjectFinallyHandler();
    }
    return __obj__;
    }
    
/// <summary>
/// Builds the whole signal interface. Each input and output is created with its index constant and
/// added to the matching list under the same key, and array elements are filled at positions 1 to
/// 30. Only after every signal exists are the push handlers attached, and the empty NVRAM structure
/// is registered last.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    EDIT_SCHEDULE_HOUR_PLUS_BUT = new DigitalInput( EDIT_SCHEDULE_HOUR_PLUS_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_HOUR_PLUS_BUT__DigitalInput__, EDIT_SCHEDULE_HOUR_PLUS_BUT );
    
    EDIT_SCHEDULE_HOUR_MINUS_BUT = new DigitalInput( EDIT_SCHEDULE_HOUR_MINUS_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_HOUR_MINUS_BUT__DigitalInput__, EDIT_SCHEDULE_HOUR_MINUS_BUT );
    
    EDIT_SCHEDULE_MINUTE_PLUS_BUT = new DigitalInput( EDIT_SCHEDULE_MINUTE_PLUS_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_MINUTE_PLUS_BUT__DigitalInput__, EDIT_SCHEDULE_MINUTE_PLUS_BUT );
    
    EDIT_SCHEDULE_MINUTE_MINUS_BUT = new DigitalInput( EDIT_SCHEDULE_MINUTE_MINUS_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_MINUTE_MINUS_BUT__DigitalInput__, EDIT_SCHEDULE_MINUTE_MINUS_BUT );
    
    EDIT_SCHEDULE_AM_BUT = new DigitalInput( EDIT_SCHEDULE_AM_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_AM_BUT__DigitalInput__, EDIT_SCHEDULE_AM_BUT );
    
    EDIT_SCHEDULE_PM_BUT = new DigitalInput( EDIT_SCHEDULE_PM_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_PM_BUT__DigitalInput__, EDIT_SCHEDULE_PM_BUT );
    
    EDIT_SCHEDULE_SUNRISE_BUT = new DigitalInput( EDIT_SCHEDULE_SUNRISE_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_SUNRISE_BUT__DigitalInput__, EDIT_SCHEDULE_SUNRISE_BUT );
    
    EDIT_SCHEDULE_SUNSET_BUT = new DigitalInput( EDIT_SCHEDULE_SUNSET_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_SUNSET_BUT__DigitalInput__, EDIT_SCHEDULE_SUNSET_BUT );
    
    EDIT_SCHEDULE_BEFORE_BUT = new DigitalInput( EDIT_SCHEDULE_BEFORE_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_BEFORE_BUT__DigitalInput__, EDIT_SCHEDULE_BEFORE_BUT );
    
    EDIT_SCHEDULE_AFTER_BUT = new DigitalInput( EDIT_SCHEDULE_AFTER_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_AFTER_BUT__DigitalInput__, EDIT_SCHEDULE_AFTER_BUT );
    
    EDIT_ZONE_CLOSE_BUT = new DigitalInput( EDIT_ZONE_CLOSE_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_ZONE_CLOSE_BUT__DigitalInput__, EDIT_ZONE_CLOSE_BUT );
    
    EDIT_SCHEDULE_MON_BUT = new DigitalInput( EDIT_SCHEDULE_MON_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_MON_BUT__DigitalInput__, EDIT_SCHEDULE_MON_BUT );
    
    EDIT_SCHEDULE_TUE_BUT = new DigitalInput( EDIT_SCHEDULE_TUE_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_TUE_BUT__DigitalInput__, EDIT_SCHEDULE_TUE_BUT );
    
    EDIT_SCHEDULE_WED_BUT = new DigitalInput( EDIT_SCHEDULE_WED_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_WED_BUT__DigitalInput__, EDIT_SCHEDULE_WED_BUT );
    
    EDIT_SCHEDULE_THU_BUT = new DigitalInput( EDIT_SCHEDULE_THU_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_THU_BUT__DigitalInput__, EDIT_SCHEDULE_THU_BUT );
    
    EDIT_SCHEDULE_FRI_BUT = new DigitalInput( EDIT_SCHEDULE_FRI_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_FRI_BUT__DigitalInput__, EDIT_SCHEDULE_FRI_BUT );
    
    EDIT_SCHEDULE_SAT_BUT = new DigitalInput( EDIT_SCHEDULE_SAT_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_SAT_BUT__DigitalInput__, EDIT_SCHEDULE_SAT_BUT );
    
    EDIT_SCHEDULE_SUN_BUT = new DigitalInput( EDIT_SCHEDULE_SUN_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( EDIT_SCHEDULE_SUN_BUT__DigitalInput__, EDIT_SCHEDULE_SUN_BUT );
    
    // Each element receives its own index base + i together with the base, so element i + 1 sits
    // at input 18 + i; pushing zone 5 raises input 22.
    EDIT_ZONE_BUT = new InOutArray<DigitalInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EDIT_ZONE_BUT[i+1] = new DigitalInput( EDIT_ZONE_BUT__DigitalInput__ + i, EDIT_ZONE_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( EDIT_ZONE_BUT__DigitalInput__ + i, EDIT_ZONE_BUT[i+1] );
    }
    
    EDIT_SCHEDULE_AM_FB = new DigitalOutput( EDIT_SCHEDULE_AM_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_AM_FB__DigitalOutput__, EDIT_SCHEDULE_AM_FB );
    
    EDIT_SCHEDULE_PM_FB = new DigitalOutput( EDIT_SCHEDULE_PM_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_PM_FB__DigitalOutput__, EDIT_SCHEDULE_PM_FB );
    
    EDIT_SCHEDULE_SUNRISE_FB = new DigitalOutput( EDIT_SCHEDULE_SUNRISE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_SUNRISE_FB__DigitalOutput__, EDIT_SCHEDULE_SUNRISE_FB );
    
    EDIT_SCHEDULE_SUNSET_FB = new DigitalOutput( EDIT_SCHEDULE_SUNSET_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_SUNSET_FB__DigitalOutput__, EDIT_SCHEDULE_SUNSET_FB );
    
    EDIT_SCHEDULE_BEFORE_FB = new DigitalOutput( EDIT_SCHEDULE_BEFORE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_BEFORE_FB__DigitalOutput__, EDIT_SCHEDULE_BEFORE_FB );
    
    EDIT_SCHEDULE_AFTER_FB = new DigitalOutput( EDIT_SCHEDULE_AFTER_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_AFTER_FB__DigitalOutput__, EDIT_SCHEDULE_AFTER_FB );
    
    EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB = new DigitalOutput( EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB__DigitalOutput__, EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB );
    
    EDIT_SCHEDULE_MON_FB = new DigitalOutput( EDIT_SCHEDULE_MON_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_MON_FB__DigitalOutput__, EDIT_SCHEDULE_MON_FB );
    
    EDIT_SCHEDULE_TUE_FB = new DigitalOutput( EDIT_SCHEDULE_TUE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_TUE_FB__DigitalOutput__, EDIT_SCHEDULE_TUE_FB );
    
    EDIT_SCHEDULE_WED_FB = new DigitalOutput( EDIT_SCHEDULE_WED_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_WED_FB__DigitalOutput__, EDIT_SCHEDULE_WED_FB );
    
    EDIT_SCHEDULE_THU_FB = new DigitalOutput( EDIT_SCHEDULE_THU_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_THU_FB__DigitalOutput__, EDIT_SCHEDULE_THU_FB );
    
    EDIT_SCHEDULE_FRI_FB = new DigitalOutput( EDIT_SCHEDULE_FRI_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_FRI_FB__DigitalOutput__, EDIT_SCHEDULE_FRI_FB );
    
    EDIT_SCHEDULE_SAT_FB = new DigitalOutput( EDIT_SCHEDULE_SAT_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_SAT_FB__DigitalOutput__, EDIT_SCHEDULE_SAT_FB );
    
    EDIT_SCHEDULE_SUN_FB = new DigitalOutput( EDIT_SCHEDULE_SUN_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_SCHEDULE_SUN_FB__DigitalOutput__, EDIT_SCHEDULE_SUN_FB );
    
    EDIT_POPUP_FB = new DigitalOutput( EDIT_POPUP_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( EDIT_POPUP_FB__DigitalOutput__, EDIT_POPUP_FB );
    
    // Element i + 1 of each request array is input base + i; for example, the days request for
    // zone 5 is analog input 34.
    EVENT_TIME_REQ = new InOutArray<AnalogInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_TIME_REQ[i+1] = new AnalogInput( EVENT_TIME_REQ__AnalogSerialInput__ + i, EVENT_TIME_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( EVENT_TIME_REQ__AnalogSerialInput__ + i, EVENT_TIME_REQ[i+1] );
    }
    
    EVENT_DAYS_REQ = new InOutArray<AnalogInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_DAYS_REQ[i+1] = new AnalogInput( EVENT_DAYS_REQ__AnalogSerialInput__ + i, EVENT_DAYS_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( EVENT_DAYS_REQ__AnalogSerialInput__ + i, EVENT_DAYS_REQ[i+1] );
    }
    
    EVENT_TYPE_REQ = new InOutArray<AnalogInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_TYPE_REQ[i+1] = new AnalogInput( EVENT_TYPE_REQ__AnalogSerialInput__ + i, EVENT_TYPE_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( EVENT_TYPE_REQ__AnalogSerialInput__ + i, EVENT_TYPE_REQ[i+1] );
    }
    
    EVENT_OFFSET_REQ = new InOutArray<AnalogInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_OFFSET_REQ[i+1] = new AnalogInput( EVENT_OFFSET_REQ__AnalogSerialInput__ + i, EVENT_OFFSET_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( EVENT_OFFSET_REQ__AnalogSerialInput__ + i, EVENT_OFFSET_REQ[i+1] );
    }
    
    // Feedback arrays are filled the same way at their own bases; the time feedback for zone 1 is
    // output 1 because output 0 is taken by the time text.
    EVENT_TIME_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_TIME_FB[i+1] = new AnalogOutput( EVENT_TIME_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_TIME_FB__AnalogSerialOutput__ + i, EVENT_TIME_FB[i+1] );
    }
    
    EVENT_TIMETYPE_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_TIMETYPE_FB[i+1] = new AnalogOutput( EVENT_TIMETYPE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_TIMETYPE_FB__AnalogSerialOutput__ + i, EVENT_TIMETYPE_FB[i+1] );
    }
    
    EVENT_OFFSET_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_OFFSET_FB[i+1] = new AnalogOutput( EVENT_OFFSET_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_OFFSET_FB__AnalogSerialOutput__ + i, EVENT_OFFSET_FB[i+1] );
    }
    
    EVENT_DAYS_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_DAYS_FB[i+1] = new AnalogOutput( EVENT_DAYS_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_DAYS_FB__AnalogSerialOutput__ + i, EVENT_DAYS_FB[i+1] );
    }
    
    // The time text gets index 0 of the shared output range, below the four feedback arrays, and
    // is registered in the string output list rather than the analog one.
    EDIT_SCHEDULE_TIME = new StringOutput( EDIT_SCHEDULE_TIME__AnalogSerialOutput__, this );
    m_StringOutputList.Add( EDIT_SCHEDULE_TIME__AnalogSerialOutput__, EDIT_SCHEDULE_TIME );
    
    
    // Only pushes are handled; no button has a release handler, so holding a button has the same
    // effect as a single press.
    EDIT_SCHEDULE_MON_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_MON_BUT_OnPush_0, false ) );
    EDIT_SCHEDULE_TUE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_TUE_BUT_OnPush_1, false ) );
    EDIT_SCHEDULE_WED_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_WED_BUT_OnPush_2, false ) );
    EDIT_SCHEDULE_THU_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_THU_BUT_OnPush_3, false ) );
    EDIT_SCHEDULE_FRI_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_FRI_BUT_OnPush_4, false ) );
    EDIT_SCHEDULE_SAT_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_SAT_BUT_OnPush_5, false ) );
    EDIT_SCHEDULE_SUN_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_SUN_BUT_OnPush_6, false ) );
    EDIT_SCHEDULE_HOUR_PLUS_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_HOUR_PLUS_BUT_OnPush_7, false ) );
    EDIT_SCHEDULE_HOUR_MINUS_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_HOUR_MINUS_BUT_OnPush_8, false ) );
    EDIT_SCHEDULE_MINUTE_PLUS_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_MINUTE_PLUS_BUT_OnPush_9, false ) );
    EDIT_SCHEDULE_MINUTE_MINUS_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_MINUTE_MINUS_BUT_OnPush_10, false ) );
    EDIT_SCHEDULE_AM_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_AM_BUT_OnPush_11, false ) );
    EDIT_SCHEDULE_PM_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_PM_BUT_OnPush_12, false ) );
    EDIT_SCHEDULE_SUNRISE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_SUNRISE_BUT_OnPush_13, false ) );
    EDIT_SCHEDULE_SUNSET_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_SUNSET_BUT_OnPush_14, false ) );
    EDIT_SCHEDULE_BEFORE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_BEFORE_BUT_OnPush_15, false ) );
    EDIT_SCHEDULE_AFTER_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_SCHEDULE_AFTER_BUT_OnPush_16, false ) );
    // One handler instance is attached per zone element, and every one of them calls the same
    // method.
    for( uint i = 0; i < 30; i++ )
        EDIT_ZONE_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_ZONE_BUT_OnPush_17, false ) );
        
    EDIT_ZONE_CLOSE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( EDIT_ZONE_CLOSE_BUT_OnPush_18, false ) );
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// No SIMPL# setup is done; all setup happens in LogosSplusInitialize.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to the base class; signals
/// are created later in LogosSplusInitialize, not here.
/// </summary>
public UserModuleClass_MEGASCHEDULEREDITOR_ASTRO ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of a bool; Wait takes its timeout in
/// milliseconds.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public new void Close() { base.Close(); }
    public new int Reset() { return base.Reset() ? 1 : 0; }
    public new int Set() { return base.Set() ? 1 : 0; }
    public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}

/// <summary>
/// Applies the same bool-to-int wrapping to CMutex; Close and ReleaseMutex pass straight through to
/// the base.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}

/// <summary>
/// Returns 1 for null and 0 for any other object.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }


}
}
