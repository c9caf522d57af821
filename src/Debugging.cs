using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

//Função usada para obter a ultima mensagem do erro
namespace TORVIRIA
{
  internal sealed class Debugging
  {
	 /// <summary>
	 ///  Look up the message in the system message table
	 /// </summary>
	 internal const short FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;

	 /// <summary>
	 ///  Leave insert markers such as %1 as they are, since no arguments are passed
	 /// </summary>
	 internal const short FORMAT_MESSAGE_IGNORE_INSERTS = 0x200;

	 /// <summary>
	 ///  The FormatMessage function formats a message string.
	 /// </summary>
	 [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern int FormatMessage(int dwFlags,
                                                 ref long lpSource,
                                                 int dwMessageId,
                                                 int dwLanguageId,
                                                 StringBuilder lpBuffer,
                                                 int nSize,
                                                 int Arguments);

	 /// <summary>
	 /// Get the message for the last error from the Windows API
	 /// </summary>
	 internal String ResultOfAPICall(String functionName)
	 {
		int dwRet = 0;
		int errorCode = 0;
		String spErrorMessage = "";

		// The system writes the message into this buffer, which holds 128 characters and the NUL.
		StringBuilder mensagem = new StringBuilder(129);

		// Read the error code first; any later call made with SetLastError can overwrite it, so it
		// must come before FormatMessage.
		errorCode = Marshal.GetLastWin32Error();

		long lpSource = 0;

		dwRet = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS, ref lpSource,
                                        errorCode, 0, mensagem, 128, 0);
		spErrorMessage = mensagem.ToString();

		// remove trailing cr/lf
		if (dwRet > 2)
		{
		  // dwRet counts the characters written, ending in CR/LF. With dwRet 40, indices 38 and 39
		  // are dropped. When dwRet is 2 or less nothing is removed.
		  spErrorMessage = spErrorMessage.Remove((dwRet - 2), 2);

		}

		// Result looks like "\r\nname\r\nResult = text\r\n".
		spErrorMessage = ("\r\n" + functionName + "\r\nResult = " + spErrorMessage + "\r\n");


		return spErrorMessage;
	 }

  }

}
