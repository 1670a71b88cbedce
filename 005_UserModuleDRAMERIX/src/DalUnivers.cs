/*
 * Defines two S+ structure types for address data: a universe holding three ushort fields, a
 * 65-slot address array and 17 nested group structures, each group with a count and its own
 * 65-slot address array. Constructors allocate and zero every array, and the universe builds each
 * group itself, passing its own Owner and marking it volatile.
 */
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.Reflection;
using Crestron.SimplSharpPro.DeviceSupport;  

namespace UserModule_DRAMERIX
{
    [SplusStructAttribute(-1, true, false)]
    public class DALIGROUP : SplusStructureBase
    {

        [SplusStructAttribute(0, false, false)]
        public ushort CHANNELCOUNT;
        [SplusStructAttribute(1, false, false)]
        public short[] ADDRESSES;


        public DALIGROUP( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile ) 
        {
            // Sized 65, so valid indices run 0 through 64.
            ADDRESSES  = new short[ 65 ];
            for( uint i = 0; i < 65; i++ )
                ADDRESSES [i] = (short)0;
            
        }

    }
    [SplusStructAttribute(-1, true, false)]
    public class DALIUNIVERSE : SplusStructureBase
    {

        [SplusStructAttribute(0, false, false)]
        public ushort IIPID;
        [SplusStructAttribute(1, false, false)]
        public ushort ILOOP;
        [SplusStructAttribute(2, false, false)]
        public ushort ICOUNT;
        [SplusStructAttribute(3, false, false)]
        public short[] ADDRESSES;
        /// <summary>
        /// Unlike the fields above, this one carries no SplusStructAttribute index.
        /// </summary>
        public DALIGROUP []DGROUPS;


        public DALIUNIVERSE( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile ) 
        {
            ADDRESSES  = new short[ 65 ];
            for( uint i = 0; i < 65; i++ )
                ADDRESSES [i] = (short)0;
            DGROUPS  = new DALIGROUP[ 17 ];
            for( uint i = 0; i < 17; i++ )
                DGROUPS [i] = new DALIGROUP( Owner, true);
            
        }

    }
}
