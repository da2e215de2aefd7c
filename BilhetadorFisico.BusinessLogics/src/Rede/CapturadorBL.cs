/*
 * Queries a network device over UDP port 9300 and turns its one reply into a counter, model text,
 * a name, a serial string or a list of status values. Each Captura_ method that talks to the
 * device opens its own socket with a five-second receive timeout and sends the bytes HtoC builds
 * from slash-separated hex text. It then reads one datagram into a 1024-byte buffer and finds the
 * first 0xA5 byte, and reads every field from there at fixed offsets or after length bytes. The
 * methods keep nothing between calls and can run in any order. Any exception, a receive timeout
 * included, is logged with the address and becomes a default result: 0, an empty string or NOK.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BilhetadorFisico.BusinessLogics.Rede {
	public partial class CapturadorBL {
        private IContainer components = null;
        private int i_flagtempo = 0;
		private int i_tempo = 1;
		/// <summary>
		/// Directory passed to SaveLog by every log call in this file; it starts as the root of
		/// drive C.
		/// </summary>
		private string s_diretorio = @"C:\";
		private string s_imprserial = "";
        private string s_machinename = Environment.MachineName;
		private string s_nomeimpressora = "";
		private string s_numprinters = "10";
		private string s_proxy = "";
		private string s_proxypwd = "";
		private string s_proxyuid = "";
		private string s_PRU_ID = "";
		private string s_tempo = "10";
		/// <summary>
		/// Only read here: it is written to the log once for each record of the third reply format
		/// in both Captura_Toner overloads.
		/// </summary>
		private string s_tonerserial = "";
		private string s_versao = "v1.06";
		private string[] tabelaCodigo = new string[2];
        private string community = "public";

        /// <summary>
        /// Writes one start-up line to the log directory through SaveLog.
        /// </summary>
        public CapturadorBL()
		{
			this.SaveLog("Inicializando Componente", this.s_diretorio);
		}

        /// <summary>
        /// Returns the four-byte value of the first of up to three five-byte records after the 0xA5
        /// marker whose flag byte is 1. It returns 0 when no record is flagged and also when any
        /// exception occurs, so callers cannot tell the two apart.
        /// </summary>
        public int Captura_Contador( string m_IPAddress ) {
			byte[] snd = new byte[] {};
            byte[] rec = new byte[1024];

            string ipc = m_IPAddress;

            int pos = 0;
            int lengt = 0;
        

            Socket sck = null;
            try {
            
                sck =new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);


                // With no reply within 5000 ms, ReceiveFrom throws a SocketException, and the
                // catch below turns it into a logged 0.
                sck.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReceiveTimeout,5000);
                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipc),9300);

                // HtoC fills snd from the slash-separated hex text, and snd is the datagram sent
                // below.
                HtoC("01/00/40/29/00/31/00/01/A5/00/03/51/04/0B",ref snd);

 

                // Connecting a UDP socket sets its default peer, so ReceiveFrom below accepts
                // datagrams only from that address.
                sck.Connect(ep);
                sck.SendTo(snd, snd.Length, SocketFlags.None, ep);

                IPEndPoint senderr = new IPEndPoint(IPAddress.Any,0);
                EndPoint senderRem= (EndPoint) senderr;
                lengt = sck.ReceiveFrom(rec,ref senderRem);

                if(lengt>0) {
                    int lengt2 = lengt;
                    pos=0;
                    // Leaves pos on the first 0xA5 byte. If the reply has none, pos ends equal to
                    // lengt, and the bounds tests below then skip every record.
                    while(pos<lengt2) {
                        if(rec[pos]==0xA5) { break;}
                        pos += 1;
                    }
                }

                int lengtC = rec[pos+1]*256+rec[pos];
                // Six bytes from the marker is a version byte, and the first record starts at the
                // byte after it.
                pos +=6; 
                lengtC =lengtC-3;
               
                byte version = rec[pos];
                pos += 1;

                int contador = 0;
                int cont3 = 0;
                int cont4 = 0;
                int cont5 = 0;
                int contbw = 0;
                

                // Each record is a flag byte followed by a four-byte big-endian value. Only the
                // flag byte is tested against lengt. The other four bytes come from the buffer,
                // which holds zeros past the received data.
                if(pos<lengt) {	
					contador = rec[pos];

					// Big-endian assembly: bytes 00 01 86 A0 give 0 + 65536 + 34304 + 160 =
					// 100000. A top byte of 0x80 or more wraps the int to a negative value in the
					// default unchecked context.
					cont3 =rec[pos+1]*256*256*256;
					cont4 =rec[pos+2]*256*256;
					cont5 =rec[pos+3]*256;
					contbw =rec[pos+4];

                    contbw =cont3+cont4+cont5+contbw;	

                    if(contador == 1) {
                        sck.Close();
                        return contbw;
                    }
                }

                // Moves past the five-byte record just read to the second record. The same flag
                // test repeats below for a third.
                pos += 5;
                contador = 0;
                cont3 =0;
                cont4 =0;
                cont5 =0;
                contbw =0;
                if(pos<lengt) {	
					

                    contador = rec[pos];

                    cont3 =rec[pos+1]*256*256*256;
                    cont4 =rec[pos+2]*256*256;
                    cont5 =rec[pos+3]*256;
                    contbw =rec[pos+4];

                    contbw =cont3+cont4+cont5+contbw;	

                    if(contador == 1) {
                        sck.Close();
                        return contbw;
                    }
                }

                pos += 5;
                contador = 0;
                cont4=cont5=contbw=cont3 = 0;
                if(pos<lengt){

                    contador = rec[pos];

                    cont3 =rec[pos+1]*256*256*256;
                    cont4 =rec[pos+2]*256*256;
                    cont5 =rec[pos+3]*256;
                    contbw =rec[pos+4];

                    contbw =cont3+cont4+cont5+contbw;	

                    if(contador == 1) {
                        sck.Close();
                        return contbw;
                    }
                }

				

                sck.Close();
            
            } catch(Exception ex) {
                if (sck != null) sck.Close();
                this.SaveLog(ex.Message + "Envio de Pacote NPA IP: " + ipc, this.s_diretorio);
                return 0;
            }
            // Reached when none of the three records carries flag 1.
            return 0;
        }

		/// <summary>
		/// Returns the ASCII text of a length-prefixed field at a fixed offset after the 0xA5
		/// marker, or an empty string when there is no marker or an exception occurs.
		/// </summary>
		public string Captura_Dispositivo(string m_IPAddress)
        {
            byte[] snd = new byte[] { };
            byte[] rec = new byte[1024];

			string ipc = m_IPAddress;

			int pos = 0;
			int lengt = 0;
			
			
			string modelo ="";


            Socket sck = null;
            try {	
            
				sck =new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);

				sck.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReceiveTimeout,5000);
                IPEndPoint ep = new IPEndPoint( IPAddress.Parse( ipc ), 9300 );


                HtoC("01/00/40/31/00/d8/00/01/a5/00/0b/50/e0/b2/02/01/00/01/00/01/07/54",ref snd);



                sck.Connect(ep);
                sck.SendTo(snd, snd.Length, SocketFlags.None, ep);

				IPEndPoint senderr = new IPEndPoint(IPAddress.Any,0);
				EndPoint senderRem= (EndPoint) senderr;
                lengt = sck.ReceiveFrom(rec,ref senderRem);

				if(lengt>0) {
					int lengt2 = lengt;
					pos=0;
					while(pos<lengt2) {
						if(rec[pos]==0xA5) { break;}
						pos += 1;
					}
				}
				// Fails when the scan found no marker, because pos then equals lengt.
				if(pos<lengt) {	
					int lengtn =0;

					// The length field sits 21 bytes after the marker. The text starts four bytes
					// after the length field, so two bytes between them are skipped.
					pos += 21;
					// Two-byte big-endian length: bytes 00 0C give 12 characters.
					lengtn = rec[pos]*256+rec[pos+1];
                    pos +=4;
					modelo = "";
					// A length that runs past the 1024-byte buffer makes GetString throw, and the
					// catch returns an empty string.
					modelo = new ASCIIEncoding().GetString(rec,pos,lengtn);
					sck.Close();
					return modelo;
				}
                sck.Close();
                return "";

            } catch(Exception err) {
                if (sck != null) sck.Close();
                this.SaveLog(err.Message + "Envio de Pacote NPA IP: " + ipc, this.s_diretorio);
                return "";
            }

        }

        /// <summary>
        /// Returns a name read from a length byte 39 positions after the 0xA5 marker. It returns an
        /// empty string when the field does not fit inside the reply, and NOK when an exception
        /// occurs.
        /// </summary>
        public string Captura_NomePrinter(string m_IPAddress) {
            byte[] snd = new byte[] {};
            byte[] rec = new byte[1024];
            string ipc = m_IPAddress;
            int pos = 0;
            int lengt = 0;
          
            string namePrinter = "";
            ASCIIEncoding output = new ASCIIEncoding();

            Socket sck = null;
            try {            
                sck =new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);

                sck.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReceiveTimeout,5000);

                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipc),9300);

                HtoC("01/00/40/31/02/16/00/03/A5/00/03/50/01/00",ref snd);

                sck.Connect(ep);
                sck.SendTo(snd, snd.Length, SocketFlags.None, ep);

                IPEndPoint senderr = new IPEndPoint(IPAddress.Any,0);
                EndPoint senderRem= (EndPoint) senderr;
                lengt = sck.ReceiveFrom(rec,ref senderRem);

                if(lengt>0) {
                    int lengt2 = lengt;
                    pos=0;
                    while(pos<lengt2) {
                        if(rec[pos]==0xA5) { break;}
                        pos += 1;
                    }
                }
                // With no marker, pos starts at lengt and moves past the end, so the test fails
                // and the empty name is returned.
                pos += 39;
                if( pos < lengt ) {	
                    int lengtn = rec[pos];

                    // The length byte counts itself. A value of 9 yields the 8 characters at pos+1
                    // through pos+8, and only when pos+9 is still inside the reply. A length byte
                    // of 0 asks for -1 characters, which throws and ends in NOK.
                    if(pos + lengtn < lengt) {
                        namePrinter = output.GetString(rec,pos+1,lengtn-1);
                    }
                }
                sck.Close();
                // NUL padding of a fixed-length name becomes spaces.
                namePrinter = namePrinter.Replace("\0","  ");

                return namePrinter;
            } catch(Exception err) {
                if (sck != null) sck.Close();
                this.SaveLog(err.Message + "Envio de Pacote NPA IP: " + ipc, this.s_diretorio);
                return "NOK";
            }
        }

		/// <summary>
		/// Returns the ASCII text after a length byte seven positions past the 0xA5 marker, cut at
		/// the first NUL. It returns an empty string on any exception.
		/// </summary>
		public string Captura_PrintSerialNumber(string m_IPAddress) {
			byte[] snd = new byte[] {};
            byte[] rec = new byte[1024];

            string ipc = m_IPAddress;

            int pos = 0;
            int lengt = 0;
  
            Socket sck = null;
            try {
                sck =new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);

                sck.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReceiveTimeout,5000);

                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipc),9300);

                HtoC("01/00/40/31/01/42/00/00/A5/00/05/50/E0/07/02/00",ref snd);

                sck.Connect(ep);
				sck.SendTo(snd, snd.Length, SocketFlags.None, ep);

                IPEndPoint senderr = new IPEndPoint(IPAddress.Any,0);
                EndPoint senderRem= (EndPoint) senderr;
                lengt = sck.ReceiveFrom(rec,ref senderRem);

                if(lengt>0) {
                    int lengt2 = lengt;
                    pos=0;
                    while(pos<lengt2) {
                        if(rec[pos]==0xA5) { break;}
                        pos += 1;
                    }
				}
				// No bounds test guards these reads. An offset or length beyond the buffer throws,
				// and the catch returns an empty string.
				pos +=  7;

                int lengtn = 0;

				lengtn = rec[pos];
         
                pos= pos+1;	
				string serial = "";
                serial = new ASCIIEncoding().GetString(rec,pos,lengtn);
                
                // Truncating at the first NUL keeps only the characters before it: received "AB12"
                // followed by two NULs comes back as "AB12".
                int indx = serial.IndexOf("\0");
				serial.Replace("\\0"," ");
                if(indx >= 0) {
                    serial = serial.Substring(0,indx);
                }
                sck.Close();
                return serial;			
            } catch(Exception err) {
                if (sck != null) sck.Close();
                this.SaveLog(err.Message + "Envio de Pacote NPA IP: " + ipc, this.s_diretorio);
                return "";
            }

		}

		/// <summary>
		/// Skips past the ocorrencia-th match of mystringde and returns the trimmed text before the
		/// next mystringpara, or an empty string if either is missing. With comando "a=1;b=2;",
		/// "=", ";" and 2, the loop leaves "2;" and the result is "2". With ocorrencia 0 the end
		/// delimiter is searched from the start of comando.
		/// </summary>
		public string Captura_String( string comando, string mystringde, string mystringpara, int ocorrencia)
		{
			int lengt;	
			int pos	= 0;

			int i;

			string inputa;

			inputa = comando;
			for (i = 0; i < ocorrencia; i++)
			{
				pos=0;
				lengt			= inputa.Length;
				// An empty mystringde matches at index 0, so that iteration removes nothing.
				pos				= inputa.IndexOf(mystringde);

                if( pos != -1 ) {
                    inputa = inputa.Substring(pos+mystringde.Length, lengt-pos-mystringde.Length); 
                } else {
                    return "";
                }
			}
			lengt			= inputa.Length;
			pos				= inputa.IndexOf(mystringpara);			

            if( pos != -1 ) {
                // Text before the first end delimiter is trimmed of surrounding white space. If
                // the delimiter comes first, the result is an empty string.
                return inputa.Substring(0,pos).Trim();
            }
            return "";
		}

		/// <summary>
		/// Sends the same request bytes as Captura_PrintSerialNumber and decodes the status block
		/// that follows the serial field. The format byte chooses the layout: 1 yields
		/// "text,counter,percent", 2 yields ",value,percent", and 3 yields a list of value pairs.
		/// Any other format byte returns an empty string.
		/// </summary>
		public string Captura_Toner(string m_IPAddress)
		{
			byte[] snd = new byte[] {};
            byte[] rec = new byte[1024];
            int pos = 0;
            int lengt = 0;

            string st_TonerCode = "";

			Socket sck = null;
			try
			{
				IPEndPoint ep = new IPEndPoint( IPAddress.Parse( m_IPAddress ), 9300 );

				sck =new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
                sck.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReceiveTimeout,5000);

                HtoC("01/00/40/31/01/42/00/00/A5/00/05/50/E0/07/02/00",ref snd);
                
                sck.SendTo(snd, snd.Length, SocketFlags.None, ep);

				IPEndPoint senderr = new IPEndPoint(IPAddress.Any,0);
				EndPoint senderRem= (EndPoint) senderr;
                lengt = sck.ReceiveFrom(rec,ref senderRem);

				if(lengt>0) {
					int lengt2 = lengt;
					pos=0;
					while(pos<lengt2) {
						if(rec[pos]==0xA5) { break;}
						pos += 1;
					}
				}
				// Seven bytes past the marker is the serial's length byte. Skipping the length
				// plus one leaves pos on the block's count byte; a length of 8 moves pos 9 bytes.
				pos += 7;

				int lengtc=0;

				lengtc = rec[pos];

				pos+=lengtc+1;

				// lengt5 is the block's count byte and sets the number of records in format 2. The
				// byte at pos+3 selects the format.
				int lengt5 = rec[pos];
				byte t1= rec[pos+1];
				byte t2= rec[pos+2];

				switch(rec[pos+3])
				{
					case 0x01:
						byte sub1 = rec[pos+4];

                        int status = 0;
                        int SERIAL_NUMBER_1 = rec[pos+5]*256*256*256;
                        int SERIAL_NUMBER_2 = rec[pos + 6] * 256 * 256;
                        int SERIAL_NUMBER_3 = rec[pos + 7] * 256;
                        int SERIAL_NUMBER_4 = rec[pos + 8];

                        SERIAL_NUMBER_1 = SERIAL_NUMBER_2 = SERIAL_NUMBER_3 = SERIAL_NUMBER_4 = status = 0;

                        int MODEL_CODE_1 = rec[pos + 9] * 256 * 256 * 256;
                        int MODEL_CODE_2 = rec[pos + 10] * 256 * 256;
                        int MODEL_CODE_3 = rec[pos + 11] * 256;
                        int MODEL_CODE_4 = rec[pos + 12];

                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;

                        int PRODUCTION_NUMBER_1 = rec[pos + 13] * 256 * 256 * 256;
                        int PRODUCTION_NUMBER_2 = rec[pos + 14] * 256 * 256;
                        int PRODUCTION_NUMBER_3 = rec[pos + 15] * 256;
                        int PRODUCTION_NUMBER_4 = rec[pos + 16];

                        PRODUCTION_NUMBER_1 = PRODUCTION_NUMBER_2 = PRODUCTION_NUMBER_3 = PRODUCTION_NUMBER_4 = status = 0;

                        int LIFE_1 = rec[pos + 17] * 256 * 256 * 256;
                        int LIFE_2 = rec[pos + 18] * 256 * 256;
                        int LIFE_3 = rec[pos + 19] * 256;
                        int LIFE_4 = rec[pos + 20];

                        LIFE_1 = LIFE_2 = LIFE_3 = LIFE_4 = status = 0;

                        int cartidgepolvo = rec[pos + 21];
                        int polvorestante = rec[pos + 22];

                        // Percent left is remaining times 100 over capacity: capacity 200 and
                        // remaining 50 give 25. A capacity byte of 0 throws DivideByZeroException,
                        // which the catch turns into an empty string.
                        int cal3 = (polvorestante * 100) / cartidgepolvo;

                        byte pmet1 = rec[pos + 23];

                        int lengtchr = rec[pos + 24];
                        // Variable-length ASCII text whose length is the byte at pos+24. pos then
                        // jumps past it, so the offsets below are relative to the end of this
                        // text.
                        string chr1 = new ASCIIEncoding().GetString(rec, pos + 25, lengtchr);

                        pos += 25 + lengtchr;
                        
                        int count1 = 0;
                        int count23 =  0;
                        
                        string stt1 ="";

						status =0x00;
						count23 =0x00;

                        SERIAL_NUMBER_1 = SERIAL_NUMBER_2 = SERIAL_NUMBER_3 = SERIAL_NUMBER_4 = status = 0;

                        SERIAL_NUMBER_1 = rec[pos + 0] * 256 * 256 * 256;
                        SERIAL_NUMBER_2 = rec[pos + 1] * 256 * 256;
                        SERIAL_NUMBER_3 = rec[pos + 2] * 256;
                        SERIAL_NUMBER_4 = rec[pos + 3];

                        // Big-endian counter from the four bytes right after the text; bytes 00 00
                        // 03 E8 give 1000.
                        count1 = SERIAL_NUMBER_4 + SERIAL_NUMBER_3 + SERIAL_NUMBER_2 + SERIAL_NUMBER_1;

						status =0x00;
						count23 =0x00;
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;

						status = rec[pos + 4 ]*256;
						count23 = rec[pos + 5];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;
						
						status = rec[pos + 6 ]*256;
						count23 = rec[pos + 7];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;
						
						status = rec[pos + 8 ]*256;
						count23 = rec[pos + 9];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;

                        status = rec[pos + 10] * 256;
						count23 = rec[pos + 11];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;						
						
						status = rec[pos + 12]*256;
						count23 = rec[pos + 13];

						stt1 = count1.ToString( );

						// Joins the text, the counter and the percentage with commas; for example
						// "ABC,1000,25".
						st_TonerCode = chr1 + "," + stt1 + "," + cal3.ToString( );
						break;
					case 0x02:
                        int REMAINING_ITEM_TYPE = 0;
                        int DOT_COUNT1 = 0;
                        int DOT_COUNT2 = 0;
                        int DOT_COUNT3 = 0;
                        int DOT_COUNT4 = 0;
                        int DOT_COUNT = 0;
                        int DOT_COUNT5 = 0;
                        int DOT_COUNT6 = 0;
                        int DOT_COUNT7 = 0;
                        int REMAINING_NUM = 0;
                        int REMAINING_NUM1 = 0;
                        int REMAINING_NUM3 = 0;
                        int REMAINING_NUM4 = 0;
                        string charrec;

						pos+=4;

						DOT_COUNT1 = 0x00;
						DOT_COUNT2 = 0x00;
						DOT_COUNT3 = 0x00;
						DOT_COUNT4 = 0x00;
						DOT_COUNT = 0x00;
						REMAINING_NUM = 0x00;
						int seq = 0;
						DOT_COUNT5 = 0x00;
						DOT_COUNT6 = 0x00;
						DOT_COUNT7 = 0x00;
						DOT_COUNT6 = 0x00;
						REMAINING_NUM4 = 0x00;
						DOT_COUNT7 = 0x00;

						// Starting seq at 1 reads lengt5 minus 1 records: a count byte of 4 reads
						// three 14-byte records, and 0 or 1 reads none and leaves the result
						// empty.
						for(seq = 1 ; seq < lengt5; seq++)
						{
							REMAINING_ITEM_TYPE = rec[pos];

							REMAINING_NUM = rec[pos + 1];
							REMAINING_NUM4 = rec[pos + 2]*256*256*256;
							DOT_COUNT6 = rec[pos + 3]*256*256;
							DOT_COUNT3 = rec[pos + 4]*256;
							DOT_COUNT1 = rec[pos + 5];

							// Each record carries a type byte, one more byte, then three
							// big-endian four-byte values: a total, a remaining amount and a third
							// value.
							DOT_COUNT = DOT_COUNT1 + DOT_COUNT3 + DOT_COUNT6 + REMAINING_NUM4;

							DOT_COUNT4     =rec[pos + 6]*256*256*256;
							DOT_COUNT5     =rec[pos + 7]*256*256;
							DOT_COUNT7     =rec[pos + 8]*256;
							DOT_COUNT2     =rec[pos + 9];
							REMAINING_NUM1 =DOT_COUNT2+DOT_COUNT7 +DOT_COUNT5 +DOT_COUNT4;

							// Percentage of the total: total 10000 and remaining 2500 give 25. A
							// total of 0 throws and ends in an empty result. A remaining amount
							// above 21474836 wraps when multiplied by 100.
							REMAINING_NUM1 = (REMAINING_NUM1 * 100) / DOT_COUNT; 


							DOT_COUNT4     =rec[pos +10]*256*256*256;
							DOT_COUNT5     =rec[pos +11]*256*256;  
							DOT_COUNT7     =rec[pos +12]*256;   
							DOT_COUNT2     =rec[pos +13];   
							REMAINING_NUM3 = DOT_COUNT2 + DOT_COUNT7 + DOT_COUNT5 + DOT_COUNT4;

							charrec = REMAINING_NUM3.ToString( );
							// Records whose third value is 60000 are skipped. Every other record
							// replaces the whole result, so only the last one kept is returned,
							// for example ",3000,25".
							if(charrec != "60000")
							{
								st_TonerCode = ",";
								st_TonerCode = st_TonerCode + REMAINING_NUM3.ToString( ) + "," + REMAINING_NUM1.ToString( );
							}
	
							pos += 14;
						}
						break;
					case 0x03:
						pos+=4;
						// Reads nine-byte records until pos reaches the reply length: a type byte,
						// then two big-endian four-byte values. The last record may read zeros
						// past the received data.
						for(seq=0;pos<lengt;seq++)
						{
							REMAINING_ITEM_TYPE = rec[pos];

							DOT_COUNT4     =rec[pos +1]*256*256*256;
							DOT_COUNT5     =rec[pos +2]*256*256;  
							DOT_COUNT7     =rec[pos +3]*256;   
							DOT_COUNT2     =rec[pos +4];   
							DOT_COUNT1 = DOT_COUNT2 + DOT_COUNT7 + DOT_COUNT5 + DOT_COUNT4;

							DOT_COUNT4     =rec[pos +5]*256*256*256;
							DOT_COUNT5     =rec[pos +6]*256*256;  
							DOT_COUNT7     =rec[pos +7]*256;   
							DOT_COUNT2     =rec[pos +8];   
							DOT_COUNT3 = DOT_COUNT2 + DOT_COUNT7 + DOT_COUNT5 + DOT_COUNT4;

							this.SaveLog( "TonerSerial1:" + this.s_tonerserial, this.s_diretorio);
							// Appends each pair with a trailing comma, so two records give
							// "10,20,30,40,".
							st_TonerCode = st_TonerCode + DOT_COUNT1.ToString( ) + "," + DOT_COUNT3.ToString( ) + ",";

							pos = pos+9;
						}
						break;
				}

				sck.Close();
				return st_TonerCode;

            }
            catch(Exception err)
			{
                if (sck != null) sck.Close();
                this.SaveLog(err.Message + "Envio de Pacote NPA IP: " + m_IPAddress , this.s_diretorio);
                return "";
            }
		}

        /// <summary>
        /// Parses the reply the same way as the one-argument overload and returns the same string
        /// formats. The request bytes come from the caller's hex text in codigo.
        /// </summary>
        public string Captura_Toner( string codigo, string m_IPAddress ) {
            byte[] snd = new byte[] {};
            byte[] rec = new byte[1024];
            int pos = 0;
            int lengt = 0;

			string st_codigoToner = "";

			Socket sck = null;
			try
			{
                IPEndPoint ep = new IPEndPoint( IPAddress.Parse( m_IPAddress ), 9300 );

				sck =new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
                sck.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReceiveTimeout,5000);

                // codigo must be in the slash-separated hex form that the other methods pass to
                // HtoC. Text HtoC cannot convert ends in the catch.
                HtoC(codigo,ref snd);
                
                sck.SendTo(snd, snd.Length, SocketFlags.None, ep);

				IPEndPoint senderr = new IPEndPoint(IPAddress.Any,0);
				EndPoint senderRem= (EndPoint) senderr;
                lengt = sck.ReceiveFrom(rec,ref senderRem);

				if(lengt>0) {
					int lengt2 = lengt;
					pos=0;
					while(pos<lengt2) {
						if(rec[pos]==0xA5) { break;}
						pos += 1;
					}
				}
				pos += 7;

				int lengtc=0;

				lengtc = rec[pos];

				pos+=lengtc+1;

				int lengt5 = rec[pos];
				byte t1= rec[pos+1];
				byte t2= rec[pos+2];

				switch(rec[pos+3])
				{
					case 0x01:
						byte sub1 = rec[pos+4];

                        int status = 0;
                        int SERIAL_NUMBER_1 = rec[pos + 5] * 256 * 256 * 256;
                        int SERIAL_NUMBER_2 = rec[pos + 6] * 256 * 256;
                        int SERIAL_NUMBER_3 = rec[pos + 7] * 256;
                        int SERIAL_NUMBER_4 = rec[pos + 8];

                        SERIAL_NUMBER_1 = SERIAL_NUMBER_2 = SERIAL_NUMBER_3 = SERIAL_NUMBER_4 = status = 0;

                        int MODEL_CODE_1 = rec[pos + 9] * 256 * 256 * 256;
                        int MODEL_CODE_2 = rec[pos + 10] * 256 * 256;
                        int MODEL_CODE_3 = rec[pos + 11] * 256;
                        int MODEL_CODE_4 = rec[pos + 12];

                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;

                        int PRODUCTION_NUMBER_1 = rec[pos + 13] * 256 * 256 * 256;
                        int PRODUCTION_NUMBER_2 = rec[pos + 14] * 256 * 256;
                        int PRODUCTION_NUMBER_3 = rec[pos + 15] * 256;
                        int PRODUCTION_NUMBER_4 = rec[pos + 16];

                        PRODUCTION_NUMBER_1 = PRODUCTION_NUMBER_2 = PRODUCTION_NUMBER_3 = PRODUCTION_NUMBER_4 = status = 0;

                        int LIFE_1 = rec[pos + 17] * 256 * 256 * 256;
                        int LIFE_2 = rec[pos + 18] * 256 * 256;
                        int LIFE_3 = rec[pos + 19] * 256;
                        int LIFE_4 = rec[pos + 20];

                        LIFE_1 = LIFE_2 = LIFE_3 = LIFE_4 = status = 0;

                        int cartidgepolvo = rec[pos + 21];
                        int polvorestante = rec[pos + 22];

                        // Same percentage rule as the other overload: 50 left of 200 gives 25, and
                        // a zero capacity ends in an empty result.
                        int cal3 = (polvorestante * 100) / cartidgepolvo;

                        byte pmet1 = rec[pos + 23];

                        int lengtchr = rec[pos + 24];
                        string chr1 = new ASCIIEncoding().GetString(rec, pos + 25, lengtchr);

                        pos += 25 + lengtchr;

                        int count1 = 0;
                        int count23 = 0;

                        string stt1 = "";

						status =0x00;
						count23 =0x00;

                        SERIAL_NUMBER_1 = SERIAL_NUMBER_2 = SERIAL_NUMBER_3 = SERIAL_NUMBER_4 = status = 0;

                        SERIAL_NUMBER_1 = rec[pos + 0] * 256 * 256 * 256;
                        SERIAL_NUMBER_2 = rec[pos + 1] * 256 * 256;
                        SERIAL_NUMBER_3 = rec[pos + 2] * 256;
                        SERIAL_NUMBER_4 = rec[pos + 3];

                        count1 = SERIAL_NUMBER_4 + SERIAL_NUMBER_3 + SERIAL_NUMBER_2 + SERIAL_NUMBER_1;

						status =0x00;
						count23 =0x00;
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;

						status = rec[pos + 4 ]*256;
						count23 = rec[pos + 5];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;
						
						status = rec[pos + 6 ]*256;
						count23 = rec[pos + 7];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;
						
						status = rec[pos + 8 ]*256;
						count23 = rec[pos + 9];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;

                        status = rec[pos + 10] * 256;
						count23 = rec[pos + 11];
                        MODEL_CODE_1 = MODEL_CODE_2 = MODEL_CODE_3 = MODEL_CODE_4 = status = 0;						
						
						status = rec[pos + 12]*256;
						count23 = rec[pos + 13];

						stt1 = count1.ToString( );

						st_codigoToner = chr1 + "," + stt1 + "," + cal3.ToString( );
						break;
					case 0x02:
						int REMAINING_ITEM_TYPE = 0;
                        int DOT_COUNT1 = 0;
                        int DOT_COUNT2 = 0;
                        int DOT_COUNT3 = 0;
                        int DOT_COUNT4 = 0;
                        int DOT_COUNT = 0;
                        int DOT_COUNT5 = 0;
                        int DOT_COUNT6 = 0;
                        int DOT_COUNT7 = 0;
                        int REMAINING_NUM = 0;
                        int REMAINING_NUM1 = 0;
                        int REMAINING_NUM3 = 0;
                        int REMAINING_NUM4 = 0;

						string charrec;

						pos+=4;

						DOT_COUNT1 = 0x00;
						DOT_COUNT2 = 0x00;
						DOT_COUNT3 = 0x00;
						DOT_COUNT4 = 0x00;
						DOT_COUNT = 0x00;
						REMAINING_NUM = 0x00;
						int seq = 0;
						DOT_COUNT5 = 0x00;
						DOT_COUNT6 = 0x00;
						DOT_COUNT7 = 0x00;
						DOT_COUNT6 = 0x00;
						REMAINING_NUM4 = 0x00;
						DOT_COUNT7 = 0x00;

						// One record fewer than the count byte, 14 bytes each; only the last
						// record whose third value is not 60000 shapes the result.
						for(seq = 1 ; seq < lengt5; seq++)
						{
							REMAINING_ITEM_TYPE = rec[pos];

							REMAINING_NUM = rec[pos + 1];
							REMAINING_NUM4 = rec[pos + 2]*256*256*256;
							DOT_COUNT6 = rec[pos + 3]*256*256;
							DOT_COUNT3 = rec[pos + 4]*256;
							DOT_COUNT1 = rec[pos + 5];

							DOT_COUNT = DOT_COUNT1 + DOT_COUNT3 + DOT_COUNT6 + REMAINING_NUM4;

							DOT_COUNT4     =rec[pos + 6]*256*256*256;
							DOT_COUNT5     =rec[pos + 7]*256*256;
							DOT_COUNT7     =rec[pos + 8]*256;
							DOT_COUNT2     =rec[pos + 9];
							REMAINING_NUM1 =DOT_COUNT2+DOT_COUNT7 +DOT_COUNT5 +DOT_COUNT4;

							REMAINING_NUM1 = (REMAINING_NUM1 * 100) / DOT_COUNT; 


							DOT_COUNT4     =rec[pos +10]*256*256*256;
							DOT_COUNT5     =rec[pos +11]*256*256;  
							DOT_COUNT7     =rec[pos +12]*256;   
							DOT_COUNT2     =rec[pos +13];   
							REMAINING_NUM3 = DOT_COUNT2 + DOT_COUNT7 + DOT_COUNT5 + DOT_COUNT4;

							charrec = REMAINING_NUM3.ToString( );
							if(charrec != "60000")
							{
								st_codigoToner = ",";
								st_codigoToner = st_codigoToner + REMAINING_NUM3.ToString( ) + "," + REMAINING_NUM1.ToString( );
							}
	
							pos += 14;
						}
						break;
					case 0x03:
						pos+=4;
						// Runs until pos reaches the reply length, adding "first,second," for each
						// nine-byte record.
						for( ; pos<lengt;)
						{
							byte REMAINING_ITEM_TYPE1 = rec[pos];

							DOT_COUNT4     =rec[pos +1]*256*256*256;
							DOT_COUNT5     =rec[pos +2]*256*256;  
							DOT_COUNT7     =rec[pos +3]*256;   
							DOT_COUNT2     =rec[pos +4];   
							DOT_COUNT1 = DOT_COUNT2 + DOT_COUNT7 + DOT_COUNT5 + DOT_COUNT4;

							DOT_COUNT4     =rec[pos +5]*256*256*256;
							DOT_COUNT5     =rec[pos +6]*256*256;  
							DOT_COUNT7     =rec[pos +7]*256;   
							DOT_COUNT2     =rec[pos +8];   
							DOT_COUNT3 = DOT_COUNT2 + DOT_COUNT7 + DOT_COUNT5 + DOT_COUNT4;

							this.SaveLog( "TonerSerial1:" + this.s_tonerserial, this.s_diretorio);
							st_codigoToner = st_codigoToner + DOT_COUNT1.ToString( ) + "," + DOT_COUNT3.ToString( ) + ",";
							pos = pos + 9;
						}
						break;
				}

				sck.Close();
				return st_codigoToner;

            }
            catch(Exception err)
			{
                // Any failure is logged with the address and returns an empty string, the same
                // result as an unknown format byte.
                if (sck != null) sck.Close();
                this.SaveLog(err.Message + "Envio de Pacote NPA IP: " + m_IPAddress , this.s_diretorio);
                return "";
            }
        }

    }
}
