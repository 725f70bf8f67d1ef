/*
 * Runs the module's DI alarm commands over a CIO connection and turns its numeric replies into the
 * page's per-channel values. Every command goes through Request: offline it returns null without
 * touching the wire, and online it hands off to CIO.Exchange, which yields the numbers after "OK"
 * or null. Read commands ask for one or three numbers and spread a mask over a byte array with
 * LongToBit. Write commands ask for none, so only a bare "OK" counts as done. Outputs are assigned
 * only after every check has passed.
 */
using System;

namespace LANNOTRA
{
    /// <summary>
    /// The module's DI alarm commands. Each returns 0 when done; offline, or on an error
    /// or malformed reply, it returns -1 and leaves its outputs alone.
    /// </summary>
    public static class DIOProtocol
    {
        // The mode codes the module knows, at the index the alarm mode combo shows them.
        private static readonly uint[] modeCodes = { 0, 77, 76 };

        /// <summary>
        /// Asks GETDIALM for one mask. For example, with a reply of "OK 5" and a three-entry onOff,
        /// rxLong becomes 5 and onOff becomes {1,0,1}.
        /// </summary>
        public static short GetDIChAlarmConig(CIO io, ref CmdDebug cmdDebug, ref uint rxLong, byte[] onOff)
        {
            return ReadMask(io, ref cmdDebug, "GETDIALM", ref rxLong, onOff);
        }

        public static short GetDIChShortCircuitAlarmConig(CIO io, ref CmdDebug cmdDebug, ref uint rxLong, byte[] onOff)
        {
            return ReadMask(io, ref cmdDebug, "GETSHORTALM", ref rxLong, onOff);
        }

        /// <summary>
        /// The reply order is "OK mode di short". So reply[1] goes to diStatus and reply[2] to
        /// shortStatus, even though the parameters list shortStatus first.
        /// </summary>
        public static short ReadDIAlarmStatus(CIO io, ref CmdDebug cmdDebug, ref short mode, ref uint shortStatus, ref uint diStatus, byte[] diAlm, byte[] shortAlm)
        {
            uint[] reply = Request(io, ref cmdDebug, "STATUS", 3);
            if (reply == null) return -1;
            // Turns the wire code into the combo index through modeCodes. For example, 76 gives
            // index 2 and 77 gives index 1.
            int index = Array.IndexOf(modeCodes, reply[0]);
            // If the mode code is not in modeCodes, the method fails before any output is written.
            // The caller's mode, masks and arrays are then left as they were.
            if (index < 0) return -1;
            mode = (short)index;
            diStatus = reply[1];
            shortStatus = reply[2];
            LongToBit(diStatus, diAlm);
            LongToBit(shortStatus, shortAlm);
            return 0;
        }

        public static short SetDIAlarmMode(CIO io, ref CmdDebug cmdDebug, byte mode)
        {
            // The byte goes out in decimal exactly as given and is not mapped through modeCodes.
            // The caller must pass 0, 77 or 76, not the combo index.
            return Write(io, ref cmdDebug, "SETMODE " + mode);
        }

        public static short SetDIChAlarmConig(CIO io, ref CmdDebug cmdDebug, short mask)
        {
            // Sends the whole mask in decimal. To change one channel, a caller must also send the
            // bits of every other channel.
            return Write(io, ref cmdDebug, "SETDIALM " + mask);
        }

        public static short SetDIChShortCircuitAlarmConig(CIO io, ref CmdDebug cmdDebug, short mask)
        {
            return Write(io, ref cmdDebug, "SETSHORTALM " + mask);
        }

        public static short ClearDIAlarmLatch(CIO io, ref CmdDebug cmdDebug)
        {
            return Write(io, ref cmdDebug, "CLEARLATCH");
        }

        private static short ReadMask(CIO io, ref CmdDebug cmdDebug, string request, ref uint rxLong, byte[] onOff)
        {
            uint[] reply = Request(io, ref cmdDebug, request, 1);
            if (reply == null) return -1;
            rxLong = reply[0];
            LongToBit(rxLong, onOff);
            return 0;
        }

        private static short Write(CIO io, ref CmdDebug cmdDebug, string request)
        {
            // With a count of 0, Exchange accepts only a reply that is exactly "OK"; an ERR reply
            // gives -1.
            return (short)(Request(io, ref cmdDebug, request, 0) == null ? -1 : 0);
        }

        private static uint[] Request(CIO io, ref CmdDebug cmdDebug, string request, int count)
        {
            // Returns null offline without writing anything, so every command fails with -1 and
            // sets no outputs.
            if (io.isOffline) return null;
            return io.Exchange(ref cmdDebug, request, count);
        }

        private static void LongToBit(uint mask, byte[] bits)
        {
            // Only the low bits.Length bits of the mask are read, one byte per channel. Higher
            // bits are dropped.
            for (int i = 0; i < bits.Length; i++)
            {
                bits[i] = (byte)((mask >> i) & 1);
            }
        }
    }
}
