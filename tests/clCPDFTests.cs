/*
 * xUnit tests drive clCPDF through its public calls. FormPdf writes a one-page iTextSharp form
 * with a filled text field to a temp file, which each AddCustom test uses as its source. The tests
 * then check the returned status text and, on success, reopen the output with PdfReader to inspect
 * its Info dictionary and form fields.
 */
using System.IO;
using clDalleroPDFCustom;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

public class clCPDFTests
{
    // One page with a text field holding a value.
    static string FormPdf()
    {
        MemoryStream ms = new MemoryStream();
        Document doc = new Document();
        PdfWriter writer = PdfWriter.GetInstance(doc, ms);
        doc.Open();
        doc.Add(new Paragraph("Formulario"));
        TextField field = new TextField(writer, new Rectangle(100, 700, 300, 730), "nome");
        field.Text = "Fulano";
        writer.AddAnnotation(field.GetTextField());
        doc.Close();
        string path = Path.GetTempFileName();
        // ToArray still works after doc.Close has finished writing, and possibly closed, the
        // stream.
        File.WriteAllBytes(path, ms.ToArray());
        return path;
    }

    [Fact]
    public void VersaoIs100() => Assert.Equal("1.00", new clCPDF().Versao());

    [Fact]
    public void AddCustomSetsInfoAndFlattens()
    {
        string destino = Path.GetTempFileName();
        // The test expects entries split on '|' and ';': "semponto" has no ';' and is dropped, and
        // "Outra;Valor2;resto" keeps only Valor2.
        Assert.Equal("OK", new clCPDF().AddCustom(FormPdf(), destino, "Autor", "Chave;Valor|semponto|Outra;Valor2;resto"));
        PdfReader reader = new PdfReader(destino);
        Assert.Equal("Autor", reader.Info["Author"]);
        Assert.Equal("Valor", reader.Info["Chave"]);
        Assert.Equal("Valor2", reader.Info["Outra"]);
        Assert.False(reader.Info.ContainsKey("semponto"));
        // No fields remaining means the "nome" field was flattened into page content.
        Assert.Empty(reader.AcroFields.Fields);
        reader.Close();
    }

    [Fact]
    public void AddCustomReturnsErro()
    {
        string destino = Path.GetTempFileName();
        // A custom key "Author" colliding with the author argument is expected to give an error
        // string rather than an exception.
        Assert.StartsWith("ERRO [", new clCPDF().AddCustom(FormPdf(), destino, "Autor", "Author;x"));
        File.ReadAllBytes(destino); // throws while the failed call still holds PDFDestino open
        // A missing source file should also come back as an "ERRO [" string.
        Assert.StartsWith("ERRO [", new clCPDF().AddCustom(Path.Combine(Path.GetTempPath(), "nao-existe.pdf"), Path.GetTempFileName(), "Autor", ""));
    }
}
