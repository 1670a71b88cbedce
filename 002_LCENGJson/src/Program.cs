/*
 * Loads a lighting configuration from a JSON file into a tree of zones, circuits and DALI channel
 * info, then flattens it into static tables for lookup by index. LoadFile must succeed before
 * CreateStructures runs. CreateStructures sizes the shared tables, then fnCreateZonesList walks
 * every zone and circuit once: it fills Circuits and LightingZones, maps circuit ids to array
 * positions and groups circuits by their friendly group name. For dimmable or emergency circuits
 * it also registers each DALI address under a universe keyed by IPID plus loop/10 and appends a
 * ballast record. The tables are static, so every instance shares them and each CreateStructures
 * call replaces them; SaveFile writes the current tree back to the same file.
 */
using System;
using Crestron.SimplSharp;     // For Basic SIMPL# Classes
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Crestron.SimplSharp.CrestronIO;                   // For File IO 
using Crestron.SimplSharp.SmartObjects;
using Debug = System.Diagnostics.Debug;
using Newtonsoft.Json.Linq;

namespace LC_ENG_Json
{
    public class LC_Engine
    {
        /// <summary>
        /// One entry per zone, in file order, sized from the zone count when the tables are built.
        /// </summary>
        public static dZone[] LightingZones;
        /// <summary>
        /// Every circuit from every zone, flattened in file order; giIndexForCircuitId maps a
        /// circuit id to its position here.
        /// </summary>
        public static dCircuit[] Circuits;
        /// <summary>
        /// Fixed 20 slots, indexed by the position of the group's name in LightingGroupNames.
        /// </summary>
        public static dGroup[] LightingGroups;
        public static dUniverse[] DaliUniverse;
        /// <summary>
        /// One record per registered DALI address, filled from index 0 up to iDaliBallastCount,
        /// with room for 640.
        /// </summary>
        public static dDaliBallast[] DaliBallasts;
        /// <summary>
        /// Index of the last ballast written, not a count: after three ballasts it is 2. It reads 0
        /// both with no ballasts and with one, so iDaliBallastFirst tells the two apart.
        /// </summary>
        public static int iDaliBallastCount;
        /// <summary>
        /// 1 until the first ballast is written, then 0; this lets the first record land at index 0
        /// without an increment.
        /// </summary>
        public static int iDaliBallastFirst;
        /// <summary>
        /// This and the next two hold the last valid index into LightingGroupNames, Circuits and
        /// LightingZones (count minus one), so an empty build gives -1.
        /// </summary>
        public static int giGroupsNum;
        public static int giCircuitsNum;
        public static int giZonesNum;
        /// <summary>
        /// Maps a circuit id from 0 to 100 to its index in Circuits; -1 marks an id with no
        /// circuit.
        /// </summary>
        public static int[] giIndexForCircuitId;
        /// <summary>
        /// Universe keys in first-seen order; a key's position here is also its slot in
        /// DaliUniverse.
        /// </summary>
        public static List<double> LightingUniverseList;
        /// <summary>
        /// Distinct friendly group names in first-seen order; a name's position is its group index.
        /// </summary>
        public static List<string> LightingGroupNames;
        /// <summary>
        /// Messages collected by HandleDeserializationError; they are only ever appended, so
        /// entries from earlier loads remain.
        /// </summary>
        public List<string> errors = new List<string>();

        public LC_Engine()
        {
            // Relative path that both LoadFile and SaveFile use.
            ConfigFilename = "NVRAM\\LCEngine\\circuits.json";
        }

        /// <summary>
        /// Flat record of one DALI address. universe is the same IPID + loop/10 key that
        /// LightingUniverseList uses.
        /// </summary>
        public class dDaliBallast
        {
            public int group;
            public double universe;
            public int loop;
            public int IPID;
            public int address;
            public string Btype;
            public int LampError;
            public int EmError;
        }
        /// <summary>
        /// One DALI universe, identified by IPID and loop, holding 16 group slots that
        /// fnaddChannelToDaliGroup creates on first use.
        /// </summary>
        public class dUniverse
        {
            private int _iIPID;
            private int _iLoop;
            private sGroup[] _sGroups;

            public int iIPID
            {
                get => _iIPID;
                set => _iIPID = value;
            }

            public int iLoop
            {
                get => _iLoop;
                set => _iLoop = value;
            }

            public sGroup[] sGroups
            {
                get => _sGroups;
                set => _sGroups = value;
            }

            public dUniverse()
            {
                iLoop = 0;
                // All 16 slots start null; a group number outside 0..15 throws when used.
                sGroups = new sGroup[16];
            }
        }
        /// <summary>
        /// Addresses of one DALI group within a universe. channelcount is both the number stored
        /// and the next free slot.
        /// </summary>
        public class sGroup
        {
            private int _channelcount;
            private int[] _addresses;

            public int channelcount
            {
                get => _channelcount;
                set => _channelcount = value;
            }

            public int[] addresses
            {
                get => _addresses;
                set => _addresses = value;
            }

            public sGroup()
            {
                channelcount = 0;
                // Room for 64 addresses; adding a 65th throws IndexOutOfRangeException.
                addresses = new int[64];
            }
        }

        /// <summary>
        /// One circuit as read from JSON. Flags such as dimmable are strings that convertBool turns
        /// into 0 or 1, and id must parse as a ushort.
        /// </summary>
        public class Circuit
        {
            private string _id;
            private string _name;
            /// <summary>
            /// DALI placements for this circuit; fnCreateZonesList reads them only when dimmable or
            /// emergency is exactly "yes".
            /// </summary>
            private List<DaliInfo> _daliChannelInfo;
            private string _ballasttype;
            private string _friendlygrp;
            private string _architectural;
            private string _rgbtype;
            private string _switched;
            private string _rgb;
            private string _dimmable;
            private string _emergency;

            public string id
            {
                get => _id;
                set => _id = value;
            }

            public string name
            {
                get => _name;
                set => _name = value;
            }

            public List<DaliInfo> daliChannelInfo
            {
                get => _daliChannelInfo;
                set => _daliChannelInfo = value;
            }

            public string ballasttype
            {
                get => _ballasttype;
                set => _ballasttype = value;
            }

            public string friendlygrp
            {
                get => _friendlygrp;
                set => _friendlygrp = value;
            }

            public string architectural
            {
                get => _architectural;
                set => _architectural = value;
            }

            public string rgbtype
            {
                get => _rgbtype;
                set => _rgbtype = value;
            }

            public string switched
            {
                get => _switched;
                set => _switched = value;
            }

            public string rgb
            {
                get => _rgb;
                set => _rgb = value;
            }

            public string dimmable
            {
                get => _dimmable;
                set => _dimmable = value;
            }

            public string emergency
            {
                get => _emergency;
                set => _emergency = value;
            }
        }

        /// <summary>
        /// DALI placement of a circuit. id is used as the IPID and loop as the loop number;
        /// together they form the universe key. group selects the DALI group slot (0..15), and
        /// addresses lists the addresses to register.
        /// </summary>
        public class DaliInfo
        {
            private int _id;
            private int _loop;
            private int _group;
            private int _quantity;
            private List<int> _addresses;
            private string _ballastType;

            public int id
            {
                get => _id;
                set => _id = value;
            }

            public int loop
            {
                get => _loop;
                set => _loop = value;
            }

            public int group
            {
                get => _group;
                set => _group = value;
            }

            public int quantity
            {
                get => _quantity;
                set => _quantity = value;
            }

            public List<int> addresses
            {
                get => _addresses;
                set => _addresses = value;
            }

            public string ballastType
            {
                get => _ballastType;
                set => _ballastType = value;
            }
        }

        /// <summary>
        /// One zone in the JSON tree; id must parse as a ushort when tables are built.
        /// </summary>
        public class Zone
        {
            private string _name;
            private string _id;
            private IList<Circuit> _circuit;

            public string name
            {
                get => _name;
                set => _name = value;
            }

            public string id
            {
                get => _id;
                set => _id = value;
            }

            public IList<Circuit> circuit
            {
                get => _circuit;
                set => _circuit = value;
            }
        }

        public class Zones
        {
            private IList<Zone> _zone;

            public IList<Zone> zone
            {
                get => _zone;
                set => _zone = value;
            }
        }

        /// <summary>
        /// Root of the deserialized document, shaped as zones, then a zone list, then each zone's
        /// circuit list.
        /// </summary>
        public class Example
        {
            private Zones _zones;

            public Zones zones
            {
                get => _zones;
                set => _zones = value;
            }
        }
        /// <summary>
        /// Flattened circuit used after the build. Flags are 0 or 1 from convertBool, and the state
        /// fields are set to 0 when the circuit is created.
        /// </summary>
        public class dCircuit
        {
            private string _name;
            private string _daligrp;
            private string _ballasttype;
            private string _groupname;

            public ushort iIncludeInControlGroup;
            public ushort iState_Switch;
            public ushort iState_Level;
            public string sState_RGBHex;
            public ushort iRGB_restrict;
            private string _rgbtype;

            private ushort _id;
            private ushort _zoneid;
            private ushort _architectural;
            private ushort _switched;
            private ushort _rgb;
            private ushort _dimmable;
            private ushort _emergency;

            public string sName
            {
                get => _name;
                set => _name = value;
            }

            public string sDaligrp
            {
                get => _daligrp;
                set => _daligrp = value;
            }

            public string sBallasttype
            {
                get => _ballasttype;
                set => _ballasttype = value;
            }

            public string sGroupName
            {
                get => _groupname;
                set => _groupname = value;
            }

            public string sRgbtype
            {
                get => _rgbtype;
                set => _rgbtype = value;
            }

            public ushort iId
            {
                get => _id;
                set => _id = value;
            }

            public ushort iZoneId
            {
                get => _zoneid;
                set => _zoneid = value;
            }

            public ushort iArchitectural
            {
                get => _architectural;
                set => _architectural = value;
            }

            public ushort iSwitched
            {
                get => _switched;
                set => _switched = value;
            }

            public ushort iRGB
            {
                get => _rgb;
                set => _rgb = value;
            }

            public ushort iDimmable
            {
                get => _dimmable;
                set => _dimmable = value;
            }

            public ushort iEmergency
            {
                get => _emergency;
                set => _emergency = value;
            }
        }
        /// <summary>
        /// iCircuits holds circuit ids, not positions in Circuits; giIndexForCircuitId converts one
        /// to the other. fnCreateZonesList leaves iNumCircuits at 0 and sizes iCircuits to the
        /// zone's circuit count.
        /// </summary>
        public class dZone
        {
            private string _name;
            private ushort _id;
            private ushort _numcircuits;
            private ushort[] _circuits;

            public string sName
            {
                get => _name;
                set => _name = value;
            }

            public ushort iId
            {
                get => _id;
                set => _id = value;
            }

            public ushort iNumCircuits
            {
                get => _numcircuits;
                set => _numcircuits = value;
            }

            public ushort[] iCircuits
            {
                get => _circuits;
                set => _circuits = value;
            }
        }
        public class Group
        {
            private string _name;
            private ushort _numcircuits;
            private List<ushort> _circuits;
            private ushort _numcircuitsv;
            private List<ushort> _circuitsv;
            private ushort _switched;
            private ushort _dimmable;
            private ushort _rgb;
            private string _rgbtype;
            private ushort _controlsgrp;

            public string sName
            {
                get => _name;
                set => _name = value;
            }

            public ushort iNumCircuits
            {
                get => _numcircuits;
                set => _numcircuits = value;
            }

            public List<ushort> lCircuits
            {
                get => _circuits;
                set => _circuits = value;
            }

            public ushort iNumCircuitsVisible
            {
                get => _numcircuitsv;
                set => _numcircuitsv = value;
            }

            public List<ushort> lCircuitsVisible
            {
                get => _circuitsv;
                set => _circuitsv = value;
            }

            public ushort iSwitched
            {
                get => _switched;
                set => _switched = value;
            }

            public ushort iDimmable
            {
                get => _dimmable;
                set => _dimmable = value;
            }

            public ushort iRGB
            {
                get => _rgb;
                set => _rgb = value;
            }

            public string rgbtype
            {
                get => _rgbtype;
                set => _rgbtype = value;
            }

            public ushort iControlsGrouped
            {
                get => _controlsgrp;
                set => _controlsgrp = value;
            }
        }

        /// <summary>
        /// Circuits sharing one friendly group name. The switched, dimmable and RGB flags come from
        /// the circuit that created the group; later members do not change them. iCircuits has 32
        /// slots, and what iNumCircuits means depends on the builder (see fnaddChannelToGroup and
        /// fnCreateGroupList).
        /// </summary>
        public class dGroup
        {
            private string _name;
            private string _rgbtype;
            private int _numcircuits;
            private ushort[] _circuits;
            private int _numcircuitsv;
            private ushort[] _circuitsv;
            private ushort _switched;
            private ushort _dimmable;
            private ushort _rgb;
            private ushort _emergency;
            private ushort _controlsgrp;

            public string sName
            {
                get => _name;
                set => _name = value;
            }

            public string sRgbtype
            {
                get => _rgbtype;
                set => _rgbtype = value;
            }

            public int iNumCircuits
            {
                get => _numcircuits;
                set => _numcircuits = value;
            }

            public ushort[] iCircuits
            {
                get => _circuits;
                set => _circuits = value;
            }

            public int iNumCircuitsVisible
            {
                get => _numcircuitsv;
                set => _numcircuitsv = value;
            }

            public ushort[] iCircuitsVisible
            {
                get => _circuitsv;
                set => _circuitsv = value;
            }

            public ushort iSwitched
            {
                get => _switched;
                set => _switched = value;
            }

            public ushort iDimmable
            {
                get => _dimmable;
                set => _dimmable = value;
            }

            public ushort iRGB
            {
                get => _rgb;
                set => _rgb = value;
            }

            public ushort iEmergency
            {
                get => _emergency;
                set => _emergency = value;
            }

            public ushort iControlsGrouped
            {
                get => _controlsgrp;
                set => _controlsgrp = value;
            }
        }
        /// <summary>
        /// Builds groups from the already filled Circuits array and stores circuit ids, not
        /// indices. A new group starts with iNumCircuits 1 and puts its first id at slot 1. Each
        /// later member increments first and then writes, so ids fill slots 1..iNumCircuits and
        /// slot 0 stays 0. Example: three circuits in one group occupy slots 1, 2 and 3, and
        /// iNumCircuits is 3.
        /// </summary>
        private void fnCreateGroupList()
        {
            LightingGroupNames = new List<string>();
            LightingGroups = new dGroup[20];
            int iGroups = 0;
            try
            {

                foreach (dCircuit circuit in Circuits)
                {
                    int grp_pos = 0;
                    // Is this the first circuit in a Group? If so, create a new Group from this circuit
                    if (LightingGroupNames.Contains(circuit.sGroupName))
                    {

                        grp_pos = LightingGroupNames.FindIndex(s => s.Equals(circuit.sGroupName));
                        LightingGroups[grp_pos].iNumCircuits++;
                        LightingGroups[grp_pos].iCircuits[LightingGroups[grp_pos].iNumCircuits] = circuit.iId;

                    }
                    else
                    {
                        LightingGroupNames.Add(circuit.sGroupName);
                        LightingGroups[LightingGroupNames.FindIndex(s => s.Equals(circuit.sGroupName))] = new dGroup()
                        {
                            sName = circuit.sGroupName,
                            iCircuits = new ushort[32],
                            iControlsGrouped = 0,
                            iNumCircuitsVisible = 0,
                            iDimmable = circuit.iDimmable,
                            iRGB = circuit.iRGB,
                            iSwitched = circuit.iSwitched,
                            iEmergency = circuit.iEmergency,
                            iCircuitsVisible = new ushort[32],
                            iNumCircuits = 1
                        };
                        LightingGroups[LightingGroupNames.FindIndex(s => s.Equals(circuit.sGroupName))].iCircuits[
                            LightingGroups[LightingGroupNames.FindIndex(s => s.Equals(circuit.sGroupName))]
                                .iNumCircuits] = circuit.iId;
                        iGroups += 1;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a 21st group name or a 32nd member, ends the loop; groups
                // built so far remain.
                ErrorLog.Exception("Exception in fnCreateGroupList '{0}'", e);
            }
        }

        /// <summary>
        /// LcZones must already be loaded, because DumpConfig reads data.zones.zone without a null
        /// check and nothing here catches that exception. giIndexForCircuitId, DaliBallasts and the
        /// ballast counters are prepared only here, so fnCreateZonesList has to run after them.
        /// </summary>
        public void CreateStructures()
        {
            LightingGroupNames = new List<string>();
            LightingGroups = new dGroup[20];
            DaliBallasts = new dDaliBallast[640];
            iDaliBallastCount = 0;
            iDaliBallastFirst = 1;
            // 101 slots, so circuit ids 0 through 100 index it directly.
            giIndexForCircuitId = new int[101];
            for (int i = 0; i < 101; i++)
            {
                giIndexForCircuitId[i] = -1;
            }

            DaliUniverse = new dUniverse[10];
            LightingUniverseList = new List<double>();
            DumpConfig(LcZones);

            fnCreateZonesList();
        }

        /// <summary>
        /// Returns -1 when the name is absent. Because the static string.Equals is used, a null
        /// name compares without throwing, so circuits with no group name can still share one
        /// group.
        /// </summary>
        public static int fGetGroupId(string sGroupName)
        {
            return LightingGroupNames.FindIndex(s => string.Equals(s, sGroupName));
        }

        /// <summary>
        /// Stores the circuit's index in Circuits, not its id. A new group starts with iNumCircuits
        /// 0 and its first member in slot 0. Each later member increments first and then writes, so
        /// members fill slots 0..iNumCircuits and iNumCircuits ends as count minus one. Example:
        /// circuits at indices 4, 7 and 9 give slots 0, 1, 2 = 4, 7, 9 and iNumCircuits 2.
        /// </summary>
        private void fnaddChannelToGroup(dCircuit circuittoadd, ushort circuitIndex)
        {
            try
            {

                if (fGetGroupId(circuittoadd.sGroupName) >= 0)
                {
                    LightingGroups[fGetGroupId(circuittoadd.sGroupName)].iNumCircuits++;
                    LightingGroups[fGetGroupId(circuittoadd.sGroupName)].iCircuits[LightingGroups[fGetGroupId(circuittoadd.sGroupName)].iNumCircuits] = circuitIndex;
                }
                else
                {
                    // The name is added first so fGetGroupId finds it below. With 20 groups
                    // already present, the following assignment throws and the name stays in the
                    // list with no group object behind it.
                    LightingGroupNames.Add(circuittoadd.sGroupName);
                    LightingGroups[fGetGroupId(circuittoadd.sGroupName)] = new dGroup()
                    {
                        sName = circuittoadd.sGroupName,
                        sRgbtype = circuittoadd.sRgbtype,
                        iCircuits = new ushort[32],
                        iControlsGrouped = 0,
                        iNumCircuitsVisible = 0,
                        iDimmable = circuittoadd.iDimmable,
                        iRGB = circuittoadd.iRGB,
                        iSwitched = circuittoadd.iSwitched,
                        iCircuitsVisible = new ushort[32],
                        iNumCircuits = 0
                    };
                    LightingGroups[fGetGroupId(circuittoadd.sGroupName)].iCircuits[LightingGroups[fGetGroupId(circuittoadd.sGroupName)].iNumCircuits] = circuitIndex;
                }
            }
            catch (Exception e)
            {
                // A failure affects only this circuit; fnCreateZonesList carries on with the next
                // one.
                ErrorLog.Exception("Exception in fnAddChannelTo Group'{0}'", e);
            }
        }

        /// <summary>
        /// Linear search by exact double equality. Every caller builds the key with the same
        /// expression, IPID + loop/10, so equal inputs give equal doubles: IPID 3, loop 2 gives 3.2
        /// on both sides.
        /// </summary>
        public static bool fnDoesUniverseExsist(double IPID)
        {
            foreach (double id in LightingUniverseList)
            {
                if (id == IPID)
                {
                    return true;
                }

            }

            return false;
        }
        /// <summary>
        /// Appends one address to group groupnum of universe uIndex and mirrors it into
        /// DaliBallasts. Does nothing if that universe slot is empty. The count is read before the
        /// write and incremented after it, so with 2 addresses already stored the new one lands at
        /// index 2 and channelcount becomes 3.
        /// </summary>
        private void fnaddChannelToDaliGroup(int uIndex, int address, int groupnum, string ballasttype)
        {
            if (DaliUniverse[uIndex] != null)
            {
                sGroup thegroup = DaliUniverse[uIndex].sGroups[groupnum];
                if (thegroup == null)
                {
                    // Groups are created on first use, so an unused group number stays null.
                    DaliUniverse[uIndex].sGroups[groupnum] = new sGroup();
                    thegroup = DaliUniverse[uIndex].sGroups[groupnum];

                }

                if (thegroup != null)
                {
                    int gc = thegroup.channelcount;
                    if (DaliUniverse[uIndex].sGroups[groupnum] != null)
                        ErrorLog.Notice("Group:" + groupnum + " Count:" + gc);
                    DaliUniverse[uIndex].sGroups[groupnum].addresses[gc] = address;
                    // The ballast is recorded before channelcount is incremented. If DaliBallasts
                    // is full, the exception reaches fnaddChannelToUniverse with the address
                    // already written but channelcount unchanged.
                    fnaddtoDaliCircuitStructure(groupnum, DaliUniverse[uIndex].iIPID, DaliUniverse[uIndex].iLoop, address, ballasttype);
                    DaliUniverse[uIndex].sGroups[groupnum].channelcount++;
                }
            }
        }
        /// <summary>
        /// Writes one ballast record at the next index. The universe key is derived as IPID +
        /// loop/10: IPID 5, loop 3 gives 5.3. The first call writes index 0 and clears
        /// iDaliBallastFirst; later calls increment iDaliBallastCount first, so the second call
        /// writes index 1. An index past 639 throws.
        /// </summary>
        public void fnaddtoDaliCircuitStructure(int pgroup, int pIPID, int pLoop, int pAddress, string pBType)
        {
            double pUniverse = pIPID + (double)pLoop / 10;
            if (iDaliBallastFirst == 1)
            {
                iDaliBallastFirst = 0;
            }
            else
            {
                iDaliBallastCount++;
            }
            ErrorLog.Notice("Adding Ballast : " + iDaliBallastCount);
            DaliBallasts[iDaliBallastCount] = new dDaliBallast()
            {
                group = pgroup,
                IPID = pIPID,
                loop = pLoop,
                universe = pUniverse,
                address = pAddress,
                Btype = pBType
            };
        }
        /// <summary>
        /// For each DALI placement, finds or creates the universe for its IPID and loop, then adds
        /// each address to the given group. The position of a key in LightingUniverseList is the
        /// DaliUniverse slot it uses. DaliUniverse has 10 slots, so an 11th distinct key throws.
        /// </summary>
        private void fnaddChannelToUniverse(List<DaliInfo> dInfo)
        {
            try
            {
                foreach (DaliInfo entry in dInfo)
                {
                    if (fnDoesUniverseExsist(entry.id + ((double)entry.loop / 10)))
                    {
                        ErrorLog.Notice("Universe Exsists");
                        foreach (int address in entry.addresses)
                        {
                            ErrorLog.Notice("Address " + address);
                            fnaddChannelToDaliGroup(LightingUniverseList.FindIndex(s => s.Equals(entry.id + ((double)entry.loop / 10))), address, entry.group, entry.ballastType);
                        }
                    }
                    else
                    {
                        // Appending before the lookups below makes FindIndex return the new key's
                        // slot.
                        LightingUniverseList.Add(entry.id + ((double)entry.loop / 10));
                        foreach (double d in LightingUniverseList)
                        {
                            ErrorLog.Notice("Universe List :" + d);
                        }
                        DaliUniverse[
                            LightingUniverseList.FindIndex(s => s.Equals(entry.id + ((double)entry.loop / 10)))] =
                            new dUniverse();
                        DaliUniverse[LightingUniverseList.FindIndex(s => s.Equals(entry.id + ((double)entry.loop / 10)))]
                            .iIPID = entry.id;
                        DaliUniverse[LightingUniverseList.FindIndex(s => s.Equals(entry.id + ((double)entry.loop / 10)))]
                            .iLoop = entry.loop;
                        foreach (int address in entry.addresses)
                        {
                            ErrorLog.Notice("Address " + address);
                            fnaddChannelToDaliGroup(LightingUniverseList.FindIndex(s => s.Equals(entry.id + ((double)entry.loop / 10))), address, entry.group, entry.ballastType);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure here, including a null placement list or addresses list, skips the
                // remaining placements of this circuit only; the caller moves on to the next
                // circuit.
                ErrorLog.Exception("Exception in fnaddChannelToUniverse '{0}'", e);
            }
        }
        /// <summary>
        /// Rebuilds zones, circuits, groups and universes from LcZones in two passes. It does not
        /// reset DaliBallasts, its counters or giIndexForCircuitId; CreateStructures prepares those
        /// before calling it. An exception stops the build at that circuit, and the gi*Num totals
        /// keep their previous values.
        /// </summary>
        private void fnCreateZonesList()
        {
            // zones.zone must be non-null here, because its Count is read before the null-tolerant
            // loops below.
            LightingZones = new dZone[LcZones.zones.zone.Count];
            LightingGroupNames = new List<string>();
            LightingGroups = new dGroup[20];
            LightingUniverseList = new List<double>();
            // Group and universe tables are reset again so that this method alone defines their
            // contents.
            DaliUniverse = new dUniverse[10];
            // Count all circuits and create an array of them for ease of use later
            ushort iCircuits = 0;
            ushort iZones = 0;

            // First pass only counts circuits so Circuits can be sized exactly. Null zone or
            // circuit lists count as empty.
            foreach (Zone zone in LcZones.zones.zone ?? new List<Zone>())
            {
                foreach (Circuit circuit in zone.circuit ?? new List<Circuit>())
                {
                    iCircuits++;
                }
            }
            ErrorLog.Notice("Completed Circuit Count '{0}'", iCircuits);
            Circuits = new dCircuit[iCircuits];
            iCircuits = 0;
            iZones = 0;
            try
            {
                foreach (Zone zone in LcZones.zones.zone)
                {
                    LightingZones[iZones] = new dZone()
                    {
                        iCircuits = new ushort[(zone.circuit ?? new List<Circuit>()).Count],
                        iId = ushort.Parse(zone.id),
                        iNumCircuits = 0,
                        sName = zone.name
                    };
                    ushort c = 0;
                    foreach (Circuit circuit in zone.circuit ?? new List<Circuit>())
                    {
                        LightingZones[iZones].iCircuits[c] = ushort.Parse(circuit.id);
                        // Records where this id sits in Circuits. An id above 100 throws, which
                        // ends the whole build through the catch below.
                        giIndexForCircuitId[ushort.Parse(circuit.id)] = iCircuits;

                        Circuits[iCircuits] = new dCircuit()
                        {
                            sName = circuit.name,
                            sBallasttype = circuit.ballasttype,
                            sGroupName = circuit.friendlygrp,
                            iId = ushort.Parse(circuit.id),
                            iZoneId = ushort.Parse(zone.id),
                            iArchitectural = convertBool(circuit.architectural),
                            iDimmable = convertBool(circuit.dimmable),
                            iRGB = convertBool(circuit.rgb),
                            sRgbtype = circuit.rgbtype,
                            iSwitched = convertBool(circuit.switched),
                            iEmergency = convertBool(circuit.emergency),
                            iIncludeInControlGroup = 0,
                            iRGB_restrict = 0,
                            iState_Level = 0,
                            iState_Switch = 0,
                            sState_RGBHex = "#1000000000",

                        };
                        // Passes the circuit's position, so group members refer to indices in
                        // Circuits.
                        fnaddChannelToGroup(Circuits[iCircuits], iCircuits);
                        // Exact, case-sensitive match on "yes", unlike the Contains test in
                        // convertBool. "Yes" counts as neither, and "yes!" sets iDimmable to 1 but
                        // registers no DALI channels.
                        if (circuit.dimmable == "yes" || circuit.emergency == "yes")
                        {
                            fnaddChannelToUniverse(circuit.daliChannelInfo);
                        }

                        iCircuits++;
                        c++;
                    }

                    iZones++;

                }
                // Stored as a last index: 12 circuits give 11, and none gives -1.
                giCircuitsNum = iCircuits - 1;
                giGroupsNum = LightingGroupNames.Count - 1;
                giZonesNum = iZones - 1;

            }
            catch (Exception e)
            {
                ErrorLog.Exception("Exception in fnCreateZonesList '{0}'", e);
            }
        }
        /// <summary>
        /// Fills only LightingZones and Circuits; it touches no groups, universes or id map. Here
        /// iZoneId is the zone's position rather than its parsed id, and giCircuitsNum ends as the
        /// count, not the last index.
        /// </summary>
        private void fnCreateZonesList_bak()
        {
            LightingZones = new dZone[LcZones.zones.zone.Count];
            // Count all circuits and create an array of them for ease of use later
            ushort iCircuits = 0;
            ushort iZones = 0;

            foreach (Zone zone in LcZones.zones.zone ?? new List<Zone>())
            {
                foreach (Circuit circuit in zone.circuit ?? new List<Circuit>())
                {
                    iCircuits++;
                }
            }

            Circuits = new dCircuit[iCircuits];
            iCircuits = 0;
            iZones = 0;
            try
            {
                foreach (Zone zone in LcZones.zones.zone)
                {
                    LightingZones[iZones] = new dZone()
                    {
                        iCircuits = new ushort[zone.circuit.Count],
                        iId = ushort.Parse(zone.id),
                        iNumCircuits = 0,
                        sName = zone.name
                    };
                    ushort c = 0;
                    foreach (Circuit circuit in zone.circuit)
                    {
                        LightingZones[iZones].iCircuits[c] = ushort.Parse(circuit.id);

                        Circuits[iCircuits] = new dCircuit()
                        {
                            sName = circuit.name,
                            sBallasttype = circuit.ballasttype,
                            sGroupName = circuit.friendlygrp,
                            iId = ushort.Parse(circuit.id),
                            iZoneId = iZones,
                            iArchitectural = convertBool(circuit.architectural),
                            iDimmable = convertBool(circuit.dimmable),
                            iRGB = convertBool(circuit.rgb),
                            iSwitched = convertBool(circuit.switched),

                        };

                        iCircuits++;
                        c++;
                    }

                    iZones++;

                }
                giCircuitsNum = iCircuits;

            }
            catch (Exception e)
            {
                ErrorLog.Exception("Exception in fnCreateZonesList '{0}'", e);
            }
        }
        /// <summary>
        /// Returns 1 if the text contains "yes" anywhere, case-sensitive, otherwise 0. A null value
        /// gives 0.
        /// </summary>
        public ushort convertBool(string str)
        {
            if (str != null && str.Contains("yes"))
            {
                return (1);
            }
            else return (0);
        }
        /// <summary>
        /// Writes LcZones back to ConfigFilename through SaveJson, so failures are only logged.
        /// </summary>
        public void SaveFile()
        {
            SaveJson(ConfigFilename, LcZones);
        }
        /// <summary>
        /// Reads the file named by ConfigFilename. LoadJson returns null on any failure, so a failed
        /// load leaves LcZones null.
        /// </summary>
        public void LoadFile()
        {
            LcZones = (Example)LoadJson(ConfigFilename);
            CrestronConsole.PrintLine("Loaded Configuration A ");
            if (LcZones != null)
                DumpConfig(LcZones);

        }

        /// <summary>
        /// Holds one callback of the OutputDelegate type.
        /// </summary>
        public OutputDelegate myDel { get; set; }

        /// <summary>
        /// Callback signature that takes a SimplSharpString and returns a ushort.
        /// </summary>
        public delegate ushort OutputDelegate(SimplSharpString str);

        /// <summary>
        /// Serializes with default Newtonsoft settings and replaces any existing file, since append
        /// is false. Every exception is logged and swallowed, so callers get no sign of failure.
        /// </summary>
        public void SaveJson(string filename, object tojson)
        {
            try
            {
                //Write Json file
                using (StreamWriter file = new StreamWriter(filename, false))
                {
                    JsonSerializer serializer = new Newtonsoft.Json.JsonSerializer();
                    serializer.Serialize(file, tojson);

                }

            }
            catch (FileNotFoundException e)
            {
                ErrorLog.Error("Unable to find configuration file '{0}'", filename, e);
            }
            catch (IOException e)
            {
                ErrorLog.Error("Error reading configuration file '{0}' Error: {1}", filename,
                    e.Message);

            }
            catch (JsonReaderException e)
            {
                ErrorLog.Error("Error reading JSON of configuration file '{0}': {1}", filename,
                    e.Message);

            }
            catch (Exception e)
            {
                ErrorLog.Exception(string.Format("Exception in Json load{0}:{1}", filename, e.Message), e);
            }


        }
        /// <summary>
        /// Returns an Example typed as object, or null after logging any failure. Through
        /// HandleDeserializationError, a member that fails is skipped and parsing continues, so a
        /// partly invalid file still yields an object. Null JSON values leave properties at their
        /// defaults, and unknown keys are ignored.
        /// </summary>
        public object LoadJson(string filename)
        {
            try
            {
                // Read Json file
                using (StreamReader file = new StreamReader(new FileStream(filename, FileMode.Open)))
                {
                    string json = file.ReadToEnd();

                    Example device = JsonConvert.DeserializeObject<Example>(json,
                        new JsonSerializerSettings()
                        {
                            Error = HandleDeserializationError,
                            NullValueHandling = NullValueHandling.Ignore,
                            MissingMemberHandling = MissingMemberHandling.Ignore
                        });
                    ErrorLog.Notice("Completed load of configuration file '{0}'", filename);
                    return device;


                }

            }
            catch (FileNotFoundException e)
            {
                ErrorLog.Error("Unable to find configuration file '{0}'", filename, e);
            }
            catch (IOException e)
            {
                ErrorLog.Error("Error reading configuration file '{0}' Error: {1}", filename,
                    e.Message);

            }
            catch (JsonReaderException e)
            {
                ErrorLog.Error("Error reading JSON of configuration file '{0}': {1}", filename,
                    e.Message);

            }
            catch (Exception e)
            {
                ErrorLog.Exception(string.Format("Exception in Json load({0})", filename), e);
            }

            return null;

        }

        /// <summary>
        /// Setting Handled makes Newtonsoft continue past the failing member instead of throwing,
        /// and the message is kept in errors.
        /// </summary>
        public void HandleDeserializationError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs errorArgs)
        {
            errors.Add(errorArgs.ErrorContext.Error.Message);
            CrestronConsole.PrintLine("error");
            errorArgs.ErrorContext.Handled = true;
        }

        /// <summary>
        /// Prints each zone name to the console; data, data.zones and its zone list must all be
        /// non-null.
        /// </summary>
        public void DumpConfig(Example data)
        {
            // For Debug output configuration file
            foreach (Zone zone in data.zones.zone)
            {
                CrestronConsole.PrintLine("Zone:{0}", zone.name);
            }
        }

        /// <summary>
        /// Parsed configuration tree. LoadFile sets it, and CreateStructures and SaveFile read it.
        /// </summary>
        public Example LcZones;
        public string ConfigFilename;



    }
}
