/*
 * Defines an S+ user module class that creates one engine object when the framework initializes
 * it, plus event and mutex wrappers that turn boolean results into ints (1 for true, 0 for false).
 * It also defines two preset structures built from fixed-capacity ASCII strings and a ushort
 * existence flag.
 */
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace UserModule_TEST_30_NS
{
    public partial class UserModuleClass_TEST_30_NS : SplusObject
    {
        private LC_ENG_Json.LC_Engine TEMP_INSTANCE;

        public override void LogosSimplSharpInitialize()
        {
            // The field stays null from construction until the framework calls this initializer.
            TEMP_INSTANCE = new LC_ENG_Json.LC_Engine();
        }

        public UserModuleClass_TEST_30_NS(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
            : base(InstanceName, ReferenceID, nEncodingType)
        {
        }

        /// <summary>
        /// Inverted truth value: IsNull(null) gives 1, and any object gives 0.
        /// </summary>
        public int IsNull(object obj)
        {
            if (obj != null)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Static, so one critical section is shared by every instance of this module class.
        /// </summary>
        private static CCriticalSection g_criticalSection = new CCriticalSection();

        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {
            }
        }

        /// <summary>
        /// These members hide the base members with new rather than overriding them. So the int
        /// versions run only through a __CEvent__ reference; a CEvent reference still gets the bool
        /// results.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new int Reset()
            {
                return base.Reset() ? 1 : 0;
            }

            public new int Set()
            {
                return base.Set() ? 1 : 0;
            }

            /// <summary>
            /// Returns 1 when the base Wait reports true within timeOutInMs, otherwise 0.
            /// </summary>
            public new int Wait(int timeOutInMs)
            {
                return base.Wait(timeOutInMs) ? 1 : 0;
            }
        }

        /// <summary>
        /// Same hiding pattern: WaitForMutex yields 1 or 0 only when called as __CMutex__.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new void ReleaseMutex()
            {
                base.ReleaseMutex();
            }

            public new int WaitForMutex()
            {
                return base.WaitForMutex() ? 1 : 0;
            }
        }
    }

    [SplusStructAttribute(-1, true, false)]
    public class PRESET : SplusStructureBase
    {
        [SplusStructAttribute(0, false, false)]
        public CrestronString SNAME;

        [SplusStructAttribute(1, false, false)]
        public ushort IEXISTS;

        public PRESET(SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
            // SNAME is allocated with capacity 128. IEXISTS is a value type and needs no
            // allocation.
            SNAME = new CrestronString(CrestronStringEncoding.eEncodingASCII, 128, Owner);
        }
    }

    [SplusStructAttribute(-1, true, false)]
    public class ARCHIVEPRESET : SplusStructureBase
    {
        [SplusStructAttribute(0, false, false)]
        public CrestronString FNAME;

        [SplusStructAttribute(1, false, false)]
        public CrestronString FDATE;

        [SplusStructAttribute(2, false, false)]
        public CrestronString SNAME;

        [SplusStructAttribute(3, false, false)]
        public ushort IEXISTS;

        public ARCHIVEPRESET(SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
            FNAME = new CrestronString(CrestronStringEncoding.eEncodingASCII, 128, Owner);
            // FDATE holds only 10 characters, unlike the 128-character name fields around it.
            FDATE = new CrestronString(CrestronStringEncoding.eEncodingASCII, 10, Owner);
            SNAME = new CrestronString(CrestronStringEncoding.eEncodingASCII, 128, Owner);
        }
    }
}
