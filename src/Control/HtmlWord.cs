/*
 * Converts an HTML file into a Word .doc by driving a hidden Word instance through COM interop.
 * Convert starts Word, opens the HTML, optionally pulls linked pictures into the document,
 * switches to print layout and saves in the binary Word format. It then closes the document and
 * quits Word. On any failure it tries the same cleanup and rethrows.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Word;

namespace ContratoZennono.Control
{
    public class HtmlWord
    {
        /// <summary>
        /// These fields are static, so every call to Convert overwrites the same two fields with
        /// its own Word instance and document.
        /// </summary>
        private static Application word;
        private static Document document;

        /// <summary>
        /// Converter html para o formato Word
        /// </summary>
        /// <param name="htmlSrcFilePath">caminho do arquivo fonte HTML</param>
        /// <param name="wordDestFilePath">caminho para salvar o arquivo em Word</param>
        /// <param name="embedImages">true: leva as imagens do HTML / false: imagens em arquivos separados</param>
        public static void Convert(string htmlSrcFilePath, string wordDestFilePath, bool embedImages)
        {
            FileInfo htmlSrcFile = new FileInfo(htmlSrcFilePath);
            FileInfo wordDestFile = new FileInfo(wordDestFilePath);

            // The check fails before Word is started, so a missing source file leaves no Word
            // process behind.
            if (!htmlSrcFile.Exists)
                throw new Exception(htmlSrcFilePath + " doesn't exist.");

            word = new Application();

            document = null;
            object wordRefMissing = System.Type.Missing;

            object saveChanges = false;

            try
            {
                document = word.Documents.Add(ref wordRefMissing, ref wordRefMissing,
                    ref wordRefMissing, ref wordRefMissing);

                word.Visible = false;

                // Opening the HTML replaces the blank document from Documents.Add in the field.
                // The blank one stays open until Quit closes Word.
                document = word.Documents.Open(
                    htmlSrcFile.FullName, ref wordRefMissing, ref wordRefMissing, ref wordRefMissing,
                    ref wordRefMissing, ref wordRefMissing, ref wordRefMissing, ref wordRefMissing,
                    ref wordRefMissing, ref wordRefMissing, ref wordRefMissing, ref wordRefMissing,
                    ref wordRefMissing, ref wordRefMissing, ref wordRefMissing, ref wordRefMissing);
             
                document.Activate();

                if (embedImages)
                    foreach (InlineShape s in document.InlineShapes)
                    {
                        // Only linked pictures have a LinkFormat. Each one is saved into the
                        // document and unlinked, and a failure on one picture is ignored so the
                        // rest still get embedded.
                        if (s.LinkFormat != null)
                            try
                            {
                                s.LinkFormat.SavePictureWithDocument = true;
                                s.LinkFormat.BreakLink();
                            }
                            catch (Exception) { }
                    }

                document.ActiveWindow.View.Type = WdViewType.wdPrintView;

                document.SaveAs(wordDestFile.FullName, WdSaveFormat.wdFormatDocument, ref wordRefMissing,
                    ref wordRefMissing, ref wordRefMissing, ref wordRefMissing, ref wordRefMissing,
                    ref wordRefMissing, ref wordRefMissing, ref wordRefMissing, ref wordRefMissing,
                    ref wordRefMissing, ref wordRefMissing,ref wordRefMissing, ref wordRefMissing);

                // saveChanges is false because SaveAs already wrote the output, and closing must
                // not save the HTML source again.
                document.Close(ref saveChanges, ref wordRefMissing, ref wordRefMissing);
                word.Quit(ref wordRefMissing, ref wordRefMissing, ref wordRefMissing);
            }
            catch (Exception ex)
            {
                try
                {
                    if (document != null)
                        document.Close(ref saveChanges, ref wordRefMissing, ref wordRefMissing);
                    word.Quit(ref wordRefMissing, ref wordRefMissing, ref wordRefMissing);
                }
                catch (Exception) { }

                throw ex;
            }
        }
    }
}
