/*
 * Runs a 30-zone scheduler. Each zone keeps a time, a type, a before/after flag, a day mask and an
 * active flag in nonvolatile arrays indexed 1 to 30. The input handlers write each requested value
 * into those arrays, recalculate the sun-relative times through FNUPDATEASTRO where needed, and
 * send the stored value and its formatted text back on the matching outputs. FunctionMain
 * publishes all stored state and, after a startup wait, calls FNUPDATE, which rearms itself to run
 * just after each minute boundary. On each new minute FNCHECKSCHEDULE matches every active zone's
 * minute of day against the clock and pulses that zone's trigger output when today's bit is set in
 * its day mask.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_MEGASCHEDULER_ASTRO
{
    public class UserModuleClass_MEGASCHEDULER_ASTRO : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Each constant is the first signal number of its group, and a group of 30 takes that
        /// number plus 0 to 29. For example, EVENT_TIME_REQ uses analog inputs 4 to 33, and
        /// EVENT_TYPE_REQ starts right after it at 34.
        /// </summary>
        const uint ZONE_ACTIVE_BUT__DigitalInput__ = 0;
        const uint SUNRISE_TIME_HOUR__AnalogSerialInput__ = 0;
        const uint SUNRISE_TIME_MIN__AnalogSerialInput__ = 1;
        const uint SUNSET_TIME_HOUR__AnalogSerialInput__ = 2;
        const uint SUNSET_TIME_MIN__AnalogSerialInput__ = 3;
        const uint EVENT_TIME_REQ__AnalogSerialInput__ = 4;
        const uint EVENT_TYPE_REQ__AnalogSerialInput__ = 34;
        const uint EVENT_OFFSET_REQ__AnalogSerialInput__ = 64;
        const uint EVENT_DAYS_REQ__AnalogSerialInput__ = 94;
        /// <summary>
        /// Output groups are numbered the same way: digital outputs 0–29 and 30–59, analog outputs
        /// in blocks of 30 from 0 to 119, and the two string groups continuing at 120 and 150.
        /// </summary>
        const uint ZONE_ACTIVE_FB__DigitalOutput__ = 0;
        const uint ZONE_TRIGGER_FB__DigitalOutput__ = 30;
        const uint EVENT_TIME_FB__AnalogSerialOutput__ = 0;
        const uint EVENT_DAYS_FB__AnalogSerialOutput__ = 30;
        const uint EVENT_TYPE_FB__AnalogSerialOutput__ = 60;
        const uint EVENT_OFFSET_FB__AnalogSerialOutput__ = 90;
        const uint ZONE_TIME_ADJUSTED__AnalogSerialOutput__ = 120;
        const uint ZONE_TIME__AnalogSerialOutput__ = 150;
        
        InOutArray<DigitalInput> ZONE_ACTIVE_BUT;
        AnalogInput SUNRISE_TIME_HOUR;
        AnalogInput SUNRISE_TIME_MIN;
        AnalogInput SUNSET_TIME_HOUR;
        AnalogInput SUNSET_TIME_MIN;
        InOutArray<AnalogInput> EVENT_TIME_REQ;
        InOutArray<AnalogInput> EVENT_TYPE_REQ;
        InOutArray<AnalogInput> EVENT_OFFSET_REQ;
        InOutArray<AnalogInput> EVENT_DAYS_REQ;
        InOutArray<DigitalOutput> ZONE_ACTIVE_FB;
        InOutArray<DigitalOutput> ZONE_TRIGGER_FB;
        InOutArray<AnalogOutput> EVENT_TIME_FB;
        InOutArray<AnalogOutput> EVENT_DAYS_FB;
        InOutArray<AnalogOutput> EVENT_TYPE_FB;
        InOutArray<AnalogOutput> EVENT_OFFSET_FB;
        InOutArray<StringOutput> ZONE_TIME_ADJUSTED;
        InOutArray<StringOutput> ZONE_TIME;
        /// <summary>
        /// Holds only the minute part (0–59) of the last clock reading that ran a schedule check.
        /// Comparing against it stops a second tick inside the same minute from pulsing triggers
        /// twice.
        /// </summary>
        ushort LASTACTIVEMINUTE = 0;
        /// <summary>
        /// Delegate for the repeating per-minute wait. FNUPDATE passes it to CreateWait on every
        /// run, which keeps the chain going.
        /// </summary>
        WaitFunction UPDATEWAIT_Callback;
        /// <summary>
        /// Delegate for the one-shot startup wait created at the end of FunctionMain.
        /// </summary>
        WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
        /// <summary>
        /// Holds all schedule state. It is created in LogosSplusInitialize before any handler is
        /// registered, so every handler can rely on the arrays existing.
        /// </summary>
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Sets zone ZONE's active feedback to its stored flag, so the digital output follows
        /// EVENTACTIVE as 0 or nonzero.
        /// </summary>
        private void FNZONEACTIVEFEEDBACK ( SplusExecutionContext __context__, ushort ZONE ) 
            { 
            __context__.SourceCodeLine = 115;
            ZONE_ACTIVE_FB [ ZONE]  .Value = (int) ( _SplusNVRAM.EVENTACTIVE[ ZONE ] ) ; 
            }
            
        /// <summary>
        /// Refreshes active feedback for zones 1 to 30. Index 0 of the arrays is never used.
        /// </summary>
        private void FNALLZONEACTIVEFEEDBACK ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            __context__.SourceCodeLine = 122;
            for ( I = 1 ; I <= 30 ; I++ ) 
                { 
                __context__.SourceCodeLine = 124;
                FNZONEACTIVEFEEDBACK (  __context__ , I ) ; 
                __context__.SourceCodeLine = 122;
                } 
            }
            
        /// <summary>
        /// Publishes a zone's raw time on EVENT_TIME_FB and builds two texts from EVENTTIME and
        /// EVENTTIMEADJUSTED: ZONE_TIME describes the setting, and ZONE_TIME_ADJUSTED shows the
        /// real clock time for sun-relative types.
        /// </summary>
        private void FNZONETIMEFEEDBACK ( SplusExecutionContext __context__, ushort ZONE ) 
            { 
            ushort HOUR = 0;
            ushort MINUTE = 0;
            ushort ADJUSTEDHOUR = 0;
            ushort ADJUSTEDMINUTE = 0;
            CrestronString OFFSETTEXT = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
            
            __context__.SourceCodeLine = 140;
            // The raw minute count goes out unformatted. For types 3 and 4 it is the offset, not a
            // clock time.
            EVENT_TIME_FB [ ZONE]  .Value = (ushort) ( _SplusNVRAM.EVENTTIME[ ZONE ] ) ; 
            __context__.SourceCodeLine = 144;
            // Reducing mod 720 folds the afternoon into a 12-hour clock. For example, 810 gives
            // 810 mod 720 = 90, so HOUR is 1 and MINUTE is 30, and type 2 then shows "1:30 PM". A
            // value from 0 to 59, or from 720 to 779, gives HOUR 0.
            HOUR = (ushort) ( Mod( _SplusNVRAM.EVENTTIME[ ZONE ] , 720 ) / 60 ) ; 
            __context__.SourceCodeLine = 145;
            MINUTE = (ushort) ( Mod( _SplusNVRAM.EVENTTIME[ ZONE ] , 60 ) ) ; 
            __context__.SourceCodeLine = 147;
            // The same 12-hour split is applied to the computed sun-relative time. For example,
            // 1215 mod 720 = 495 gives 8:15.
            ADJUSTEDHOUR = (ushort) ( Mod( _SplusNVRAM.EVENTTIMEADJUSTED[ ZONE ] , 720 ) / 60 ) ; 
            __context__.SourceCodeLine = 148;
            ADJUSTEDMINUTE = (ushort) ( Mod( _SplusNVRAM.EVENTTIMEADJUSTED[ ZONE ] , 60 ) ) ; 
            __context__.SourceCodeLine = 161;
            // Any nonzero EVENTOFFSET is treated as "after" the sun event, and zero as "before".
            // FNUPDATEASTRO uses the same test to choose between adding and subtracting.
            if ( Functions.TestForTrue  ( _SplusNVRAM.EVENTOFFSET[ ZONE ] ) ) 
                { 
                __context__.SourceCodeLine = 163;
                OFFSETTEXT  .UpdateValue ( "AFTER"  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 166;
                OFFSETTEXT  .UpdateValue ( "BEFORE"  ) ; 
                } 
            
            __context__.SourceCodeLine = 170;
            // Types 1 to 4 each produce text. Any other type value matches no branch, which leaves
            // both string outputs as they were, while EVENT_TIME_FB above is still updated.
            int TYPE = (int) ( _SplusNVRAM.EVENTTYPE[ ZONE ] );
            if ( Functions.TestForTrue  ( TYPE == 1 ) ) 
                { 
                __context__.SourceCodeLine = 178;
                // Types 1 and 2 differ only in the AM or PM suffix. FNCHECKSCHEDULE matches both
                // against the raw EVENTTIME as a minute of day, so the suffix here does not change
                // when the zone fires.
                MakeString ( ZONE_TIME [ ZONE] , "{0:d}:{1:d2} AM" , (short)HOUR, (short)MINUTE ) ; 
                __context__.SourceCodeLine = 179;
                // Fixed-time zones have no separate time for today, so a placeholder is written
                // and any earlier sun-relative text is overwritten.
                MakeString ( ZONE_TIME_ADJUSTED [ ZONE] , "Time today : ----" ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( TYPE == 2 ) ) 
                { 
                __context__.SourceCodeLine = 186;
                MakeString ( ZONE_TIME [ ZONE] , "{0:d}:{1:d2} PM" , (short)HOUR, (short)MINUTE ) ; 
                __context__.SourceCodeLine = 187;
                MakeString ( ZONE_TIME_ADJUSTED [ ZONE] , "Time today : ----" ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( TYPE == 3 ) ) 
                { 
                __context__.SourceCodeLine = 195;
                // Here HOUR and MINUTE describe the offset length. For example, an EVENTTIME of 30
                // with a nonzero offset flag reads "0:30 AFTER SUNSET ".
                MakeString ( ZONE_TIME [ ZONE] , "{0:d}:{1:d2} {2} SUNSET " , (short)HOUR, (short)MINUTE, OFFSETTEXT ) ; 
                __context__.SourceCodeLine = 196;
                // The PM suffix is fixed text, whatever value EVENTTIMEADJUSTED holds.
                MakeString ( ZONE_TIME_ADJUSTED [ ZONE] , "Time today : {0:d}:{1:d2} PM" , (short)ADJUSTEDHOUR, (short)ADJUSTEDMINUTE ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( TYPE == 4 ) ) 
                { 
                __context__.SourceCodeLine = 204;
                // Sunrise zones mirror the sunset branch, with the adjusted time labelled AM.
                MakeString ( ZONE_TIME [ ZONE] , "{0:d}:{1:d2} {2} SUNRISE" , (short)HOUR, (short)MINUTE, OFFSETTEXT ) ; 
                __context__.SourceCodeLine = 205;
                MakeString ( ZONE_TIME_ADJUSTED [ ZONE] , "Time today : {0:d}:{1:d2} AM" , (short)ADJUSTEDHOUR, (short)ADJUSTEDMINUTE ) ; 
                } 
            
            }
            
        private void FNALLZONETIMEFEEDBACK ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            __context__.SourceCodeLine = 225;
            for ( I = 1 ; I <= 30 ; I++ ) 
                { 
                __context__.SourceCodeLine = 227;
                FNZONETIMEFEEDBACK (  __context__ , I ) ; 
                __context__.SourceCodeLine = 225;
                } 
            }
            
        /// <summary>
        /// Echoes the stored day bitmask on the zone's analog output.
        /// </summary>
        private void FNZONEDAYSFEEDBACK ( SplusExecutionContext __context__, ushort ZONE ) 
            { 
            __context__.SourceCodeLine = 233;
            EVENT_DAYS_FB [ ZONE]  .Value = (ushort) ( _SplusNVRAM.EVENTDAYS[ ZONE ] ) ; 
            }
            
        /// <summary>
        /// Echoes the stored type number (1–4 produce text) on the zone's analog output.
        /// </summary>
        private void FNZONETIMETYPEFEEDBACK ( SplusExecutionContext __context__, ushort ZONE ) 
            { 
            __context__.SourceCodeLine = 239;
            EVENT_TYPE_FB [ ZONE]  .Value = (ushort) ( _SplusNVRAM.EVENTTYPE[ ZONE ] ) ; 
            }
            
        /// <summary>
        /// Echoes the stored before/after flag on the zone's analog output.
        /// </summary>
        private void FNZONEOFFSETFEEDBACK ( SplusExecutionContext __context__, ushort ZONE ) 
            { 
            __context__.SourceCodeLine = 244;
            EVENT_OFFSET_FB [ ZONE]  .Value = (ushort) ( _SplusNVRAM.EVENTOFFSET[ ZONE ] ) ; 
            }
            
        /// <summary>
        /// Refreshes the day-mask feedback for zones 1 to 30 during startup.
        /// </summary>
        private void FNALLZONEDAYSFEEDBACK ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            __context__.SourceCodeLine = 253;
            for ( I = 1 ; I <= 30 ; I++ ) 
                { 
                __context__.SourceCodeLine = 255;
                FNZONEDAYSFEEDBACK (  __context__ , I ) ; 
                __context__.SourceCodeLine = 253;
                } 
            }
            
        /// <summary>
        /// Called at most once per new clock minute, from FNUPDATE, with the minute of day
        /// (0–1439). It scans all 30 zones and pulses each trigger whose time, active flag and day
        /// bit all match.
        /// </summary>
        private void FNCHECKSCHEDULE ( SplusExecutionContext __context__, ushort MINUTEOFDAY ) 
            { 
            ushort I = 0;
            ushort DAY = 0;
            ushort EVENTMINUTE = 0;
            
            __context__.SourceCodeLine = 269;
            for ( I = 1 ; I <= 30 ; I++ ) 
                { 
                __context__.SourceCodeLine = 273;
                // Sun-relative zones fire at their computed time. All other types fire at
                // EVENTTIME read directly as a minute of day.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue ( Functions.BoolToInt( _SplusNVRAM.EVENTTYPE[ I ] == 3 )) || Functions.TestForTrue( Functions.BoolToInt( _SplusNVRAM.EVENTTYPE[ I ] == 4 )) )) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 276;
                    EVENTMINUTE = (ushort) ( _SplusNVRAM.EVENTTIMEADJUSTED[ I ] ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 280;
                    EVENTMINUTE = (ushort) ( _SplusNVRAM.EVENTTIME[ I ] ) ; 
                    } 
                
                __context__.SourceCodeLine = 284;
                // The match is exact equality, so a zone fires only in the single minute its time
                // names, and only while its active flag is nonzero.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue ( Functions.BoolToInt( MINUTEOFDAY == EVENTMINUTE )) && Functions.TestForTrue( _SplusNVRAM.EVENTACTIVE[ I ] )) )) ) ) 
                    { 
                    __context__.SourceCodeLine = 286;
                    // Shifts the platform day number by six, mod 7, so day number 1 maps to bit 0
                    // and day number 0 maps to bit 6. For example, day 3 gives (3+6) mod 7 = 2.
                    DAY = (ushort) ( Mod( (Functions.GetDayOfWeekNum() + 6) , 7 ) ) ; 
                    __context__.SourceCodeLine = 289;
                    // EVENTDAYS is a bitmask with one bit per day. For example, a mask of 31 (bits
                    // 0–4) fires on day numbers 1 through 5, and 0 blocks every day.
                    if ( Functions.TestForTrue  ( ( _SplusNVRAM.EVENTDAYS[ I ] & (1 << DAY) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 291;
                        // The trigger is a short pulse of 10 hundredths of a second, not a level,
                        // so a downstream program must react to its rising edge.
                        Functions.Pulse ( 10, ZONE_TRIGGER_FB [ I] ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 269;
                } 
            }
            
        /// <summary>
        /// Recalculates EVENTTIMEADJUSTED for every zone of type 3 or 4 from the stored SUNSET or
        /// SUNRISE and the zone's EVENTTIME offset. It runs on each minute tick and after any input
        /// that changes a type, offset, time or sun time.
        /// </summary>
        private void FNUPDATEASTRO ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            __context__.SourceCodeLine = 300;
            for ( I = 1 ; I <= 30 ; I++ ) 
                { 
                __context__.SourceCodeLine = 303;
                // Type 3 is relative to SUNSET. Before-offsets subtract from it, for example 1185
                // − 45 = 1140 (19:00).
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.EVENTTYPE[ I ] == 3 ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 305;
                    if ( Functions.TestForTrue  ( _SplusNVRAM.EVENTOFFSET[ I ] ) ) 
                        { 
                        __context__.SourceCodeLine = 307;
                        // The offset added to or taken from sunset is the stored EVENTTIME. For
                        // example, sunset at 1185 with an EVENTTIME of 30 and a nonzero
                        // EVENTOFFSET gives 1215 (20:15).
                        _SplusNVRAM.EVENTTIMEADJUSTED [ I] = (ushort) ( (_SplusNVRAM.SUNSET + _SplusNVRAM.EVENTTIME[ I ]) ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 311;
                        _SplusNVRAM.EVENTTIMEADJUSTED [ I] = (ushort) ( (_SplusNVRAM.SUNSET - _SplusNVRAM.EVENTTIME[ I ]) ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 317;
                    // Type 4 is relative to SUNRISE. Zones of any other type keep whatever
                    // EVENTTIMEADJUSTED they already hold, and FNCHECKSCHEDULE ignores that value
                    // for them.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.EVENTTYPE[ I ] == 4 ) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 319;
                        if ( Functions.TestForTrue  ( _SplusNVRAM.EVENTOFFSET[ I ] ) ) 
                            { 
                            __context__.SourceCodeLine = 321;
                            _SplusNVRAM.EVENTTIMEADJUSTED [ I] = (ushort) ( (_SplusNVRAM.SUNRISE + _SplusNVRAM.EVENTTIME[ I ]) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 325;
                            _SplusNVRAM.EVENTTIMEADJUSTED [ I] = (ushort) ( (_SplusNVRAM.SUNRISE - _SplusNVRAM.EVENTTIME[ I ]) ) ; 
                            } 
                        
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 300;
                } 
            }
            
        /// <summary>
        /// Runs once per wait cycle: it reads the clock, refreshes sun-relative times, runs the
        /// schedule check on a new minute and then schedules its own next run.
        /// </summary>
        private void FNUPDATE ( SplusExecutionContext __context__ ) 
            { 
            ushort MINUTE = 0;
            ushort HOUR = 0;
            
            __context__.SourceCodeLine = 344;
            // The returned value is discarded. The seconds value that the rearm delay needs is
            // read again at the end.
            Functions.GetSecondsNum ( ) ; 
            __context__.SourceCodeLine = 345;
            MINUTE = (ushort) ( Functions.GetMinutesNum() ) ; 
            __context__.SourceCodeLine = 346;
            HOUR = (ushort) ( Functions.GetHourNum() ) ; 
            __context__.SourceCodeLine = 348;
            // Refreshing the sun-relative times on every tick also picks up a new day's sun times.
            FNUPDATEASTRO (  __context__  ) ; 
            __context__.SourceCodeLine = 351;
            // Only the minute part is compared. The startup value of 99 can never equal 0–59, so
            // the first call after FunctionMain always runs a check.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MINUTE != LASTACTIVEMINUTE ) ) ) ) 
                { 
                __context__.SourceCodeLine = 353;
                LASTACTIVEMINUTE = (ushort) ( MINUTE ) ; 
                __context__.SourceCodeLine = 355;
                // Builds the minute of day from the clock. For example, 18:45 gives 45 + 60 × 18 =
                // 1125, on the same 0–1439 scale as EVENTTIME and EVENTTIMEADJUSTED.
                FNCHECKSCHEDULE (  __context__ , (ushort)( (MINUTE + (60 * HOUR)) )) ; 
                } 
            
            __context__.SourceCodeLine = 359;
            // The delay is in hundredths of a second and aims for just after the next minute
            // boundary. For example, at 18:45:20 it is (60 − 20 + 1) × 100 = 4100, so the next run
            // falls at 18:46:01. The second's margin keeps the next reading inside the new minute.
            CreateWait ( "UPDATEWAIT" , ((60 - Functions.GetSecondsNum()) + 1) * 100 , UPDATEWAIT_Callback ) ;
            }
            
        /// <summary>
        /// Any change to the sunset hour recalculates SUNSET as hour × 60 + minute using the
        /// current value of both inputs, then recomputes all adjusted times and redraws every
        /// zone's text.
        /// </summary>
        object SUNSET_TIME_HOUR_OnChange_0(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 373;
                // For example, a sunset hour of 20 with minute 5 stores 1205.
                _SplusNVRAM.SUNSET = (ushort) ( SUNSET_TIME_HOUR  .UshortValue * 60 + SUNSET_TIME_MIN  .UshortValue ) ; 
                __context__.SourceCodeLine = 375;
                FNUPDATEASTRO (  __context__  ) ; 
                FNALLZONETIMEFEEDBACK (  __context__  ) ; 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Same recalculation as the hour handler, so the sunset hour and minute can arrive in either
    /// order and the last one to arrive settles SUNSET.
    /// </summary>
    object SUNSET_TIME_MIN_OnChange_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 382;
            _SplusNVRAM.SUNSET = (ushort) ( SUNSET_TIME_HOUR  .UshortValue * 60 + SUNSET_TIME_MIN  .UshortValue ) ; 
            __context__.SourceCodeLine = 384;
            FNUPDATEASTRO (  __context__  ) ; 
            FNALLZONETIMEFEEDBACK (  __context__  ) ; 
            
            }
            
            catch ( Exception e )
             { ObjectCatchHandler ( e ); }
            finally
             { ObjectFinallyHandler ( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Sunrise counterpart of the sunset handlers. For example, hour 6 and minute 30 store
        /// SUNRISE = 390.
        /// </summary>
        object SUNRISE_TIME_HOUR_OnChange_2(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 392;
                _SplusNVRAM.SUNRISE = (ushort) ( SUNRISE_TIME_HOUR  .UshortValue * 60 + SUNRISE_TIME_MIN  .UshortValue ) ; 
                __context__.SourceCodeLine = 394;
                FNUPDATEASTRO (  __context__  ) ; 
                FNALLZONETIMEFEEDBACK (  __context__  ) ; 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Same calculation as the sunrise hour handler, triggered by the minute input.
    /// </summary>
    object SUNRISE_TIME_MIN_OnChange_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 401;
            _SplusNVRAM.SUNRISE = (ushort) ( SUNRISE_TIME_HOUR  .UshortValue * 60 + SUNRISE_TIME_MIN  .UshortValue ) ; 
            __context__.SourceCodeLine = 403;
            FNUPDATEASTRO (  __context__  ) ; 
            FNALLZONETIMEFEEDBACK (  __context__  ) ; 
            
            }
            
            catch ( Exception e )
             { ObjectCatchHandler ( e ); }
            finally
             { ObjectFinallyHandler ( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Handles a new time request for one zone. FNZONETIMEFEEDBACK then republishes that zone's
        /// raw value and both texts.
        /// </summary>
        object EVENT_TIME_REQ_OnChange_4(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 413;
                // Identifies which of the 30 array inputs changed. The 1-based index is used
                // directly on both the arrays and the signals.
                I = (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 415;
                // The request is stored for every type: the clock minute, or for sun-relative
                // zones the offset, from which the adjusted times of every zone are recalculated.
                _SplusNVRAM.EVENTTIME [ I] = (ushort) ( EVENT_TIME_REQ[ I ] .UshortValue ) ; 
                // Fixed-time zones skip the recalculation, because their adjusted value is never
                // read.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue ( Functions.BoolToInt( _SplusNVRAM.EVENTTYPE[ I] == 3 )) || Functions.TestForTrue( Functions.BoolToInt( _SplusNVRAM.EVENTTYPE[ I] == 4 )) )) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 417;
                    FNUPDATEASTRO (  __context__  ) ; 
                    } 
                
                __context__.SourceCodeLine = 423;
                // Only this zone's text is refreshed, since the other zones' inputs did not
                // change.
                FNZONETIMEFEEDBACK (  __context__ , I ) ; 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Stores a zone's day bitmask exactly as received and echoes it. The mask is applied at the
    /// next schedule match.
    /// </summary>
    object EVENT_DAYS_REQ_OnChange_5(Object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 430;
            I = (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 432;
            // The raw analog value is kept. Bits above bit 6 are stored too, but FNCHECKSCHEDULE
            // never tests them.
            _SplusNVRAM.EVENTDAYS [ I] = (ushort) ( EVENT_DAYS_REQ[ I ] .UshortValue ) ; 
            __context__.SourceCodeLine = 433;
            FNZONEDAYSFEEDBACK (  __context__ , I ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Stores a zone's type. Because both the computed time and the text depend on the type, the
/// recalculation runs before the type and time feedback are sent.
/// </summary>
object EVENT_TYPE_REQ_OnChange_6(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 439;
        I = (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 441;
        // A zone switched to a sun type gets its adjusted time before it is shown.
        _SplusNVRAM.EVENTTYPE [ I] = (ushort) ( EVENT_TYPE_REQ[ I ] .UshortValue ) ; 
        FNUPDATEASTRO (  __context__  ) ; 
        __context__.SourceCodeLine = 442;
        // The type feedback goes out before the text, so both reflect the new type.
        FNZONETIMETYPEFEEDBACK (  __context__ , I ) ; 
        __context__.SourceCodeLine = 443;
        FNZONETIMEFEEDBACK (  __context__ , I ) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Stores the before/after flag for a zone, recalculates the adjusted times, then echoes the flag
/// and redraws the zone text with BEFORE or AFTER.
/// </summary>
object EVENT_OFFSET_REQ_OnChange_7(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 450;
        I = (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 452;
        // Any nonzero value counts as "after" wherever the flag is tested.
        _SplusNVRAM.EVENTOFFSET [ I] = (ushort) ( EVENT_OFFSET_REQ[ I ] .UshortValue ) ; 
        FNUPDATEASTRO (  __context__  ) ; 
        __context__.SourceCodeLine = 453;
        FNZONEOFFSETFEEDBACK (  __context__ , I ) ; 
        __context__.SourceCodeLine = 454;
        FNZONETIMEFEEDBACK (  __context__ , I ) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Each press of a zone's button flips its stored active flag and updates the feedback. There is no
/// separate on or off input, so a zone's state depends on how many presses it has received.
/// </summary>
object ZONE_ACTIVE_BUT_OnPush_8(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 464;
        I = (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 466;
        // Functions.Not turns any nonzero value into 0 and 0 into 1, so the flag stays 0 or 1
        // after the first press.
        _SplusNVRAM.EVENTACTIVE [ I] = (ushort) ( Functions.Not( _SplusNVRAM.EVENTACTIVE[ I ] ) ) ; 
        __context__.SourceCodeLine = 468;
        FNZONEACTIVEFEEDBACK (  __context__ , I ) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Publishes all stored zone state, then waits for the platform to finish initialising before
/// starting the clock loop.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 476;
        // Using 99, a value outside 0–59, makes FNUPDATE treat its first tick as a new minute.
        LASTACTIVEMINUTE = (ushort) (99) ; 
        __context__.SourceCodeLine = 477;
        // Sends the texts and raw times for all zones from the stored values. The adjusted times
        // used in the text are the ones last stored, and the first FNUPDATE call recalculates
        // them.
        FNALLZONETIMEFEEDBACK (  __context__  ) ; 
        __context__.SourceCodeLine = 478;
        FNALLZONEDAYSFEEDBACK (  __context__  ) ; 
        __context__.SourceCodeLine = 479;
        FNALLZONEACTIVEFEEDBACK (  __context__  ) ; 
        // The type and offset feedback go out too, or the wired editor would load type 0 and send it back.
        for ( ushort ZONE = 1 ; ZONE <= 30 ; ZONE++ ) 
            { 
            FNZONETIMETYPEFEEDBACK (  __context__ , ZONE ) ; 
            FNZONEOFFSETFEEDBACK (  __context__ , ZONE ) ; 
            } 
        __context__.SourceCodeLine = 481;
        // The feedback above is sent before this call, so stored state is on the outputs as soon
        // as possible. The clock loop starts only after this returns.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 482;
        // After 1000 hundredths (10 seconds) the startup callback calls FNUPDATE once, and from
        // then on FNUPDATE rearms UPDATEWAIT itself.
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 1000 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ;
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__; 
    }
    
/// <summary>
/// Fired by the wait that FNUPDATE creates. Each run removes its own wait entry and calls FNUPDATE,
/// which creates the next one, keeping one pending wait at a time.
/// </summary>
public void UPDATEWAIT_CallbackFn( object stateInfo )
    {
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            // Removing the finished wait from the list before FNUPDATE runs matters, because
            // FNUPDATE immediately creates a new wait with the same name.
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 361;
            FNUPDATE (  __context__  ) ; 
            
        
        }
            
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// One-shot startup callback. It removes its wait and hands control to FNUPDATE, which continues
/// through UPDATEWAIT_Callback.
/// </summary>
public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn( object stateInfo )
    {
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 484;
            FNUPDATE (  __context__  ) ; 
            
        
        }
            
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        
    }
    

/// <summary>
/// Creates the stored arrays and binds every signal to its platform number, then attaches the
/// handlers. This must finish before any handler can fire, because all of them read _SplusNVRAM.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    // Each array has 31 entries so zones 1 to 30 index it directly. Entry 0 stays unused.
    _SplusNVRAM.EVENTTIME  = new ushort[ 31 ];
    _SplusNVRAM.EVENTTIMEADJUSTED  = new ushort[ 31 ];
    _SplusNVRAM.EVENTDAYS  = new ushort[ 31 ];
    _SplusNVRAM.EVENTACTIVE  = new ushort[ 31 ];
    _SplusNVRAM.EVENTTYPE  = new ushort[ 31 ];
    _SplusNVRAM.EVENTOFFSET  = new ushort[ 31 ];
    
    // Each InOutArray element is stored at i+1, matching the 1-based zone numbers, while the
    // signal number uses the group's base plus i.
    ZONE_ACTIVE_BUT = new InOutArray<DigitalInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        // The second constructor argument passes the group base, alongside the individual signal
        // number.
        ZONE_ACTIVE_BUT[i+1] = new DigitalInput( ZONE_ACTIVE_BUT__DigitalInput__ + i, ZONE_ACTIVE_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( ZONE_ACTIVE_BUT__DigitalInput__ + i, ZONE_ACTIVE_BUT[i+1] );
    }
    
    ZONE_ACTIVE_FB = new InOutArray<DigitalOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        ZONE_ACTIVE_FB[i+1] = new DigitalOutput( ZONE_ACTIVE_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( ZONE_ACTIVE_FB__DigitalOutput__ + i, ZONE_ACTIVE_FB[i+1] );
    }
    
    ZONE_TRIGGER_FB = new InOutArray<DigitalOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        ZONE_TRIGGER_FB[i+1] = new DigitalOutput( ZONE_TRIGGER_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( ZONE_TRIGGER_FB__DigitalOutput__ + i, ZONE_TRIGGER_FB[i+1] );
    }
    
    SUNRISE_TIME_HOUR = new AnalogInput( SUNRISE_TIME_HOUR__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SUNRISE_TIME_HOUR__AnalogSerialInput__, SUNRISE_TIME_HOUR );
    
    SUNRISE_TIME_MIN = new AnalogInput( SUNRISE_TIME_MIN__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SUNRISE_TIME_MIN__AnalogSerialInput__, SUNRISE_TIME_MIN );
    
    SUNSET_TIME_HOUR = new AnalogInput( SUNSET_TIME_HOUR__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SUNSET_TIME_HOUR__AnalogSerialInput__, SUNSET_TIME_HOUR );
    
    SUNSET_TIME_MIN = new AnalogInput( SUNSET_TIME_MIN__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SUNSET_TIME_MIN__AnalogSerialInput__, SUNSET_TIME_MIN );
    
    EVENT_TIME_REQ = new InOutArray<AnalogInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_TIME_REQ[i+1] = new AnalogInput( EVENT_TIME_REQ__AnalogSerialInput__ + i, EVENT_TIME_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( EVENT_TIME_REQ__AnalogSerialInput__ + i, EVENT_TIME_REQ[i+1] );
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
    
    EVENT_DAYS_REQ = new InOutArray<AnalogInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_DAYS_REQ[i+1] = new AnalogInput( EVENT_DAYS_REQ__AnalogSerialInput__ + i, EVENT_DAYS_REQ__AnalogSerialInput__, this );
        m_AnalogInputList.Add( EVENT_DAYS_REQ__AnalogSerialInput__ + i, EVENT_DAYS_REQ[i+1] );
    }
    
    EVENT_TIME_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_TIME_FB[i+1] = new AnalogOutput( EVENT_TIME_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_TIME_FB__AnalogSerialOutput__ + i, EVENT_TIME_FB[i+1] );
    }
    
    EVENT_DAYS_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_DAYS_FB[i+1] = new AnalogOutput( EVENT_DAYS_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_DAYS_FB__AnalogSerialOutput__ + i, EVENT_DAYS_FB[i+1] );
    }
    
    EVENT_TYPE_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_TYPE_FB[i+1] = new AnalogOutput( EVENT_TYPE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_TYPE_FB__AnalogSerialOutput__ + i, EVENT_TYPE_FB[i+1] );
    }
    
    EVENT_OFFSET_FB = new InOutArray<AnalogOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        EVENT_OFFSET_FB[i+1] = new AnalogOutput( EVENT_OFFSET_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( EVENT_OFFSET_FB__AnalogSerialOutput__ + i, EVENT_OFFSET_FB[i+1] );
    }
    
    ZONE_TIME_ADJUSTED = new InOutArray<StringOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        ZONE_TIME_ADJUSTED[i+1] = new StringOutput( ZONE_TIME_ADJUSTED__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ZONE_TIME_ADJUSTED__AnalogSerialOutput__ + i, ZONE_TIME_ADJUSTED[i+1] );
    }
    
    ZONE_TIME = new InOutArray<StringOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        ZONE_TIME[i+1] = new StringOutput( ZONE_TIME__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ZONE_TIME__AnalogSerialOutput__ + i, ZONE_TIME[i+1] );
    }
    
    UPDATEWAIT_Callback = new WaitFunction( UPDATEWAIT_CallbackFn );
    __SPLS_TMPVAR__WAITLABEL_0___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
    
    // The hour and minute inputs have separate handlers, but each recomputes the full sun time
    // from both inputs.
    SUNSET_TIME_HOUR.OnAnalogChange.Add( new InputChangeHandlerWrapper( SUNSET_TIME_HOUR_OnChange_0, false ) );
    SUNSET_TIME_MIN.OnAnalogChange.Add( new InputChangeHandlerWrapper( SUNSET_TIME_MIN_OnChange_1, false ) );
    SUNRISE_TIME_HOUR.OnAnalogChange.Add( new InputChangeHandlerWrapper( SUNRISE_TIME_HOUR_OnChange_2, false ) );
    SUNRISE_TIME_MIN.OnAnalogChange.Add( new InputChangeHandlerWrapper( SUNRISE_TIME_MIN_OnChange_3, false ) );
    // All 30 elements of a group share one handler, which looks up the changed index from the
    // event.
    for( uint i = 0; i < 30; i++ )
        EVENT_TIME_REQ[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( EVENT_TIME_REQ_OnChange_4, false ) );
    for( uint i = 0; i < 30; i++ )
        EVENT_DAYS_REQ[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( EVENT_DAYS_REQ_OnChange_5, false ) );
    for( uint i = 0; i < 30; i++ )
        EVENT_TYPE_REQ[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( EVENT_TYPE_REQ_OnChange_6, false ) );
    for( uint i = 0; i < 30; i++ )
        EVENT_OFFSET_REQ[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( EVENT_OFFSET_REQ_OnChange_7, false ) );
    for( uint i = 0; i < 30; i++ )
        ZONE_ACTIVE_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ZONE_ACTIVE_BUT_OnPush_8, false ) );
        
    
    // Registers the attributed fields of the struct so the platform can keep them. The arrays are
    // assigned above, before this call.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // Hands the struct to the base class as the module's nonvolatile storage.
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to the base class. All
/// signals are built later in LogosSplusInitialize.
/// </summary>
public UserModuleClass_MEGASCHEDULER_ASTRO ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) { }



/// <summary>
/// Returns 1 for null and 0 otherwise, as an integer rather than a bool.
/// </summary>
public int IsNull( object obj )
    {
    return (obj == null) ? 1 : 0;
    }

    /// <summary>
    /// Nonvolatile fields, numbered 0 to 7 by their attributes, so zone settings and sun times are
    /// kept across restarts. Times are minutes of day, and the arrays are indexed by zone number 1
    /// to 30.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        /// <summary>
        /// For types 1 and 2 this is the firing minute of day. For types 3 and 4 it is the offset
        /// in minutes from the sun event.
        /// </summary>
        [SplusStructAttribute(0, false, true)]
        public ushort [] EVENTTIME;
        
        /// <summary>
        /// Only meaningful for types 3 and 4, where FNUPDATEASTRO writes it and FNCHECKSCHEDULE
        /// reads it.
        /// </summary>
        [SplusStructAttribute(1, false, true)]
        public ushort [] EVENTTIMEADJUSTED;
        
        [SplusStructAttribute(2, false, true)]
        public ushort [] EVENTDAYS;
        
        [SplusStructAttribute(3, false, true)]
        public ushort [] EVENTACTIVE;
        
        /// <summary>
        /// FNZONETIMEFEEDBACK formats types 1 to 4. FNCHECKSCHEDULE treats 3 and 4 as sun-relative
        /// and every other value as a fixed time.
        /// </summary>
        [SplusStructAttribute(4, false, true)]
        public ushort [] EVENTTYPE;
        
        /// <summary>
        /// Zero means before the sun event, and nonzero means after.
        /// </summary>
        [SplusStructAttribute(5, false, true)]
        public ushort [] EVENTOFFSET;
        
        /// <summary>
        /// SUNSET and SUNRISE are minutes of day, built as hour × 60 + minute by the input
        /// handlers, and both start at 0.
        /// </summary>
        [SplusStructAttribute(6, false, true)]
        public ushort SUNSET = 0;
        
        [SplusStructAttribute(7, false, true)]
        public ushort SUNRISE = 0;
        
        
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) { }
        
    }
    
    
    /// <summary>
    /// Wraps the platform event so its bool results come back as 1 or 0.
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
    /// Wraps the platform mutex the same way, returning 1 or 0 from WaitForMutex.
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
