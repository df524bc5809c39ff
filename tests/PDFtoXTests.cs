/*
 * Checks PDFtoX against test.pdf for page count, page sizes, and image export with progress
 * callbacks.
 */
using WindowsFormsApplication1;

[TestClass]
public class PDFtoXTests
{
    /// <summary>
    /// MSTest creates a new instance for each test, so each test opens its own handle.
    /// </summary>
    readonly int hPDF = PDFtoX.OpenPDF("test.pdf", "");

    [TestMethod]
    public void ReadsPages()
    {
        Assert.AreEqual(2, PDFtoX.GetPageNum(hPDF));
        Assert.AreEqual(200, PDFtoX.GetPageWidth(hPDF, 1));
        Assert.AreEqual(400, PDFtoX.GetPageHeight(hPDF, 2));
        PDFtoX.ClosePDF(hPDF);
    }

    [TestMethod]
    public void ExportsPagesWithProgress()
    {
        string pages = "";
        Assert.AreEqual(2, PDFtoX.ExportIMG(hPDF, ".", "p", 0, 36, 24, 1, 2, (_, _, nCur) => { pages += nCur; return 0; }));
        // The callback appends each current page number, so pages 1 then 2 give "12".
        Assert.AreEqual("12", pages);
        // Byte 19 is the low byte of the PNG IHDR width.
        Assert.AreEqual(150, File.ReadAllBytes("p2.png")[19]);
    }
}
