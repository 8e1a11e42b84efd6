/*
 * Plain holder for the settings of one field: its id, its maximum length and a length flag.
 */
namespace Base.Net
{
    class P8583Tep
    {
        public short fieldId;
        public short maxLen;
        public short lenFlag;
        public P8583Tep()
        {
        }
    }
}
