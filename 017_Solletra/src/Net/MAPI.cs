/*
 * Builds a Simple MAPI message from a subject, a body and the paths gathered by AddAttachment, and
 * copies the attachment descriptors into unmanaged memory. It then calls MAPISendMail so the mail
 * program shows the message. That memory is released whatever happens, and a recorded error is
 * then either thrown or handed to the callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Solletra.Net
{
    /// <summary>
    /// Hands a message with attachments to the machine's mail program (Simple MAPI,
    /// MAPISendMail), which shows it for the user to address and send. A failure is thrown, or,
    /// when the object was made not to throw, passed to the caller's callback as a message and a
    /// caption; the user cancelling is no failure.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// MAPI_LOGON_UI lets the mail program ask for a logon, and MAPI_DIALOG makes it show the
        /// message window. MAPI_USER_ABORT is the code returned when the user cancels.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x1, MAPI_DIALOG = 0x8, MAPI_USER_ABORT = 1;
        private readonly bool _throwOnFailure;
        private readonly List<string> _attachments = new List<string>();

        public MAPI(bool throwOnFailure)
        {
            _throwOnFailure = throwOnFailure;
        }

        public void AddAttachment(string path)
        {
            _attachments.Add(path);
        }

        /// <summary>Blocks until the mail program's window closes; call it from an STA thread.</summary>
        public void SendMailPopup(string subject, string body, Action<string, string> onFailure)
        {
            string error = null;
            var files = _attachments.Select(a => new MapiFileDesc { position = -1, path = a, name = Path.GetFileName(a) }).ToArray();
            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            // The descriptors lie back to back in one block, the i-th at i * size bytes. With no
            // attachments no block is made, and the message gets a zero pointer and a count of 0.
            IntPtr filesPtr = files.Length == 0 ? IntPtr.Zero : Marshal.AllocHGlobal(size * files.Length);
            try
            {
                for (int i = 0; i < files.Length; i++)
                    Marshal.StructureToPtr(files[i], filesPtr + i * size, false);
                var message = new MapiMessage { subject = subject, noteText = body, fileCount = files.Length, files = filesPtr };
                // No session and no parent window are passed, and the message, being a class, is
                // marshaled as a pointer to the native structure.
                int code = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                if (code != 0 && code != MAPI_USER_ABORT)
                    error = "The mail program refused the message (MAPI error " + code + ").";
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                error = "No mail program is available: " + ex.Message;
            }
            finally
            {
                // DestroyStructure frees the ANSI strings that StructureToPtr allocated for path
                // and name before the block itself is released.
                if (filesPtr != IntPtr.Zero)
                {
                    for (int i = 0; i < files.Length; i++)
                        Marshal.DestroyStructure(filesPtr + i * size, typeof(MapiFileDesc));
                    Marshal.FreeHGlobal(filesPtr);
                }
            }
            if (error == null)
                return;
            // Without a callback the error is thrown even when throwing was turned off, so it is
            // never dropped.
            if (_throwOnFailure || onFailure == null)
                throw new InvalidOperationException(error);
            onFailure(error, "Send Mail Failed");
        }

        /// <summary>
        /// Field order and types must match the native structure, because the sequential layout
        /// copies them one for one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);
    }
}
