/*
 * Copies a source PDF to a destination file, setting its Author and extra metadata entries and
 * flattening its form fields, for COM clients that call through inCPDF. Both paths arrive as plain
 * strings, and every outcome comes back as a string rather than an exception.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using iTextSharp.text.pdf;

namespace clDalleroPDFCustom
{
    [ClassInterface(ClassInterfaceType.AutoDual)] 
    [Guid("3FED655E-FC8A-45C5-94C0-C18E633732EA")]
    [ComVisible(true)]
    public class clCPDF : inCPDF
    {
        public clCPDF()
        {
        }

        public String Versao()
        {
            return "1.00";
        }

        public String AddCustom(String PDFOrigem, String PDFDestino, String autor, String adicionais) 
        {
            FileStream destino = null;
            try
            {
                PdfReader reader = new PdfReader(PDFOrigem);
                destino = new FileStream(PDFDestino, FileMode.Create, FileAccess.Write, FileShare.None);
                PdfStamper stamp = new PdfStamper(reader, destino);
                System.util.INullValueDictionary<string, string> propriedades = reader.Info;
                propriedades["Author"] = autor;
                // Entries are separated by '|' and each holds a name and value split on ';'. For
                // example, "Dept;Sales|Ref;42" adds Dept=Sales and Ref=42, an entry without ';' is
                // skipped, and text after a second ';' is ignored.
                string[] arrCustom = adicionais.Split('|');
                foreach (string stCustom in arrCustom) {
                    string[] data = stCustom.Split(';');
                    if (data.Length > 1)
                    {
                        propriedades.Add(data[0], data[1]);
                    }
                }
                stamp.MoreInfo = propriedades;

                //para os formularios 
                stamp.FormFlattening = true;

                // Closing the stamper writes the stamped PDF to destino, so it has to come before
                // the stream is closed.
                stamp.Close();
                destino.Close();
                return "OK";
            }
            catch (Exception e)
            {
                // Failures come back as text instead of exceptions, so COM callers compare the
                // result with "OK". The PDFDestino stream is closed so the file isn't left locked.
                if (destino != null) destino.Close();
                return "ERRO [" + e.Message + "]";
            }
        }

    }
}
