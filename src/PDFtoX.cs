/*
 * Declares P/Invoke bindings to the native PDFtoX.dll for opening a PDF, reading its page count
 * and page sizes, and exporting pages as images. The int that OpenPDF returns is passed as hPDF to
 * the other calls.
 */
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
    public class PDFtoX
    {


        [DllImport("PDFtoX.dll", EntryPoint = "OpenPDF")] public static extern int OpenPDF(string szPDFFileName, string szPWD);

        [DllImport("PDFtoX.dll", EntryPoint = "ClosePDF")] public static extern int ClosePDF(int hPDF);

        [DllImport("PDFtoX.dll", EntryPoint = "GetPageNum")] public static extern int GetPageNum(int hPDF);

        [DllImport("PDFtoX.dll", EntryPoint = "GetPageWidth")] public static extern int GetPageWidth(int hPDF, int lPage);

        [DllImport("PDFtoX.dll", EntryPoint = "GetPageHeight")] public static extern int GetPageHeight(int hPDF, int lPage);

        /// <summary>
        /// The CB_PROGRESS delegate is marshaled as a native function pointer, so the caller must
        /// keep it referenced until ExportIMG returns.
        /// </summary>
        [DllImport("PDFtoX.dll", EntryPoint = "ExportIMG")] public static extern int ExportIMG(int hPDF, string szDir, string szPrefix, int nFormat, int dpi, int nBit, int nFrom, int nTo, PDFtoX.CB_PROGRESS ProgressFun);

        public PDFtoX()
        {
        }

        public delegate int CB_PROGRESS(int nMin, int nMax, int nCur);
    }
}
