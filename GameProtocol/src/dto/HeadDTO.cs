/*
 * Serializable avatar choice: a head number plus optional custom image bytes.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class HeadDTO
    {
        public Byte HeadNum;
        public byte[] customHead;

        public HeadDTO()
        {

        }

        /// <summary>
        /// head defaults to null, so a number-only avatar carries no custom bytes.
        /// </summary>
        public HeadDTO(Byte num, byte[] head = null)
        {
            HeadNum = num;
            customHead = head;
        }
    }
}
