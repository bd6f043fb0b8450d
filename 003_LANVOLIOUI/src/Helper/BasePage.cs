/*
 * Stores page view state gzip-compressed in a hidden "__VSTATE" form field. Saving serializes the
 * state with LosFormatter, gzips the resulting bytes, and serializes the new Base64 string again
 * with MAC checking on. Loading undoes these steps in reverse order, so the two overrides must be
 * changed together. Compress and Decompress are static and can also be used on their own.
 */
using System.Web.UI;
using System.IO.Compression;
using System.IO;
using System;
using log4net;

namespace LANVOLIO.UI.Helper
{
    public class BasePage : Page
    {
        /// <summary>
        /// Passed to LosFormatter as the MAC key modifier, so state written here only validates
        /// when it is read back with the same value.
        /// </summary>
        private const string ViewStateMacKeyModifier = "__VSTATE";

         #region Protected Member Functions 
        
        protected override void OnPreInit(EventArgs e) 
        {
            base.OnPreInit(e);
        }

        #endregion

        public static byte[] Compress(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            // leaveOpen is true, so closing the gzip stream writes its trailer without disposing
            // output; reading output before Close would miss buffered data.
            GZipStream gzip = new GZipStream(output, CompressionMode.Compress, true);
            gzip.Write(data, 0, data.Length);
            gzip.Close();
            return output.ToArray();
        }

        public static byte[] Decompress(byte[] data)
        {
            MemoryStream input = new MemoryStream();
            input.Write(data, 0, data.Length);
            // Rewinds to the start, because Write leaves the position at the end and the first
            // Read would otherwise get nothing.
            input.Position = 0;
            GZipStream gzip = new GZipStream(input,CompressionMode.Decompress,true);

            MemoryStream output = new MemoryStream();
            byte[] buff = new byte[64];
            int read = -1;

            read = gzip.Read(buff, 0, buff.Length);
            // Copies 64 bytes at a time until Read returns 0, which marks the end of the
            // decompressed data.
            while (read > 0)
            {
                output.Write(buff, 0, read);
                read = gzip.Read(buff, 0, buff.Length);
            }
            gzip.Close();
            return output.ToArray();
        }

        protected override object LoadPageStateFromPersistenceMedium()
        {
            LosFormatter formatter = new LosFormatter(true, ViewStateMacKeyModifier);
            string compressedState = (string)formatter.Deserialize(Request.Form[ "__VSTATE" ]);
            byte[] viewStateArray =
                Convert.FromBase64String(compressedState);
            viewStateArray = Decompress(viewStateArray);
            return formatter.Deserialize(Convert.ToBase64String(viewStateArray));
        }

        protected override void SavePageStateToPersistenceMedium(Object viewState)
        {
            LosFormatter formatter = new LosFormatter(true, ViewStateMacKeyModifier);
            StringWriter writer = new StringWriter();
            formatter.Serialize(writer,viewState);
            
            // The first serialization yields Base64 text, so decoding it gives the raw bytes that
            // are then gzipped.
            byte[] viewStateArray = Convert.FromBase64String(writer.ToString());
            viewStateArray = Compress(viewStateArray);

            StringWriter signedWriter = new StringWriter();
            formatter.Serialize(signedWriter, Convert.ToBase64String(viewStateArray));
            ScriptManager.RegisterHiddenField(this,"__VSTATE",
                signedWriter.ToString());
        }

        private ObjectStateFormatter _formatter = new ObjectStateFormatter();

        /// <summary>
        /// The Logger.
        /// </summary>
        public static readonly ILog Logger = LogManager.GetLogger(System.Environment.MachineName);


    }
}
