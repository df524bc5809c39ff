// Stand-in for PDFtoX.dll on poppler-cpp; always writes PNG.
#include <poppler-document.h>
#include <poppler-page.h>
#include <poppler-page-renderer.h>

using namespace poppler;
using namespace std;
static vector<unique_ptr<document>> documents;

static auto Page(int hPDF, int lPage)
{
    return unique_ptr<page>(documents[hPDF - 1]->create_page(lPage - 1));
}

extern "C" {
int OpenPDF(const char *szPDFFileName, const char *szPWD)
{
    unique_ptr<document> pdf(document::load_from_file(szPDFFileName, szPWD, szPWD));
    if (!pdf || pdf->is_locked())
        return 0;
    documents.push_back(move(pdf));
    return documents.size();
}

int ClosePDF(int hPDF)
{
    documents[hPDF - 1].reset();
    return 1;
}

int GetPageNum(int hPDF)
{
    return documents[hPDF - 1]->pages();
}

int GetPageWidth(int hPDF, int lPage)
{
    return Page(hPDF, lPage)->page_rect().width();
}

int GetPageHeight(int hPDF, int lPage)
{
    return Page(hPDF, lPage)->page_rect().height();
}

int ExportIMG(int hPDF, const char *szDir, const char *szPrefix, int, int dpi, int, int nFrom, int nTo, int (*ProgressFun)(int, int, int))
{
    int written = 0;
    for (int nPage = nFrom; nPage <= nTo; nPage++)
    {
        written += page_renderer().render_page(Page(hPDF, nPage).get(), dpi, dpi).save(string(szDir) + "/" + szPrefix + to_string(nPage) + ".png", "png", dpi);
        ProgressFun(nFrom, nTo, nPage);
    }
    return written;
}
}
