/*
 * Holds one message as an array of byte-array slots, one per bitmap bit plus one, with the count
 * taken from NetParams.bitmapLen. Slot 0 holds the bitmap, slot 1 the command, slot 2 the response
 * code and the last slot the MAC, and other slots are reached by index. The index-based getters
 * and setters check the index with isExisit, so an out-of-range read gives an empty result and an
 * out-of-range write is silently ignored. Strings are converted to bytes with MiscUtils, and hex
 * output comes from HexUtils. After dispose the slot array is null, so later calls that touch it
 * throw.
 */
using System;
using System.Text;

namespace Base.Net
{
    class P8583Msg : IP8583Msg
    {
        int len;
        byte[][] field;
        public P8583Msg()
        {
            // One slot per bitmap bit plus slot 0 for the bitmap itself; for example, a bitmapLen
            // of 8 gives 8*8+1 = 65 slots, indexes 0 to 64, with the MAC at 64.
            len = NetParams.bitmapLen * 8 + 1;
            field = new byte[len][];
            for (short i = 0; i < field.Length; i++)
            {
                // Slots start as empty arrays rather than null, so getField and getFieldTrim never
                // hand back null for a slot that was never set.
                field[i] = new byte[0];
            }
        }

        public int getMacIndex()
        {
            // The MAC always occupies the highest slot index.
            return len - 1;
        }

        public void dispose()
        {
            // After this, getMacIndex returns -1, and any method that reads field.Length throws.
            len = 0;
            for (short i = 0; i < field.Length; i++)
            {
                this.field[i] = null;
            }
            field = null;
        }

        public void clear(short index)
        {
            if (isExisit(index))
            {
                // The slot is reset to an empty array, not null, which keeps the getters
                // null-free.
                field[index] = new byte[0];
            }
        }
        public void clear()
        {
            for (short i = 0; i < field.Length; i++)
            {
                clear(i);
            }
        }
        public byte[] getField(int index)
        {
            byte[] result;

            if (isExisit(index))
            {
                result = field[index];
            }
            else
            {
                result = new byte[0]; //防止未初始化区引起错误
            }

            return result;
        }
        public int getFieldInt(int index)
        {
            // Int32.Parse throws on an empty string, so reading an unset or out-of-range slot
            // throws a FormatException instead of returning 0.
            return Int32.Parse(getFieldTrim(index));
        }
        public string getFieldTrim(int index)
        {
            string result;

            if (isExisit(index))
            {
                string tmp = MiscUtils.bytes2String(field[index]);
                // If the slot converts to null, an empty string is returned instead.
                result = (tmp != null) ? tmp.Trim() : String.Empty; //粗心的人没给设mac值
            }
            else
            {
                result = String.Empty;
            }

            return result;
        }
        public void setField(int index, string str)
        {
            // A null string or a bad index leaves the slot unchanged, and the caller gets no
            // signal.
            if (isExisit(index) && str != null)
            {
                field[index] = MiscUtils.string2Bytes(str);
            }
        }
        public void setField(int index, int src)
        {
            setField(index, src.ToString());
        }
        public void setField(int index, StringBuilder builder)
        {
            if (builder != null)
            {
                setField(index,builder.ToString());
            }
        }
        public void setField(int index, byte[] bytes)
        {
            if (isExisit(index) && bytes != null)
            {
                // The caller's array is stored as it is, so later changes the caller makes to it
                // show up in the message.
                field[index] = bytes;
            }
        }
        public bool isExisit(int index)
        {
            return  index >= 0 && index < field.Length;
        }

        public byte[] getBitmap()
        {
            // Unlike the index-based getters, this reads slot 0 with no index check.
            return field[0];
        }
        public string getHexBitmap()
        {
            return HexUtils.byteToHexStr(getBitmap());
        }
        public void setBitmap(byte[] bytes)
        {
            if (bytes != null)
            {
                field[0] = bytes;
            }
        }

        public string getCMD()
        {
            return getFieldTrim(1);
        }
        public void setCMD(string str)
        {
            setField(1, str);
        }
        public string getRespCode()
        {
            return getFieldTrim(2);
        }
        public void setRespCode(string str)
        {
            setField(2, str);
        }

        public string getHexMac()
        {
            return HexUtils.byteToHexStr(getField(getMacIndex()));
        }
        public void setMac(string str)
        {
            setField(getMacIndex(), str);
        }
        public void setMac(byte[] bytes)
        {
            if (bytes != null)
            {
                // There is no isExisit check here, because the MAC index is always in range until
                // dispose.
                field[getMacIndex()] = bytes;
            }
        }
    }
}
