/*
 * Holds one service account record as a Crestron S+ structure: five ASCII strings for name,
 * username, password, server and email, numbered 0 to 4 by their attributes. The constructor
 * passes the calling S+ object to the base class and allocates each string against that base's
 * Owner.
 */
namespace UserModule_SERVICES_ADMIN_GUI_V1_0
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SERVICE : Crestron.Logos.SplusObjects.SplusStructureBase
    {
    [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SNAME;
    [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SUSERNAME;
    [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SPASSWORD;
    [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SSERVER;
    [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public Crestron.Logos.SplusObjects.CrestronString SEMAIL;


        /// <summary>
        /// Every field is null until this constructor runs, so a SERVICE must be built through it
        /// before any string is read or written.
        /// </summary>
        public SERVICE( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile ) 
        { 
            SNAME  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            SUSERNAME  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            // The password gets 16 characters, a quarter of the 64 given to the other four fields,
            // so values written here must fit that smaller limit.
            SPASSWORD  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, Owner );
            SSERVER  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            SEMAIL  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
        }
    }

}
