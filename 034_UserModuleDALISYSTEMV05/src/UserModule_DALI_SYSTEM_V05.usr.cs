/*
 * Builds a filterable list of DALI ballasts from the table in LC_ENG_Json.LC_Engine and drives the
 * list rows, two dropdowns and a detail view through S+ inputs and outputs. On INIT it files every
 * ballast into one of ten universes, chosen from its IPID and loop. Within each universe it sorts
 * them into 16 groups of 64 address slots, then picks starting filters. The universe dropdown
 * selects exactly one universe and switches on all of that universe's populated groups, while the
 * group dropdown flips single groups on and off. From those flags, or from the error fields of the
 * whole table in faults-only mode, it rebuilds a visible list of up to 64 ballast indices and
 * writes it to the numbered rows, and a row press copies that ballast's IPID, loop and address to
 * the detail outputs. All state lives in instance fields shared by the handlers, and the class's
 * own arrays are sized one larger than their count so they can be indexed from 1.
 */
using System;
using System.Runtime.CompilerServices;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using Amib.Threading;
using LC_ENG_Json;
namespace UserModule_DALI_SYSTEM_V05
{
    /// <summary>
    /// Each push handler registered in LogosSplusInitialize calls the private helpers below. The
    /// helpers read LC_ENG_Json.LC_Engine.DaliBallasts directly and write the outputs, so one
    /// handler's result depends on fields left by earlier ones.
    /// </summary>
    public class UserModuleClass_DALI_SYSTEM_V05 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input signal numbers. An array input takes consecutive numbers from its base, so
        /// DROPDOWN_TOGGLE_BUT's 16 elements use 8..23 and SRL_BALLAST_DETAIL_BTN's 64 elements
        /// start right after, at 24, and run to 87.
        /// </summary>
        private const uint INIT__DigitalInput__ = 0;
        private const uint PER_UNIVERSE_EN__DigitalInput__ = 1;
        private const uint FAULTS_ONLY_EN__DigitalInput__ = 2;
        private const uint DROPDOWN_DALI_BUT__DigitalInput__ = 3;
        private const uint DROPDOWN_GROUP_BUT__DigitalInput__ = 4;
        private const uint DROPDOWN_CLOSE_BUT__DigitalInput__ = 5;
        private const uint SRL_BALLAST_DETAIL_HIDE_BTN__DigitalInput__ = 6;
        private const uint SRL_REFRESH_FAULTS__DigitalInput__ = 7;
        private const uint DROPDOWN_TOGGLE_BUT__DigitalInput__ = 8;
        private const uint SRL_BALLAST_DETAIL_BTN__DigitalInput__ = 24;
        /// <summary>
        /// Digital output numbers follow the same scheme. DROPDOWN_ITEM_FB uses 3..18 and
        /// DROPDOWN_ITEM_EN 19..34, then the three 64-wide fault arrays take 35..98, 99..162 and
        /// 163..226. Changing any array length shifts every base after it.
        /// </summary>
        private const uint DROPDOWN_DALI_EN__DigitalOutput__ = 0;
        private const uint DROPDOWN_GROUP_EN__DigitalOutput__ = 1;
        private const uint BALLAST_DETAIL_SHOW__DigitalOutput__ = 2;
        private const uint DROPDOWN_ITEM_FB__DigitalOutput__ = 3;
        private const uint DROPDOWN_ITEM_EN__DigitalOutput__ = 19;
        private const uint SRL_BALLAST_LAMPERROR__DigitalOutput__ = 35;
        private const uint SRL_BALLAST_EMERROR__DigitalOutput__ = 99;
        private const uint SRL_BALLAST_MISSING__DigitalOutput__ = 163;
        /// <summary>
        /// Analog and string outputs share one numbering. The five analogs use 0..4 and the two
        /// single strings 5 and 6. DROPDOWN_ITEM_STR takes 7..22, and the four 64-wide string
        /// arrays begin at 23, 87, 151 and 215.
        /// </summary>
        private const uint SELECTED_DALI__AnalogSerialOutput__ = 0;
        private const uint SELECTED_LOOP__AnalogSerialOutput__ = 1;
        private const uint SELECTED_BALLAST__AnalogSerialOutput__ = 2;
        private const uint DROPDOWN_ITEMS_ANA__AnalogSerialOutput__ = 3;
        private const uint SRL_BALLASTS_ANA__AnalogSerialOutput__ = 4;
        private const uint DROPDOWN_ZONES_STR__DOLLAR____AnalogSerialOutput__ = 5;
        private const uint DROPDOWN_TYPE_STR__DOLLAR____AnalogSerialOutput__ = 6;
        private const uint DROPDOWN_ITEM_STR__DOLLAR____AnalogSerialOutput__ = 7;
        private const uint SRL_BALLAST_UNIVERSE__DOLLAR____AnalogSerialOutput__ = 23;
        private const uint SRL_BALLAST_GROUP__DOLLAR____AnalogSerialOutput__ = 87;
        private const uint SRL_BALLAST_ADDRESS__DOLLAR____AnalogSerialOutput__ = 151;
        private const uint SRL_BALLAST_TYPE__AnalogSerialOutput__ = 215;
        
        DigitalInput INIT;
        DigitalInput PER_UNIVERSE_EN;
        DigitalInput FAULTS_ONLY_EN;
        DigitalInput DROPDOWN_DALI_BUT;
        DigitalInput DROPDOWN_GROUP_BUT;
        DigitalInput DROPDOWN_CLOSE_BUT;
        DigitalInput SRL_BALLAST_DETAIL_HIDE_BTN;
        DigitalInput SRL_REFRESH_FAULTS;
        /// <summary>
        /// The sixteen toggle inputs share one handler. The pressed element's 1-based index picks a
        /// universe in mode 3 or a group slot in mode 4.
        /// </summary>
        InOutArray<DigitalInput> DROPDOWN_TOGGLE_BUT;
        /// <summary>
        /// There is one button per list row, and all share a handler. The pressed index is a row
        /// number, which GIBALLASTFORSRL turns into a ballast index.
        /// </summary>
        InOutArray<DigitalInput> SRL_BALLAST_DETAIL_BTN;
        DigitalOutput DROPDOWN_DALI_EN;
        DigitalOutput DROPDOWN_GROUP_EN;
        DigitalOutput BALLAST_DETAIL_SHOW;
        /// <summary>
        /// Selected-state feedback per dropdown item, copied from GIDALIFILTER in mode 3 or from
        /// GIGROUPFILTER in mode 4.
        /// </summary>
        InOutArray<DigitalOutput> DROPDOWN_ITEM_FB;
        /// <summary>
        /// Per-item enables. FSETDROPDOWN clears all 16 each time it runs, then raises only those
        /// for populated universes or groups.
        /// </summary>
        InOutArray<DigitalOutput> DROPDOWN_ITEM_EN;
        /// <summary>
        /// Per-row fault flags written by FNUPDATESRL. A LampError of 3 raises all three of a row's
        /// flags together.
        /// </summary>
        InOutArray<DigitalOutput> SRL_BALLAST_LAMPERROR;
        InOutArray<DigitalOutput> SRL_BALLAST_EMERROR;
        InOutArray<DigitalOutput> SRL_BALLAST_MISSING;
        AnalogOutput SELECTED_DALI;
        AnalogOutput SELECTED_LOOP;
        AnalogOutput SELECTED_BALLAST;
        AnalogOutput DROPDOWN_ITEMS_ANA;
        AnalogOutput SRL_BALLASTS_ANA;
        StringOutput DROPDOWN_ZONES_STR__DOLLAR__;
        StringOutput DROPDOWN_TYPE_STR__DOLLAR__;
        /// <summary>
        /// Item labels read "Universe:IPID:LOOP" in mode 3 and "Group : n" in mode 4. Items left
        /// disabled keep whatever text they had before.
        /// </summary>
        InOutArray<StringOutput> DROPDOWN_ITEM_STR__DOLLAR__;
        /// <summary>
        /// Row text built by FNMAKEUNIVERSESTRING plus the row number, in the form "IPID:loop:row".
        /// </summary>
        InOutArray<StringOutput> SRL_BALLAST_UNIVERSE__DOLLAR__;
        InOutArray<StringOutput> SRL_BALLAST_GROUP__DOLLAR__;
        InOutArray<StringOutput> SRL_BALLAST_ADDRESS__DOLLAR__;
        InOutArray<StringOutput> SRL_BALLAST_TYPE;
        /// <summary>
        /// Row-to-ballast map for rows 1..64. Element r holds the DaliBallasts index drawn in list
        /// row r, copied from GIBALLASTSVISIBLE by FNUPDATESRL.
        /// </summary>
        ushort[] GIBALLASTFORSRL;
        ushort[] GIINDEXFORCIRCUITID;
        short[] GICIRCUITIDONSCREENINDEX;
        /// <summary>
        /// Universe selection flags for elements 1..10. After a mode 3 toggle exactly one flag is
        /// 1, the one at GICURRENTDALIUNIVERSE.
        /// </summary>
        ushort[] GIDALIFILTER;
        /// <summary>
        /// The DUNIVERSES element whose groups feed the group dropdown, the group flag reset and
        /// the filtered visible list.
        /// </summary>
        ushort GICURRENTDALIUNIVERSE = 0;
        /// <summary>
        /// The DaliBallasts index of the row last opened by FNBALLASTDETAILSHOW.
        /// </summary>
        ushort GISELECTEDBALLAST = 0;
        /// <summary>
        /// Group flags 1..16, where flag g covers DGROUPS[g], which holds DALI group g − 1. Outside
        /// faults-only mode, a set flag lets that group's ballasts into the visible list.
        /// </summary>
        ushort[] GIGROUPFILTER;
        /// <summary>
        /// Visible ballast indices in slots 1..GIBALLASTSVISIBLENUM, with slot 0 unused.
        /// FNADDCIRCUITTOVISIBLE caps the list at 64 entries to match the 64 list rows.
        /// </summary>
        ushort[] GIBALLASTSVISIBLE;
        ushort GIBALLASTSVISIBLENUM = 0;
        /// <summary>
        /// 0 means no dropdown mode, 3 the universe dropdown and 4 the group dropdown.
        /// FDROPDOWNTOGGLE does nothing while it is 0.
        /// </summary>
        ushort GIDROPDOWNMODE = 0;
        /// <summary>
        /// Nonzero lists every ballast in the table that has a lamp or emergency error. Zero lists
        /// the current universe through the group flags.
        /// </summary>
        ushort GIFAULTSONLY = 0;
        /// <summary>
        /// Eleven DALIUNIVERSE elements. FUPDATEUNIVERSE clears elements 1..10, and
        /// FNCALCULATEUNIVERSEINDEX chooses the element each ballast is filed under.
        /// </summary>
        DALIUNIVERSE[] DUNIVERSES;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Maps IPID and loop to a DUNIVERSES element as 2·ID − 8, minus one more when LOOP is 1.
        /// ID 5 gives 1 for loop 1 and 2 for any other loop, and ID 9 gives 9 and 10, so IDs 5..9
        /// with two loops fill elements 1..10.
        /// </summary>
        private ushort FNCALCULATEUNIVERSEINDEX ( SplusExecutionContext __context__, ushort ID, ushort LOOP ) 
            { 
            ushort UINDEX = 0;
            
            
            __context__.SourceCodeLine = 165;
            // The arithmetic is done in int before the cast, so (ID * 10) / 5 is exactly 2·ID, for
            // example 14 for ID 7.
            UINDEX = (ushort) ( (ID * 10) / 5 ) ; 
            __context__.SourceCodeLine = 167;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LOOP == 1))  ) ) 
                {
                __context__.SourceCodeLine = 169;
                UINDEX = (ushort) ( (UINDEX - 1) ) ; 
                }
            
            __context__.SourceCodeLine = 172;
            // The subtraction is done in int and cast back to ushort, so a result below zero wraps
            // to a large value instead of going negative.
            UINDEX = (ushort) ( (UINDEX - 8) ) ; 
            __context__.SourceCodeLine = 174;
            return (ushort)( UINDEX ) ; 
            
            }
            
        /// <summary>
        /// Rebuilds the universe, group and address index from LC_Engine. A first pass empties
        /// universes 1..10: it zeroes IPID, loop and ballast count and sets every address slot to
        /// -1. A second pass visits the ballast table, resets each entry's error fields, and files
        /// the ballast under its universe, group and address while counting it.
        /// </summary>
        private void FUPDATEUNIVERSE ( SplusExecutionContext __context__ ) 
            { 
            ushort WAVEIDX = 0;
            ushort I = 0;
            ushort J = 0;
            ushort UINDEX = 0;
            ushort ADDRESS = 0;
            
            // Working copy of a ballast's type text, at most 20 ANSI characters, used only for the
            // "EM" search.
            CrestronString STYPE;
            STYPE  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 20, this );
            
            
            __context__.SourceCodeLine = 188;
            ushort __FN_FOREND_VAL__1 = (ushort)( 10 ) ;
            ushort __FN_FORSTEP_VAL__1 = (ushort)1;
            // Only elements 1..10 are cleared here; element 0 keeps its contents.
            for ( WAVEIDX = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( WAVEIDX  <= __FN_FOREND_VAL__1 ) : ( WAVEIDX  >= __FN_FOREND_VAL__1 ) ; WAVEIDX  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 190;
                DUNIVERSES [ WAVEIDX] . IIPID = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 191;
                DUNIVERSES [ WAVEIDX] . ILOOP = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 192;
                DUNIVERSES [ WAVEIDX] . ICOUNT = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 193;
                ushort __FN_FOREND_VAL__2 = (ushort)( 16 ) ;
                ushort __FN_FORSTEP_VAL__2 = (ushort)1;
                for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__2 > 0)  ? ( I  <= __FN_FOREND_VAL__2 ) : ( I  >= __FN_FOREND_VAL__2 ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 195;
                    DUNIVERSES [ WAVEIDX] . ICOUNT = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 196;
                    ushort __FN_FOREND_VAL__3 = (ushort)( 64 ) ;
                    ushort __FN_FORSTEP_VAL__3 = (ushort)1;
                    for ( J = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__3 > 0)  ? ( J  <= __FN_FOREND_VAL__3 ) : ( J  >= __FN_FOREND_VAL__3 ) ; J  += (ushort)__FN_FORSTEP_VAL__3) 
                        { 
                        __context__.SourceCodeLine = 198;
                        // -1 marks an empty slot. FUPDATEVISIBLEBALLASTS skips any slot that still
                        // holds -1.
                        DUNIVERSES [ WAVEIDX] . DGROUPS [ I] . ADDRESSES [ J] = (short) (Functions.ToInteger( -( 1 ) )) ; 
                        __context__.SourceCodeLine = 196;
                        }
                    
                    __context__.SourceCodeLine = 193;
                    }
                
                __context__.SourceCodeLine = 188;
                }
            
            __context__.SourceCodeLine = 203;
            // The constant-true condition makes this trace print on every rebuild; the same
            // pattern is used for every Print in this class.
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                {
                __context__.SourceCodeLine = 203;
                Print( "Ballast Count: {0:d} \r\n", (short)LC_ENG_Json.LC_Engine.iDaliBallastCount) ;
                }
            
            __context__.SourceCodeLine = 204;
            ushort __FN_FOREND_VAL__4 = (ushort)( LC_ENG_Json.LC_Engine.iDaliBallastCount ) ;
            ushort __FN_FORSTEP_VAL__4 = (ushort)1;
            // The ballast table is read from index 0, unlike this class's own arrays, and the
            // bound iDaliBallastCount is inclusive.
            for ( WAVEIDX = (ushort)( 0 ) ; (__FN_FORSTEP_VAL__4 > 0)  ? ( WAVEIDX  <= __FN_FOREND_VAL__4 ) : ( WAVEIDX  >= __FN_FOREND_VAL__4 ) ; WAVEIDX  += (ushort)__FN_FORSTEP_VAL__4) 
                { 
                __context__.SourceCodeLine = 208;
                // Every rebuild zeroes LampError for each ballast it visits.
                LC_ENG_Json.LC_Engine.DaliBallasts [ WAVEIDX] . LampError = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 209;
                STYPE  .UpdateValue ( LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . Btype  ) ; 
                __context__.SourceCodeLine = 211;
                // Functions.Find returns the 1-based position of "EM", or 0 if it is absent. Any
                // type text containing EM anywhere, such as "LED-EM", therefore gets EmError 3,
                // and any other type gets 0.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "EM" , STYPE ) > 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 213;
                    LC_ENG_Json.LC_Engine.DaliBallasts [ WAVEIDX] . EmError = (ushort) ( 3 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 216;
                    LC_ENG_Json.LC_Engine.DaliBallasts [ WAVEIDX] . EmError = (ushort) ( 0 ) ; 
                    }
                
                __context__.SourceCodeLine = 218;
                // Ballasts whose IPID and loop give the same index share one universe. The last
                // ballast filed sets that universe's IIPID and ILOOP.
                UINDEX = (ushort) ( FNCALCULATEUNIVERSEINDEX( __context__ , (ushort)( LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . IPID ), (ushort)( LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . loop ) ) ) ; 
                __context__.SourceCodeLine = 220;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 220;
                    Print( "LCEngine.BallastIndex : {0:d} IPID:: {1:d} Loop: {2:d} Group: {3:d} Address: {4:d} uIndex: {5:d}\r\n", (short)WAVEIDX, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . IPID, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . loop, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . group, (short)LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . address, (short)UINDEX) ;
                    }
                
                __context__.SourceCodeLine = 222;
                // DALI addresses 0..63 move up one to fill slots 1..64, so address 0 lands in
                // ADDRESSES[1].
                ADDRESS = (ushort) ( (LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . address + 1) ) ; 
                __context__.SourceCodeLine = 224;
                DUNIVERSES [ UINDEX] . IIPID = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . IPID ) ; 
                __context__.SourceCodeLine = 225;
                DUNIVERSES [ UINDEX] . ILOOP = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . loop ) ; 
                __context__.SourceCodeLine = 228;
                // The slot holds the ballast's index into LC_Engine.DaliBallasts, and -1 marks an
                // empty slot. DALI group g (0..15) is filed under DGROUPS[g + 1], so slots 1..16
                // hold groups 0..15.
                DUNIVERSES [ UINDEX] . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . group + 1] . ADDRESSES[ ADDRESS] = (short) ( WAVEIDX ) ; 
                __context__.SourceCodeLine = 230;
                // Populated means ICOUNT > 0 for a universe in FSETDROPDOWN and
                // FNSETINITIALVALUES, and CHANNELCOUNT > 0 for a group.
                DUNIVERSES [ UINDEX] . ICOUNT = (ushort) ( (DUNIVERSES[ UINDEX] . ICOUNT + 1) ) ; 
                __context__.SourceCodeLine = 231;
                DUNIVERSES [ UINDEX] . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . group + 1] . CHANNELCOUNT = (ushort) ( (DUNIVERSES[ UINDEX] . DGROUPS[ LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . group + 1] . CHANNELCOUNT + 1) ) ; 
                __context__.SourceCodeLine = 204;
                }
            
            
            }
            
        /// <summary>
        /// Appends one ballast index to the visible list. The array has 65 elements and slot 0 is
        /// unused, so the guard returns once 64 entries are held. Further calls are dropped and
        /// nothing already stored is overwritten.
        /// </summary>
        private void FNADDCIRCUITTOVISIBLE ( SplusExecutionContext __context__, short SINDEX ) 
            { 
            
            if ( GIBALLASTSVISIBLENUM >= GIBALLASTSVISIBLE.Length - 1 ) return;
            __context__.SourceCodeLine = 239;
            // Incrementing before storing keeps slot 0 empty and leaves GIBALLASTSVISIBLENUM equal
            // to the last filled slot.
            GIBALLASTSVISIBLENUM = (ushort) ( (GIBALLASTSVISIBLENUM + 1) ) ; 
            __context__.SourceCodeLine = 240;
            GIBALLASTSVISIBLE [ GIBALLASTSVISIBLENUM] = (ushort) ( SINDEX ) ; 
            
            }
            
        /// <summary>
        /// Rebuilds GIBALLASTSVISIBLE from scratch. In faults-only mode it takes every ballast in
        /// the table with a nonzero LampError or EmError, whatever its universe. Otherwise it takes
        /// the filed ballasts of GICURRENTDALIUNIVERSE for each enabled group, ordered by group and
        /// then by address. The rows on screen change only when FNUPDATESRL runs afterwards.
        /// </summary>
        private void FUPDATEVISIBLEBALLASTS ( SplusExecutionContext __context__ ) 
            { 
            ushort WAVEIDX = 0;
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 248;
            GIBALLASTSVISIBLENUM = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 249;
            // Zeroing the whole array leaves no old indices above the new count; a slot above the
            // count reads 0.
            Functions.SetArray ( ref GIBALLASTSVISIBLE , (ushort)( 0 ) ) ; 
            __context__.SourceCodeLine = 257;
            if ( Functions.TestForTrue  ( ( GIFAULTSONLY)  ) ) 
                { 
                __context__.SourceCodeLine = 260;
                ushort __FN_FOREND_VAL__1 = (ushort)( LC_ENG_Json.LC_Engine.iDaliBallastCount ) ;
                ushort __FN_FORSTEP_VAL__1 = (ushort)1;
                for ( WAVEIDX = (ushort)( 0 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( WAVEIDX  <= __FN_FOREND_VAL__1 ) : ( WAVEIDX  >= __FN_FOREND_VAL__1 ) ; WAVEIDX  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 263;
                    // FUPDATEUNIVERSE sets EmError to 3 for any type containing EM, so such
                    // ballasts pass this test for as long as that value stands.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . LampError ) || Functions.TestForTrue( LC_ENG_Json.LC_Engine.DaliBallasts[ WAVEIDX] . EmError )) ))  ) 
                        { 
                        __context__.SourceCodeLine = 266;
                        FNADDCIRCUITTOVISIBLE (  __context__ , (short)( WAVEIDX ) ) ; 
                        }
                    
                    __context__.SourceCodeLine = 260;
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 277;
                ushort __FN_FOREND_VAL__2 = (ushort)( 16 ) ;
                ushort __FN_FORSTEP_VAL__2 = (ushort)1;
                for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__2 > 0)  ? ( I  <= __FN_FOREND_VAL__2 ) : ( I  >= __FN_FOREND_VAL__2 ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 282;
                    if ( Functions.TestForTrue  ( ( GIGROUPFILTER[ I ])  ) ) 
                        {
                        __context__.SourceCodeLine = 284;
                        if ( Functions.TestForTrue  ( ( 1)  ) ) 
                            {
                            __context__.SourceCodeLine = 284;
                            Print( "Group: {0:d} \r\n", (short)I) ;
                            }
                        
                        __context__.SourceCodeLine = 285;
                        if ( Functions.TestForTrue  ( ( 1)  ) ) 
                            {
                            __context__.SourceCodeLine = 285;
                            Print( "Channel Count: {0:d} \r\n", (short)DUNIVERSES[ GICURRENTDALIUNIVERSE ].DGROUPS[ I ].CHANNELCOUNT) ;
                            }
                        
                        __context__.SourceCodeLine = 290;
                        ushort __FN_FOREND_VAL__3 = (ushort)( 64 ) ;
                        ushort __FN_FORSTEP_VAL__3 = (ushort)1;
                        for ( WAVEIDX = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__3 > 0)  ? ( WAVEIDX  <= __FN_FOREND_VAL__3 ) : ( WAVEIDX  >= __FN_FOREND_VAL__3 ) ; WAVEIDX  += (ushort)__FN_FORSTEP_VAL__3) 
                            { 
                            __context__.SourceCodeLine = 293;
                            // A filled slot holds a DaliBallasts index, and that index becomes the
                            // list entry.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(DUNIVERSES[ GICURRENTDALIUNIVERSE ].DGROUPS[ I ].ADDRESSES[ WAVEIDX ] != Functions.ToSignedLongInteger( -( 1 ) )))  ) ) 
                                { 
                                __context__.SourceCodeLine = 295;
                                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                                    {
                                    __context__.SourceCodeLine = 295;
                                    Print( "Ballast Visible: {0:d} \r\n", (object)DUNIVERSES[ GICURRENTDALIUNIVERSE ].DGROUPS[ I ].ADDRESSES[ WAVEIDX ]) ;
                                    }
                                
                                __context__.SourceCodeLine = 296;
                                FNADDCIRCUITTOVISIBLE (  __context__ , (short)( DUNIVERSES[ GICURRENTDALIUNIVERSE ].DGROUPS[ I ].ADDRESSES[ WAVEIDX ] ) ) ; 
                                }
                            
                            __context__.SourceCodeLine = 290;
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 277;
                    }
                
                } 
            
            
            }
            
        /// <summary>
        /// Formats IPID and loop as "ID:LOOP", so 5 and 1 give "5:1". The result is held in a
        /// 10-character ANSI string.
        /// </summary>
        private CrestronString FNMAKEUNIVERSESTRING ( SplusExecutionContext __context__, ushort ID, ushort LOOP ) 
            { 
            CrestronString TEMP;
            TEMP  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 10, this );
            
            
            __context__.SourceCodeLine = 312;
            TEMP  .UpdateValue ( Functions.ItoA (  ID )  + ":" + Functions.ItoA (  LOOP )  ) ; 
            __context__.SourceCodeLine = 314;
            return ( TEMP ) ; 
            
            }
            
        /// <summary>
        /// Writes list rows 1..GIBALLASTSVISIBLENUM from the visible list and records which ballast
        /// each row shows. Each row gets universe text, group, type, raw DALI address and three
        /// fault flags. Rows above the count are not rewritten, and SRL_BALLASTS_ANA is set to the
        /// count at the end. With a count of 0 the loop body never runs, and only the count output
        /// changes.
        /// </summary>
        private void FNUPDATESRL ( SplusExecutionContext __context__ ) 
            { 
            ushort ISCREENINDEX = 0;
            
            
            __context__.SourceCodeLine = 320;
            ushort __FN_FOREND_VAL__1 = (ushort)( GIBALLASTSVISIBLENUM ) ;
            ushort __FN_FORSTEP_VAL__1 = (ushort)1;
            for ( ISCREENINDEX = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( ISCREENINDEX  <= __FN_FOREND_VAL__1 ) : ( ISCREENINDEX  >= __FN_FOREND_VAL__1 ) ; ISCREENINDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 324;
                // A ballast on IPID 5, loop 1 drawn in row 3 reads "5:1:3".
                SRL_BALLAST_UNIVERSE__DOLLAR__ [ ISCREENINDEX]  .UpdateValue ( FNMAKEUNIVERSESTRING (  __context__ , (ushort)( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . IPID ), (ushort)( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . loop )) + ":" + Functions.ItoA (  ISCREENINDEX )  ) ; 
                __context__.SourceCodeLine = 325;
                // Group and address are shown as stored in the table, so group 0 and address 0
                // appear as "0", not as the 1-based slots used inside DUNIVERSES.
                SRL_BALLAST_GROUP__DOLLAR__ [ ISCREENINDEX]  .UpdateValue ( Functions.ItoA (  LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . group )  ) ; 
                __context__.SourceCodeLine = 327;
                SRL_BALLAST_TYPE [ ISCREENINDEX]  .UpdateValue ( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . Btype  ) ; 
                __context__.SourceCodeLine = 328;
                SRL_BALLAST_ADDRESS__DOLLAR__ [ ISCREENINDEX]  .UpdateValue ( Functions.ItoA (  LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . address )  ) ; 
                __context__.SourceCodeLine = 329;
                // A LampError of 3 raises the missing, lamp and emergency flags together. Any
                // other value clears the missing flag and passes LampError and EmError through to
                // the other two flags.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . LampError  == 3 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 331;
                    SRL_BALLAST_MISSING [ ISCREENINDEX] . Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 332;
                    SRL_BALLAST_LAMPERROR [ ISCREENINDEX] . Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 333;
                    SRL_BALLAST_EMERROR [ ISCREENINDEX] . Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 337;
                    SRL_BALLAST_MISSING [ ISCREENINDEX] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 338;
                    SRL_BALLAST_LAMPERROR [ ISCREENINDEX] . Value = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . LampError ) ; 
                    __context__.SourceCodeLine = 339;
                    SRL_BALLAST_EMERROR [ ISCREENINDEX] . Value = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ ISCREENINDEX ] ] . EmError ) ; 
                    }
                
                __context__.SourceCodeLine = 341;
                // Kept in step with GIBALLASTSVISIBLE so that a row press resolves to the ballast
                // drawn in that row.
                GIBALLASTFORSRL [ ISCREENINDEX] = (ushort) ( GIBALLASTSVISIBLE[ ISCREENINDEX ] ) ; 
                __context__.SourceCodeLine = 320;
                }
            
            __context__.SourceCodeLine = 344;
            SRL_BALLASTS_ANA . Value = (ushort) ( GIBALLASTSVISIBLENUM ) ; 
            
            }
            
        /// <summary>
        /// Returns 1 if any of the ten universe flags is 0, and 0 only when all ten are set, as
        /// FunctionMain leaves them. The loop stops at the first 0 flag, so IRESULT never goes past
        /// 1.
        /// </summary>
        private ushort FDALIFILTERAPPLIED ( SplusExecutionContext __context__ ) 
            { 
            ushort IRESULT = 0;
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 351;
            ushort __FN_FOREND_VAL__1 = (ushort)( 10 ) ;
            ushort __FN_FORSTEP_VAL__1 = (ushort)1;
            for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( I  <= __FN_FOREND_VAL__1 ) : ( I  >= __FN_FOREND_VAL__1 ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 353;
                if ( Functions.TestForTrue  ( ( Functions.Not( GIDALIFILTER[ I ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 355;
                    IRESULT = (ushort) ( (IRESULT + 1) ) ; 
                    __context__.SourceCodeLine = 356;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 351;
                }
            
            __context__.SourceCodeLine = 359;
            return (ushort)( Functions.BoolToInt( IRESULT != 0 )) ; 
            
            }
            
        /// <summary>
        /// Returns 1 as soon as one of the 16 group flags is off for a group with ballasts in the
        /// current universe.
        /// </summary>
        private ushort FGROUPFILTERAPPLIED ( SplusExecutionContext __context__ ) 
            { 
            ushort IRESULT = 0;
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 365;
            ushort __FN_FOREND_VAL__1 = (ushort)( 16 ) ;
            ushort __FN_FORSTEP_VAL__1 = (ushort)1;
            for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( I  <= __FN_FOREND_VAL__1 ) : ( I  >= __FN_FOREND_VAL__1 ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 367;
                // Empty groups are ignored. If only DALI groups 0 and 3 hold ballasts (slots 1 and
                // 4), the other fourteen flags being 0 still returns 0, while clearing flag 4
                // returns 1.
                if ( Functions.TestForTrue  ( ( Functions.Not( GIGROUPFILTER[ I ] ))  ) && DUNIVERSES[ GICURRENTDALIUNIVERSE ].DGROUPS[ I ].CHANNELCOUNT > 0 ) 
                    { 
                    __context__.SourceCodeLine = 369;
                    IRESULT = (ushort) ( (IRESULT + 1) ) ; 
                    __context__.SourceCodeLine = 370;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 365;
                }
            
            __context__.SourceCodeLine = 373;
            return (ushort)( Functions.BoolToInt( IRESULT != 0 )) ; 
            
            }
            
        /// <summary>
        /// Copies the active dropdown's flags to DROPDOWN_ITEM_FB: ten universe flags in mode 3,
        /// sixteen group flags in mode 4, and nothing in mode 0. In mode 3, feedback outputs 11..16
        /// keep their earlier values.
        /// </summary>
        private void FUPDATEDROPDOWNFB ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 379;
            switch ( GIDROPDOWNMODE )
                { 
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 383;
                    ushort __FN_FOREND_VAL__1 = (ushort)( 10 ) ;
                    ushort __FN_FORSTEP_VAL__1 = (ushort)1;
                    for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( I  <= __FN_FOREND_VAL__1 ) : ( I  >= __FN_FOREND_VAL__1 ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 386;
                        DROPDOWN_ITEM_FB[ I] . Value = (ushort) ( GIDALIFILTER[ I ] ) ; 
                        __context__.SourceCodeLine = 383;
                        }
                    
                    break ; 
                    } 
                
                case 4 : 
                    { 
                    __context__.SourceCodeLine = 395;
                    ushort __FN_FOREND_VAL__2 = (ushort)( 16 ) ;
                    ushort __FN_FORSTEP_VAL__2 = (ushort)1;
                    for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__2 > 0)  ? ( I  <= __FN_FOREND_VAL__2 ) : ( I  >= __FN_FOREND_VAL__2 ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 397;
                        DROPDOWN_ITEM_FB[ I] . Value = (ushort) ( GIGROUPFILTER[ I ] ) ; 
                        __context__.SourceCodeLine = 395;
                        }
                    
                    break ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Fills the dropdown items for ITYPE 3 (universes) or 4 (groups of GICURRENTDALIUNIVERSE)
        /// and makes ITYPE the active mode. Only populated entries are labelled, given feedback and
        /// enabled. DROPDOWN_ITEMS_ANA is set to 10 or 16, however many items are enabled. A
        /// nonzero ISHOW also raises that dropdown's enable, while zero refreshes the contents
        /// without touching visibility.
        /// </summary>
        private void FSETDROPDOWN ( SplusExecutionContext __context__, ushort ITYPE , ushort ISHOW ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 413;
            // Clearing first drops items left enabled by the other mode, such as group items
            // 11..16 when the ten-item universe list is built.
            Functions.SetArray ( DROPDOWN_ITEM_EN ,  0 ) ; 
            __context__.SourceCodeLine = 415;
            // An ITYPE other than 3 or 4 still becomes the mode but fills no items, so every
            // enable stays at 0.
            GIDROPDOWNMODE = (ushort) ( ITYPE ) ; 
            __context__.SourceCodeLine = 417;
            switch ( ITYPE )
                { 
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 421;
                    ushort __FN_FOREND_VAL__1 = (ushort)( 10 ) ;
                    ushort __FN_FORSTEP_VAL__1 = (ushort)1;
                    for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( I  <= __FN_FOREND_VAL__1 ) : ( I  >= __FN_FOREND_VAL__1 ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 423;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DUNIVERSES[ I ] . ICOUNT > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 425;
                            DROPDOWN_ITEM_STR__DOLLAR__[ I]  .UpdateValue ( "Universe:" + FNMAKEUNIVERSESTRING (  __context__ , (ushort)( DUNIVERSES[ I ].IIPID ), (ushort)( DUNIVERSES[ I ].ILOOP ))  ) ; 
                            __context__.SourceCodeLine = 426;
                            DROPDOWN_ITEM_FB[ I] . Value = (ushort) ( GIDALIFILTER[ I ] ) ; 
                            __context__.SourceCodeLine = 427;
                            DROPDOWN_ITEM_EN[ I] . Value = (ushort) ( 1 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 421;
                        }
                    
                    __context__.SourceCodeLine = 431;
                    DROPDOWN_ITEMS_ANA . Value = (ushort) ( 10 ) ; 
                    __context__.SourceCodeLine = 433;
                    if ( Functions.TestForTrue  ( ( ISHOW)  ) ) 
                        { 
                        __context__.SourceCodeLine = 435;
                        DROPDOWN_DALI_EN . Value = (ushort) ( 1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 439;
                    break ; 
                    } 
                
                case 4 : 
                    { 
                    __context__.SourceCodeLine = 444;
                    ushort __FN_FOREND_VAL__2 = (ushort)( 16 ) ;
                    ushort __FN_FORSTEP_VAL__2 = (ushort)1;
                    for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__2 > 0)  ? ( I  <= __FN_FOREND_VAL__2 ) : ( I  >= __FN_FOREND_VAL__2 ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 446;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DUNIVERSES[ GICURRENTDALIUNIVERSE ].DGROUPS[ I ].CHANNELCOUNT > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 448;
                            // I − 1 turns the 1-based slot into the DALI group number, so slot 1
                            // is labelled "Group : 0".
                            DROPDOWN_ITEM_STR__DOLLAR__[ I]  .UpdateValue ( "Group : " + Functions.ItoA (  I - 1 )  ) ; 
                            __context__.SourceCodeLine = 449;
                            DROPDOWN_ITEM_FB[ I] . Value = (ushort) ( GIGROUPFILTER[ I ] ) ; 
                            __context__.SourceCodeLine = 450;
                            DROPDOWN_ITEM_EN[ I] . Value = (ushort) ( 1 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 444;
                        }
                    
                    __context__.SourceCodeLine = 456;
                    DROPDOWN_ITEMS_ANA . Value = (ushort) ( 16 ) ; 
                    __context__.SourceCodeLine = 458;
                    // Only the requested dropdown's enable is raised here. The other one is
                    // lowered only by FCLEARDROPDOWN, so both can be high at once.
                    if ( Functions.TestForTrue  ( ( ISHOW)  ) ) 
                        { 
                        __context__.SourceCodeLine = 460;
                        DROPDOWN_GROUP_EN . Value = (ushort) ( 1 ) ; 
                        } 
                    
                    break ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Refreshes both dropdown header texts from the filter flags, then the item feedback, then
        /// rebuilds the visible list. It does not redraw the list rows; FDROPDOWNTOGGLE calls
        /// FNUPDATESRL right after it for that.
        /// </summary>
        private void FUPDATEFILTERS ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 474;
            if ( Functions.TestForTrue  ( ( FDALIFILTERAPPLIED( __context__ ))  ) ) 
                {
                __context__.SourceCodeLine = 474;
                // While a universe selection is in force, the header shows the current universe,
                // for example "Universe:5:1".
                DROPDOWN_ZONES_STR__DOLLAR__  .UpdateValue ( "Universe:" + FNMAKEUNIVERSESTRING (  __context__ , (ushort)( DUNIVERSES[ GICURRENTDALIUNIVERSE ].IIPID ), (ushort)( DUNIVERSES[ GICURRENTDALIUNIVERSE ].ILOOP ))  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 477;
                DROPDOWN_ZONES_STR__DOLLAR__  .UpdateValue ( "Select"  ) ; 
                }
            
            __context__.SourceCodeLine = 479;
            // "Some..." appears when one of the used groups' flags is off, and "All" otherwise.
            if ( Functions.TestForTrue  ( ( FGROUPFILTERAPPLIED( __context__ ))  ) ) 
                {
                __context__.SourceCodeLine = 479;
                DROPDOWN_TYPE_STR__DOLLAR__  .UpdateValue ( "Some..."  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 480;
                DROPDOWN_TYPE_STR__DOLLAR__  .UpdateValue ( "All"  ) ; 
                }
            
            __context__.SourceCodeLine = 484;
            FUPDATEDROPDOWNFB (  __context__  ) ; 
            __context__.SourceCodeLine = 486;
            // The visible list is rebuilt last so that it reflects the flags just shown in the
            // headers and feedback.
            FUPDATEVISIBLEBALLASTS (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Closes both dropdowns and sets the mode to 0. Later toggle presses then do nothing until
        /// DROPDOWN_DALI_BUT or DROPDOWN_GROUP_BUT sets a mode again. Filter flags and item outputs
        /// keep their values.
        /// </summary>
        private void FCLEARDROPDOWN ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 492;
            GIDROPDOWNMODE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 493;
            DROPDOWN_DALI_EN . Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 494;
            DROPDOWN_GROUP_EN . Value = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Resets the group flags so that exactly the groups holding ballasts in
        /// GICURRENTDALIUNIVERSE are on, and all others are 0. Running it after a universe change
        /// stops flags from the previous universe from carrying over.
        /// </summary>
        private void FNUPDATEGROUPSFILTERFORUNIVERSE ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 504;
            Functions.SetArray ( ref GIGROUPFILTER , (ushort)( 0 ) ) ; 
            __context__.SourceCodeLine = 507;
            ushort __FN_FOREND_VAL__1 = (ushort)( 16 ) ;
            ushort __FN_FORSTEP_VAL__1 = (ushort)1;
            for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( I  <= __FN_FOREND_VAL__1 ) : ( I  >= __FN_FOREND_VAL__1 ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 509;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DUNIVERSES[ GICURRENTDALIUNIVERSE ].DGROUPS[ I ].CHANNELCOUNT > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 511;
                    GIGROUPFILTER[ I] = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 507;
                }
            
            
            }
            
        /// <summary>
        /// Applies a press on dropdown item IINDEX (1..16). In mode 3 it selects that universe
        /// alone and switches on every populated group of it; in mode 4 it flips one group flag. In
        /// mode 0 no flag changes and nothing is refreshed.
        /// </summary>
        private void FDROPDOWNTOGGLE ( SplusExecutionContext __context__, ushort IINDEX ) 
            { 
            
            __context__.SourceCodeLine = 522;
            switch ( GIDROPDOWNMODE )
                { 
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 526;
                    // Clearing all flags before setting one makes the universe choice exclusive.
                    Functions.SetArray ( ref GIDALIFILTER , (ushort)( 0 ) ) ; 
                    __context__.SourceCodeLine = 527;
                    GIDALIFILTER[ IINDEX] = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 528;
                    GICURRENTDALIUNIVERSE = (ushort) ( IINDEX ) ; 
                    __context__.SourceCodeLine = 530;
                    // This call must follow the GICURRENTDALIUNIVERSE assignment, because it reads
                    // the CHANNELCOUNT values of the newly chosen universe.
                    FNUPDATEGROUPSFILTERFORUNIVERSE (  __context__  ) ; 
                    __context__.SourceCodeLine = 532;
                    break ; 
                    } 
                
                case 4 : 
                    { 
                    __context__.SourceCodeLine = 536;
                    // Functions.Not turns 0 into 1 and any nonzero into 0, so repeated presses
                    // switch the group on and off in turn.
                    GIGROUPFILTER[ IINDEX] = (ushort) ( Functions.Not( GIGROUPFILTER[ IINDEX ] ) ) ; 
                    __context__.SourceCodeLine = 538;
                    break ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 542;
            // The order matters. FUPDATEFILTERS rebuilds GIBALLASTSVISIBLE, FNUPDATESRL then draws
            // it, and FSETDROPDOWN with ISHOW 0 refreshes item labels, enables and feedback
            // without raising a dropdown enable.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIDROPDOWNMODE != 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 544;
                FUPDATEFILTERS (  __context__  ) ; 
                __context__.SourceCodeLine = 546;
                FNUPDATESRL (  __context__  ) ; 
                __context__.SourceCodeLine = 548;
                FSETDROPDOWN (  __context__ , (ushort)( GIDROPDOWNMODE ), (ushort)( 0 )) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Appends a ballast index to the visible list the same way FNADDCIRCUITTOVISIBLE does, but
        /// with no check on the list size. A caller must keep GIBALLASTSVISIBLENUM below 64 before
        /// calling it.
        /// </summary>
        private void FADDBALLASTTOVISIBLE ( SplusExecutionContext __context__, ushort IBALLASTINDEX ) 
            { 
            
            __context__.SourceCodeLine = 557;
            GIBALLASTSVISIBLENUM = (ushort) ( (GIBALLASTSVISIBLENUM + 1) ) ; 
            __context__.SourceCodeLine = 558;
            GIBALLASTSVISIBLE [ GIBALLASTSVISIBLENUM] = (ushort) ( IBALLASTINDEX ) ; 
            
            }
            
        /// <summary>
        /// Opens the detail view for list row INDEX (1..64), taken from the pressed
        /// SRL_BALLAST_DETAIL_BTN element. It stores the row's ballast index and outputs that
        /// ballast's IPID, loop and raw DALI address. The outputs are looked up through
        /// GIBALLASTSVISIBLE, which matches GIBALLASTFORSRL for rows up to the count after each
        /// FNUPDATESRL. A row above the count finds 0 in its zeroed slot and so shows table entry
        /// 0.
        /// </summary>
        private void FNBALLASTDETAILSHOW ( SplusExecutionContext __context__, ushort INDEX ) 
            { 
            
            __context__.SourceCodeLine = 567;
            GISELECTEDBALLAST = (ushort) ( GIBALLASTFORSRL[ INDEX ] ) ; 
            __context__.SourceCodeLine = 568;
            BALLAST_DETAIL_SHOW . Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 574;
            SELECTED_DALI . Value = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ INDEX ] ] . IPID ) ; 
            __context__.SourceCodeLine = 575;
            SELECTED_LOOP . Value = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ INDEX ] ] . loop ) ; 
            __context__.SourceCodeLine = 576;
            SELECTED_BALLAST . Value = (ushort) ( LC_ENG_Json.LC_Engine.DaliBallasts[ GIBALLASTSVISIBLE[ INDEX ] ] . address ) ; 
            
            }
            
        /// <summary>
        /// Only lowers BALLAST_DETAIL_SHOW. The SELECTED_* outputs and GISELECTEDBALLAST keep their
        /// last values.
        /// </summary>
        private void FNBALLASTDETAILHIDE ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 587;
            BALLAST_DETAIL_SHOW . Value = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Chooses the starting filters after a rebuild. The lowest-numbered universe with ballasts
        /// becomes the only selected universe and GICURRENTDALIUNIVERSE, and every group it uses is
        /// switched on. If universes 1 and 2 are empty and 3 has ballasts, only flag 3 is set and
        /// the current universe becomes 3. If no universe has ballasts, every universe flag ends at
        /// 0 and GICURRENTDALIUNIVERSE keeps its old value, which then decides the group flags.
        /// </summary>
        private void FNSETINITIALVALUES ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 593;
            // Both flag arrays are zeroed here, so the all-on values set by FunctionMain do not
            // survive an INIT.
            Functions.SetArray ( ref GIGROUPFILTER , (ushort)( 0 ) ) ; 
            __context__.SourceCodeLine = 594;
            Functions.SetArray ( ref GIDALIFILTER , (ushort)( 0 ) ) ; 
            __context__.SourceCodeLine = 596;
            ushort __FN_FOREND_VAL__1 = (ushort)( 10 ) ;
            ushort __FN_FORSTEP_VAL__1 = (ushort)1;
            for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( I  <= __FN_FOREND_VAL__1 ) : ( I  >= __FN_FOREND_VAL__1 ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 598;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DUNIVERSES[ I ] . ICOUNT > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 600;
                    GIDALIFILTER[ I] = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 601;
                    GICURRENTDALIUNIVERSE = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 602;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 596;
                }
            
            __context__.SourceCodeLine = 606;
            ushort __FN_FOREND_VAL__2 = (ushort)( 16 ) ;
            ushort __FN_FORSTEP_VAL__2 = (ushort)1;
            // Gives the same result as FNUPDATEGROUPSFILTERFORUNIVERSE, since the group flags were
            // zeroed above.
            for ( I = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__2 > 0)  ? ( I  <= __FN_FOREND_VAL__2 ) : ( I  >= __FN_FOREND_VAL__2 ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 608;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DUNIVERSES[ GICURRENTDALIUNIVERSE ] . DGROUPS[ I ] . CHANNELCOUNT > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 610;
                    GIGROUPFILTER[ I] = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 606;
                }
            
            __context__.SourceCodeLine = 615;
            if ( Functions.TestForTrue  ( ( 1)  ) ) 
                {
                __context__.SourceCodeLine = 615;
                Print( "Current Universe: {0:d} \r\n", (short)GICURRENTDALIUNIVERSE) ;
                }
            
            
            }
            
        /// <summary>
        /// Switches between faults-only listing (USAGE nonzero) and filtered listing, then rebuilds
        /// the visible list and redraws the rows. Dropdown mode, items and headers are left as they
        /// are.
        /// </summary>
        private void FNEDITUSAGE ( SplusExecutionContext __context__, ushort USAGE ) 
            { 
            
            __context__.SourceCodeLine = 623;
            if ( Functions.TestForTrue  ( ( USAGE)  ) ) 
                { 
                __context__.SourceCodeLine = 625;
                GIFAULTSONLY = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 628;
                GIFAULTSONLY = (ushort) ( 0 ) ; 
                } 
            
            __context__.SourceCodeLine = 630;
            FUPDATEVISIBLEBALLASTS (  __context__  ) ; 
            __context__.SourceCodeLine = 631;
            FNUPDATESRL (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// A full rebuild on an INIT press. It files the ballasts into universes, prepares both
        /// dropdown lists, chooses the starting filters, then builds and draws the list. Each step
        /// reads what the one before it wrote.
        /// </summary>
        object INIT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Every handler in this class follows the same pattern. It gets its execution
                // context from SplusThreadStartCode, passes any exception to ObjectCatchHandler,
                // and runs ObjectFinallyHandler in every case.
                SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
                
                
                __context__.SourceCodeLine = 638;
                FUPDATEUNIVERSE (  __context__  ) ; 
                __context__.SourceCodeLine = 639;
                // The group items below are built for whatever universe is current before
                // FNSETINITIALVALUES runs. This second call leaves GIDROPDOWNMODE at 4, so toggle
                // presses act on groups until a dropdown button or DROPDOWN_CLOSE_BUT changes the
                // mode.
                FSETDROPDOWN (  __context__ , (ushort)( 3 ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 640;
                FSETDROPDOWN (  __context__ , (ushort)( 4 ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 641;
                FNSETINITIALVALUES (  __context__  ) ; 
                __context__.SourceCodeLine = 643;
                FUPDATEVISIBLEBALLASTS (  __context__  ) ; 
                __context__.SourceCodeLine = 644;
                FNUPDATESRL (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__spEvent__); }
            return this;
            
        }
        
    object PER_UNIVERSE_EN_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
            
            
            __context__.SourceCodeLine = 649;
            // Passing 0 returns the list to universe and group filtering.
            FNEDITUSAGE (  __context__ , (ushort)( 0 )) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__spEvent__); }
        return this;
        
    }
    
object FAULTS_ONLY_EN_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 650;
        // Passing 1 lists every ballast with a lamp or emergency error, whatever the filters are.
        FNEDITUSAGE (  __context__ , (ushort)( 1 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

object SRL_BALLAST_DETAIL_BTN_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 654;
        // GetLastModifiedArrayIndex returns the 1-based element of SRL_BALLAST_DETAIL_BTN that was
        // pressed, which is the list row.
        FNBALLASTDETAILSHOW (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __spEvent__ ) )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

object SRL_BALLAST_DETAIL_HIDE_BTN_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 655;
        FNBALLASTDETAILHIDE (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

object SRL_REFRESH_FAULTS_OnPush_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 659;
        // Recomputes the visible list and rows from the current ballast table without filing the
        // ballasts again. Error values changed in LC_Engine show up here, while universe and group
        // membership stay as they were at the last INIT.
        FUPDATEVISIBLEBALLASTS (  __context__  ) ; 
        __context__.SourceCodeLine = 660;
        FNUPDATESRL (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

object DROPDOWN_CLOSE_BUT_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 664;
        // Only closes the dropdowns; the list and filters stay unchanged.
        FCLEARDROPDOWN (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

object DROPDOWN_TOGGLE_BUT_OnPush_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 666;
        // The pressed element of DROPDOWN_TOGGLE_BUT, 1..16, is the dropdown item number.
        FDROPDOWNTOGGLE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __spEvent__ ) )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

object DROPDOWN_DALI_BUT_OnPush_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 667;
        // Refills the universe items and raises DROPDOWN_DALI_EN.
        FSETDROPDOWN (  __context__ , (ushort)( 3 ), (ushort)( 1 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

object DROPDOWN_GROUP_BUT_OnPush_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __spEvent__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__spEvent__);
        
        
        __context__.SourceCodeLine = 668;
        // Refills the group items for GICURRENTDALIUNIVERSE and raises DROPDOWN_GROUP_EN.
        FSETDROPDOWN (  __context__ , (ushort)( 4 ), (ushort)( 1 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__spEvent__); }
    return this;
    
}

/// <summary>
/// Startup defaults before any INIT: all ten universe flags and all sixteen group flags on, with
/// universe 1 current. FNSETINITIALVALUES replaces these values on INIT.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 673;
        Functions.SetArray ( ref GIDALIFILTER , (ushort)( 1 ) ) ; 
        __context__.SourceCodeLine = 674;
        Functions.SetArray ( ref GIGROUPFILTER , (ushort)( 1 ) ) ; 
        __context__.SourceCodeLine = 675;
        GICURRENTDALIUNIVERSE = (ushort) ( 1 ) ; 
        
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
/// <summary>
/// Allocates the arrays, creates and registers every input and output under its signal number, and
/// attaches the push handlers. Arrays are sized count + 1 so they can be indexed 1..count: 65 for
/// the 64 rows, 11 for ten universes and 17 for sixteen groups.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    GIBALLASTFORSRL  = new ushort[ 65 ];
    GIINDEXFORCIRCUITID  = new ushort[ 101 ];
    GIDALIFILTER  = new ushort[ 11 ];
    GIGROUPFILTER  = new ushort[ 17 ];
    GIBALLASTSVISIBLE  = new ushort[ 65 ];
    GICIRCUITIDONSCREENINDEX  = new short[ 101 ];
    DUNIVERSES  = new DALIUNIVERSE[ 11 ];
    for( uint i = 0; i < 11; i++ )
    {
        // Each element, element 0 included, gets its own DALIUNIVERSE instance.
        DUNIVERSES [i] = new DALIUNIVERSE( this, true );
        DUNIVERSES [i].PopulateCustomAttributeList( false );
        
    }
    
    
    INIT = new Crestron.Logos.SplusObjects.DigitalInput( INIT__DigitalInput__, this );
    m_DigitalInputList.Add( INIT__DigitalInput__, INIT );
    
    PER_UNIVERSE_EN = new Crestron.Logos.SplusObjects.DigitalInput( PER_UNIVERSE_EN__DigitalInput__, this );
    m_DigitalInputList.Add( PER_UNIVERSE_EN__DigitalInput__, PER_UNIVERSE_EN );
    
    FAULTS_ONLY_EN = new Crestron.Logos.SplusObjects.DigitalInput( FAULTS_ONLY_EN__DigitalInput__, this );
    m_DigitalInputList.Add( FAULTS_ONLY_EN__DigitalInput__, FAULTS_ONLY_EN );
    
    DROPDOWN_DALI_BUT = new Crestron.Logos.SplusObjects.DigitalInput( DROPDOWN_DALI_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( DROPDOWN_DALI_BUT__DigitalInput__, DROPDOWN_DALI_BUT );
    
    DROPDOWN_GROUP_BUT = new Crestron.Logos.SplusObjects.DigitalInput( DROPDOWN_GROUP_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( DROPDOWN_GROUP_BUT__DigitalInput__, DROPDOWN_GROUP_BUT );
    
    DROPDOWN_CLOSE_BUT = new Crestron.Logos.SplusObjects.DigitalInput( DROPDOWN_CLOSE_BUT__DigitalInput__, this );
    m_DigitalInputList.Add( DROPDOWN_CLOSE_BUT__DigitalInput__, DROPDOWN_CLOSE_BUT );
    
    SRL_BALLAST_DETAIL_HIDE_BTN = new Crestron.Logos.SplusObjects.DigitalInput( SRL_BALLAST_DETAIL_HIDE_BTN__DigitalInput__, this );
    m_DigitalInputList.Add( SRL_BALLAST_DETAIL_HIDE_BTN__DigitalInput__, SRL_BALLAST_DETAIL_HIDE_BTN );
    
    SRL_REFRESH_FAULTS = new Crestron.Logos.SplusObjects.DigitalInput( SRL_REFRESH_FAULTS__DigitalInput__, this );
    m_DigitalInputList.Add( SRL_REFRESH_FAULTS__DigitalInput__, SRL_REFRESH_FAULTS );
    
    DROPDOWN_TOGGLE_BUT = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        // Element i+1 gets signal number base + i, and the second argument passes the array's base
        // number.
        DROPDOWN_TOGGLE_BUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DROPDOWN_TOGGLE_BUT__DigitalInput__ + i, DROPDOWN_TOGGLE_BUT__DigitalInput__, this );
        m_DigitalInputList.Add( DROPDOWN_TOGGLE_BUT__DigitalInput__ + i, DROPDOWN_TOGGLE_BUT[i+1] );
    }
    
    SRL_BALLAST_DETAIL_BTN = new InOutArray<DigitalInput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_DETAIL_BTN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SRL_BALLAST_DETAIL_BTN__DigitalInput__ + i, SRL_BALLAST_DETAIL_BTN__DigitalInput__, this );
        m_DigitalInputList.Add( SRL_BALLAST_DETAIL_BTN__DigitalInput__ + i, SRL_BALLAST_DETAIL_BTN[i+1] );
    }
    
    
    DROPDOWN_DALI_EN = new Crestron.Logos.SplusObjects.DigitalOutput( DROPDOWN_DALI_EN__DigitalOutput__, this );
    m_DigitalOutputList.Add( DROPDOWN_DALI_EN__DigitalOutput__, DROPDOWN_DALI_EN );
    
    DROPDOWN_GROUP_EN = new Crestron.Logos.SplusObjects.DigitalOutput( DROPDOWN_GROUP_EN__DigitalOutput__, this );
    m_DigitalOutputList.Add( DROPDOWN_GROUP_EN__DigitalOutput__, DROPDOWN_GROUP_EN );
    
    BALLAST_DETAIL_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( BALLAST_DETAIL_SHOW__DigitalOutput__, this );
    m_DigitalOutputList.Add( BALLAST_DETAIL_SHOW__DigitalOutput__, BALLAST_DETAIL_SHOW );
    
    DROPDOWN_ITEM_FB = new InOutArray<DigitalOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        DROPDOWN_ITEM_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DROPDOWN_ITEM_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DROPDOWN_ITEM_FB__DigitalOutput__ + i, DROPDOWN_ITEM_FB[i+1] );
    }
    
    DROPDOWN_ITEM_EN = new InOutArray<DigitalOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        DROPDOWN_ITEM_EN[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DROPDOWN_ITEM_EN__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DROPDOWN_ITEM_EN__DigitalOutput__ + i, DROPDOWN_ITEM_EN[i+1] );
    }
    
    SRL_BALLAST_LAMPERROR = new InOutArray<DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_LAMPERROR[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SRL_BALLAST_LAMPERROR__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( SRL_BALLAST_LAMPERROR__DigitalOutput__ + i, SRL_BALLAST_LAMPERROR[i+1] );
    }
    
    SRL_BALLAST_EMERROR = new InOutArray<DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_EMERROR[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SRL_BALLAST_EMERROR__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( SRL_BALLAST_EMERROR__DigitalOutput__ + i, SRL_BALLAST_EMERROR[i+1] );
    }
    
    SRL_BALLAST_MISSING = new InOutArray<DigitalOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_MISSING[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SRL_BALLAST_MISSING__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( SRL_BALLAST_MISSING__DigitalOutput__ + i, SRL_BALLAST_MISSING[i+1] );
    }
    
    
    SELECTED_DALI = new Crestron.Logos.SplusObjects.AnalogOutput( SELECTED_DALI__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SELECTED_DALI__AnalogSerialOutput__, SELECTED_DALI );
    
    SELECTED_LOOP = new Crestron.Logos.SplusObjects.AnalogOutput( SELECTED_LOOP__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SELECTED_LOOP__AnalogSerialOutput__, SELECTED_LOOP );
    
    SELECTED_BALLAST = new Crestron.Logos.SplusObjects.AnalogOutput( SELECTED_BALLAST__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SELECTED_BALLAST__AnalogSerialOutput__, SELECTED_BALLAST );
    
    DROPDOWN_ITEMS_ANA = new Crestron.Logos.SplusObjects.AnalogOutput( DROPDOWN_ITEMS_ANA__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( DROPDOWN_ITEMS_ANA__AnalogSerialOutput__, DROPDOWN_ITEMS_ANA );
    
    SRL_BALLASTS_ANA = new Crestron.Logos.SplusObjects.AnalogOutput( SRL_BALLASTS_ANA__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SRL_BALLASTS_ANA__AnalogSerialOutput__, SRL_BALLASTS_ANA );
    
    DROPDOWN_ZONES_STR__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DROPDOWN_ZONES_STR__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DROPDOWN_ZONES_STR__DOLLAR____AnalogSerialOutput__, DROPDOWN_ZONES_STR__DOLLAR__ );
    
    DROPDOWN_TYPE_STR__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DROPDOWN_TYPE_STR__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DROPDOWN_TYPE_STR__DOLLAR____AnalogSerialOutput__, DROPDOWN_TYPE_STR__DOLLAR__ );
    
    DROPDOWN_ITEM_STR__DOLLAR__ = new InOutArray<StringOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        DROPDOWN_ITEM_STR__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( DROPDOWN_ITEM_STR__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( DROPDOWN_ITEM_STR__DOLLAR____AnalogSerialOutput__ + i, DROPDOWN_ITEM_STR__DOLLAR__[i+1] );
    }
    
    SRL_BALLAST_UNIVERSE__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_UNIVERSE__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SRL_BALLAST_UNIVERSE__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( SRL_BALLAST_UNIVERSE__DOLLAR____AnalogSerialOutput__ + i, SRL_BALLAST_UNIVERSE__DOLLAR__[i+1] );
    }
    
    SRL_BALLAST_GROUP__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_GROUP__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SRL_BALLAST_GROUP__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( SRL_BALLAST_GROUP__DOLLAR____AnalogSerialOutput__ + i, SRL_BALLAST_GROUP__DOLLAR__[i+1] );
    }
    
    SRL_BALLAST_ADDRESS__DOLLAR__ = new InOutArray<StringOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_ADDRESS__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SRL_BALLAST_ADDRESS__DOLLAR____AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( SRL_BALLAST_ADDRESS__DOLLAR____AnalogSerialOutput__ + i, SRL_BALLAST_ADDRESS__DOLLAR__[i+1] );
    }
    
    SRL_BALLAST_TYPE = new InOutArray<StringOutput>( 64, this );
    for( uint i = 0; i < 64; i++ )
    {
        SRL_BALLAST_TYPE[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SRL_BALLAST_TYPE__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( SRL_BALLAST_TYPE__AnalogSerialOutput__ + i, SRL_BALLAST_TYPE[i+1] );
    }
    
    
    // Only push events are handled, so releasing an input runs no code.
    INIT.OnDigitalPush.Add( new InputChangeHandlerWrapper( INIT_OnPush_0, false ) );
    PER_UNIVERSE_EN.OnDigitalPush.Add( new InputChangeHandlerWrapper( PER_UNIVERSE_EN_OnPush_1, false ) );
    FAULTS_ONLY_EN.OnDigitalPush.Add( new InputChangeHandlerWrapper( FAULTS_ONLY_EN_OnPush_2, false ) );
    for( uint i = 0; i < 64; i++ )
        SRL_BALLAST_DETAIL_BTN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SRL_BALLAST_DETAIL_BTN_OnPush_3, false ) );
        
    SRL_BALLAST_DETAIL_HIDE_BTN.OnDigitalPush.Add( new InputChangeHandlerWrapper( SRL_BALLAST_DETAIL_HIDE_BTN_OnPush_4, false ) );
    SRL_REFRESH_FAULTS.OnDigitalPush.Add( new InputChangeHandlerWrapper( SRL_REFRESH_FAULTS_OnPush_5, false ) );
    DROPDOWN_CLOSE_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_CLOSE_BUT_OnPush_6, false ) );
    // All sixteen toggle elements share one handler, which tells them apart by the index of the
    // changed element.
    for( uint i = 0; i < 16; i++ )
        DROPDOWN_TOGGLE_BUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_TOGGLE_BUT_OnPush_7, false ) );
        
    DROPDOWN_DALI_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_DALI_BUT_OnPush_8, false ) );
    DROPDOWN_GROUP_BUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( DROPDOWN_GROUP_BUT_OnPush_9, false ) );
    
    
    
    // SplusNVRAM declares no fields, so nothing is kept in nonvolatile memory.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_DALI_SYSTEM_V05 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


/// <summary>
/// Returns 1 for null and 0 otherwise, the integer truth values used throughout this class.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }

[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Wraps CMutex the same way, so that WaitForMutex returns 1 or 0.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
}
}
