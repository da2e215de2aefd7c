using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace BilhetadorFisico.BusinessLogics.Rede
{
    class SnmpBL
    {
        /// <summary>
        /// Builds an SNMPv1 get or get-next for one OID by hand, sends it to UDP port 161 and
        /// returns the reply in the same buffer. A byte 0 of 255 marks a failed receive, since a
        /// reply normally starts with 0x30.
        /// </summary>
        public byte[] get(string request, string host, string community, string mibstring)
        {
            byte[] packet = new byte[1024];
            byte[] mib = new byte[1024];

            int snmplen, comlen, miblen, reqid;
            int x1;
            int ptr = 0;
            int temp, i;
            comlen = community.Length;
            //Convert the human readable mib into a special format.
            //Seperate the mib at the periods.
            string[] mibArray = mibstring.Split('.');
            reqid = mibArray.Length;
            miblen = reqid;
            int z = 0;
            ptr = 0;
            for (x1 = 0; x1 < reqid; x1++)
            {
                // Components above 127 take two base-128 bytes, with the high bit set on the
                // first: 641 becomes 0x85 0x01. So miblen counts bytes, not components. At most
                // two bytes are written per component.
                temp = Convert.ToInt16(mibArray[x1]);
                if (temp > 127)
                {
                    mib[z] = Convert.ToByte(128 + temp / 128);
                    mib[z + 1] = Convert.ToByte(temp - (temp / 128) * 128);
                    z = z + 2;
                    miblen++;
                }
                else
                {
                    mib[z] = Convert.ToByte(temp);
                    z++;
                }
            }
            //This is the SNMP packet format we need to construct for an SNMP request
            //[packet structure] 
            //30 ?? (total length of packet, we will fill this in at the end.
            //2 01 00 (SNMP version 1)
            //4 ?? community string length
            // ?? ?? ?? ??	community string
            //Use A0 for a get request, A1 for a get next request.
            //A? ?? ?? ??	Use a0 for a get request
            //2 04 00 00 00 01	(Request ID)
            //2 01 00 (Error Status)
            //2 01 00 (error index)
            //30 ?? 30 ?? 06 ?? ?? ... (mib length)(tuple length)(oid length)(mib value)

            snmplen = 29 + comlen + miblen - 1;
            // The total is 29 fixed bytes plus the community plus the OID body (miblen - 1). Every
            // length is written as one byte, so Convert.ToByte throws once a length passes 255.
            packet[ptr++] = 0x30;
            packet[ptr++] = Convert.ToByte(snmplen - 2);
            packet[ptr++] = 2;
            packet[ptr++] = 1;
            packet[ptr++] = 0;  //0x00 = version 1
            packet[ptr++] = 4;
            packet[ptr++] = Convert.ToByte(comlen);
            //Convert community string to ascii
             Byte[] cArray = Encoding.ASCII.GetBytes(community);
            for (i = 0; i < cArray.Length; i++)
                packet[ptr++] = cArray[i];
            //Use A0 for a get request, A1 for a get next request.
            if (request == "get")
                packet[ptr++] = 0xA0;
            else
                packet[ptr++] = 0xA1;

            // The PDU body holds request ID, error status and error index (12 bytes), three
            // headers (6), the OID body and the closing NULL (2).
            packet[ptr++] = Convert.ToByte(20 + miblen - 1);
            packet[ptr++] = 2;
            packet[ptr++] = 4;
            packet[ptr++] = 0;
            packet[ptr++] = 0;
            packet[ptr++] = 0;
            packet[ptr++] = 1;
            packet[ptr++] = 2;
            packet[ptr++] = 1;
            packet[ptr++] = 0;
            packet[ptr++] = 2;
            packet[ptr++] = 1;
            packet[ptr++] = 0;
            packet[ptr++] = 0x30;
            packet[ptr++] = Convert.ToByte(6 + miblen - 1);
            packet[ptr++] = 0x30;
            packet[ptr++] = Convert.ToByte(6 + miblen - 1 - 2);
            packet[ptr++] = 0x06;
            packet[ptr++] = Convert.ToByte(miblen - 1);
            // 0x2b encodes the first two arcs 1.3 as 40*1+3. The loop below therefore skips mib[0]
            // and mib[1], so the OID must begin with 1.3.
            packet[ptr++] = 0x2b;

            for (i = 2; i < miblen; i++)
                packet[ptr++] = Convert.ToByte(mib[i]);

            packet[ptr++] = 5;
            packet[ptr++] = 0;
            //Create Socket
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                //Set Timeout for recieving to 5 seconds.
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 5000);
                IPHostEntry hostEntry = Dns.Resolve(host);
                IPEndPoint endPoint = new IPEndPoint(hostEntry.AddressList[0], 161);
                EndPoint ep = (EndPoint)endPoint;
                // Only the first snmplen bytes of the 1024-byte buffer are sent.
                s.SendTo(packet, snmplen, SocketFlags.None, (EndPoint)(endPoint));
                try
                {
                    // The reply overwrites the request in packet.
                    int recv = s.ReceiveFrom(packet, ref ep);
                }
                catch (SocketException e)
                {
                    //probably timeout so set first indice to 255 to signal error;
                    packet[0] = 255;
                }
                return (packet);
            }
        }

        /// <summary>
        /// Rebuilds the dotted OID from a reply. It reads the community length at byte 6, then
        /// moves by fixed offsets to the OID length byte.
        /// </summary>
        public string getnextMIB(byte[] mibin)
        {
            string mibstr = "1.3";
            int mibstart = mibin[6];
            int mibnext = 6 + mibstart + 17;
            int miblen = mibin[mibnext] - 1;
            // Skips the length byte and the 0x2b, since 1.3 is already in mibstr. miblen leaves
            // out that byte too.
            mibnext = mibnext + 2;
            int cnt, temp;
            for (cnt = mibnext; cnt < (mibnext + miblen); cnt++)
            {
                temp = Convert.ToInt16(mibin[cnt]);
                if (temp > 128)
                {
                    // A two-byte component: 0x85 0x01 gives (133-128)*128+1 = 641.
                    temp = ((temp - 128) * 128) + Convert.ToInt16(mibin[cnt + 1]);
                    cnt++;
                }
                mibstr = mibstr + "." + temp;
            }
            return mibstr;
        }
    }
}
