// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word), which only
// Word on Windows provides. It holds the members that HtmlWord calls, in the forms it calls them.
// Opening a file remembers its path; SaveAs hands that file to LibreOffice (soffice --headless
// --convert-to doc), so a real Word document is written at the path given.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdViewType { wdPrintView = 3 }

    public enum WdSaveFormat { wdFormatDocument = 0 }

    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public bool Visible { get; set; }

        /// <summary>
        /// Quit has an empty body in this stub, whereas Word's Quit closes the Word application.
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Documents
    {
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            return new Document();
        }

        public Document Open(object fileName, ref object o1, ref object o2, ref object o3, ref object o4,
            ref object o5, ref object o6, ref object o7, ref object o8, ref object o9, ref object o10,
            ref object o11, ref object o12, ref object o13, ref object o14, ref object o15)
        {
            string path = (string)fileName;
            if (!File.Exists(path))
                throw new FileNotFoundException("Cannot open " + path, path);
            return new Document { FullName = path };
        }
    }

    public class View
    {
        public WdViewType Type { get; set; }
    }

    public class Window
    {
        public View View { get; } = new View();
    }

    public class LinkFormat
    {
        public bool SavePictureWithDocument { get; set; }

        public void BreakLink() { }
    }

    public class InlineShape
    {
        public LinkFormat LinkFormat { get; set; }
    }

    public class Document
    {
        public string FullName { get; set; }
        public Window ActiveWindow { get; } = new Window();
        public List<InlineShape> InlineShapes { get; } = new List<InlineShape>();

        public void Activate() { }

        public void SaveAs(object fileName, object fileFormat, ref object o1, ref object o2, ref object o3,
            ref object o4, ref object o5, ref object o6, ref object o7, ref object o8, ref object o9,
            ref object o10, ref object o11, ref object o12, ref object o13)
        {
            string target = (string)fileName;
            string outDir = Path.Combine(Path.GetTempPath(), "word-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            try
            {
                var info = new ProcessStartInfo("soffice",
                    "-env:UserInstallation=file://" + outDir + "/profile --headless --infilter=\"HTML (StarWriter)\" --convert-to doc --outdir \""
                    + outDir + "\" \"" + FullName + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                using (Process soffice = Process.Start(info))
                {
                    string errors = soffice.StandardError.ReadToEnd();
                    soffice.StandardOutput.ReadToEnd();
                    soffice.WaitForExit();
                    string written = Path.Combine(outDir, Path.GetFileNameWithoutExtension(FullName) + ".doc");
                    if (!File.Exists(written))
                        throw new IOException("LibreOffice did not convert " + FullName + ": " + errors);
                    File.Copy(written, target, true);
                }
            }
            finally
            {
                Directory.Delete(outDir, true);
            }
        }

        /// <summary>
        /// Close does nothing here, whereas Word's Close closes the document and releases its file.
        /// </summary>
        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }
}
