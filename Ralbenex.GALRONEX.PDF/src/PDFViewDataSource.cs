/*
 * Holds a document file path, set at construction and read-only afterwards.
 */
using System;
namespace Ralbenex.GALRONEX.PDF
{
    public class PDFViewDataSource
    {
        PDFViewDataSource() {}

        public PDFViewDataSource(String path)
        {
            DocumentPath = path;
        }
        
        public String DocumentPath { get; private set; }
    }
}
