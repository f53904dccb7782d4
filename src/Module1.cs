/*
 * Accepts one TCP client on port 90, sends it an ASCII greeting with the current date and time,
 * then closes the socket and listener and waits for Enter before exiting.
 */
using Microsoft.VisualBasic;
using System;
using System.Net.Sockets;
using System.Text;

namespace Ch5_AcceptIncomingConn
{
	static class Module1
	{
		[STAThread]
		public static void Main()
		{
			byte[] sendBytes = null;
			Socket s = null;
			string sendStr = null;
			var tcpl = new TcpListener(90);
			tcpl.Start();
			Console.WriteLine("Server is waiting...");
			// Blocks until a client connects; with no loop, only this first client is served.
			s = tcpl.AcceptSocket();
			sendStr = "Hi. Welcome to this server.\r\n" + DateAndTime.Now.ToShortDateString() + " " + DateAndTime.Now.ToLongTimeString();
			Console.WriteLine("Sending: " + sendStr);
			sendBytes = Encoding.ASCII.GetBytes(sendStr);
			s.Send(sendBytes);
			Console.WriteLine("Closing connection...");
			s.Close();
			tcpl.Stop();
			Console.ReadLine();
		}
	}
}
