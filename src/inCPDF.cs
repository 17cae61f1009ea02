/*
 * Declares the dual COM interface that clCPDF implements, which lets both late-bound and
 * early-bound clients call its two methods.
 */
using System;
using System.Runtime.InteropServices;

namespace clDalleroPDFCustom
{
    [Guid("B9464B96-38B1-47F3-86C0-5036D7B9056D")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    interface inCPDF
    {
        String Versao();
        String AddCustom(String PDFOrigem, String PDFDestino, String autor, String adicionais);
    }
}
