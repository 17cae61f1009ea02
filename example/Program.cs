using System;
using clDalleroPDFCustom;

// Does a COM client's part: origem.pdf destino.pdf "Autor" ["Chave;Valor|Outra;Valor"]
clCPDF pdf = new clCPDF();
Console.WriteLine(pdf.Versao());
Console.WriteLine(pdf.AddCustom(args[0], args[1], args[2], args.Length > 3 ? args[3] : ""));
