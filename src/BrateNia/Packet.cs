/*
 * Holds one received message as a numeric type and a byte body, and reads values from the body
 * through one shared cursor that starts at 0, so decode calls must follow the order of the fields
 * in the body.
 */
using System;
using System.Text;

namespace BrateNia
{
    class Packet
    {
        public int type;
        public byte[] content;
        int idx;
        
        public Packet(int type_,byte[] content_)
        {
            type = type_;
            content = content_;
        }
       
        /// <summary>
        /// Reads four bytes big-endian, so bytes 00 00 01 02 give 258.
        /// </summary>
        public int decodeInt()
        {
            int ret = (content[idx] << 24) + (content[idx+1] << 16) + (content[idx+2] << 8) + (content[idx+3]);
            idx += 4;
            return ret;
        }
        public short decodeShort()
        {
            short ret =(short)((content[idx] << 8) + (content[idx+1]));
            idx += 2;
            return ret;
        }
        public byte decodeByte()
        {
            byte ret = content[idx];
            idx++;
            return ret;

        }
        /// <summary>
        /// Reads a two-byte length, then that many bytes as UTF-8 text.
        /// </summary>
        public string decodeString()
        {
             short len = decodeShort();
             String ret = Encoding.UTF8.GetString(content, idx, len);
             idx += len;
             return ret;
        }

       
    }
}
