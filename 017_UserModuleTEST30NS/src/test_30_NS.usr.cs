/*
 * Handles touch-panel actions and device feedback for a list of lighting circuits and groups held
 * in LC_ENG_Json.LC_Engine. Two filter dropdowns edit the zone flags (positions 1 to 8) and the
 * type flags (positions 1 to 4). GIDROPDOWNMODE records which list is open, so an item press
 * toggles the right array before labels, items and the visible list are rebuilt. User events go
 * from a panel row through GICIRCUITSVISIBLE to a circuit index and its iId, which indexes the
 * request outputs; circuit events go from an id through giIndexForCircuitId to stored state, then
 * through GICIRCUITIDONSCREENINDEX to a row from 1 to 100. Rows that FISGROUP accepts carry a
 * group index plus 10000, and each group's iControlsGrouped moves between 0, 1 and 2 as members
 * are included or excluded, while flash start and stop share IFLASHMEMORY and must come in that
 * order.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.Diagnostics;
using Crestron.SimplSharpPro.Critical;
using Crestron.SimplSharpPro.EthernetCommunication;
using Crestron.SimplSharpPro.UI;


namespace UserModule_TEST_30_NS
{
    public partial class UserModuleClass_TEST_30_NS : SplusObject
    {
        /// <summary>
        /// Returns 1 as soon as any of the zone flags 1 to 8 is 0, and 0 when all eight are set.
        /// For example, flags 1,1,0 give 1 on the third pass, which FUPDATEFILTERS shows as
        /// "Some..", while eight set flags give 0 and the label "All".
        /// </summary>
        ushort FZONEFILTERAPPLIED( SplusExecutionContext __context__ )
        {
            ushort  IZONE = 0;
            // Works as a yes/no marker rather than a true count: the loop breaks on the first
            // cleared flag, so it never goes above 1.
            ushort  IUNFILTERED = 0;
            
            
            __context__.SourceCodeLine = 1085;
            ushort ILOOPSTART = (ushort) ( 1 ) ;
            ushort ILOOPEND = (ushort) ( 8 ) ;
            int ILOOPSTEP = (int) ( 1 ) ;
            // With a positive step the ternary reduces to IZONE lying between 1 and 8, so the loop
            // makes eight passes and stops when IZONE reaches 9; the descending branch never
            // applies here.
            for ( IZONE  = ILOOPSTART; (ILOOPSTEP > 0)  ? ( (IZONE  >= ILOOPSTART) && (IZONE  <= ILOOPEND) ) : ( (IZONE  <= ILOOPSTART) && (IZONE  >= ILOOPEND) ) ; IZONE  += (ushort)ILOOPSTEP) 
                { 
                __context__.SourceCodeLine = 1087;
                if ( Functions.TestForTrue  ( ( Functions.Not( GICIRCUITFILTERZONE[ IZONE ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1089;
                    IUNFILTERED = (ushort) ( (IUNFILTERED + 1) ) ; 
                    __context__.SourceCodeLine = 1090;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 1085;
                } 
            
            __context__.SourceCodeLine = 1093;
            return (ushort)( Functions.BoolToInt ( !(IUNFILTERED == 0) ) ) ; 
            
            
            }
            
        /// <summary>
        /// Same test over the four type flags: 1 if any of positions 1 to 4 is 0, otherwise 0. For
        /// example, flags 1,1,1,1 give 0 and the type label reads "All".
        /// </summary>
        ushort FTYPEFILTERAPPLIED( SplusExecutionContext __context__ )
        {
            ushort  ITYPE = 0;
            ushort  IUNFILTERED = 0;
            
            
            __context__.SourceCodeLine = 1099;
            ushort ILOOPSTART = (ushort) ( 1 ) ;
            ushort ILOOPEND = (ushort) ( 4 ) ;
            int ILOOPSTEP = (int) ( 1 ) ;
            // Runs positions 1 to 4 and exits when ITYPE reaches 5, or earlier at the first
            // cleared flag.
            for ( ITYPE  = ILOOPSTART; (ILOOPSTEP > 0)  ? ( (ITYPE  >= ILOOPSTART) && (ITYPE  <= ILOOPEND) ) : ( (ITYPE  <= ILOOPSTART) && (ITYPE  >= ILOOPEND) ) ; ITYPE  += (ushort)ILOOPSTEP) 
                { 
                __context__.SourceCodeLine = 1101;
                if ( Functions.TestForTrue  ( ( Functions.Not( GICIRCUITFILTERTYPE[ ITYPE ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1103;
                    IUNFILTERED = (ushort) ( (IUNFILTERED + 1) ) ; 
                    __context__.SourceCodeLine = 1104;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 1099;
                } 
            
            __context__.SourceCodeLine = 1107;
            return (ushort)( Functions.BoolToInt ( !(IUNFILTERED == 0) ) ) ; 
            
            
            }
            
        /// <summary>
        /// Refreshes the panel after a filter change. Each dropdown label shows "All" when every
        /// flag is set and "Some.." otherwise, and the eight zone LEDs mirror GICIRCUITFILTERZONE
        /// position for position. It only reads the flags, so callers must flip a flag before
        /// calling it.
        /// </summary>
        void FUPDATEFILTERS( SplusExecutionContext __context__ )
        {
            ushort  IZONE = 0;
            
            
            __context__.SourceCodeLine = 1114;
            if ( Functions.TestForTrue  ( ( FZONEFILTERAPPLIED( __context__ ))  ) ) 
                {
                __context__.SourceCodeLine = 1114;
                DROPDOWN_ZONES_STR__DOLLAR__  .UpdateValue ( "Some.."  ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 1115;
                DROPDOWN_ZONES_STR__DOLLAR__  .UpdateValue ( "All"  ) ; 
                } 
            
            __context__.SourceCodeLine = 1117;
            ushort ILOOPSTART = (ushort) ( 1 ) ;
            ushort ILOOPEND = (ushort) ( 8 ) ;
            int ILOOPSTEP = (int) ( 1 ) ;
            // Zone positions 1 to 8 are mirrored here whatever the zone count in giZonesNum, which
            // sizes the zone dropdown in FSETDROPDOWN.
            for ( IZONE  = ILOOPSTART; (ILOOPSTEP > 0)  ? ( (IZONE  >= ILOOPSTART) && (IZONE  <= ILOOPEND) ) : ( (IZONE  <= ILOOPSTART) && (IZONE  >= ILOOPEND) ) ; IZONE  += (ushort)ILOOPSTEP) 
                {
                __context__.SourceCodeLine = 1117;
                ZONE_SELECT_LED[ IZONE ] . Value = (ushort) ( GICIRCUITFILTERZONE[ IZONE ] ) ; 
                __context__.SourceCodeLine = 1117;
                }
            
            __context__.SourceCodeLine = 1119;
            if ( Functions.TestForTrue  ( ( FTYPEFILTERAPPLIED( __context__ ))  ) ) 
                {
                __context__.SourceCodeLine = 1119;
                DROPDOWN_TYPE_STR__DOLLAR__  .UpdateValue ( "Some.."  ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 1120;
                DROPDOWN_TYPE_STR__DOLLAR__  .UpdateValue ( "All"  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Closes both dropdowns. Setting GIDROPDOWNMODE to 0 also makes later FDROPDOWNTOGGLE
        /// calls do nothing until FSETDROPDOWN opens a list again; the filter flags themselves are
        /// kept.
        /// </summary>
        void FCLEARDROPDOWN( SplusExecutionContext __context__ )
        {
            
            __context__.SourceCodeLine = 1125;
            GIDROPDOWNMODE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1126;
            DROPDOWN_ZONE_EN . Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1127;
            DROPDOWN_TYPE_EN . Value = (ushort) ( 0 ) ; 
            
            
            }
            
        /// <summary>
        /// Fills the shared dropdown item outputs for one list and records that list in
        /// GIDROPDOWNMODE: ITYPE 1 loads zones, and 2 loads the four fixed type names. Any other
        /// ITYPE is still stored as the mode but writes no outputs. ISHOW can only turn an enable
        /// output on; a 0 refreshes items and feedback without touching visibility.
        /// </summary>
        void FSETDROPDOWN( SplusExecutionContext __context__, ushort ITYPE , ushort ISHOW )
        {
            ushort  IZONE = 0;
            
            
            __context__.SourceCodeLine = 1132;
            GIDROPDOWNMODE = (ushort) ( ITYPE ) ; 
            __context__.SourceCodeLine = 1134;
            int _SPLTmp1177 = (int)( ITYPE );
                if ( (_SPLTmp1177 == 1) )
                {
                __context__.SourceCodeLine = 1138;
                ushort ILOOPSTART = (ushort) ( 1 ) ;
                // Items run from 1 to giZonesNum + 1, and each reads LightingZones one position
                // lower. For example, giZonesNum 3 fills items 1 to 4 from LightingZones[0] to
                // [3].
                ushort ILOOPEND = (ushort) ( LC_ENG_Json.LC_Engine.giZonesNum + 1 ) ;
                int ILOOPSTEP = (int) ( 1 ) ;
                for ( IZONE  = ILOOPSTART; (ILOOPSTEP > 0)  ? ( (IZONE  >= ILOOPSTART) && (IZONE  <= ILOOPEND) ) : ( (IZONE  <= ILOOPSTART) && (IZONE  >= ILOOPEND) ) ; IZONE  += (ushort)ILOOPSTEP) 
                    {
                    __context__.SourceCodeLine = 1140;
                    DROPDOWN_ITEM_STR__DOLLAR__ [ IZONE]  .UpdateValue ( LC_ENG_Json.LC_Engine.LightingZones [ IZONE - 1] . sName  ) ; 
                    __context__.SourceCodeLine = 1141;
                    // Item feedback reads the zone flag at the same position as the item, so item
                    // 3 shows GICIRCUITFILTERZONE[3], the flag FDROPDOWNTOGGLE flips for a press
                    // on item 3.
                    DROPDOWN_ITEM_FB[ IZONE] . Value = (ushort) ( GICIRCUITFILTERZONE[ IZONE ] ) ; 
                    __context__.SourceCodeLine = 1138;
                    }
                
                __context__.SourceCodeLine = 1144;
                // The item count matches the last item written above, giZonesNum + 1, which is 4
                // in the example.
                DROPDOWN_ITEMS_ANA . Value = (ushort) ( LC_ENG_Json.LC_Engine.giZonesNum + 1 ) ; 
                __context__.SourceCodeLine = 1146;
                if ( Functions.TestForTrue  ( ( ISHOW)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1148;
                    DROPDOWN_ZONE_EN . Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 1151;
                } 
            
            else 
                {
                int _SPLTmp1178 = (int)( ITYPE );
                    if ( (_SPLTmp1178 == 2) )
                    {
                    __context__.SourceCodeLine = 1156;
                    // The order of the type items fixes what each GICIRCUITFILTERTYPE position
                    // means on the panel: 1 is shown as "Switched", 2 as "Dimmable", 3 as "RGB"
                    // and 4 as "EM", and a press on item n flips flag n.
                    DROPDOWN_ITEM_STR__DOLLAR__ [ 1]  .UpdateValue ( "Switched"  ) ; 
                    __context__.SourceCodeLine = 1157;
                    DROPDOWN_ITEM_FB[ 1] . Value = (ushort) ( GICIRCUITFILTERTYPE[ 1] ) ; 
                    __context__.SourceCodeLine = 1159;
                    DROPDOWN_ITEM_STR__DOLLAR__ [ 2]  .UpdateValue ( "Dimmable"  ) ; 
                    __context__.SourceCodeLine = 1160;
                    DROPDOWN_ITEM_FB[ 2] . Value = (ushort) ( GICIRCUITFILTERTYPE[ 2] ) ; 
                    __context__.SourceCodeLine = 1162;
                    DROPDOWN_ITEM_STR__DOLLAR__ [ 3]  .UpdateValue ( "RGB"  ) ; 
                    __context__.SourceCodeLine = 1163;
                    DROPDOWN_ITEM_FB[ 3] . Value = (ushort) ( GICIRCUITFILTERTYPE[ 3] ) ; 
                    __context__.SourceCodeLine = 1165;
                    DROPDOWN_ITEM_STR__DOLLAR__ [ 4]  .UpdateValue ( "EM"  ) ; 
                    __context__.SourceCodeLine = 1166;
                    DROPDOWN_ITEM_FB[ 4] . Value = (ushort) ( GICIRCUITFILTERTYPE[ 4] ) ; 
                    __context__.SourceCodeLine = 1170;
                    // The count is fixed at 4 to match the four names written above.
                    DROPDOWN_ITEMS_ANA . Value = (ushort) ( 4 ) ; 
                    __context__.SourceCodeLine = 1172;
                    if ( Functions.TestForTrue  ( ( ISHOW)  ) ) 
                        { 
                        __context__.SourceCodeLine = 1174;
                        DROPDOWN_TYPE_EN . Value = (ushort) ( 1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 1177;
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Flips the filter flag at IINDEX in whichever array the open list maps to: zones in mode
        /// 1 and types in mode 2. With mode 0 nothing is flipped and nothing is refreshed. With any
        /// other mode nothing is flipped, but the refresh below still runs.
        /// </summary>
        void FDROPDOWNTOGGLE( SplusExecutionContext __context__, ushort IINDEX )
        {
            
            __context__.SourceCodeLine = 1185;
            short _SPLTmp1179 = (short)( (int)GIDROPDOWNMODE );
                if ( (_SPLTmp1179 == 1) )
                {
                __context__.SourceCodeLine = 1189;
                GICIRCUITFILTERZONE[ IINDEX] = (ushort) ( Functions.Not( GICIRCUITFILTERZONE[ IINDEX ] ) ) ; 
                __context__.SourceCodeLine = 1190;
                }
            
            else 
                {
                short _SPLTmp1180 = (short)( (int)GIDROPDOWNMODE );
                    if ( (_SPLTmp1180 == 2) )
                    {
                    __context__.SourceCodeLine = 1194;
                    GICIRCUITFILTERTYPE[ IINDEX] = (ushort) ( Functions.Not( GICIRCUITFILTERTYPE[ IINDEX ] ) ) ; 
                    __context__.SourceCodeLine = 1195;
                    }
                
                }
            
            __context__.SourceCodeLine = 1198;
            // Refresh order: first labels and LEDs from the new flags, then the open list's items
            // again with ISHOW 0 so visibility stays as it is, then FUPDATEVISIBLECIRCUITLIST for
            // the circuit list.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(GIDROPDOWNMODE == 0) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1200;
                FUPDATEFILTERS (  __context__  ) ; 
                __context__.SourceCodeLine = 1201;
                FSETDROPDOWN (  __context__ , (ushort)( GIDROPDOWNMODE ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 1202;
                FUPDATEVISIBLECIRCUITLIST (  __context__  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Flips a zone flag from a zone button rather than from the dropdown, so it acts whatever
        /// GIDROPDOWNMODE is. The FSETDROPDOWN call rewrites items only for the list currently
        /// open; with mode 0 it just stores 0 again.
        /// </summary>
        void FZONESELECTTOGGLE( SplusExecutionContext __context__, ushort IZONE )
        {
            
            __context__.SourceCodeLine = 1208;
            GICIRCUITFILTERZONE[ IZONE] = (ushort) ( Functions.Not( GICIRCUITFILTERZONE[ IZONE ] ) ) ; 
            __context__.SourceCodeLine = 1209;
            FUPDATEFILTERS (  __context__  ) ; 
            __context__.SourceCodeLine = 1210;
            FSETDROPDOWN (  __context__ , (ushort)( GIDROPDOWNMODE ), (ushort)( 0 )) ; 
            __context__.SourceCodeLine = 1212;
            FUPDATEVISIBLECIRCUITLIST (  __context__  ) ; 
            
            
            }
            
        /// <summary>
        /// Turns a row press into a switch request for that row's circuit. The row number picks the
        /// circuit index from GICIRCUITSVISIBLE, and that circuit's iId picks the
        /// CIRCUIT_SWITCH_REQ output.
        /// </summary>
        void FSWITCHCHANGE_USEREVENT( SplusExecutionContext __context__, ushort IINDEX )
        {
            ushort ICIRCUITINDEXLOOKUP = 0;
            
            ushort ICIRCUITIDLOOKUP = 0;
            
            
            __context__.SourceCodeLine = 1218;
            ICIRCUITINDEXLOOKUP = (ushort) ( GICIRCUITSVISIBLE[ IINDEX ] ) ; 
            __context__.SourceCodeLine = 1219;
            ICIRCUITIDLOOKUP = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ] . iId ) ; 
            __context__.SourceCodeLine = 1221;
            // The request is the opposite of the stored state: a stored 65535 sends 0, and any
            // other stored value, such as 0 or 100, sends 65535. iState_Switch is not changed
            // here; FSWITCHCHANGE_CIRCUITEVENT writes it.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ].iState_Switch == 65535) ))  ) ) 
                {
                __context__.SourceCodeLine = 1223;
                CIRCUIT_SWITCH_REQ [ ICIRCUITIDLOOKUP] . Value = (ushort) ( 65535 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 1225;
                CIRCUIT_SWITCH_REQ [ ICIRCUITIDLOOKUP] . Value = (ushort) ( 0 ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Stores a switch state reported for circuit id ICIRCUITID and shows it on that circuit's
        /// row if it has one on screen.
        /// </summary>
        void FSWITCHCHANGE_CIRCUITEVENT( SplusExecutionContext __context__, ushort ICIRCUITID , ushort ISWITCHSTS )
        {
            short ICIRCUITINDEXLOOKUP = 0;
            
            
            __context__.SourceCodeLine = 1234;
            // giIndexForCircuitId maps an id to its position in Circuits, using -1 for an id that
            // has none. The short local keeps that -1, and such ids are ignored completely.
            ICIRCUITINDEXLOOKUP = (short) ( LC_ENG_Json.LC_Engine.giIndexForCircuitId[ ICIRCUITID ] ) ; 
            __context__.SourceCodeLine = 1236;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(ICIRCUITINDEXLOOKUP == Functions.ToSignedLongInteger( -1 )) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1238;
                // The condition is the constant 1, so this diagnostic print runs for every matched
                // id.
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1238;
                    Print( "1082:Updating Circuit:(id: {0:d}) and {1:d} index: {2:d} \r\n", (ushort)ICIRCUITID, (short)ICIRCUITINDEXLOOKUP, (ushort)GICIRCUITIDONSCREENINDEX[ ICIRCUITID ]) ; 
                    }
                
                __context__.SourceCodeLine = 1239;
                LC_ENG_Json.LC_Engine.Circuits [ ICIRCUITINDEXLOOKUP] . iState_Switch = (ushort) ( ISWITCHSTS ) ; 
                __context__.SourceCodeLine = 1242;
                // Only on-screen indexes 1 to 100 are written; 0 marks a circuit with no row, and
                // 101 or more is skipped too. For example, index 7 updates CIRCUIT_SWITCH_ANA[7],
                // while 0 or 150 leaves the panel unchanged even though the stored state was
                // updated.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.BoolToInt( (GICIRCUITIDONSCREENINDEX[ ICIRCUITID ] < 101) ))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt( !(GICIRCUITIDONSCREENINDEX[ ICIRCUITID ] == 0) ))  )) ))  ) 
                    {
                    __context__.SourceCodeLine = 1244;
                    CIRCUIT_SWITCH_ANA [ GICIRCUITIDONSCREENINDEX[ ICIRCUITID ]] . Value = (ushort) ( ISWITCHSTS ) ; 
                    }
                
                } 
            
            
            }
            
        /// <summary>
        /// Sends a level from row IINDEX either to every included member of a group or to one
        /// circuit, depending on what FISGROUP says about the row's entry in GICIRCUITSVISIBLE.
        /// </summary>
        void FLEVELCHANGE_USEREVENT( SplusExecutionContext __context__, ushort IINDEX , ushort ILEVEL )
        {
            ushort ICIRCUITINDEXLOOKUP = 0;
            
            ushort ICIRCUITIDLOOKUP = 0;
            
            ushort ICIRCUITGROUPID = 0;
            
            ushort IGROUPCIRCUITINDEX = 0;
            
            ushort ILOOPSTART = 0;
            ushort ILOOPEND = 0;
            
            
            __context__.SourceCodeLine = 1253;
            ICIRCUITINDEXLOOKUP = (ushort) ( GICIRCUITSVISIBLE[ IINDEX ] ) ; 
            __context__.SourceCodeLine = 1254;
            // Worked out before the group test: a group row carrying 10003 gives group 3. For a
            // plain circuit index the ushort subtraction wraps, but the result is only used in the
            // group branch.
            ICIRCUITGROUPID = (ushort) ( (ICIRCUITINDEXLOOKUP - 10000) ) ; 
            __context__.SourceCodeLine = 1256;
            if ( Functions.TestForTrue  ( ( FISGROUP( __context__ , (ushort)( ICIRCUITINDEXLOOKUP )))  ) ) 
                { 
                __context__.SourceCodeLine = 1258;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1258;
                    Print( "Group Master  Index : {0:d} \r\n", (short)ICIRCUITGROUPID) ; 
                    }
                
                __context__.SourceCodeLine = 1261;
                ILOOPSTART = (ushort) ( 0 ) ;
                ILOOPEND = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ ICIRCUITGROUPID ].iNumCircuitsVisible ) ;
                
                                                                    // Starts at 0; because the condition treats 0
                                                                    // separately, the loop then continues while the
                                                                    // index is at most iNumCircuitsVisible. With
                                                                    // iNumCircuitsVisible 3 it visits positions 0, 1, 2
                                                                    // and 3, which is four passes.
                                                                    for( IGROUPCIRCUITINDEX  = (ushort) ( ILOOPSTART ) ; IGROUPCIRCUITINDEX  != 0 ? ( (IGROUPCIRCUITINDEX  > 0) ? ( IGROUPCIRCUITINDEX  <= ILOOPEND ) : ( IGROUPCIRCUITINDEX  >= ILOOPEND ) ) : ( IGROUPCIRCUITINDEX  == 0) ; IGROUPCIRCUITINDEX  += (ushort)  ( 1 )  ) 
                                                                        { 
                    __context__.SourceCodeLine = 1264;
                    // Only members whose iIncludeInControlGroup is nonzero receive the level, each
                    // addressed through its iId in CIRCUIT_LEVEL_REQ.
                    if ( Functions.TestForTrue  ( ( LC_ENG_Json.LC_Engine.Circuits[ LC_ENG_Json.LC_Engine.LightingGroups[ ICIRCUITGROUPID].iCircuitsVisible[ IGROUPCIRCUITINDEX ]].iIncludeInControlGroup)  ) ) 
                        { 
                        __context__.SourceCodeLine = 1266;
                        CIRCUIT_LEVEL_REQ [ LC_ENG_Json.LC_Engine.Circuits[ LC_ENG_Json.LC_Engine.LightingGroups[ ICIRCUITGROUPID].iCircuitsVisible[ IGROUPCIRCUITINDEX ]].iId] . Value = (ushort) ( ILEVEL ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 1261;
                    }
                
                __context__.SourceCodeLine = 1270;
                // The group's own row is written directly with the level and the FNLTOTXT text,
                // because FLEVELCHANGE_CIRCUITEVENT writes only rows it finds by circuit id.
                CIRCUIT_LEVEL_ANA [ IINDEX] . Value = (ushort) ( ILEVEL ) ; 
                __context__.SourceCodeLine = 1271;
                CIRCUIT_STRING_OUT__DOLLAR__ [ IINDEX]  .UpdateValue ( FNLTOTXT (  __context__ , (ushort)( ILEVEL ))  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1276;
                // A single circuit gets only the request; its row's level output waits for
                // FLEVELCHANGE_CIRCUITEVENT.
                ICIRCUITIDLOOKUP = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ] . iId ) ; 
                __context__.SourceCodeLine = 1277;
                CIRCUIT_LEVEL_REQ [ ICIRCUITIDLOOKUP] . Value = (ushort) ( ILEVEL ) ; 
                __context__.SourceCodeLine = 1279;
                // Moving one circuit by hand takes it out of group control and marks its group,
                // found by name through fGetGroupId, as 2. Group level changes made later from
                // this point skip the circuit until it is included again.
                LC_ENG_Json.LC_Engine.Circuits [ ICIRCUITINDEXLOOKUP] . iIncludeInControlGroup = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1280;
                LC_ENG_Json.LC_Engine.LightingGroups [ LC_ENG_Json.LC_Engine.fGetGroupId( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ].sGroupName )] . iControlsGrouped = (ushort) ( 2 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Stores a level reported for circuit id ICIRCUITID, then mirrors it to the circuit's
        /// on-screen row when that row index is 1 to 100, as both the analog value and the FNLTOTXT
        /// text.
        /// </summary>
        void FLEVELCHANGE_CIRCUITEVENT( SplusExecutionContext __context__, ushort ICIRCUITID , ushort ILEVEL )
        {
            short ICIRCUITINDEXLOOKUP = 0;
            
            
            __context__.SourceCodeLine = 1294;
            // Uses the same id-to-index mapping as the switch event: -1 means the id has no
            // circuit, so nothing is stored or shown.
            ICIRCUITINDEXLOOKUP = (short) ( LC_ENG_Json.LC_Engine.giIndexForCircuitId[ ICIRCUITID ] ) ; 
            __context__.SourceCodeLine = 1298;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(ICIRCUITINDEXLOOKUP == Functions.ToSignedLongInteger( -1 )) ))  ) ) 
                { 
                __context__.SourceCodeLine = 1300;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1300;
                    Print( "1143:Updating Circuit:(id: {0:d}) and {1:d} index: {2:d} \r\n", (ushort)ICIRCUITID, (short)ICIRCUITINDEXLOOKUP, (ushort)GICIRCUITIDONSCREENINDEX[ ICIRCUITID ]) ; 
                    }
                
                __context__.SourceCodeLine = 1302;
                LC_ENG_Json.LC_Engine.Circuits [ ICIRCUITINDEXLOOKUP] . iState_Level = (ushort) ( ILEVEL ) ; 
                __context__.SourceCodeLine = 1305;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.BoolToInt( (GICIRCUITIDONSCREENINDEX[ ICIRCUITID ] < 101) ))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt( !(GICIRCUITIDONSCREENINDEX[ ICIRCUITID ] == 0) ))  )) ))  ) 
                    {
                    __context__.SourceCodeLine = 1307;
                    CIRCUIT_LEVEL_ANA [ GICIRCUITIDONSCREENINDEX[ ICIRCUITID ]] . Value = (ushort) ( ILEVEL ) ; 
                    __context__.SourceCodeLine = 1308;
                    CIRCUIT_STRING_OUT__DOLLAR__ [ GICIRCUITIDONSCREENINDEX[ ICIRCUITID ]]  .UpdateValue ( FNLTOTXT (  __context__ , (ushort)( ILEVEL ))  ) ; 
                    }
                
                } 
            
            
            }
            
        /// <summary>
        /// IINDEX is a group index in LightingGroups, not a panel row. Sets iControlsGrouped to 1
        /// and includes every visible member over positions 0 through iNumCircuitsVisible. Each
        /// member's state is copied to the panel row found by its circuit id, if it has one on
        /// screen.
        /// </summary>
        void FNINCLUDEALLCIRCUITSINGROUP( SplusExecutionContext __context__, ushort IINDEX )
        {
            ushort ILIGHTINGINDEXLOOKUP = 0;
            
            ushort IGROUPCIRCUITINDEX = 0;
            
            ushort ILIGHTINGGROUPMASTERINDEX = 0;
            
            ushort ILIGHTINGLOOKUPINDEX = 0;
            
            ushort ILOOPSTART = 0;
            ushort ILOOPEND = 0;
            
            
            __context__.SourceCodeLine = 1317;
            ILIGHTINGGROUPMASTERINDEX = (ushort) ( IINDEX ) ; 
            __context__.SourceCodeLine = 1318;
            // The group flag is set before the members, so the group reads 1 even when
            // iNumCircuitsVisible makes the loop touch few entries.
            LC_ENG_Json.LC_Engine.LightingGroups [ ILIGHTINGGROUPMASTERINDEX] . iControlsGrouped = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1323;
            ILOOPSTART = (ushort) ( 0 ) ;
            ILOOPEND = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ IINDEX ].iNumCircuitsVisible ) ;
            
                                                                        for( IGROUPCIRCUITINDEX  = (ushort) ( ILOOPSTART ) ; IGROUPCIRCUITINDEX  != 0 ? ( (IGROUPCIRCUITINDEX  > 0) ? ( IGROUPCIRCUITINDEX  <= ILOOPEND ) : ( IGROUPCIRCUITINDEX  >= ILOOPEND ) ) : ( IGROUPCIRCUITINDEX  == 0) ; IGROUPCIRCUITINDEX  += (ushort)  ( 1 )  ) 
                                                                            { 
                __context__.SourceCodeLine = 1325;
                ILIGHTINGINDEXLOOKUP = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ ILIGHTINGGROUPMASTERINDEX ].iCircuitsVisible[ IGROUPCIRCUITINDEX ] ) ; 
                __context__.SourceCodeLine = 1326;
                // The circuit's iId, not its array index, is the key into
                // GICIRCUITIDONSCREENINDEX, so each member's row is looked up by id.
                ILIGHTINGLOOKUPINDEX = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ILIGHTINGINDEXLOOKUP ] . iId ) ; 
                __context__.SourceCodeLine = 1327;
                LC_ENG_Json.LC_Engine.Circuits [ LC_ENG_Json.LC_Engine.LightingGroups[ ILIGHTINGGROUPMASTERINDEX ].iCircuitsVisible[ IGROUPCIRCUITINDEX ]] . iIncludeInControlGroup = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 1329;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1329;
                    Print( "Setting Channel index to include: {0:d} \r\n", (short)LC_ENG_Json.LC_Engine.LightingGroups[ ILIGHTINGGROUPMASTERINDEX ].iCircuitsVisible[ IGROUPCIRCUITINDEX ]) ; 
                    }
                
                __context__.SourceCodeLine = 1332;
                // Members whose on-screen index is 0 or above 100 are still included in the engine
                // state, but nothing is written to the panel for them.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.BoolToInt( (GICIRCUITIDONSCREENINDEX[ ILIGHTINGLOOKUPINDEX ] < 101) ))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt( !(GICIRCUITIDONSCREENINDEX[ ILIGHTINGLOOKUPINDEX ] == 0) ))  )) ))  ) 
                    {
                    CIRCUIT_INCLUDEDINGROUP_ANA [ GICIRCUITIDONSCREENINDEX[ ILIGHTINGLOOKUPINDEX ]] . Value = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ILIGHTINGINDEXLOOKUP ].iIncludeInControlGroup ) ; 
                    }
                __context__.SourceCodeLine = 1323;
                }
            
            
            }
            
        /// <summary>
        /// Reverse of FNINCLUDEALLCIRCUITSINGROUP. It sets the group's iControlsGrouped to 0,
        /// clears iIncludeInControlGroup on each visible member at positions 0 through
        /// iNumCircuitsVisible, and copies each member's 0 to its on-screen row when that row is 1
        /// to 100.
        /// </summary>
        void FNEXCLUDEALLCIRCUITSINGROUP( SplusExecutionContext __context__, ushort IINDEX )
        {
            ushort ILIGHTINGINDEXLOOKUP = 0;
            
            ushort IGROUPCIRCUITINDEX = 0;
            
            ushort ILIGHTINGGROUPMASTERINDEX = 0;
            
            ushort ILIGHTINGLOOKUPINDEX = 0;
            
            ushort ILOOPSTART = 0;
            ushort ILOOPEND = 0;
            
            
            __context__.SourceCodeLine = 1346;
            ILIGHTINGGROUPMASTERINDEX = (ushort) ( IINDEX ) ; 
            __context__.SourceCodeLine = 1347;
            LC_ENG_Json.LC_Engine.LightingGroups [ ILIGHTINGGROUPMASTERINDEX] . iControlsGrouped = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1349;
            ILOOPSTART = (ushort) ( 0 ) ;
            ILOOPEND = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ IINDEX ].iNumCircuitsVisible ) ;
            
                                                                        for( IGROUPCIRCUITINDEX  = (ushort) ( ILOOPSTART ) ; IGROUPCIRCUITINDEX  != 0 ? ( (IGROUPCIRCUITINDEX  > 0) ? ( IGROUPCIRCUITINDEX  <= ILOOPEND ) : ( IGROUPCIRCUITINDEX  >= ILOOPEND ) ) : ( IGROUPCIRCUITINDEX  == 0) ; IGROUPCIRCUITINDEX  += (ushort)  ( 1 )  ) 
                                                                            { 
                __context__.SourceCodeLine = 1351;
                ILIGHTINGINDEXLOOKUP = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ ILIGHTINGGROUPMASTERINDEX ].iCircuitsVisible[ IGROUPCIRCUITINDEX ] ) ; 
                __context__.SourceCodeLine = 1352;
                // The id found here is used only to find the member's row; the flag itself is
                // cleared through the array index on the next step.
                ILIGHTINGLOOKUPINDEX = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ILIGHTINGINDEXLOOKUP ] . iId ) ; 
                __context__.SourceCodeLine = 1353;
                LC_ENG_Json.LC_Engine.Circuits [ LC_ENG_Json.LC_Engine.LightingGroups[ ILIGHTINGGROUPMASTERINDEX ].iCircuitsVisible[ IGROUPCIRCUITINDEX ]] . iIncludeInControlGroup = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1355;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1355;
                    Print( "Setting Channel index to include: {0:d} \r\n", (short)LC_ENG_Json.LC_Engine.LightingGroups[ ILIGHTINGGROUPMASTERINDEX ].iCircuitsVisible[ IGROUPCIRCUITINDEX ]) ; 
                    }
                
                __context__.SourceCodeLine = 1358;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.BoolToInt( (GICIRCUITIDONSCREENINDEX[ ILIGHTINGLOOKUPINDEX ] < 101) ))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt( !(GICIRCUITIDONSCREENINDEX[ ILIGHTINGLOOKUPINDEX ] == 0) ))  )) ))  ) 
                    {
                    CIRCUIT_INCLUDEDINGROUP_ANA [ GICIRCUITIDONSCREENINDEX[ ILIGHTINGLOOKUPINDEX ]] . Value = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ILIGHTINGINDEXLOOKUP ].iIncludeInControlGroup ) ; 
                    }
                __context__.SourceCodeLine = 1349;
                }
            
            
            }
            
        /// <summary>
        /// Starts a flash on a single circuit's row; group rows return at once and change nothing.
        /// </summary>
        void FN_FLASHTRIGGERSTART( SplusExecutionContext __context__, ushort IINDEX )
        {
            ushort ICIRCUITINDEXLOOKUP = 0;
            
            ushort LIGHTINGLOOKUPINDEX = 0;
            
            
            __context__.SourceCodeLine = 1371;
            ICIRCUITINDEXLOOKUP = (ushort) ( GICIRCUITSVISIBLE[ IINDEX ] ) ; 
            __context__.SourceCodeLine = 1373;
            if ( Functions.TestForTrue  ( ( FISGROUP( __context__ , (ushort)( ICIRCUITINDEXLOOKUP )))  ) ) 
                { 
                return ; 
                } 
            
            __context__.SourceCodeLine = 1386;
            LIGHTINGLOOKUPINDEX = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ] . iId ) ; 
            __context__.SourceCodeLine = 1383;
            // The current request value is kept in the single field IFLASHMEMORY. Starting a
            // second flash before stopping the first overwrites the saved value, so only the
            // latest one can be restored.
            IFLASHMEMORY = (ushort) ( CIRCUIT_LEVEL_REQ[ LIGHTINGLOOKUPINDEX ].Value ) ; 
            __context__.SourceCodeLine = 1387;
            // The circuit's level request is replaced by the fixed value 65534, and the visible
            // circuits are output again so the panel reflects it.
            CIRCUIT_LEVEL_REQ [ LIGHTINGLOOKUPINDEX] . Value = (ushort) ( 65534 ) ; 
            __context__.SourceCodeLine = 1389;
            FOUTPUTVISIBLECIRCUITS (  __context__  ) ; 
            
            
            }
            
        /// <summary>
        /// Ends a flash by writing IFLASHMEMORY back to the level request of the circuit this row
        /// maps to. The value restored is whatever the last start saved, so start and stop must
        /// refer to the same row. Group rows return without restoring anything.
        /// </summary>
        void FN_FLASHTRIGGERSTOP( SplusExecutionContext __context__, ushort IINDEX )
        {
            ushort ICIRCUITINDEXLOOKUP = 0;
            
            ushort LIGHTINGLOOKUPINDEX = 0;
            
            
            __context__.SourceCodeLine = 1398;
            ICIRCUITINDEXLOOKUP = (ushort) ( GICIRCUITSVISIBLE[ IINDEX ] ) ; 
            __context__.SourceCodeLine = 1401;
            if ( Functions.TestForTrue  ( ( FISGROUP( __context__ , (ushort)( ICIRCUITINDEXLOOKUP )))  ) ) 
                { 
                return ; 
                } 
            
            __context__.SourceCodeLine = 1413;
            LIGHTINGLOOKUPINDEX = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ] . iId ) ; 
            __context__.SourceCodeLine = 1414;
            CIRCUIT_LEVEL_REQ [ LIGHTINGLOOKUPINDEX] . Value = (ushort) ( IFLASHMEMORY ) ; 
            __context__.SourceCodeLine = 1416;
            FOUTPUTVISIBLECIRCUITS (  __context__  ) ; 
            
            
            }
            
        /// <summary>
        /// Handles a press on a row's group-include control. For a group row it steps the group's
        /// state and shows the result on the same row; for a circuit row it flips that circuit's
        /// membership.
        /// </summary>
        void FGROUP_INCLUDE_USEREVENT( SplusExecutionContext __context__, ushort IINDEX )
        {
            ushort ICIRCUITINDEXLOOKUP = 0;
            
            ushort LIGHTINGLOOKUPINDEX = 0;
            
            ushort ICIRCUITGROUPID = 0;
            
            ushort IGROUPSET = 0;
            
            int _SPLTmp1181 = 0;
            
            
            __context__.SourceCodeLine = 1429;
            ICIRCUITINDEXLOOKUP = (ushort) ( GICIRCUITSVISIBLE[ IINDEX ] ) ; 
            __context__.SourceCodeLine = 1431;
            ICIRCUITGROUPID = (ushort) ( (ICIRCUITINDEXLOOKUP - 10000) ) ; 
            __context__.SourceCodeLine = 1437;
            if ( Functions.TestForTrue  ( ( FISGROUP( __context__ , (ushort)( ICIRCUITINDEXLOOKUP )))  ) ) 
                { 
                __context__.SourceCodeLine = 1439;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1439;
                    Print( "Index : {0:d} /n", (short)ICIRCUITINDEXLOOKUP) ; 
                    }
                
                __context__.SourceCodeLine = 1442;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1442;
                    Print( "Group Master  Index : {0:d} \r\n", (short)ICIRCUITGROUPID) ; 
                    }
                
                __context__.SourceCodeLine = 1448;
                // The group state steps 0 to 1 by including every member, 1 to 0 by excluding
                // them, and 2 to 1 by including them again, so a partly excluded group returns to
                // fully included. Any other value calls neither helper and is only echoed to the
                // row below.
                _SPLTmp1181 = (int)( LC_ENG_Json.LC_Engine.LightingGroups[ ICIRCUITGROUPID ].iControlsGrouped );
                    if ( (_SPLTmp1181 == 0) )
                    {
                    __context__.SourceCodeLine = 1450;
                    FNINCLUDEALLCIRCUITSINGROUP (  __context__ , (ushort)( ICIRCUITGROUPID )) ; 
                    }
                
                else 
                    {
                    if ( (_SPLTmp1181 == 1) )
                        {
                        __context__.SourceCodeLine = 1451;
                        FNEXCLUDEALLCIRCUITSINGROUP (  __context__ , (ushort)( ICIRCUITGROUPID )) ; 
                        }
                    
                    else 
                        {
                        if ( (_SPLTmp1181 == 2) )
                            {
                            __context__.SourceCodeLine = 1452;
                            FNINCLUDEALLCIRCUITSINGROUP (  __context__ , (ushort)( ICIRCUITGROUPID )) ; 
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 1457;
                // After the call the row shows the new iControlsGrouped, for example 1 after a
                // press on a group that was at 0 or 2.
                CIRCUIT_INCLUDEDINGROUP_ANA [ IINDEX] . Value = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ ICIRCUITGROUPID ].iControlsGrouped ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1465;
                if ( Functions.TestForTrue  ( ( 1)  ) ) 
                    {
                    __context__.SourceCodeLine = 1465;
                    Print( "Channel Index : {0:d} /n", (short)ICIRCUITINDEXLOOKUP) ; 
                    }
                
                __context__.SourceCodeLine = 1467;
                // The id is read here so that the circuit's on-screen row can be found further
                // down.
                LIGHTINGLOOKUPINDEX = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ].iId ) ; 
                __context__.SourceCodeLine = 1470;
                // Toggles one circuit's membership. Only exclusion touches the group: it is marked
                // 2 and its header row, while the list is grouped, is updated through
                // GIINDEXFORINDEX. Re-including a circuit leaves iControlsGrouped as it was, so a
                // group stays at 2 until its own row is pressed.
                LC_ENG_Json.LC_Engine.Circuits [ ICIRCUITINDEXLOOKUP] . iIncludeInControlGroup = (ushort) ( Functions.Not( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ].iIncludeInControlGroup ) ) ; 
                __context__.SourceCodeLine = 1474;
                if ( Functions.TestForTrue  ( ( Functions.Not( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ].iIncludeInControlGroup ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1479;
                    IGROUPSET = (ushort) ( LC_ENG_Json.LC_Engine.fGetGroupId( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ].sGroupName ) ) ; 
                    __context__.SourceCodeLine = 1480;
                    LC_ENG_Json.LC_Engine.LightingGroups [ IGROUPSET] . iControlsGrouped = (ushort) ( 2 ) ; 
                    __context__.SourceCodeLine = 1484;
                    if ( Functions.TestForTrue  ( ( 1)  ) ) 
                        {
                        __context__.SourceCodeLine = 1484;
                        Print( "circuitgroup:{0:d}/n", (short)IGROUPSET) ; 
                        }
                    
                    __context__.SourceCodeLine = 1485;
                    if ( Functions.TestForTrue  ( ( 1)  ) ) 
                        {
                        __context__.SourceCodeLine = 1485;
                        Print( "giIndexForIndex[circuitgroup]:{0:d}/n", (short)GIINDEXFORINDEX[ IGROUPSET ]) ; 
                        }
                    
                    __context__.SourceCodeLine = 1486;
                    // A zero entry in GIINDEXFORINDEX skips this write, leaving the group's row
                    // output as it was.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(GIINDEXFORINDEX[ IGROUPSET ] == 0) ))  ) ) 
                        {
                        CIRCUIT_INCLUDEDINGROUP_ANA [ GIINDEXFORINDEX[ IGROUPSET ]] . Value = (ushort) ( LC_ENG_Json.LC_Engine.LightingGroups[ IGROUPSET ].iControlsGrouped ) ; 
                        }
                    } 
                
                __context__.SourceCodeLine = 1498;
                // The test uses the row found through the circuit's id, but the value is written
                // to the pressed row IINDEX. A circuit whose on-screen index is 0 or above 100
                // leaves the pressed row's output unchanged.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.BoolToInt( (GICIRCUITIDONSCREENINDEX[ LIGHTINGLOOKUPINDEX ] < 101) ))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt( !(GICIRCUITIDONSCREENINDEX[ LIGHTINGLOOKUPINDEX ] == 0) ))  )) ))  ) 
                    { 
                    __context__.SourceCodeLine = 1500;
                    CIRCUIT_INCLUDEDINGROUP_ANA [ IINDEX] . Value = (ushort) ( LC_ENG_Json.LC_Engine.Circuits[ ICIRCUITINDEXLOOKUP ].iIncludeInControlGroup ) ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Sends a fixed colour string to the colour picker output and sets GICOLORPICKERIDX to
        /// 20000; it reads no input and changes no circuit or group state.
        /// </summary>
        void FSETGLOBAL_USEREVENT( SplusExecutionContext __context__ )
        {
            
            __context__.SourceCodeLine = 1515;
            COLOR_PICKER_REQ__DOLLAR__  .UpdateValue ( "#5F0D4A"  ) ; 
            __context__.SourceCodeLine = 1516;
            GICOLORPICKERIDX = (ushort) ( 20000 ) ; 
            
            
            }
            
        }

}
