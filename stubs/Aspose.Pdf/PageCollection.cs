/*
 * Stand-in for Aspose.PDF's page collection: the pages, numbered from 1.
 */
using System.Collections;
using System.Collections.Generic;

namespace Aspose.Pdf
{
    /// <summary>
    /// Read-only; Aspose.PDF's collection also adds and deletes pages.
    /// </summary>
    public class PageCollection : IEnumerable<Page>
    {
        readonly List<Page> pages;

        internal PageCollection(List<Page> pages)
        {
            this.pages = pages;
        }

        public int Count => pages.Count;

        public Page this[int number] => pages[number - 1];

        public IEnumerator<Page> GetEnumerator() => pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
