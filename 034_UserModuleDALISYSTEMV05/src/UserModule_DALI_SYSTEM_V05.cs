/*
 * Holds two data structures: a group with a channel count and a 65-slot signed address table, and
 * a universe with three unsigned counters plus 17 groups. The universe's constructor builds every
 * group itself, so each slot holds a group from the start.
 */
namespace UserModule_DALI_SYSTEM_V05
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class DALIGROUP : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort CHANNELCOUNT;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public short[] ADDRESSES;
        public DALIGROUP( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile ) 
        {
            // Length 65 gives indices 0 through 64; nothing shown here ties CHANNELCOUNT to this
            // length.
            ADDRESSES  = new short[ 65 ];
        }   
    }
    
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class DALIUNIVERSE : Crestron.Logos.SplusObjects.SplusStructureBase
    {
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public ushort IIPID;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public ushort ILOOP;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public ushort ICOUNT;
        public DALIGROUP[] DGROUPS;
        public DALIUNIVERSE( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile ) 
        {
            // Indices 0 through 16 are valid, and the loop below fills each one.
            DGROUPS  = new DALIGROUP[ 17 ];
            for( uint i = 0; i < 17; i++ )
            {
                // Each group takes this structure's Owner and is always marked volatile, whatever
                // bIsStructureVolatile was passed in.
                DGROUPS [i] = new DALIGROUP( this.Owner, true );
                
            }
            
        }   
    }
}
